/*
 * Lets a user view and edit one Option record and send a test request through ApisHos. The record
 * holds provider and hospital codes, the kind of use, Net and Leasedline settings, and a
 * HosUser-to-UserId list. The constructor builds the controls and wires the events. On Shown the
 * form turns read-only and LoadOption binds the stored record. Sửa turns on editing, Lưu runs
 * SaveOption, which writes the record and reloads it, and Datlai reloads it. The v_Edit property
 * holds the shared mode; its setter locks fields, passes the mode to both child controls and sets
 * the user-list header buttons through SetUserIdsGroupTag.
 */
using PELBETOR.CtrlDev;
using PELBETOR.Common;
using DevExpress.XtraEditors;
using PELBETOR.PAY.EvsaVio.Hos;
using PELBETOR.XControl;
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraEditors.DXErrorProvider;

namespace PELBETOR.PAY.EvsaVio.Admin
{
    public partial class XFrmOption : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Gives the radio-group caption for each kind of use; InitializeControls passes this
        /// method to AddEnum, and any other value yields an empty string.
        /// </summary>
        public static string v_KindUse(v_KindUse v_KindUse)
        {
            switch (v_KindUse)
            {
                case Hos.v_KindUse.Net: return "Sử dụng qua mạng Internet";
                case Hos.v_KindUse.Leasedline: return "Sử dụng qua mạng Leasedline";
            }
            return "";
        }

        /// <summary>
        /// Backing field for v_Edit; it starts as Edit, but controls only follow it once something
        /// assigns through the property, first in the Shown handler.
        /// </summary>
        private v_Edit fv_Edit = v_Edit.Edit;

        /// <summary>
        /// InitializeControls and InitializeEvents both use controls that InitializeComponent
        /// creates, so it must run first.
        /// </summary>
        public XFrmOption()
        {
            InitializeComponent();
            InitializeControls();
            InitializeEvents();
        }

        private void InitializeControls()
        {
            v_KindUseRadioGroup.AddEnum<v_KindUse>(v_KindUse);

            // Grid columns come from the User type.
            gridUserIds.InitGridControl<User>();

            // Keys are User property names; values are the captions they get in the grid.
            Dictionary<string, string> dictionary = new Dictionary<string, string>()
            {
                {"HosUser", "Tài khoản MIRORIA.Hospital" },
                {"UserId", "UserId EvsaVio" },
            };
            gridUserIds.SetVisibleTrueAndReIndexAndChangeCaption(dictionary);

            // The input row for a new entry stays hidden until the Add header button opens it.
            addUserLayoutControlGroup.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }

