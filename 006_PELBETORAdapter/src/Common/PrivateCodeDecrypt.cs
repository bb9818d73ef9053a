namespace PELBETOR.Adapter.Common
{
    /// <summary>
    /// Stand-in: the decrypt of private codes exists only to hide licence data and is not written here.
    /// It fails closed: every code decrypts to "", which its caller reads as "not allowed".
    /// </summary>
    internal static class PrivateCodeDecrypt
    {
        public static string OpenSSLDecryptForceEmpty(this string encrypted)
        {
            return "";
        }
    }
}
