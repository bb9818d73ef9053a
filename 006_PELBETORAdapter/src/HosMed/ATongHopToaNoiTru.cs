/*
 * Builds a PostgreSQL query over current.pshdxn joined to the unit and drug lookups, filters it by
 * three enum choices, an optional soctnb range and the login's reporting period, then loads the
 * rows and rolls them up into three grouped views. getTheoSoTH clears the four public lists and
 * fills lstInitPshdxn from xSQLPshdxn. It then derives lstPshdxn by item, lstChungTu by document,
 * and lstSoTongHop by grouping lstChungTu again. Callers read the results from the public fields
 * after the call. The xFields lists name the columns of the pshdxn template created in the
 * constructor, one list for each view.
 */
using Npgsql;
using PELBETOR.Common;
using PELBETOR.ClsPostgres;
using PELBETOR.Entity.Common;
using PELBETOR.Entity.HosMed;
using ETongHopToaNoiTru = PELBETOR.Entity.HosMed.ETongHopToaNoiTru;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace PELBETOR.Adapter.HosMed
{
    public class ATongHopToaNoiTru
    {
        public enum v_LoaiPhieu
        {
            TatCa = 0,
            PhieuLinh = 1,
            PhieuTra = 2,
        }
        /// <summary>
        /// Each defined value maps to a display label, and any value outside the enum yields an
        /// empty string; the two converters below follow the same rule.
        /// </summary>
        public static string v_LoaiPhieuToString(v_LoaiPhieu numLoaiPhieu)
        {
            switch (numLoaiPhieu)
            {
                case v_LoaiPhieu.TatCa: return "Tất cả";
                case v_LoaiPhieu.PhieuLinh: return "Phiếu lĩnh";
                case v_LoaiPhieu.PhieuTra: return "Phiếu trả";
                default: return "";
            }
        }
        //==========
        public enum v_LoaiTongHop
        {
            TatCa = 0,
            DaTongHop = 1,
            ChuaTongHop = 2,
        }
        public static string v_LoaiTongHopToString(v_LoaiTongHop numLoaiTongHop)
        {
            switch (numLoaiTongHop)
            {
                case v_LoaiTongHop.TatCa: return "Tất cả";
                case v_LoaiTongHop.DaTongHop: return "Đã tổng hợp";
                case v_LoaiTongHop.ChuaTongHop: return "Chưa tổng hợp";
                default: return "";
            }
        }
        //==========
        public enum v_LoaiToa
        {
            TatCa = 0,
            ToaThuong = 1,
            ToaXuatVien = 2,
        }
        public static string v_LoaiToaToString(v_LoaiToa numLoaiToa)
        {
            switch (numLoaiToa)
            {
                case v_LoaiToa.TatCa: return "Tất cả";
                case v_LoaiToa.ToaThuong: return "Toa thường";
                case v_LoaiToa.ToaXuatVien: return "Toa xuất viện";
                default: return "";
            }
        }
        //==========
        public ELogin login = null;
        //==========
        public ETongHopToaNoiTru.pshdxn pshdxn = null;
        //==========
        public List<ETongHopToaNoiTru.pshdxn> lstSoTongHop = null;
        public List<ETongHopToaNoiTru.pshdxn> lstChungTu = null;
        public List<ETongHopToaNoiTru.pshdxn> lstPshdxn = null;

        public List<ETongHopToaNoiTru.pshdxn> lstInitPshdxn = null;
        //==========
        public ATongHopToaNoiTru(ELogin login)
        {
            this.login = login;
            this.pshdxn = new Entity.HosMed.ETongHopToaNoiTru.pshdxn();
        }
        //==========
        public string xSQLPshdxn(v_LoaiPhieu numLoaiPhieu, v_LoaiTongHop numLoaiTongHop, v_LoaiToa numLoaiToa, decimal tuSo, decimal denSo)
        {
            try
            {
                string SQL = "";
                //==========
                SQL += " SELECT  hd.soctnb, hd.ngayth, hd.madv, dv.tendv, ";
                SQL += "         hd.sohd, hd.ngayhd, hd.loaixn, hd.mabn, hd.makh, ";
                SQL += "         hd.soluong, hd.giavat, hd.giaban, hd.thanhtien, ";
                SQL += "         hd.mahh, hd.solo, hd.handung, dmthuoc.tenhh, dmthuoc.dvt, ";
                SQL += "         '' AS chuan_sql ";
                SQL += " FROM current.pshdxn AS hd ";
                SQL += " LEFT JOIN current.dmdonvi AS dv ON dv.madv = hd.madv ";
                SQL += " LEFT JOIN current.dmthuoc AS dmthuoc ON dmthuoc.mahh = hd.mahh ";
                SQL += " WHERE   hd.xoa = 0 ";
                //==========
                SQL += "     AND hd.loaixn IN ";
                // TatCa's list is the union of the PhieuLinh and PhieuTra lists, so choosing it
                // never returns a row that the two narrower choices together would miss.
                switch (numLoaiPhieu)
                {
                    case v_LoaiPhieu.TatCa: SQL += "('xbb','nkt','tto')"; break;
                    case v_LoaiPhieu.PhieuLinh: SQL += "('xbb')"; break;
                    case v_LoaiPhieu.PhieuTra: SQL += "('nkt','tto')"; break;
                }
                //==========
                SQL += "     AND char_length(COALESCE(hd.soctnb,'')) IN ";
                // A null soctnb is coalesced to '' and so has length 0, which counts as
                // ChuaTongHop; length 6 counts as DaTongHop, and a soctnb of any other length
                // matches none of the three choices.
                switch (numLoaiTongHop)
                {
                    case v_LoaiTongHop.TatCa: SQL += "(0,6) "; break;
                    case v_LoaiTongHop.DaTongHop: SQL += "(6) "; break;
                    case v_LoaiTongHop.ChuaTongHop: SQL += "(0) "; break;
                }
                //==========
                SQL += "     AND COALESCE(hd.toaxv,0) IN ";
                // A null toaxv counts as 0, so those rows fall under ToaThuong, and TatCa covers
                // both 0 and 1.
                switch (numLoaiToa)
                {
                    case v_LoaiToa.TatCa: SQL += "(0,1) "; break;
                    case v_LoaiToa.ToaThuong: SQL += " (0) "; break;
                    case v_LoaiToa.ToaXuatVien: SQL += " (1) "; break;
                }
                //==========
                if (tuSo > 0 && denSo > 0)
                {
                    SQL += $"     AND COALESCE(hd.soctnb,'') >= {tuSo.toVString().PadLeft(6, '0').toPgVAR()} ";
                    SQL += $"     AND COALESCE(hd.soctnb,'') <= {denSo.toVString().PadLeft(6, '0').toPgVAR()} ";
                }
                //==========
                SQL += $"     AND COALESCE(hd.dain,0) = 1 ";
                SQL += $"     AND COALESCE(hd.toatutruc,0) = 0 ";
                //==========
                SQL += $"     AND {login.timeBC.xCreateConditionLoaiBC("hd.ngayth", "hd.thangkt", "hd.namkt")} ";
                //==========
                return SQL;
                //==========
            }
            catch (Exception ex)
            {
                // Any failure is rethrown as a new exception built from the original and this
                // method's frame, matching getTheoSoTH.
                throw ex.newException(new System.Diagnostics.StackFrame().GetMethod());
            }
        }
        //==========
        public List<string> xFieldsSoTongHop => new List<string>
        {
            O.OfCol(() => pshdxn.soctnb),
            O.OfCol(() => pshdxn.lientuc),
            O.OfCol(() => pshdxn.trungso),
            O.OfCol(() => pshdxn.ngayth),
            O.OfCol(() => pshdxn.madv),
            O.OfCol(() => pshdxn.tendv),
            O.OfCol(() => pshdxn.tongtien),
        };
        
        /// <summary>
        /// A fresh list is built on each read; these are the document-level fields that getTheoSoTH
        /// sets on lstChungTu rows, with thanhtien summed per document.
        /// </summary>
        public List<string> xFieldsChungTu => new List<string>
        {
            O.OfCol(() => pshdxn.soctnb),
            O.OfCol(() => pshdxn.ngayth),
            O.OfCol(() => pshdxn.madv),
            O.OfCol(() => pshdxn.tendv),
            O.OfCol(() => pshdxn.sohd),
            O.OfCol(() => pshdxn.ngayhd),
            O.OfCol(() => pshdxn.thanhtien)
        };

        /// <summary>
        /// These are the item-level fields of lstPshdxn rows: its grouping key plus the summed
        /// soluong and thanhtien.
        /// </summary>
        public List<string> xFieldsPshdxn => new List<string>
        {
            O.OfCol(() => pshdxn.mahh),
            O.OfCol(() => pshdxn.tenhh),
            O.OfCol(() => pshdxn.dvt),
            O.OfCol(() => pshdxn.handung),
            O.OfCol(() => pshdxn.solo),
            O.OfCol(() => pshdxn.soluong),
            O.OfCol(() => pshdxn.giaban),
            O.OfCol(() => pshdxn.thanhtien)
        };

        //==========
        public void getTheoSoTH(v_LoaiPhieu numLoaiPhieu, v_LoaiTongHop numLoaiTongHop, v_LoaiToa numLoaiToa, decimal tuSo, decimal denSo)
        {
            // lstPshdxn groups by item, lot, expiry and price and sums soluong and thanhtien.
            // lstChungTu groups by document keys, loaixn included, so one sohd with two loaixn
            // values yields two rows. lstSoTongHop groups those documents by soctnb, ngayth, madv
            // and tendv. Each grouped row keeps its source rows in its own lstChungTu.
            try
            {
                // Clearing first means a failed query leaves every list null rather than holding
                // the previous call's results.
                this.lstSoTongHop = null;
                this.lstChungTu = null;
                this.lstPshdxn = null;
                this.lstInitPshdxn = null;
                //==========
                this.lstInitPshdxn = CmdPgSQL.GetDataTable(xSQLPshdxn(numLoaiPhieu, numLoaiTongHop, numLoaiToa, tuSo, denSo)).ToList<ETongHopToaNoiTru.pshdxn>();
                //==========
                this.lstPshdxn = this.lstInitPshdxn.GroupBy(x => new { x.mahh, x.tenhh, x.dvt, x.solo, x.handung, x.giaban })
                    .Select(grp => new ETongHopToaNoiTru.pshdxn() 
                    { 
                        mahh = grp.Key.mahh, tenhh = grp.Key.tenhh, dvt = grp.Key.dvt, solo = grp.Key.solo,
                        handung = grp.Key.handung, giaban = grp.Key.giaban,
                        soluong = grp.Sum(x => x.soluong), thanhtien = grp.Sum(x => x.thanhtien),
                        lstChungTu = grp.ToList()
                    })
                    .OrderBy(x => x.ngayth).ThenBy(x => x.soctnb).ThenBy(x => x.madv).ThenBy(x => x.ngayhd)
                    .ToList();
                //==========
                this.lstChungTu = this.lstInitPshdxn.GroupBy(x => new { x.soctnb, x.ngayth, x.madv, x.tendv, x.sohd, x.ngayhd, x.loaixn })
                    .Select(grp => new ETongHopToaNoiTru.pshdxn()
                    {
                        sohd = grp.Key.sohd, ngayhd = grp.Key.ngayhd, loaixn = grp.Key.loaixn,
                        soctnb = grp.Key.soctnb, ngayth = grp.Key.ngayth, madv = grp.Key.madv,
                        tendv = grp.Key.tendv,
                        thanhtien = grp.Sum(x => x.thanhtien),
                        lstChungTu = grp.ToList()
                    })
                    .OrderBy(x => x.ngayth).ThenBy(x => x.soctnb).ThenBy(x => x.madv).ThenBy(x => x.ngayhd)
                    .ToList();
                //==========
                this.lstSoTongHop = this.lstChungTu.GroupBy(x => new { x.soctnb, x.ngayth, x.madv, x.tendv })
                    .Select(grp => new ETongHopToaNoiTru.pshdxn()
                    {
                        soctnb = grp.Key.soctnb, ngayth = grp.Key.ngayth, madv = grp.Key.madv, tendv = grp.Key.tendv,
                        lstChungTu = grp.ToList()
                    })
                    .OrderBy(x => x.soctnb).ThenBy(x => x.ngayth).ThenBy(x => x.madv)
                    .ToList();
                //==========
                if (this.lstSoTongHop.IsNotNull() && this.lstSoTongHop.Count > 0)
                {
                    // lientuc flags whether a row's soctnb is exactly one above the previous
                    // row's, and the first row is always flagged. trungso counts the summary rows
                    // that share this soctnb, so a number split across dates or units counts above
                    // 1. For soctnb 000005, 000006, 000006, 000008, lientuc gives true, true,
                    // false, false and trungso gives 1, 2, 2, 1.
                    for (int i = 0; i < this.lstSoTongHop.Count; i++)
                    {
                        // The rows are ordered by soctnb as text, and that order matches numeric
                        // order only because the stored numbers are zero-padded to the same
                        // length.
                        if (i == 0) this.lstSoTongHop[i].lientuc = true;
                        else this.lstSoTongHop[i].lientuc =
                                this.lstSoTongHop[i - 1].soctnb.toDecimal().Equals(
                                    this.lstSoTongHop[i].soctnb.toDecimal() - 1);
                        //==========
                        this.lstSoTongHop[i].trungso = this.lstSoTongHop.Where(x => x.soctnb.forceEqual(this.lstSoTongHop[i].soctnb)).Count();
                    }
                }
                //==========
            }
            catch (Exception ex)
            {
                // Any failure is rethrown the same way as in xSQLPshdxn.
                throw ex.newException(new System.Diagnostics.StackFrame().GetMethod());
            }
        }
    }
}
