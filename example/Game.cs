// The start: does Unity's part for the scripts in src/. It builds the two scenes from the
// scripts' own components, takes one typed click a line and runs the frames.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Game
{
    /// <summary>
    /// Start runs once; then each input line is one Command, until a script calls Application.Quit
    /// (which sets Player.quit), input ends, or a line reads quit with any spaces around it.
    /// </summary>
    public static void Main()
    {
        Start();
        string line;
        while (!Player.quit && (line = Console.ReadLine()) != null && line.Trim() != "quit")
        {
            Command(line);
        }
    }

    /// <summary>
    /// LoadLevel only queues the Menu. The Player.Frame call ends with that pending load, which
    /// builds the scene and sends Awake. Loaded then runs the frame that sends Start and prints the
    /// scene.
    /// </summary>
    public static void Start()
    {
        SceneManager.AddScene("Menu", MenuScene);
        SceneManager.AddScene("main", MainScene);
        // Cleared so that starting again after the game quit does not end the new run at once.
        Player.quit = false;
        Application.LoadLevel("Menu");
        Player.Frame();
        Loaded();
    }

    /// <summary>
    /// A button's name clicks it; `wait N` runs N seconds; `buttons` lists what can be clicked.
    /// Each prints what changed on screen.
    /// </summary>
    public static void Command(string line)
    {
        // Runs of spaces give no empty words, so a blank or all-space line does nothing.
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
        {
            return;
        }
        if (words[0] == "buttons")
        {
            Console.WriteLine("buttons: " + string.Join(" ", Buttons()));
            return;
        }
        // The scene name and a screen snapshot are taken before acting, so the change can be shown
        // afterwards.
        string scene = SceneManager.current;
        var before = Screen();
        if (words[0] == "wait")
        {
            // Run rounds seconds over the 0.02 frame time, so wait 1 runs 50 frames and wait 0.02
            // runs one.
            Player.Run(float.Parse(words[1]));
        }
        else
        {
            if (!Player.Click(words[0]))
            {
                Console.WriteLine(words[0] + " can't be clicked now");
            }
            // The frame runs even after a refused click. It lets Update react, and it performs any
            // scene load that a handler queued.
            Player.Frame();
        }
        // After a load every object is new, so a diff would list everything; the new scene is
        // printed instead.
        if (SceneManager.current != scene)
        {
            Loaded();
            return;
        }
        var after = Screen();
        foreach (var (key, value) in after)
        {
            // Each property that is new or changed prints as the object name plus its suffix, such
            // as EXP size: 0.02.
            if (!before.TryGetValue(key, out var old) || old != value)
            {
                Console.WriteLine(key.Item1.name + key.Item2 + ": " + value);
            }
        }
        // Only the shown/hidden entry is checked, so an object destroyed during the frame prints
        // once rather than once per property.
        foreach (var key in before.Keys.Where(k => k.Item2 == "" && !after.ContainsKey(k)))
        {
            Console.WriteLine(key.Item1.name + ": destroyed");
        }
    }

    /// <summary>
    /// A new scene shows its first frame, its name, its texts and its buttons.
    /// </summary>
    private static void Loaded()
    {
        // Awake came with the load; this frame sends Start and the first Update before the texts
        // are read.
        Player.Frame();
        Console.WriteLine("== " + SceneManager.current + " ==");
        foreach (var (key, value) in Screen().Where(e => e.Key.Item2 == " text" && e.Key.Item1.activeSelf && e.Value != ""))
        {
            Console.WriteLine(key.Item1.name + key.Item2 + ": " + value);
        }
        Console.WriteLine("buttons: " + string.Join(" ", Buttons()));
    }

    /// <summary>
    /// Gives the first object of that name in creation order, or null. Clones and shared names make
    /// duplicates, and the later ones are never found here.
    /// </summary>
    public static GameObject Find(string name)
    {
        return Player.objects.FirstOrDefault(o => o.name == name);
    }

    private static IEnumerable<string> Buttons()
    {
        // Uses the same test Player.Click applies (shown and interactable), so the list names what
        // a click would accept; Distinct folds duplicate names.
        return Player.objects.Where(o => o.activeSelf && o.GetComponent<Button>()?.interactable == true)
            .Select(o => o.name).Distinct();
    }

    /// <summary>
    /// Keys are the object plus a suffix and values are already formatted, so comparing two
    /// snapshots as strings finds visible changes. Because y keeps two decimals, a climb under
    /// 0.005 shows as no change.
    /// </summary>
    private static Dictionary<(GameObject, string), string> Screen()
    {
        var screen = new Dictionary<(GameObject, string), string>();
        foreach (var obj in Player.objects)
        {
            screen[(obj, "")] = obj.activeSelf ? "shown" : "hidden";
            if (obj.transform.position.y != 0)
            {
                screen[(obj, " y")] = obj.transform.position.y.ToString("0.##");
            }
            foreach (var component in obj.components)
            {
                switch (component)
                {
                    case Text text:
                        screen[(obj, " text")] = text.text;
                        break;
                    case Scrollbar bar:
                        screen[(obj, " size")] = bar.size.ToString("0.###");
                        break;
                    case Button button:
                        screen[(obj, " interactable")] = button.interactable.ToString();
                        break;
                    case Animator animator:
                        foreach (var (flag, value) in animator.bools)
                        {
                            screen[(obj, " " + flag)] = value.ToString();
                        }
                        break;
                }
            }
        }
        return screen;
    }

    private static void MenuScene()
    {
        // Script makes an object for each public object field of MainMenu. Buttons then finds or
        // makes each named button and wires it to the MainMenu method of the same name.
        var menu = Script<MainMenu>(new GameObject("MainMenu"));
        Buttons(menu, "playB PurshB PurshBack PurshMenu RateB SettingB SettingBack SettingMenu");
        // Hide matches by name among the objects that exist now, so it has to follow the calls
        // that create them.
        Hide("Setting Pursh");
        Script<XMLManager>(new GameObject("XMLManager"));
    }

    private static void MainScene()
    {
        // The camera's 0.2 box and the zones' 0.5 boxes share x and z, so only height decides
        // overlap. BgLoop at 132 is touched once the camera reaches 131.65, since the y gap must
        // be at most (0.2 + 0.5) / 2 = 0.35.
        var camera = new GameObject("camera") { tag = "Player" };
        camera.AddComponent<Camera>();
        camera.AddComponent<Collider>().size = new Vector3(0.2f, 0.2f, 0.2f);
        camera.transform.position = new Vector3(0.38f, 131.4f, -10);
        var price = Script<Price>(new GameObject("Price"));
        var enemyObject = new GameObject("BgEnemy");
        // Enemy's BgEnemy field is the object it sits on. Its Price field is the object that Price
        // made for its own PriceB field, so both scripts share that button.
        var enemy = Script<Enemy>(enemyObject, ("BgEnemy", enemyObject), ("Price", price.PriceB));
        var cameraMove = Script<CameraMove>(new GameObject("CameraMove"), ("camera", camera), ("enemy", enemyObject));
        var lvl = Script<Lvl>(new GameObject("Lvl"));
        Script<test>(new GameObject("test"));
        // PlanetMenu and Boss hold each other's objects, so both objects exist before either
        // script is added and are passed in as shared.
        var planetObject = new GameObject("PlanetM");
        var bossObject = new GameObject("Bosses");
        var planet = Script<PlanetMenu>(planetObject, ("boss", bossObject));
        var boss = Script<Boss>(bossObject, ("planetMenu", planetObject));
        var pause = Script<PauseMenu>(new GameObject("PauseMenu"), ("PlanetM", planetObject), ("Bosses", bossObject));
        // The trigger zones, a short climb above the camera.
        Script<BgLoop>(Zone("BgLoop", 132f));
        Script<BlackHhole>(Zone("BlackHhole", 133f));
        Script<CameraLoop>(Zone("CameraLoop", 134f), ("camera", camera));

        // A word with several handlers adds them in order, so one tap click runs Score,
        // cameramove, then Click. A lone word such as TEST is a button named TEST that calls TEST.
        Buttons(cameraMove, "tap:Score,cameramove,Click hyperDriveB1:HyperDrive ScoreUpB:ScorePlus SuperClickB:SuperClick "
            + "AutoPilotB:AutoPilotLoop MegaJumpB:MegaJump SecondPilotB:SecondPilotLoop HyperClickB:HyperClick HomePlanetB:homePlanet TEST");
        // Unless Lvl has a field named tap, Find returns the tap button made above, so the same
        // click also runs EXPPLUS and Scroller.
        Buttons(lvl, "tap:EXPPLUS,Scroller");
        Buttons(enemy, "BgEnemy:Damage,DamageScrolle");
        Buttons(price, "PriceB:priceB");
        Buttons(pause, "PauseOn PauseOff purchaseOn purchaseOff ClickerFunOn ClickerFunOff HomePlanetOn HomePlanetOff PlanetB bossoff mainmenu");
        // Passing lvl as holder makes the button Lvl's Bosses field rather than PauseMenu's Bosses
        // panel, while Bosson still runs on PauseMenu.
        Buttons(pause, "Bosses:Bosson", lvl);
        Buttons(planet, "OpenNG:NGbuy OpenAM:AMbuy OpenAG:AGbuy OpenAP:APbuy OpenDX2:DX2buy OpenCV:CVbuy");
        for (int i = 1; i <= 10; i++)
        {
            // For i = 3 this reads boss3:Damage,DamageScrolle Boss3WIN:SetHPBOSS3,Fight
            // Boss3Button:bos3. At i = 10 the last word is the lone bos10.
            Buttons(boss, "boss" + i + ":Damage,DamageScrolle Boss" + i + "WIN:SetHPBOSS" + i + ",Fight " + (i < 10 ? "Boss" + i + "Button:bos" + i : "bos10"));
        }
        Buttons(boss, "WIN:EndFight");

        // Lvl's Bosses button starts not interactable, so neither Click nor the buttons list
        // accepts it.
        lvl.Bosses.interactable = false;
        string hidden = "PauseM purchaseM ClickerFunM PlanetM planetB HomePlanet lose V SCB APB HPB MJB MAX MAXT PriceB "
            + "hyperDriveB1 ScoreUpB SuperClickB AutoPilotB MegaJumpB SecondPilotB HyperClickB HomePlanetB "
            + "OpenNG OpenAM OpenAG OpenAP OpenDX2 OpenCV AGmax TAGmax WIN bossBG RocketImg BgEnemy";
        for (int i = 1; i <= 12; i++)
        {
            hidden += " shipunBuy" + i + " boss" + i + " Boss" + i + "Button";
        }
        Hide(hidden);
        // Two objects are named Bosses, this panel and Lvl's button. Hiding by name would hide
        // both, so only the panel is hidden.
        bossObject.SetActive(false);
    }

    /// <summary>
    /// Adds the script, unless another script's field already did, and fills each of its public
    /// object fields with the shared object of that field's name, else with a new object named
    /// after the field.
    /// </summary>
    private static T Script<T>(GameObject obj, params (string field, GameObject obj)[] shared) where T : MonoBehaviour
    {
        var script = obj.GetComponent<T>() ?? obj.AddComponent<T>();
        foreach (var field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            if (typeof(UnityEngine.Object).IsAssignableFrom(field.FieldType))
            {
                // With no shared entry the default tuple gives a null obj. Each call then makes a
                // fresh object, so two scripts with a field of the same name get separate objects
                // unless it is shared.
                var target = shared.FirstOrDefault(s => s.field == field.Name).obj ?? new GameObject(field.Name);
                // A component field gets that component on the target, added if missing; a
                // Scrollbar field named EXP becomes an EXP object carrying a Scrollbar.
                field.SetValue(script, field.FieldType == typeof(GameObject) ? target
                    : target.GetComponent(field.FieldType) ?? target.AddComponent(field.FieldType));
            }
        }
        return script;
    }

    /// <summary>
    /// Each word is a button and its handlers on the script, "field:Handler,Handler"; the button is
    /// the holder's field of that name, else an object of that name, else a new one; a lone word is
    /// a button named after its handler.
    /// </summary>
    private static void Buttons(MonoBehaviour script, string buttons, MonoBehaviour holder = null)
    {
        foreach (var word in buttons.Split(' '))
        {
            var parts = word.Split(':');
            // GetField finds public fields only and gives null when there is none, which falls
            // through to Find.
            var value = (holder ?? script).GetType().GetField(parts[0])?.GetValue(holder ?? script);
            var obj = value as GameObject ?? (value as Component)?.gameObject ?? Find(parts[0]) ?? new GameObject(parts[0]);
            var button = obj.GetComponent<Button>() ?? obj.AddComponent<Button>();
            // The last part is the handler list, so a lone word uses its own name. Handlers are
            // appended, so wiring the same button twice keeps both sets.
            foreach (var handler in parts[parts.Length - 1].Split(','))
            {
                button.onClick.Add((script, handler));
            }
        }
    }

    private static GameObject Zone(string name, float y)
    {
        var zone = new GameObject(name);
        zone.transform.position = new Vector3(0.38f, y, -10);
        var trigger = zone.AddComponent<Collider>();
        trigger.size = new Vector3(10, 0.5f, 1);
        trigger.isTrigger = true;
        return zone;
    }

    private static void Hide(string names)
    {
        // Every object of a listed name is hidden, duplicates included.
        foreach (var obj in Player.objects.Where(o => names.Split(' ').Contains(o.name)))
        {
            obj.SetActive(false);
        }
    }
}
