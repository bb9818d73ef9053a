/*
 * Shows the first page of a report in a borderless form filled by a document viewer. The report
 * comes from the constructor or the XtraReport property and is only read when the Shown handler
 * runs, so setting it any time before the form is shown is enough. Callers can call ShowPage0
 * again with another report afterwards.
 */
using System;
using System.Windows.Forms;

using PELBETOR.Common;

namespace PELBETOR.XForms.Common
{
    public partial class XFrmShowXReports : DevExpress.XtraEditors.XtraForm
    {
        #region [Property]
        private DevExpress.XtraReports.UI.XtraReport fXtraReport = null;
        /// <summary>
        /// Set only once the form has been shown, so HasShowForm tells callers whether the viewer
        /// has displayed anything yet.
        /// </summary>
        private bool fHasShowForm = false;

        public DevExpress.XtraReports.UI.XtraReport XtraReport
        {
            get
            {
                return fXtraReport;
            }
            set
            {
                fXtraReport = value;
            }
        }

        public bool HasShowForm
        {
            get => fHasShowForm;
        }
        #endregion

        #region [Entities]
        #endregion

        #region [Forms]
        #endregion

        #region [XForms]
        #endregion

        #region [XControls]
        #endregion

        #region [Constructor]
        public XFrmShowXReports()
        {
            InitializeComponent();
            InitializeForms();
            InitializeFormEvents();
        }

        public XFrmShowXReports(DevExpress.XtraReports.UI.XtraReport xtraReport)
        {
            InitializeComponent();
            InitializeForms();
            InitializeFormEvents();

            fXtraReport = xtraReport;
        }
        #endregion

        #region [Initialize functions]
        private void InitializeForms()
        {
        }

        private void InitializeFormEvents()
        {
            // Deferring the first display to Shown lets a report assigned after construction still
            // be used.
            this.Shown += new System.EventHandler((object sender, System.EventArgs e) =>
            {
                fHasShowForm = true;
                ShowPage0();
            });
        }
        #endregion

        #region [Event Handler]
        #endregion

        #region [Function]
        public void ShowPage0(DevExpress.XtraReports.UI.XtraReport xtraReport = null)
        {
            var tmpXtraReport = xtraReport;
            // The argument takes priority, and the stored report is only a fallback.
            if (tmpXtraReport.IsNull() && fXtraReport.IsNotNull()) tmpXtraReport = fXtraReport;

            if (tmpXtraReport.IsNotNull())
            {
                // A report with more than one page (for example, five) is copied into a new report
                // holding only its page 0. A report with one or zero pages is shown as it is.
                if (tmpXtraReport.Pages.Count > 1)
                {
                    DevExpress.XtraReports.UI.XtraReport xtraReport1 = new DevExpress.XtraReports.UI.XtraReport();
                    xtraReport1.Pages.Add(tmpXtraReport.Pages[0]);

                    documentViewer.DocumentSource = xtraReport1;
                }
                else
                {
                    documentViewer.DocumentSource = tmpXtraReport;
                }

                // Runs after DocumentSource is set, so the zoom applies to the newly loaded
                // document.
                documentViewer.PrintingSystem.ExecCommand(DevExpress.XtraPrinting.PrintingSystemCommand.FitWidth);
            }
        }
        #endregion
    }
}
