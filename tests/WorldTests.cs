/*
 * Tests movement and travel in the village scene: four-way walking that stops at a rock and sets
 * the animator's moving flag and direction, passages that switch cameras, move the hero and may
 * add time, a passage that changes nothing, place labels that other bodies leave alone, day one
 * ending at 6 PM, and the escape pause menu.
 */
using UnityEngine;
using Xunit;

public class WorldTests : Play
{
    [Fact]
    public void Walk_MovesFourWay_StopsAtTheRock()
    {
        Begin();
        Do("s 2");
        Assert.InRange(HeroAt.y, -3.3f, -3.0f);
        Do("d 1");
        Assert.InRange(HeroAt.x, 13.2f, 13.5f);
        Assert.True(Scene.Hero().animator.GetBool("isMoving"));
        // After 0.1 s with no keys the moving flag is false, but XInput and YInput keep the last
        // direction: 1 and 0 for right.
        Do("wait 0.1");
        Assert.False(Scene.Hero().animator.GetBool("isMoving"));
        Assert.Equal(1f, Scene.Hero().animator.floats["XInput"]);
        Assert.Equal(0f, Scene.Hero().animator.floats["YInput"]);
    }

    /// <summary>Each leg is held until the frame that enters its passage.</summary>
    [Fact]
    public void Travel_SwitchesCameras_MovesTheHero_AddsTime()
    {
        Begin();
        Do("d 2.28");
        Assert.True(Shown("Forest_Camera"));
        Assert.False(Shown("Village_Camera") || Shown("T_Forest") || Shown("T_Village"));
        Near(22.18f, -0.86f, HeroAt);
        // Village to forest adds 30 minutes, so 10:00 becomes 10:30, while the way back below adds
        // none.
        Assert.Equal("10:30 AM<br> Day 1", Clock);
        Do("a 0.24");
        Assert.True(Shown("Village_Camera"));
        Assert.False(Shown("Forest_Camera"));
        Near(19.52f, -0.93f, HeroAt);
        Assert.Equal("10:30 AM<br> Day 1", Clock);
        Do("a 2.08", "w 0.22");
        Assert.True(Shown("House_Camera"));
        Assert.False(Shown("Village_Camera"));
        Near(0, 14.3f, HeroAt);
        Assert.Equal("11:00 AM<br> Day 1", Clock);
        Do("s 0.32");
        Assert.True(Shown("Village_Camera"));
        Assert.False(Shown("House_Camera") || Shown("T_House_Out") || Shown("T_House_Out_2"));
        Near(9.9f, 0.4f, HeroAt);
        Do("d 2", "d 1.62");
        Assert.True(Shown("Desert_Cam"));
        Assert.False(Shown("Forest_Camera") || Shown("T_Desert_0") || Shown("T_desert_1"));
        Assert.Equal("12:00 PM<br> Day 1", Clock);
        Do("d 1.94", "w 0.34");
        Assert.True(Shown("Tent_Cam"));
        Assert.False(Shown("Desert_Cam") || Shown("T_Tent") || Shown("T_Tent_1"));
        Near(70, 14, HeroAt);
        Assert.Equal("12:30 PM<br> Day 1", Clock);
    }

    [Fact]
    public void Passage_EnteredWithoutItsKey_ChangesNothing()
    {
        Begin();
        // The hero ends between x 8.5 and 11 with the village camera still shown and the clock at
        // 10:00, so the passage neither moves him nor adds time.
        Do("a 0.6", "w 0.5", "d 1");
        Assert.InRange(HeroAt.x, 8.5f, 11f);
        Assert.True(Shown("Village_Camera"));
        Assert.False(Shown("House_Camera"));
        Assert.Equal("10:00 AM<br> Day 1", Clock);
    }

    [Fact]
    public void PlaceLabels_ShowWhileTheHeroStands_OtherCollidersChangeNothing()
    {
        Begin();
        Do("d 1.8");
        Assert.True(Shown("T_Forest"));
        // A second body with a box enters and leaves the label's area; T_Forest must stay shown,
        // so only the hero's leaving hides it.
        GameObject cart = new GameObject("Cart", typeof(Rigidbody2D), typeof(BoxCollider2D));
        cart.transform.position = new Vector2(18.5f, -1);
        Do("wait 0.1");
        cart.transform.position = new Vector2(0, -20);
        Do("wait 0.1");
        Assert.True(Shown("T_Forest"));
        Do("a 1");
        Assert.False(Shown("T_Forest"));
    }

    [Fact]
    public void Clock_EndsTheDayAt6PM()
    {
        Begin("d");
        Do("d 2.28");
        // The first trip gives 10:30, and each of the 15 round trips adds another 30 minutes: 16 ×
        // 30 min takes 10:00 AM to 6:00 PM, when the day-end panel shows and Leia is hidden.
        for (int trip = 2; trip <= 16; trip++)
        {
            Assert.False(Shown("Canvas_Panel"));
            Do("a 0.24", "d 0.1");
        }
        Do("wait 0.1");
        Assert.Equal("6:00 PM<br> Day 1", Clock);
        Assert.True(Shown("Canvas_Panel"));
        Assert.False(Shown("Leia"));
    }

    [Fact]
    public void PauseMenu_EscapeToggles_CloseHides()
    {
        Begin();
        Do("esc");
        Assert.True(Shown("menux"));
        Do("esc");
        Assert.False(Shown("menux"));
        Do("esc", "click close");
        Assert.False(Shown("menux"));
    }
}
