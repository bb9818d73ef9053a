/*
 * Data holder for one invoice series setting: three text fields that all start empty, plus a send
 * option and a decimal amount threshold, each with a default.
 */
using PELBETOR.Entity.HosFees.Hddt;

namespace PELBETOR.Entity.HosFees.VnptHddt
{
    public class SerialInv
    {
        public SerialInv()
        {
            Pattern = "";
            Serial = "";
            Vatrate = "";
        }

        public string Pattern { get; set; } = "";

        public string Serial { get; set; } = "";

        public string Vatrate { get; set; } = "";

        public v_SendInv VSendHddt { get; set; }

        /// <summary>
        /// Defaults to 200000; the class only stores the value.
        /// </summary>
        public decimal MinValueSendWhenSaveOrPrint { get; set; } = 200000m;

        public v_SendKyhieuQuyenHoadon VSendKyhieuQuyenHoadon { get; set; } = v_SendKyhieuQuyenHoadon.UseByOption;
    }
}
