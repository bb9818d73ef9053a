namespace PELBETOR.Entity.HosBYT.ECheckIn
{
    /// <summary>
    /// Patient check-in sent to the health ministry portal (message M0001, AGiamDinh.XMLM0001).
    /// </summary>
    public class CHECKIN
    {
        /// <summary>
        /// Every field is text, so dates, sex, birth year and codes go out exactly as the caller
        /// formatted them. Nothing here checks them.
        /// </summary>
        public string MA_LK { get; set; }
        public string DEN_NGAY { get; set; }
        public string DIA_CHI { get; set; }
        public string GIOI_TINH { get; set; }
        public string HO_TEN { get; set; }
        public string LYDODENKHAM { get; set; }
        public string MABENHVIEN { get; set; }
        public string MATINHQUANHUYEN { get; set; }
        public string MA_KCBBD { get; set; }
        public string MA_KHUVUC { get; set; }
        public string MA_NOICHUYENDEN { get; set; }
        public string MA_THE { get; set; }
        public string NAM_SINH { get; set; }
        public string NGAYDU5NAM { get; set; }
        public string NGAYGIOVAO { get; set; }
        public string NGAY_SINH { get; set; }
        public string NGUOILIENHE { get; set; }
        public string SODIENTHOAI_LH { get; set; }
        public string SOKHAMBENH { get; set; }
        public string TINHTRANGVAOVIEN { get; set; }
        public string TU_NGAY { get; set; }
    }
}
