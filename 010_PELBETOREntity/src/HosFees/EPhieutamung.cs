/*
 * Flat record of text, date and amount fields that are filled in by the caller. Several read-only
 * properties are derived from pNgayCT and pThucThu on each read, so they always match the current
 * values and are never assigned directly.
 */
using System;
using PELBETOR.Common;
using PELBETOR.Entity.Enum.HosFees;

namespace PELBETOR.Entity.HosFees
{
    public class EPhieutamung
    {
        public string pSoYTe { get; set; }
        public string pTenBV { get; set; }
        public string pInLai { get; set; }
        public string pMaBA { get; set; }
        public string pMaBN { get; set; }
        public DateTime? pNgayVV { get; set; }
        public decimal? pLanTamUng { get; set; }
        public string pHoTen { get; set; }
        public string pTuoi { get; set; }
        public string pDVTuoi { get; set; }
        public string pGioiTinh { get; set; }
        public string pDiaChiBN { get; set; }
        public string pTenDV { get; set; }
        public string pSoCT { get; set; }
        public DateTime? pNgayCT { get; set; }
        /// <summary>
        /// The four date-part properties each read pNgayCT afresh. A null date gives an empty
        /// string rather than a formatted part, so callers can bind them without checking for a
        /// missing date first.
        /// </summary>
        public string pNgay2So { get { if (pNgayCT.IsNotNull()) return pNgayCT.toDateTime().toStringChuan("dd"); else return ""; } }
        public string pThang2So { get { if (pNgayCT.IsNotNull()) return pNgayCT.toDateTime().toStringChuan("MM"); else return ""; } }
        public string pNam2So { get { if (pNgayCT.IsNotNull()) return pNgayCT.toDateTime().toStringChuan("yy"); else return ""; } }
        public string pNam4So { get { if (pNgayCT.IsNotNull()) return pNgayCT.toDateTime().toStringChuan("yyyy"); else return ""; } }
        public decimal pThucThu { get; set; }
        /// <summary>
        /// Recomputed from pThucThu through ToStringNumberVN on every read; to change it, assign
        /// pThucThu.
        /// </summary>
        public string pBangChu { get { return pThucThu.ToStringNumberVN(); } }
        public string pNguoiThu { get; set; }
        public string pDoiTuong { get; set; }
        public string pTheBHYT { get; set; }
        public DateTime? datesys { get; set; }
        public string pKyHieuQuyen { get; set; }
        public string pSoBL { get; set; }
        public string pLyDoThu { get; set; }
        public string pQuyen { get; set; }
        public string pKyHieu { get; set; }
    }
}
