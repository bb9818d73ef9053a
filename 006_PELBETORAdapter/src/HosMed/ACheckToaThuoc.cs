/*
 * Checks whether a patient already received the same drug within that drug's minimum-days
 * interval. The system parameter thuoc.songaytoithieu.canhbao selects the mode. In mode 1 the user
 * decides through a question box; in mode 2 the user is told and the result is false. In every
 * other case the method returns true.
 */
using LibraryApp;
using Npgsql;
using PELBETOR.Common;
using System;
using System.Data;

namespace PELBETOR.Adapter.HosMed
{
    public class ACheckToaThuoc
    {
        /// <summary>
        /// Captured once, when the class is first used. GetSongaytoithieu reads ClsConnection.conn
        /// directly instead.
        /// </summary>
        static NpgsqlConnection con = ClsConnection.conn;
        private static double GetSongaytoithieu(string mahh)
        {
            try
            {
                // Returns a row only when the drug's songaytoithieu is above 0. If there is no
                // row, the method returns 0, meaning no check.
                string sql = "SELECT COALESCE(songaytoithieu,0) AS songaytoithieu\r\n                            FROM current.dmthuoc\r\n                            WHERE mahh = :mahh\r\n                            AND COALESCE(songaytoithieu,0) > 0";
                object[,] _params = new object[,]
                    {
                        { "mahh", mahh ?? "" }
                    };
                DataTable dt = NpgsqlHelper.ExecuteDataTable(ClsConnection.conn, CommandType.Text, sql, CreateParameters.ParamArray(_params));
                // The "0" prefix turns a null or empty value into "0"; "5" becomes "05", which
                // parses as 5.
                if (dt != null && dt.Rows.Count > 0) return Convert.ToDouble("0" + dt.Rows[0]["songaytoithieu"]?.ToString());
                else return 0;
            }
            catch (Exception e) { throw e; }
        }

        public static bool CheckSongaytoithieu(string mabn, string mahh, string sohd, DateTime ngayhd)
        {
            try
            {
                //C - Số ngày tối thiểu cho dùng thuốc: 0.Không kiểm tra; 1.Cảnh báo; 2.Chặn.
                bool flag = true;

                // With the same "0" prefix, a missing parameter parses as 0 and no check is made.
                int isKiemtraSonsaytoithieucusudungthuoc = Convert.ToInt32("0" + HOSSytem.GetThamSo("thuoc.songaytoithieu.canhbao"));
                if (isKiemtraSonsaytoithieucusudungthuoc > 0)
                {
                    double songaytoithieu = GetSongaytoithieu(mahh);
                    if (songaytoithieu > 0)
                    {
                        // Look-back start: with a minimum of 7 days, ngaylui is 7 days before
                        // ngayhd.
                        DateTime ngaylui = ngayhd.AddDays(songaytoithieu * -1);

                        // Matches the same patient and drug, excluding loaixn 'nkt', and excluding
                        // the current sohd when one is given so the document being edited does not
                        // match itself. The date window is inclusive at both ends, and the period
                        // filter uses ngaylui as yyyyMM. Newest rows come first, so row 0 in the
                        // message is the most recent issue.
                        string sql = "SELECT dm.tenhh, to_char(xn.ngayhd,'DD/MM/YYYY') AS ngayhd\r\n" +
                                        "FROM current.pshdxn xn\r\n" +
                                        "LEFT JOIN current.dmthuoc dm on dm.mahh = xn.mahh\r\n" +
                                        "WHERE xn.xoa = 0 AND xn.loaixn != 'nkt'\r\n" +
                                            "AND xn.mabn = :mabn\r\n" +
                                            "AND xn.mahh = :mahh\r\n" +
                                            (!string.IsNullOrEmpty(sohd) ? " AND xn.sohd != :sohd " : "") +
                                            "\r\n" +
                                            "AND xn.ngayhd >= :ngaylui\r\n" +
                                            "AND xn.ngayhd <= :ngayhd\r\n" +
                                            "AND namkt||thangkt >= :thangnam\r\n" +
                                        "ORDER BY ngayhd DESC";

                        // sohd is always bound, even when the SQL does not use it.
                        object[,] _params = new object[,]
                            {
                                { "mabn", mabn },
                                { "mahh", mahh },
                                { "ngaylui", ngaylui.Date },
                                { "ngayhd", ngayhd.Date },
                                { "thangnam", ngaylui.ToString("yyyyMM") },
                                { "sohd", sohd ?? "" }
                            };

                        DataTable dt = NpgsqlHelper.ExecuteDataTable(con, CommandType.Text, sql, CreateParameters.ParamArray(_params));
                        if (dt != null & dt.Rows.Count > 0)
                        {
                            // In mode 1 the return value is the user's answer to the question.
                            if (isKiemtraSonsaytoithieucusudungthuoc == 1)//Cảnh báo
                                flag = XMsgBox.Ques(
                                    string.Format("Số ngày tối thiểu ra toa cho [{0}] - {1} là {2} ngày.\nMặt hàng đã được cho ngày {3}\n\n Bạn có muốn tiếp tục kê mặt hàng này?",
                                        mahh, dt.Rows[0]["tenhh"], songaytoithieu, dt.Rows[0]["ngayhd"]));

                            else if (isKiemtraSonsaytoithieucusudungthuoc == 2)//Chặn
                            {
                                XMsgBox.Info(
                                    string.Format("Số ngày tối thiểu ra toa cho [{0}] - {1} là {2} ngày.\n Mặt hàng đã được cho ngày {3} \n\nChưa sử dụng được mặt hàng này cho bệnh nhân!",
                                        mahh, dt.Rows[0]["tenhh"], songaytoithieu, dt.Rows[0]["ngayhd"]));
                                flag = false;
                            }
                        }

                    }

                }

                return flag;
            }
            catch (Exception e) { throw e; }
        }

    }
}
