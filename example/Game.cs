// The start: does the host's part that the engine and its scenes do. It builds the three scenes by
// build index, plays them from commands typed one a line, and prints what the screen shows.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Game
{
    /// <summary>
    /// The ground's layer; the ground mask below is 1 &lt;&lt; 8 = 256, so only boxes on this layer
    /// count as ground.
    /// </summary>
    const int groundLayer = 8;

    public static void Main()
    {
        Register();
        // LoadScene only records the index, and the Frame below builds the menu at its end, so the
        // first screen printed is the menu.
        UnityEngine.SceneManagement.SceneManager.LoadScene(0);
        Engine.Frame();
        Console.WriteLine(Screen());
        string line;
        while (!Engine.quit && (line = Console.ReadLine()) != null)
        {
            if (!Command(line)) Console.WriteLine("unknown command: " + line);
            else if (!Engine.quit) Console.WriteLine(Screen());
        }
    }

    public static void Register()
    {
        // Cleared so that Register can run again without adding duplicates. The list position is
        // the build index: 0 menu, 1 game, 2 game over.
        Engine.scenes.Clear();
        Engine.scenes.Add(() => new GameObject("menu").AddComponent<mainMenu>());
        Engine.scenes.Add(BuildGame);
        Engine.scenes.Add(() => new GameObject("game over").AddComponent<gameOver>());
    }

    /// <summary>
    /// The position is the box's center and every box is 1 high. So the ground at y -0.5 spans -1
    /// to 0, and a box at y 0.5 sits on top of it, spanning 0 to 1.
    /// </summary>
    static GameObject Box(string name, float x, float y, float width, bool trigger)
    {
        var box = new GameObject(name);
        box.transform.position = new Vector3(x, y, 0);
        var collider = box.AddComponent<Collider2D>();
        collider.size = new Vector2(width, 1);
        collider.isTrigger = trigger;
        return box;
    }

    static void BuildGame()
    {
        Box("ground", 0, -0.5f, 40, false).layer = groundLayer;
        var player = Box("player", 0, 0.5f, 1, false);
        player.AddComponent<Rigidbody2D>();
        player.AddComponent<Animator>();
        var walker = player.AddComponent<movement>();
        // The check point is the player's own center, which is 0.5 above the ground's top when
        // standing, so radius 0.6 finds ground only within 0.1 of standing.
        walker.GroundCheck = player.transform;
        walker.GroundCheckRadius = 0.6f;
        walker.whatIsGround = 1 << groundLayer;

        var camera = new GameObject("camera");
        camera.transform.position = new Vector3(0, 0, -10);
        var follow = camera.AddComponent<camerfollow>();
        follow.cameraTransform = camera.transform;
        follow.playerTransform = player.transform;

        // These boxes are triggers: the player passes through them, and both sides get trigger
        // enter and exit messages.
        var food = Box("food", 2, 0.5f, 1, true);
        food.AddComponent<pickup>();
        // Out of the scene it gets no messages or physics, and GameObject.Find cannot see it; its
        // clones join the scene, named food(Clone).
        Engine.objects.Remove(food); // a prefab, kept out of the running scene
        new GameObject("spawner").AddComponent<spawner>().food = food;

        Box("furnace", 4, 0.5f, 1, true).AddComponent<furnace>();
        Box("lungs", -2, 0.5f, 1, true).AddComponent<lungs>();
        var bag = Box("bag", -4, 0.5f, 1, true);
        bag.AddComponent<Renderer>();
        bag.AddComponent<togglevisible>();

        // The bars come last, so they count a press in the frame it happens.
        var health = new GameObject("health");
        health.AddComponent<healthbar>().slider = health.AddComponent<Slider>();
        var hungerBar = new GameObject("hunger");
        hungerBar.AddComponent<hunger>().slider = hungerBar.AddComponent<Slider>();
        var oxygenBar = new GameObject("oxygen");
        oxygenBar.AddComponent<oxygen>().slider = oxygenBar.AddComponent<Slider>();
    }

    public static int Food => Engine.objects.Count(o => o.name == "food(Clone)");

    public static T Find<T>() => Engine.objects.Select(o => o.GetComponent<T>()).FirstOrDefault(c => c != null);

    // Runs frames for the given seconds with these keys held.
    public static void Run(float seconds, params KeyCode[] keys)
    {
        Input.held.UnionWith(keys);
        // The frame count is seconds over 0.02, rounded: 1 s gives 50 frames, 0.3 s gives 15, and
        // 0 or less gives none.
        for (int i = 0; i < Math.Round(seconds / Time.deltaTime); i++) Engine.Frame();
        Input.held.Clear();
    }

    static void Press(KeyCode key)
    {
        Input.pressed.Add(key);
        Engine.Frame();
    }

    // A button runs in the frame of its click; one that the screen lacks does nothing.
    static void Click<T>(Action<T> button)
    {
        // The button runs between frames; a scene it loads is built at the end of the Frame that
        // follows.
        var screen = Find<T>();
        if (screen == null) return;
        button(screen);
        Engine.Frame();
    }

    public static bool Command(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        float seconds = 0;
        // A second word must parse as an invariant-culture float, or the line is refused before
        // anything runs; one-word commands keep seconds at 0.
        if (words.Length == 2 && !float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out seconds)) return false;
        // The case key is the first word plus the word count: "right 1" gives right2 and "play"
        // gives play1, so a wrong number of words or an empty line falls to default.
        switch (words.Length == 0 ? "" : words[0] + words.Length)
        {
            case "play1": Click<mainMenu>(m => m.PlayGame()); break;
            case "quit1": Click<mainMenu>(m => m.QuitGame()); break;
            case "menu1": Click<gameOver>(g => g.menu()); break;
            case "left2": Run(seconds, KeyCode.LeftArrow); break;
            case "right2": Run(seconds, KeyCode.RightArrow); break;
            case "wait2": Run(seconds); break;
            case "jump1": Press(KeyCode.Space); break;
            case "e1": Press(KeyCode.E); break;
            default: return false;
        }
        return true;
    }

    public static string Screen()
    {
        // Only scene 1 reads objects; any other index shows game over. The game line needs the
        // player, the camera and every bar, and prints '.' decimals in any culture.
        if (Engine.scene != 1) return Engine.scene == 0 ? "menu: play quit" : "game over: menu";
        var player = GameObject.Find("player").transform;
        var camera = GameObject.Find("camera").transform.position;
        return string.Create(CultureInfo.InvariantCulture,
            $"game: player=({player.position.x:F2},{player.position.y:F2}) turned={player.eulerAngles.y:F0} " +
            $"anim={Find<Animator>().played} holding={pickup.holdingFood} health={Find<healthbar>().value:F0} " +
            $"hunger={Find<hunger>().value:F0} oxygen={Find<oxygen>().value:F0} bag={Find<Renderer>().enabled} " +
            $"camera=({camera.x:F2},{camera.y:F2}) food={Food}");
    }
}
