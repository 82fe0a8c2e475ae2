// The start: a short host program that does the Unity engine's part for the scripts of src/. It
// builds the loading and play scenes, wires the scenes' fields by one generic rule, runs the
// lifecycle and the frames on game time, and turns commands read from standard input into taps
// (calls of the scripts' public methods). See README.md for the commands and the settings.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using GooglePlayGames;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class host
{
    const double fixed_step = 0.02;
    const int placeholder_count = 256;
    const BindingFlags any_instance = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

    /// <summary>The scripts that the others reach as one instance, one object each in the play scene.</summary>
    static readonly Type[] play_scene_scripts = {
        typeof(text_script), typeof(sound_script), typeof(effect_manager), typeof(monster_script), typeof(monster_pop_script),
        typeof(castle_script), typeof(skill_script), typeof(canvas_skill_script), typeof(damage_num_script), typeof(artifact_script),
        typeof(shop_script), typeof(iap_script), typeof(invasion_script), typeof(invasion_arrow_script), typeof(pvp_script),
        typeof(library_script), typeof(option_script), typeof(cloudsave_script), typeof(admob_script), typeof(unityads),
        typeof(game_manager_script) };

    public static readonly Dictionary<Type, MonoBehaviour> singles = new Dictionary<Type, MonoBehaviour>();
    static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
    static readonly List<MonoBehaviour> pending_start = new List<MonoBehaviour>();
    static HashSet<FieldInfo> shown_on_demand;
    static double game_time;

    /// <summary>Fields that hold one object of the scene with another script's field: the options'
    /// sound is the effects' source; the main monster panel's texts are written by text_script and
    /// the slots' names by monster_pop_script, and read by monster_script and monster_pop_script;
    /// the back key checks the invasion's quit popup.</summary>
    static readonly string[,] shared_objects = {
        { "option_script.sound_AudioSource", "sound_script.sound_manager_AudioSource" },
        { "game_manager_script.invasion_end_pop_obj", "invasion_script.invasion_end_pop_obj" },
        { "monster_script.monster_name_main_text", "text_script.text_monster_name" },
        { "monster_pop_script.main_monstter_name_text", "text_script.text_monster_name" },
        { "monster_pop_script.main_monstter_atk_text", "text_script.text_monster_atk_text" },
        { "monster_script.option_skill_text", "text_script.monster_skill_0_text" },
        { "monster_pop_script.main_monstter_skill_text", "text_script.monster_skill_0_text" },
        { "monster_script.slot_1_monster_name_text", "monster_pop_script.slot_1_monster_name_text" },
        { "monster_script.slot_2_monster_name_text", "monster_pop_script.slot_2_monster_name_text" },
        { "monster_script.slot_3_monster_name_text", "monster_pop_script.slot_3_monster_name_text" },
        { "monster_script.slot_4_monster_name_text", "monster_pop_script.slot_4_monster_name_text" },
        { "monster_script.slot_5_monster_name_text", "monster_pop_script.slot_5_monster_name_text" },
        { "monster_script.slot_6_monster_name_text", "monster_pop_script.slot_6_monster_name_text" },
        { "monster_script.slot_7_monster_name_text", "monster_pop_script.slot_7_monster_name_text" },
        { "monster_script.slot_8_monster_name_text", "monster_pop_script.slot_8_monster_name_text" },
    };

    static FieldInfo scene_field(string path, out MonoBehaviour script)
    {
        var names = path.Split('.');
        script = singles.Values.First(s => s.GetType().Name == names[0]);
        return script.GetType().GetField(names[1]);
    }

    static object get_field(string path) => scene_field(path, out var script).GetValue(script);

    static void set_field(string path, object value) => scene_field(path, out var script).SetValue(script, value);

    /// <summary>Buttons that the scene shows from the start; a timer only hides them while it counts.
    /// The artifact screen opens in level-up mode: the slots' level buttons and the sell toggle.</summary>
    static readonly string[] shown_at_start = { "shop_script.shop_bonus_btn", "shop_script.shop_ad_atk_btn_obj",
        "artifact_script.slot_1_up_btn", "artifact_script.slot_2_up_btn", "artifact_script.slot_3_up_btn", "artifact_script.slot_4_up_btn",
        "artifact_script.slot_5_up_btn", "artifact_script.slot_6_up_btn", "artifact_script.slot_7_up_btn", "artifact_script.sell_btn" };

    public static int Main()
    {
        boot(Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "playerprefs.txt");
        string line;
        while (!Application.quit_requested && (line = Console.ReadLine()) != null)
            command(line.Trim());
        quit();
        return 0;
    }

    public static void boot(string prefs_file)
    {
        PlayerPrefs.load(prefs_file);
        if (int.TryParse(Environment.GetEnvironmentVariable("RANDOM_SEED"), out var seed)) UnityEngine.Random.InitState(seed);
        GameObject.on_first_activate = first_activate;
        SceneManager.scene_loader = scene_load;
        scene_load("load");
        var loading_text = ((loading_script)behaviours[0]).loading_text;
        string shown = "";
        // The loading scene shows its percent until the play scene is up.
        while (!singles.ContainsKey(typeof(game_manager_script)))
        {
            frame();
            if (loading_text.text != shown) Console.WriteLine("loading " + (shown = loading_text.text));
        }
        frame();
    }

    /// <summary>"play" builds the play scene; any other name, the loading scene.</summary>
    static void scene_load(string scene)
    {
        Coroutine.stop_all();
        GameObject.all.Clear();
        behaviours.Clear();
        pending_start.Clear();
        singles.Clear();
        if (scene != "play")
        {
            add_script(typeof(loading_script), "loading", true);
        }
        else
        {
            var camera = new GameObject("Main Camera");
            camera.AddComponent<Camera>();
            add_script(camera, typeof(camera_re));
            foreach (var type in play_scene_scripts) singles[type] = add_script(type, type.Name, false);
            singles[typeof(btn_script)] = add_script(typeof(btn_script), "button", false);
            foreach (var script in singles.Values) wire(script);
            // Objects that the scene shares between scripts.
            for (int i = 0; i < shared_objects.GetLength(0); i++) set_field(shared_objects[i, 0], get_field(shared_objects[i, 1]));
        }
        foreach (var go in GameObject.all.ToArray())
            if (go.activeSelf && !go.was_active) first_activate(go);
    }

    static MonoBehaviour add_script(Type type, string name, bool wire_now)
    {
        var script = add_script(new GameObject(name), type);
        if (wire_now) wire(script);
        return script;
    }

    static MonoBehaviour add_script(GameObject go, Type type)
    {
        var script = (MonoBehaviour)go.AddComponent(type);
        behaviours.Add(script);
        return script;
    }

    /// <summary>Fills every public or [SerializeField] field of an engine or script type that is still null.</summary>
    static void wire(MonoBehaviour script)
    {
        foreach (var field in script.GetType().GetFields(any_instance))
        {
            if (!field.IsPublic && field.GetCustomAttribute<SerializeField>() == null) continue;
            if (field.GetValue(script) != null) continue;
            var type = field.FieldType;
            object value = null;
            if (singles.TryGetValue(type, out var single)) value = single;
            else if (typeof(MonoBehaviour).IsAssignableFrom(type) && type.Assembly == typeof(game_manager_script).Assembly)
            {
                // Pickups, the box and the sprite lists: an object of their own, shown only when asked.
                var own = add_script(new GameObject(field.Name, false), type);
                wire(own);
                value = own;
            }
            else if (type == typeof(GameObject)) value = new GameObject(field.Name, !is_shown_on_demand(field));
            else if (typeof(Transform).IsAssignableFrom(type))
            {
                var go = new GameObject(field.Name);
                go.components.Remove(go.transform);
                value = go.transform = (Transform)go.AddComponent(type);
            }
            else if (typeof(Component).IsAssignableFrom(type)) value = new GameObject(field.Name).AddComponent(type);
            else if (type == typeof(Sprite) || type == typeof(AudioClip)) value = placeholder(type, field.Name);
            else if (type.IsArray && (type.GetElementType() == typeof(Sprite) || type.GetElementType() == typeof(AudioClip)))
            {
                var array = Array.CreateInstance(type.GetElementType(), placeholder_count);
                for (int i = 0; i < array.Length; i++) array.SetValue(placeholder(type.GetElementType(), script.name + "[" + i + "]"), i);
                value = array;
            }
            if (value != null) field.SetValue(script, value);
        }
    }

    /// <summary>Blank art: a sprite or clip with a name only.</summary>
    static UnityEngine.Object placeholder(Type type, string name)
    {
        var art = (UnityEngine.Object)Activator.CreateInstance(type);
        art.name = name;
        return art;
    }

    /// <summary>A GameObject field that the scripts ever show with SetActive(true) starts hidden. The
    /// scripts' IL is read for "ldfld field; ldc.i4.1; callvirt SetActive".</summary>
    static bool is_shown_on_demand(FieldInfo field)
    {
        if (shown_on_demand == null)
        {
            shown_on_demand = new HashSet<FieldInfo>();
            var set_active = typeof(GameObject).GetMethod("SetActive");
            var module = typeof(game_manager_script).Module;
            foreach (var type in typeof(game_manager_script).Assembly.GetTypes())
                foreach (var method in type.GetMethods(any_instance | BindingFlags.Static | BindingFlags.DeclaredOnly))
                {
                    var il = method.GetMethodBody()?.GetILAsByteArray();
                    if (il == null) continue;
                    for (int i = 0; i + 11 <= il.Length; i++)
                    {
                        if ((il[i] != 0x7B && il[i] != 0x7E) || il[i + 5] != 0x17 || il[i + 6] != 0x6F) continue;
                        try
                        {
                            if (module.ResolveMethod(BitConverter.ToInt32(il, i + 7)) != set_active) continue;
                            shown_on_demand.Add(module.ResolveField(BitConverter.ToInt32(il, i + 1)));
                        }
                        catch (ArgumentException) { }
                    }
                }
        }
        return shown_on_demand.Contains(field) && !shown_at_start.Contains(field.DeclaringType.Name + "." + field.Name);
    }

    /// <summary>An object active for the first time: Awake now, Start before the next frame.</summary>
    static void first_activate(GameObject go)
    {
        go.was_active = true;
        foreach (var script in go.components.OfType<MonoBehaviour>().ToArray())
        {
            call(script, "Awake");
            pending_start.Add(script);
        }
    }

    static void call(MonoBehaviour script, string name, params object[] args)
    {
        var method = script.GetType().GetMethod(name, any_instance);
        if (method != null && method.GetParameters().Length == args.Length) invoke(script, method, args);
    }

    /// <summary>A call into a script; an exception is written out and ends that call only, as in Unity.</summary>
    static void invoke(MonoBehaviour script, MethodInfo method, object[] args)
    {
        try
        {
            if (method.Invoke(script, args) is IEnumerator routine) script.StartCoroutine(routine);
        }
        catch (TargetInvocationException e)
        {
            Debug.LogException(e.InnerException);
        }
    }

    static IEnumerable<MonoBehaviour> running_behaviours() =>
        behaviours.Where(b => b.enabled && b.gameObject.activeInHierarchy).ToArray();

    /// <summary>One frame: Start, FixedUpdate, Update, coroutines, scene loading, the room's
    /// messages, OnPreCull, end-of-frame coroutines.</summary>
    public static void frame()
    {
        // game_manager_script loads the save in its Start, which the other scripts' Start read; that
        // load reads the tables that the Start of invasion_script (castle gold) and artifact_script
        // (level steps) set up, so those come first.
        var first = new[] { typeof(invasion_script), typeof(artifact_script), typeof(game_manager_script) };
        var starting = pending_start.OrderBy(s => Array.IndexOf(first, s.GetType()) is int i && i >= 0 ? i : first.Length).ToArray();
        pending_start.Clear();
        foreach (var script in starting) call(script, "Start");

        Time.deltaTime = (float)(fixed_step * Time.timeScale);
        // Game time adds up in double, so that 50 steps of 0.02 s make one second, as in Unity.
        game_time += fixed_step * Time.timeScale;
        Time.time = (float)game_time;
        foreach (var script in running_behaviours()) call(script, "FixedUpdate");
        foreach (var script in running_behaviours()) call(script, "Update");
        Coroutine.run_all(false);
        SceneManager.update();
        PlayGamesPlatform.Instance.RealTime.deliver();
        foreach (var script in running_behaviours()) call(script, "OnPreCull");
        Coroutine.run_all(true);
        Input.tapped = false;
        Input.held.Clear();
        PlayerPrefs.Save();
    }

    public static void wait(float seconds)
    {
        double step = fixed_step * (Time.timeScale > 0 ? Time.timeScale : 1);
        for (int frames = (int)Math.Ceiling(seconds / step - 0.001); frames > 0 && !Application.quit_requested; frames--) frame();
    }

    static void application_event(string name, bool value)
    {
        foreach (var script in behaviours.ToArray()) call(script, name, value);
    }

    public static void quit()
    {
        foreach (var script in behaviours.ToArray()) call(script, "OnApplicationQuit");
        PlayerPrefs.Save();
    }

    /// <summary>One command: "SCRIPT METHOD [ARG]", "wait SECONDS", "show SCRIPT.FIELD[.MEMBER]",
    /// "key NAME", "pause", "resume", "quit", "peer leave". Blank lines and lines starting with #
    /// are skipped.</summary>
    public static void command(string line)
    {
        var words = line.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0 || words[0].StartsWith("#")) return;
        switch (words[0])
        {
            case "wait": wait(float.Parse(words[1], CultureInfo.InvariantCulture)); return;
            case "show": Console.WriteLine(words[1] + " = " + show(words[1])); return;
            case "key": Input.held.Add(Enum.Parse<KeyCode>(words[1])); frame(); return;
            case "pause": application_event("OnApplicationPause", true); application_event("OnApplicationFocus", false); return;
            case "resume": application_event("OnApplicationPause", false); application_event("OnApplicationFocus", true); return;
            case "quit": Application.Quit(); return;
            case "peer" when words.Length > 1 && words[1] == "leave": PlayGamesPlatform.Instance.RealTime.peer_leave(); return;
        }
        var script = singles.Values.FirstOrDefault(s => s.GetType().Name == words[0]);
        var method = script?.GetType().GetMethods().FirstOrDefault(m => m.Name == (words.Length > 1 ? words[1] : "")
            && m.GetParameters().Length == (words.Length > 2 ? 1 : 0));
        if (method == null)
        {
            Console.WriteLine("no such command: " + line);
            return;
        }
        var args = words.Length > 2
            ? new[] { Convert.ChangeType(words[2], method.GetParameters()[0].ParameterType, CultureInfo.InvariantCulture) }
            : new object[0];
        Input.tapped = true;
        invoke(script, method, args);
    }

    static string show(string path)
    {
        var names = path.Split('.');
        var type = singles.Keys.FirstOrDefault(t => t.Name == names[0]) ?? typeof(game_manager_script).Assembly.GetType(names[0])
            ?? typeof(Camera).Assembly.GetType("UnityEngine." + names[0]);
        object value = type == null ? null : singles.GetValueOrDefault(type);
        for (int i = 1; i < names.Length; i++)
        {
            var owner = value?.GetType() ?? type;
            const BindingFlags all = any_instance | BindingFlags.Static | BindingFlags.FlattenHierarchy;
            var field = owner?.GetField(names[i], all);
            var property = owner?.GetProperty(names[i], all);
            if (field == null && property == null) return "(no such field)";
            if (value == null && !(field?.IsStatic ?? property.GetMethod.IsStatic)) return "null";
            value = field != null ? field.GetValue(value) : property.GetValue(value);
            type = null;
        }
        return value is IFormattable number ? number.ToString(null, CultureInfo.InvariantCulture) : value?.ToString() ?? "null";
    }
}
