using System;
using System.Collections.Generic;
using System.IO;

namespace TELSAVO
{
    /// <summary>
    /// Reads and writes private profile (.ini style) files the way Windows does: [Section] headers
    /// and Key=Value lines, sections and keys matched without regard to case.
    /// </summary>
    public static class IniControl
    {
        /// <summary>The key's value, or "" when the file, the section or the key is missing.</summary>
        public static string getIni(string fileName, string section, string key)
        {
            if (!File.Exists(fileName))
                return "";
            List<string> lines = new List<string>(File.ReadAllLines(fileName, System.Text.Encoding.Default));
            int index = FindKey(lines, section, key);
            return index < 0 ? "" : lines[index].Substring(lines[index].IndexOf('=') + 1).Trim();
        }

        /// <summary>Sets the key's value, creating the file, the section or the key as needed.</summary>
        public static void setIni(string fileName, string section, string key, string value)
        {
            List<string> lines = File.Exists(fileName)
                ? new List<string>(File.ReadAllLines(fileName, System.Text.Encoding.Default))
                : new List<string>();
            string entry = key + "=" + value;
            int index = FindKey(lines, section, key);
            if (index >= 0)
            {
                lines[index] = entry;
            }
            else
            {
                int start = FindSection(lines, section);
                if (start < 0)
                {
                    lines.Add("[" + section + "]");
                    lines.Add(entry);
                }
                else
                {
                    // After the section's last key, before any blank lines that end it.
                    int end = start + 1;
                    while (end < lines.Count && !IsSection(lines[end]))
                        end++;
                    while (end > start + 1 && lines[end - 1].Trim().Length == 0)
                        end--;
                    lines.Insert(end, entry);
                }
            }
            File.WriteAllLines(fileName, lines.ToArray(), System.Text.Encoding.Default);
        }

        private static bool IsSection(string line)
        {
            line = line.Trim();
            return line.StartsWith("[") && line.EndsWith("]");
        }

        private static int FindSection(List<string> lines, string section)
        {
            for (int i = 0; i < lines.Count; i++)
                if (IsSection(lines[i]) && string.Equals(lines[i].Trim().Trim('[', ']').Trim(), section, StringComparison.OrdinalIgnoreCase))
                    return i;
            return -1;
        }

        private static int FindKey(List<string> lines, string section, string key)
        {
            int start = FindSection(lines, section);
            if (start < 0)
                return -1;
            for (int i = start + 1; i < lines.Count && !IsSection(lines[i]); i++)
            {
                int equals = lines[i].IndexOf('=');
                if (equals > 0 && string.Equals(lines[i].Substring(0, equals).Trim(), key, StringComparison.OrdinalIgnoreCase))
                    return i;
            }
            return -1;
        }
    }
}
