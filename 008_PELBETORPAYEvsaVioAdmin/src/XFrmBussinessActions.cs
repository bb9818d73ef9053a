/*
 * Serves as a hand-driven console for card and payment requests. Each action button collects the
 * card, patient, amount, OTP and working-account fields, asks for confirmation, calls the matching
 * method on a shared evsavio adapter, and writes the result or exception text into the result
 * memo. The adapter is built in the Shown handler and used by every handler. The sbLog builder is
 * also shared; BeginClickButton replaces it at the start of each click, so the memo only ever
 * shows the latest action. The bottom button strip opens the connection settings dialog, updates
 * the HIS storage structure through the adapter, or closes the form.
 */
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using System;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraTab;
using DevExpress.Utils;
using PELBETOR.Common;
using PELBETOR.Entity;
using PELBETOR.Entity.Common;
using System.Linq;
using PELBETOR.XControl;
using PELBETOR.PAY.EvsaVio.Hos;

namespace PELBETOR.PAY.EvsaVio.Admin
{
    public partial class XFrmBussinessActions : DevExpress.XtraEditors.XtraForm
    {
        public XFrmBussinessActions()
        {
            // InitializeComponent must run first because the next two calls read designer-created
            // fields such as panComboBoxEdit and xButton, which are null before it.
            InitializeComponent();
            InitializeControls();
            InitializeEvents();
        }

        private void InitializeControls()
        {
            // Adds one dropdown item per entry of ApisHosRunCode.dsPans, in list order. The
            // combo's current EditValue set by the designer is left as it is.
            ApisHosRunCode.dsPans.ForEach(x => panComboBoxEdit.Properties.Items.Add(x));
        }

