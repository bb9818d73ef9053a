/*
 * Fields shared with the form's setup code, which creates both; Dispose releases the container.
 */
using System.Windows.Forms;
using PELBETOR.XControl;
using PELBETOR.XForms.CtrlForm;
using PELBETOR.Common;
using PELBETOR.Model.Mitevik.Dental.OnForm;
using PELBETOR.Mitevik.Dental.Properties;

namespace PELBETOR.Mitevik.Dental.Forms
{
    public partial class XFrmdmbacsi : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Assigned in InitializeForm; button handlers use it to insert, update, delete and reload
        /// rows.
        /// </summary>
        private EntityEditV2 objEntity;
        private System.ComponentModel.IContainer components;
    }
}
