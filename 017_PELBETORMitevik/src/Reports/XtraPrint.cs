using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using PELBETOR.Common;
using XRMitevik;

namespace PELBETOR.Model.Printer
{
    /// <summary>
    /// Prints an object on one of its reports: the preview shows the report the user picks, filled
    /// from the object (and its QR image), and In returns true. Stand-in for the report renderer:
    /// In does not reach a printer, and the report designer shows the report's bound fields.
    /// </summary>
    public class XtraPrint
    {
        private readonly Form owner;
        private readonly XtraReport[] reports;

        public XtraPrint(Form owner, params XtraReport[] reports)
        {
            this.owner = owner;
            this.reports = reports;
        }

        public void Preview(object data) => ShowPreview(data, "Xem trước");

        /// <summary>True when the user printed from the preview.</summary>
        public bool PreviewByClickPrint(object data) => ShowPreview(data, "Xem trước - In");

        private bool ShowPreview(object data, string text)
        {
            using (var form = new Form { Name = "XFrmPrintPreview", Text = text, Size = new Size(700, 600), StartPosition = FormStartPosition.CenterParent })
            {
                var cboReport = new ComboBox { Name = "cboReport", Dock = DockStyle.Top, DropDownStyle = ComboBoxStyle.DropDownList };
                var txtPage = new TextBox { Name = "txtPage", Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Font = new Font(FontFamily.GenericMonospace, 10) };
                var picQR = new PictureBox { Name = "picQR", Dock = DockStyle.Right, Width = 160, SizeMode = PictureBoxSizeMode.Zoom, Image = data.GetValueProperty("QR") as Image };
                var pnl = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
                var btnThoat = new Button { Name = "btnThoat", Text = "Đóng", DialogResult = DialogResult.Cancel };
                var btnIn = new Button { Name = "btnIn", Text = "In", DialogResult = DialogResult.OK };
                pnl.Controls.AddRange(new Control[] { btnThoat, btnIn });
                form.Controls.AddRange(new Control[] { txtPage, picQR, cboReport, pnl });
                cboReport.Items.AddRange(reports.OfType<XRPhieu>().Select(x => x.Title + " (" + x.Kho + ")").ToArray());
                cboReport.SelectedIndexChanged += (sender, e) =>
                {
                    var report = (XRPhieu)reports[cboReport.SelectedIndex];
                    report.DataSource = data;
                    txtPage.Text = report.Render(data);
                };
                if (cboReport.Items.Count > 0) cboReport.SelectedIndex = 0;
                return form.ShowDialog(owner) == DialogResult.OK;
            }
        }

        public void ShowDesign()
        {
            var lines = reports.OfType<XRPhieu>().Select(x => x.Title + " (" + x.Kho + ")\r\n" + string.Join("\r\n", x.Fields.Select(y => "    " + y.Key + " = [" + y.Value + "]")));
            XMsgBox.Info(string.Join("\r\n\r\n", lines), owner);
        }
    }
}
