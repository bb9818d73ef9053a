// PELBETOR.XForms.HosPrinter.callForm, the printer module's call context. GenQR (016)
// reads PrinterRunAs; AThongTu25 (006 HosBHXH) reads login. Both compile into the Adapter.
using PELBETOR.Entity.Common;

namespace PELBETOR.XForms.HosPrinter
{
    public enum V_PrinterRunAs
    {
        RunAsServer,
        RunAsClient
    }

    public static class callForm
    {
        /// <summary>RunAsClient when the printer module runs at the pharmacy counter.</summary>
        public static V_PrinterRunAs PrinterRunAs { get; set; } = V_PrinterRunAs.RunAsServer;
        public static ELogin login { get; set; }
    }
}
