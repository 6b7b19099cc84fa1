using System;
using System.Collections.Generic;
using System.IO;

namespace FontEdit
{
    /// <summary>
    /// Reads and writes integer values in an INI file of "[section]" and "key=value" lines, with
    /// names compared without case. A missing file, section, key or number gives the default.
    /// SetIntValue writes the whole file at once and keeps the other sections and keys.
    /// </summary>
    public class CIniFile
    {
        string m_sPath;

        public CIniFile(string path)
        {
            m_sPath = path;
        }

        public int GetIntValue(string section, string key, int def)
        {
            List<string> lines = ReadLines();
            int end;
            int idx = FindKey(lines, section, key, out end);
            int value;

            if ((idx < 0) || !int.TryParse(lines[idx].Substring(lines[idx].IndexOf('=') + 1).Trim(), out value))
            {
                return def;
            }
            return value;
        }

        public void SetIntValue(string section, string key, int value)
        {
            List<string> lines = ReadLines();
            int end;
            int idx = FindKey(lines, section, key, out end);
            string str = key + "=" + value.ToString();

            if (idx >= 0)
            {
                lines[idx] = str;
            }
            else if (end >= 0)
            {
                lines.Insert(end, str);
            }
            else
            {
                lines.Add("[" + section + "]");
                lines.Add(str);
            }
            File.WriteAllLines(m_sPath, lines.ToArray());
        }

        private List<string> ReadLines()
        {
            if (!File.Exists(m_sPath))
            {
                return new List<string>();
            }
            return new List<string>(File.ReadAllLines(m_sPath));
        }

        /// <summary>
        /// Returns the line of key inside section, or -1. end is the line after the section's last
        /// entry, where a new key goes, or -1 when there is no such section.
        /// </summary>
        private static int FindKey(List<string> lines, string section, string key, out int end)
        {
            bool in_section = false;
            int nPos;

            end = -1;
            for (int i = 0; i < lines.Count; i++)
            {
                string str = lines[i].Trim();
                if (str.StartsWith("[") && str.EndsWith("]"))
                {
                    in_section = String.Equals(str.Substring(1, str.Length - 2).Trim(), section, StringComparison.OrdinalIgnoreCase);
                    if (in_section)
                    {
                        end = i + 1;
                    }
                    continue;
                }
                if (!in_section || (str.Length <= 0))
                {
                    continue;
                }
                end = i + 1;
                nPos = str.IndexOf('=');
                if ((nPos > 0) && String.Equals(str.Substring(0, nPos).Trim(), key, StringComparison.OrdinalIgnoreCase))
                {
                    return i;
                }
            }
            return -1;
        }
    }
}
