using PELBETOR.Common;
using System;
using System.Data;

namespace PELBETOR.Adapter.Lorrinor
{
    /// <summary>
    /// Lớp chuyên dụng cho việc xử lý dữ liệu 4750.
    /// </summary>
    public static class ASend4750
    {
        /// <summary>
        /// Lấy danh sách bệnh nhân để gửi dữ liệu theo chuẩn HIV trong khoảng thời gian nhất định.
        /// Hàm này bao gồm các bệnh nhân có thông tin: điều trị ARV (từ Chuẩn 1), đăng ký ARV (từ Chuẩn QT), và xét nghiệm HIV (từ Chuẩn 5).
        /// </summary>
        /// <param name="tuNgay">Ngày bắt đầu của khoảng thời gian cần lấy dữ liệu.</param>
        /// <param name="denNgay">Ngày kết thúc của khoảng thời gian cần lấy dữ liệu.</param>
        /// <returns>Trả về một DataTable chứa danh sách bệnh nhân đủ điều kiện gửi dữ liệu.</returns>
        public static DataTable xSQLDSBenhNhan(DateTime tuNgay, DateTime denNgay)
        {
            try
            {
                string sql = "";

                // Sử dụng UNION ALL để gom tất cả các nguồn dữ liệu bệnh nhân có liên quan đến HIV/ARV.

                #region Bệnh nhân có thông tin điều trị ARV (Từ Chuẩn 1)
                sql += " SELECT DISTINCT mabn, makb, hoten, SendxmlHIV, chuan_sql FROM (";
                sql += "     SELECT DISTINCT ";
                sql += "         qtdieutri.mabn, qtdieutri.makb, bn.holot||' '||bn.ten AS hoten, 'SendxmlHIV' AS SendxmlHIV, ";
                sql += "         '' AS chuan_sql ";
                sql += "     FROM {0} AS qtdieutri ".toVFormat(O.OfTable(Entity.currentObj.lorrinor_qtdieutri));
                sql += "     INNER JOIN {0} AS bn ON bn.mabn = qtdieutri.mabn ".toVFormat(O.OfTable(Entity.currentObj.dmbenhnhan));
                sql += "     WHERE {0}".toVFormat(ClsExtensionMethods.toSQLBetweenEqualDate("qtdieutri.ngaydt", tuNgay, denNgay));
                // Rows whose idketqua is NULL or empty are excluded.
                sql += "         AND COALESCE(qtdieutri.idketqua,'')<>'' "; // Chỉ lấy những bệnh nhân đã có kết quả điều trị
                #endregion
                // UNION ALL keeps every branch row; the outer DISTINCT removes duplicates only
                // where all five columns match, so rows differing in SendxmlHIV stay separate.
                sql += "     UNION ALL ";

                #region Bệnh nhân đăng ký ARV (Từ Chuẩn QT)
                sql += "     SELECT DISTINCT ";
                // An empty SendxmlHIV marks registration rows, so the same mabn and makb can
                // appear twice when a patient also has treatment or lab rows.
                sql += "         dk.mabn, dk.makb, bn.holot||' '||bn.ten AS hoten, '' AS SendxmlHIV, ";
                sql += "         '' AS chuan_sql ";
                sql += "     FROM current.psdangky AS dk ";
                sql += "     INNER JOIN {0} AS bn ON bn.mabn = dk.mabn ".toVFormat(O.OfTable(Entity.currentObj.dmbenhnhan));
                // Joined on mabn only, with no date filter, so any ARV treatment row for the
                // patient qualifies; extra matches are collapsed by DISTINCT.
                sql += "     INNER JOIN lorrinor.lorrinor_dieutriarv AS dieutriarv ON dk.mabn = dieutriarv.mabn ";
                sql += "     WHERE {0}".toVFormat(ClsExtensionMethods.toSQLBetweenEqualDate("dk.ngaydk", tuNgay, denNgay));
                // NULL dain counts as 0 and NULL maba as empty, so only printed registrations with
                // no maba pass.
                sql += "         AND COALESCE(dk.dain,0) = 1 ";
                sql += "         AND COALESCE(dk.maba,'') = '' ";
                #endregion
                sql += "     UNION ALL ";

                #region Bệnh nhân có xét nghiệm HIV (Từ Chuẩn 5)
                sql += "     SELECT DISTINCT ";
                sql += "         xn.mabn, xn.makb, bn.holot||' '||bn.ten AS hoten, 'SendxmlHIV' AS SendxmlHIV, ";
                sql += "         '' AS chuan_sql ";
                sql += "     FROM lorrinor.lorrinor_xetnghiem AS xn ";
                sql += "     INNER JOIN {0} AS bn ON bn.mabn = xn.mabn ".toVFormat(O.OfTable(Entity.currentObj.dmbenhnhan));
                sql += "     WHERE {0}".toVFormat(ClsExtensionMethods.toSQLBetweenEqualDate("xn.ngaygio", tuNgay, denNgay));
                #endregion
                sql += " ) AS combined_results ";
                // Sorting by mabn, then makb, keeps all rows of one patient together.
                sql += " ORDER BY mabn, makb ";

                return ClsPostgres.CmdPgSQL.GetDataTable(sql);
            }
            catch (System.Exception ex)
            {
                // Rethrows wrapped with this method's stack frame so the failing query method can
                // be identified.
                throw ex.newException(new System.Diagnostics.StackFrame().GetMethod());
            }
        }
    }
}
