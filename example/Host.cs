/*
 * Stands in for Unity so the menu scripts can run from typed commands. Load builds one of two
 * scenes in code, fills script references by reflection and calls Awake. Run turns each command
 * into input on the static Input and GUI state, then plays frames. Frame collects every
 * MonoBehaviour in GameObject.loaded and calls Start once per behaviour, then Update, then OnGUI,
 * then the Invoke calls that fell due, and finally clears the input that lasts one frame. The
 * state the scripts see lives in static members, so every Host shares it.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Plays Unity's part for the menu scripts: lays out the menu and level-pages scenes as their scene
/// files would, and plays frames from typed commands. Each frame calls Start where it is due, then
/// Update, then OnGUI, then the Invoke calls that fell due; time moves Step a frame.
/// </summary>
public class Host
{
    /// <summary>
    /// Game seconds per frame at timeScale 1, so "wait 0.5" plays Math.Round(0.5 / 0.02) = 25
    /// frames.
    /// </summary>
    public const float Step = 0.02f;

    /// <summary>
    /// Kept so that restart reloads the same scene.
    /// </summary>
    string scene;
    /// <summary>
    /// Behaviours whose Start has run. HashSet.Add is true only the first time, so a behaviour made
    /// later still gets Start on its first frame.
    /// </summary>
    readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
    /// <summary>
    /// The one held finger, or null when none is down; it stays between frames until a touch ended.
    /// </summary>
    Touch? finger;

    public Host()
    {
        // Invariant culture makes float.Parse and the printed numbers use '.' whatever the
        // machine's locale.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        Time.time = 0;
        Screen.width = 1280;
        Screen.height = 720;
    }

    /// <summary>
    /// Loads "menu" or "levels" afresh and calls Awake. PlayerPrefs stay, as on a device.
    /// </summary>
    public void Load(string name)
    {
        // The name is checked before any state is cleared, so an unknown name leaves the current
        // scene as it is.
        if (name != "menu" && name != "levels")
        {
            throw new ArgumentException("no scene " + name + "; the scenes are menu and levels");
        }
        scene = name;
        Application.loadedLevelName = name;
        // Objects, pending Invoke calls and Start records go, but PlayerPrefs.saved is not
        // touched.
        GameObject.loaded.Clear();
        MonoBehaviour.invoked.Clear();
        started.Clear();
        finger = null;
        Input.touches = new Touch[0];
        if (name == "menu")
        {
            BuildMenu();
        }
        else
        {
            BuildLevels();
        }
        // Awake runs in the order objects were made, then in component order within each object.
        foreach (MonoBehaviour behaviour in Behaviours())
        {
            Call(behaviour, "Awake");
        }
    }

    void BuildMenu()
    {
        GUIscript menu = new GameObject("menu").AddComponent<GUIscript>();
        Fill(menu);
        menu.camera2.position = new Vector3(17.25929f, 19.0141f, -22.03246f);
        menu.camera2.eulerAngles = new Vector3(31.91729f, 340.4809f, 2.314472f);
        // Fill(menu) has already given camera2 its own object; the camera script goes on that
        // object, and menu points back so it can reach GUIscript.
        CameraMain2 camera = menu.camera2.gameObject.AddComponent<CameraMain2>();
        camera.menu = menu.transform;
        Fill(camera);
        camera.garage.position = new Vector3(2.5f, 3.2f, -7.5f);
        camera.garage.eulerAngles = new Vector3(12, 0, 0);
        // IapTransform exists only because Fill(menu) ran above, so this line must follow it.
        Fill(menu.IapTransform.gameObject.AddComponent<IAP>());
        // The tag lets FindGameObjectWithTag("carTUNE") find this object.
        new GameObject("carTUNE") { tag = "carTUNE" }.AddComponent<TunecarDing>();
    }

    /// <summary>
    /// A camera one pixel to the world unit, looking at the page buttons, each at its own screen
    /// point; the pages Menu0..Menu4 lie 100 units apart along x.
    /// </summary>
    void BuildLevels()
    {
        Camera camera = new GameObject("camera") { tag = "MainCamera" }.AddComponent<Camera>();
        // Half of 720 makes one world unit per pixel: ScreenPointToRay's unit is 360 * 2 / 720 =
        // 1.
        camera.orthographicSize = Screen.height / 2f;
        slider pages = new GameObject("pages").AddComponent<slider>();
        pages.speed = 0.1f;
        pages.smoothTime = 0.3f;
        int index = 0;
        foreach (FieldInfo field in typeof(slider).GetFields().Where(f => f.FieldType == typeof(Transform)))
        {
            Transform place = new GameObject(field.Name).transform;
            field.SetValue(pages, place);
            if (field.Name.StartsWith("Menu"))
            {
                // Only the fifth character is read, so Menu3 lands at x 300.
                place.position = new Vector3(100 * (field.Name[4] - '0'), 0, 0);
                continue;
            }
            // Ten buttons a row, 128 by 120 pixels apart: index 2 sits at 320, 60 and index 10 at
            // 64, 180.
            int x = 64 + 128 * (index % 10), y = 60 + 120 * (index / 10);
            index++;
            // Top-left pixels become world points: 320, 60 gives -320, 300. z 100 puts the button
            // ahead of the camera, which sits at z 0 and looks along +z.
            place.position = new Vector3(x - Screen.width / 2f, Screen.height / 2f - y, 100);
            // A click within 30 pixels of the centre hits this button.
            place.gameObject.AddComponent<Collider>().radius = 30;
            Console.WriteLine(field.Name + " at " + x + " " + y);
        }
    }

    /// <summary>
    /// Assigns a behaviour's references as a scene would: each Transform field its own object with
    /// a renderer, each Texture field a blank texture, each GUIStyle field a style, named after the
    /// field. Fields already assigned stay.
    /// </summary>
    static void Fill(MonoBehaviour behaviour)
    {
        // Only null fields are filled, so fields set earlier stay, and value-type fields are never
        // touched.
        foreach (FieldInfo field in behaviour.GetType().GetFields().Where(f => f.GetValue(behaviour) == null))
        {
            if (field.FieldType == typeof(Transform))
            {
                GameObject part = new GameObject(field.Name);
                part.AddComponent<Renderer>();
                field.SetValue(behaviour, part.transform);
            }
            if (field.FieldType == typeof(Texture))
            {
                field.SetValue(behaviour, new Texture2D { name = field.Name });
            }
            if (field.FieldType == typeof(GUIStyle))
            {
                field.SetValue(behaviour, new GUIStyle { name = field.Name });
            }
        }
    }

    static List<MonoBehaviour> Behaviours()
    {
        return GameObject.loaded.SelectMany(g => g.components).OfType<MonoBehaviour>().ToList();
    }

    /// <summary>
    /// Calls a script's method by name, as the engine does. An exception in it is printed and the
    /// game goes on.
    /// </summary>
    static void Call(MonoBehaviour behaviour, string method)
    {
        // Type.EmptyTypes matches only a parameterless method; if there is none, found is null and
        // the call is skipped.
        MethodInfo found = behaviour.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, Type.EmptyTypes);
        try
        {
            found?.Invoke(behaviour, null);
        }
        catch (TargetInvocationException e)
        {
            // Only exceptions thrown inside the script land here, and the frame goes on.
            Console.WriteLine(behaviour.GetType().Name + "." + method + ": " + e.InnerException);
        }
    }

    void Frame()
    {
        // Touches are rebuilt from finger each frame.
        Input.touches = finger == null ? new Touch[0] : new[] { finger.Value };
        // With timeScale 0 the time stands still, so no Invoke call falls due.
        Time.deltaTime = Step * Time.timeScale;
        Time.time += Time.deltaTime;
        // Cleared here so show and the tests see only this frame's controls.
        GUI.drawn.Clear();
        // Taken once, so objects made during the frame join on the next one.
        List<MonoBehaviour> behaviours = Behaviours();
        foreach (MonoBehaviour behaviour in behaviours.Where(b => started.Add(b)))
        {
            Call(behaviour, "Start");
        }
        foreach (MonoBehaviour behaviour in behaviours)
        {
            Call(behaviour, "Update");
        }
        foreach (MonoBehaviour behaviour in behaviours)
        {
            Call(behaviour, "OnGUI");
        }
        // ToList copies the due calls because Remove changes the list. A call that a due method
        // invokes waits for a later frame even when its time has already come.
        foreach (var due in MonoBehaviour.invoked.Where(i => i.time <= Time.time).ToList())
        {
            MonoBehaviour.invoked.Remove(due);
            Call(due.target, due.method);
        }
        // One-frame input is cleared only after all calls, so a click or key counts for this frame
        // alone.
        Input.keyDown = null;
        Input.mouseButton0Down = false;
        GUI.click = null;
        if (finger != null)
        {
            // Began and Moved turn into Stationary at the same place with no delta; Ended lets go
            // of the finger.
            finger = finger.Value.phase == TouchPhase.Ended ? null : new Touch { phase = TouchPhase.Stationary, position = finger.Value.position };
        }
    }

    /// <summary>
    /// Plays one command; each is one frame, but restart and wait. Points have a top-left origin.
    /// </summary>
    public void Run(string line)
    {
        // Extra spaces are ignored. An empty line gives null and is reported as unknown.
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        try
        {
            switch (words.FirstOrDefault())
            {
                case "click":
                    Vector2 point = new Vector2(float.Parse(words[1]), float.Parse(words[2]));
                    GUI.click = point;
                    Input.mouseButton0Down = true;
                    // GUI.click keeps the top-left point, and the mouse gets bottom-left: a click
                    // at 640 100 puts the mouse y at 620.
                    Input.mousePosition = new Vector3(point.x, Screen.height - point.y, 0);
                    Frame();
                    return;
                case "key":
                    Input.keyDown = Enum.Parse<KeyCode>(words[1]);
                    Frame();
                    return;
                case "touch":
                    TouchPhase phase = Enum.Parse<TouchPhase>(words[1], true);
                    Vector2 at = new Vector2(float.Parse(words[2]), Screen.height - float.Parse(words[3]));
                    // Began is taken only with no finger down, moved and ended only with one, and
                    // stationary never: "touch moved" with no finger is a bad command.
                    if ((phase == TouchPhase.Began) != (finger == null) || phase == TouchPhase.Stationary)
                    {
                        throw new FormatException("a finger goes down with began, then moved or ended");
                    }
                    // On Began the delta is zero; after that it runs from the last position.
                    Vector2 from = finger == null ? at : finger.Value.position;
                    finger = new Touch { phase = phase, position = at, deltaPosition = new Vector2(at.x - from.x, at.y - from.y) };
                    Frame();
                    return;
                case "wait":
                    // Rounding half to even means "wait 0.01" gives 0.5, which rounds to 0 frames.
                    for (int frames = (int)Math.Round(float.Parse(words[1]) / Step); frames > 0; frames--)
                    {
                        Frame();
                    }
                    return;
                case "show":
                    // The frame plays first, then its controls are printed.
                    Frame();
                    foreach (var control in GUI.drawn)
                    {
                        Console.WriteLine(control.kind + " \"" + control.text.Replace("\n", "\\n") + "\" " + control.style?.name + " " + control.rect);
                    }
                    return;
                case "get":
                    Frame();
                    Console.WriteLine(words[1] + " = " + Member(words[1], null));
                    return;
                case "set":
                    // The value is set before the frame, so the scripts see it at once.
                    Member(words[1], words[2]);
                    Frame();
                    return;
                case "call":
                    // With no dot, Substring(0, -1) throws an ArgumentOutOfRangeException, which
                    // the filter below reports.
                    int dot = words[1].IndexOf('.');
                    Call(Component(words[1].Substring(0, dot)), words[1].Substring(dot + 1));
                    Frame();
                    return;
                case "prefs":
                    Frame();
                    foreach (var pref in PlayerPrefs.saved)
                    {
                        Console.WriteLine(pref.Key + " = " + pref.Value);
                    }
                    return;
                case "restart":
                    // No frame plays; the next command plays the first one.
                    Load(scene);
                    return;
            }
            Console.WriteLine("unknown command: " + line);
        }
        catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException || e is MissingMemberException || e is InvalidCastException)
        {
            // Only the exception kinds in the filter are reported; any other ends the program.
            Console.WriteLine("bad command: " + line + " (" + e.Message + ")");
        }
    }

    static MonoBehaviour Component(string type)
    {
        // The first behaviour whose short type name matches, in scene order.
        return Behaviours().FirstOrDefault(b => b.GetType().Name == type) ?? throw new ArgumentException("no " + type + " in the scene");
    }

    /// <summary>
    /// Reads a public field or property along a path such as GUIscript.car1.position, or, given a
    /// value, sets the last one, as the inspector or another script would.
    /// </summary>
    static object Member(string path, string value)
    {
        string[] names = path.Split('.');
        object target = Component(names[0]);
        for (int i = 1; i < names.Length; i++)
        {
            Type type = target.GetType();
            // Public instance members only; a field wins over a property of the same name.
            FieldInfo field = type.GetField(names[i]);
            PropertyInfo property = type.GetProperty(names[i]);
            if (field == null && property == null)
            {
                throw new MissingMemberException(type.Name, names[i]);
            }
            // Only the last name is set; earlier names are walked by reading.
            if (value != null && i == names.Length - 1)
            {
                Type kind = field?.FieldType ?? property.PropertyType;
                // For example, "set GUIscript.play true" parses "true" to a bool before it is
                // stored.
                object parsed = Convert.ChangeType(value, kind, CultureInfo.InvariantCulture);
                if (field != null)
                {
                    field.SetValue(target, parsed);
                }
                else
                {
                    property.SetValue(target, parsed);
                }
                return parsed;
            }
            target = field != null ? field.GetValue(target) : property.GetValue(target);
        }
        return target;
    }
}
