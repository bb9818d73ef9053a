/*
 * Carries one patient's identity details and the data for paying by QR code: a transaction id, the
 * amount and its text form, a text payload for each channel and the matching images. The class
 * holds only what callers fill in and builds none of these values itself.
 */
using PELBETOR.Common;
using System.Drawing;

namespace PELBETOR.Entity.HosFees
{
    /// <summary>
    /// thanh toán qr
    /// </summary>
    public class QRPay
    {
        public string system_tenbv { get; set; }
        public string Mabn { get; set; }
        public string Makb { get; set; }
        public string Maba { get; set; }
        public string Hoten { get; set; }
        public string Tuoi { get; set; }
        public string Ngaysinh { get; set; }
        public string Dienthoai { get; set; }
        public string Gioitinh { get; set; }
        public string Diachi { get; set; }
        public string Doituong { get; set; }
        public string Donvi { get; set; }

        public string IdKhambenh { get; set; }
        public string txnId { get; set; }
        /// <summary>
        /// Nullable, so an amount that has not been set stays null rather than zero.
        /// </summary>
        public decimal? settlementAmount { get; set; }
        public string qrData { get; set; }
        public string settlementAmountBangChu { get; set; }
        public string qrDataVietin { get; set; }
        public string qrDataMomo { get; set; }
        decimal userFeeMomo;
        /// <summary>
        /// Backed by a private decimal field, so it reads 0 until set.
        /// </summary>
        public decimal qrUserFeeMomo { get { return userFeeMomo; } set { userFeeMomo = value; } }
        public string qrDataVietQR { get; set; }
        public Image qrImageVietin { get; set; }
        public Image qrImageMomo { get; set; }
        public Image qrImageVietQR { get; set; }
        public Image qrImage { get; set; }

    }
}
