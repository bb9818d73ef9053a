using System.Globalization;

namespace PELBETOR.Common
{
    // Pending: core (PELBETOR.Common.ClsExtensionMethods.toUpperWord, called by XFrmDangky). Until
    // core has it this class stands beside core's in this assembly (CS0436), so the other member
    // called through the class name here, toVFormat, is handed on to core's. Remove when core has it.
    internal static partial class ClsExtensionMethods
    {
        /// <summary>Each word with a capital first letter: "nguyễn văn an" gives "Nguyễn Văn An".</summary>
        public static string toUpperWord(string s) => CultureInfo.CurrentCulture.TextInfo.ToTitleCase((s ?? "").ToLower());

        public static string toVFormat(string format, params object[] args) => format.toVFormat(args);
    }
}
