// The start: the host's part of the engine. It loads the first scene, builds each scene the game
// loads by name, runs the frames, and turns typed commands into taps, drags and button presses,
// printing what the screen holds.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using System.Text;
using UnityEngine;
using UnityEngine.UI;
using UnityHost;

namespace Play
{
    public class Options
    {
        /// <summary>An existing game server ("address:port"); null starts the stand-in here.</summary>
        public string Server;
        /// <summary>The stand-in server's record file; null keeps the records in memory.</summary>
        public string ServerData;
        public string PrefsFile;
        /// <summary>The device's id, as CheckConnect reads it on a phone.</summary>
        public string DeviceId = Environment.GetEnvironmentVariable("DEVICE_ID") ?? Environment.MachineName;
        public int? Seed;
        public TextWriter Output = Console.Out;
    }

    public class GameHost : IDisposable
    {
        public const string FirstScene = "CheckConnectInternet";
        static readonly string[] Hosts = { "gamedata.example", "timeserver.example", "items.example" };

        public readonly GameServer.Server Server;
        readonly Options options;
        public bool Quit { get; private set; }

        public static string DeviceId { get; private set; }

        public GameHost(Options options)
        {
            this.options = options;
            // Both the thread default and the current culture are set to invariant, so any number
            // the game or a command parses or prints reads the same on every machine; a
            // comma-decimal locale would otherwise read "1.5" differently.
            CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            // Clears what an earlier host left in this process before the settings below are
            // applied.
            ResetStatics();
            Runtime.Log = options.Output;
            if (options.Seed.HasValue) UnityEngine.Random.InitState(options.Seed.Value);
            PlayerPrefs.Open(options.PrefsFile);
            string address = options.Server;
            if (address == null)
            {
                // GetFullPath comes first so that a bare file name such as "server.json" still
                // gives a directory, because GetDirectoryName of the bare name is empty and
                // CreateDirectory rejects an empty path.
                if (options.ServerData != null) Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(options.ServerData)));
                // Port 0 is passed, and the actual port is read back from Server.Port on the next
                // line.
                Server = new GameServer.Server(0, options.ServerData);
                address = "127.0.0.1:" + Server.Port;
            }
            // Mappings left by a previous host are dropped, then each of the three names is
            // pointed at this host's address.
            WWW.Hosts.Clear();
            foreach (string host in Hosts) WWW.Hosts[host] = address;
            DeviceId = options.DeviceId;
            Runtime.SceneBuilder = Scenes.Build;
        }

        /// <summary>Starts the game as a phone does: the first scene.</summary>
        public void Start()
        {
            Runtime.LoadScene(FirstScene);
        }

        public void Dispose()
        {
            PlayerPrefs.Save();
            Server?.Dispose();
        }

        /// <summary>
        /// Puts every static field of the game (and its plug-in stand-ins) back as a new run of
        /// the program holds it, so one process can start the game more than once.
        /// </summary>
        static void ResetStatics()
        {
            Runtime.Reset();
            SmartLocalization.LanguageManager.Reset();
            Application.OpenedUrls.Clear();
            foreach (Type t in typeof(CheckConnect).Assembly.GetTypes())
            {
                // Fields of an open generic type have no single static instance to set, so those
                // types are passed by.
                if (t.IsGenericTypeDefinition) continue;
                foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (!f.IsLiteral && !f.IsInitOnly) f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
                if (t.TypeInitializer != null) RunAgain(t.TypeInitializer);
            }
        }

        /// <summary>Runs a type's initializer again (reflection's Invoke runs it once a process, then does nothing).</summary>
        static void RunAgain(ConstructorInfo initializer)
        {
            // The method is attached to the initializer's module with visibility checks skipped,
            // so it may call a private static constructor directly, past the runtime's run-once
            // guard.
            var method = new DynamicMethod("RunAgain", null, Type.EmptyTypes, initializer.Module, true);
            ILGenerator il = method.GetILGenerator();
            il.Emit(OpCodes.Call, initializer);
            il.Emit(OpCodes.Ret);
            ((Action)method.CreateDelegate(typeof(Action)))();
        }

        // ---- commands ----

        void Print(string line)
        {
            options.Output.WriteLine(line);
        }

        /// <summary>Runs one command line; unknown commands and paths are said, not thrown.</summary>
        public void Execute(string line)
        {
            List<string> words = Split(line);
            // Blank lines and lines whose first word starts with "#" do nothing.
            if (words.Count == 0 || words[0].StartsWith("#")) return;
            // Only the command word is lowercased; paths and values keep their case.
            string command = words[0].ToLowerInvariant();
            List<string> args = words.Skip(1).ToList();
            // ArgumentOutOfRangeException derives from ArgumentException, so a missing word (such
            // as "drag Box" with no target) or a bad Enum name is printed here too. Other
            // exceptions reach the caller.
            try
            {
                switch (command)
                {
                    // For show and tap the words are joined back with single spaces, so a path
                    // with spaces works unquoted there. For drag, press and call each path is one
                    // word and needs quotes.
                    case "show": Show(args.Count == 0 ? null : string.Join(" ", args)); break;
                    case "tap": Tap(Need(string.Join(" ", args))); break;
                    case "drag": Drag(Need(args[0]), Target(args[1])); break;
                    case "press": Press(Need(args[0]), args.Skip(1).FirstOrDefault()); break;
                    case "call": Call(Need(args[0]), args[1], args.Skip(2).FirstOrDefault()); break;
                    case "wait": Wait(float.Parse(args[0], CultureInfo.InvariantCulture)); break;
                    case "prefs": Prefs(args.FirstOrDefault()); break;
                    case "quit": Quit = true; break;
                    default: Print("Unknown command: " + command + " (show, tap, drag, press, call, wait, prefs, quit)"); break;
                }
            }
            catch (ArgumentException e)
            {
                Print(e.Message);
            }
        }

        /// <summary>
        /// A double quote toggles quoting and is itself dropped. Whitespace splits words only
        /// outside quotes, and runs of spaces make no empty words, while `""` still gives one empty
        /// word. For example, `tap "Main Menu/Play"` becomes ["tap", "Main Menu/Play"].
        /// </summary>
        static List<string> Split(string line)
        {
            var words = new List<string>();
            var current = new StringBuilder();
            bool quoted = false, any = false;
            foreach (char c in line.Trim())
            {
                if (c == '"') { quoted = !quoted; any = true; }
                else if (char.IsWhiteSpace(c) && !quoted)
                {
                    if (any) words.Add(current.ToString());
                    current.Clear();
                    any = false;
                }
                else { current.Append(c); any = true; }
            }
            if (any) words.Add(current.ToString());
            return words;
        }

        GameObject Need(string path)
        {
            GameObject go = Find(path);
            if (go == null) throw new ArgumentException("No object " + path + " in " + Runtime.ActiveScene);
            return go;
        }

        /// <summary>
        /// An object by its path in the hierarchy ("Canvas/Panel/Button"), else by the end of its
        /// path, else by name; active objects first.
        /// </summary>
        public GameObject Find(string path)
        {
            var all = Runtime.AllObjects().ToList();
            // The tests are tried in order, and each prefers an active match before any match. For
            // example, "Panel/Button" fails the exact test under "Canvas/Panel/Button" but passes
            // the second one. The leading "/" keeps "Button" from matching "MyButton".
            Func<GameObject, bool>[] tests =
            {
                g => Runtime.PathOf(g) == path,
                g => Runtime.PathOf(g).EndsWith("/" + path),
                g => g.name == path,
            };
            foreach (Func<GameObject, bool> test in tests)
            {
                GameObject found = all.FirstOrDefault(g => test(g) && g.activeInHierarchy) ?? all.FirstOrDefault(test);
                if (found != null) return found;
            }
            return null;
        }

        Vector3 Target(string text)
        {
            // Two invariant numbers split by one comma, such as "1.5,2", become the point (1.5, 2,
            // 0). Any other text is an object path, so an object named like "3,4" is read as
            // coordinates instead.
            string[] xy = text.Split(',');
            if (xy.Length == 2 && float.TryParse(xy[0], NumberStyles.Float, CultureInfo.InvariantCulture, out float x)
                && float.TryParse(xy[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float y))
                return new Vector3(x, y, 0f);
            return PointOf(Need(text));
        }

        /// <summary>Where a pointer touches an object: its collider's centre, else its position.</summary>
        public static Vector3 PointOf(GameObject go)
        {
            Collider2D c = go.GetComponent<Collider2D>();
            return c != null ? c.bounds.center : go.transform.position;
        }

        public void Tap(GameObject go)
        {
            // The position is set before the press, and each Pointer call is one frame, so a tap
            // takes two frames.
            Runtime.MousePosition = PointOf(go);
            Pointer(go, MouseAction.Down);
            Pointer(go, MouseAction.Up);
        }

        /// <summary>Presses on an object, moves the pointer to the target over a few frames, holds, and lets go.</summary>
        public void Drag(GameObject go, Vector3 target)
        {
            Vector3 start = PointOf(go);
            Runtime.MousePosition = start;
            Pointer(go, MouseAction.Down);
            // Besides the press and release frames there are six Drag frames with fractions 1/4
            // through 6/4. The fourth reaches the target, and the last two are the holds.
            const int moves = 4, holds = 2;
            for (int i = 1; i <= moves + holds; i++)
            {
                Runtime.MousePosition = Vector3.Lerp(start, target, i / (float)moves);
                Pointer(go, MouseAction.Drag);
            }
            Pointer(go, MouseAction.Up);
        }

        /// <summary>
        /// Each action sets the target object and the action, then advances exactly one frame.
        /// </summary>
        static void Pointer(GameObject go, MouseAction action)
        {
            Runtime.MouseTarget = go;
            Runtime.Mouse = action;
            Runtime.Step();
        }

        /// <summary>A Button's onClick; a Toggle flips; a Dropdown takes the value given.</summary>
        public void Press(GameObject go, string value = null)
        {
            // The checks run in this order, so an object holding both a Button and a Toggle only
            // gets onClick. A Dropdown with no value given is set to 0.
            if (go.GetComponent<Button>() != null) go.GetComponent<Button>().onClick.Invoke();
            else if (go.GetComponent<Toggle>() != null) go.GetComponent<Toggle>().isOn = !go.GetComponent<Toggle>().isOn;
            else if (go.GetComponent<Dropdown>() != null) go.GetComponent<Dropdown>().value = int.Parse(value ?? "0");
            else throw new ArgumentException(go.name + " has no Button, Toggle or Dropdown");
            // One frame runs after the press so the effects of the change show up before the next
            // command.
            Runtime.Step();
        }

        /// <summary>Calls a method of a component, as a button set in the inspector does.</summary>
        public void Call(GameObject go, string componentMethod, string argument)
        {
            // The text splits at its last dot, so "Player.Jump" gives type "Player" and method
            // "Jump", and the type is matched by its short name. With no dot, Substring(0, -1)
            // throws ArgumentOutOfRangeException, which Execute prints.
            int dot = componentMethod.LastIndexOf('.');
            string typeName = componentMethod.Substring(0, dot), method = componentMethod.Substring(dot + 1);
            Component target = go.GetComponents<Component>().FirstOrDefault(c => c.GetType().Name == typeName);
            if (target == null) throw new ArgumentException(go.name + " has no " + typeName);
            MethodInfo m = Runtime.MethodOf(target.GetType(), method);
            if (m == null) throw new ArgumentException(typeName + " has no method " + method);
            ParameterInfo[] ps = m.GetParameters();
            // Only the first parameter gets the converted argument; a method without parameters is
            // invoked with null.
            object[] args = ps.Length == 0 ? null : new[] { Convert(argument, ps[0].ParameterType) };
            try
            {
                m.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                Runtime.ReportError(e, typeName + "." + method);
            }
            Runtime.Step();
        }

        static object Convert(string text, Type type)
        {
            // A missing argument becomes "" for a string. An enum takes its member name, and other
            // types go through invariant ChangeType, so "2.5" becomes 2.5f.
            if (type == typeof(string)) return text ?? "";
            if (type.IsEnum) return Enum.Parse(type, text);
            return System.Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
        }

        public void Wait(float seconds)
        {
            Runtime.Run(seconds);
        }

        void Prefs(string key)
        {
            if (key != null)
            {
                // The int value's text is GetString's fallback, so a key stored as an int still
                // prints its number.
                Print(key + " = " + (PlayerPrefs.HasKey(key) ? PlayerPrefs.GetString(key, PlayerPrefs.GetInt(key).ToString()) : "(none)"));
                return;
            }
            // Saving first makes the printed file include values changed since the last save. Tabs
            // become spaces in the output.
            PlayerPrefs.Save();
            Print(File.Exists(PlayerPrefs.FilePath) ? File.ReadAllText(PlayerPrefs.FilePath).Replace("\t", " ") : "(none)");
        }

        /// <summary>Prints the active objects under a path (all of the scene when none), with what they show.</summary>
        public void Show(string path)
        {
            Print("== " + Runtime.ActiveScene + " ==");
            // Roots are copied with ToList before printing begins.
            IEnumerable<GameObject> tops = path == null ? Runtime.Roots.ToList() : new[] { Need(path) };
            foreach (GameObject top in tops)
                if (top.activeInHierarchy) ShowTree(top, 0);
        }

        void ShowTree(GameObject go, int depth)
        {
            Print(new string(' ', depth * 2) + go.name + Describe(go));
            foreach (Transform child in go.transform)
                if (child.gameObject.activeSelf) ShowTree(child.gameObject, depth + 1);
        }

        static string Describe(GameObject go)
        {
            var parts = new List<string>();
            Text text = go.GetComponent<Text>();
            // Newlines are escaped so each object stays on one output line, for example `Text
            // ["Hi\nThere"]`.
            if (text != null && text.enabled) parts.Add("\"" + text.text.Replace("\n", "\\n") + "\"");
            Image image = go.GetComponent<Image>();
            // A fill is added only below 1, printed with two decimals, so 0.5 prints "fill 0.50".
            // An image that is disabled or has no sprite shows its fill alone.
            if (image != null && image.enabled && image.sprite != null) parts.Add("image " + image.sprite.name + (image.fillAmount < 1f ? " fill " + image.fillAmount.ToString("0.00", CultureInfo.InvariantCulture) : ""));
            else if (image != null && image.fillAmount < 1f) parts.Add("fill " + image.fillAmount.ToString("0.00", CultureInfo.InvariantCulture));
            SpriteRenderer sr = go.GetComponent<SpriteRenderer>();
            if (sr != null && sr.enabled && sr.sprite != null) parts.Add("sprite " + sr.sprite.name);
            Toggle toggle = go.GetComponent<Toggle>();
            if (toggle != null) parts.Add(toggle.isOn ? "on" : "off");
            Dropdown dropdown = go.GetComponent<Dropdown>();
            if (dropdown != null) parts.Add("value " + dropdown.value);
            if (go.GetComponent<Button>() != null) parts.Add("button");
            // Objects with nothing to show get no brackets at all.
            return parts.Count == 0 ? "" : "  [" + string.Join(", ", parts) + "]";
        }
    }
}
