// Plays the engine's part: builds each scene's objects as its Unity scene wires them,
// and turns the typed commands into frames of the player loop.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    public static void Main(string[] args)
    {
        Console.WriteLine(Load(args.Length > 0 ? args[0] : "mainmenu"));
        string line;
        while (Application.isPlaying && (line = Console.ReadLine()) != null)
            Console.WriteLine(Run(line));
    }

    /// <summary>
    /// Each call starts afresh: isPlaying goes back to true so that an earlier quit does not stop
    /// this run, and the build list and the sceneLoaded hook are set before the load is asked for.
    /// </summary>
    public static string Load(string scene)
    {
        Application.isPlaying = true;
        // The array order gives each scene's build index, from 0 for mainmenu to 5 for ember,
        // which loading by number uses; the panjat pinang scene name has a space that its menu
        // button's name lacks.
        SceneManager.scenesInBuild = new[] { "mainmenu", "tariktambang", "makankerupuk", "kibarbendera", "panjat pinang", "ember" };
        SceneManager.sceneLoaded = Build;
        SceneManager.LoadScene(scene);
        // LoadScene only records the scene as pending; this frame clears the old objects, calls
        // Build, then runs Start, FixedUpdate and Update once.
        PlayerLoop.Frame();
        return Show();
    }

    // tap X Y | swipe X1 Y1 X2 Y2 [N] | key NAME | wait S | click NAME
    public static string Run(string command)
    {
        var words = command.Split(' ');
        // name is everything after the first word, trimmed, so a name keeps its own spaces; n
        // holds every later word as a number, with any word that does not parse taken as 0.
        var name = command.Substring(words[0].Length).Trim();
        var n = words.Skip(1).Select(w => float.TryParse(w, out var f) ? f : 0).ToArray();
        switch (words[0])
        {
            case "tap":
                Frame(TouchPhase.Began, n[0], n[1], 0, 0);
                Frame(TouchPhase.Ended, n[0], n[1], 0, 0);
                break;
            case "swipe":
                // N, truncated to an int, is the count of Moved frames, 5 by default. For swipe
                // 100 500 900 500, dx is 160 and dy is 0, so Moved frames fall at x 260, 420, 580,
                // 740 and 900, each with delta (160, 0), between a Began at 100 and an Ended at
                // 900: seven frames in all.
                var steps = n.Length > 4 ? (int)n[4] : 5;
                float dx = (n[2] - n[0]) / steps, dy = (n[3] - n[1]) / steps;
                Frame(TouchPhase.Began, n[0], n[1], 0, 0);
                for (var i = 1; i <= steps; i++)
                    Frame(TouchPhase.Moved, n[0] + dx * i, n[1] + dy * i, dx, dy);
                Frame(TouchPhase.Ended, n[2], n[3], 0, 0);
                break;
            case "key":
                // The name must be a KeyCode member, or Enum.Parse throws; the key counts as
                // released for this one frame only, since PlayerLoop.Frame resets keyUp.
                Input.keyUp = Enum.Parse<KeyCode>(name);
                PlayerLoop.Frame();
                break;
            case "wait":
                // Runs S divided by the frame time, rounded, as a count of frames: with deltaTime
                // at 0.02, wait 1 is 50 frames and wait 0.02 is one.
                for (var i = 0; i < Math.Round(n[0] / Time.deltaTime); i++)
                    PlayerLoop.Frame();
                break;
            case "click":
                // Find matches only active objects, so a hidden button, such as menu before a game
                // ends, gives the message below; the handler runs before the frame, so a scene it
                // loads is built by that frame.
                var button = GameObject.Find(name)?.GetComponent<Button>();
                if (button == null)
                    return "no button " + name + " is shown";
                button.onClick();
                PlayerLoop.Frame();
                break;
            default:
                return "commands: tap X Y, swipe X1 Y1 X2 Y2 [N], key NAME, wait S, click NAME";
        }
        return Show();
    }

    static void Frame(TouchPhase phase, float x, float y, float dx, float dy)
    {
        // The touch lasts for one frame only, since PlayerLoop.Frame empties Input.touches
        // afterwards.
        Input.touches = new[] { new Touch { phase = phase, position = new Vector2(x, y), deltaPosition = new Vector2(dx, dy) } };
        PlayerLoop.Frame();
    }

    // The active scene, then each shown object with what it holds.
    static string Show()
    {
        var line = SceneManager.GetActiveScene().name;
        foreach (var o in SceneManager.GetActiveScene().GetRootGameObjects().Where(o => o.activeSelf))
        {
            line += " | " + o.name;
            var slider = o.GetComponent<Slider>();
            var text = o.GetComponent<Text>();
            // A SpriteRenderer's sprite comes first; the Image's sprite is used when there is no
            // renderer or the renderer's sprite is null.
            var sprite = o.GetComponent<SpriteRenderer>()?.sprite ?? o.GetComponent<Image>()?.sprite;
            var animator = o.GetComponent<Animator>();
            if (slider != null)
                line += " " + Math.Round(slider.value, 2);
            if (text != null && text.enabled)
                line += " \"" + text.text + "\"";
            if (sprite != null)
                line += " " + sprite.name;
            if (o.GetComponent<AudioSource>()?.mute == true)
                line += " muted";
            if (animator != null)
                line += string.Concat(animator.parameters.Where(p => p.Value).Select(p => " " + p.Key));
            // The position is added only when x or y is not zero, with z ignored, and prints with
            // two decimals, as (0.00, 8.00, 0.00).
            if (o.transform.position.x != 0 || o.transform.position.y != 0)
                line += " " + o.transform.position;
        }
        return line;
    }

    /// <summary>
    /// Runs as the sceneLoaded hook after the previous scene's objects are cleared; each new
    /// GameObject joins the active scene in creation order, which is the order Show lists them, and
    /// ember or an unknown name gets only the camera.
    /// </summary>
    static void Build(Scene scene)
    {
        var camera = new GameObject("Main Camera");
        if (scene.name != "mainmenu" && scene.name != "ember")
            camera.AddComponent<balikkemenu>();
        switch (scene.name)
        {
            case "mainmenu":
                camera.AddComponent<AudioSource>();
                camera.AddComponent<mulai>();
                var musik = Button("musik", o => o.AddComponent<onoffbutton>().ChangeImage);
                var onoff = musik.GetComponent<onoffbutton>();
                onoff.but = musik.GetComponent<Button>();
                // One Sprite named on serves as both the Image's sprite and OnSprite, so the menu
                // first shows musik on; these fields are set after Button has bound ChangeImage,
                // which works because the click only runs later from Run.
                onoff.OnSprite = musik.AddComponent<Image>().sprite = new Sprite { name = "on" };
                onoff.OffSprite = new Sprite { name = "off" };
                onoff.camerak = camera;
                Button("tariktambang", o => o.AddComponent<tariktambang>().OnClick);
                Button("makankerupuk", o => o.AddComponent<makankerupuk>().OnClicked);
                Button("kibarbendera", o => o.AddComponent<kibarbendera>().OnClicked);
                Button("panjatpinang", o => o.AddComponent<mknkerupuk>().pindahScene);
                break;
            case "tariktambang":
                var swipe = new GameObject("tali").AddComponent<Swipe>();
                swipe.sd = Slider("slider", 500, 250);
                swipe.merah = new GameObject("merah").AddComponent<Animator>();
                swipe.biru = new GameObject("biru").AddComponent<Animator>();
                swipe.mt = Hidden(new GameObject("menang"));
                swipe.ut = Ulang();
                swipe.km = Menu();
                // The lambda ignores the button's own object and binds Mulai of the tali script.
                Button("mulai", o => swipe.Mulai);
                break;
            case "makankerupuk":
                var makan = new GameObject("makan").AddComponent<tapped>();
                // The script gets the slider's GameObject, not the Slider; the bar runs from 0 to
                // 2 and starts at 0.
                makan.slide = Slider("slider", 2, 0).gameObject;
                makan.kerupuk = new GameObject("kerupuk");
                makan.kerupuk.AddComponent<SpriteRenderer>();
                makan.putih = new GameObject("putih").AddComponent<Animator>();
                makan.nyawa = Text("nyawa", "Kesempatan = 3");
                makan.menang = Text("menang", "MENANG");
                makan.kalah = Text("kalah", "KALAH");
                makan.menangbtn = Menu();
                makan.ulangbtn = Ulang();
                Button("mulai", o => makan.Mulai);
                break;
            case "kibarbendera":
                var tiang = new GameObject("tiang").AddComponent<swipe2>();
                tiang.flag = new GameObject("bendera");
                tiang.flagPos = tiang.flag.transform;
                tiang.time = Slider("pewaktu", 30, 30);
                tiang.scoreText = Text("tinggi", "Tinggi : 0 m");
                tiang.waktuText = Text("waktu", "Waktu : 30");
                tiang.menangtext = Hidden(new GameObject("menang"));
                tiang.kalahtext = Hidden(new GameObject("kalah"));
                tiang.btm = Menu();
                tiang.ul = Ulang();
                Button("mulai", o => tiang.mulai);
                break;
            case "panjat pinang":
                new GameObject("pemanjat").AddComponent<Drag>();
                var pewaktu = Slider("pewaktu", 30, 30);
                pewaktu.gameObject.AddComponent<time>().slid = pewaktu;
                break;
        }
    }

    // A button is an object whose click calls one public method, as its On Click would.
    static GameObject Button(string name, Func<GameObject, Action> click)
    {
        var o = new GameObject(name);
        // click runs once, here, after the object exists, so it can add to the button itself the
        // script whose method it returns.
        o.AddComponent<Button>().onClick = click(o);
        return o;
    }

    static GameObject Ulang() => Hidden(Button("ulang", o => o.AddComponent<ulang>().Scum));

    static GameObject Menu() => Hidden(Button("menu", o => o.AddComponent<keMenu>().keMenuaaja));

    /// <summary>
    /// An inactive object is left out of Show, of GameObject.Find and of the player loop's calls.
    /// </summary>
    static GameObject Hidden(GameObject o)
    {
        o.SetActive(false);
        return o;
    }

    static Slider Slider(string name, float maxValue, float value)
    {
        var slider = new GameObject(name).AddComponent<Slider>();
        // maxValue is set first because the value setter clamps to the range at that moment: with
        // the default maximum of 1, a start of 250 would be stored as 1.
        slider.maxValue = maxValue;
        slider.value = value;
        return slider;
    }

    static Text Text(string name, string text)
    {
        var t = new GameObject(name).AddComponent<Text>();
        t.text = text;
        return t;
    }
}
