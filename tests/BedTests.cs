/*
 * Drives the sleep prompt that opens at the bed on q. The first answer flips the fadeout animator
 * flag and shows "Good night."; 2.1 s later the clock reads 10:00 AM of Day 2 with Day_2's script
 * enabled, the fade is back and the panel is hidden. The day then goes into the save and rises to
 * 3 on the next sleep. The second answer only closes the panel, leaving fade, day and clock as
 * they were.
 */
using System.IO;
using System.Text.Json;
using UnityEngine;
using Xunit;

public class BedTests : Play
{
    static bool Fading => Get<Animator>("fadeout").GetBool("fadeout");

    [Fact]
    public void Sleep_EndsTheNight_TheNextDayBegins()
    {
        Begin();
        Do("w 0.44", "d 0.3", "q", "wait 0.3");
        Assert.Equal(("Go to sleep?", "Sleep", "Not yet"), (Text("dialogueText"), Text("choice1"), Text("choice2")));
        bool before = Fading;
        Do("q");
        Assert.Equal(!before, Fading);
        Assert.Equal("Good night.", Text("dialogueText"));
        Do("wait 2.1");
        Assert.Equal("10:00 AM<br> Day 2", Clock);
        Assert.Equal(before, Fading);
        Assert.Equal(2, DayManager.dayx);
        Assert.True(Get<Day_2>("Day").enabled);
        Assert.False(Get<Day_1>("Day").enabled);
        Assert.False(Shown("Canvas_Panel"));
        // Walking off, pressing q and walking back must leave the day at 2: this part does not end
        // the night.
        Do("a 0.5", "q", "wait 2.1", "d 0.5");
        Assert.Equal(2, DayManager.dayx);
        Do("esc", "click save");
        string save = File.ReadAllText(Path.Combine(Application.persistentDataPath, "gameData.dat"));
        Assert.Equal(2, JsonDocument.Parse(save).RootElement.GetProperty("day").GetInt32());
        Do("esc", "q", "wait 0.3", "q", "wait 2.1");
        Assert.Equal("10:00 AM<br> Day 3", Clock);
        Assert.True(Get<Day_3>("Day").enabled);
    }

    [Fact]
    public void Sleep_SecondAnswer_ClosesThePanel()
    {
        Begin();
        bool before = Fading;
        Do("w 0.44", "d 0.3", "q", "wait 0.06", "esc", "esc", "q", "wait 0.3");
        Assert.Equal("Go to sleep?", Text("dialogueText"));
        Do("d", "enter", "wait 2.1");
        Assert.False(Shown("DialoguePanel"));
        Assert.Equal(before, Fading);
        Assert.Equal("10:30 AM<br> Day 1", Clock);
    }
}
