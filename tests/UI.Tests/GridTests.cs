using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace UI.Tests
{
    /// <summary>The grid as the forms bind it (run under Xvfb).</summary>
    public class GridTests
    {
        public class Row { public string sohd { get; set; } }

        static List<Row> Rows(int n)
        {
            var rows = new List<Row>();
            for (int i = 0; i < n; i++) rows.Add(new Row { sohd = "HD" + i });
            return rows;
        }

        [Fact]
        public void Rebind_to_a_shorter_list_moves_the_focus_to_a_valid_row()
        {
            using (var form = new Form { ShowInTaskbar = false })
            {
                var grid = new GridControl { Dock = DockStyle.Fill };
                var view = new GridView();
                grid.MainView = view;
                form.Controls.Add(grid);
                form.Show();
                grid.DataSource = Rows(3);
                Application.DoEvents();
                view.FocusedRowHandle = 2;
                grid.DataSource = Rows(1);
                Application.DoEvents();
                Assert.Equal(0, view.FocusedRowHandle);
                Assert.Equal("HD0", view.GetFocusedRowCellValue("sohd"));
            }
        }

        [Fact]
        public void RowCount_counts_the_filtered_rows_when_no_column_is_visible()
        {
            using (var form = new Form { ShowInTaskbar = false })
            {
                var grid = new GridControl();
                var view = new GridView();
                grid.MainView = view;
                form.Controls.Add(grid);
                form.Show();
                var table = new System.Data.DataTable();
                table.Columns.Add("sohd");
                foreach (var r in Rows(3)) table.Rows.Add(r.sohd);
                grid.DataSource = table;
                foreach (var c in view.Columns) c.Visible = false;
                view.ActiveFilterString = "sohd <> 'HD1'";
                Assert.Equal(2, view.RowCount);
            }
        }
    }
}
