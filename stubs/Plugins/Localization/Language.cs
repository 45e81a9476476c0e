// Stand-in for the game's localization plugin (not the real one): Language.Get(key) gives the English text of
// the key from Language/en.txt (key=value lines) next to the game's assembly; any other key comes back as itself.
using System.Collections.Generic;
using System.IO;

public static class Language
{
    static Dictionary<string, string> _texts;

    public static string Get(string key)
    {
        if (_texts == null)
        {
            _texts = new Dictionary<string, string>();
            string file = Path.Combine(Path.GetDirectoryName(typeof(Language).Assembly.Location), "Language", "en.txt");
            foreach (string line in File.ReadAllLines(file))
            {
                int eq = line.IndexOf('=');
                if (eq > 0)
                    _texts[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
            }
        }
        string text;
        return _texts.TryGetValue(key, out text) ? text : key;
    }
}
