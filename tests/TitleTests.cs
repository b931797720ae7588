/*
 * Tests the title sequence and the choice of hero. The credits show first; at about 2 s the
 * fadeout flag is set and day one begins, and by 4.1 s the menu buttons have replaced the credits.
 * New shows both heroes with an arrow, and Enter goes through the narrator screen into the
 * village. Quit sets Frames.quit and logs the exit.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class TitleTests : Play
{
    [Fact]
    public void Title_ShowsCredits_FadesIntoDayOne_ThenTheMenu()
    {
        Do("wait 0.1");
        Assert.True(Shown("txt1_enjoy") && Shown("txt1_madeby") && Shown("txt1_madefor"));
        Assert.False(Shown("New"));
        Do("wait 2");
        Assert.True(Get<Animator>("fadeout").GetBool("fadeout"));
        Assert.Equal(1, DayManager.dayx);
        Assert.False(Shown("New"));
        Do("wait 2");
        foreach (string button in new[] { "New", "Load", "Quit", "Coin", "Blooddrop" })
            Assert.True(Shown(button), button);
        Assert.False(Shown("txt1_enjoy") || Shown("txt1_madeby") || Shown("txt1_madefor"));
        Assert.False(Get<Animator>("fadeout").GetBool("fadeout"));
    }

    [Fact]
    public void New_ShowsTheChoiceOfHero()
    {
        Do("wait 4.1", "click New");
        Assert.False(Shown("New") || Shown("Load") || Shown("Quit") || Shown("Coin") || Shown("Blooddrop"));
        Assert.Equal("charselect", Get<Image>("Title").sprite.name);
        foreach (string part in new[] { "Nathan_Select", "Lyuba_Select", "name_male", "name_female", "Select_arrow" })
            Assert.True(Shown(part), part);
    }

    /// <summary>
    /// With "d" the arrow ends at x 73 and Leia is chosen (selected false); with "left" it moves to
    /// x -415 and Nathan is chosen. Either hero starts near (8.47, -2.02).
    /// </summary>
    [Theory]
    [InlineData("d", false, 73f, "Nathan", "Leia", "Leia_Flower")]
    [InlineData("left", true, -415f, "Leia", "Nathan", "Nathan_Flower")]
    public void Enter_StartsTheChosenHeroInTheVillage(string key, bool selected, float arrowX, string hero, string other, string flower)
    {
        Do("wait 4.1", "click New", key);
        Assert.Equal(arrowX, Get<RectTransform>("Select_arrow").anchoredPosition.x);
        Assert.Equal(selected, Startxo.selected);
        Do("enter");
        Assert.True(Get<Animator>("fadeout").GetBool("fadeout"));
        Do("wait 1");
        Assert.True(Shown("Black_BG") && Shown("Narrator_Txt"));
        // The && means that at 1 s the village camera and the clock are not both shown yet.
        Assert.False(Shown("Village_Camera") && Shown("time"));
        Do("wait 3");
        Assert.True(Shown("Village_Camera") && Shown("time"));
        Assert.False(Shown("Welcome_Menu"));
        Assert.True(Shown(hero) && Shown(flower));
        Assert.False(Shown(other));
        Near(8.47f, -2.02f, Scene.Get(hero).transform.position);
    }

    [Fact]
    public void Narrator_TypesOneLetterEveryWordSpeed()
    {
        Do("wait 4.1", "click New", "enter", "wait 1.2");
        int typed = Text("Narrator_Txt").Length;
        Do("wait 0.4");
        // 0.4 s adds exactly ten letters, so the narrator types one letter every 0.04 s.
        Assert.Equal(typed + 10, Text("Narrator_Txt").Length);
        Do("wait 2");
        // By 2.4 s more the whole narration must be shown, equal to Scene.Narration.
        Assert.Equal(Scene.Narration, Text("Narrator_Txt"));
    }

    [Fact]
    public void Quit_EndsTheGame()
    {
        Do("wait 4.1", "click Quit");
        Assert.True(Frames.quit);
        Assert.Contains("Game is exiting", Log);
    }
}
