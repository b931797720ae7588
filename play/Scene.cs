/*
 * Builds in code every object that the game's scripts look up, and keeps them in a name registry
 * that commands and inspection read. Build first empties Frames and restores the scripts' static
 * fields. It then makes each object through Make, Text or Place, and each of these records the
 * object under its name. Next it adds alias names and lets Wire fill each behaviour's public
 * fields whose names match a key. Build runs no frame, so no Start or OnEnable runs until the
 * first Frames.Step. Clicks maps each button to the behaviour and method that a click calls.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using TMPro;
using UnityEngine;
using UnityEngine.InputSystem;
using UnityEngine.UI;

/// <summary>
/// The host's part: builds in code the objects that the game's scene would hold, under the names
/// and tags that the scripts look up, and wires their public fields as the inspector would.
/// </summary>
public static class Scene
{
    /// <summary>
    /// Holds every object that Make creates, under its name, plus aliases for field names; a second
    /// object with the same name replaces the first.
    /// </summary>
    static readonly Dictionary<string, GameObject> named = new Dictionary<string, GameObject>();
    /// <summary>
    /// Holds the static field values taken on the first Build, which each Build restores.
    /// </summary>
    static Dictionary<FieldInfo, object> launch;

    public const string Narration = "Five days in the village. Make them count.";
    public const string Prediction_Input = "2,4,9";

    /// <summary>
    /// Falls back to any object of that name in Frames.All, shown or hidden, such as objects the
    /// scripts make themselves, and gives null if there is none.
    /// </summary>
    public static GameObject Get(string name) =>
        named.TryGetValue(name, out GameObject obj) ? obj : Frames.All.FirstOrDefault(o => o.name == name);

    /// <summary>The hero in play: Nathan while he is shown, else Leia.</summary>
    public static Player Hero() => (named["Nathan"].activeSelf ? named["Nathan"] : named["Leia"]).GetComponent<Player>();

    /// <summary>The buttons' click targets, as their onClick lists would name them.</summary>
    public static readonly Dictionary<string, (Func<MonoBehaviour> target, string method)> Clicks =
        new Dictionary<string, (Func<MonoBehaviour>, string)>
        {
            // Targets are functions called at click time, and the hero entries go through Hero, so
            // save and load reach whichever hero is shown at that moment.
            ["New"] = (() => named["New"].GetComponent<newbtn>(), "NewGame"),
            ["Load"] = (Hero, "LoadPLayer"),
            ["Quit"] = (() => named["Quit"].GetComponent<quit>(), "QuitGame"),
            ["save"] = (Hero, "SavePLayer"),
            ["load"] = (Hero, "LoadPLayer"),
            ["close"] = (() => named["close"].GetComponent<closemenu>(), "close"),
        };

    public static void Build()
    {
        // Clears the objects, pending Invoke calls, coroutines, input and the frame count, so a
        // second Build starts at time 0 in an empty world.
        Frames.Reset();
        named.Clear();
        // This runs before any script object exists, so statics such as Inventory.itemids start
        // each game at their launch values.
        ResetStatics();
        // Each start of the game writes a new player log.
        File.Delete(Path.Combine(Application.persistentDataPath, "Player.log"));

        // Startxo comes first: it must find "timetext" before Menu hides the clock.
        Make("Game", null, true, typeof(Startxo), typeof(DayManager), typeof(AI)).GetComponent<AI>().input_data = Prediction_Input;
        Make("Day", null, true, typeof(Day_1), typeof(Day_2), typeof(Day_3), typeof(Day_4), typeof(Day_5));
        // The day scripts are disabled before any frame runs, so they get no Start, Update or
        // OnEnable until something enables them.
        foreach (MonoBehaviour day in named["Day"].GetComponents().OfType<MonoBehaviour>())
            day.enabled = false;
        Make("time");
        Text("timetext", "time", "10:00 AM<br> Day 1");
        Make("fadeout", null, true, typeof(fadeout), typeof(Animator)).tag = "fadeout";
        // Set by hand, as closemenu.Menu is below, because Wire fills only fields named after an
        // object and no object is named animator.
        named["fadeout"].GetComponent<fadeout>().animator = named["fadeout"].GetComponent<Animator>();
        Text("Canvas_Panel", null, "The day is over. Go to bed.");
        // menux is made hidden, and its save, load and close children are hidden with it, so
        // clicking them reports no button until menux is shown.
        Make("menux", null, false);
        Make("save", "menux", true, typeof(savebtn));
        Make("load", "menux");
        Make("close", "menux", true, typeof(closemenu)).GetComponent<closemenu>().Menu = named["menux"];

        // The title screen and the choice of hero.
        Make("Welcome_Menu", null, true, typeof(Menu));
        Make("Title", "Welcome_Menu", true, typeof(Image)).GetComponent<Image>().sprite = new Sprite("title");
        Text("txt1_enjoy", "Welcome_Menu", "Enjoy the game!");
        Text("txt1_madeby", "Welcome_Menu", "Made by the developers");
        Text("txt1_madefor", "Welcome_Menu", "Made for the game jam");
        // The title buttons start hidden, so they can't be clicked until a script shows them.
        Make("New", "Welcome_Menu", false, typeof(newbtn));
        Make("Load", "Welcome_Menu", false);
        Make("Quit", "Welcome_Menu", false, typeof(quit));
        Make("Coin", "Welcome_Menu", false);
        Make("Blooddrop", "Welcome_Menu", false);
        Make("Nathan_Select", "Welcome_Menu");
        Make("Lyuba_Select", "Welcome_Menu");
        Text("name_male", "Welcome_Menu", "Nathan");
        Text("name_female", "Welcome_Menu", "Leia");
        Make("Select_arrow", "Welcome_Menu", true, typeof(RectTransform), typeof(Select_arrow));
        Make("Black_BG", "Welcome_Menu", false);
        narrator_txt narrator = Text("Narrator_Txt", "Welcome_Menu", "", false).AddComponent<narrator_txt>();
        narrator.Narrator_texts = new[] { Narration, "" };
        narrator.wordSpeed = 0.04f;
        Sprite charselect = new Sprite("charselect");
        named["Welcome_Menu"].GetComponent<Menu>().charselect = charselect;
        named["New"].GetComponent<newbtn>().charselect = charselect;

        // The maps' cameras, the heroes and their flowers.
        Make("Village_Camera", null, true, typeof(AudioListener), typeof(AudioSource));
        foreach (string camera in new[] { "Forest_Camera", "House_Camera", "Desert_Cam", "Tent_Cam" })
            Make(camera);
        foreach (string hero in new[] { "Nathan", "Leia" })
        {
            // Both heroes start hidden at the same spot with a solid 0.5 box, and Hero picks
            // Nathan while he is shown.
            GameObject obj = Place(hero, 8.47f, -2.02f, 0.5f, 0.5f, false, typeof(Player), typeof(Rigidbody2D), typeof(Animator), typeof(PlayerInput));
            obj.tag = hero;
            obj.GetComponent<Player>().rb = obj.GetComponent<Rigidbody2D>();
            obj.GetComponent<Player>().moveSpeed = 5;
            Make(hero + "_Flower");
        }

        // The world, west to east: the village (house door north of the hero's start, a rock south
        // of it), the forest, the desert with the tent; the house and the tent lie apart.
        foreach (var (label, text) in new[] { ("T_Village", "<- Village"), ("T_Forest", "Forest ->"), ("T_House", "House"),
            ("T_House_Out", "Village"), ("T_House_Out_2", "Exit"), ("T_Desert_0", "Desert ->"), ("T_desert_1", "Hot sands ahead"),
            ("T_Tent", "Tent"), ("T_Tent_1", "The merchant's tent") })
            Text(label, null, text);
        // The map switches are strips 0.4 wide and 6 tall that the hero crosses going east or
        // west; the *_Place triggers further down are wider boxes near them.
        Place("Village_To_Forest", 20.2f, -1, 0.4f, 6, true, typeof(camera_switch));
        Place("Forest_To_Village", 20.8f, -1, 0.4f, 6, true, typeof(camera_switch_2));
        Place("Village_To_House", 8.47f, 0.5f, 1, 0.4f, true, typeof(house_Switch));
        Place("House_To_Village", 0, 12.5f, 2, 0.4f, true, typeof(house_outxo), typeof(house_out));
        Place("Forest_To_Desert", 30.7f, -1, 0.4f, 6, true, typeof(Desert_Camera));
        Place("Desert_To_Tent", 40, 1.14f, 2, 0.4f, true, typeof(tent_camera));
        Place("Forest_Place", 18.5f, -1, 2.8f, 6, true, typeof(forest_trigger));
        Place("Village_Place", 21.45f, -1, 0.8f, 6, true, typeof(village_trigger));
        Place("House_Out_Place", 0, 13.3f, 2, 0.6f, true, typeof(house_out_trigger));
        Place("Desert_Place", 29.2f, -1, 2.4f, 6, true, typeof(desert_trigger));
        Place("Tent_Place", 40, 0.2f, 2, 1, true, typeof(tent_trigger));
        // Apart from the heroes, this is the only solid box; it stands about 2 units south of the
        // hero's start at 8.47, -2.02.
        Place("Rock", 8.47f, -4, 3, 1, false, typeof(random));

        // The shared dialogue panel, the characters, the bed and the pick-ups.
        Make("DialoguePanel", null, false);
        Text("dialogueText", "DialoguePanel", "");
        Text("choice1", "DialoguePanel", "");
        Text("choice2", "DialoguePanel", "");
        Make("arrow_choice1", "DialoguePanel");
        Make("arrow_choice2", "DialoguePanel");
        Make("Dialogueimg", "DialoguePanel", true, typeof(Image));
        foreach (var (name, x, y) in new[] { ("Bella", 6f, -2.02f), ("Zmiter", 2f, -2.02f), ("Dog", -2f, -2.02f), ("Witch", 26f, -0.86f), ("Merchant", 36f, -0.86f) })
        {
            Dialogue dialogue = Place(name, x, y, 3, 3, true, typeof(Dialogue), typeof(SpriteRenderer)).GetComponent<Dialogue>();
            dialogue.Charsprite = new Sprite(name + "_portrait");
            // Sprites come in the order left, right, front, back, so index 2 shows the character
            // facing front at the start.
            dialogue.newsprite = new[] { "left", "right", "front", "back" }.Select(side => new Sprite(name + "_" + side)).ToArray();
            dialogue.spriteRenderer = dialogue.GetComponent<SpriteRenderer>();
            dialogue.spriteRenderer.sprite = dialogue.newsprite[2];
            dialogue.wordSpeed = 0.02f;
        }
        Bed bed = Place("Bed", 2, 14.3f, 1.5f, 1.5f, true, typeof(Bed)).GetComponent<Bed>();
        bed.dialogue = new[] { "Go to sleep?" };
        bed.choices = new[] { "Sleep", "Not yet" };
        bed.results = new[] { "Good night." };
        bed.wordSpeed = 0.02f;
        string[] finds = { "a coin", "a flower", "a map", "a key" };
        // Pickup_1 to Pickup_4 stand 1.5 units apart from x 11, east of the hero's start; each
        // carries its id as text, "1" to "4", followed by its message.
        for (int i = 0; i < finds.Length; i++)
            Place("Pickup_" + (i + 1), 11 + 1.5f * i, -2.02f, 1, 1, true, typeof(Itemadd)).GetComponent<Itemadd>().data =
                new[] { (i + 1).ToString(), "You found " + finds[i] + "." };
        Inventory inventory = Make("Inventory", null, true, typeof(Inventory)).GetComponent<Inventory>();
        // Makes three slots at screen points (100, 40), (160, 40) and (220, 40). They must exist
        // before Inventory.Start, which gives each slot an empty Item and its id.
        for (int i = 0; i < 3; i++)
        {
            inventory.slots.Add(Make("Slot_" + i, "Inventory", true, typeof(Slot)));
            inventory.slots[i].transform.position = new Vector2(100 + 60 * i, 40);
        }

        // The inspector's references: each public field gets the object of its name.
        foreach (var (alias, name) in new[] { ("Loadbtn", "Load"), ("Newbtn", "New"), ("Quitbtn", "Quit"), ("savebtn", "save"),
            ("loadbtn", "load"), ("arrow1", "arrow_choice1"), ("arrow2", "arrow_choice2"), ("fadeout_house", "fadeout"),
            ("inv", "Inventory"), ("Narrator_txt", "Narrator_Txt") })
            named[alias] = named[name];
        // Runs after every object and alias exists, and covers the behaviours of hidden objects as
        // well, so any field can reach any object.
        foreach (MonoBehaviour script in Frames.All.SelectMany(o => o.GetComponents()).OfType<MonoBehaviour>().ToList())
            Wire(script);
        // The house door turns on the camera held in its Forest_Camera field: the house's.
        named["Village_To_House"].GetComponent<house_Switch>().Forest_Camera = named["House_Camera"];
    }

    /// <summary>
    /// A parent must be made before its children, since Make looks the parent up in named.
    /// </summary>
    static GameObject Make(string name, string parent = null, bool active = true, params Type[] components)
    {
        GameObject obj = new GameObject(name, components);
        if (parent != null)
            obj.transform.SetParent(named[parent].transform);
        obj.SetActive(active);
        named[name] = obj;
        return obj;
    }

    static GameObject Text(string name, string parent, string text, bool active = true)
    {
        GameObject obj = Make(name, parent, active, typeof(TextMeshProUGUI));
        obj.GetComponent<TextMeshProUGUI>().text = text;
        return obj;
    }

    /// <summary>An object in the world with a box of the given size at (x, y): a trigger, or solid.</summary>
    static GameObject Place(string name, float x, float y, float width, float height, bool trigger, params Type[] components)
    {
        GameObject obj = Make(name, null, true, components.Append(typeof(BoxCollider2D)).ToArray());
        obj.transform.position = new Vector2(x, y);
        BoxCollider2D box = obj.GetComponent<BoxCollider2D>();
        box.size = new Vector2(width, height);
        box.isTrigger = trigger;
        return obj;
    }

    static void Wire(MonoBehaviour script)
    {
        // Only public instance fields whose names are keys in named are touched.
        foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            if (!named.TryGetValue(field.Name, out GameObject obj))
                continue;
            // A GameObject field takes the object itself; a field of another type takes the
            // object's first component of that type. For example, a public Inventory inv gets the
            // Inventory object's Inventory component. When nothing matches, the field keeps its
            // value.
            object value = field.FieldType == typeof(GameObject) ? obj : obj.GetComponents().FirstOrDefault(field.FieldType.IsInstanceOfType);
            if (value != null)
                field.SetValue(script, value);
        }
    }

    /// <summary>A new start of the game: the scripts' static fields as they were at launch.</summary>
    static void ResetStatics()
    {
        // Filled only on the first Build, so the values present then count as launch values;
        // consts, readonly fields and compiler-made types are left out.
        launch ??= typeof(Startxo).Assembly.GetTypes().Where(t => !t.IsDefined(typeof(CompilerGeneratedAttribute)))
            .SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
            .Where(f => !f.IsLiteral && !f.IsInitOnly).ToDictionary(f => f, f => f.GetValue(null));
        // Only references are restored. Inventory.itemids, which AddItem replaces with a new
        // array, goes back to its empty launch array, while a static collection changed in place
        // keeps its changes.
        foreach (var (field, value) in launch)
            field.SetValue(null, value);
    }
}
