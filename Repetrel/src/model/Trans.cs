using System;
using System.Collections.Generic;
using System.IO;

namespace Repetrel.model
{
    /// <summary>
    /// One language: the texts of a translation file, by key.
    /// </summary>
    public class Translation
    {
        public string language;
        public Dictionary<string, string> texts = new Dictionary<string, string>();

        /// <summary>
        /// Reads a translation file: one "KEY=text" a line; the key LANGUAGE names the language,
        /// else the file name does. "\n" in a text stands for a line break.
        /// </summary>
        public Translation(string file)
        {
            language = Path.GetFileNameWithoutExtension(file);
            foreach (string line in File.ReadAllLines(file))
            {
                int equals = line.IndexOf('=');
                if (equals <= 0 || line.StartsWith("#")) continue;
                string key = line.Substring(0, equals).Trim();
                string text = line.Substring(equals + 1).Trim().Replace("\\n", Environment.NewLine);
                if (key == "LANGUAGE") language = text;
                else texts[key] = text;
            }
        }
    }

    /// <summary>
    /// The translations found in a folder; T gives the text of a key in the active one.
    /// </summary>
    public class Trans
    {
        public static Trans trans;
        public static Translation active;
        public Dictionary<string, Translation> translations = new Dictionary<string, Translation>();

        public Trans(string folder)
        {
            trans = this;
            active = null;
            if (Directory.Exists(folder))
            {
                foreach (string file in Directory.GetFiles(folder, "*.txt"))
                {
                    Translation translation = new Translation(file);
                    translations[translation.language] = translation;
                }
            }
            // English is active until a language is chosen; else the first one found.
            foreach (Translation translation in translations.Values)
            {
                if (active == null || translation.language == "English") active = translation;
            }
        }

        /// <summary>
        /// The text of key in the active language, or the key itself where there is none.
        /// </summary>
        public static string T(string key)
        {
            string text;
            if (active != null && active.texts.TryGetValue(key, out text)) return text;
            return key;
        }
    }
}

namespace Repetrel
{
    /// <summary>
    /// Raised when the user picks another language.
    /// </summary>
    public delegate void languageChangedEvent();
}