        private void InitializeEvents()
        {
            Shown += delegate
            {
                try
                {
                    // Read-only mode: the setter locks the header fields and disables all four
                    // user-list buttons before any data is bound.
                    this.v_Edit = v_Edit.NoEdit;
                    SetUserIdsGroupTag(this.v_Edit);
                    // LoadOption rethrows its errors, so a failed load is reported by the catch
                    // below.
                    LoadOption();
                }
                catch (Exception ex) { XMsgBox.Error("Lỗi khởi tạo form".toVFormat(), ex); }
            };
            xButton.xAllButton_EvtClick += new delegateControlButtonEventClick((XButtonClick sender, EventArgs e) =>
            {
                try
                {
                    switch (sender.xBtnClicked)
                    {
                        case v_xBtnClicked.Sua:
                            {
                                // Trace: setting v_Edit to Edit makes the setter call
                                // SetUserIdsGroupTag(Edit), which enables Save and Cancel. The
                                // next call passes NoEdit while the form is in Edit, takes the
                                // last branch, and leaves Add and Remove enabled and Save and
                                // Cancel disabled.
                                xButton.XButtonState = BtnStateEnum.Edit;
                                this.v_Edit = v_Edit.Edit;
                                SetUserIdsGroupTag(v_Edit.NoEdit);
                            }
                            break;
                        case v_xBtnClicked.Luu:
                            {
                                // The mode turns read-only before SaveOption writes and reloads;
                                // any error from the save goes to the catch below.
                                xButton.XButtonState = BtnStateEnum.NoEdit;
                                this.v_Edit = v_Edit.NoEdit;
                                SaveOption();
                            }
                            break;
                        case v_xBtnClicked.Datlai:
                            {
                                // Reloading the stored record discards every unsaved change on
                                // screen.
                                xButton.XButtonState = BtnStateEnum.NoEdit;
                                this.v_Edit = v_Edit.NoEdit;
                                LoadOption();
                            }
                            break;
                        case v_xBtnClicked.Thoat:
                            {
                                Dispose(true);this.Close();
                            }
                            break;
                        default: break;
                    }
                }
                catch (Exception ex) { XMsgBox.Error("Lỗi thao tác {0}".toVFormat(sender.Button.Text.ToHTMLBold()), ex); }
            });
            // Builds a new Option from what is on screen, so unsaved edits are tested and the
            // bound record is left untouched.
            checkConnectionDropDownButton.Click += delegate
            {
                try
                {
                // Adding "" turns a null EditValue into an empty string.
                Option option = new Option()
                {
                    HOSPITALID = hOSPITALIDTextEdit.EditValue + "",
                    PROVIDERID = pROVIDERIDTextEdit.EditValue + "",
                    v_KindUse = v_KindUseRadioGroup.EditValue.ToEnum<v_KindUse>(),
                    OptionUseLeasedline = optionUseLeasedlineControl.GetOptionKindUse(),
                    OptionUseNet = optionUseNetControl.GetOptionKindUse(),
                };
                b1_optionMemoEdit.EditValue = Newtonsoft.Json.JsonConvert.SerializeObject(option);
                ApisHos apisHos = new ApisHos(option);
                // Fixed test request: processing code _333333, PATIENTID "111111" and amount 0;
                // only the PAN comes from the form.
                Hos.Entities.REQUEST rEQUEST = new Hos.Entities.REQUEST(v_ProcessingCode._333333)
                {
                    PAN = panTextEdit.EditValue + "",
                    PATIENTID = "111111",
                    SETTLEMENTAMOUNT = 0
                };
                // The message is built with MTI _1900, and the same MTI is passed to the send
                // below.
                Hos.Entities.MESSAGEREQUEST mESSAGEREQUEST = apisHos.createMESSAGE(rEQUEST, v_MTI._1900);
                b2_requestXmlMemoEdit.EditValue = mESSAGEREQUEST.SerializeToXml();
                // B3 holds the signature of B2's text, and B4 holds the encryption of B3's signed
                // text.
                b3_signXmlMemoEdit.EditValue = apisHos.SignXML(b2_requestXmlMemoEdit.EditValue + "");
                b4_encryptXmlMemoEdit.EditValue = apisHos.EncryptXML(b3_signXmlMemoEdit.EditValue + "");
                // sendMessageXml receives the step-2 request XML from b2, not the signed (b3) or
                // encrypted (b4) text; those two boxes are only filled for display on this page.
                b5_sendXmlMemoEdit.EditValue = apisHos.sendMessageXml(b2_requestXmlMemoEdit.EditValue + "", v_MTI._1900);
                // If the send returns text that is not a MESSAGERESPONSE, deserializing throws.
                // The catch below reports it in a message box.
                Hos.Entities.MESSAGERESPONSE mESSAGERESPONSE = Hos.Entities.Utils.XmlDeserialize<Hos.Entities.MESSAGERESPONSE>(b5_sendXmlMemoEdit.EditValue + "");
                // B6 shows the parsed response as JSON.
                b6_responseXmlMemoEdit.EditValue = Newtonsoft.Json.JsonConvert.SerializeObject(mESSAGERESPONSE);
                }
                catch (Exception ex) { XMsgBox.Error("Lỗi thao tác".toVFormat(), ex); }
            };
            GetMapTheObvoLioDropDownButton.Click += delegate
            {
                try
                {
                // Takes no input from the form; it shows the result of the static call as JSON.
                GetMapTheObvoLioMemoEdit.EditValue = Newtonsoft.Json.JsonConvert.SerializeObject(ApisHosRunCode.GetMapTheObvoLio());
                }
                catch (Exception ex) { XMsgBox.Error("Lỗi thao tác".toVFormat(), ex); }
            };
            userIdsGroup.CustomButtonClick += new DevExpress.XtraBars.Docking2010.BaseButtonEventHandler((object sender, DevExpress.XtraBars.Docking2010.BaseButtonEventArgs e) =>
            {
                try
                {
                    // SetUserIdsGroupTag already disables these buttons in NoEdit; this check also
                    // ignores any click that arrives then.
                    if (this.v_Edit == v_Edit.NoEdit) return;
                    // Matches the Tag strings the designer gives the buttons: Add, Save, Cancel
                    // and Remove.
                    switch (e.Button.Properties.Tag + "")
                    {
                        case "Add":
                            {
                                addUserLayoutControlGroup.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                                // The form is in Edit, so this enables Save and Cancel and
                                // disables Add and Remove while the input row is open.
                                SetUserIdsGroupTag(v_Edit.Edit);
                            }
                            break;
                        case "Remove":
                            {
                                // Changes only the grid's list; storage changes when the main Lưu
                                // button runs SaveOption, which reads the list back from the grid.
                                gridUserIdsView.DeleteSelectedRows();
                            }
                            break;
                        case "Save":
                            {
                                // The record bound by LoadOption; adding an entry changes it in
                                // memory only.
                                Option option = (Option)optionBindingSource.DataSource;
                                if (option.UserIds.IsNull()) option.UserIds = new List<User>();
                                // Both fields are required; adding "" makes a null value count as
                                // empty.
                                if (hosUserTextEdit.EditValue + "" == "")
                                {
                                    XMsgBox.Warn("Tài khoản MIRORIA.Hospital không thể rỗng.", this);
                                    hosUserTextEdit.Focus();
                                    hosUserTextEdit.Select();
                                    return;
                                }
                                if (userIdTextEdit.EditValue + "" == "")
                                {
                                    XMsgBox.Warn("UserId EvsaVio không thể rỗng.", this);
                                    userIdTextEdit.Focus();
                                    userIdTextEdit.Select();
                                    return;
                                }
                                // Duplicates are checked on HosUser only, so the same UserId may
                                // appear under different HosUser values.
                                var temp_1 = option.UserIds.Where(x => x.HosUser.forceEqualIsTrue(hosUserTextEdit.EditValue + ""));
                                if (temp_1.IsNotNullAndAny())
                                {
                                    XMsgBox.Warn("Tài khoản MIRORIA.Hospital [" + hosUserTextEdit.EditValue + "] đã tồn tại. Vui lòng kiểm tra lại.", this);
                                    return;
                                }
                                option.UserIds.Add(new User() { HosUser = hosUserTextEdit.EditValue + "", UserId = userIdTextEdit.EditValue + "", });
                                // Rebinding makes the grid show the newly appended entry.
                                gridUserIds.ChangeDataSource(option.UserIds);
                                addUserLayoutControlGroup.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                                // Back to list mode: Add and Remove enabled, Save and Cancel
                                // disabled; the inputs are cleared for the next entry.
                                SetUserIdsGroupTag(v_Edit.NoEdit);
                                hosUserTextEdit.EditValue = "";
                                userIdTextEdit.EditValue = "";
                            }
                            break;
                        case "Cancel":
                            {
                                // Closes the input row and leaves the list unchanged.
                                SetUserIdsGroupTag(v_Edit.NoEdit);
                                hosUserTextEdit.EditValue = "";
                                userIdTextEdit.EditValue = "";
                                addUserLayoutControlGroup.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                            }
                            break;
                        default:
                            break;
                    }
                }
                catch (Exception ex) { XMsgBox.Error("Lỗi thao tác".toVFormat(), ex); }
            });
        }

