/*
 * Checks the save written from the pause menu to gameData.dat in the persistent data folder, as
 * JSON with day, position, map and item ids. After the scene is rebuilt, Load restores position,
 * day, the forest camera and the items. With no file, Load logs "Save File not found", throws
 * nothing, and the title menu still works.
 */
using System.IO;
using System.Linq;
using System.Text.Json;
using UnityEngine;
using Xunit;

public class SaveTests : Play
{
    /// <summary>Picks up the coin, walks into the forest and saves from the pause menu.</summary>
    static void SaveInTheForest() => Do("d 0.4", "q", "d 2", "esc", "click save");

    [Fact]
    public void Save_WritesDayPositionMapAndItems()
    {
        Begin();
        SaveInTheForest();
        JsonElement save = JsonDocument.Parse(File.ReadAllText(Path.Combine(Application.persistentDataPath, "gameData.dat"))).RootElement;
        Assert.Equal(1, save.GetProperty("day").GetInt32());
        Assert.Equal(HeroAt.x, save.GetProperty("position")[0].GetSingle());
        Assert.Equal(HeroAt.y, save.GetProperty("position")[1].GetSingle());
        Assert.Equal("forest", save.GetProperty("map").GetString());
        Assert.Equal(new[] { 1 }, save.GetProperty("itemids").EnumerateArray().Select(id => id.GetInt32()));
    }

    [Fact]
    public void Load_AfterARestart_BringsBackPositionDayMapAndItems()
    {
        Begin();
        SaveInTheForest();
        Vector3 saved = HeroAt;
        // Rebuilds the scene in the same save folder as a restart, so Load below reads the file
        // just written.
        Scene.Build();
        Do("wait 4.1", "click Load");
        Assert.Equal(saved.x, HeroAt.x);
        Assert.Equal(saved.y, HeroAt.y);
        Assert.Equal(1, DayManager.dayx);
        Assert.True(Shown("Forest_Camera"));
        Assert.False(Shown("Village_Camera") || Shown("Welcome_Menu"));
        Assert.Equal(new[] { 1 }, Inventory.itemids);
        // After moving on, loading again must bring back the saved forest map, with the desert
        // camera hidden.
        Do("d 2", "esc", "click load");
        Assert.True(Shown("Forest_Camera"));
        Assert.False(Shown("Desert_Cam"));
    }

    [Fact]
    public void Load_WithNoSave_LogsIt_AndTheGameRunsOn()
    {
        Do("wait 4.1", "click Load");
        Assert.Contains("Save File not found", Log);
        Assert.DoesNotContain("Exception", Log);
        Assert.True(Shown("Welcome_Menu"));
        Do("click New");
        Assert.True(Shown("Select_arrow"));
    }
}
