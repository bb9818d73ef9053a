/*
 * Builds a per-store summary of stock movements for a reporting period and shows it in a banded
 * grid. loadData runs the PostgreSQL query from xSQLPsHdxn, maps the rows into lstData, and then
 * calls analyzeData. analyzeData builds two views from those rows: lstSP, with one entry per
 * product and its rows split into category lists by the nhapxuat predicates, and lstHD, with one
 * line per invoice and its summed thanhtien. toBandViewSP lays out the product view in columns.
 * The query reads the store code and the period from login, so login must be set before loadData.
 */
using PELBETOR;
using PELBETOR.Common;
using PELBETOR.Entity.Common;
using PELBETOR.Entity.HosMed.Reports;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using PELBETOR.ClsPostgres;
using ENhapXuat = PELBETOR.Entity.HosMed.Reports.ENhapXuat;

namespace PELBETOR.Adapter.HosMed.Reports
{
    /// <summary>
    /// Holds the shared login, the last loaded rows and the two summaries derived from them, so
    /// each loadData call replaces the state of the previous call.
    /// </summary>
    public class ATongHopXuat
    {
        /// <summary>
        /// login chung khi nhập giá trị dùng chung cho các tham số
        /// </summary>
        public ELogin login = null;
        /// <summary>
        /// This instance is used only inside the O.OfCol lambdas of xFieldsHD.
        /// </summary>
        public ENhapXuat.nhapxuat nhapxuat = new ENhapXuat.nhapxuat();
        /// <summary>
        /// The login supplies hosmedbc.makhocp and timeBC, which xSQLPsHdxn reads each time it
        /// builds the query.
        /// </summary>
        public ATongHopXuat(ELogin login)
        {
            this.login = login;
        }


        #region GetSQL
        /// <summary>
        /// Tạo lại tảng dữ liệu
        /// Lấy dữ liệu : Từ bảng pshdxn
        /// Điều kiện :   pshdxn.ngayhd in datBeginEnd và 
        ///               pshdxn.khole = makhocp hoặc pshdxn.makh = makhocp và 
        ///               pshdxn.toatutruc <> 1 và
        ///               pshdxn.loaixn <> ntt
        /// </summary>
        /// <returns></returns>
        public string xSQLPsHdxn()
        {
            try
            {
                // The SQL is built by plain concatenation, and placeholders are filled through
                // toVFormat as each fragment is added.
                string w = "";
                w += " SELECT  hd.sohd, hd.ngayhd, hd.mahh, hd.soluong, hd.thanhtien, ";
                w += "         hd.loaixn, COALESCE(hd.dain,0) AS dain, COALESCE(hd.nhanct,0) AS nhanct, ";
                w += "         hd.makh, hd.mabn, hd.giavat, hd.giaban, ";
                w += "         dmthuoc.tenhh, dmthuoc.dvt, dmthuoc.kho, loaikhoql.diengiai AS tenkho, nhomsp.tennhom, ";
                // The diengiai column depends on loaixn: for 'xbb' it is the joined patient name,
                // for 'xbl', 'xhb' and 'xkh' it is fixed text, and for any other code it is an
                // empty string.
                w += "         CASE WHEN hd.loaixn IN ('xbb') THEN bn.holot||' '||bn.ten ";
                w += "              WHEN hd.loaixn IN ('xbl') THEN 'Xuất bán lẻ' ";
                w += "              WHEN hd.loaixn IN ('xhb') THEN 'Xuất hư hỏng' ";
                w += "              WHEN hd.loaixn IN ('xkh') THEN 'Xuất khác' ";
                // For these codes makh holds a store code, so the name comes from the khocp join
                // on makh.
                w += "              WHEN hd.loaixn IN ('nkl','xql') THEN khocp.diengiai ";
                // For these codes makh holds a unit code, so the name comes from the dmdonvi join.
                w += "              WHEN hd.loaixn IN ('xth','xkp','xtt','ndt') THEN dv.tendv ";
                w += "              ELSE '' ";
                w += "         END AS diengiai, ";
                w += "         hd.khole , loaikhocp.loai AS loaikhocp,  hd.thangkt, hd.namkt, ";
                w += "         COALESCE(hd.toatutruc,0) AS toatutruc, COALESCE(hd.tutruc,'') AS tutruc, ";
                // The selected store code is repeated on every row as bc_makhocp, so row-level
                // logic can compare each row with the store the report is for.
                w += "         {0} AS bc_makhocp, ".toVFormat(this.login.hosmedbc.makhocp.toPgVAR());
                // This runs a separate query at build time, so calling xSQLPsHdxn itself reads the
                // database. The store's loai is converted with toDecimal and written into the SQL
                // as the constant bc_loaikhocp.
                w += "         {0} AS bc_loaikhocp, ".toVFormat(CmdPgSQL.GetString("SELECT loai FROM current.dmkhocp WHERE khocp = {0} LIMIT 1;".toVFormat(this.login.hosmedbc.makhocp.toPgVAR())).toDecimal());
                w += "         hd.oid AS pshdxn_oid, ";
                w += "         '' AS chuan_sql ";
                w += " FROM    current.pshdxn AS hd ";
                w += " LEFT JOIN current.dmthuoc AS dmthuoc ON dmthuoc.mahh = hd.mahh ";
                w += " LEFT JOIN current.dmbenhnhan AS bn ON bn.mabn = hd.mabn ";
                w += " LEFT JOIN current.dmloaikhoql AS loaikhoql ON loaikhoql.kho  = dmthuoc.kho  ";
                w += " LEFT JOIN current.dmnhomsp AS nhomsp ON nhomsp.manhom = dmthuoc.manhom ";
                w += " LEFT JOIN current.dmdonvi AS dv ON dv.madv = hd.makh ";
                w += " LEFT JOIN current.dmkhocp AS khocp ON khocp.khocp = hd.makh ";
                w += " LEFT JOIN current.dmkhocp AS loaikhocp ON loaikhocp.khocp = hd.khole ";
                w += " WHERE   hd.xoa = 0 ";
                // The period filter comes from timeBC, which is given the invoice date column and
                // the accounting month and year columns to build its condition.
                w += "     AND {0} ".toVFormat(this.login.timeBC.xCreateConditionLoaiBC("hd.ngayhd", "hd.thangkt", "hd.namkt"));
                // Rows are kept when the store appears on either side, as khole or as makh, so
                // movements both out of and into it are loaded.
                w += "     AND (hd.khole = {0} OR hd.makh = {0}) ".toVFormat(this.login.hosmedbc.makhocp.toPgVAR());
                // COALESCE makes a NULL toatutruc count as 0, so the row stays in. Without it,
                // NULL != 1 would give NULL and the row would be dropped.
                w += "     AND COALESCE(hd.toatutruc,0) != 1 ";
                // The same NULL handling applies here: a row with no loaixn compares as '' and is
                // kept, while 'ntt' rows are excluded.
                w += "     AND COALESCE(hd.loaixn,'') != 'ntt' ";
                w += " ";
                return w;
            }
            catch (Exception ex)
            {
                // Any failure is rethrown through newException together with the current method,
                // so the caller receives a wrapped exception and never a partial SQL string.
                throw ex.newException(new StackFrame().GetMethod());
            }
        }
        #endregion // end GetSQL

