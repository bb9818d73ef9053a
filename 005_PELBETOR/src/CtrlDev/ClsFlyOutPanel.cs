using DevExpress.Utils;
using System.Windows.Forms;

namespace PELBETOR.CtrlDev
{
    public static class ClsFlyOutPanel
    {
        /// <summary>
        /// Panel bật lên chứa control (tạo mới khi flyoutPanel null); control phủ kín panel và panel lấy
        /// kích thước của control. vertIndent &gt;= 0 là khoảng cách từ mép trên control chủ.
        /// </summary>
        public static FlyoutPanel CreateFlyoutPanelBy(FlyoutPanel flyoutPanel, Control control, int vertIndent)
        {
            if (flyoutPanel == null) flyoutPanel = new FlyoutPanel();
            flyoutPanel.Controls.Clear();
            flyoutPanel.Size = control.Size;
            control.Dock = DockStyle.Fill;
            flyoutPanel.Controls.Add(control);
            if (vertIndent >= 0) flyoutPanel.Options.VertIndent = vertIndent;
            return flyoutPanel;
        }
    }
}
