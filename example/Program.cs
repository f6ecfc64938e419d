// The start: plays the Unity engine's part on the stand-in in stubs/UnityEngine. It builds the
// three scenes in code, loads MainMenu, then runs each typed command and prints the screen.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    // The current scene's MainMenuScript, which its buttons call.
    private static MainMenuScript menu;

    /// <summary>
    /// Register must come before Load, which looks the builder up by name. The single Run gives
    /// every script Start and one Update before the first screen is printed. The loop ends when
    /// input ends, because ReadLine then returns null.
    /// </summary>
    public static void Main()
    {
        Register();
        Engine.Load("MainMenu");
        Engine.Run(1);
        Console.WriteLine(Engine.Render());
        for (string line; (line = Console.ReadLine()) != null; )
        {
            Play(line);
            Console.WriteLine(Engine.Render());
        }
    }

    public static void Register()
    {
        Engine.Register("MainMenu", MainMenu);
        Engine.Register("GameScene", GameScene);
        Engine.Register("CreditsScene", CreditsScene);
    }

    // wait S, q, a, z, click, and the buttons play, credits, help, close and menu.
    public static void Play(string line)
    {
        // An empty or blank line gives no words, so command is null, matches neither switch and is
        // reported as unknown.
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        string command = words.FirstOrDefault();
        // Captured before the command runs, because LoadScene only switches scenes at the end of
        // Engine.Run. Comparing afterwards catches any switch the command caused.
        string scene = Engine.scene;
        bool onMenu = scene == "MainMenu";
        // Buttons answer only on MainMenu, and menu only while an active object tagged
        // MainMenuButton exists. A button word whose condition fails is ignored rather than
        // reported as unknown.
        Action button = command switch
        {
            "play" when onMenu => menu.LoadGame,
            "credits" when onMenu => menu.LoadCredits,
            "help" when onMenu => menu.LoadHelp,
            "close" when onMenu => menu.CloseMenu,
            "menu" when GameObject.FindWithTag("MainMenuButton") != null => menu.LoadMainMenu,
            _ => null
        };
        KeyCode key = command switch { "q" => KeyCode.Q, "a" => KeyCode.A, "z" => KeyCode.Z, "click" => KeyCode.Mouse0, _ => KeyCode.None };
        // Frames are seconds times 60, to match the fixed deltaTime of 1/60. For example, wait 2
        // runs 120 frames, wait 0.01 rounds 0.6 up to 1 frame, and a negative time runs none.
        if (command == "wait" && words.Length == 2 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
        {
            Engine.Run((int)Math.Round(seconds * 60));
        }
        else if (key != KeyCode.None || button != null)
        {
            // The key is held for just this one frame, since Run clears the keys at its end. For a
            // button-only command the key is KeyCode.None.
            Engine.Press(key);
            button?.Invoke();
            Engine.Run(1);
        }
        else if (command is not ("play" or "credits" or "help" or "close" or "menu"))
        {
            Console.WriteLine("unknown command: " + line);
        }
        if (Engine.scene != scene)
        {
            // A new scene is first seen after its first frame, as in Unity.
            Engine.Run(1);
        }
    }

    private static void MainMenu()
    {
        menu = Add<MainMenuScript>(Make("Canvas"));
        // Help is made and drawn, then taken out of the scene as a template, so it is shown only
        // as the copy named Help(Clone).
        menu.help = Engine.Prefab(Drawn(Make("Help")));
        Add<MainMenuButtonScript>(Drawn(Make("MainMenuButton", "MainMenuButton")));
    }

    private static void GameScene()
    {
        GameObject camera = Make("Main Camera", "MainCamera");
        HitboxManagerScript hitboxes = Add<HitboxManagerScript>(camera);
        EnemySpawnerScript spawner = Add<EnemySpawnerScript>(camera);
        // The player stands at x = -4, so the miss box, a child at local -1, sits at world -5,
        // behind the hitboxes at -2.4, -2.7 and -3.
        spawner.player = Dressed(Make("Player", "Player", null, -4));
        Add<PlayerScript>(spawner.player);
        Add<Animator>(spawner.player);
        GameObject miss = Make("HitboxMiss", "Untagged", spawner.player, -1);
        Add<HitboxMissScript>(miss);
        Add<BoxCollider2D>(miss).size = new Vector2(0.3f, 2);
        hitboxes.hitboxGoodRight = Hitbox("HitboxGoodRight", "HitboxGood", -2.4f);
        hitboxes.hitboxPerfect = Hitbox("HitboxPerfect", "HitboxPerfect", -2.7f);
        hitboxes.hitboxGoodLeft = Hitbox("HitboxGoodLeft", "HitboxGood", -3f);
        Drawn(Make("God", "God", null, 0, 2));
        GameObject word = Make("WordImage", "WordImage", null, 0, 3);
        Add<Image>(word);
        Add<CanvasRenderer>(word);
        spawner.enemyCountText = Add<Text>(Make("EnemyCountText", "EnemyCountText"));
        spawner.enemyCountText.rectTransform.rect = new Rect { width = 160, height = 30 };
        Add<MainMenuButtonScript>(Drawn(Make("MainMenuButton", "MainMenuButton")));
        // Reassigned so that the menu command calls this scene's script rather than the main
        // menu's.
        menu = Add<MainMenuScript>(Make("Canvas"));
        for (int i = 0; i < 3; i++)
        {
            // For i = 0, 1 and 2, the backgrounds sit at -19.32, 0 and 19.32 and the foregrounds
            // at -10.24, 0 and 10.24. Each tile's type is its index, so the tiles lie left to
            // right in type order.
            Add<BackgroundScript>(Drawn(Make("Background", "Background", null, (i - 1) * 19.32f))).type = (BackgroundScript.Type)i;
            Add<ForegroundScript>(Drawn(Make("Foreground", "Foreground", null, (i - 1) * 10.24f))).type = (ForegroundScript.Type)i;
        }
        // The enemy is dressed and given its collider before becoming a template, and Prefab takes
        // its clothing children out of the scene along with it.
        GameObject enemy = Dressed(Make("Enemy", "Enemy"));
        Add<EnemyScript>(enemy);
        Add<BoxCollider2D>(enemy).size = new Vector2(0.2f, 2);
        spawner.enemy = Engine.Prefab(enemy);
    }

    private static void CreditsScene()
    {
        Add<CreditScript>(Drawn(Make("Credits")));
    }

    private static GameObject Make(string name, string tag = "Untagged", GameObject parent = null, float x = 0, float y = 0)
    {
        GameObject made = new GameObject(name) { tag = tag };
        // The parent is set before localPosition, so x and y are offsets from the parent.
        made.transform.parent = parent?.transform;
        made.transform.localPosition = new Vector3(x, y, 0);
        return made;
    }

    // Art is missing: each Sprite field of a script gets a blank sprite named after the field.
    private static T Add<T>(GameObject to) where T : Component, new()
    {
        T added = to.AddComponent<T>();
        // Only scripts get the blank sprites, and only through public fields. Engine components
        // such as SpriteRenderer are left as they were made.
        foreach (FieldInfo field in typeof(T).GetFields().Where(f => added is MonoBehaviour && f.FieldType == typeof(Sprite)))
        {
            field.SetValue(added, new Sprite(field.Name));
        }
        return added;
    }

    private static GameObject Drawn(GameObject shown)
    {
        // The sprite takes the object's name, so the screen shows lines such as God: God.
        Add<SpriteRenderer>(shown).sprite = new Sprite(shown.name);
        return shown;
    }

    private static GameObject Dressed(GameObject body)
    {
        Add<HatScript>(Drawn(Make("Hat", "Untagged", body, 0, 1)));
        Add<TopScript>(Drawn(Make("Top", "Untagged", body)));
        Add<BottomScript>(Drawn(Make("Bottom", "Untagged", body, 0, -1)));
        return body;
    }

    private static GameObject Hitbox(string name, string tag, float x)
    {
        GameObject hitbox = Make(name, tag, null, x);
        Add<HitboxScript>(hitbox);
        Add<BoxCollider2D>(hitbox).size = new Vector2(0.3f, 2);
        return hitbox;
    }
}
