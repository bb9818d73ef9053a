/*
 * Splits one combined reduction across two charge amounts. CalMGTT reads Miengiam, Thatthu,
 * Tien_dichvu and Tien_thuong and writes the four derived properties, so set the inputs first; the
 * outputs stay stale after an input changes until CalMGTT runs again.
 */
namespace PELBETOR.Entity.HosFees.Utils
{
    public class SaiMienGiamPSCT
    {
        public SaiMienGiamPSCT()
        {
        }

        public decimal Miengiam { get; set; } = 0;

        public decimal Thatthu { get; set; } = 0;

        public decimal TongMGTT
        {
            get
            {
                return Miengiam + Thatthu;
            }
        }

        public decimal Thucthu { get; set; } = 0;

        public decimal Tien_thuong { get; set; } = 0;

        public decimal Tien_dichvu { get; set; } = 0;

        /// <summary>
        /// TongMGTT is applied to Tien_dichvu first, and only the remainder reaches Tien_thuong.
        /// For example, Miengiam 30 + Thatthu 20 = 50 against Tien_dichvu 40 and Tien_thuong 100
        /// gives calMGTTDichVu 40 and Thucthu_dichvu 0, then calMGTTThuong 10 and Thucthu_thuong
        /// 90. Thucthu is not touched.
        /// </summary>
        public void CalMGTT()
        {
            // The outputs are reset first, so a total of zero or less leaves the full amounts and
            // zero reductions instead of results left over from an earlier call.
            Thucthu_dichvu = Tien_dichvu;
            Thucthu_thuong = Tien_thuong;

            calMGTTDichVu = 0;
            calMGTTThuong = 0;

            decimal mgctcall = TongMGTT;
            if (mgctcall > 0)
            {
                calMGTTDichVu = mgctcall >= Tien_dichvu ? Tien_dichvu : mgctcall;
                Thucthu_dichvu = Tien_dichvu - calMGTTDichVu;

                mgctcall = mgctcall - calMGTTDichVu;
                if (mgctcall < 0) mgctcall = 0;
                if (mgctcall > 0)
                {
                    calMGTTThuong = mgctcall >= Tien_thuong ? Tien_thuong : mgctcall;
                    Thucthu_thuong = Tien_thuong - calMGTTThuong;
                }

                if (Thucthu_dichvu < 0) Thucthu_dichvu = 0;
                if (Thucthu_thuong < 0) Thucthu_thuong = 0;
            }
        }

        public decimal Thucthu_thuong { get; set; } = 0;

        public decimal Thucthu_dichvu { get; set; } = 0;

        public decimal calMGTTDichVu { get; set; } = 0;

        public decimal calMGTTThuong { get; set; } = 0;
    }
}
