/*
 * Builds one tab per table of the given DataSet when the form is constructed, titling each tab
 * with that table's name.
 */
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using PELBETOR.CtrlDev;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraTab;

namespace PELBETOR.Mitevik.F0.Forms
{
    public partial class XFrmDataset : Form
    {
        public XFrmDataset(DataSet dsData)
        {
            InitializeComponent();
            // Must run after InitializeComponent, because it adds pages to xtraTabControl, which
            // only exists once the designer code has created it.
            ShowDataset(dsData);
        }

        private void ShowDataset(DataSet dsData)
        {
            for (int i = 0; i < dsData.Tables.Count; i++)
            {
                XtraTabPage tabPage = new XtraTabPage();
                tabPage.Text = dsData.Tables[i].TableName;
                // Each table is bound to its own page, so the tabs stay in the same order as the
                // DataSet's tables.
                tabPage.DataSourceOnControl(dsData.Tables[i]);
                xtraTabControl.TabPages.Add(tabPage);
            }
        }
    }
}
