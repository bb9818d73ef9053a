using Npgsql;
using PELBETOR;
using PELBETOR.ClsPostgres;
using PELBETOR.Common;
using PELBETOR.CtrlDev;
using PELBETOR.Entity;
using PELBETOR.SQL;
using PELBETOR.XControl;
using PELBETOR.XForms;
using System;
using System.Data;
using System.Windows.Forms;

namespace PELBETOR.Mitevik.Global
{
    /// <summary>
    /// Issues running numbers from the phatsinh.capso table, one counter row per loaixn, month and
    /// year.
    /// </summary>
    public static class PGCapso
    {
        /// <summary>
        /// When ngay is given it only fills thang or nam that were left empty; explicit values win.
        /// </summary>
        public static decimal GenerateNextStt(string loaixn, bool onSaveDB = false, string thang = "", string nam = "", DateTime? ngay = null)
        {
            try
            {
                //Nếu ngày khác null
                if (ngay != null)
                {
                    //Nếu tháng rỗng
                    if (thang.IsEmpty()) thang = ngay.toStringChuan("MM");
                    //Nếu năm rỗng
                    if (nam.IsEmpty()) nam = ngay.toStringChuan("yyyy");
                }
                //THỏa tất cả: loaixn, thang, nam
                string wherestr = " WHERE loaixn=" + loaixn.toPgVAR() + " AND COALESCE(thang,'')=" + thang.toPgVAR() + " AND COALESCE(nam,'')=" + nam.toPgVAR() + " ";
                string sql = "";
                // Preview mode only reads the counter and adds 1, so two callers can see the same
                // number; only the save path advances the stored value.
                if (!onSaveDB)
                {
                    sql += " SELECT stt FROM phatsinh.capso " + wherestr + " ";
                    // A missing row reads as 0, so the first preview of a new month or year gives
                    // 1.
                    return CmdPgSQL.GetString(sql).toDecimalForce0() + 1;
                }
                //Cập nhật, xong trả giá trị mới cập nhật
                // Callers of the same loaixn, month and year wait on one lock until the batch ends,
                // and the counter row is created holding 0 when it does not exist yet.
                sql += " DO $$ BEGIN PERFORM pg_advisory_xact_lock(hashtext(" + loaixn.toPgVAR() + " || '|' || " + thang.toPgVAR() + " || '|' || " + nam.toPgVAR() + ")); END $$; ";
                sql += " INSERT INTO phatsinh.capso (loaixn,stt,thang,nam) SELECT " + loaixn.toPgVAR() + ",0," + thang.toPgVAR() + "," + nam.toPgVAR() + " WHERE NOT EXISTS (SELECT 1 FROM phatsinh.capso " + wherestr + "); ";
                sql += " UPDATE phatsinh.capso SET stt = stt+1 " + wherestr + " RETURNING stt ";
                // The UPDATE bumps and returns the new value in one statement; 0 means no row
                // matched the loaixn, month and year.
                decimal ret = CmdPgSQL.GetString(sql).toDecimalForce0();
                //Nếu số nhận về bằng 0
                if (ret == 0)
                {
                    //Thêm cột mới, giá trị mặc định =1
                    ret = 1;
                    // First number for this key: the row is created holding 1 so the next save
                    // returns 2.
                    CmdPgSQL.ExecuteSQL(string.Format(@"INSERT INTO phatsinh.capso (loaixn,stt,thang,nam) VALUES ({0},{1},{2},{3})", loaixn.toPgVAR(), ret, thang.toPgVAR(), nam.toPgVAR()), null);
                }
                return ret;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public static string GenerateNextSttString(string loaixn, bool onSaveDB = false, string thang = "", string nam = "", DateTime? ngay = null, string prefix = "", int leftZeroNumber = 0)
        {
            try
            {
                decimal ret = GenerateNextStt(loaixn, onSaveDB, thang, nam, ngay);
                // PadLeft never cuts, so with leftZeroNumber 4 the value 7 gives prefix + "0007"
                // and 12345 stays "12345".
                return prefix + ret.ToString().PadLeft(leftZeroNumber, '0');
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

    }
}
