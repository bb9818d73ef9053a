using DevExpress.XtraReports.UI;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace PELBETOR.ClsDevexpress.Xtra
{
    /// <summary>
    /// The report designer (DevExpress's, a whole engine, not rebuilt): with no layout saved yet it
    /// returns the first built-in template's layout, otherwise the saved layout unchanged ("" = nothing
    /// to save).
    /// </summary>
    public static class DesignFormApi
    {
        public static string OpenDesign(string name, string xml, Dictionary<string, object> keyValues, object owner, Dictionary<string, XtraReport> templates)
        {
            if ((xml ?? "") != "" || templates == null || templates.Count == 0) return "";
            return Utils.ToXml(templates.First().Value);
        }
    }

    /// <summary>
    /// A report's layout as XML text and back, through the report's own layout file.
    /// </summary>
    public static class Utils
    {
        public static XtraReport FromXml(string xml)
        {
            if ((xml ?? "") == "") return null;
            string path = Path.GetTempFileName();
            try
            {
                File.WriteAllText(path, xml);
                return XtraReport.FromFile(path, true);
            }
            finally { File.Delete(path); }
        }

        public static string ToXml(XtraReport report)
        {
            string path = Path.GetTempFileName();
            try
            {
                report.SaveLayoutToXml(path);
                return File.ReadAllText(path);
            }
            finally { File.Delete(path); }
        }
    }
}