        #region Field Header Ngoại đặc biệt dùng để create fields dataview
        /// <summary>
        /// Returns a new list on every get, with the column names of sohd, ngayhd, makh, diengiai
        /// and thanhtien in that order.
        /// </summary>
        public List<string> xFieldsHD
        {
            get
            {
                List<string> lst = new List<string>();
                lst.Add(O.OfCol(() => nhapxuat.sohd));
                lst.Add(O.OfCol(() => nhapxuat.ngayhd));
                lst.Add(O.OfCol(() => nhapxuat.makh));
                lst.Add(O.OfCol(() => nhapxuat.diengiai));
                lst.Add(O.OfCol(() => nhapxuat.thanhtien));
                return lst;
            }
        }
        #endregion // end Field

        #region Data của các DataView List
        /// <summary>
        /// đổ toàn bộ data
        /// </summary>
        public List<ENhapXuat.nhapxuat> lstData { get; set; }

        /// <summary>
        /// Bao gồm cả tổng hàng hóa và tổng hóa đơn
        /// </summary>
        public List<ENhapXuat.tonghopxuat> lstSP { get; set; }

        /// <summary>
        /// dữ liệu chỉ chứa hóa đơn
        /// </summary>
        public List<ENhapXuat.tonghopxuat> lstHD { get; set; }
        #endregion // end Data của các DataView List

        #region LoadData
        /// <summary>
        ///  Lấy dữ liệu từ (bảng pshdxn - hàng hóa - khoaphong..vv)
        /// </summary>
        public void loadData()
        {
            try
            {
                // dữ lại từ ban đầu
                this.lstData = null;
                // tìm toàn bộ dữ liệu
                System.Data.DataTable dt = ClsPostgres.CmdPgSQL.GetDataTable(this.xSQLPsHdxn());
                // ToList maps the DataTable into nhapxuat objects, which are the rows both
                // summaries are built from.
                this.lstData = dt.ToList<ENhapXuat.nhapxuat>();
                // phân tích lại dữ liệu cho phù hợp
                this.analyzeData(lstData);
            }
            catch (Exception ex)
            {
                throw ex.newException(new StackFrame().GetMethod());
            }
        }
        #endregion // end LoadData

