/*
 * Loads number-keyed strings from the Strings text resource on the first call and caches them for
 * the run; an unknown id returns the id in brackets, so 371 would show as [371].
 */
using System.Collections.Generic;
using UnityEngine;

public static class i18n
{
    private static Dictionary<int, string> strings;

    public static string GetString(int id)
    {
        if (strings == null)
        {
            strings = new Dictionary<int, string>();
            TextAsset asset = Resources.Load("Strings") as TextAsset;
            foreach (string line in asset.text.Split('\n'))
            {
                int tab = line.IndexOf('\t');
                int key;
                if (tab > 0 && int.TryParse(line.Substring(0, tab), out key))
                {
                    // Lines need a numeric key before the tab, and a repeated key overwrites the
                    // earlier one. A trailing carriage return from CRLF files is cut, and each
                    // backslash-n pair becomes a real newline.
                    strings[key] = line.Substring(tab + 1).TrimEnd('\r').Replace("\\n", "\n");
                }
            }
        }
        string text;
        return strings.TryGetValue(id, out text) ? text : "[" + id + "]";
    }
}
