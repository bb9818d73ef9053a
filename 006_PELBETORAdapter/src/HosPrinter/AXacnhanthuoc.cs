/*
 * Reads and confirms the day's drug slips for one store from PostgreSQL. The constructor fixes the
 * store and the working day, falling back to HisObj.MaxNgayInNgayLV when no day is given. LoadData
 * lists the slip headers (chungtu) that are either still unconfirmed or already confirmed.
 * LoadPshdxn fetches the item lines (pshdxn) for one of those headers. Xacnhan writes the
 * confirming account back onto that header.
 */
using PELBETOR.Adapter.Common;
using PELBETOR.ClsPostgres;
using PELBETOR.Common;
using PELBETOR.Common.Gas;
using PELBETOR.Entity.current;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Diagnostics;
using Roo.Exe;

namespace PELBETOR.Adapter.HosPrinter
{
    public class AXacnhanthuoc
    {
        #region "Properties"
        public string Makhocp { get; set; }
        private DateTime? _ngaylv = null;
        public DateTime? Ngaylv
        {
            get { return _ngaylv; }
            set { _ngaylv = value; }
        }

        public chungtu EChungtu = new chungtu();
        public pshdxn EPshdxn = new pshdxn();

        #endregion

        #region "Constructor"
        public AXacnhanthuoc(string makhocp, DateTime? ngaylv = null)
        {
            this.Makhocp = makhocp;
            this.Ngaylv = ngaylv;
            // A null day is replaced here, so every later query has a day to format.
            if (Ngaylv.IsNull())
                this.Ngaylv = HisObj.MaxNgayInNgayLV;
            //EChungtu
            ClsDBStruc.Check(typeof(chungtu), O2.OfParaName<chungtu>(this.EChungtu, x => new
            {
                x.taikhoanxacnhan,
                x.ngayxacnhan
            }));
        }
        #endregion



