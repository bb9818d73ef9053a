/*
 * Carries the fields of one printed form as settable properties with no logic of its own.
 * Construction reads tensyt and tenbv from LicSupport and ngayinphieu from
 * ClsOtherMethods.GetDateTimeSystem; most other text starts empty, and DateTime fields stay at
 * DateTime.MinValue until the caller fills them.
 */
using System;
using LibraryApp;
using License;
namespace PELBETOR.Entity.HosBHXH.EThongTu25
{
    /// <summary>
    /// Phiếu tai nạn giai đoạn 25/05/2017 đến 22/08/2017
    /// </summary>
    public class OBPhieuTaiNan
    {
        public DateTime ngaysinh { get; set; }

        /// <summary>
        /// Hidden from debugger views so only namsinh shows; the property is a plain pass-through
        /// starting at 0.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private decimal namsinhValue = 0;
        public decimal namsinh
        {
            get { return namsinhValue; }
            set { namsinhValue = value; }
        }

        public string tensyt { get; set; } = LicSupport.TenSYT;
        public string tenbv { get; set; } = LicSupport.TenBV;
        public DateTime ngaycap { get; set; }
        public string id { get; set; } = "";
        public DateTime ngayinphieu { get; set; } = ClsOtherMethods.GetDateTimeSystem();
        /// <summary>
        /// ngaytn has no string twin, while ngayvv, ngayrv and ngaylv each pair with a str-prefixed
        /// string that starts null and is set separately from the DateTime.
        /// </summary>
        public DateTime ngaytn { get; set; }
        public DateTime ngayvv { get; set; }
        public string strngayvv { get; set; }
        public DateTime ngayrv { get; set; }
        public string strngayrv { get; set; }
        public DateTime ngaylv { get; set; }
        public string strngaylv { get; set; }

        public string hotenbn { get; set; } = "";
        public string strngaysinh { get; set; } = "";
        public string gioitinh { get; set; } = "";
        public string diachi { get; set; } = "";
        public string noict { get; set; } = "";
        public string nghenghiep { get; set; } = "";
        public string cmnd { get; set; } = "";
        public string noicap { get; set; } = "";
        public string lydotn { get; set; } = "";
        public string phuongphapdieutri { get; set; } = "";
        public string maicd { get; set; } = "";
        public string kqcdoan { get; set; } = "";
        public string maicdp { get; set; } = "";
        public string kqcdoanp { get; set; } = "";
        public string chandoan { get; set; } = "";
        public string tinhtrangvv { get; set; } = "";
        public string tinhtrangrv { get; set; } = "";
        public string tenbsdieutri { get; set; } = "";
    }
}
