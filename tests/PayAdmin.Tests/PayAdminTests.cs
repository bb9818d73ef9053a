using DevExpress.XtraEditors;
using PELBETOR.Adapter.Common;
using PELBETOR.Adapter.Pay;
using PELBETOR.ClsPostgres;
using PELBETOR.PAY.EvsaVio.Admin;
using PELBETOR.PAY.EvsaVio.Hos;
using PELBETOR.XControl;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PayAdmin.Tests
{
    [Collection("forms")]
    public class PayAdminTests
    {
        /// <summary>A stored gateway option (as FromFB leaves it) whose bank is a closed port of this machine.</summary>
        static void StoreOption()
        {
            // Makes sure current.system exists before its keys are inserted.
            ClsDBStruc.Check(typeof(PELBETOR.Entity.current.system));
            // Only missing keys are inserted, so a repeated call never duplicates them.
            foreach (string tents in new[] { "mabvbh", "tenbv", "diachi" })
                if (!HisSystemObj.ExistSYS(tents)) CmdPgSQL.ExecuteSQL("INSERT INTO current.system(tents, giatri) VALUES ('" + tents + "', '00000');");
            string keys = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "keys");
            // The .p12 key needs its password; the public .der file is opened with an empty one.
            var privateKey = new CryptoKey(Path.Combine(keys, "HOSPITAL_TEST_PRIVATE.p12"), "123456");
            var publicKey = new CryptoKey(Path.Combine(keys, "HOSPITAL_TEST_PUBLIC.der"), "");
            // The same settings object is used for both the net and the leased-line options.
            var use = new OptionKindUse
            {
                Url = "http://127.0.0.1:1/VB2BHospitalService.asmx",
                SIGN_Use = new CryptoUse { PrivateKey = privateKey, PublicKey = publicKey },
                ENC_Use = new CryptoUse { v_KindCryptoUse = v_KindCryptoUse.ENC, SessionKeyEncrypt = "BV_ENC", SessionKeyDecrypt = "BV_ENC", PrivateKey = privateKey, PublicKey = publicKey }
            };
            var option = new Option { PROVIDERID = "352", HOSPITALID = "3522", CreateBy = "fromFB", OptionUseNet = use, OptionUseLeasedline = use };
            option.UserIds.Add(new User { HosUser = "admin", UserId = "VTB_ADMIN" });
            coderun.getCode(coderun.v_coderun.pay_viettin_thekb);
            coderun.setCode(coderun.v_coderun.pay_viettin_thekb, Newtonsoft.Json.JsonConvert.SerializeObject(option));
            // Reloads so the cached option matches the JSON that was just stored.
            HisObj.ReloadOptionViettinPayTheKB();
        }

        /// <summary>
        /// Pumps messages for about 400 ms (20 × 20 ms), so load and layout handlers run before the
        /// fields are touched.
        /// </summary>
        static void Shown(Form frm)
        {
            frm.Show();
            for (int i = 0; i < 20; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
        }

        static void Click(XButton xButton, string name) => Dialogs.Field<SimpleButton>(xButton, name).PerformClick();

        [Fact]
        public void OptionForm_SavesEditedOption_AdapterReadsItBack()
        {
            StoreOption();
            using (var frm = new XFrmOption())
            {
                Shown(frm);
                var xButton = Dialogs.Field<XButton>(frm, "xButton");
                Click(xButton, "btnSua");
                Dialogs.Field<TextEdit>(frm, "hOSPITALIDTextEdit").EditValue = "3599";
                var net = Dialogs.Field<XControlOptionUse>(frm, "optionUseNetControl");
                Dialogs.Field<TextEdit>(net, "urlEdit").EditValue = "http://127.0.0.1:2/VB2BHospitalService.asmx";
                frm.ValidateChildren(); // as the focus leaving the editors for the button does
                // An empty answer means the save showed no message box.
                Assert.Equal("", Dialogs.Answer(() => Click(xButton, "btnLuu")));
            }

            // Reloads from storage, so the checks read what the form saved rather than the option
            // in memory.
            HisObj.ReloadOptionViettinPayTheKB();
            Option read = new evsavio().ApisHos.Option;
            Assert.Equal("3599", read.HOSPITALID);
            Assert.Equal("http://127.0.0.1:2/VB2BHospitalService.asmx", read.OptionUseNet.Url);
            // The key file name has to survive a save in which only the URL and HOSPITALID were
            // edited.
            Assert.Equal("HOSPITAL_TEST_PRIVATE.p12", read.OptionUseNet.SIGN_Use.PrivateKey.NameFile);
            Assert.Equal("VTB_ADMIN", Assert.Single(read.UserIds).UserId);
            Assert.False(string.IsNullOrEmpty(read.EditTime));
        }

        /// <summary>The shown header button of the form's layout whose caption is text.</summary>
        static Button HeaderButton(Form frm, string text) => Dialogs.Field<Control>(frm, "layoutControl1").Controls.OfType<FlowLayoutPanel>().SelectMany(p => p.Controls.OfType<Button>()).Single(b => b.Text == text);

        [Fact]
        public void UserIds_AddedThroughTheGroupHeaderButtons_AreSavedWithTheOption()
        {
            StoreOption();
            using (var frm = new XFrmOption())
            {
                Shown(frm);
                var xButton = Dialogs.Field<XButton>(frm, "xButton");
                Click(xButton, "btnSua");
                // The header buttons are found by caption with Single, so the user page is
                // selected first.
                Dialogs.Field<DevExpress.XtraLayout.TabbedControlGroup>(frm, "tabbedControlGroup").SelectedTabPage = Dialogs.Field<DevExpress.XtraLayout.LayoutControlGroup>(frm, "pageUserIds");
                HeaderButton(frm, "Thêm").PerformClick();
                Dialogs.Field<TextEdit>(frm, "hosUserTextEdit").EditValue = "thungan";
                Dialogs.Field<TextEdit>(frm, "userIdTextEdit").EditValue = "VTB_THUNGAN";
                HeaderButton(frm, "Lưu").PerformClick();
                // The stored list keeps its order: VTB_ADMIN from StoreOption first, then the
                // added user.
                Assert.Equal("", Dialogs.Answer(() => Click(xButton, "btnLuu")));
            }

            HisObj.ReloadOptionViettinPayTheKB();
            Assert.Equal(new[] { "VTB_ADMIN", "VTB_THUNGAN" }, new evsavio().ApisHos.Option.UserIds.Select(u => u.UserId));
        }

        [Fact]
        public void ConnectionCheck_BuildsSignsAndEncryptsFromTheEditors_UpToTheBank()
        {
            StoreOption();
            using (var frm = new XFrmOption())
            {
                Shown(frm);
                Click(Dialogs.Field<XButton>(frm, "xButton"), "btnSua");
                Dialogs.Field<TextEdit>(frm, "hOSPITALIDTextEdit").EditValue = "3600";
                Dialogs.Field<DevExpress.XtraLayout.TabbedControlGroup>(frm, "tabbedControlGroup").SelectedTabPage = Dialogs.Field<DevExpress.XtraLayout.LayoutControlGroup>(frm, "pageTestConnection");
                Dialogs.Field<TextEdit>(frm, "panTextEdit").EditValue = "9704157002958005";
                // The bank URL points at a closed port, so the call fails with a message
                // containing "callApis". The memos still hold each step that came before it.
                string said = Dialogs.Answer(() => Dialogs.Field<SimpleButton>(frm, "checkConnectionDropDownButton").PerformClick());
                Assert.Contains("callApis", said);
                string request = Dialogs.Field<MemoEdit>(frm, "b2_requestXmlMemoEdit").EditValue + "";
                // The request is built from the unsaved editor value 3600, not from the stored
                // 3522.
                Assert.Contains("<HOSPITALID>3600</HOSPITALID>", request);
                Assert.Contains("<PROCESSINGCODE>333333</PROCESSINGCODE>", request);
                Assert.Contains("<PAN>9704157002958005</PAN>", request);
                Assert.Contains("Signature", Dialogs.Field<MemoEdit>(frm, "b3_signXmlMemoEdit").EditValue + "");
                // The encrypted form must not contain the PAN in clear.
                Assert.DoesNotContain("9704157002958005", Dialogs.Field<MemoEdit>(frm, "b4_encryptXmlMemoEdit").EditValue + "");
            }
        }

        [Fact]
        public void CardFlow_Deposit_GoesThroughEvsavioToTheBankCall()
        {
            StoreOption();
            new PELBETOR.Adapter.Pay.evsavio().InitializePgTables(); // "Cập nhật cấu trúc HIS" of a new installation
            // 8 fixed digits plus HHmmssff make a 16-digit PAN that is unique per run. For
            // example, 14:03:27.45 gives 9704157014032745, so the LIKE query below finds only this
            // run's row.
            string pan = "97041570" + DateTime.Now.ToString("HHmmssff");
            using (var frm = new XFrmBussinessActions())
            {
                Shown(frm);
                var flows = Dialogs.Field<XControlBussinessFlows>(frm, "xEvsavioControl");
                Dialogs.Field<TextEdit>(flows, "panTextEdit").EditValue = pan;
                Dialogs.Field<TextEdit>(flows, "patientIdTextEdit").EditValue = "BN0001";
                string said = Dialogs.Answer(() => Click(Dialogs.Field<XButton>(flows, "xButton"), "btnSua"));
                Assert.Contains("YÊU CẦU NẠP TIỀN", said);
                string log = Dialogs.Field<MemoEdit>(flows, "resultApisMemoEdit").EditValue + "";
                Assert.Contains("Thao tác: Yêu cầu nạp tiền", log);
                Assert.Contains("callApis", log);
            }
            // Rows[0] throws if the flow logged no activity for this PAN.
            var row = CmdOver.pay.GetDataTable("SELECT requestxml, taikhoan FROM pay.activity WHERE requestxml LIKE '%" + pan + "%'").Rows[0];
            // A deposit is verified first (555551); that request is the one sent to the bank.
            Assert.Contains("<PROCESSINGCODE>555551</PROCESSINGCODE>", row["requestxml"].ToString());
            // taikhoan is the HosUser that StoreOption paired with VTB_ADMIN.
            Assert.Equal("admin", row["taikhoan"].ToString());
        }
    }
}
