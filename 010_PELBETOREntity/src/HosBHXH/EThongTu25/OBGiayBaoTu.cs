/*
 * Carries the fields of one printed form as settable properties with no logic of its own. Each new
 * instance reads three defaults at construction: tenbv from License.LicSupport, diachidv from the
 * "diachi" parameter through ClsThamSo, and ngayinphieu from ClsOtherMethods.GetDateTimeSystem.
 */
using System;
using LibraryApp;
namespace PELBETOR.Entity.HosBHXH.EThongTu25
{
    public class OBGiayBaoTu
    {
        public string tenbv { get; set; } = License.LicSupport.TenBV;
        public string diachidv { get; set; } = ClsThamSo.GetThamSo("diachi");
        public string so { get; set; }
        public string quyen { get; set; }
        public string hotenbn { get; set; } = "";
        public DateTime ngaysinh { get; set; }

        /// <summary>
        /// Hidden from debugger views so only namsinh appears; the property passes values straight
        /// through with no range check and starts at 0.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private decimal namsinhValue = 0;
        public decimal namsinh
        {
            get { return namsinhValue; }
            set { namsinhValue = value; }
        }

        public string strngaysinh { get; set; } = "";
        public string gioitinh { get; set; } = "";
        public string diachi { get; set; } = "";
        public string dantoc { get; set; } = "";
        public string quoctich { get; set; } = "";
        public string cmnd { get; set; } = "";
        public string sodinhdanh { get; set; } = "";
        public DateTime ngaycap { get; set; }
        public string noicap { get; set; } = "";
        public DateTime ngayinphieu { get; set; } = ClsOtherMethods.GetDateTimeSystem();
        public DateTime ngaytv { get; set; }
        /// <summary>
        /// The str-prefixed date strings have no initializer, so they stay null, and nothing here
        /// derives them from their DateTime twins.
        /// </summary>
        public string strngaytv { get; set; }
        public DateTime ngayvv { get; set; }
        public string strngayvv { get; set; }
        public DateTime ngaylv { get; set; }
        public string strngaylv { get; set; }
        /// <summary>
        /// The two flags are independent; nothing here keeps exactly one of them true.
        /// </summary>
        public bool tuvongcapcuu_co { get; set; }
        public bool tuvongcapcuu_khong { get; set; }
        public string nguyennhantv { get; set; } = "";
    }
}
