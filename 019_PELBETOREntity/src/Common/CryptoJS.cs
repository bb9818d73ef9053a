using System;

namespace MIRORIA.Hospital.BHYT.General
{
    /// <summary>
    /// Stand-in: the decrypt of a manual licence key. The codec only hides licence data and is not
    /// written, so it fails closed; ExpiresToken.GetTokenApiByManual turns the error into "cannot
    /// get a new expiry date".
    /// </summary>
    public static class CryptoJS
    {
        public static string OpenSSLDecrypt(string encrypted, string passphrase)
        {
            throw new NotSupportedException("OpenSSLDecrypt");
        }
    }
}
