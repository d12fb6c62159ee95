/*
 * Reads and writes single values in INI-style text files in the program's base directory, matching
 * [section] headers and key=value lines after trimming and ignoring case. GetFromIni scans the
 * lines and returns the first matching key under any header with the section's name. WriteToIni
 * loads every line, then either replaces the key's line in place or inserts a new line, and
 * rewrites the whole file. Both resolve the name through IniPath, so a rooted file name is used as
 * it is.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace _ZALVENIX
{
    /// <summary>
    /// INI files beside the program: [section] lines and key=value lines.
    /// </summary>
    public static class MainClass
    {
        private static string IniPath(string fileName)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, fileName);
        }

        /// <summary>
        /// The value of key in [section], trimmed; "" when the file, section or key is missing.
        /// </summary>
        public static string GetFromIni(string section, string key, string fileName)
        {
            string path = IniPath(fileName);
            if (!File.Exists(path)) return "";
            bool inSection = false;
            foreach (string line in File.ReadAllLines(path))
            {
                string s = line.Trim();
                if (s.StartsWith("[") && s.EndsWith("]"))
                {
                    // A header for any other section switches inSection off, so a section that
                    // appears twice is searched in both places.
                    inSection = string.Equals(s.Substring(1, s.Length - 2).Trim(), section, StringComparison.OrdinalIgnoreCase);
                    continue;
                }
                int eq = s.IndexOf('=');
                // eq > 0 skips lines without '=' and lines that begin with it. The value keeps any
                // later '=', so the line "a=b=c" gives "b=c" for key a.
                if (inSection && eq > 0 && string.Equals(s.Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase))
                    return s.Substring(eq + 1).Trim();
            }
            return "";
        }

        /// <summary>
        /// Sets key=value in [section], adding the key, the section or the file where missing.
        /// </summary>
        public static bool WriteToIni(string section, string key, string value, string fileName)
        {
            try
            {
                string path = IniPath(fileName);
                List<string> lines = File.Exists(path) ? new List<string>(File.ReadAllLines(path)) : new List<string>();
                int sectionAt = -1, end = lines.Count;
                for (int i = 0; i < lines.Count; i++)
                {
                    string s = lines[i].Trim();
                    if (s.StartsWith("[") && s.EndsWith("]"))
                    {
                        // The first header after the matched one ends the section, so only the
                        // first section with that name is ever updated.
                        if (sectionAt >= 0) { end = i; break; }
                        if (string.Equals(s.Substring(1, s.Length - 2).Trim(), section, StringComparison.OrdinalIgnoreCase)) sectionAt = i;
                        continue;
                    }
                    int eq = s.IndexOf('=');
                    if (sectionAt >= 0 && eq > 0 && string.Equals(s.Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase))
                    {
                        // The line is rewritten from the caller's key and value, so the old
                        // spacing and key casing are lost.
                        lines[i] = key + "=" + value;
                        File.WriteAllLines(path, lines);
                        return true;
                    }
                }
                if (sectionAt < 0)
                {
                    lines.Add("[" + section + "]");
                    end = lines.Count;
                }
                else
                {
                    // after the last non-empty line of the section
                    while (end > sectionAt + 1 && lines[end - 1].Trim() == "") end--;
                }
                // Example: for the lines [A], x=1, blank, [B], end starts at 3 and is trimmed back
                // to 2, so the key goes after x=1. A new section is appended, so its key becomes
                // the last line.
                lines.Insert(end, key + "=" + value);
                File.WriteAllLines(path, lines);
                return true;
            }
            catch (Exception)
            {
                // Any exception, such as an I/O or access error, becomes false instead of
                // propagating.
                return false;
            }
        }
    }
}
