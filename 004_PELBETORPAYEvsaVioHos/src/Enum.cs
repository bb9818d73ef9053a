using System;

namespace PELBETOR.PAY.EvsaVio.Hos
{
    /// <summary>
    /// Định nghĩa kiểu dùng mật mã
    /// </summary>
    [Serializable()]
    public enum v_KindCryptoUse
    {
        /// <summary>
        /// Signing uses the private key and encryption the public key, paired through
        /// v_KindCryptoKey.
        /// </summary>
        SIGN,
        ENC
    }

    /// <summary>
    /// Định nghĩa loại mã khóa sử dụng với kiểu dùng mật mã
    /// </summary>
    [Serializable()]
    public enum v_KindCryptoKey
    {
        PrivateKey,
        PublicKey
    }

    /// <summary>
    /// Định nghĩa loại mã giao dịch
    /// </summary>
    [Serializable()]
    public enum v_MTI
    {
        execute = 1900,
        refundTrx = 1400,
        inquiryTrx = 1100,
        genQrData = 2100,
        /// <summary>
        /// The DoiSoat1700 message types correspond to this code, 1700.
        /// </summary>
        reconcileTrx = 1700,
        /// <summary>
        /// Web-service method names used by the adapter and the admin screen: the name is the method
        /// called, the last four digits of the value are the MTI sent.
        /// </summary>
        PaymentMessages_1900 = 11900,
        PaymentMessages_1400 = 11400,
        _1900 = 21900
    }

    /// <summary>
    /// Mã loại xử lý
    /// </summary>
    [Serializable()]
    public enum v_ProcessingCode
    {
        MapTheVaThanhToanLanDau = 111111,
        MapTheVaKhongThanhToan = 222222,
        KiemTraThongTin = 333333,
        YeuCauThanhToan = 666666,
        HuyMapThe = 888888,
        YeuCauXacThucGiaoDichNapTien = 555551,
        YeuCauXacThucGiaoDichRutTien = 555552,
        YeuCauThucHienGiaoDichNapTien = 777771,
        YeuCauThucHienGiaoDichRutTien = 777772,
        /// <summary>
        /// Shares the value 1400 with refundTrx in v_MTI, unlike the six-digit codes above.
        /// </summary>
        YeuCauDaoGiaoDich = 1400,
        // Names used by the adapter and the admin screen for the same codes.
        HuyPanMap = HuyMapThe,
        TuNhap = YeuCauThucHienGiaoDichNapTien,
        XacMinhGiaoDich = YeuCauXacThucGiaoDichNapTien,
        ThuCongYeuCauRutToanBo = YeuCauThucHienGiaoDichRutTien,
        XacMinhGiaoDich_RutTienToanBo = YeuCauXacThucGiaoDichRutTien,
        XacNhanThanhToan = YeuCauThanhToan,
        _333333 = KiemTraThongTin,
    }

    /// <summary>
    /// Định nghĩa loại serve sử dụng network
    /// </summary>
    [Serializable()]
    public enum v_KindUse
    {
        /// <summary>
        /// Selects whether the gateway is reached over the internet or a leased line.
        /// </summary>
        UseNet,
        UseLeasedline,
        Net = UseNet,
        Leasedline = UseLeasedline
    }
}
