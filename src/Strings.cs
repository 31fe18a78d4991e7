/*
 * Loads the UI text table on the first GetText call and keeps it for the life of the process.
 * Truncate is a separate helper that cuts a string to a given length.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace BFDX.PO.UIText
{
}

/// <summary>
/// UI texts by number, read once from UIText.txt (lines "id=text") in the program's folder; a
/// missing file or id gives null.
/// </summary>
internal static class Strings
{
    private static Dictionary<int, string> texts;

    public static string GetText(int id)
    {
        if (texts == null)
        {
            // A missing file stores an empty dictionary, so the file is never looked for again and
            // every id then gives null.
            texts = Load();
        }
        string text;
        if (texts.TryGetValue(id, out text))
        {
            return text;
        }
        return null;
    }

    public static string Truncate(string text, int length)
    {
        // Text at or under the limit is returned unchanged; a null text throws
        // NullReferenceException.
        if (text.Length > length)
        {
            return text.Substring(0, length);
        }
        return text;
    }

    private static Dictionary<int, string> Load()
    {
        Dictionary<int, string> result = new Dictionary<int, string>();
        string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UIText.txt");
        if (File.Exists(path))
        {
            foreach (string line in File.ReadAllLines(path, Encoding.UTF8))
            {
                int split = line.IndexOf('=');
                int id;
                // split > 0 skips lines with no '=' or an empty id. "12=a=b" stores "a=b" under
                // 12, and a later line with the same id overwrites it.
                if (split > 0 && int.TryParse(line.Substring(0, split), out id))
                {
                    result[id] = line.Substring(split + 1);
                }
            }
        }
        return result;
    }
}
