// The example plays the Unity engine's part: it builds the game's scenes (Scenes.cs) and runs frames for typed
// commands, printing what each one changed.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public static partial class Example
{
    /// <summary>
    /// Length of each simulated frame in seconds; Run turns a command's duration into a count of
    /// such frames.
    /// </summary>
    const float Step = 0.02f;
    /// <summary>
    /// built is set by every scene builder wrapped in AddScenes, so Run can tell that a command
    /// replaced the scene.
    /// </summary>
    static bool quit, built;

    static void Main()
    {
        // Application.Quit only raises this event, so this flag is what ends both the input loop
        // and any wait in progress.
        Application.quitting += () => quit = true;
        Load(0);
        Console.WriteLine("scene 0");
        Print(new Dictionary<Object, string>(), null);
        string line;
        while (!quit && (line = Console.ReadLine()) != null)
            Run(line);
    }

    // Loads a scene as the engine does at the end of a frame, then runs its first frame.
    public static void Load(int index)
    {
        AddScenes();
        UnityEngine.SceneManagement.SceneManager.LoadScene(index);
        // LoadScene only records the index: the first frame builds the scene at its end, and the
        // second runs Awake and Start of the new objects.
        Engine.Frame(Step);
        Engine.Frame(Step);
    }

    /// <summary>
    /// The first object with that name wins. Thrown directly under Command, the exception is
    /// answered with "?"; thrown inside an events action, the engine prints it during the frame
    /// instead.
    /// </summary>
    public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.name == name) ?? throw new ArgumentException("no object " + name);

    public static void Run(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
            return;
        Dictionary<Object, string> before = Snapshot();
        string settings = Settings();
        // Reset so that only a scene built during this command's frames counts.
        built = false;
        float seconds = Step;
        Action events = null;
        try
        {
            seconds = Command(words, out events);
        }
        catch (Exception e) when (e is ArgumentException || e is FormatException || e is IndexOutOfRangeException)
        {
            Console.WriteLine("? " + line);
        }
        Engine.Frame(Step, events);
        // Half a Step of slack absorbs float drift in run. A one-Step command loops once (0 <
        // 0.01), two frames in all; "wait 1" loops 50 times, for 51 frames.
        for (float run = 0; run < seconds - Step / 2 && !quit; run += Step)
            Engine.Frame(Step);
        // The new scene's objects need one more frame for Awake and Start; clearing before makes
        // all their texts count as new.
        if (built)
        {
            Engine.Frame(Step);
            Console.WriteLine("scene " + Engine.scene);
            before.Clear();
        }
        // After a scene change no + or - lines print; otherwise the union also covers objects
        // destroyed meanwhile, which show as "-".
        Print(before, built ? null : Engine.objects);
        if (Settings() != settings)
            Console.WriteLine(Settings());
    }

    static string Settings() => $"timeScale {Time.timeScale}, fullScreen {Screen.fullScreen}, targetFrameRate {Application.targetFrameRate}, vSyncCount {QualitySettings.vSyncCount}";

    // Does what one command asks, the UI and physics events inside the frame, and answers how long to run frames for.
    static float Command(string[] words, out Action events)
    {
        // The words after the second, joined by single spaces: "type f a b" enters "a b".
        string rest = string.Join(' ', words.Skip(2));
        events = null;
        switch (words[0])
        {
            case "axis":
                // The value stays held for later frames until another axis command sets the same
                // name.
                Engine.Hold(words[1], float.Parse(words[2], CultureInfo.InvariantCulture));
                return Step;
            case "wait":
                return float.Parse(words[1], CultureInfo.InvariantCulture);
            // Acts like a pointer click: a button that is inactive in the hierarchy or not
            // interactable ignores it.
            case "click" when words.Length == 2:
                events = () =>
                {
                    GameObject pressed = Find(words[1]);
                    Button button = pressed.GetComponent<Button>();
                    if (pressed.activeInHierarchy && button.interactable)
                        button.onClick.Invoke();
                };
                return Step;
            case "click":
                // The fourth word, if any, goes as an int when it parses, else as a string: "click
                // X M 3" sends the int 3 to X's method M.
                events = () => Find(words[1]).SendMessage(words[2], words.Length < 4 ? null : int.TryParse(words[3], out int number) ? number : words[3]);
                return Step;
            case "type":
                // The text is set before the events fire, so listeners reading field.text see it;
                // onValueChanged then onEndEdit mimic typing and confirming.
                events = () =>
                {
                    InputField field = Find(words[1]).GetComponent<InputField>();
                    field.text = rest;
                    EventSystem.current?.SetSelectedGameObject(field.gameObject, null);
                    field.onValueChanged.Invoke(rest);
                    field.onEndEdit.Invoke(rest);
                };
                return Step;
            case "touch":
                events = () =>
                {
                    GameObject other = Find(words[3]);
                    // OnCollision messages get a Collision2D holding the other object; all others
                    // get its Collider2D, which every Solid has.
                    Find(words[1]).SendMessage(words[2], words[2].StartsWith("OnCollision") ? new Collision2D(other) : other.GetComponent<Collider2D>());
                };
                return Step;
            case "look":
                if (words.Length == 1)
                    Console.WriteLine(string.Join(", ", Engine.objects.Select(o => o.activeInHierarchy ? o.name : "(" + o.name + ")")));
                else
                    Look(Find(words[1]));
                return Step;
            default:
                // Any other word must name a KeyCode exactly, or Enum.Parse throws and "?"
                // answers; the key reads as down for the command's frame only.
                Engine.Press(Enum.Parse<KeyCode>(words[0]));
                return Step;
        }
    }

    static void Look(GameObject target)
    {
        Console.WriteLine($"{target.name}: {(target.activeInHierarchy ? "active" : "inactive")}, tag {target.tag}, position {target.transform.position}, right {target.transform.right}");
        // Skips the first component, which in Unity is the Transform already reported above.
        foreach (Component component in target.GetComponents<Component>().Skip(1))
        {
            // Only members declared by Behaviour subclasses, Rigidbody2D or SpriteRenderer; event
            // fields and members that are neither fields nor properties become null and drop out.
            IEnumerable<string> fields = component.GetType().GetMembers(BindingFlags.Public | BindingFlags.Instance)
                .Where(m => m.DeclaringType.IsSubclassOf(typeof(Behaviour)) || m.DeclaringType == typeof(Rigidbody2D) || m.DeclaringType == typeof(SpriteRenderer))
                .Select(m => m is FieldInfo f && f.FieldType.Namespace != "UnityEngine.Events" ? f.Name + "=" + Show(f.GetValue(component))
                    : m is PropertyInfo p ? p.Name + "=" + Show(p.GetValue(component)) : null)
                .Where(f => f != null);
            // enabled is declared on Behaviour itself, which IsSubclassOf excludes.
            if (component is Behaviour behaviour)
                fields = fields.Prepend("enabled=" + behaviour.enabled);
            // Animator parameters are not members, so these are read by name; one never set reads
            // false or 0.
            if (component is Animator animator)
                fields = fields.Concat(new[] { "Andando", "Pulando", "Atacando", "Acertou" }.Select(p => p + "=" + animator.GetBool(p)))
                    .Append("yVelocity=" + animator.GetFloat("yVelocity"));
            Console.WriteLine("  " + component.GetType().Name + ": " + string.Join(", ", fields));
        }
    }

    /// <summary>
    /// string must precede IEnumerable, or a text would print as a list of characters.
    /// </summary>
    static string Show(object value) => value switch
    {
        null => "null",
        Component component => component.gameObject.name,
        Object other => other.name,
        string text => "\"" + text + "\"",
        Vector2 vector => $"({vector.x:0.00}, {vector.y:0.00})",
        IEnumerable list => "[" + string.Join(", ", list.Cast<object>().Select(Show)) + "]",
        _ => Convert.ToString(value, CultureInfo.InvariantCulture),
    };

    // Each object's state (active or not) and each Text's text, to tell what a command changed.
    static Dictionary<Object, string> Snapshot()
    {
        Dictionary<Object, string> state = new Dictionary<Object, string>();
        foreach (GameObject gameObject in Engine.objects)
        {
            state[gameObject] = gameObject.activeInHierarchy ? "on" : "off";
            foreach (Text text in gameObject.GetComponents<Text>())
                state[text] = text.text;
        }
        return state;
    }

    static void Print(Dictionary<Object, string> before, List<GameObject> objects)
    {
        Dictionary<Object, string> after = Snapshot();
        if (objects != null)
            foreach (GameObject gameObject in before.Keys.OfType<GameObject>().Union(objects))
            {
                // A key missing from a snapshot counts as off, so an object destroyed during the
                // command prints "-".
                bool was = before.TryGetValue(gameObject, out string state) && state == "on";
                bool now = after.TryGetValue(gameObject, out state) && state == "on";
                if (was != now)
                    Console.WriteLine((now ? "+ " : "- ") + gameObject.name);
            }
        foreach (KeyValuePair<Object, string> text in after.Where(t => t.Key is Text && t.Value != "" && (!before.TryGetValue(t.Key, out string old) || old != t.Value)))
            Console.WriteLine(((Text)text.Key).gameObject.name + ": " + text.Value);
    }
}
