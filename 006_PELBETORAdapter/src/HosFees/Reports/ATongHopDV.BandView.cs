/*
 * Builds a banded grid summarising fee collections and shows it inside a given parent control. The
 * public DataToBandView checks the source. A DataTable goes to the private overload, which lays
 * out bands from the table's own columns. Any other source gets a fixed set of bands over TongHop
 * members. Both layouts read the class's vLoaiTongHop setting to choose the leading "Nội dung thu"
 * band, and the fixed layout also reads vTheHien. Each band takes a title and a list of
 * caption/field pairs, one pair per column under it.
 */
using PELBETOR.Common;
using PELBETOR.CtrlDev;
using PELBETOR.Entity.Enum.HosFees.Reports.TongHopDV;
using PELBETOR.Entity.HosFees.Reports.TongHopDV;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;


namespace PELBETOR.Adapter.HosFees.Reports
{
    public partial class ATongHopDV
    {
        #region DataToBandView
        public void DataToBandView(Control pParentControl, object objDataSource)
        {
            // A null source fails this test and falls to the fixed layout below, as does any
            // source that is not a DataTable.
            if (objDataSource.IsNotNull() && objDataSource.IsTypeOf2<System.Data.DataTable>())
            {
                DataToBandView(pParentControl, objDataSource.CastToModel<System.Data.DataTable>());
            }
            else
            {
                PELBETORBandedGridView gridNDThu = new PELBETORBandedGridView(objDataSource);
                // Only TenLoai and MaCLS get a visible content band, so any other vLoaiTongHop
                // value starts the grid at the payment bands. Hidden bands keep a field in the
                // grid without showing it.
                if (vLoaiTongHop == PELBETOR.Entity.Enum.HosFees.Reports.TongHopDV.v_LoaiTongHop.TenLoai)
                {
                    gridNDThu.AddGridBand("Nội dung thu", new List<string>[] { new List<string> { "", O2.OfName<TongHop>(objCreateGrid, x => x.TenLoai) } });
                    gridNDThu.AddGridBandHide("Tên kho", new List<string>[] { new List<string> { "", O2.OfName<TongHop>(objCreateGrid, x => x.TenKho) } });
                }
                else if (vLoaiTongHop == v_LoaiTongHop.MaCLS)
                {
                    gridNDThu.AddGridBand("Nội dung thu", new List<string>[] { new List<string> { "Mã số", O2.OfName<TongHop>(objCreateGrid, x => x.MaCLS) }, new List<string> { "Tên dịch vụ", O2.OfName<TongHop>(objCreateGrid, x => x.TenCLS) } });
                }

                if (vTheHien == v_TheHien.TenDonVi)
                    gridNDThu.AddGridBandHide("Tên đơn vị", new List<string>[] { new List<string> { " ", O2.OfName<TongHop>(objCreateGrid, x => x.TenDV) } });

                // The payment bands come in a fixed order: fee-paying, BHYT, children, health
                // check, then total. Each pairs a visit count (Lượt) with an amount (Tiền).
                gridNDThu.AddGridBand("Thu phí", new List<string>[] { new List<string> { "Lượt", O2.OfName<TongHop>(objCreateGrid, x => x.SLThuPhi) }, new List<string> { "Tiền", O2.OfName<TongHop>(objCreateGrid, x => x.ThuPhi) } });
                gridNDThu.AddGridBand("BHYT", new List<string>[] { new List<string> { "Lượt", O2.OfName<TongHop>(objCreateGrid, x => x.SLBHYT) }, new List<string> { "Tiền", O2.OfName<TongHop>(objCreateGrid, x => x.BHYT) } });
                gridNDThu.AddGridBand("Trẻ em", new List<string>[] { new List<string> { "Lượt", O2.OfName<TongHop>(objCreateGrid, x => x.SLTreEm) }, new List<string> { "Tiền", O2.OfName<TongHop>(objCreateGrid, x => x.TreEm) } });
                gridNDThu.AddGridBand("Khám sức khỏe", new List<string>[] { new List<string> { "Lượt", O2.OfName<TongHop>(objCreateGrid, x => x.SLKSK) }, new List<string> { "Tiền", O2.OfName<TongHop>(objCreateGrid, x => x.KSK) } });
                gridNDThu.AddGridBand("Tổng cộng", new List<string>[] { new List<string> { "Lượt", O2.OfName<TongHop>(objCreateGrid, x => x.SLTong) }, new List<string> { "Tiền", O2.OfName<TongHop>(objCreateGrid, x => x.Tong) } });

                // These hidden bands are added in every mode, so the unit, service, store, type
                // and package fields are in the grid even when the visible layout leaves them out.
                gridNDThu.AddGridBandHide("Tên ĐV", new List<string>[] { new List<string> { "Tên đơn vị", O2.OfName<TongHop>(objCreateGrid, x => x.TenDV) } });
                gridNDThu.AddGridBandHide("Mã số", new List<string>[] { new List<string> { "Mã CLS,DV", O2.OfName<TongHop>(objCreateGrid, x => x.MaCLS) } });
                gridNDThu.AddGridBandHide("Tên dịch vụ", new List<string>[] { new List<string> { "Tên CLS,DV", O2.OfName<TongHop>(objCreateGrid, x => x.TenCLS) } });
                gridNDThu.AddGridBandHide("Tên kho", new List<string>[] { new List<string> { "Tên kho CLS, DV", O2.OfName<TongHop>(objCreateGrid, x => x.TenKho) } });
                gridNDThu.AddGridBandHide("Tên loại", new List<string>[] { new List<string> { "Loại CLS,DV", O2.OfName<TongHop>(objCreateGrid, x => x.TenLoai) } });
                gridNDThu.AddGridBandHide("Tên gói", new List<string>[] { new List<string> { "Tên gói sanh", O2.OfName<TongHop>(objCreateGrid, x => x.TenGoiSanh) } });

                gridNDThu.showTo(pParentControl);
            }
        }

