/*
 * Tests talking to villagers. Facing one and pressing q shows the panel and portrait, types the
 * first line within 0.3 s and offers two answers with the arrow on the first. The first answer
 * shows the result line, while the second answer, escape or walking away close the panel. Answers
 * follow the current speaker and come back after an item message, and day one's script fills each
 * speaker's lines.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class TalkTests : Play
{
    [Fact]
    public void Talk_TypesTheLine_FirstAnswerShowsTheResult()
    {
        Begin();
        Do("a 0.5");
        Assert.Equal("Bella_back", Get<SpriteRenderer>("Bella").sprite.name);
        Do("q");
        Assert.True(Shown("DialoguePanel") && Shown("Dialogueimg"));
        Assert.Equal("Bella_portrait", Get<Image>("Dialogueimg").sprite.name);
        Do("wait 0.3");
        Assert.Equal("Good morning!", Text("dialogueText"));
        Assert.Equal(("Greet", "Leave"), (Text("choice1"), Text("choice2")));
        Assert.True(Shown("arrow_choice1"));
        Assert.False(Shown("arrow_choice2"));
        Do("q");
        Assert.Equal("Nice Day, isn't it?", Text("dialogueText"));
    }

    [Fact]
    public void Talk_SecondAnswer_Escape_AndWalkingAway_ClosePanel()
    {
        Begin();
        Do("a 0.5", "q", "wait 0.3", "d");
        Assert.True(Shown("arrow_choice2"));
        Assert.False(Shown("arrow_choice1"));
        Do("enter");
        Assert.False(Shown("DialoguePanel"));
        // Escape while the line is still being typed, 0.06 s in, must close the panel as well.
        Do("q", "wait 0.06", "esc");
        Assert.False(Shown("DialoguePanel"));
        // A fresh talk must start again at the first line with the arrow back on the first answer.
        Do("esc", "q", "wait 0.3");
        Assert.Equal("Good morning!", Text("dialogueText"));
        Assert.False(Shown("arrow_choice2"));
        Do("d 1");
        Assert.False(Shown("DialoguePanel"));
    }

    [Fact]
    public void Talk_ToAnotherAndBack_OffersTheSpeakersAnswers()
    {
        Begin();
        // The line shown is the Witch's; her longer line is given 0.7 s to type where Bella's
        // needed 0.3 s.
        Do("a 0.5", "q", "wait 0.3", "d 3.6", "q", "wait 0.7");
        Assert.Equal("What do you want? I'm busy.", Text("dialogueText"));
        Assert.Equal("Insult", Text("choice1"));
        // Back at Bella, her own answers must replace the Witch's "Insult".
        Do("a 2", "a 1.8", "q", "wait 0.3");
        Assert.Equal(("Greet", "Leave"), (Text("choice1"), Text("choice2")));
    }

    [Fact]
    public void Talk_AfterAPickUp_ShowsPortraitAndAnswers()
    {
        Begin();
        Do("d 0.4", "q");
        // An item message hides portrait and choices, so the talk after it must show them again.
        Assert.False(Shown("Dialogueimg") || Shown("choice1") || Shown("choice2"));
        Do("a 0.9", "q", "wait 0.3");
        Assert.True(Shown("Dialogueimg") && Shown("choice1") && Shown("choice2"));
        Assert.Equal("Greet", Text("choice1"));
    }

    [Fact]
    public void DayOne_EnablesItsScript_FillsTheLines()
    {
        Do("wait 2.1");
        Assert.True(Get<Day_1>("Day").enabled);
        Assert.False(Get<Day_2>("Day").enabled || Get<Day_3>("Day").enabled || Get<Day_4>("Day").enabled || Get<Day_5>("Day").enabled);
        var lines = new Dictionary<string, string[]>
        {
            ["Bella"] = new[] { "Good morning!", "Greet", "Leave", "Nice Day, isn't it?" },
            ["Zmiter"] = new[] { "Spare a coin, please?", "Give Coin", "Leave", "Thank you so much!" },
            ["Dog"] = new[] { "Woof.", "Pet", "Leave", "Woof!" },
            ["Witch"] = new[] { "What do you want? I'm busy.", "Insult", "Leave", "Do you WANT me to turn you to a frog?" },
            ["Merchant"] = new[] { "Hello fellow trader!", "Who are you?", "Leave", "Just a merchant looking to sell you what you need." },
        };
        foreach (var (name, expected) in lines)
        {
            Dialogue dialogue = Get<Dialogue>(name);
            // Compares each speaker's first line, both answers and first result as set by Day_1.
            Assert.Equal(expected, new[] { dialogue.dialogue[0], dialogue.choices[0], dialogue.choices[1], dialogue.results[0] });
        }
    }
}
