using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.BandedGrid;
using PELBETOR.Common.Gas;
using System;
using System.Collections.Generic;
using System.Diagnostics;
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
    }
}
