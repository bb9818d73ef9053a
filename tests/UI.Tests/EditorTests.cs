using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Xunit;

namespace UI.Tests
{
    /// <summary>Editors as the forms set them up (run under Xvfb).</summary>
    public class EditorTests
    {
        [Fact]
        public void LookUpEdit_shows_the_display_member_set_after_its_data_source()
        {
            var table = new DataTable();
            table.Columns.Add("mabs");
            table.Columns.Add("tenbs");
            table.Rows.Add("BS1", "Lê Văn Tâm");
            using (var form = new Form { ShowInTaskbar = false })
            {
                var edit = new LookUpEdit();
                form.Controls.Add(edit);
                form.Show();
                edit.Properties.DataSource = table;
                edit.Properties.DisplayMember = "tenbs";
                edit.Properties.ValueMember = "mabs";
                edit.EditValue = "BS1";
                Application.DoEvents();
                Assert.Equal("Lê Văn Tâm", edit.Text);
            }
        }
    }
}
