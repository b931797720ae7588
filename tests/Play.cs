using System.IO;
using System.Linq;
using TMPro;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the scene that the start builds, with its own save folder: commands in, objects, texts
/// and fields out.
/// </summary>
public abstract class Play
{
    protected Play()
    {
        Application.persistentDataPath = Directory.CreateTempSubdirectory("game").FullName;
        Scene.Build();
    }

    protected static string Do(params string[] lines)
    {
        StringWriter output = new StringWriter();
        foreach (string line in lines)
            Commands.Do(line, output);
        return output.ToString();
    }

    /// <summary>Title, New, the hero chosen with the given key (none: Leia), and into the village.</summary>
    protected static void Begin(string key = null)
    {
        Do("wait 4.1", "click New");
        if (key != null)
            Do(key);
        Do("enter", "wait 4.1");
    }

    protected static T Get<T>(string name) => Scene.Get(name).GetComponent<T>();
    protected static bool Shown(string name) => Scene.Get(name).activeInHierarchy;
    protected static string Text(string name) => Get<TextMeshProUGUI>(name).text;
    /// <summary>
    /// The clock's text. This machine's ICU (CLDR 42 on) puts a narrow no-break space before AM and
    /// PM in en-US times where Unity's runtime puts a space; it reads the same.
    /// </summary>
    protected static string Clock => Text("timetext").Replace('\u202F', ' ');
    protected static Vector3 HeroAt => Scene.Hero().transform.position;
    protected static string Log => File.ReadAllText(Path.Combine(Application.persistentDataPath, "Player.log"));
    protected static int[] Items => Get<Inventory>("Inventory").items.Select(item => item.Id).ToArray();

    protected static void Near(float x, float y, Vector3 at)
    {
        Assert.Equal(x, at.x, 1);
        Assert.Equal(y, at.y, 1);
    }
}
