// for core: PELBETOR.Common extension methods that XControl calls and 005_PELBETOR does not hold yet.
// The lead moves each one into PELBETOR.Common (005_PELBETOR/src/Common) and deletes it here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace PELBETOR.Common
{
    public static class Pending_CoreXControl
    {
        /// <summary>The enum value as a number equals i.</summary>
        public static bool eqInt(this Enum value, int i) => Convert.ToInt32(value) == i;

        /// <summary>The enum value is not its type's default (0).</summary>
        public static bool IsNotDefault(this Enum value) => Convert.ToInt32(value) != 0;

        public static bool IsTrueExistFile(this string path) => !string.IsNullOrEmpty(path) && File.Exists(path);

        public static bool IsTrueExistDir(this string path) => !string.IsNullOrEmpty(path) && Directory.Exists(path);

        public static string GetFileName(this string path) => Path.GetFileName(path);

        /// <summary>Opens a file dialog starting at initialPath; the chosen path, or "" when cancelled.</summary>
        public static string showChooseFileDialog(this string initialPath)
        {
            using (var dialog = new OpenFileDialog())
            {
                if (!string.IsNullOrEmpty(initialPath) && Directory.Exists(initialPath)) dialog.InitialDirectory = initialPath;
                return dialog.ShowDialog() == DialogResult.OK ? dialog.FileName : "";
            }
        }

        /// <summary>The items of a list (or of a DataTable's rows) as objects.</summary>
        public static List<object> toListObject(this object source)
        {
            if (source is System.Data.DataTable table) return table.Rows.Cast<object>().ToList();
            return source is IEnumerable items && !(source is string) ? items.Cast<object>().ToList() : new List<object>();
        }
    }
}
