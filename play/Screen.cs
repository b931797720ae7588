using System.Collections.Generic;
using System.Linq;
using TMPro;
using UnityEngine;

/// <summary>
/// Stand-in for a renderer: tells what changed on screen since it last looked, each object shown
/// or hidden and each text changed, by name.
/// </summary>
public class Screen
{
    readonly Dictionary<GameObject, (bool shown, string text)> seen = new Dictionary<GameObject, (bool, string)>();

    public List<string> Changes()
    {
        var changes = new List<string>();
        foreach (GameObject obj in Frames.All)
        {
            var now = (shown: obj.activeInHierarchy, text: obj.GetComponent<TextMeshProUGUI>()?.text);
            seen.TryGetValue(obj, out var before);
            if (now.shown != before.shown)
                changes.Add((now.shown ? "shown: " : "hidden: ") + obj.name);
            if (now.text != null && now.text != (before.text ?? ""))
                changes.Add(obj.name + " reads \"" + now.text + "\"");
            seen[obj] = now;
        }
        return changes;
    }
}
