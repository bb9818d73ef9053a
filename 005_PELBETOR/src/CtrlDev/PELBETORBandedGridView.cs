using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.BandedGrid;
using PELBETOR.Common.Gas;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;

namespace PELBETOR.CtrlDev
{
    /// <summary>
    /// Lưới có nhóm cột (band): mỗi AddGridBand thêm một band với các cột {tiêu đề, tên trường};
    /// showTo đặt lưới phủ kín control cha.
    /// </summary>
    public class PELBETORBandedGridView
    {
        readonly object dataSource;
        public GridControl GridControl { get; } = new GridControl { Dock = DockStyle.Fill };
        public BandedGridView BandedView { get; } = new BandedGridView();

        public PELBETORBandedGridView(object dataSource)
        {
            this.dataSource = dataSource;
            BandedView.GridControl = GridControl;
            BandedView.OptionsBehavior.Editable = false;
            BandedView.OptionsView.ColumnAutoWidth = false;
        }

        /// <summary>columns: mỗi phần tử là {tiêu đề cột, tên trường}; tiêu đề rỗng thì lấy tiêu đề band.</summary>
        public GridBand AddGridBand(string caption, List<string>[] columns)
        {
            try
            {
                var band = new GridBand { Caption = caption, Name = "band" + BandedView.Bands.Count };
                BandedView.Bands.Add(band);
                foreach (var column in columns)
                {
                    var col = new BandedGridColumn
                    {
                        Caption = string.IsNullOrEmpty(column[0]) ? caption : caption + " - " + column[0],
                        FieldName = column[1],
                        Name = "col" + column[1],
                    };
                    band.Columns.Add(col);
                    BandedView.Columns.Add(col);
                    col.Visible = true;
                }
                return band;
            }
            catch (Exception ex) { throw CommonMethod.LogException(ex, new StackFrame().GetMethod(), caption); }
        }

        public void showTo(Control parentControl)
        {
            parentControl.Controls.Clear();
            parentControl.Controls.Add(GridControl);
            GridControl.MainView = BandedView;
            GridControl.DataSource = dataSource;
            BandedView.BestFitColumns();
        }

        /// <summary>showTo với numLeft cột đầu cố định bên trái.</summary>
        public void showToFixLeft(Control parentControl, int numLeft) => showToFixLeftRight(parentControl, numLeft, 0);

        /// <summary>showTo với numLeft cột đầu cố định bên trái và numRight cột cuối cố định bên phải.</summary>
        public void showToFixLeftRight(Control parentControl, int numLeft, int numRight)
        {
            showTo(parentControl);
            var columns = BandedView.Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList();
            foreach (var col in columns.Take(numLeft)) col.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            foreach (var col in columns.Skip(Math.Max(numLeft, columns.Count - numRight))) col.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Right;
        }
    }
}
