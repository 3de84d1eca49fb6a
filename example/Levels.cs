/*
 * Builds the four level screens in code. Each LevelN method creates a root object carrying that
 * level's script and lets Art fill the script's Sprite[] fields. ClockAndResults then adds the
 * clock and the result screens, and the rest lays out buttons, draggable tools, effects, sounds
 * and clip layers under the names the script looks up. Every button gets the level root as its
 * target plus a method name, so a touch reaches the level script. Many objects start at scale 0,
 * alpha 0, inactive or disabled, and stay hidden until a step reveals them.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>The four level screens, each with the objects its scripts look up, by those names.</summary>
public static partial class Screens
{
    static void Level1()
    {
        var level = new GameObject("Level1");
        var script = level.AddComponent<Level1>();
        Art(script);
        // The Timer starts at 150 seconds, and because ClockAndResults negates clockX, the clock
        // sprite sits at x = -4.34.
        ClockAndResults(level, 1, 150, 4.34f);

        Button("BtnS", -3.86f, 2f, level, "ShowerB");
        Tool("Shower", 8f, 2f);
        Button("BtnT", -8f, 1f, level, "TowelB");
        Tool("Towel", 8f, 1f);
        Button("BtnWeb", -8f, 0f, level, "Jala");
        Tool("WebTool", 8f, 0f);
        // Ten dust spots are laid out in two rows of five: (i - 1) % 5 cycles through 0..4, giving
        // x = -4, -2, 0, 2, 4, and i below 6 picks the upper row. For i = 7, x = -4 + 2 * 1 = -2
        // and y = -0.5. Each spot also gets a zero-scale indicator and a silent effect with the
        // same number.
        for (int i = 1; i < 11; i++)
        {
            float x = -4f + 2f * ((i - 1) % 5), y = i < 6 ? 1.5f : -0.5f;
            Sprite("Dust" + i, x, y);
            Sprite("Indi" + i, x, y, scale: 0f);
            Fx("Part" + i, false);
        }
        // Three webs sit at x = -3, 0 and 3, and their indicators continue the numbering as Indi11
        // to Indi13.
        for (int i = 1; i < 4; i++)
        {
            Sprite("Web" + i, 3f * i - 6f, 2.8f);
            Sprite("Indi" + (10 + i), 3f * i - 6f, 2.8f, scale: 0f);
        }
        Fx("Rain", false);
        Sound("Spray");
        Sound("TS");
        // Each dish pairs a button name with the method it calls, with the case as written ("cup"
        // calls Cup, "Pan" calls pan). Each dish also gets a one-second Animator clip and a
        // 30-degree tilt.
        foreach (var (name, method, x) in new[] { ("cup", "Cup", 3.5f), ("Pan", "pan", 5f) })
        {
            var dish = Button(name, x, 2f, level, method).gameObject;
            dish.AddComponent<Animator>().clipLength = 1f;
            dish.transform.eulerAngles = new Vector3(0f, 0f, 30f);
        }

        // Items starts inactive, so the five bottles placed under it at x = -4, -2, 0, 2, 4 stay
        // hidden until the script turns Items on.
        script.Items = Empty("Items", active: false);
        var bottles = new[] { "Powder", "SodaPowder", "Water", "Cream", "Glue" };
        for (int i = 0; i < bottles.Length; i++) Tool(bottles[i], 2f * i - 4f, -2.8f, script.Items);
        var mixing = Empty("MixingObj");
        // Layer overrides Sprite's unit scale: the bowl is 3 by 2, the next six layers are 0 by 0,
        // and GlueP is 0 by 1, so only the bowl has area at first.
        Layer("Bowl", mixing, 0f, -1.2f, 3f, 2f);
        foreach (var name in new[] { "BoraxP", "SodaP", "WaterL", "WaterA", "CreamP", "FL" }) Layer(name, mixing, 0f, -1.2f, 0f, 0f);
        Layer("GlueP", mixing, 0f, -1.2f, 0f, 1f);
        Sprite("Indi14", 0f, -1.2f, scale: 0f);
        foreach (var name in new[] { "PP", "SP", "WP", "CP", "GP" }) Fx(name);
        Fx("Hit", false);

        Button("BtnFlav", -8f, -1f, level, "Flav");
        // The flavour chooser is a zero-scale Panel holding five buttons that pass 0 to 4 to
        // Flavorss, each with an effect P0 to P4; the ScrollRect sits on the separate object P.
        var canvas = Empty("Canvas");
        var panel = Sprite("Panel", 0f, 0f, canvas, scale: 0f);
        Empty("P", canvas).AddComponent<ScrollRect>();
        for (int i = 0; i < 5; i++)
        {
            Button("FlavourBtn" + i, 2f * i - 4f, 0f, level, "Flavorss", i, panel);
            Fx("P" + i);
        }
        Tool("Flavour", 2f, 6f);
        Tool("Spoon", 0f, 6f);
        Sound("MixS");
        Clip("MixLayer", "StopAnimation", length: 3f);
        Sprite("MixLayerA", 0f, 0f, alpha: 0f);

        // In the shape picker, BlackShape starts at scale 0. The moveparent object stored on the
        // script carries ten shape buttons ten units apart (x = 0 to 90) that pass 1 to 10 to
        // SelectShape, and the arrows call R with 1 for left and 2 for right.
        var black = Sprite("BlackShape", 0f, 0f, scale: 0f);
        script.moveparent = Empty("moveparent", black);
        for (int i = 1; i < 11; i++) Button("Shape" + i, 10f * (i - 1), 0f, level, "SelectShape", i, script.moveparent);
        Button("ArrowL", -5f, 0f, level, "R", 1, black);
        Button("ArrowR", 5f, 0f, level, "R", 2, black);
        Sprite("MouldShape", 0f, -1f, scale: 0f);
        Sprite("ShapeObj", 0f, -1f);
    }

    static void Level2()
    {
        var level = new GameObject("Level2");
        var script = level.AddComponent<Level2>();
        Art(script);
        ClockAndResults(level, 2, 100, -2.8f);

        // The pipe holds eight on/off pairs three units apart, from x = 0 to 21. Each pair is
        // stored on the script as a two-element array.
        var pipe = Empty("pipe");
        script.Borx = Pair("Borx", pipe, 0f, 2f);
        script.SodaG = Pair("SodaG", pipe, 3f, 2f);
        script.GLueG = Pair("GLueG", pipe, 6f, 2f);
        script.WaterG = Pair("WaterG", pipe, 9f, 2f);
        script.CreamG = Pair("CreamG", pipe, 12f, 2f);
        script.MixingBtns = Pair("MixingBtns", pipe, 15f, 2f);
        script.GlitterG = Pair("GlitterG", pipe, 18f, 2f);
        script.MixngBtnA = Pair("MixngBtnA", pipe, 21f, 2f);
        var machines = new[] { "BMachine", "SMachine", "GMachine", "WaterW", "CreamC", "MixBtn", "GliBtn", "MixBtnA", "ADDGLI" };
        // Nine machine buttons sit at x = 3i: the first is named Off1 and the rest off2 to off9.
        // Only BMachine (i = 0) and ADDGLI (i = 8) start enabled; for example, i = 3 gives off4 at
        // x = 9, which calls WaterW and starts off.
        for (int i = 0; i < machines.Length; i++)
            Button(i == 0 ? "Off1" : "off" + (i + 1), 3f * i, 1f, level, machines[i], parent: pipe, on: i == 0 || i == 8);
        // Indi i sits at x = 3i - 3, the same x as the i-th machine button; for example, Indi4 and
        // off4 are both at x = 9.
        for (int i = 1; i < 10; i++) Sprite("Indi" + i, 3f * i - 3f, 1f, pipe, scale: 0f);
        foreach (var name in new[] { "BP", "SP", "GP", "WP", "CP" }) Fx(name);
        GameObject.Find("GP").transform.localScale = new Vector3(0f, 0f, 1f);
        Fx("Hit", false);

        var bowl = Sprite("bowl", -3f, -1.5f, scale: 2f);
        foreach (var name in new[] { "BoraxP", "SodaP", "Glue", "Water", "Cream", "Flav" }) Sprite(name, 0f, 0f, bowl, scale: 0f);
        Clip("Mix1", "StopAnimationMixing1", bowl);
        Clip("Mix2", "StopAnimationMixing2", bowl);
        Sprite("Mix3", 0f, 0f, bowl, alpha: 0f);
        Clip("MixGli", "StopAnimationMixing3", bowl);

        Button("FButton", 8f, 0f, level, "FB");
        // FlavourStrip starts inactive, and its moveparent holds ten flavour buttons two units
        // apart that pass 1 to 10 to FlavorBtns. Only Flavour1 starts enabled.
        var strip = Empty("FlavourStrip", active: false);
        script.moveparent = Empty("moveparent", strip);
        var buttons = Empty("Buttons", script.moveparent);
        for (int i = 1; i < 11; i++) Button("Flavour" + i, 2f * (i - 1), 0f, level, "FlavorBtns", i, buttons, on: i == 1);
        // Objs groups the strip and the pipe. Btns keeps the GameObjects of the L and R arrows,
        // which call R with 1 or 2, and the loop below deactivates them right after they are
        // stored.
        script.Objs = new[] { strip, pipe };
        script.Btns = new[] { Button("L", -4f, 0f, level, "R", 1), Button("R", 4f, 0f, level, "R", 2) }.Select(b => b.gameObject).ToArray();
        foreach (var b in script.Btns) b.SetActive(false);
        for (int i = 0; i < 10; i++)
        {
            Fx("P" + i, false);
            Fx("Gli" + i);
            Fx("G" + i);
        }

        Sound("MixS");
        var moving = Empty("MovingObj");
        foreach (var name in new[] { "Mixer", "Mixer1" }) Sprite(name, 0f, 2f, moving).AddComponent<Animator>().enabled = false;
        var black = Sprite("BlackShape", 0f, 0f, Empty("Canvas"), scale: 0f);
        script.moveparentA = Empty("moveparentA", black);
        for (int i = 1; i < 11; i++) Button("Shape" + i, 10f * (i - 1), 0f, level, "SelectShape", i, script.moveparentA);
        Button("ArrowL", -5f, 0f, level, "RA", 1, black);
        Button("ArrowR", 5f, 0f, level, "RA", 2, black);
        var molds = Empty("MoldObj");
        for (int i = 1; i < 3; i++) Sprite("Color" + i, 0f, 0f, Sprite("Mould" + i, 3f * i - 6f, 0f, molds), alpha: 0f);
    }

    static void Level3()
    {
        var level = new GameObject("Level3");
        var script = level.AddComponent<Level3>();
        Art(script);
        ClockAndResults(level, 3, 100, 4.27f);

        var pipe = Empty("pipe");
        script.Borx = Pair("Borx", pipe, 0f, 2f);
        script.SodaG = Pair("SodaG", pipe, 3f, 2f);
        script.WaterG = Pair("WaterG", pipe, 6f, 2f);
        script.GLueG = Pair("GLueG", pipe, 9f, 2f);
        script.CreamG = Pair("CreamG", pipe, 12f, 2f);
        script.Rainbow = Pair("Rainbow", pipe, 15f, 2f);
        var canvas = Empty("canvas");
        var machines = new[] { "BMachine", "SMachine", "WaterW", "GMachine", "CreamC", "FlavM" };
        // Six machine buttons sit under canvas at x = 3i - 4, from -4 to 11, and only Off1 starts
        // enabled. Indi1 to Indi6, at x = 3i - 7, line up with them.
        for (int i = 0; i < machines.Length; i++) Button(i == 0 ? "Off1" : "off" + (i + 1), 3f * i - 4f, 1f, level, machines[i], parent: canvas, on: i == 0);
        for (int i = 1; i < 7; i++) Sprite("Indi" + i, 3f * i - 7f, 1f, scale: 0f);
        foreach (var name in new[] { "BP", "SP", "WP", "GP", "CP", "P0" }) Fx(name);
        GameObject.Find("GP").transform.localScale = new Vector3(0f, 0f, 1f);
        Fx("Hit", false);
        Fx("MO", false);

        var bowl = Sprite("bowl", 0f, -0.5f);
        bowl.transform.localScale = new Vector3(3f, 2f, 1f);
        foreach (var name in new[] { "BoraxP", "SodaP", "Water", "Glue", "Cream", "Flav" }) Sprite(name, 0f, 0f, bowl, scale: 0f);
        Tool("Blender", 8f, 0f);
        Sound("MixS");
        Clip("MixLayer", "Rainbow", length: 3f);
        Sprite("MixLayerA", 0f, 0f, alpha: 0f);
        Sprite("TextA", 0f, 2.5f, scale: 0f);
        // Panelsss is an inactive object named Canvas that holds the ScrollRect and ten mould
        // buttons at x = -9 to 9, which pass 1 to 10 to Btns.
        script.Panelsss = Empty("Canvas", active: false);
        Empty("P", script.Panelsss).AddComponent<ScrollRect>();
        for (int i = 1; i < 11; i++) Button("MoldBtn" + i, 2f * i - 11f, 0f, level, "Btns", i, script.Panelsss);
        Machine(level, script.MaterialMachine = new GameObject[2]);
    }

    static void Level4()
    {
        var level = new GameObject("Level4");
        var script = level.AddComponent<Level4>();
        Art(script);
        // The level gets ninety seconds on a Timer that starts disabled, and with retry false,
        // Reply is a plain sprite rather than a button.
        ClockAndResults(level, 4, 90, 3.93f, retry: false, timerOn: false);

        var ingredients = new[] { "Powder", "Soda", "Cream", "Water", "Glue" };
        // Only the first bottle, Powder, starts with its BoxCollider and Animator switched on.
        for (int i = 0; i < ingredients.Length; i++)
        {
            var bottle = Tool(ingredients[i], 2f * i - 4f, -2.8f);
            bottle.GetComponent<BoxCollider>().enabled = i == 0;
            bottle.AddComponent<Animator>().enabled = i == 0;
        }
        foreach (var name in new[] { "Powder", "Water" }) Sprite(name + "A", 0f, 0f, GameObject.Find(name), alpha: 0f);
        Tool("color", -8f, -2f).AddComponent<Animator>();
        Tool("Blender", -8f, 1f);
        Sprite("Indi", 0f, 0f, scale: 0f);
        var bowl = Sprite("Bowl", 0f, 0f);
        bowl.transform.localScale = new Vector3(3f, 2f, 1f);
        foreach (var name in new[] { "PowderP", "BoraxP", "CreamP", "WaterP", "GlueP", "ColorP" }) Sprite(name, 0f, 0f, bowl, scale: 0f);
        foreach (var name in new[] { "PP", "SP", "CP", "WP", "GP", "P1" }) Fx(name);
        foreach (var name in new[] { "Hit", "MO", "Hit1", "Hit2", "Hit3" }) Fx(name, false);
        Sound("MixS");
        Clip("Mix", "FinalLayerDone", bowl, 3f);
        Sprite("Mix1", 0f, 0f, bowl, alpha: 0f);
        Sprite("TextA", 0f, 2.5f, scale: 0f);

        var canvas = Empty("canvas");
        script.PANEL = Empty("PanelA", canvas, active: false);
        script.ShadePanels = Empty("ShadePanels", canvas, active: false);
        foreach (var panel in new[] { script.PANEL, script.ShadePanels }) Empty("P", panel).AddComponent<ScrollRect>();
        for (int i = 1; i < 11; i++)
        {
            Button("MoldBtn" + i, 2f * i - 11f, 0f, level, "BTNS", i, script.PANEL);
            Button("ShadeBtn" + i, 2f * i - 11f, 0f, level, "Sahderss", i, script.ShadePanels);
        }
        for (int i = 1; i < 4; i++) Sprite("Shade" + i, 3f * i - 6f, -0.93f, scale: 0f);
        Machine(level, script.MaterialMachine = new GameObject[2]);
    }

    /// <summary>A draggable tool or ingredient: Drag in Level 1 and 3, Drag1 in Level 4.</summary>
    static GameObject Tool(string name, float x, float y, GameObject parent = null)
    {
        var go = Sprite(name, x, y, parent);
        // Build index 5 is Level4 in the list that Register fills, so only at that index do tools
        // get Drag1 instead of Drag.
        if (Application.loadedLevel == 5) go.AddComponent<Drag1>();
        else go.AddComponent<Drag>();
        return go;
    }

    /// <summary>A bowl layer with the collider that Level 1's lose screen turns off.</summary>
    static void Layer(string name, GameObject parent, float x, float y, float width, float height)
    {
        var go = Sprite(name, x, y, parent);
        go.transform.localScale = new Vector3(width, height, 1f);
        go.AddComponent<BoxCollider>();
    }

    /// <summary>The fill machine of Levels 3 and 4, its off/on pair, its button and the three moulds.</summary>
    static void Machine(GameObject level, GameObject[] pair)
    {
        var machine = Empty("machine", y: 6f);
        // CopyTo writes the pair into the caller's array from index 0, so that array needs room
        // for two; both callers pass new GameObject[2].
        Pair("MaterialMachine", machine, 0f, 0f).CopyTo(pair, 0);
        Button("offM", 0f, -1f, level, "Mater", parent: machine, on: false);
        Sprite("Indi7", 0f, 0f, scale: 0f);
        var molds = Empty("MoldObj");
        // Three moulds sit at x = -3, 0 and 3, y = 3. Level3's overlays are named F1 to F3, and
        // every other level's are Color1 to Color3.
        for (int i = 1; i < 4; i++) Sprite((level.name == "Level3" ? "F" : "Color") + i, 0f, 0f, Sprite("Mold" + i, 3f * i - 6f, 3f, molds), alpha: 0f);
    }

    /// <summary>Fills every sprite array of a level with ten named placeholders.</summary>
    static void Art(MonoBehaviour script)
    {
        // GetFields() returns public fields, and only those typed exactly Sprite[] are filled.
        // Each gets ten sprites named after the field with the suffixes _0 to _9.
        foreach (var field in script.GetType().GetFields().Where(f => f.FieldType == typeof(Sprite[])))
            field.SetValue(script, Sprites(field.Name, 10));
    }
}