        #region Phân tích lại dữ liệu
        /// <summary>
        /// phân tích lại 
        /// + lst_n
        /// </summary>
        /// <param name="lstData"></param>
        public void analyzeData(List<ENhapXuat.nhapxuat> lstData)
        {
            // Both summaries start as new empty lists, so with null or empty input they end up
            // empty and never null or stale.
            this.lstSP = new List<ENhapXuat.tonghopxuat>();
            this.lstHD = new List<ENhapXuat.tonghopxuat>();
            // The grouping below reads this.lstData rather than the argument.
            if (lstData.IsNotNull() && lstData.Count > 0)
            {
                // A single instance serves only as the holder of the classification predicates,
                // and every lambda below shares it.
                ENhapXuat.nhapxuat objxn = new ENhapXuat.nhapxuat();
                // tổng hợp xuất phần hàng hóa
                this.lstSP = this.lstData.GroupBy(x => new { x.mahh, x.tenhh, x.dvt, x.giaban, x.tenkho, x.tennhom })
                                         .Select(grp => new ENhapXuat.tonghopxuat()
                                         {
                                             mahh = grp.Key.mahh,
                                             tenhh = grp.Key.tenhh,
                                             dvt = grp.Key.dvt,
                                             giaban = grp.Key.giaban,
                                             tenkho = grp.Key.tenkho,
                                             tennhom = grp.Key.tennhom,
                                             lst_n_chungtu = grp.Where(x => objxn.Is_N_ChungTu(x)).ToList(),
                                             lst_n_khoaphong = grp.Where(x => objxn.Is_N_KhoaPhong(x)).ToList(),
                                             lst_x_khoaphong = grp.Where(x => objxn.Is_X_KhoaPhong(x)).ToList(),
                                             lst_n_khole = grp.Where(x => objxn.Is_N_KhoLe(x)).ToList(),
                                             lst_x_khole = grp.Where(x => objxn.Is_X_KhoLe(x)).ToList(),
                                             lst_n_tutruc = grp.Where(x => objxn.Is_N_TuTruc(x)).ToList(),
                                             lst_x_tutruc = grp.Where(x => objxn.Is_X_TuTruc(x)).ToList(),
                                             lst_n_tramxa = grp.Where(x => objxn.Is_N_TramXa(x)).ToList(),
                                             lst_x_tramxa = grp.Where(x => objxn.Is_X_TramXa(x)).ToList(),
                                             lst_n_noibo = grp.Where(x => objxn.Is_N_NoiBo(x)).ToList(),
                                             lst_x_noibo = grp.Where(x => objxn.Is_X_NoiBo(x)).ToList(),
                                             lst_x_nhacungcap = grp.Where(x => objxn.Is_X_NhaCungCap(x)).ToList(),
                                             lst_x_huhong = grp.Where(x => objxn.Is_X_HuHong(x)).ToList(),
                                             lst_x_khac = grp.Where(x => objxn.Is_X_Khac(x)).ToList(),
                                             lst_x_dacbiet = grp.Where(x => objxn.Is_X_DacBiet(x)).ToList(),
                                             lst_n_benhnhan = grp.Where(x => objxn.Is_N_BenhNhan(x)).ToList(),
                                             lst_x_benhnhan = grp.Where(x => objxn.Is_X_BenhNhan(x)).ToList(),
                                             lst_x_banle = grp.Where(x => objxn.Is_X_BanLe(x)).ToList()
                                         })
                                         .ToList();
                // phần hóa đơn
                this.lstHD = this.lstData.Where(x =>
                                                objxn.Is_N_KhoaPhong(x) ||
                                                objxn.Is_X_KhoaPhong(x) ||
                                                objxn.Is_X_KhoLe(x) ||
                                                objxn.Is_N_TuTruc(x) ||
                                                objxn.Is_X_TuTruc(x) ||
                                                objxn.Is_N_TramXa(x) ||
                                                objxn.Is_X_TramXa(x) ||
                                                objxn.Is_N_NoiBo(x) ||
                                                objxn.Is_X_NoiBo(x) ||
                                                objxn.Is_X_NhaCungCap(x) ||
                                                objxn.Is_X_HuHong(x) ||
                                                objxn.Is_X_Khac(x) ||
                                                objxn.Is_X_DacBiet(x) ||
                                                objxn.Is_N_BenhNhan(x) ||
                                                objxn.Is_X_BenhNhan(x) ||
                                                objxn.Is_X_BanLe(x)).GroupBy(x => new { x.sohd, x.ngayhd, x.makh, x.bc_loaixn, x.bc_loaixn_diengiai, x.diengiai })
                                            .Select(grp => new ENhapXuat.tonghopxuat()
                                            {
                                                sohd = grp.Key.sohd,
                                                ngayhd = grp.Key.ngayhd,
                                                makh = grp.Key.makh,
                                                bc_loaixn = grp.Key.bc_loaixn,
                                                bc_loaixn_diengiai = grp.Key.bc_loaixn_diengiai,
                                                diengiai = grp.Key.diengiai,
                                                thanhtien = grp.Sum(x => x.thanhtien)
                                            })
                                            .ToList();
            }
        }
        #endregion // endregion  :  Phân tích lại dữ liệu

