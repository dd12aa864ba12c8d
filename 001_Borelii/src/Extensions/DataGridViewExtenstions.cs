using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Borelii.Extensions
{
    /// <summary>
    /// Keeps a grid's column layout in Settings under a key, one "name,displayIndex,width,visible"
    /// entry per column, separated by ';'.
    /// </summary>
    public static class DataGridViewExtenstions
    {
        public static void LoadConfiguration(DataGridView grid, string key)
        {
            List<string[]> entries = new List<string[]>();
            foreach (string entry in Settings.GetValue(key, "").Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                entries.Add(entry.Split(','));
            // Display indexes are set in ascending order, so each column lands where it was saved.
            entries.Sort((a, b) => int.Parse(a[1]).CompareTo(int.Parse(b[1])));
            foreach (string[] entry in entries)
            {
                DataGridViewColumn column = grid.Columns[entry[0]];
                if (column == null)
                    continue;
                column.DisplayIndex = int.Parse(entry[1]);
                column.Width = int.Parse(entry[2]);
                column.Visible = bool.Parse(entry[3]);
            }
        }

        public static void SaveConfiguration(DataGridView grid, string key)
        {
            List<string> entries = new List<string>();
            foreach (DataGridViewColumn column in grid.Columns)
                entries.Add(column.Name + "," + column.DisplayIndex + "," + column.Width + "," + column.Visible);
            Settings.SetValue(key, string.Join(";", entries.ToArray()));
            Settings.Update();
        }
    }
}
