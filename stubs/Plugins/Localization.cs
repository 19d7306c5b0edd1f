// Stand-in for the SmartLocalization plug-in: the language manager reads the game's language
// files (Resources/Localization/<code>.txt beside the game, or the folder the setting
// LANGUAGE_DIR names), one "key=value" line a text, "\n" for a line break.
using System;
using System.Collections.Generic;
using System.IO;
using UnityHost;

namespace SmartLocalization
{
    public delegate void ChangeLanguageEventHandler(LanguageManager thisLanguageManager);

    public class LanguageManager
    {
        static LanguageManager instance;
        readonly Dictionary<string, string> texts = new Dictionary<string, string>();

        public event ChangeLanguageEventHandler OnChangeLanguage;

        public string LoadedLanguage { get; private set; }

        public static LanguageManager Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new LanguageManager();
                    instance.Load("en");
                }
                return instance;
            }
        }

        public static bool HasInstance { get { return instance != null; } }

        /// <summary>Host: forgets the loaded language, as a new run of the game would.</summary>
        public static void Reset() { instance = null; }

        public static string Folder
        {
            get
            {
                return Environment.GetEnvironmentVariable("LANGUAGE_DIR")
                    ?? Path.Combine(AppContext.BaseDirectory, "Resources", "Localization");
            }
        }

        bool Load(string languageCode)
        {
            string file = Path.Combine(Folder, languageCode + ".txt");
            if (!File.Exists(file))
            {
                Runtime.Print("LanguageManager: no language file " + file);
                return false;
            }
            texts.Clear();
            foreach (string line in File.ReadAllLines(file))
            {
                int cut = line.IndexOf('=');
                if (cut <= 0 || line.StartsWith("#")) continue;
                texts[line.Substring(0, cut).Trim()] = line.Substring(cut + 1).Replace("\\n", "\n");
            }
            LoadedLanguage = languageCode;
            return true;
        }

        /// <summary>Loads the language and tells the listeners, unless it is the one already loaded.</summary>
        public void ChangeLanguage(string languageCode)
        {
            if (languageCode == LoadedLanguage || !Load(languageCode)) return;
            OnChangeLanguage?.Invoke(this);
        }

        /// <summary>The text of a key in the loaded language; a missing key gives the key itself.</summary>
        public string GetTextValue(string key)
        {
            if (key != null && texts.TryGetValue(key, out string value)) return value;
            Runtime.Print("LanguageManager: no text for key '" + key + "' in " + LoadedLanguage);
            return key;
        }
    }
}
