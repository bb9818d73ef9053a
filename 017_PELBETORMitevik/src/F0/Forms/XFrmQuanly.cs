/*
 * Form for managing a list: it keeps the station code passed in, sets its title and wires its
 * events in the constructor. When the form is first shown, the button bar is sized and the station
 * checklist is bound to the station catalog. The import button turns the chosen file into a
 * DataSet and opens it in a dialog, and the button bar's exit button closes the form. Errors in
 * either handler are caught and shown in a message box.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using PELBETOR.Common;
using PELBETOR.Model.Mitevik.Dental.OnForm;
using PELBETOR.Mitevik.HealthStations;
using PELBETOR.XControl;
using System;
using System.Data;
using System.Data.SqlTypes;
using System.Windows.Forms;

namespace PELBETOR.Mitevik.F0.Forms
{
    public partial class XFrmQuanly : Form
    {
        private string matramyte { get; set; } = "";

        /// <summary>
        /// InitializeComponent must run first, because the event wiring below attaches handlers to
        /// controls it creates.
        /// </summary>
        public XFrmQuanly(Login login, string matramyte)
        {
            InitializeComponent();
            this.matramyte = matramyte;
            InitializeForm();
            InitializeFormEvent();
        }

        #region Initialize

        private void InitializeForm()
        {
            Text = @"Quản lý danh sách F0";
        }

        private void InitializeFormEvent()
        {
            // The checklist is bound on Shown, so the catalog is read once the window first
            // appears rather than in the constructor.
            Shown += (sender, e) =>
            {
                xButton.autoSize();
                InitializeCheckTramyte();
            };

            // Chooses the action by which button was clicked, and reports any exception with that
            // button's caption in bold.
            xButton.xAllButton_EvtClick += delegate (XButtonClick sender, EventArgs e)
            {
                try
                {
                    switch (sender.xBtnClicked)
                    {
                        case v_xBtnClicked.btnThoat:
                            Dispose(true);
                            Close();
                            break;

                        case v_xBtnClicked.btnLap:
                            break;

                        case v_xBtnClicked.btnInBTC:
                            break;

                        case v_xBtnClicked.btnInChiTiet:
                            break;

                        case v_xBtnClicked.btnInan:
                            break;

                        case v_xBtnClicked.btnChon:
                            break;

                        case v_xBtnClicked.btnExcel:
                            break;

                        case v_xBtnClicked.btnXem:
                            break;
                    }
                }
                catch (Exception ex)
                {
                    XMsgBox.Error(@"Lỗi thao tác {0}".toVFormat(sender.Button.Text.ToHTMLBold()), ex);
                }
            };

            importDropDownButton.Click += (sender, e) =>
            {
                try
                {
                    DataSet dts = ClsExcelHelper.ToDataSet(xChooseFile.xPath);

                    // A null result or one with no tables shows nothing; otherwise the whole
                    // DataSet goes to XFrmDataset as a modal dialog owned by this form.
                    if (dts.IsNotNull() && dts.Tables.Count > 0)
                    {
                        ClsShowForm.ShowDialog(typeof(XFrmDataset), this, dts);
                    }
                }
                catch (Exception ex)
                {
                    XMsgBox.Error(@"Lỗi thao tác {0}".toVFormat(importDropDownButton.Text.ToHTMLBold()), ex);
                }
            };
        }

        private void InitializeCheckTramyte()
        {
            checkTramyte.Properties.DataSource = HealthStationCatalog.Dmtramytes;

            // Checked items show the station name, while their values are station codes.
            checkTramyte.Properties.DisplayMember = "tentramyte";
            checkTramyte.Properties.ValueMember = "matramyte";
        }

        #endregion Initialize
    }
}
