/*
 * Maps result, discharge-status and treatment-outcome codes to Vietnamese text through three
 * static tables that are built on first read. It also declares plain data holders: a username and
 * password, a token record, a session result that pairs a result code with that token, and a card
 * lookup that carries card number, holder name and birth date with the querying staff member's
 * name and ID number. The holders have empty constructors and only auto-properties, so nothing is
 * checked on assignment.
 */
using PELBETOR.Common;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace PELBETOR.Entity.HosBHXH.ECheckTheBHYT2018
{
    /// <summary>
    /// Each table is created when its property is first read and its backing field tests as null
    /// through the IsNull extension. Later reads return that same instance, so an entry one caller
    /// adds or removes is seen by every other caller.
    /// </summary>
    public static class DefineString
    {
        /// <summary>
        /// These backing fields start null, and only the property getters below fill them.
        /// </summary>
        static Dictionary<string, string> m_dicmaKetQua;
        static Dictionary<string, string> m_dictinhTrang;
        static Dictionary<string, string> m_dickqDieuTri;
        /// <summary>
        /// Keys are three-character strings with leading zeros, so a lookup must use "050", not
        /// "50".
        /// </summary>
        public static Dictionary<string, string> dicmaKetQua { get
            {
                if (m_dicmaKetQua.IsNull())
                {
                    // The collection initializer calls Add for each pair, so repeating a key would
                    // throw ArgumentException on the first read of dicmaKetQua rather than at
                    // startup.
                    m_dicmaKetQua = new Dictionary<string, string>()
                    {
                        {"000", "Thẻ còn giá trị sử dụng" },
                        {"001", "Thẻ do BHXH Bộ Quốc Phòng quản lý, đề nghị kiểm tra thẻ và thông tin giấy tờ tùy thân" },
                        {"002", "Thẻ do BHXH Bộ Công An quản lý, đề nghị kiềm tra thẻ và thông tin giấy tờ tùy thân" },
                        {"003", "Thẻ cũ hết giá trị sử dụng nhưng đã được cấp thẻ mới" },
                        {"004", "Thẻ cũ còn giá trị sử dụng nhưng đã được cấp thẻ mới" },
                        {"010", "Thẻ hết giá trị sử dụng" },
                        {"051", "Mã thẻ không đúng" },
                        {"052", "Mã tỉnh câp thẻ(kí tự thứ 4, 5 của mã thẻ) không đúng" },
                        {"053", "Mã quyền lợi thẻ(kí tự thứ 3 của mã thẻ) không đúng" },
                        {"050", "Không thấy thông tin thẻ bhyt" },
                        {"060", "Thẻ sai họ tên" },
                        {"061", "Thẻ sai họ tên(đúng kí tự đầu)" },
                        {"070", "Thẻ sai ngày sinh" },
                        {"100", "Lỗi khi lây dữ liệu sổ thẻ" },
                        {"101", "Lỗi server" },
                        {"110", "Thẻ đã thu hồi" },
                        {"120", "Thẻ đã báo giảm" },
                        {"121", "Thẻ đã báo giảm. Giảm chuyên ngoại tỉnh" },
                        {"122", "Thẻ đã báo giảm. Giảm chuyên nội tỉnh" },
                        {"123", "Thẻ đã báo giảm. Thu hồi do tăng lại cùng đơn vị" },
                        {"124", "Thẻ đã báo giảm. Ngừng tham gia" },
                        {"130", "Trẻ em không xuất trình thẻ" },
                        {"205", "Lỗi sai định dạng tham số truyền vào" },
                        {"401", "Lỗi xác thực tài khoản" },
                        {"054", "Số CCCD của cán bộ thực hiện tra cứu không tồn tại trong danh sách người sử dụng do CSKCB đăng ký" },
                        {"055", "Họ và tên của cán bộ thực hiện tra cứu không khớp với số CCCD" }
                    };
                }
                return m_dicmaKetQua;
            } }
        /// <summary>
        /// Keys are the strings "1" to "4". An unknown key makes the indexer throw
        /// KeyNotFoundException, so use TryGetValue for codes from outside.
        /// </summary>
        public static Dictionary<string, string> dictinhTrang { get
            {
                if (m_dictinhTrang.IsNull())
                {
                    m_dictinhTrang = new Dictionary<string, string>()
                    {
                        {"1", "Ra viện" },
                        {"2", "Chuyển viện" },
                        {"3", "Trốn viện" },
                        {"4", "Xin ra viện" }
                    };
                }
                return m_dictinhTrang;
            }
        }
        public static Dictionary<string, string> dickqDieuTri { get
            {
                if (m_dickqDieuTri.IsNull())
                {
                    m_dickqDieuTri = new Dictionary<string, string>()
                    {
                        {"1", "Khỏi" },
                        {"2", "Đỡ" },
                        {"3", "Không thay đổi" },
                        {"4", "Nặng hơn" },
                        {"5", "Tử vong" }
                    };
                }
                return m_dickqDieuTri;
            }
        }
    }
    public class ApiToken
    {
        public ApiToken()
        {

        }
        public string username { get; set; }
        public string password { get; set; }

    }
    public class ApiKey
    {
        public ApiKey()
        {

        }
        public string access_token { get; set; }
        public string id_token { get; set; }
        public string token_type { get; set; }
        public string username { get; set; }
        /// <summary>
        /// The expiry is held as a DateTime point in time, not as a number.
        /// </summary>
        public DateTime expires_in { get; set; }

    }
    public class KQPhienLamViec
    {
        public KQPhienLamViec()
        {

        }
        public string maKetQua { get; set; }
        public ApiKey APIKey { get; set; }
    }
    public class ApiTheBHYT2018
    {
        public ApiTheBHYT2018()
        {

        }
        public string maThe { get; set; }
        public string hoTen { get; set; }
        public string ngaySinh { get; set; }
        public string hoTenCb { get; set; }
        /// <summary>
        /// dicmaKetQua has entries "054" and "055" for a staff ID number that is not registered and
        /// for a name that does not match it.
        /// </summary>
        public string cccdCb { get; set; }
    }
}
