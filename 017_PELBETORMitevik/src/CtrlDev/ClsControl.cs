using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace PELBETOR.CtrlDev
{
    public static class CommonCtrl
    {
        /// <summary>Every editor inside the container, at any depth.</summary>
        public static List<Control> GetListBaseEditControl(Control container)
        {
            var lst = new List<Control>();
            foreach (Control c in container.Controls)
            {
                // The search stops at a BaseEdit, so controls inside an editor are never returned.
                if (c is BaseEdit) lst.Add(c);
                else lst.AddRange(GetListBaseEditControl(c));
            }
            return lst;
        }
    }

    public static class ClsControl
    {
        public static void SetReadOnly(bool readOnly, params Control[] controls)
        {
            // Controls that are not BaseEdit are ignored.
            foreach (var edit in controls.OfType<BaseEdit>()) edit.Properties.ReadOnly = readOnly;
        }

        public static void SetReadOnlyBaseEditContainerControl(bool readOnly, Control container)
        {
            SetReadOnly(readOnly, CommonCtrl.GetListBaseEditControl(container).ToArray());
        }
    }

    /// <summary>Enter in one of the controls moves the focus to the next one, in the given order.</summary>
    public class ClsDevPreviewKeyDown
    {
        private readonly Control[] controls;

        public ClsDevPreviewKeyDown(Control[] controls)
        {
            this.controls = controls;
            foreach (var c in controls)
            {
                // Marking Enter as an input key lets KeyDown receive it in controls that would
                // otherwise hand it to the form, for example to its AcceptButton.
                c.PreviewKeyDown += (sender, e) => { if (e.KeyCode == Keys.Enter) e.IsInputKey = true; };
                c.KeyDown += (sender, e) =>
                {
                    if (e.KeyCode != Keys.Enter) return;
                    int i = System.Array.IndexOf(this.controls, sender);
                    // The last control does not wrap to the first; there Enter is left unhandled.
                    if (i >= 0 && i < this.controls.Length - 1) { this.controls[i + 1].Focus(); e.Handled = true; }
                };
            }
        }
    }
}
