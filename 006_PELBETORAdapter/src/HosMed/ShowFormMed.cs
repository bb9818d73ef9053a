/*
 * Holds static working context for the medicine module. initCommon stores the account, machine,
 * year, month, date and store code, and the other members read them, so it must run before the
 * lock checks and before DMKhoCP is first read. The lock checks ask StaticCommon whether
 * namLV/thangLV/ngayLV is locked, and the IsAndMess variants also show a warning. Two flags
 * compare the system setting mabvbh with fixed codes, and a private check decides whether the
 * running executable is SecondStore.
 */
using PELBETOR.Common;
using PELBETOR.Model.Reports.HOSMed;
using PELBETOR.Model.Reports.HOSMed.Entity;
using PELBETOR.ClsPostgres;
using PELBETOR.Model.Reports.HOSCommon.Adapter;
using PELBETOR.Adapter.Common;
using System;
using System.Linq;
using System.Windows.Forms;

namespace PELBETOR.Adapter.HosMed
{
    public static class ShowFormMed
    {
        public static DateTime ngayLV;

        /// <summary>
        /// This is evaluated on every read and is true only when the setting's string form equals
        /// "92003".
        /// </summary>
        public static bool xuatNoiBoOnSecondStore =>
            HisSystemObj.FindGiaTriSYS("mabvbh").toVString() == "92003";

        public static bool quanlyChongNhiemKhuan
        {
            get
            {
                // A missing setting becomes "", so the result is false.
                string mabvbh = HisSystemObj.FindGiaTriSYS("mabvbh")?.ToString() ?? "";

                if (mabvbh == "92004") return true;
                else return false;
            }
        }

        //===========
        private static DMKhoCP m_DMKhoCP = null;
        /// <summary>
        /// The store row is loaded on first read for the current maKhoCP, or a new empty object is
        /// used if none exists, and is then cached; a later initCommon with another store code does
        /// not refresh it.
        /// </summary>
        public static DMKhoCP DMKhoCP
        {
            get
            {
                if (m_DMKhoCP.IsNull())
                {
                    m_DMKhoCP = new DMKhoCP();
                    //==========
                    m_DMKhoCP = CmdPgSQL.GetDataTable("SELECT * FROM current.dmkhocp WHERE khocp = {0} LIMIT 1;".toVFormat(maKhoCP.toPgVAR())).ToList<DMKhoCP>().FirstOrNew();
                }
                //==========
                return m_DMKhoCP;
            }
        }

        //==========
        public static string tenMayLV = "";
        public static string taiKhoanLV = "";
        public static string thangLV = "";
        public static string namLV = "";
        public static string maKhoCP = "";
        //==========
        public static void initCommon(string maKhoCPString, string taiKhoanLVString, string tenMayString,
            string namLVString, string thangLVString, DateTime ngayLVDateTime)
        {
            taiKhoanLV = taiKhoanLVString;
            tenMayLV = tenMayString;
            //==========
            ngayLV = ngayLVDateTime;
            thangLV = thangLVString;
            namLV = namLVString;
            //==========
            maKhoCP = maKhoCPString;
        }

        //==========
        public static bool IsAndMessChungTuCNK(string soHDString)
        {
            // A null number is treated as empty and so never matches; a match shows the warning
            // and returns true.
            if ((soHDString ?? "").startsWith(Model.Reports.HOSMed.StaticHosMed.prefixSoHDCNK))
            {
                XMsgBox.Warn(
                    "Đây là chứng từ {0}.\n{1}".toVFormat(
                    "sản xuất thành phẩm Chống Nhiễm Khuẩn".ToHTMLBold(),
                    "Không thể XÓA hoặc CHỈNH.".ToHTMLBold()
                    ));
                return true;
            }
            else return false;
        }

        /// <summary>
        /// Kiểm tra khóa tháng
        /// </summary>
        public static bool IsKhoaThang => StaticCommon.getThangKTBy(namLV, thangLV).dakhoa;

        /// <summary>
        /// Kiểm tra khóa ngày
        /// </summary>
        public static bool IsKhoaNgay
        {
            get
            {
                // A locked month implies a locked day, so the day lookup is skipped.
                if (IsKhoaThang) return true;
                //==========
                return StaticCommon.getNgayLVBy(namLV, thangLV, ngayLV).dakhoa;
            }
        }

        /// <summary>
        /// Hiển thị thông báo khóa tháng
        /// </summary>
        public static bool IsAndMessKhoaThang
        {
            get
            {
                if (IsKhoaThang)
                {
                    XMsgBox.Warn("Tháng làm việc [{0}] đã bị khóa.".toVFormat(
                        (thangLV + "/" + namLV).ToHTMLBold()
                        ));
                    return true;
                }
                else return false;
            }
        }

        //<summary>
        //Hiển thị thông báo kiểm tra khóa ngày
        //</summary>
        public static bool IsAndMessKhoaNgay
        {
            get
            {
                // The month check runs first, so at most one warning is shown, and the month
                // message takes precedence.
                if (IsAndMessKhoaThang) return true;
                //==========
                else if (IsKhoaNgay)
                {
                    XMsgBox.Warn("Ngày làm việc [{0}] đã bị khóa.".toVFormat(
                        ngayLV.toStringChuan().ToHTMLBold()
                        ));
                    return true;
                }
                else return false;
            }
        }

        /// <summary>
        /// Cho biết có đang chạy SecondStore hay không ?
        /// </summary>
        static private bool IsSecondStoreRun
        {
            get
            {
                // The answer is cached as "True" or "False" text, and an empty string means it has
                // not been computed yet.
                if (m_IsSecondStoreRunning == "")
                {
                    string pathExe = ClsAppRun.pathExeRuning;

                    // "SecondStore" is tested before "Medicine", so a path containing both counts
                    // as SecondStore. Otherwise the executable is loaded as an assembly and
                    // searched for the HosMed.SecondStore.Program type.
                    if (pathExe.forceContains("SecondStore")) m_IsSecondStoreRunning = bool.TrueString;
                    else if (pathExe.forceContains("Medicine")) m_IsSecondStoreRunning = bool.FalseString;
                    else
                    {
                        System.Reflection.Assembly assambly = System.Reflection.Assembly.LoadFile(pathExe);
                        Type myType = assambly.GetType($"HosMed.SecondStore.Program");
                        //===========
                        m_IsSecondStoreRunning = (myType != null).ToString();
                    }
                }
                //==========
                return Convert.ToBoolean(m_IsSecondStoreRunning);
            }
        }

        //========
        static string m_IsSecondStoreRunning = "";
    }
}