        private void InitializeEvents()
        {
            this.Shown += (sender, e) => {
                // The adapter is created only once the form is shown, and the top control is
                // initialised with it here, so every handler below relies on the form having been
                // shown first. Until then `evsavio` is null.
                evsavio = new Adapter.Pay.evsavio(null, this);
                this.xEvsavioControl.SetInitialize(evsavio, "admin");
            };

            // One handler serves every button in the strip and dispatches on sender.xBtnClicked.
            // Buttons without a case in the switch do nothing. Any exception is shown in a message
            // box naming the clicked button.
            xButton.xAllButton_EvtClick += (sender, e) =>
            {
                try
                {
                    switch (sender.xBtnClicked)
                    {
                        /*Cấu hình kết nối */
                        case v_xBtnClicked.xBtnThem:
                            ClsShowForm.ShowDialog(typeof(XFrmOption), this, null);
                            break;

                        /* CẬP NHẬT CẤU TRÚC HIS */
                        case v_xBtnClicked.xBtnSua:
                            // InitializePgTables runs only if the user answers yes. The success
                            // message is reached only if that call returns without throwing;
                            // otherwise the catch below reports the error.
                            if (XMsgBox.Ques("Đồng ý cập nhật cấu trúc lưu trữ HIS.?", this))
                            {
                                evsavio.InitializePgTables();
                                XMsgBox.Info("Cập nhật thành công.", this);
                            }
                            break;

                        /* Đóng */
                        case v_xBtnClicked.xBtnThoat:
                            this.Dispose();
                            this.Close();
                            break;
                    }
                }
                catch (Exception ex)
                {
                    // sender.Button is cast to Control only to read its Text for the error
                    // message, which is made bold through ToHTMLBold.
                    XMsgBox.Error($"Lỗi thao tác {((System.Windows.Forms.Control)sender.Button).Text.ToHTMLBold()}", ex);
                }
            };

            // Every handler below follows this shape. BeginClickButton resets the log and asks for
            // confirmation; the fields are read; the adapter is called; the result or exception is
            // appended to sbLog; and the finally block copies the log into resultMemoEdit.
            MapTheVaKhongThanhToanDropDownButton.Click += (sender, e) =>
            {
                try
                {
                    if (BeginClickButton(sender))
                    {
                        // Concatenating with an empty string turns a null EditValue into "" rather
                        // than null, so the adapter always receives strings. An editor holding an
                        // object passes that object's ToString text.
                        string atm_pan = panComboBoxEdit.EditValue + "";
                        string ma_bn = mabnButtonEdit.EditValue + "";
                        string ten_bn = hotenbenhnhanTextEdit.EditValue + "";
                        string so_cmnd = socmndTextEdit.EditValue + "";
                        string so_tai_khoan = sotaikhoanTextEdit.EditValue + "";
                        string so_dien_thoai = sodienthoaiTextEdit.EditValue + "";
                        string ngay_phat_hanh_the = issuedateTextEdit.EditValue + "";
                        /* thực hiện map thẻ */
                        var result = evsavio.MapTheVaKhongThanhToan(taikhoanlvTextEdit.EditValue + "", atm_pan, ma_bn, ten_bn, so_tai_khoan, ngay_phat_hanh_the, so_cmnd, so_dien_thoai, otpTextEdit.EditValue + "");

                        // The line break puts this entry below the "Name:" line that
                        // BeginClickButton wrote.
                        sbLog.Append(Environment.NewLine);
                        sbLog.AppendLine("Result:" + result.toVString());
                    }
                }
                catch (Exception ex)
                {
                    sbLog.Append(Environment.NewLine);
                    sbLog.AppendLine("Exception:" + ex.toVString());
                }
                finally
                {
                    // This runs on success, on exception and when the user declines. After a
                    // decline the memo shows only the "Name:" line.
                    resultMemoEdit.EditValue = sbLog.ToString();
                }
            };

            // Follows the same flow as the mapping handler, and passes the same argument order to
            // HuyMapThe.
            HuyMapTheDropDownButton.Click += (sender, e) =>
            {
                try
                {
                    if (BeginClickButton(sender))
                    {
                        string atm_pan = panComboBoxEdit.EditValue + "";
                        string ma_bn = mabnButtonEdit.EditValue + "";
                        string ten_bn = hotenbenhnhanTextEdit.EditValue + "";
                        string so_cmnd = socmndTextEdit.EditValue + "";
                        string so_tai_khoan = sotaikhoanTextEdit.EditValue + "";
                        string so_dien_thoai = sodienthoaiTextEdit.EditValue + "";
                        string ngay_phat_hanh_the = issuedateTextEdit.EditValue + "";
                        /* Hủy Mapping thẻ chưa thanh toán */
                        var result = evsavio.HuyMapThe(taikhoanlvTextEdit.EditValue + "", atm_pan, ma_bn, ten_bn, so_tai_khoan, ngay_phat_hanh_the, so_cmnd, so_dien_thoai, otpTextEdit.EditValue + "");
                        sbLog.Append(Environment.NewLine);
                        sbLog.AppendLine("Result:" + result.toVString());
                    }
                }
                catch (Exception ex)
                {
                    sbLog.Append(Environment.NewLine);
                    sbLog.AppendLine("Exception:" + ex.toVString());
                }
                finally
                {
                    resultMemoEdit.EditValue = sbLog.ToString();
                }
            };

            KiemTraThongTinDropDownButton.Click += (sender, e) =>
            {
                try
                {
                    if (BeginClickButton(sender))
                    {
                        string atm_pan = panComboBoxEdit.EditValue + "";
                        string ma_bn = mabnButtonEdit.EditValue + "";
                        string ten_bn = hotenbenhnhanTextEdit.EditValue + "";
                        string so_cmnd = socmndTextEdit.EditValue + "";
                        string so_tai_khoan = sotaikhoanTextEdit.EditValue + "";
                        string so_dien_thoai = sodienthoaiTextEdit.EditValue + "";
                        string ngay_phat_hanh_the = issuedateTextEdit.EditValue + "";

                        // No field on the form supplies this value, so KiemTraThongTin always
                        // receives the literal 0L here.
                        var loai_thanh_toan = 0L;
                        // The adapter's parameter order differs from the order the fields are
                        // read: the account number and issue date come before the CMND and phone
                        // number. Keep this in mind when adding or reordering arguments.
                        var result = evsavio.KiemTraThongTin(taikhoanlvTextEdit.EditValue + "", atm_pan, ma_bn, loai_thanh_toan, ten_bn, so_tai_khoan, ngay_phat_hanh_the, so_cmnd, so_dien_thoai, otpTextEdit.EditValue + "");
                        sbLog.Append(Environment.NewLine);
                        sbLog.AppendLine("Result:" + result.toVString());
                    }
                }
                catch (Exception ex)
                {
                    sbLog.Append(Environment.NewLine);
                    sbLog.AppendLine("Exception:" + ex.toVString());
                }
                finally
                {
                    resultMemoEdit.EditValue = sbLog.ToString();
                }
            };

            YeuCauThucHienGiaoDichNapTienDropDownButton.Click += (sender, e) =>
            {
                try
                {
                    if (BeginClickButton(sender))
                    {
                        string atm_pan = panComboBoxEdit.EditValue + "";
                        string ma_bn = mabnButtonEdit.EditValue + "";
                        string ten_bn = hotenbenhnhanTextEdit.EditValue + "";
                        string so_cmnd = socmndTextEdit.EditValue + "";
                        string so_tai_khoan = sotaikhoanTextEdit.EditValue + "";
                        string so_dien_thoai = sodienthoaiTextEdit.EditValue + "";
                        string ngay_phat_hanh_the = issuedateTextEdit.EditValue + "";

                        // The amount comes from the numeric-masked editor and is converted with
                        // toInt64. Any exception from that conversion is caught below and logged
                        // in the same way as a failed adapter call.
                        var so_tien = settlementAmountTextEdit.EditValue.toInt64();

                        var result = evsavio.YeuCauThucHienGiaoDichNapTien(taikhoanlvTextEdit.EditValue + "", atm_pan, ma_bn, so_tien, ten_bn, so_tai_khoan, ngay_phat_hanh_the, so_cmnd, so_dien_thoai, otpTextEdit.EditValue + "");
                        sbLog.Append(Environment.NewLine);
                        sbLog.AppendLine("Result:" + result.toVString());
                    }
                }
                catch (Exception ex)
                {
                    sbLog.Append(Environment.NewLine);
                    sbLog.AppendLine("Exception:" + ex.toVString());
                }
                finally
                {
                    resultMemoEdit.EditValue = sbLog.ToString();
                }
            };

            YeuCauXacThucGiaoDichNapTienDropDownButton.Click += (sender, e) =>
            {
                // BeginClickButton sits outside the try here, so it is used to reset the log and
                // show its prompt. The adapter call itself is gated by the second question below,
                // which names the card and patient again.
                BeginClickButton(sender);
                try
                {
                    string atm_pan = panComboBoxEdit.EditValue + "";
                    string ma_bn = mabnButtonEdit.EditValue + "";
                    string ten_bn = hotenbenhnhanTextEdit.EditValue + "";
                    string so_cmnd = socmndTextEdit.EditValue + "";
                    string so_tai_khoan = sotaikhoanTextEdit.EditValue + "";
                    string so_dien_thoai = sodienthoaiTextEdit.EditValue + "";
                    string ngay_phat_hanh_the = issuedateTextEdit.EditValue + "";
                    var so_tien = settlementAmountTextEdit.EditValue.toInt64();

                    string otp = otpTextEdit.EditValue + "";

                    // If the user declines this second prompt, nothing is appended, and the memo
                    // shows only the "Name:" line written a few lines above.
                    if (XMsgBox.Ques("Đồng ý Yêu cầu xác thực NẠP tiền vào thẻ [" + atm_pan + "] đối với mã bệnh nhân [" + ma_bn + "]", this))
                    {
                        var result = evsavio.YeuCauXacThucGiaoDichNapTien(taikhoanlvTextEdit.EditValue + "", atm_pan, ma_bn, so_tien, ten_bn, so_tai_khoan, ngay_phat_hanh_the, so_cmnd, so_dien_thoai, otp);
                        sbLog.Append(Environment.NewLine);
                        sbLog.AppendLine("Result:" + result.toVString());
                    }
                }
                catch (Exception ex)
                {
                    sbLog.Append(Environment.NewLine);
                    sbLog.AppendLine("Exception:" + ex.toVString());
                }
                finally
                {
                    resultMemoEdit.EditValue = sbLog.ToString();
                }
            };

            // This is the withdrawal counterpart of the top-up handler. It takes the same fields
            // and amount conversion, and the same argument order.
            YeuCauThucHienGiaoDichRutTienDropDownButton.Click += (sender, e) =>
            {
                try
                {
                    if (BeginClickButton(sender))
                    {
                        string atm_pan = panComboBoxEdit.EditValue + "";
                        string ma_bn = mabnButtonEdit.EditValue + "";
                        string ten_bn = hotenbenhnhanTextEdit.EditValue + "";
                        string so_cmnd = socmndTextEdit.EditValue + "";
                        string so_tai_khoan = sotaikhoanTextEdit.EditValue + "";
                        string so_dien_thoai = sodienthoaiTextEdit.EditValue + "";
                        string ngay_phat_hanh_the = issuedateTextEdit.EditValue + "";

                        var so_tien = settlementAmountTextEdit.EditValue.toInt64();
                        var result = evsavio.YeuCauThucHienGiaoDichRutTien(taikhoanlvTextEdit.EditValue + "", atm_pan, ma_bn, so_tien, ten_bn, so_tai_khoan, ngay_phat_hanh_the, so_cmnd, so_dien_thoai, otpTextEdit.EditValue + "");
                        sbLog.Append(Environment.NewLine);
                        sbLog.AppendLine("Result:" + result.toVString());
                    }
                }
                catch (Exception ex)
                {
                    sbLog.Append(Environment.NewLine);
                    sbLog.AppendLine("Exception:" + ex.toVString());
                }
                finally
                {
                    resultMemoEdit.EditValue = sbLog.ToString();
                }
            };

            // Follows the same flow as the handler above, calling YeuCauXacThucGiaoDichRutTien.
            // Unlike the top-up confirmation handler, the adapter call here is gated by the
            // BeginClickButton answer alone.
            YeuCauXacThucGiaoDichRutTienDropDownButton.Click += (sender, e) =>
            {
                try
                {
                    if (BeginClickButton(sender))
                    {
                        string atm_pan = panComboBoxEdit.EditValue + "";
                        string ma_bn = mabnButtonEdit.EditValue + "";
                        string ten_bn = hotenbenhnhanTextEdit.EditValue + "";
                        string so_cmnd = socmndTextEdit.EditValue + "";
                        string so_tai_khoan = sotaikhoanTextEdit.EditValue + "";
                        string so_dien_thoai = sodienthoaiTextEdit.EditValue + "";
                        string ngay_phat_hanh_the = issuedateTextEdit.EditValue + "";

                        var so_tien = settlementAmountTextEdit.EditValue.toInt64();
                        var result = evsavio.YeuCauXacThucGiaoDichRutTien(taikhoanlvTextEdit.EditValue + "", atm_pan, ma_bn, so_tien, ten_bn, so_tai_khoan, ngay_phat_hanh_the, so_cmnd, so_dien_thoai, otpTextEdit.EditValue + "");
                        sbLog.Append(Environment.NewLine);
                        sbLog.AppendLine("Result:" + result.toVString());
                    }
                }
                catch (Exception ex)
                {
                    sbLog.Append(Environment.NewLine);
                    sbLog.AppendLine("Exception:" + ex.toVString());
                }
                finally
                {
                    resultMemoEdit.EditValue = sbLog.ToString();
                }
            };

            // This payment request uses the amount editor like the top-up and withdrawal handlers,
            // and has its own button in the bottom payment group.
            YeuCauThanhToanDropDownButton.Click += (sender, e) =>
            {
                try
                {
                    if (BeginClickButton(sender))
                    {
                        string atm_pan = panComboBoxEdit.EditValue + "";
                        string ma_bn = mabnButtonEdit.EditValue + "";
                        string ten_bn = hotenbenhnhanTextEdit.EditValue + "";
                        string so_cmnd = socmndTextEdit.EditValue + "";
                        string so_tai_khoan = sotaikhoanTextEdit.EditValue + "";
                        string so_dien_thoai = sodienthoaiTextEdit.EditValue + "";
                        string ngay_phat_hanh_the = issuedateTextEdit.EditValue + "";

                        var so_tien = settlementAmountTextEdit.EditValue.toInt64();
                        var result = evsavio.YeuCauThanhToan(taikhoanlvTextEdit.EditValue + "", atm_pan, ma_bn, so_tien, ten_bn, so_tai_khoan, ngay_phat_hanh_the, so_cmnd, so_dien_thoai, otpTextEdit.EditValue + "");
                        sbLog.Append(Environment.NewLine);
                        sbLog.AppendLine("Result:" + result.toVString());
                    }
                }
                catch (Exception ex)
                {
                    sbLog.Append(Environment.NewLine);
                    sbLog.AppendLine("Exception:" + ex.toVString());
                }
                finally
                {
                    resultMemoEdit.EditValue = sbLog.ToString();
                }
            };
        }