        /// <summary>
        /// Lays out bands from whatever count columns the table holds, so the number of bands
        /// follows the data. A null or empty table returns before the parent is cleared, so the
        /// parent keeps whatever it showed before.
        /// </summary>
        private void DataToBandView(Control pParentControl, DataTable dtDVNgang)
        {
            if (dtDVNgang.IsNull() || dtDVNgang.Rows.Count == 0) return;

            PELBETORBandedGridView gridNDThuNgang = new PELBETORBandedGridView(dtDVNgang);
            if (vLoaiTongHop == PELBETOR.Entity.Enum.HosFees.Reports.TongHopDV.v_LoaiTongHop.TenLoai)
            {
                gridNDThuNgang.AddGridBand("Nội dung thu", new List<string>[] { new List<string> { "", O2.OfName<TongHop>(objCreateGrid, x => x.TenLoai) } });
                gridNDThuNgang.AddGridBandHide("Tên kho", new List<string>[] { new List<string> { "", O2.OfName<TongHop>(objCreateGrid, x => x.TenKho) } });
            }
            else if (vLoaiTongHop == v_LoaiTongHop.MaCLS)
            {
                // In MaCLS mode the store, type and package fields are kept as hidden bands, and
                // the visible band shows code and service name.
                gridNDThuNgang.AddGridBandHide("Tên kho", new List<string>[] { new List<string> { "", O2.OfName<TongHop>(objCreateGrid, x => x.TenKho) } });
                gridNDThuNgang.AddGridBandHide("Tên loại", new List<string>[] { new List<string> { "", O2.OfName<TongHop>(objCreateGrid, x => x.TenLoai) } });
                gridNDThuNgang.AddGridBandHide("Tên gói", new List<string>[] { new List<string> { "", O2.OfName<TongHop>(objCreateGrid, x => x.TenGoiSanh) } });
                gridNDThuNgang.AddGridBand("Nội dung thu", new List<string>[] { new List<string> { "Mã số", O2.OfName<TongHop>(objCreateGrid, x => x.MaCLS) }, new List<string> { "Tên dịch vụ", O2.OfName<TongHop>(objCreateGrid, x => x.TenCLS) } });
            }

            // The total band is added only when the total count column exists. It assumes the
            // amount column is named tien_tongcong, and it is added before the per-service bands
            // so it comes first among them.
            if (dtDVNgang.Columns.Contains("soluot_tongcong"))
            {
                gridNDThuNgang.AddGridBand("Tổng cộng", new List<string>[] { new List<string> { "Lượt", "soluot_tongcong" }, new List<string> { "Tiền", "tien_tongcong" } });
            }

            // Each other column whose name starts with PrefixSoLuot becomes one band, following
            // the table's column order. For a column named PrefixSoLuot + "X", the band is titled
            // "X" and pairs that column with PrefixTien + "X" as its amount.
            foreach (DataColumn dc in dtDVNgang.Columns)
            {
                // The total columns are skipped by name so they do not get a second band here.
                if (dc.ColumnName != "soluot_tongcong" && dc.ColumnName != "tien_tongcong" && dc.ColumnName.StartsWith(PrefixSoLuot))
                {
                    gridNDThuNgang.AddGridBand(dc.ColumnName.Replace(PrefixSoLuot, ""), new List<string>[] { new List<string> { "Lượt", dc.ColumnName }, new List<string> { "Tiền", dc.ColumnName.Replace(PrefixSoLuot, PrefixTien) } });
                }
            }

            // Clearing just before showing replaces any earlier grid in the parent, and it only
            // happens once the table is known to have rows.
            pParentControl.Controls.Clear();
            gridNDThuNgang.showTo(pParentControl);
        }

        #endregion
    }
}
