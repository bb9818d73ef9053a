/*
 * Builds PostgreSQL query text for pharmacy voucher data and loads the results for each
 * v_Lienthong kind. xSQL, xSQLPshdxn and xSQLSended each join a fixed SELECT with the
 * report-period condition from Login.timeBC. The first two also add the khole filter from SQLKhole
 * and the loaixn filter from SQLWhereLienthong. LoadData runs xSQL on the local database and drops
 * every row whose key already appears in the records LoadSended reads from the duocquocgia schema.
 * LoadCheckdata lists items from the detail table that have no mathuoc_duocquocgia value. Login
 * must be set before any query is built, since every builder reads its timeBC.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using PELBETOR.Common.Gas;
using PELBETOR.Common;
using PELBETOR.ClsPostgres;
using PELBETOR.Adapter.Common;
using PELBETOR.Entity.DQG;
using PELBETOR.Entity.Common;
using PELBETOR.Entity.current;
#pragma warning disable RECS0165
namespace PELBETOR.Adapter.DQG
{
    public class DSChungtuOnHis
    {
        public ELogin Login { get; set; }
        /// <summary>
        /// When this list has items, SQLKhole uses it in place of HisObj.DsKhocpIsNhathuoc.
        /// </summary>
        public List<dmkhocp> DmkhocpsCustom { get; set; } = null;

        private readonly string fSQLKhole = "";
        public InputsHis EInputHis = new InputsHis();


        public DSChungtuOnHis(ELogin login)
        {
            this.Login = login;
        }

        /// <summary>
        /// Returns the loaixn condition for the kind, with the given alias as prefix. CHANHDAI also
        /// requires dain = 1. A kind with no case adds nothing, so the query is then not narrowed
        /// by loaixn.
        /// </summary>
        string SQLWhereLienthong(v_Lienthong vLienthong, string nameAs)
        {
            string sSQL = "";
            switch (vLienthong)
            {
                case v_Lienthong.CHECKDATA:
                    sSQL += " AND " + nameAs + ".loaixn IN ('xbb') ";
                    break;
                case v_Lienthong.CHANHDAI:
                    sSQL += " AND " + nameAs + ".loaixn IN ('xbb','xbl') ";
                    sSQL += " AND " + nameAs + ".dain = 1 ";
                    break;
                case v_Lienthong.CHANH:
                    sSQL += " AND " + nameAs + ".loaixn IN ('ndt') ";
                    break;
                case v_Lienthong.HUY:
                    sSQL += " AND " + nameAs + ".loaixn IN ('xhb','xkh','xth','xkp') ";
                    break;
            }
            return sSQL;
        }

        public string xSQL(v_Lienthong vLienthong)
        {
            try
            {
                string sSQL = "";
                sSQL += $" SELECT ct.sohd,ct.ngayhd,ct.mabn,ct.makh AS makb,ct.thangkt,ct.namkt,ct.loaixn, ";
                // The kind is written as a literal column, so every mapped InputsHis row carries
                // the kind it was loaded for.
                sSQL += $"        {vLienthong.toVString().toPgVAR()} AS vLienthong, ";
                sSQL += $"        ct.madt AS madt, ";
                sSQL += $"        dt.tendt AS tendt, ";
                sSQL += $"    '' AS chuan_sql ";
                sSQL += $" FROM current.chungtu AS ct ";
                sSQL += $"  LEFT JOIN current.dmdoituong AS dt ON dt.madt = ct.madt ";
                sSQL += $" WHERE ct.xoa=0 ";
                // Login.timeBC builds the period condition from these three column names, so a
                // null Login or timeBC throws here and is logged by the catch.
                sSQL += $"     AND " + Login.timeBC.xCreateConditionLoaiBC("ct.ngayhd", "ct.thangkt", "ct.namkt") + " ";
                // SQLKhole writes its condition on ct.khole, which matches the alias used in this
                // query.
                sSQL += SQLKhole;
                sSQL += SQLWhereLienthong(vLienthong, "ct");
                return sSQL;
            }
            catch (Exception ex)
            {
                // The exception goes with the current method to CommonMethod.LogException, and
                // whatever that returns is thrown; the other methods follow the same pattern.
                throw CommonMethod.LogException(ex, new System.Diagnostics.StackFrame().GetMethod());
            }
        }

        public string xSQLPshdxn(v_Lienthong vLienthong)
        {
            try
            {
                string sSQL = "";
                sSQL += $" SELECT DISTINCT hd.mahh, thuoc.tenhh, thuoc.dvt, ";
                sSQL += $"        hd.madt AS madt, ";
                sSQL += $"        dt.tendt AS tendt, ";
                sSQL += $"    '' AS chuan_sql ";
                sSQL += $" FROM current.pshdxn AS hd ";
                sSQL += $" INNER JOIN current.dmthuoc AS thuoc ";
                sSQL += $"    ON hd.mahh=thuoc.mahh";
                sSQL += $"  LEFT JOIN current.dmdoituong AS dt ON dt.madt = hd.madt ";
                sSQL += $" WHERE hd.xoa=0 ";
                sSQL += $"     AND " + Login.timeBC.xCreateConditionLoaiBC("hd.ngayhd", "hd.thangkt", "hd.namkt") + " ";
                // SQLKhole is written for alias ct, so its ct.khole is replaced with hd.khole,
                // ignoring case, to point at the detail table.
                sSQL += CommonMethod.ReplaceIgnoreCase(SQLKhole, "ct.khole", "hd.khole");
                sSQL += SQLWhereLienthong(vLienthong, "hd");
                // Keeps only items whose mathuoc_duocquocgia is null or empty. The column has no
                // alias, so it must resolve in exactly one joined table.
                sSQL += $"    AND COALESCE(mathuoc_duocquocgia,'')='' ";

                return sSQL;
            }
            catch (Exception ex)
            {
                throw CommonMethod.LogException(ex, new System.Diagnostics.StackFrame().GetMethod());
            }
        }

        /// <summary>
        /// Reads the records already sent for the kind. The table name is send plus the kind string
        /// in lower case, so each kind needs its own table. No khole or loaixn filter is applied
        /// here.
        /// </summary>
        public string xSQLSended(v_Lienthong vLienthong)
        {
            try
            {
                string sSQL = "";
                sSQL += $" SELECT *, {vLienthong.toVString().toPgVAR()} AS vLienthong, ";
                sSQL += $"    '' AS chuan_sql ";
                sSQL += $" FROM duocquocgia.send" + vLienthong.toVString().ToLower() + " AS ct ";
                // The 1=1 lets the next condition start with AND.
                sSQL += $" WHERE 1=1";
                sSQL += $"     AND " + Login.timeBC.xCreateConditionLoaiBC("ct.ngayhd", "ct.thangkt", "ct.namkt") + " ";
                return sSQL;
            }
            catch (Exception ex)
            {
                throw CommonMethod.LogException(ex, new System.Diagnostics.StackFrame().GetMethod());
            }
        }

        public List<InputsHis> LoadData(v_Lienthong vLienthong)
        {
            try
            {
                using (var lData = CmdPgSQL.GetDataTable(xSQL(vLienthong)))
                {
                    // An empty result returns a new empty list without querying the sent records.
                    if (lData.IsRowCountGreater0())
                    {
                        var lResult = lData.ToListByNewtonJson<InputsHis>();
                        var lSended= LoadSended(vLienthong);
                        if(lSended.IsNotNullAndAny())
                        {
                            // Sent records are grouped on the six key fields, so duplicates become
                            // one dictionary entry.
                            var dicSended = lSended.GroupBy(x => new { x.Sohd,x.Ngayhd,x.Mabn,x.Makb,x.Thangkt,x.Namkt }).ToDictionary(grp => CreateKEY(grp.Key.Sohd, grp.Key.Ngayhd, grp.Key.Mabn, grp.Key.Makb, grp.Key.Thangkt, grp.Key.Namkt), grp => grp.ToList());
                            // A local row is kept only if no sent record gives the same CreateKEY
                            // string.
                            lResult = lResult.Where(x => !dicSended.ContainsKey(CreateKEY(x.Sohd, x.Ngayhd, x.Mabn, x.Makb, x.Thangkt, x.Namkt))).ToList();
                        }
                        return lResult;
                    }
                    return new List<InputsHis>();
                }
            }
            catch (Exception ex)
            {
                throw CommonMethod.LogException(ex, new System.Diagnostics.StackFrame().GetMethod());
            }
        }

        public static String CreateSQLKhole(List<dmkhocp> dmkhocps,string aliasKhole="")
        {
            if(aliasKhole.IsNotEmpty())
            {
                // Makes "ct" and "ct." both give "ct."; an empty alias leaves khole unqualified.
                aliasKhole = aliasKhole.trimEndForce(".") + ".";
            }
            // Each code has its single quotes doubled and is wrapped in quotes, and duplicates are
            // removed. For example, codes K1, K'2 and K1 with alias ct give " AND ct.khole IN
            // ('K1','K''2') ".
            return $" AND {aliasKhole}khole IN ({dmkhocps.Select(x => x.khocp?.Replace("'", "''").addBothfixString("'")).Distinct().toJoin(",")}) ";
        }

        /// <summary>
        /// While fSQLKhole is empty, the filter is rebuilt on every read from DmkhocpsCustom if it
        /// has items, otherwise from HisObj.DsKhocpIsNhathuoc, and the result is not stored.
        /// </summary>
        string SQLKhole
        {
            get
            {
                if (fSQLKhole.IsEmpty())
                {
                    var lDmkhocps = HisObj.DsKhocpIsNhathuoc;
                    if (DmkhocpsCustom.IsNotNullAndAny()) lDmkhocps = DmkhocpsCustom;
                    return CreateSQLKhole(lDmkhocps, "ct.");
                }
                else return fSQLKhole;
            }
        }

        /// <summary>
        /// Joins the six fields with no separator, and the date is formatted with toStringChuan.
        /// Both sides of the LoadData comparison use this method, so their keys match.
        /// </summary>
        public string CreateKEY(string Sohd, DateTime Ngayhd, string Mabn, string Makb, string Thangkt, string Namkt)
        {
            return Sohd + Ngayhd.toStringChuan() + Mabn + Makb + Thangkt + Namkt;
        }

        public List<dmthuoc> LoadCheckdata(v_Lienthong vLienthong)
        {
            try
            {
                // This query runs on CmdOver.Current, while LoadData uses CmdPgSQL.
                using (var lData = CmdOver.Current.GetDataTable(xSQLPshdxn(vLienthong)))
                {
                    if (lData.IsRowCountGreater0())
                    {
                        return lData.ToListByNewtonJson<dmthuoc>();
                    }
                }
                return new List<dmthuoc>();
            }
            catch (Exception ex)
            {
                throw CommonMethod.LogException(ex, new System.Diagnostics.StackFrame().GetMethod());
            }
        }

        public List<InputsHis> LoadSended(v_Lienthong vLienthong)
        {
            try
            {
                // HisObj.CheckPgDQG runs before each query on the duocquocgia connection.
                HisObj.CheckPgDQG();
                using (var lData = CmdOver.Duocquocgia.GetDataTable(xSQLSended(vLienthong)))
                {
                    if (lData.IsRowCountGreater0())
                    {
                        return lData.ToListByNewtonJson<InputsHis>();
                    }
                }
                return new List<InputsHis>();
            }
            catch (Exception ex)
            {
                throw CommonMethod.LogException(ex, new System.Diagnostics.StackFrame().GetMethod());
            }
        }

        /// <summary>
        /// Null means the feature check has not run yet. The first call to IsUseNhieukho stores the
        /// token result, and later calls reuse it.
        /// </summary>
        bool? f_IsUseNhieukho = null;
        public bool IsUseNhieukho()
        {
            if (f_IsUseNhieukho.IsNull()) f_IsUseNhieukho = HisPrivateCode.IsUseFeatureByToken(Adapter.Common.coderun.v_coderun.dqg_chonnhieukho);
            return f_IsUseNhieukho.toBool();
        }
    }
}
