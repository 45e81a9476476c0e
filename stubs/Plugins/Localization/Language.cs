// Stand-in for the game's localization plugin (not the real one): Language.Get(key) gives the English text of
// the key from Language/en.txt (key=value lines) next to the game's assembly; any other key comes back as itself.
using System.Collections.Generic;
using System.IO;
using System.Linq;

public static class Language
{
    static Dictionary<string, string> _texts;

    public static string Get(string key)
    {
        if (_texts == null)
        {
            string file = Path.Combine(Path.GetDirectoryName(typeof(Language).Assembly.Location), "Language", "en.txt");
            _texts = File.ReadAllLines(file).Select(line => line.Split('=', 2)).ToDictionary(pair => pair[0], pair => pair[1]);
        }
        string text;
        return _texts.TryGetValue(key, out text) ? text : key;
    }
}
