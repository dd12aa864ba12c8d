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
            SortedList<int, DataGridViewColumn> ordered = new SortedList<int, DataGridViewColumn>();
            foreach (string entry in Settings.GetValue(key, "").Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] value = entry.Split(',');
                DataGridViewColumn column = grid.Columns[value[0]];
                if (column == null)
                    continue;
                column.Width = int.Parse(value[2]);
                column.Visible = bool.Parse(value[3]);
                ordered[int.Parse(value[1])] = column;
            }
            // The columns are added again in the saved display order; setting DisplayIndex one
            // column at a time does not give the same order on Mono.
            if (ordered.Count != grid.Columns.Count)
                return;
            grid.Columns.Clear();
            grid.Columns.AddRange(new List<DataGridViewColumn>(ordered.Values).ToArray());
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
