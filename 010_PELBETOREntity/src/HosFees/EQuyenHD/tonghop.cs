/*
 * Plain settable fields plus a list of thuchi rows, with two read-only values that are recomputed
 * from other fields on each read. Nothing here fills or checks lstChiTiet, so it stays null until
 * a caller assigns it.
 */
using System.Collections.Generic;
using PELBETOR.Common;
namespace PELBETOR.Entity.HosFees.EQuyenHD
{
    public class tonghop
    {
        public tonghop()
        {
        }
        public List<thuchi> lstChiTiet { get; set; }
        public string KyHieu { get; set; }
        public string Quyen { get; set; }
        public string TuSo { get; set; }
        public string DMTuSo { get; set; }
        public string DenSo { get; set; }
        public string DMDenSo { get; set; }
        public decimal TongDung { get; set; }
        public decimal DaDung { get; set; }
        public decimal DaXoa { get; set; }
        public decimal DaMat { get; set; }
        public decimal ThucThu { get; set; }
        public decimal ThucThu_Thuoc { get; set; }
        /// <summary>
        /// Nothing is stored here. With ThucThu 500 and ThucThu_Thuoc 200 it returns 300, and it
        /// goes negative when ThucThu_Thuoc is the larger of the two.
        /// </summary>
        public decimal ThucThu_CLS { get { return ThucThu - ThucThu_Thuoc; } }
        public string TonTuSo { get; set; }
        public string TonDenSo { get; set; }
        public decimal TonSoLuong { get; set; }
        public string SoBLXoa { get; set; }
        public string SoBLMat { get; set; }
        /// <summary>
        /// A null part concatenates as empty text, so SoBLXoa "5" with SoBLMat null first becomes
        /// "5;" before trimStartEnd(";") is applied to the joined string.
        /// </summary>
        public string SoBLXoaMat { get { return (SoBLXoa + ";" + SoBLMat).trimStartEnd(";"); } }
        public decimal LoaiBL { get; set; }
    }
}
