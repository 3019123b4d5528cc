// Stand-in of Office's core type library (Microsoft.Office.Core): the ribbon interfaces that the host
// implements, the enumerations that the add-in names and the file picker dialog.
using System.Collections.Generic;

namespace Microsoft.Office.Core
{
    public interface IRibbonExtensibility
    {
        string GetCustomUI(string RibbonID);
    }

    public interface IRibbonUI
    {
        void InvalidateControl(string ControlID);
    }

    public interface IRibbonControl
    {
        string Id { get; }
    }

    public enum MsoTriState { msoFalse, msoTrue }

    public enum MsoShapeType { msoAutoShape, msoPlaceholder }

    public enum MsoAutoShapeType { msoShapeRectangle }

    public enum MsoZOrderCmd { msoBringToFront }

    public enum MsoFileDialogType { msoFileDialogFilePicker }

    public class FileDialogFilters
    {
        internal readonly List<string[]> filters = new List<string[]>();

        public void Clear()
        {
            filters.Clear();
        }

        public void Add(string Description, string Extensions, object Position)
        {
            filters.Add(new string[] { Description, Extensions });
        }
    }

    public class FileDialogSelectedItems
    {
        internal readonly List<string> items = new List<string>();

        public int Count { get { return items.Count; } }

        /// <summary>1-based, as Office's collections are.</summary>
        public string Item(int Index)
        {
            return items[Index - 1];
        }
    }

    /// <summary>
    /// The file picker: Show() lets the user pick in a Windows Forms OpenFileDialog built from the
    /// settings. A test sets PresetAnswer to the file to pick (empty: the user cancels) instead.
    /// </summary>
    public class FileDialog
    {
        public readonly FileDialogFilters Filters = new FileDialogFilters();
        public readonly FileDialogSelectedItems SelectedItems = new FileDialogSelectedItems();
        public string Title = string.Empty;
        public string ButtonName = string.Empty;
        public string InitialFileName = string.Empty;
        public bool AllowMultiSelect;
        public string PresetAnswer;

        /// <summary>Returns -1 when a file was picked, 0 on cancel.</summary>
        public int Show()
        {
            SelectedItems.items.Clear();
            if (PresetAnswer != null)
            {
                if (PresetAnswer.Length > 0)
                    SelectedItems.items.Add(PresetAnswer);
                return SelectedItems.Count > 0 ? -1 : 0;
            }
            using (System.Windows.Forms.OpenFileDialog dialog = new System.Windows.Forms.OpenFileDialog())
            {
                List<string> filter = new List<string>();
                foreach (string[] f in Filters.filters)
                    filter.Add(f[0] + "|" + f[1]);
                dialog.Filter = string.Join("|", filter);
                dialog.Title = Title;
                dialog.Multiselect = AllowMultiSelect;
                string folder = InitialFileName.Replace('\\', System.IO.Path.DirectorySeparatorChar);
                if (System.IO.Directory.Exists(folder))
                    dialog.InitialDirectory = folder;
                if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    SelectedItems.items.AddRange(dialog.FileNames);
            }
            return SelectedItems.Count > 0 ? -1 : 0;
        }
    }
}
