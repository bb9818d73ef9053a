/*
 * Reads pharmacy sale vouchers, their detail lines and the linked receipt record from PostgreSQL
 * by building SQL strings. GetDSChungTu lists the vouchers. A voucher from that list can then be
 * passed to GetDSPshdxn for its lines or to GetThuChiByChungTu for its receipt. All three queries
 * share the filter from CreateSQLWhere, so a voucher and its lines are chosen by the same rules.
 * The store list used by that filter is loaded once and cached, and the optional khocp field
 * narrows every later query to a single store.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using PELBETOR.Adapter.Common;
using PELBETOR.Common;
using PELBETOR.Common.Gas;
using PELBETOR.Entity;
using current = PELBETOR.Entity.current;
using PELBETOR.Entity.HosFees;

namespace PELBETOR.Adapter.HosFees
{
    public class AInputVPNhaThuoc
    {
        /// <summary>
        /// GetDSChungTu reads its date condition from Login.timeBC when no search key is given.
        /// </summary>
        public Entity.Common.ELogin Login = null;

        /// <summary>
        /// When not empty, CreateSQLWhere also requires khole to equal this value. The empty
        /// default keeps every store the Dmkhocp filter allows.
        /// </summary>
        public string khocp { get; set; } = "";
        /// <summary>
        /// These instances supply table and column names through OfTable, OfName and OfParaName
        /// when the SQL text is built.
        /// </summary>
        public current.chungtu EChungTu = new current.chungtu();
        public current.pshdxn EPshdxn = new current.pshdxn();
        public current.thuchi EThuchi = new current.thuchi();

        /// <summary>
        /// Filled by findEntity.findList the first time Dmkhocp is read, then reused for the life
        /// of this object with no refresh.
        /// </summary>
        private List<current.dmkhocp> fdmkhocp = null;
        public List<current.dmkhocp> Dmkhocp
        {
            get
            {
                if (fdmkhocp.IsNull())
                {
                    fdmkhocp = findEntity.findList<current.dmkhocp>();
                }
                return fdmkhocp;
            }
        }

        /// <summary>
        /// Same lazy cache as Dmkhocp: loaded on the first read and kept afterwards.
        /// </summary>
        private List<current.dmthuoc> fdmthuoc = null;
        public List<current.dmthuoc> Dmthuoc
        {
            get
            {
                if (fdmthuoc.IsNull())
                {
                    fdmthuoc = findEntity.findList<current.dmthuoc>();
                }
                return fdmthuoc;
            }
        }

        public AInputVPNhaThuoc(Entity.Common.ELogin login)
        {
            Login = login;
            // This runs in the constructor, before any query, because GetDSChungTu later reads
            // Login.timeBC.
            Login.SetETimeBCAsNgayLV();
        }

        /// <summary>
        /// Returns a clause that starts with WHERE, so callers append only AND terms. nameAs fills
        /// {0}: with "ct" it yields " WHERE ct.xoa = 0 AND ct.loaixn IN ('xbb','xbl') ...". A row
        /// must not be deleted, must have loaixn xbb or xbl, must come from a store whose khoaduoc
        /// is 2, must have toatutruc 0 and tutruc empty, and must have dain 1.
        /// </summary>
        private string CreateSQLWhere(string nameAs)
        {
            string sql = "";
            sql += " WHERE {0}.xoa = 0 AND {0}.loaixn IN ('xbb','xbl') ".toVFormat(nameAs);
            // Each store code is wrapped in single quotes and joined with commas. For example,
            // codes K1 and K2 give khole IN ('K1','K2').
            sql += "     AND {0}.khole IN ({1}) ".toVFormat(nameAs, Dmkhocp.Where(x => x.khoaduoc.Equals(2)).Select(x => x.khocp.addBothfixString("'")).toJoin(","));
            // COALESCE makes a NULL flag count as 0 and a NULL tutruc count as empty, so those
            // rows still pass.
            sql += "     AND COALESCE({0}.{1},0) = 0 AND COALESCE({0}.{2},'') = '' ".toVFormat(nameAs, EChungTu.Of(x => x.toatutruc), EChungTu.Of(x => x.tutruc));
            sql += "     AND COALESCE({0}.{1},0) = 1 ".toVFormat(nameAs, "dain");
            if (khocp.IsNotEmpty()) sql += " AND COALESCE(" + nameAs + ".khole,'') = " + khocp.toPgVAR() + " ";
            return sql;
        }

        /// <summary>
        /// Get Chungtu
        /// </summary>
        public List<current.chungtu> GetDSChungTu(string sohd, string mabn, string makh)
        {
            try
            {
                string sql = "";
                // The '' AS chuan_sql that follows absorbs the comma left after the last listed
                // column.
                sql += " SELECT DISTINCT {0}, ct.oid, ".toVFormat(EChungTu.OfParaName(x => new { x.mabn, x.makh, x.sohd, x.loaixn, x.khochan, x.khole, x.tenkhbl, x.diachibl, x.gioitinhbl, x.tuoibl, x.dvttuoibl, x.ngayhd, x.thangkt, x.namkt, x.madt, x.madv, x.noitru, x.maphong, x.dathu, x.giolap }).toJoinSQLSelect("ct"));
                sql += "         '' AS chuan_sql ";
                sql += " FROM {0} AS ct ".toVFormat(EChungTu.OfTable());
                sql += CreateSQLWhere("ct");
                // Any search key given replaces the report-period condition, so a search by sohd,
                // mabn or makh is not limited to the period. When all three are empty, the period
                // is applied on ngayhd, thangkt and namkt.
                if (sohd.IsNotEmpty() || mabn.IsNotEmpty() || makh.IsNotEmpty())
                {
                    if (sohd.IsNotEmpty()) sql += " AND ct.{0}={1}".toVFormat(EChungTu.OfName(x => x.sohd), sohd.toPgVAR());
                    if (mabn.IsNotEmpty()) sql += " AND ct.{0}={1}".toVFormat(EChungTu.OfName(x => x.mabn), mabn.toPgVAR());
                    if (makh.IsNotEmpty()) sql += " AND ct.{0}={1}".toVFormat(EChungTu.OfName(x => x.makh), makh.toPgVAR());
                }
                else
                {
                    sql += "     AND {0} ".toVFormat(Login.timeBC.xCreateConditionLoaiBC("{0}.ngayhd".toVFormat("ct"), "{0}.thangkt".toVFormat("ct"), "{0}.namkt".toVFormat("ct")));
                }
                sql += " ORDER BY ct.{0} ".toVFormat(EChungTu.OfName(x => x.giolap));
                var dt = ClsPostgres.CmdPgSQL.GetDataTable(sql);
                // Each DataTable row is mapped to a chungtu by column name.
                var LChungTu = dt.ToListEntity<current.chungtu>();
                return LChungTu;
            }
            catch (Exception ex)
            {
                // The exception is logged together with this method, and whatever LogException
                // returns is thrown.
                throw ex.LogException(new System.Diagnostics.StackFrame().GetMethod());
            }
        }

        /// <summary>
        /// Get Chitiet
        /// </summary>
        public List<current.pshdxn> GetDSPshdxn(current.chungtu chungtu)
        {
            try
            {
                string sql = "";
                sql += " SELECT  hd.oid, {0}, ".toVFormat(EPshdxn.OfParaName(x => new { x.mabn, x.makh, x.sohd, x.loaixn, x.khochan, x.khole, x.giaban, x.soluong, x.thanhtien, x.mahh, x.soctvp }).toJoinSQLSelect("hd"));
                sql += "         '' AS chuan_sql ";
                sql += " FROM {0} AS hd ".toVFormat(EPshdxn.OfTable());
                sql += CreateSQLWhere("hd");
                // Lines are matched to the voucher on sohd, the same ngayhd date, mabn and makh,
                // on top of the shared filter, and are returned in stt order.
                sql += "     AND hd.sohd = {0} ".toVFormat(chungtu.sohd.toPgVAR());
                sql += "     AND {0} ".toVFormat("ngayhd".toSQLEqualDate(chungtu.ngayhd.toDateTime()));
                sql += "     AND hd.mabn = {0} ".toVFormat(chungtu.mabn.toPgVAR());
                sql += "     AND hd.makh = {0} ".toVFormat(chungtu.makh.toPgVAR());
                sql += " ORDER BY hd.stt ";

                var dt = ClsPostgres.CmdPgSQL.GetDataTable(sql);
                var LPshdxn = dt.ToListEntity<current.pshdxn>();
                return LPshdxn;
            }
            catch (Exception ex)
            {
                throw ex.LogException(new System.Diagnostics.StackFrame().GetMethod());
            }
        }

        /// <summary>
        /// Works in two steps. First it takes soctvp from one matching detail line (LIMIT 1). It
        /// then loads the non-deleted thuchi row whose soct is that value, whose mabn matches, and
        /// whose makb equals the voucher's makh. When no soctvp is found, a new empty thuchi is
        /// returned.
        /// </summary>
        public current.thuchi GetThuChiByChungTu(current.chungtu chungtu)
        {
            try
            {
                string sql = "";
                sql += " SELECT  {0}, ".toVFormat(EPshdxn.OfParaName(x => new { x.soctvp }).toJoinSQLSelect("hd"));
                sql += "         '' AS chuan_sql ";
                sql += " FROM {0} AS hd ".toVFormat(EPshdxn.OfTable());
                sql += CreateSQLWhere("hd");
                sql += "     AND hd.sohd = {0} ".toVFormat(chungtu.sohd.toPgVAR());
                sql += "     AND {0} ".toVFormat("ngayhd".toSQLEqualDate(chungtu.ngayhd.toDateTime()));
                sql += "     AND hd.mabn = {0} ".toVFormat(chungtu.mabn.toPgVAR());
                sql += "     AND hd.makh = {0} ".toVFormat(chungtu.makh.toPgVAR());
                sql += " LIMIT 1 ";

                var soct = ClsPostgres.CmdPgSQL.GetString(sql);
                if (soct.IsNotEmpty())
                {
                    sql = "";
                    sql += " SELECT * FROM current.thuchi WHERE soct={0} AND mabn={1} AND makb={2} AND xoa=0 ".toVFormat(soct.toPgVAR(), chungtu.mabn.toPgVAR(), chungtu.makh.toPgVAR());
                    var thuchi = ClsPostgres.CmdPgSQL.getFirstRow(sql).createEntityFromRow<current.thuchi>();
                    return thuchi;
                }
                return new current.thuchi();
            }
            catch (Exception ex)
            {
                throw ex.LogException(new System.Diagnostics.StackFrame().GetMethod());
            }
        }
    }
}
