// Stand-in for CommonAPI, the shared library of the factory test suite that KeyTest loads from its
// Common folder. It holds only the three members that KeyTest calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace CommonAPI
{
    public static class Common
    {
        /// <summary>
        /// Adds a label with the form's title at the given bounds.
        /// </summary>
        public static void AddLabel(Form form, int x, int y, int width, int height)
        {
            Label label = new Label();
            label.Text = form.Text;
            label.SetBounds(x, y, width, height);
            form.Controls.Add(label);
        }

        /// <summary>
        /// Reads a decimal Win32 colour number, 0x00BBGGRR, so "255" is red.
        /// </summary>
        public static Color GetColor(string sColor)
        {
            return ColorTranslator.FromWin32(Convert.ToInt32(sColor));
        }

        /// <summary>
        /// Sets key=value under [section] in an INI-style file, creating the file, the section or
        /// the key where missing, and keeping every other line.
        /// </summary>
        public static void WriteLogFile(string sFile, string sSection, string sKey, string sValue)
        {
            List<string> lines = File.Exists(sFile) ? new List<string>(File.ReadAllLines(sFile)) : new List<string>();
            string sEntry = sKey + "=" + sValue;
            int start = lines.FindIndex(l => l.Trim().Equals("[" + sSection + "]", StringComparison.OrdinalIgnoreCase));
            if (start < 0)
            {
                lines.Add("[" + sSection + "]");
                lines.Add(sEntry);
            }
            else
            {
                int end = start + 1;
                while (end < lines.Count && !lines[end].TrimStart().StartsWith("["))
                {
                    end++;
                }
                int found = lines.FindIndex(start + 1, end - start - 1, l => l.Split('=')[0].Trim().Equals(sKey, StringComparison.OrdinalIgnoreCase));
                if (found >= 0)
                {
                    lines[found] = sEntry;
                }
                else
                {
                    lines.Insert(end, sEntry);
                }
            }
            File.WriteAllLines(sFile, lines);
        }
    }
}
