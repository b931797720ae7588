/*
 * Parses one typed line and runs it on the built scene, moving game time on only through Frames,
 * at 0.02 seconds a frame. A key command holds its key in Input across its frames. Click calls the
 * method that Scene.Clicks names for the button. Drag replays the event system's four handler
 * calls on ItemData and Slot. Inspect reads the components' fields by reflection and prints them
 * through Show. All replies go to the given writer.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// The typed commands, one a line, each run in game time: a key and its seconds held ("d 2"; a
/// bare key is pressed for one frame), "wait N", "click NAME", "drag A B" and "inspect NAME".
/// </summary>
public static class Commands
{
    static readonly Dictionary<string, KeyCode> keys = new Dictionary<string, KeyCode>
    {
        ["a"] = KeyCode.A, ["d"] = KeyCode.D, ["s"] = KeyCode.S, ["w"] = KeyCode.W, ["q"] = KeyCode.Q,
        ["left"] = KeyCode.LeftArrow, ["right"] = KeyCode.RightArrow, ["up"] = KeyCode.UpArrow, ["down"] = KeyCode.DownArrow,
        ["enter"] = KeyCode.Return, ["esc"] = KeyCode.Escape,
    };

    public static void Do(string line, TextWriter output)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
            return;
        // The second word is read in the invariant culture, so "2.5" parses whatever the machine's
        // locale; a missing or unreadable word gives 0, so a bare "wait" runs no frame.
        float seconds = words.Length > 1 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float s) ? s : 0;
        // Named commands are tried before the key table, so a named command with the wrong word
        // count falls through, finds no key and is reported as unknown.
        if (words[0] == "wait")
            Frames.Run(seconds);
        else if (words[0] == "click" && words.Length == 2)
            Click(words[1], output);
        else if (words[0] == "drag" && words.Length == 3)
            Drag(int.Parse(words[1]), int.Parse(words[2]), output);
        else if (words[0] == "inspect" && words.Length == 2)
            Inspect(words[1], output);
        else if (keys.TryGetValue(words[0], out KeyCode key))
        {
            Input.Hold(key);
            // The key is held for at least one fixed step: a bare "d" holds D for 0.02 s, which is
            // one frame, and "d 2" holds it for 100 frames.
            Frames.Run(Math.Max(seconds, Time.fixedDeltaTime));
            Input.Release(key);
        }
        else
            output.WriteLine("unknown command: " + line);
    }

    static void Click(string name, TextWriter output)
    {
        // A button counts as on screen only while it and all its parents are active.
        if (!Scene.Clicks.TryGetValue(name, out var click) || !Scene.Get(name).activeInHierarchy)
        {
            output.WriteLine("no button " + name + " on screen");
            return;
        }
        // Frames.Call does nothing when the method is missing or takes parameters, so a wrong
        // entry in Clicks prints nothing.
        Frames.Call(click.target(), click.method);
        Frames.Step();
    }

    /// <summary>Drags the item of slot A onto slot B as the event system would.</summary>
    static void Drag(int from, int to, TextWriter output)
    {
        Inventory inv = Scene.Get("Inventory").GetComponent<Inventory>();
        if (from >= inv.slots.Count || to >= inv.slots.Count || inv.slots[from].transform.childCount == 0)
        {
            output.WriteLine("no item to drag from slot " + from + " to slot " + to);
            return;
        }
        // The event system acts in a frame, after a new item's Start.
        Frames.Step();
        ItemData item = inv.slots[from].transform.GetChild(0).GetComponent<ItemData>();
        // The pointer sits on the target slot, so OnBeginDrag and OnDrag move the item there, and
        // pointerDrag carries the dragged object as the event system's does.
        PointerEventData pointer = new PointerEventData { pointerDrag = item.gameObject, position = inv.slots[to].transform.position };
        Frames.Call(item, "OnBeginDrag", pointer);
        Frames.Call(item, "OnDrag", pointer);
        // OnEndDrag parents the item to inv.slots[slotId], so the drop must come first for its
        // slot change to take effect.
        Frames.Call(inv.slots[to].GetComponent<Slot>(), "OnDrop", pointer);
        Frames.Call(item, "OnEndDrag", pointer);
    }

    /// <summary>The public fields of the object's components, statics included, as the inspector shows them.</summary>
    static void Inspect(string name, TextWriter output)
    {
        GameObject obj = Scene.Get(name);
        if (obj == null)
        {
            output.WriteLine("no object " + name);
            return;
        }
        output.WriteLine(name + (obj.activeInHierarchy ? " (shown)" : " (hidden)"));
        foreach (Component component in obj.GetComponents())
        {
            output.WriteLine("  " + component.GetType().Name + (component is Behaviour b && !b.enabled ? " (disabled)" : ""));
            // These are public fields and [SerializeField] ones, both instance and static, with
            // consts left out; static fields are read with a null target.
            foreach (FieldInfo field in component.GetType().GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static)
                .Where(f => (f.IsPublic || f.IsDefined(typeof(SerializeField))) && !f.IsLiteral))
                output.WriteLine("    " + field.Name + " = " + Show(field.GetValue(field.IsStatic ? null : component)));
        }
    }

    /// <summary>
    /// The arms are tried in order. String comes before IEnumerable, so text is quoted rather than
    /// split into chars, and IDictionary comes before IEnumerable. Nested collections recurse, so a
    /// List&lt;int&gt; of 1 and 2 prints "[1, 2]".
    /// </summary>
    static string Show(object value) => value switch
    {
        null => "null",
        string text => "\"" + text + "\"",
        GameObject obj => obj.name,
        Component component => component.gameObject.name,
        Item item => "Item " + item.Id,
        IDictionary map => "{" + string.Join(", ", map.Keys.Cast<object>().Select(k => k + ": " + Show(map[k]))) + "}",
        IEnumerable list => "[" + string.Join(", ", list.Cast<object>().Select(Show)) + "]",
        IFormattable number => number.ToString(null, CultureInfo.InvariantCulture),
        _ => value.ToString(),
    };
}