        /// <summary>
        /// The one adapter instance used by every handler and by the strip's structure-update case.
        /// It is assigned in the Shown handler and never replaced afterwards.
        /// </summary>
        private Adapter.Pay.evsavio evsavio { get; set; } = null;
        /// <summary>
        /// Replaced by a fresh builder on each BeginClickButton call rather than appended across
        /// clicks. The catch blocks write into whichever builder the current click created.
        /// </summary>
        private System.Text.StringBuilder sbLog { get; set; } = null;

        /// <summary>
        /// Starts a fresh log headed with the clicked button's Text, then builds the confirmation
        /// message: the action name in upper case and bold, followed by the current card and
        /// patient values on indented lines. It returns the user's answer. For example, clicking
        /// the HuyMapThe button logs "Name:HuyMapThe" and asks about [HUYMAPTHE].
        /// </summary>
        private bool BeginClickButton(object sender)
        {
            sbLog = new System.Text.StringBuilder();
            // GetValueProperty reads Text by property name, so this works for any sender that
            // exposes Text, whatever its type.
            sbLog.Append($"Name:" + sender.GetValueProperty("Text"));

            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append($"Đồng ý thực hiện thao tác [" + sender.GetValueProperty("Text").toVString().ToUpper().ToHTMLBold() + "].?");
            sb.Append(Environment.NewLine);
            sb.Append($"     Thẻ ATM: " + panComboBoxEdit.EditValue);
            sb.Append(Environment.NewLine);
            sb.Append($"     Mã bệnh nhân: " + mabnButtonEdit.EditValue);

            // The conditional just passes XMsgBox.Ques's boolean through unchanged. Callers run
            // their adapter call only when it is true.
            return XMsgBox.Ques(sb.ToString(), this) ? true : false;
        }
    }
}
