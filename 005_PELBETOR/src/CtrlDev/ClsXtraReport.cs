using DevExpress.XtraReports.UI;
using System;
using System.IO;
using System.Windows.Forms;

namespace PELBETOR.CtrlDev
{
    /// <summary>
    /// Data and preview of a report.
    /// </summary>
    public static class ClsXtraReport
    {
        /// <summary>Extra objects the layout may read (login, hospital info …), kept with the report.</summary>
        public static void SetComponentStorage(this XtraReport report, params object[] componentStorages) => report.Tag = componentStorages;
        public static void SetSource(this XtraReport report, object dataSource) => report.DataSource = dataSource;
        public static DialogResult PrintPreDia(this XtraReport report, Form parentForm = null) => report.ShowPreviewDialog();
        public static void PrintPreOnMdi(this XtraReport report, Form parentForm = null) => report.ShowPreview();
        public static DialogResult PrintPreOnMdiShowDia(this XtraReport report, Form parentForm = null) => report.ShowPreviewDialog();
    }
}
