/*
 * Drives a test panel for card payment requests. The designer-built fields supply a card and
 * cardholder record, and each button or drop-down menu item sends one request through the evsavio
 * adapter set by SetInitialize. The button handler and PopupMenuItemClick follow the same steps:
 * read the inputs through GetPan, ask for confirmation through BeginClickButton, and call one
 * adapter method with TaiKhoanLv. In their finally blocks, both write sbLog, with the returned
 * object added, into the result memo. sbLog is shared by both paths and is replaced only when
 * BeginClickButton runs.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using PELBETOR.Adapter.Pay;
using PELBETOR.CtrlDev;
using PELBETOR.Common;
using PELBETOR.Entity;
using PELBETOR.PAY.EvsaVio.Hos;
using PELBETOR.PAY.EvsaVio.Hos.PgTables;
using PELBETOR.XControl;
using System;
using System.Linq;
using System.Text;

namespace PELBETOR.PAY.EvsaVio.Admin
{
    public partial class XControlBussinessFlows : XtraUserControl
    {
        /// <summary>
        /// Each menu sends its item clicks to PopupMenuItemClick, which chooses the request by
        /// comparing the clicked item's caption text.
        /// </summary>
        private ClsPopupMenu mapThePopupMenu = null;
        private ClsPopupMenu napTienPopupMenu = null;
        private ClsPopupMenu rutTienPopupMenu = null;
        private ClsPopupMenu thanhToanPopupMenu = null;
        private PELBETOR.Adapter.Pay.evsavio Evsavio = null;
        private StringBuilder sbLog = null;

        /// <summary>
        /// Backing field for TaiKhoanLv, which is passed as the first argument of every adapter
        /// call.
        /// </summary>
        private string fTaiKhoanLv = "";

        #region [ Constructors ]

        public XControlBussinessFlows()
        {
            // InitializeComponent has to run first, because the next two steps use xButton and its
            // inner buttons, which it creates.
            InitializeComponent();

            InitializeControls();

            InitializeEvents();
        }

        #endregion

        #region [ Methods ]

        private void InitializeControls()
        {
            mapThePopupMenu = new ClsPopupMenu(ParentForm, PopupMenuItemClick, new string[] { "Xem số dư tài khoản", "Gán thông tin thẻ", "Hủy gán thông tin thẻ" });
            // Attaching the menu to btnThem makes its items reachable through the drop-down arrow;
            // clicking Them itself does nothing in the click handler.
            xButton.btnThem.DropDownControl = mapThePopupMenu.popupMenu;

            napTienPopupMenu = new ClsPopupMenu(ParentForm, PopupMenuItemClick, new string[] { "Nạp tiền có xác thực OTP" });
            xButton.btnSua.DropDownControl = napTienPopupMenu.popupMenu;

            rutTienPopupMenu = new ClsPopupMenu(ParentForm, PopupMenuItemClick, new string[] { "Rút tiền có xác thực OTP" });
            xButton.btnXoa.DropDownControl = rutTienPopupMenu.popupMenu;

            thanhToanPopupMenu = new ClsPopupMenu(ParentForm, PopupMenuItemClick, new string[] { "Thanh toán có xác thực OTP" });
        }

        private void InitializeEvents()
        {
            // One handler serves every button on xButton; sender.xBtnClicked tells which one was
            // pressed.
            xButton.xAllButton_EvtClick += delegate (XButtonClick sender, EventArgs e)
            {
                object objApiResult = null;
                try
                {
                    var pans = GetPan();

                    // The spin editor holds a decimal, such as its default 200000, which converts
                    // to 200000L. It is read before the switch, so it is read for every button,
                    // Them included.
                    var settlementAmount = settlementAmountSpinEdit.EditValue.toInt64();
                    var otp = otpButtonEdit.EditValue.toVString();

                    switch (sender.xBtnClicked)
                    {
                        // Them only opens its menu, so no request is sent and BeginClickButton is
                        // not called. sbLog therefore still holds the previous operation's log,
                        // and the finally block appends to that log.
                        case v_xBtnClicked.Them: break;
                        case v_xBtnClicked.Sua:
                            {
                                // If the user declines the confirmation, objApiResult stays null,
                                // and that null result is still logged in the finally block.
                                if (BeginClickButton("Yêu cầu nạp tiền", pans))
                                    objApiResult = Evsavio.YeuCauThucHienGiaoDichNapTienByPans(TaiKhoanLv, pans, settlementAmount, "");
                                break;
                            }
                        case v_xBtnClicked.Xoa:
                            {
                                if (BeginClickButton("Yêu cầu rút tiền", pans))
                                    objApiResult = Evsavio.YeuCauThucHienGiaoDichRutTienByPans(TaiKhoanLv, pans, settlementAmount, "");
                                break;
                            }
                        case v_xBtnClicked.Thoat:
                            {
                                if (BeginClickButton("Yêu cầu thanh toán", pans))
                                    objApiResult = Evsavio.YeuCauThanhToanByPans(TaiKhoanLv, pans, settlementAmount, "");
                                break;
                            }
                    }
                }
                catch (Exception ex)
                {
                    // sbLog is null until BeginClickButton is first called, for example when
                    // GetPan or the amount conversion throws on the very first click, so nothing
                    // is logged then.
                    if (sbLog.IsNotNull())
                    {
                        sbLog.Append(Environment.NewLine);
                        sbLog.AppendLine("Exception:" + ex.toVString());
                    }

                    XMsgBox.Error($"Lỗi thao tác {sender.Button.Text.ToHTMLBold()}", ex);
                }
                finally {
                    XWait.nowait(ParentForm);

                    if (sbLog.IsNotNull())
                    {
                        sbLog.Append(Environment.NewLine);
                        sbLog.AppendLine("Result gọi Apis:" + objApiResult.toVString());

                        // The memo text is replaced with sbLog's full contents rather than added
                        // to.
                        resultApisMemoEdit.EditValue = sbLog.ToString();
                    }
                }
            };
        }

        private bool BeginClickButton(String actionName, pans pans)
        {
            // A new log starts here on each action, whether the user confirms or declines. This
            // log is what the finally blocks of both callers print.
            sbLog = new StringBuilder();
            sbLog.Append("Thao tác: " + actionName);

            var strConfirm = new StringBuilder();
            strConfirm.Append("Đồng ý thực hiện thao tác [" + actionName.ToUpper().ToHTMLBold() + "].?");
            strConfirm.Append(Environment.NewLine);
            strConfirm.Append(Environment.NewLine);
            strConfirm.Append("     Thẻ ATM: " + pans.pan.ToHTMLBold());
            strConfirm.Append(Environment.NewLine);
            strConfirm.Append(Environment.NewLine);
            strConfirm.Append("     Mã bệnh nhân: " + pans.patientid.ToHTMLBold());

            // Returns the user's answer; both callers send no request when it is false.
            return XMsgBox.Ques(strConfirm.ToString(), ParentForm);
        }

        private void PopupMenuItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            object objApiResult = null;
            try
            {
                var pans = GetPan();
                // Here the confirmation comes before the amount and OTP are read, so a failing
                // amount conversion is reached only after the user agrees.
                if (!BeginClickButton(e.Item.Caption, pans))
                    return;

                var settlementAmount = settlementAmountSpinEdit.EditValue.toInt64();
                var otp = otpButtonEdit.EditValue.toVString();

                // The cases must match the caption strings given in InitializeControls exactly. A
                // caption with no matching case sends nothing and logs a null result.
                switch (e.Item.Caption)
                {
                    case "Xem số dư tài khoản":
                        {
                            // The balance query sends an amount of 0L, not the spin editor value.
                            objApiResult = Evsavio.KiemTraThongTinByPans(TaiKhoanLv, pans, 0L, "");
                            break;
                        }
                    case "Gán thông tin thẻ":
                        {
                            objApiResult = Evsavio.MapTheVaKhongThanhToanByPans(TaiKhoanLv, pans, "");

                            break;
                        }
                    case "Hủy gán thông tin thẻ":
                        {
                            objApiResult = Evsavio.HuyMapTheByPans(TaiKhoanLv, pans, "");
                            break;
                        }
                    case "Nạp tiền có xác thực OTP":
                        {
                            objApiResult = Evsavio.YeuCauXacThucGiaoDichNapTienByPans(TaiKhoanLv, pans, settlementAmount, "");
                            break;
                        }
                    case "Rút tiền có xác thực OTP":
                        {
                            objApiResult = Evsavio.YeuCauXacThucGiaoDichRutTienByPans(TaiKhoanLv, pans, settlementAmount, "");
                            break;
                        }
                    case "Thanh toán có xác thực OTP":
                        {
                            objApiResult = Evsavio.YeuCauThanhToanByPans(TaiKhoanLv, pans, settlementAmount, "");
                            break;
                        }
                    
                }
            }
            catch (Exception ex)
            {
                if (sbLog.IsNotNull())
                {
                    sbLog.Append(Environment.NewLine);
                    sbLog.AppendLine("Exception:" + ex.toVString());
                }
                XMsgBox.Error($"Lỗi thao tác - {e.Item.Caption}", ex);
            }
            finally
            {
                XWait.nowait(ParentForm);

                if (sbLog.IsNotNull())
                {
                    sbLog.Append(Environment.NewLine);
                    sbLog.AppendLine("Result gọi Apis:" + objApiResult.toVString());

                    resultApisMemoEdit.EditValue = sbLog.ToString();
                }
            }
        }

        /// <summary>
        /// This must be called before any button or menu is used. Until then Evsavio is null,
        /// and any call fails into the catch block, which shows an error dialog.
        /// </summary>
        public void SetInitialize(PELBETOR.Adapter.Pay.evsavio evsavio, string taikhoanlv)
        {
            Evsavio = evsavio;
            TaiKhoanLv = taikhoanlv;
        }

        public pans GetPan()
        {
            // The arguments are positional: each editor's value, converted with toVString, feeds
            // the pans constructor in this order. Reordering them would move values into other
            // fields.
            var emPans = new pans(
                panTextEdit.EditValue.toVString(),
                patientIdTextEdit.EditValue.toVString(),
                acctNameTextEdit.EditValue.toVString(),
                acctNoTextEdit.EditValue.toVString(),
                issueDateTextEdit.EditValue.toVString(),
                identifyCardNoTextEdit.EditValue.toVString(),
                phoneNumberTextEdit.EditValue.toVString());

            return emPans;
        }

        #endregion

        #region [ Properties ]

        /// <summary>
        /// Set by SetInitialize and read at each adapter call, so a new value takes effect on the
        /// next click.
        /// </summary>
        public String TaiKhoanLv
        {
            get { return fTaiKhoanLv; }
            set { fTaiKhoanLv = value; }
        }

        #endregion
    }
}
