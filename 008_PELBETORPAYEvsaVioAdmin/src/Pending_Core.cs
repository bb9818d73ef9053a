// Pending_Core: a PELBETOR.Common extension that 008 calls and core (005_PELBETOR) lacks; the lead moves it there.
namespace PELBETOR.Common
{
    public static class ClsExtensionMethodsPendingAdmin
    {
        /// <summary>Bằng nhau, không phân biệt hoa thường (forceEqual).</summary>
        public static bool forceEqualIsTrue(this string a, string b) => a.forceEqual(b);
    }
}
