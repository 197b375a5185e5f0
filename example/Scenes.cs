// Does the engine's part: builds one scene's objects with their inspector values, as its scene file
// would, then runs it with the commands read from standard input.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

public static class Scenes
{
    public static void Main(string[] args)
    {
        var scenes = new Dictionary<string, Action> { ["logo"] = Logo, ["ratings"] = Ratings, ["game"] = Game, ["multiplayer"] = Multiplayer };
        // Exactly one argument naming a listed scene is needed; otherwise the usage line is
        // printed and the process exits with code 2.
        if (args.Length != 1 || !scenes.ContainsKey(args[0]))
        {
            Console.WriteLine("usage: example logo|ratings|game|multiplayer, then commands: wait SECONDS, click X Y, key NAME, show");
            Environment.Exit(2);
        }
        // The scene is only built here: its scripts get no Awake, Start or Update until a command
        // runs frames.
        scenes[args[0]]();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            var w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            float x = 0, y = 0;
            // The invariant culture makes "0.5" parse the same under any locale; wait 1 then runs
            // Math.Round(1 / 0.02) = 50 frames, while wait 0.005 rounds to zero frames.
            if (w.Length == 2 && w[0] == "wait" && float.TryParse(w[1], NumberStyles.Float, CultureInfo.InvariantCulture, out x))
                Engine.Run(x);
            else if (w.Length == 3 && w[0] == "click" && float.TryParse(w[1], NumberStyles.Float, CultureInfo.InvariantCulture, out x)
                     && float.TryParse(w[2], NumberStyles.Float, CultureInfo.InvariantCulture, out y))
            {
                // A press only takes effect on the frame after it is set, so a single 0.02-second
                // frame is run to deliver it.
                Input.Press(x, y);
                Engine.Run(0.02f);
            }
            else if (w.Length == 2 && w[0] == "key" && Enum.TryParse(w[1], out KeyCode key))
            {
                // The name must match KeyCode's casing, as Enum.TryParse is case-sensitive here;
                // the key also reaches scripts only on the next frame.
                Input.PressKey(key);
                Engine.Run(0.02f);
            }
            else if (line.Trim() == "show")
                Show();
            else
                Console.WriteLine("unknown command: " + line);
        }
    }

    /// <summary>
    /// Lists active objects in creation order as name, x and y, then any quoted text, sprite name
    /// and hidden for a disabled renderer; the game's player prints as: Player 0 -3 player.
    /// </summary>
    static void Show()
    {
        foreach (var o in Engine.Objects)
        {
            if (!o.activeSelf) continue;
            // Absent components come back null, and Object's bool conversion below turns null into
            // false, so they add nothing to the line.
            var text = o.GetComponent<TextMesh>();
            var renderer = o.GetComponent<Renderer>();
            var sprite = (renderer as SpriteRenderer)?.sprite;
            // The 0.## format drops trailing zeros, so 2 prints as 2 and 0.123 as 0.12; newlines
            // in text become \n to keep one line per object.
            Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0} {1:0.##} {2:0.##}", o.name, o.transform.position.x, o.transform.position.y)
                + (text ? " \"" + text.text?.Replace("\n", "\\n") + "\"" : "")
                + (sprite ? " " + sprite.name : "")
                + (renderer && !renderer.enabled ? " hidden" : ""));
        }
    }

    /// <summary>
    /// The new GameObject joins the engine's list at once; a sprite name adds a SpriteRenderer
    /// whose Sprite carries only that name.
    /// </summary>
    static GameObject Make(string name, float x, float y, string sprite = null)
    {
        var o = new GameObject(name);
        o.transform.position = new Vector3(x, y, 0);
        if (sprite != null)
            o.AddComponent<SpriteRenderer>().sprite = new Sprite { name = sprite };
        return o;
    }

    /// <summary>
    /// Made inactive, so Show skips it and none of its scripts run, while copies made from it with
    /// Instantiate start out active.
    /// </summary>
    static GameObject Prefab(string name, string sprite)
    {
        var o = Make(name, 0, 0, sprite);
        o.SetActive(false);
        return o;
    }

    /// <summary>
    /// A default 1 by 1 Collider2D goes on before the script; isTrigger decides whether overlaps
    /// reach it as OnTriggerEnter2D or as OnCollisionEnter2D.
    /// </summary>
    static T Box<T>(GameObject o, bool isTrigger = false) where T : Component
    {
        o.AddComponent<Collider2D>().isTrigger = isTrigger;
        return o.AddComponent<T>();
    }

    static TextMesh Label(string name, float x, float y)
    {
        return Make(name, x, y).AddComponent<TextMesh>();
    }

    // Each AudioSource on its own object, named after the field it fills.
    static T Audio<T>(string name) where T : Component
    {
        // The owner comes first; only public AudioSource fields are filled, so a field named jump
        // would add an object that Show lists as jump 0 0.
        var owner = Make(name, 0, 0).AddComponent<T>();
        foreach (var f in typeof(T).GetFields())
            if (f.FieldType == typeof(AudioSource))
                f.SetValue(owner, Make(f.Name, 0, 0).AddComponent<AudioSource>());
        return owner;
    }

    static void MainCamera()
    {
        Make("Main Camera", 0, 0).AddComponent<Camera>().transform.position = new Vector3(0, 0, -10);
    }

    public static void Logo()
    {
        Make("Logo", 0, 0, "logo").AddComponent<LogoScene>();
        var settings = Make("GlobalSettings", 0, 0).AddComponent<GlobalSettingsAndVariables>();
        settings.appstore = AppStores.google;
        // Only public string fields are overwritten, so appstore keeps google; a field named id
        // would hold placeholder_id.
        foreach (var f in typeof(GlobalSettingsAndVariables).GetFields())
            if (f.FieldType == typeof(string))
                f.SetValue(settings, "placeholder_" + f.Name);
        settings.gameObject.AddComponent<DontDestoryObjectBetweenLevels>();
        Audio<Sounds>("Sounds").gameObject.AddComponent<DontDestoryObjectBetweenLevels>();
    }

    public static void Ratings()
    {
        MainCamera();
        Audio<Sounds>("Sounds");
        Make("Ratings", 0, 0).AddComponent<ratingsScene>();
        Make("OkIWill", -2, 0, "okIWill").AddComponent<Collider2D>();
        Make("MayBeLater", 0, 0, "mayBeLater").AddComponent<Collider2D>();
        Make("NoNever", 2, 0, "noNever").AddComponent<Collider2D>();
    }

    public static void Game()
    {
        MainCamera();
        Make("MainGame", 0, 0).AddComponent<MainGame>();
        Audio<Sounds>("Sounds");
        Audio<Voices>("Voices");
        Label("Timer", 0, 3).gameObject.AddComponent<TimerScript_MainGame>();

        var clouds = Make("CloudSpanner", 7, 0).AddComponent<CloudSpannerScript>();
        // The cloud template is inactive and carries CloudScript, so copies made from it bring the
        // script along.
        clouds.clouds = new[] { Prefab("Cloud", "cloud") };
        clouds.firstSpawnAfter = 1;
        clouds.spawnEvery = 3;
        clouds.minY = 1;
        clouds.maxY = 4;
        clouds.clouds[0].AddComponent<CloudScript>();

        var grass = Make("FrontGrassSpanner", -8, -4).AddComponent<GrassSpannerScript>();
        grass.grass = Prefab("Grass", "grass");
        grass.grass.AddComponent<FrontGrassScript>();
        grass.spawnPosition = new Vector3(0, -4.5f, 1);
        grass.moveSpeed = 0.2f;
        grass.speedDecrease = 0.02f;

        // Centred on the origin, this box spans x from -15 to 15 and y from -10 to 10.
        Make("TouchPlane", 0, 0).AddComponent<BoxCollider>().size = new Vector3(30, 20, 0);
        var player = Box<PlayerScript>(Make("Player", 0, -3, "player"));
        player.gameObject.tag = "Player";
        player.maxLeft = -4;
        player.maxRight = 4;

        // A trigger box at the player's height, 5 units to its right; with two 1 by 1 boxes they
        // overlap once the x gap falls below 1.
        var coin = Box<CoinScript>(Make("Coin", 5, -3, "coin"), true);
        coin.moveSpeed = 2;
        coin.particles_coin = Prefab("CoinParticles", "coinParticles");
        coin.particles_coin.AddComponent<ParicleDestroyScript>().destroyTime = 0.5f;
        Make("ScrollingObject", 9, -3, "scrollingObject").AddComponent<ScrollingObject>().moveSpeed = 3;

        var coinPickUp = Box<CoinPrefabScript>(Make("CoinPickUp", 0, -3, "coinPickUp"), true);
        var scorePickUp = Box<ScorePickUpScript>(Make("ScorePickUp", 0, -3, "scorePickUp"), true);
        coinPickUp.minX = scorePickUp.minX = -4;
        coinPickUp.maxX = scorePickUp.maxX = 4;
        // minY equal to maxY keeps both pickups on the player's row at y = -3, and the x range
        // matches the player's limits.
        coinPickUp.minY = coinPickUp.maxY = scorePickUp.minY = scorePickUp.maxY = -3;

        var enemy = Make("Enemy", 6, 3, "enemy");
        enemy.AddComponent<Rigidbody2D>();
        var enemyScript = Box<EnemyScript>(enemy);
        enemyScript.minX = enemyScript.minY = -310;
        enemyScript.maxX = enemyScript.maxY = -290;
        enemyScript.initialPosition = new Vector3(6, 3, 0);

        var lives = Make("Lives", -5, 4, "lives6").AddComponent<LivesScript>();
        // Index i holds the sprite lives(i + 1), so sprites[5] is lives6, the one the object
        // starts with.
        lives.sprites = new Sprite[6];
        for (int i = 0; i < 6; i++)
            lives.sprites[i] = new Sprite { name = "lives" + (i + 1) };

        Label("PreGamePopUpText", 0, 1).gameObject.AddComponent<PreGamePopUpText>();
        Label("ShowText", 0, 2).gameObject.AddComponent<ShowTextScript>();
        Label("Tip", 0, -1).gameObject.AddComponent<TipScript>();
        Make("TapNow", 0, 0, "tapNow").AddComponent<TapNowScript>();
    }

    public static void Multiplayer()
    {
        MainCamera();
        var ball = Make("ball", 0, -4, "ball");
        ball.tag = "Shot";
        // At velocity (1, 2) the ball moves 0.02 right and 0.04 up each 0.02-second frame.
        ball.AddComponent<Rigidbody2D>().velocity = new Vector2(1, 2);
        ball.AddComponent<Collider2D>();
        var ai = Make("Player2", 0, 4, "player2").AddComponent<player2AI>();
        ai.maxLeft = -4;
        ai.maxRight = 4;
        Label("Timer", 0, 3).gameObject.AddComponent<TimerScript_Multiplayer>();
        Box<ReadyPopupScript_2Player>(Make("ReadyPopup", 0, 0, "readyPopup")).findAMatch = Make("FindAMatch", 0, 0, "findAMatch");
        Label("Player1Label", 0, -2).gameObject.AddComponent<PreGamePopUpText_Player1>();
        Label("Player2Label", 0, 2).gameObject.AddComponent<PreGamePopUpText_Player2>();
        Label("Multiplier", 0, 0).gameObject.AddComponent<MultiplierTextScript>();
    }
}
