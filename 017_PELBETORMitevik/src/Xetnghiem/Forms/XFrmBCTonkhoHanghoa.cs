/*
 * Shows a stock movement report in a grid for a date range picked in two date editors. The
 * constructor builds the designer layout, sets up grid columns from the report row type, then
 * wires events. When the form is shown, both dates default to CmdPgSQL.DATESYS. The btnThem
 * button, labelled "Xem" in the designer, loads rows for the range and rebinds the grid. The close
 * button disposes and closes the form, and any exception is reported with the clicked button's
 * text in bold.
 */
#region using

using System;
using System.Collections.Generic;
using System.Timers;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using PELBETOR.ClsPostgres;
using PELBETOR.CtrlDev;
using PELBETOR.Model.Mitevik.Dental.OnForm;
using PELBETOR.Mitevik.Xetnghiem.Entities;
using PELBETOR.XControl;
using XRMitevik;
using System.Windows.Forms;
using PELBETOR.Common;

#endregion
namespace PELBETOR.Mitevik.Xetnghiem.Forms
{
    public partial class XFrmBCTonkhoHanghoa : Form
    {
        #region propeties
        private bctonkhohanghoa eBctonkhohanghoa { get; set; }

        public XFrmBCTonkhoHanghoa(Login login)
        {
            InitializeComponent();
            InitializeForms();
            InitializeEvents();
        }

        private void InitializeForms()
        {
            // This instance is used only for its runtime type, which drives column generation in
            // InitializeGridCT, so it must be assigned before that call.
            eBctonkhohanghoa = new bctonkhohanghoa();
            InitializeGridCT();
        }

        private void InitializeEvents()
        {
            Shown += (sender, e) =>
            {
                xButton.autoSize();
                tungayDateEdit.EditValue = CmdPgSQL.DATESYS;
                // The end date copies the start date, so the default range covers one day.
                denngayDateEdit.EditValue = tungayDateEdit.DateTime;          
            };

            // Buttons
            xButton.xAllButton_EvtClick += (sender, e) =>
            {
                try
                {
                    switch (sender.xBtnClicked)
                    {
                        case v_xBtnClicked.btnThem:
                            // The true and false flags passed to CreateDateByDatetime distinguish
                            // the start bound from the end bound of the range.
                            DateTime tu = Call.CreateDateByDatetime(tungayDateEdit.DateTime, true);
                            DateTime den = Call.CreateDateByDatetime(denngayDateEdit.DateTime, false);
                            List<bctonkhohanghoa> lstNXT = LabDataAccess.LoadBCTonkhohanghoa(tu, den);
                            ClsGridView.ChangeDataSource(gridNXT, lstNXT);
                            break;
                        case v_xBtnClicked.btnThoat:
                            Dispose(true);
                            Close();
                            break;
                    }
                }
                catch (Exception ex)
                {
                    XMsgBox.Error(
                        "Lỗi thao tác {0}"
                            .toVFormat(sender.Button.Text
                                .ToHTMLBold())
                        , ex);
                }
            };
        }
        #endregion

        private void InitializeGridCT()
        {
            ClsGridView.InitGridControl(gridNXT, eBctonkhohanghoa.GetType());
            // Only these fields are shown, in this order, matched by name against the columns
            // generated from bctonkhohanghoa.
            string[] lsFieldVisibles = { "mahh", "tenhh", "diengiai_donvitinh", "solo",
                "handung", "dongia", "tondau", "nhap","xuat","toncuoi"};
            ClsGridView.SetVisibleTrueAndReIndex(gridNXT, lsFieldVisibles);
            // The handung column uses the same dd/MM/yyyy format as the date editors.
            ClsGridView.setColumnFormat(gridNXT,"dd/MM/yyyy", "handung");
        }
    }
}