        /// <summary>
        /// Selects headers whose khole equals Makhocp, that are not deleted, and that are of loaixn
        /// 'xbb'. A null toatutruc or noitru counts as 0 here, so only slips where both are 0 are
        /// kept. daxacnhan picks the confirmed or the unconfirmed side.
        /// </summary>
        public List<chungtu> LoadData(bool daxacnhan)
        {
            try
            {
                List<chungtu> ods = new List<chungtu>();
                string strSql = "";
                strSql = "";
                strSql += " SELECT ct.oid, ct.mabn, ct.makh, ct.ngayhd, ct.sohd, ";
                strSql += "    loaixn, khochan,";
                strSql += "    khole, tutruc,";
                strSql += "    toatutruc,COALESCE(loaitoa,0) AS loaitoa, ";
                strSql += "    maicd, ";
                strSql += "    maicdp, ";
                strSql += "    kqcdoan, ";
                strSql += "    kqcdoanp, ";
                strSql += "    manv, ";
                strSql += "    taikhoanxacnhan, ";
                strSql += "    ngayxacnhan, ";
                strSql += "    giolap, ";
                strSql += "        '' AS chuan_sql ";
                strSql += " FROM " + O.OfTable(this.EChungtu) + " AS ct ";
                // A null Makhocp becomes an empty string, and single quotes are doubled so the
                // value stays inside the SQL literal.
                strSql += " WHERE khole='" + (this.Makhocp ?? "").Replace("'", "''") + "' ";
                strSql += "    AND xoa = 0 ";
                strSql += "    AND COALESCE(ct.loaixn,'') = 'xbb' ";
                strSql += "    AND COALESCE(ct.toatutruc,0) = 0 ";
                strSql += "    AND COALESCE(ct.noitru,0) = 0 ";

                // The day is compared as text, so a row matches only when toStringChuan yields the
                // same dd/MM/yyyy text that TO_CHAR produces from ngayhd.
                strSql += "    AND TO_CHAR(ngayhd,'dd/MM/yyyy')='" + Ngaylv.toStringChuan() + "'";

                // A null account and an empty account both count as unconfirmed, because COALESCE
                // turns NULL into ''.
                if (daxacnhan)
                    strSql += "    AND COALESCE(taikhoanxacnhan,'')<>''";
                else
                    strSql += "    AND COALESCE(taikhoanxacnhan,'')=''";

                using (var dt = CmdPgSQL.GetDataTable(strSql))
                {
                    if (dt.IsRowCountGreater0())
                    {
                        // LINQ OrderBy is a stable sort, so the second OrderBy sets the final
                        // order by ngayxacnhan and rows with an equal ngayxacnhan keep their oid
                        // order; for example, oids 5 and 3 with the same time end up as 3, 5.
                        ods = dt.ToListByNewtonJson<chungtu>().OrderBy(x => x.oid).OrderBy(x => x.ngayxacnhan).ToList();
                    }
                }

                return ods;
            }
            catch (Exception exn)
            {
                throw exn.LogException(new StackFrame().GetMethod());
            }
        }
        /// <summary>
        /// Returns an empty list for a null header without touching the database. Otherwise it gets
        /// the header's lines by matching the day, sohd, mabn, makh, loaixn, khochan, khole,
        /// tutruc, toatutruc and loaitoa.
        /// </summary>
        public List<pshdxn> LoadPshdxn(chungtu chungtu)
        {
            try
            {
                List<pshdxn> ods = new List<pshdxn>();
                if (chungtu.IsNull())
                {
                    return ods;
                }
                string strSql = "";
                strSql = "";
                strSql += " SELECT ";
                strSql += "    mahh, soluong,";
                strSql += "    giaban, thanhtien,";
                strSql += "        '' AS chuan_sql ";
                strSql += " FROM " + O.OfTable(this.EPshdxn) + " AS hd ";
                strSql += " WHERE 1=1 ";
                strSql += "    AND COALESCE(hd.xoa,0) = 0 ";
                strSql += "    AND TO_CHAR(ngayhd,'dd/MM/yyyy')='" + chungtu.ngayhd.toStringChuan() + "'";
                // COALESCE applies only to the column side, so a NULL column matches an empty
                // value from the header.
                strSql += "    AND COALESCE(hd.sohd,'')=" + chungtu.sohd.toPgVAR();
                strSql += "    AND COALESCE(hd.mabn,'')=" + chungtu.mabn.toPgVAR();
                strSql += "    AND COALESCE(hd.makh,'')=" + chungtu.makh.toPgVAR();
                strSql += "    AND COALESCE(hd.loaixn,'')=" + chungtu.loaixn.toPgVAR();
                strSql += "    AND COALESCE(hd.khochan,'')=" + chungtu.khochan.toPgVAR();
                strSql += "    AND COALESCE(hd.khole,'')=" + chungtu.khole.toPgVAR();
                strSql += "    AND COALESCE(hd.tutruc,'')=" + chungtu.tutruc.toPgVAR();

                // The numeric fields are put straight into the SQL; nameof supplies the column
                // names toatutruc and loaitoa.
                strSql += $"    AND COALESCE(hd.{nameof(chungtu.toatutruc)},0)={chungtu.toatutruc}";
                strSql += $"    AND COALESCE(hd.{nameof(chungtu.loaitoa)},0)={chungtu.loaitoa}";

                using (var dt = CmdPgSQL.GetDataTable(strSql))
                {
                    if (dt.IsRowCountGreater0())
                    {
                        ods = dt.ToListByNewtonJson<pshdxn>().OrderBy(x => x.oid).ToList();
                    }
                }
                return ods;
            }
            catch (Exception exn)
            {
                throw exn.LogException(new StackFrame().GetMethod());
            }
        }
        /// <summary>
        /// Does nothing for a null header or an oid of 0 or less.
        /// </summary>
        public void Xacnhan(chungtu chungtu)
        {
            try
            {
                if (chungtu.IsNotNull() && chungtu.oid > 0)
                {
                    string strSql = "";
                    strSql += " UPDATE " + O.OfTable(this.EChungtu) + " ";
                    strSql += " SET taikhoanxacnhan=" + chungtu.taikhoanxacnhan.toPgVAR() + " ";
                    // The time is stamped with the server's LOCALTIMESTAMP only when an account is
                    // given. Writing an empty account leaves the earlier ngayxacnhan in place, and
                    // that header shows up again in LoadData(false).
                    if (chungtu.taikhoanxacnhan.IsNotEmpty())
                    {
                        strSql += ", ngayxacnhan=LOCALTIMESTAMP";
                    }
                    strSql += $" WHERE oid = {chungtu.oid} ";
                    CmdPgSQL.ExecuteSQL(strSql);
                }
            }
            catch (Exception exn)
            {
                throw exn.LogException(new StackFrame().GetMethod());
            }
        }
    }
}
