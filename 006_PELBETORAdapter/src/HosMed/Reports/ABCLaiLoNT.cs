/*
 * Builds a profit and loss report for one stock location from detail lines joined to their
 * document headers, and flags headers whose printed flag disagrees with their lines. xSQLBaoCao
 * composes the query from the login's report period and location code. loadData runs it, keeps one
 * row per detail line, and fills four grouped views plus a mismatch list. FixDainChungTu takes
 * that mismatch list, or any subset of it, and writes each line's flag back onto its header.
 * loadData must run before the lists are read.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;

using PELBETOR.Common;
using PELBETOR.Common.Gas;
using PELBETOR.ClsPostgres;
using PELBETOR.SQLPg;

using PELBETOR.Entity.Common;
using PELBETOR.Entity.HosMed.Reports;
using EBCLaiLoNT = PELBETOR.Entity.HosMed.Reports.EBCLaiLoNT;

namespace PELBETOR.Adapter.HosMed.Reports
{
    public class ABCLaiLoNT
    {
        public ELogin login = null;
        /// <summary>
        /// Sample instance passed to O2.OfName so that the SQL column aliases match this entity's
        /// property names, which lets the DataTable rows map onto chitiet.
        /// </summary>
        public EBCLaiLoNT.chitiet echitiet = new EBCLaiLoNT.chitiet();
        /// <summary>
        /// Raw detail rows, one per oid after loadData. The other lists are built from it and stay
        /// null when the query returns no rows.
        /// </summary>
        public List<EBCLaiLoNT.chitiet> lstPshdxn = null;
        public List<EBCLaiLoNT.chitiet> lstTheoSP_TongHop = null;
        public List<EBCLaiLoNT.chitiet> lstTheoHD_TongHop = null;
        public List<EBCLaiLoNT.chitiet> lstTheoSP_TheoBS = null;
        public List<EBCLaiLoNT.chitiet> lstTheoHD_TheoBS = null;
        /// <summary>
        /// Rows whose own dain differs from the matched header's dain, one per header oid. It is
        /// the usual input for FixDainChungTu.
        /// </summary>
        public List<EBCLaiLoNT.chitiet> lstPshdxnSaiChungtu = null;
        public ABCLaiLoNT(ELogin login)
        {
            this.login = login;
        }

        /// <summary>
        /// Returns the SQL text and does not run it. A failure while building it is logged through
        /// CommonMethod.LogException and rethrown.
        /// </summary>
        public String xSQLBaoCao()
        {
            String str;
            try
            {
                str = "";
                str += " SELECT  hd.oid, hd.loaixn, hd.sohd, hd.mabn, hd.makh, hd.ngayhd, ";
                str += "         CASE WHEN hd.loaixn IN ('xbb','xbl') THEN 'Xuất khám bệnh' ELSE 'Nhập trả' END as tenloaixn,";
                str += "         hd.mahh, dm.tenhh, dm.dvt,  ";
                str += "         hd.giavat, hd.giaban, hd.soluong, hd.thanhtien, ";
                str += "         ct.manv, CASE WHEN ct.loaixn IN ('xbl') THEN ct.tenbsbl ELSE nv.holot||' '||nv.ten END AS hoten, ";
                str += "         CASE WHEN ct.loaixn IN ('xbl') THEN ct.tenkhbl ELSE bn.holot||' '||bn.ten END AS hotenbn, ";
                // The header columns are aliased to chitiet property names, such as
                // chungtu_ttgiavat, so they do not collide with the detail columns of the same
                // name.
                str += "         ct.tienvat AS {0}, ".toVFormat(O2.OfName<EBCLaiLoNT.chitiet>(echitiet, x => x.chungtu_ttgiavat));
                str += "         ct.thanhtien AS {0}, ".toVFormat(O2.OfName<EBCLaiLoNT.chitiet>(echitiet, x => x.chungtu_ttgiaban));
                str += "         ct.oid AS {0}, ".toVFormat(O2.OfName<EBCLaiLoNT.chitiet>(echitiet, x => x.chungtu_oid));
                str += "         ct.dain AS {0}, ".toVFormat(O2.OfName<EBCLaiLoNT.chitiet>(echitiet, x => x.chungtu_dain));
                str += "         hd.dain AS {0}, ".toVFormat(O2.OfName<EBCLaiLoNT.chitiet>(echitiet, x => x.dain));
                // Empty constant column that closes the select list, so every line above can end
                // with a comma.
                str += "         '' AS chuan_sql ";
                str += " FROM    current.pshdxn AS hd ";
                str += " LEFT JOIN current.dmthuoc AS dm ON dm.mahh = hd.mahh ";
                // A header matches only when invoice number, patient, customer, type, accounting
                // month and year, ward-prescription flag and ward code all agree, with nulls
                // treated as '' or 0. Deleted headers never match.
                str += " LEFT JOIN current.chungtu AS ct ON ct.sohd = hd.sohd ";
                str += "     AND COALESCE(ct.mabn,'') = COALESCE(hd.mabn,'') ";
                str += "     AND COALESCE(ct.makh,'') = COALESCE(hd.makh,'') ";
                str += "     AND COALESCE(ct.loaixn,'') = COALESCE(hd.loaixn,'') ";
                str += "     AND ct.thangkt = hd.thangkt AND ct.namkt = hd.namkt  ";
                str += "     AND COALESCE(ct.toatutruc,0) = COALESCE(hd.toatutruc,0) ";
                str += "     AND COALESCE(ct.tutruc,'') = COALESCE(hd.tutruc,'') ";
                str += "     AND COALESCE(ct.xoa,0) = 0 ";
                str += " LEFT JOIN current.dmnhanvien AS nv ON nv.manv = ct.manv ";
                str += " LEFT JOIN current.dmbenhnhan AS bn ON bn.mabn = ct.mabn ";
                str += " WHERE hd.xoa = 0 AND COALESCE(hd.soluong,0) > 0 ";
                // Period filter produced from the login's report time settings over the detail
                // date, month and year columns.
                str += "     AND {0} ".toVFormat(login.timeBC.xCreateConditionLoaiBC("hd.ngayhd","hd.thangkt","hd.namkt"));
                str += "     AND hd.khole = {0} ".toVFormat(login.hosmedbc.makhocp.toPgVAR());
                // Only three kinds of line are kept: type xbb already marked dain = 1, any xbl,
                // and nkt with kyhieu 2 or 3.
                str += "     AND ((hd.loaixn IN ('xbb') AND hd.dain = 1)";
                str += "         OR (hd.loaixn  IN ('xbl'))";
                str += "         OR (hd.loaixn  IN ('nkt') AND hd.kyhieu IN ('2','3'))";
                str += "         )";
            }
            catch (Exception ex)
            {
                throw CommonMethod.LogException(ex, new System.Diagnostics.StackFrame().GetMethod());
            }
            return str;
        }

        public void loadData()
        {
            try
            {
                // The lists are cleared first so that a failed or empty load does not leave
                // results from an earlier run.
                lstPshdxn = null;
                lstTheoSP_TongHop = null;
                lstTheoHD_TongHop = null;
                lstTheoSP_TheoBS = null;
                lstTheoHD_TheoBS = null;
                lstPshdxnSaiChungtu = null;

                DataTable dt = CmdPgSQL.GetDataTable(this.xSQLBaoCao());
                lstPshdxn = dt.ToList<EBCLaiLoNT.chitiet>();

                if (lstPshdxn.IsNotNull() && lstPshdxn.Count > 0)
                {
                    // The LEFT JOIN can return one detail line several times when several headers
                    // match. Keeping the first row per oid stops the sums below from counting it
                    // twice.
                    lstPshdxn = lstPshdxn.GroupBy(x => x.oid).Select(x => x.First()).ToList();

                    // Per product, price pair and issue type, the quantities are summed. For
                    // example, two lines of the same product at the same prices with quantities 3
                    // and 2 give one row with soluong 5.
                    lstTheoSP_TongHop = lstPshdxn.GroupBy(x => new { x.mahh, x.tenhh, x.dvt, x.giavat, x.giaban, x.tenloaixn })
                                .Select(grp => new EBCLaiLoNT.chitiet()
                                            {
                                                mahh = grp.Key.mahh,
                                                tenhh = grp.Key.tenhh,
                                                dvt = grp.Key.dvt,
                                                giavat = grp.Key.giavat,
                                                giaban = grp.Key.giaban,
                                                tenloaixn = grp.Key.tenloaixn,
                                                soluong = grp.Sum(x => x.soluong)
                                            }).ToList();

                    // Same grouping as above, split further by the doctor name taken from the
                    // header.
                    lstTheoSP_TheoBS = lstPshdxn.GroupBy(x => new { x.mahh, x.tenhh, x.dvt, x.giavat, x.giaban, x.tenloaixn, x.hoten })
                                .Select(grp => new EBCLaiLoNT.chitiet()
                                {
                                    mahh = grp.Key.mahh,
                                    tenhh = grp.Key.tenhh,
                                    dvt = grp.Key.dvt,
                                    giavat = grp.Key.giavat,
                                    giaban = grp.Key.giaban,
                                    tenloaixn = grp.Key.tenloaixn,
                                    hoten = grp.Key.hoten,
                                    soluong = grp.Sum(x => x.soluong)
                                }).ToList();

                    // Per invoice, giavat and giaban become extended totals and soluong is set to
                    // 1. For example, lines (giaban 10, qty 3) and (giaban 20, qty 2) give giaban
                    // 70.
                    lstTheoHD_TongHop = lstPshdxn.GroupBy(x => new { x.sohd, x.mabn, x.makh, x.ngayhd, x.hotenbn, x.tenloaixn })
                                .Select(grp => new EBCLaiLoNT.chitiet()
                                            {
                                                sohd = grp.Key.sohd,
                                                mabn = grp.Key.mabn,
                                                makh = grp.Key.makh,
                                                ngayhd = grp.Key.ngayhd,
                                                hotenbn = grp.Key.hotenbn,
                                                tenloaixn = grp.Key.tenloaixn,
                                                giavat = grp.Sum(x => x.giavat * x.soluong),
                                                giaban = grp.Sum(x => x.giaban * x.soluong),
                                                soluong = 1
                                            }).ToList();

                    // Invoice totals split further by doctor name. Lines of one invoice whose
                    // headers differ in doctor land in separate rows.
                    lstTheoHD_TheoBS = lstPshdxn.GroupBy(x => new { x.sohd, x.mabn, x.makh, x.ngayhd, x.hotenbn, x.tenloaixn, x.hoten })
                                .Select(grp => new EBCLaiLoNT.chitiet()
                                {
                                    sohd = grp.Key.sohd,
                                    mabn = grp.Key.mabn,
                                    makh = grp.Key.makh,
                                    ngayhd = grp.Key.ngayhd,
                                    hotenbn = grp.Key.hotenbn,
                                    tenloaixn = grp.Key.tenloaixn,
                                    hoten = grp.Key.hoten,
                                    giavat = grp.Sum(x => x.giavat * x.soluong),
                                    giaban = grp.Sum(x => x.giaban * x.soluong),
                                    soluong = 1
                                }).ToList();

                    lstPshdxnSaiChungtu = new List<EBCLaiLoNT.chitiet>();
                    // Keeps lines whose dain differs from the header's, then keeps one line per
                    // header oid. The first line's values stand for that header.
                    lstPshdxnSaiChungtu = lstPshdxn.Where(x => x.dain.Equals(x.chungtu_dain).IsFasle())
                                                    .GroupBy(x => x.chungtu_oid)
                                                    .Select(x => x.First())
                                                    .ToList();

                }
            }
            catch (Exception ex)
            {
                throw CommonMethod.LogException(ex, new System.Diagnostics.StackFrame().GetMethod());
            }
        }

        /// <summary>
        /// Sets each header's dain to the dain of a detail line that points to it. An empty or null
        /// list does nothing.
        /// </summary>
        public void FixDainChungTu(List<EBCLaiLoNT.chitiet> lstSai)
        {
            try
            {
                if (lstSai.IsNull() || lstSai.Count == 0) return;
                // Reduces the list to one entry per header so that each header is updated once.
                // When lines for one header carry different dain values, the first one wins.
                var lst = lstSai.GroupBy(x => x.chungtu_oid).Select(x => x.First()).ToList();
                if (lst.Any())
                {
                    foreach (EBCLaiLoNT.chitiet vr in lst)
                    {
                        // Shows progress as position and count. For example, the third of 10
                        // headers shows [3/10].
                        XWait.waitSet("Đang cập nhật [{0}/{1}]".toVFormat(lst.IndexOf(vr) + 1, lst.Count), login.parentForm);
                        // The entity carries only the oid and the new dain. The update is limited
                        // to the dain field and is matched by oid.
                        var ehd = new PELBETOR.Entity.current.chungtu() { oid = vr.chungtu_oid, dain = vr.dain };
                        CmdPgSQL.ExecuteSQL(ehd.CreateSQLUpdateOfFieldsByOid(O2.OfParaName<PELBETOR.Entity.current.chungtu>(ehd, y => new { y.dain })));
                    }
                    // Closes the wait display after the last update. Each update is its own
                    // ExecuteSQL call, so updates made before a failure remain.
                    XWait.nowait();
                }
            }
            catch (Exception ex)
            {
                throw CommonMethod.LogException(ex, new System.Diagnostics.StackFrame().GetMethod());
            }
        }
    }
}