        #region PELBETORBandedGridView

        #region DataView

        /// <summary>
        /// Builds a banded grid bound to objDataSource, with one field for each column of the
        /// product summary, and places it in pParentControl. Each band takes an array of pairs made
        /// of a sub-column caption and a member name. An empty caption gives a single-column band,
        /// as in the first six bands.
        /// </summary>
        public void toBandViewSP(Control pParentControl , object objDataSource)
        {
            // This instance is used only inside the O.nameOf lambdas, to name the bound members.
            var tshx = new ENhapXuat.tonghopxuat();
            // ds control
            PELBETOR.CtrlDev.PELBETORBandedGridView ctrl = new PELBETOR.CtrlDev.PELBETORBandedGridView(objDataSource);
            // ghép nối ..
            ctrl.AddGridBand("Mã HH",new List<string>[] {new List<string>{"",O.nameOf(() => tshx.mahh)}  });
            // Single-column bands appear in the same order as the product grouping key, except for
            // the two hidden ones that follow.
            ctrl.AddGridBand("Tên hàng hóa",new List<string>[] {new List<string>{"",O.nameOf(() => tshx.tenhh)}  });
            ctrl.AddGridBand("ĐVT",new List<string>[] {new List<string>{"",O.nameOf(() => tshx.dvt)}  });
            ctrl.AddGridBand("Đơn giá",new List<string>[] {new List<string>{"",O.nameOf(() => tshx.giaban)}  });
            // The store and group names are added as hidden bands, so the grid has those fields
            // bound even though the bands are not shown at first.
            ctrl.AddGridBandHide("Tên kho",new List<string>[] {new List<string>{"",O.nameOf(() => tshx.tenkho)}  });
            ctrl.AddGridBandHide("Tên nhóm",new List<string>[] {new List<string>{"",O.nameOf(() => tshx.tennhom)}  });
            // tổng hợp xuất
            ctrl.AddGridBand("TỔNG HỢP XUẤT", new List<string>[]
            {
                new List<string>(){ "Khám bệnh",O.nameOf(() => tshx.x_benhnhan_sl)},
                new List<string>(){ "Bán lẻ",O.nameOf(() => tshx.x_banle_sl)},
                new List<string>(){ "Trả hàng",O.nameOf(() => tshx.x_nhacungcap_sl)},
                new List<string>(){ "Đặc biệt",O.nameOf(() => tshx.x_dacbiet_sl)},
                new List<string>(){ "Trạm xã",O.nameOf(() => tshx.x_tramxa_sl)},
                new List<string>(){ "Khoa phòng",O.nameOf(() => tshx.x_khoaphong_sl)},
                new List<string>(){ "Kho lẻ",O.nameOf(() => tshx.x_khole_sl)},
                new List<string>(){ "Hư hỏng",O.nameOf(() => tshx.x_huhong_sl)},
                new List<string>(){ "Tủ trực",O.nameOf(() => tshx.x_tutruc_sl)},
                new List<string>(){ "Nội bộ",O.nameOf(() => tshx.x_noibo_sl)}
            });
            // Total output is shown as a quantity and amount pair, and the next two bands use the
            // same layout.
            ctrl.AddGridBand("TỔNG XUẤT", new List<string>[]
            {
                new List<string>(){ "Số lượng",O.nameOf(() => tshx.x_tongcong_sl)},
                new List<string>(){ "Thành tiền",O.nameOf(() => tshx.x_tongcong_tt)}
            });
            // Returned goods taken back in get their own band, next to the output totals and
            // separate from them.
            ctrl.AddGridBand("NHẬP TRẢ", new List<string>[]
            {
                new List<string>(){ "Số lượng",O.nameOf(() => tshx.n_nhaptra_sl)},
                new List<string>(){ "Thành tiền",O.nameOf(() => tshx.n_nhaptra_tt)}
            });
            // The net output band comes last and shows quantity and amount, like the two bands
            // before it.
            ctrl.AddGridBand("THỰC XUẤT", new List<string>[]
            {
                new List<string>(){ "Số lượng",O.nameOf(() => tshx.x_thucxuat_sl)},
                new List<string>(){ "Thành tiền",O.nameOf(() => tshx.x_thucxuat_tt)}
            });
            // Displays the grid inside the parent control, passing 1 and 1 as the two numeric
            // arguments of showToFixLeftRight.
            ctrl.showToFixLeftRight(pParentControl, 1, 1);
        }
        #endregion // end DataView

        #endregion // end PELBETORBandedGridView
    }
}
