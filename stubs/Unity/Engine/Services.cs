// Stand-in for the Unity engine (UnityEngine): Time, Input, Screen, Application, Debug,
// PlayerPrefs (kept in a file that a setting names), SceneManager, and WWW/WWWForm as real HTTP.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.NetworkInformation;
using System.Text;
using UnityHost;
using System.Threading.Tasks;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get { return Runtime.FrameStep * Runtime.TimeScale; } }

        public static float time { get { return Runtime.Time; } }

        public static float timeScale
        {
            get { return Runtime.TimeScale; }
            set { Runtime.TimeScale = value; }
        }
    }

    public enum KeyCode { None, A, S, UpArrow, DownArrow, Escape }

    public static class Input
    {
        public static Vector3 mousePosition { get { return Runtime.MousePosition; } }

        /// <summary>
        /// Only button 0 can ever report a press in this stub; Unity also reports the right and
        /// middle buttons (1 and 2).
        /// </summary>
        public static bool GetMouseButtonDown(int button)
        {
            return button == 0 && Runtime.Mouse == MouseAction.Down;
        }

        public static bool GetKeyDown(KeyCode key) { return Runtime.KeysDown.Contains(key); }

        /// <summary>
        /// GetKey answers exactly as GetKeyDown does in this stub, while Unity's GetKey stays true
        /// on every frame the key is held and GetKeyDown only on the frame it went down.
        /// </summary>
        public static bool GetKey(KeyCode key) { return Runtime.KeysDown.Contains(key); }
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed at 1280 by 720 in this stub, whereas Unity reports the current window or screen
        /// size.
        /// </summary>
        public static int width { get { return 1280; } }

        public static int height { get { return 720; } }
    }

    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

    public static class Application
    {
        /// <summary>The addresses the game asked to open, newest last.</summary>
        public static readonly List<string> OpenedUrls = new List<string>();

        public static NetworkReachability internetReachability
        {
            get
            {
                return NetworkInterface.GetIsNetworkAvailable() ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable;
            }
        }

        /// <summary>
        /// Only records and prints the address in this stub; Unity hands it to the system to open.
        /// </summary>
        public static void OpenURL(string url)
        {
            OpenedUrls.Add(url);
            Runtime.Print("OpenURL: " + url);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Runtime.Print(message == null ? "Null" : message.ToString());
        }

        public static void LogError(object message)
        {
            Runtime.Print("Error: " + message);
        }
    }

    /// <summary>
    /// Saved values, kept in the file that the setting PLAYERPREFS_FILE names (else
    /// ~/.cooking-game/playerprefs.txt): one "key\ttype\tvalue" line a key.
    /// </summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, object> values;
        static string file;
        static bool dirty;
        static float flushedAt;

        public static string FilePath { get { return file; } }

        static Dictionary<string, object> Values
        {
            get
            {
                if (values == null) Open(null);
                return values;
            }
        }

        /// <summary>Host: reads the saved values from a file (null: the setting's or the default place).</summary>
        public static void Open(string path)
        {
            file = path ?? Environment.GetEnvironmentVariable("PLAYERPREFS_FILE")
                ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".cooking-game", "playerprefs.txt");
            values = new Dictionary<string, object>();
            dirty = false;
            if (!File.Exists(file)) return;
            foreach (string line in File.ReadAllLines(file))
            {
                string[] parts = line.Split('\t');
                if (parts.Length < 3) continue;
                string text = Unescape(string.Join("\t", parts.Skip(2)));
                if (parts[1] == "int") values[Unescape(parts[0])] = int.Parse(text, CultureInfo.InvariantCulture);
                else values[Unescape(parts[0])] = text;
            }
        }

        public static void Save()
        {
            if (values == null) return;
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(file)));
            var sb = new StringBuilder();
            foreach (KeyValuePair<string, object> pair in values)
            {
                string type = pair.Value is int ? "int" : "string";
                string text = Convert.ToString(pair.Value, CultureInfo.InvariantCulture);
                sb.Append(Escape(pair.Key)).Append('\t').Append(type).Append('\t').Append(Escape(text)).Append('\n');
            }
            File.WriteAllText(file, sb.ToString());
            dirty = false;
            flushedAt = Runtime.Time;
        }

        // Written at most once a second of game time, and at the end of a run.
        internal static void FlushIfDirty()
        {
            if (dirty && Runtime.Time - flushedAt >= 1f) Save();
        }

        static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\n", "\\n").Replace("\t", "\\t"); }

        static string Unescape(string s)
        {
            var sb = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] == '\\' && i + 1 < s.Length)
                {
                    char n = s[++i];
                    sb.Append(n == 'n' ? '\n' : n == 't' ? '\t' : n);
                }
                else sb.Append(s[i]);
            }
            return sb.ToString();
        }

        static void Set(string key, object value)
        {
            Values[key] = value;
            dirty = true;
        }

        public static void SetInt(string key, int value) { Set(key, value); }

        public static void SetString(string key, string value) { Set(key, value ?? ""); }

        public static int GetInt(string key) { return GetInt(key, 0); }

        public static int GetInt(string key, int defaultValue)
        {
            return Values.TryGetValue(key, out object v) && v is int i ? i : defaultValue;
        }

        public static string GetString(string key) { return GetString(key, ""); }

        public static string GetString(string key, string defaultValue)
        {
            return Values.TryGetValue(key, out object v) && v is string s ? s : defaultValue;
        }

        public static bool HasKey(string key) { return Values.ContainsKey(key); }

        public static void DeleteKey(string key)
        {
            Values.Remove(key);
            dirty = true;
        }
    }

    /// <summary>A form posted as application/x-www-form-urlencoded, as Unity sends string fields.</summary>
    public class WWWForm
    {
        internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();

        public void AddField(string fieldName, string value) { fields.Add(new KeyValuePair<string, string>(fieldName, value ?? "")); }

        public void AddField(string fieldName, int i) { AddField(fieldName, i.ToString(CultureInfo.InvariantCulture)); }
    }

    /// <summary>
    /// A web request made at once (the game waits a frame on it, as on a fast network). Hosts, set
    /// by the start, points the hosts the game names at this machine; others are asked as written.
    /// </summary>
    public class WWW
    {
        public static readonly Dictionary<string, string> Hosts = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };

        public string url { get; private set; }
        public string text { get; private set; } = "";
        public string error { get; private set; }
        /// <summary>
        /// The request has already finished in the constructor, so isDone is always true here;
        /// Unity's WWW runs the request in the background, and isDone stays false until it
        /// completes.
        /// </summary>
        public bool isDone { get { return true; } }

        public WWW(string url) : this(url, null) { }

        public WWW(string url, WWWForm form)
        {
            this.url = url;
            try
            {
                var uri = new UriBuilder(url);
                if (Hosts.TryGetValue(uri.Host, out string target))
                {
                    string[] hostPort = target.Split(':');
                    uri.Host = hostPort[0];
                    if (hostPort.Length > 1) uri.Port = int.Parse(hostPort[1]);
                }
                HttpResponseMessage response = form == null
                    ? client.GetAsync(uri.Uri).GetAwaiter().GetResult()
                    : client.PostAsync(uri.Uri, new FormUrlEncodedContent(form.fields)).GetAwaiter().GetResult();
                text = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
                if (!response.IsSuccessStatusCode) error = (int)response.StatusCode + " " + response.ReasonPhrase;
            }
            catch (Exception e)
            {
                error = e is TaskCanceledException ? "Request timeout" : "Cannot connect to destination host";
                text = "";
            }
        }

        public static string EscapeURL(string s)
        {
            return Uri.EscapeDataString(s ?? "").Replace("%20", "+");
        }
    }
}

namespace UnityEngine.SceneManagement
{
    using UnityEngine.Events;

    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        public static event UnityAction<Scene, Scene> activeSceneChanged;

        public static Scene GetActiveScene() { return new Scene { name = Runtime.ActiveScene }; }

        /// <summary>Loads at the end of the frame, as Unity does.</summary>
        public static void LoadScene(string sceneName) { Runtime.RequestScene(sceneName); }

        internal static void RaiseActiveSceneChanged(string from, string to)
        {
            activeSceneChanged?.Invoke(new Scene { name = from }, new Scene { name = to });
        }

        internal static void ClearHandlers() { activeSceneChanged = null; }
    }
}