        /// <summary>
        /// Browsable(true) lists this property in the designer's property grid.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public v_Edit v_Edit
        {
            get { return fv_Edit; }
            set
            {
                fv_Edit = value;
                // Only NoEdit locks these three fields; the edit-time box is read-only from the
                // designer in every mode.
                pROVIDERIDTextEdit.ReadOnly = fv_Edit == v_Edit.NoEdit;
                hOSPITALIDTextEdit.ReadOnly = pROVIDERIDTextEdit.ReadOnly;
                v_KindUseRadioGroup.ReadOnly = pROVIDERIDTextEdit.ReadOnly;
                optionUseNetControl.v_Edit = fv_Edit;
                optionUseLeasedlineControl.v_Edit = fv_Edit;
                // NoEdit disables all user-list buttons; Edit enables Save and Cancel, which the
                // Sua handler then flips to Add and Remove.
                SetUserIdsGroupTag(fv_Edit);
            }
        }

        private void LoadOption()
        {
            // Errors are rethrown, so each caller's catch shows the message.
            try
            {
                Option option = Option.FromFB();
                optionBindingSource.DataSource = option;
                optionUseNetControl.SetOptionKindUse(option.OptionUseNet);
                optionUseLeasedlineControl.SetOptionKindUse(option.OptionUseLeasedline);
                // Any kind of use other than Net opens the Leasedline page.
                if (option.v_KindUse == Hos.v_KindUse.Net) tabbedControlGroup.SelectedTabPage = pageNet;
                else tabbedControlGroup.SelectedTabPage = pageLeasedline;
                // A missing list is replaced by an empty one, so the Save header button and
                // SaveOption always have a list to append to or read.
                if (option.UserIds.IsNull()) option.UserIds = new List<User>();
                gridUserIds.ChangeDataSource(option.UserIds);
            }
            catch (Exception ex) { throw ex.AddString(""); }
        }

