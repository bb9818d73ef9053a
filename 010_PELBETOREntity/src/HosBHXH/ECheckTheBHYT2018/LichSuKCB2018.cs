using PELBETOR.Common;
using System;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.HosBHXH.ECheckTheBHYT2018
{
    public class LichSuKCB2018
    {
        public LichSuKCB2018()
        {

        }

        /// <summary>
        /// maHoSo is hidden outright. The other hidden raw fields feed the visible _dg and Date
        /// properties.
        /// </summary>
        [Display(AutoGenerateField = false, Name = "maHoSo", Description = "maHoSo")]
        public string maHoSo { get; set; }        
        [Display(AutoGenerateField = true, Name = "BV Khám", Description = "Bệnh viện khám")]
        public string maCSKCB { get; set; }        
        [Display(AutoGenerateField = true, Name = "Vào viện", Description = "Vào viện (ngayVao)")]
        public string ngayVao { get; set; }        
        [Display(AutoGenerateField = true, Name = "Vào viện", Description = "Vào viện (ngayVao)")]
        public DateTime? ngayVaoDate
        {
            get
            {
                // ngayVao must be twelve digits in year, month, day, hour, minute order to match
                // the pattern. An empty value yields null instead of being parsed.
                if (this.ngayVao.IsNotEmpty()) return this.ngayVao.toDateTime("yyyyMMddHHmm");
                return null;
            }
        }
        [Display(AutoGenerateField = true, Name = "Ra viện", Description = "Ra viện (ngayRa)")]
        public string ngayRa { get; set; }        
        [Display(AutoGenerateField = true, Name = "Ra viện", Description = "Ra viện (ngayRa)")]
        public DateTime? ngayRaDate
        {
            get
            {
                // Same twelve-digit pattern as ngayVaoDate, applied to ngayRa, with the same null
                // result when empty.
                if (this.ngayRa.IsNotEmpty()) return this.ngayRa.toDateTime("yyyyMMddHHmm");
                return null;
            }
        }
        [Display(AutoGenerateField = true, Name = "Chẩn đoán", Description = "Chẩn đoán (tenBenh)")]
        public string tenBenh { get; set; }        
        [Display(AutoGenerateField = false, Name = "Tình trạng", Description = "Tình trạng (tinhTrang)")]
        public string tinhTrang { get; set; }        
        [Display(AutoGenerateField = true, Name = "Tình trạng", Description = "Tình trạng (tinhTrang)")]
        public string tinhTrang_dg
        {
            get
            {
                // Translated through DefineString.dictinhTrang; kqDieuTri_dg below does the same
                // with DefineString.dickqDieuTri.
                return DefineString.dictinhTrang.OfPairValue(this.tinhTrang);
            }
        }
        [Display(AutoGenerateField = false, Name = "Kết quả", Description = "Kết quả điều trị (kqDieuTri)")]
        public string kqDieuTri { get; set; }        
        [Display(AutoGenerateField = true, Name = "Kết quả", Description = "Kết quả điều trị (kqDieuTri)")]
        public string kqDieuTri_dg
        {
            get
            {
                return DefineString.dickqDieuTri.OfPairValue(this.kqDieuTri);
            }
        }
        [Display(AutoGenerateField = false, Name = "Lý do vào viện", Description = "Lý do vào viện (lyDoVV)")]
        public string lyDoVV { get; set; }        
        [Display(AutoGenerateField = true, Name = "Lý do vào viện", Description = "Lý do vào viện (Mã hóa đối tượng đến khám BHYT(1: Đúng tuyến; 2: Cấp cứu; 3: Trái tuyến, 4: Thông tuyến))")]
        public string lyDoVV_dg
        {
            get
            {
                // Codes "1" to "4" map to the four labels, so "3" gives "Trái tuyến". Any other
                // value, including an empty one, yields an empty string.
                switch (lyDoVV.toVString()
                    )
                 {
                    case "1": return "Đúng tuyến";
                    case "2": return "Cấp cứu";
                    case "3": return "Trái tuyến";
                    case "4": return "Thông tuyến"; 
                    default:
                        return "";
                }
            }
        } 
        /// <summary>
        /// The four totals are decimals that stay 0 unless assigned, so an unfilled record shows
        /// zero amounts rather than blanks.
        /// </summary>
        [Display(AutoGenerateField = true, Name = "T_TONGCHI", Description = "TỔNG CHI PHÍ")]
        public decimal T_TONGCHI { get; set; }        
        [Display(AutoGenerateField = true, Name = "T_BHTT", Description = "BHTT")]
        public decimal T_BHTT { get; set; }        
        [Display(AutoGenerateField = true, Name = "T_BNCCT", Description = "BNCCT")]
        public decimal T_BNCCT { get; set; }        
        [Display(AutoGenerateField = true, Name = "T_BNTT", Description = "BNTT")]
        public decimal T_BNTT { get; set; }
        [Display(AutoGenerateField = false, Name = "TEMP1", Description = "TEMP1")]        
        public string TEMP1 { get; set; }
        [Display(AutoGenerateField = false, Name = "TEMP2", Description = "TEMP2")]        
        public string TEMP2 { get; set; }
        [Display(AutoGenerateField = false, Name = "TEMP3", Description = "TEMP3")]        
        public string TEMP3 { get; set; }
        [Display(AutoGenerateField = false, Name = "TEMP4", Description = "TEMP4")]        
        public string TEMP4 { get; set; }
        [Display(AutoGenerateField = false, Name = "TEMP5", Description = "TEMP5")]        
        public string TEMP5 { get; set; } 
    }
}
