using System;

namespace MIRORIA.Hospital.BHYT.General
{
    /// <summary>
    /// Giải mã mã gia hạn nhập tay (ELicense.GetTokenApiByManual). Phần giải mã của nhà sản xuất
    /// không có ở đây: luôn báo lỗi, và bên gọi coi lỗi là không gia hạn được.
    /// </summary>
    public static class CryptoJS
    {
        public static string OpenSSLDecrypt(string encrypted, string passphrase)
        {
            throw new NotSupportedException("CryptoJS.OpenSSLDecrypt: licence codec is not available.");
        }
    }
}