        private void SaveOption()
        {
            try
            {
                // Starts from the bound record so header fields edited through binding carry over;
                // the Net and Leasedline settings and the user list are read from their controls
                // because they are not bound.
                Option option = (Option)optionBindingSource.DataSource;
                option.OptionUseNet = optionUseNetControl.GetOptionKindUse();
                option.OptionUseLeasedline = optionUseLeasedlineControl.GetOptionKindUse();
                option.UserIds = gridUserIds.DataSource<User>();
                Option.ToFB(option);
                // Reloading shows the record exactly as Option.FromFB returns it after the write.
                LoadOption();
            }
            catch (Exception ex) { throw ex.AddString(""); }
        }

        /// <summary>
        /// Sets which user-list header buttons are enabled, from the form mode and the argument.
        /// </summary>
        private void SetUserIdsGroupTag(v_Edit v_Edit)
        {
            // The form mode decides first: in NoEdit every button is disabled, whatever argument
            // is passed.
            if (this.v_Edit == v_Edit.NoEdit)
            {
                userIdsGroup.CustomHeaderButtons.ForEach(x => { x.Properties.Enabled = false; });
            }
            else
            if (v_Edit == v_Edit.Edit)
            {
                userIdsGroup.CustomHeaderButtons.ForEach(x =>
                {
                    // Adding-row state: Add and Remove off, Save and Cancel on.
                    if ("|Add|Remove|".forceContains(x.Properties.Tag + "")) x.Properties.Enabled = false;
                    else x.Properties.Enabled = true;
                });
            }
            else
            {
                userIdsGroup.CustomHeaderButtons.ForEach(x =>
                {
                    // List state: Add and Remove on, Save and Cancel off.
                    if ("|Add|Remove|".forceContains(x.Properties.Tag + "")) x.Properties.Enabled = true;
                    else x.Properties.Enabled = false;
                });
            }
        }
    }
}
