using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PELBETOR.Common;

namespace PELBETOR.Forms.SelectItem
{
    /// <summary>How the pick dialog behaves.</summary>
    public class Option
    {
        public bool AllowMutiSelect { get; set; }
        public bool ShowFilter { get; set; } = true;
        public string TextForm { get; set; } = "Chọn";
    }

    /// <summary>
    /// A dialog that lists the items of a list (one column per property, captioned by its Display
    /// name) and returns the picked item, or with AllowMutiSelect the list of picked items; null
    /// when cancelled.
    /// </summary>
    public static class ClsSelectItem
    {
        public static object ShowDialogSelectOneItem(IList items, string textForm, Form owner)
        {
            return items.ShowDialogByOption(owner, new Option { TextForm = textForm });
        }

        /// <summary>
        /// A null list gives null, the same as cancelling.
        /// </summary>
        public static object ShowDialogByOption(this IList items, Form owner, Option option)
        {
            if (items == null) return null;
            var all = items.Cast<object>().ToList();
            // The element type comes from the generic argument, else from the first item, else
            // object. List<DMThuoc> gives DMThuoc even when empty. An empty non-generic list gives
            // object: no captions, and multi-select returns a List<object>.
            var elementType = items.GetType().IsGenericType ? items.GetType().GetGenericArguments()[0] : all.FirstOrDefault()?.GetType() ?? typeof(object);
            using (var form = new Form { Name = "XFrmSelectItem", Text = option.TextForm, Size = new Size(800, 500), StartPosition = FormStartPosition.CenterParent })
            {
                var txtFilter = new TextBox { Name = "txtFilter", Dock = DockStyle.Top, Visible = option.ShowFilter };
                var grid = new DataGridView
                {
                    Name = "grid", Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, MultiSelect = option.AllowMutiSelect,
                    SelectionMode = DataGridViewSelectionMode.FullRowSelect, DataSource = all
                };
                var pnl = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
                var btnThoat = new Button { Name = "btnThoat", Text = "Đóng", DialogResult = DialogResult.Cancel };
                var btnChon = new Button { Name = "btnChon", Text = "Chọn", DialogResult = DialogResult.OK };
                pnl.Controls.AddRange(new Control[] { btnThoat, btnChon });
                // The grid is added first so that the filter and the button bar claim their edges
                // before Fill takes the rest.
                form.Controls.AddRange(new Control[] { grid, txtFilter, pnl });
                form.AcceptButton = btnChon;
                form.CancelButton = btnThoat;
                // Runs after every rebinding, so captions survive filtering.
                grid.DataBindingComplete += (sender, e) =>
                {
                    foreach (DataGridViewColumn col in grid.Columns)
                    {
                        var display = elementType.GetProperty(col.DataPropertyName)?.GetCustomAttributes(typeof(DisplayAttribute), true).Cast<DisplayAttribute>().FirstOrDefault();
                        if (display?.Name != null) col.HeaderText = display.Name;
                    }
                };
                txtFilter.TextChanged += (sender, e) =>
                {
                    string text = txtFilter.Text.Trim().ToLower();
                    // Matches any non-indexed property's text, case-insensitively; an empty filter
                    // shows every item again. Each change binds a new list, so the selection
                    // resets.
                    grid.DataSource = all.Where(x => text.IsEmpty() || elementType.GetProperties()
                        .Any(p => p.GetIndexParameters().Length == 0 && (p.GetValue(x, null)?.ToString() ?? "").ToLower().Contains(text))).ToList();
                };
                // A double-click on the header row (RowIndex -1) is ignored.
                grid.CellDoubleClick += (sender, e) => { if (e.RowIndex >= 0) form.DialogResult = DialogResult.OK; };
                if (form.ShowDialog(owner) != DialogResult.OK) return null;
                // Rows come back in grid order, not in the order they were clicked.
                var picked = grid.SelectedRows.Cast<DataGridViewRow>().OrderBy(x => x.Index).Select(x => x.DataBoundItem).ToList();
                // With no selected row, the current row counts as picked.
                if (picked.Count == 0 && grid.CurrentRow != null) picked.Add(grid.CurrentRow.DataBoundItem);
                if (!option.AllowMutiSelect) return picked.FirstOrDefault();
                // Multi-select returns a typed List<T>, empty when nothing was picked; single
                // select then returns null.
                var list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(elementType));
                picked.ForEach(x => list.Add(x));
                return list;
            }
        }
    }
}
