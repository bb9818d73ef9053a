/*
 * Runs the payment adapter's card and QR operations through calls to fixed localhost ports.
 * Bank.Run is handed a new temporary folder that holds copies of the test key files. Every card
 * test first stores an option as JSON through Adapter, which writes it, reloads it and only then
 * constructs evsavio, so the adapter is built after the settings are written. NewPatient and
 * NewBill insert rows with random codes so that repeated runs do not collide, and PayId reads back
 * the pay_payid the adapter leaves on a receipt. The card calls run inside Dialogs.Answer, and the
 * tests check the text it returns; the QR tests store listener or option JSON and inspect the
 * generated payload.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PayAdmin.Tests;
using PELBETOR.Adapter.Common;
using PELBETOR.Adapter.Pay;
using PELBETOR.ClsPostgres;
using PELBETOR.Common;
using dmbenhnhan = PELBETOR.Entity.current.dmbenhnhan;
using thuchi = PELBETOR.Entity.current.thuchi;
using PELBETOR.PAY.EvsaVio.Hos;
using PELBETOR.PAY.EvsaVio.Hos.PgTables;
using PELBETOR.PAY.EvsaVio.QRCode;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

namespace Pay.Tests
{
    /// <summary>The payment jobs through the stand-ins of stubs/Bank, started once a run on a new data folder.</summary>
    [Collection("pay database")]
    public class BankTests
    {
        /// <summary>
        /// The keys folder sits next to the test binaries.
        /// </summary>
        static string Keys => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "keys");
        /// <summary>
        /// The initializer runs StartBank at most once per process, so every test in the class
        /// shares one data folder.
        /// </summary>
        static readonly string Data = StartBank();

        static string StartBank()
        {
            // A Guid in the folder name keeps each run's folder new.
            string folder = Path.Combine(Path.GetTempPath(), "pay-bank-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // The bank-side private key and the hospital public key are copied in under the file
            // names Bank.Run is given; "3522" matches the HOSPITALID set in TestOption.
            File.Copy(Path.Combine(Keys, "BANK_TEST_PRIVATE.p12"), Path.Combine(folder, "VietinBank.p12"));
            File.Copy(Path.Combine(Keys, "HOSPITAL_TEST_PUBLIC.der"), Path.Combine(folder, "3522.der"));
            Bank.Run(folder);
            return folder;
        }

        /// <summary>The adapter over option, saved where the program reads it.</summary>
        static evsavio Adapter(Option option)
        {
            EvsavioTests.EnsureHospital();
            option.CreateBy = "test";
            coderun.getCode(coderun.v_coderun.pay_viettin_thekb);
            // The option is written before the reload and before evsavio is constructed; building
            // the adapter first would leave it without these settings.
            coderun.setCode(coderun.v_coderun.pay_viettin_thekb, JsonConvert.SerializeObject(option));
            HisObj.ReloadOptionViettinPayTheKB();
            var pay = new evsavio();
            pay.InitializePgTables();
            return pay;
        }

        static string NewPatient()
        {
            // Eight hex characters of a Guid give a patient code that is unlikely to repeat across
            // runs.
            string mabn = "BN" + Guid.NewGuid().ToString("N").Substring(0, 8);
            ClsDBStruc.Check(typeof(dmbenhnhan));
            CmdPgSQL.ExecuteSQL("INSERT INTO current.dmbenhnhan(mabn, holot, ten) VALUES ('" + mabn + "', 'Nguyễn Văn', 'An');");
            return mabn;
        }

        /// <summary>A receipt of the patient, as the cashier hands it to a payment (matched on soct).</summary>
        static thuchi NewBill(string mabn)
        {
            ClsDBStruc.Check(typeof(thuchi));
            string soct = "T" + Guid.NewGuid().ToString("N").Substring(0, 10);
            CmdPgSQL.ExecuteSQL("INSERT INTO current.thuchi(soct, mabn) VALUES ('" + soct + "', '" + mabn + "');");
            // The returned object carries only soct and lists "soct" in pay_payidUpdateFields; the
            // payment is expected to write pay_payid onto this receipt row.
            return new thuchi { soct = soct, pay_payidUpdateFields = new List<string> { "soct" } };
        }

        static string PayId(thuchi bill) => CmdPgSQL.GetString("SELECT pay_payid FROM current.thuchi WHERE soct='" + bill.soct + "'");

        [Theory]
        [InlineData(v_KindUse.UseNet, "http://localhost:8761/VB2BHospitalService.asmx", "9704150000000011", "9704150000000012")]
        [InlineData(v_KindUse.UseLeasedline, "http://vietinbank.leasedline/VB2BHospitalService.asmx", "9704150000000013", "9704150000000014")]
        public void VietinBankCards_MappedReadPaidRefusedInquiredReversed(v_KindUse kindUse, string url, string panA, string panB)
        {
            Option option = VietinBankTests.TestOption(url, kindUse);
            // TestOption assigns one OptionKindUse instance to both OptionUseNet and
            // OptionUseLeasedline, so the edits below reach whichever transport kindUse selects.
            OptionKindUse use = option.OptionUseNet; // the same settings serve both transports
            use.UrlBV = "http://localhost:8762";
            use.PrivateKeyWhenSendData = "KEY1";
            use.ENC_Use.SessionKeyEncrypt = "VTB_ENC";
            // For encryption the adapter uses the bank test public key in place of the hospital
            // key that TestOption loads.
            use.ENC_Use.PublicKey = new CryptoKey(Path.Combine(Keys, "BANK_TEST_PUBLIC.der"), "");
            evsavio pay = Adapter(option);
            string a = NewPatient(), b = NewPatient();
            thuchi bill = NewBill(a);

            string shown = Dialogs.Answer(() =>
            {
                Assert.True(pay.MapTheVaKhongThanhToan("thungan", panA, a, "Nguyễn Văn An"));
                Assert.True(pay.MapTheVaKhongThanhToan("thungan", panB, b, "Trần Thị Bình"));
                Assert.Equal(panB, CmdPgSQL.GetString("SELECT pay_pan FROM current.dmbenhnhan WHERE mabn='" + b + "'"));
                // Card A reports a balance of 500000 before any payment.
                Assert.Equal(500000L, pay.KiemTraThongTin("thungan", panA, a));

                // Paying 150000 for the bill must store the successful transaction id as the
                // receipt's pay_payid.
                Assert.True(pay.YeuCauThanhToan("thungan", panA, a, 150000, thuchis: new List<thuchi> { bill }));
                exchanges paid = pay.CurrentSuccessexchanges;
                Assert.Equal(paid.transactionid, PayId(bill));
                // Card B is refused for 400000; its text (balance 300000) is what the assertion
                // after the block compares.
                Assert.False(pay.YeuCauThanhToan("thungan", panB, b, 400000));

                // The inquiry for the paid transaction, looked up by its id and request time, must
                // agree with the stored exchange.
                paid.CompareByVantin1110(pay.ApisHos.inquiryTrx(paid.transactionid, paid.requesttime));
                Assert.True(paid.IsOKByVantin1110);

                // Reversing the 150000 payment clears pay_payid to an empty string and brings card
                // A back to 500000.
                Assert.True(pay.YeuCauDaoGiaoDich("thungan", panA, a, 150000, refundTranId: paid.transactionid));
                Assert.Equal("", PayId(bill));
                Assert.Equal(500000L, pay.KiemTraThongTin("thungan", panA, a));
            });
            // Only the first line of the returned text is compared, and both amounts are formatted
            // with toStringChuan just as the message is.
            Assert.Equal("Số dư tài khoản [" + 300000m.toStringChuan() + "] không đủ để thanh toán số tiền [" + 400000m.toStringChuan() + "].", shown.Split('\n')[0]);
        }

        [Fact]
        public void ShbCard_MappedPaidUnlinked_ThroughTheRelayOfTheSetting()
        {
            Option option = VietinBankTests.TestOption("http://localhost:8761/VB2BHospitalService.asmx");
            // OptionSHB adds its own addresses and key on top of the base option; the relay
            // address named in the test is UrlBV.
            option.OptionSHB = new OptionSHB { UrlBV = "http://localhost:8763/DoFetchSingleConfigAsync", UrlShb = "http://localhost:8763/shb/ccard/v1/", BANK_KEY = "SHB_TEST_KEY" };
            evsavio pay = Adapter(option);
            string mabn = NewPatient();
            thuchi bill = NewBill(mabn);
            var card = new pans("9704430000000021", mabn, "HOANG VAN EM", "1000000021", "12/30");

            Assert.Equal("", Dialogs.Answer(() =>
            {
                Assert.True(pay.SHB_requestMapping(card));
                Assert.True(pay.SHB_requestPayment("thungan", card.pan, mabn, 120000, thuchis: new List<thuchi> { bill }));
                Assert.Equal(pay.CurrentSuccessexchanges.transactionid, PayId(bill));
                // After the 120000 payment the inquiry reports 280000 available, as a plain
                // string.
                Assert.Equal("280000", pay.SHB_KiemTraThongTinByPans(card).availableBal);
                Assert.True(pay.SHB_doUnLinkToken("thungan", card.pan, mabn));
            }));
            // After unlinking, no card information is found for this pan and patient.
            Assert.Null(pay.SHB_GetPanInfoByPan(card.pan, mabn));
        }

        [Fact]
        public void MomoQr_ForABill_IsTheQrCodeUrlOfTheOrder()
        {
            EvsavioTests.EnsureHospital();
            string billNumber = "HD" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // The listener JSON holds only a Momo node. Its URL is the relay, which starts while
            // this object is being built, before GenQR runs.
            coderun.setCode("qrcode_qrListener", new JObject
            {
                ["Momo"] = new JObject
                {
                    ["partnerCode"] = "MOMOTEST01", ["accessKey"] = "MOMO_TEST_ACCESS", ["secretKey"] = "MOMO_TEST_SECRET", ["requestType"] = "captureWallet",
                    ["ipnUrl"] = "http://localhost/ipn", ["redirectUrl"] = "http://localhost/paid", ["orderInfo"] = "Thanh toán viện phí", ["extraData"] = "",
                    ["URL"] = MomoRelay(), ["resourceCreate"] = "v2/gateway/api/create"
                }
            }.ToString());

            // The generated link has to end with the bill number and the amount 150000.
            Assert.EndsWith("&orderId=" + billNumber + "&amount=150000", GenQR.GenQRByCoderun(150000m, billNumber)["Momo"]);
            // momoSent is the body the relay captured; the secret key and the resourceCreate path
            // must be absent from what was sent.
            Assert.DoesNotContain("MOMO_TEST_SECRET", momoSent);
            Assert.DoesNotContain("resourceCreate", momoSent);
        }

        static string momoSent;

        /// <summary>An address that keeps the body sent and hands it on to the MoMo stand-in.</summary>
        static string MomoRelay()
        {
            // Port 0 lets the OS choose a free loopback port; the probe is stopped at once so that
            // only its number is reused.
            var probe = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            probe.Start();
            string url = "http://localhost:" + ((System.Net.IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Listener.Serve(url + "/", context =>
            {
                // The body is stored before it is forwarded and before the reply is sent, so it is
                // already set when the generated link comes back.
                momoSent = Listener.Body(context);
                using (var client = new System.Net.WebClient { Encoding = System.Text.Encoding.UTF8 })
                {
                    client.Headers["Content-Type"] = "application/json";
                    // The request's path and query are forwarded unchanged to port 8764, and the
                    // reply text is returned as-is.
                    Listener.Reply(context, client.UploadString("http://localhost:8764" + context.Request.RawUrl, momoSent));
                }
            });
            return url;
        }

        [Fact]
        public void MiddlemanQr_ForABill_CarriesTheOrderIdItGave()
        {
            EvsavioTests.EnsureHospital();
            coderun.getCode(coderun.v_coderun.pay_qrcode_option);
            // The QR option is written, reloaded, and then GenQR.InitializeQROption is called, in
            // that order, so the generator starts from the stored APIUrl.
            coderun.setCode(coderun.v_coderun.pay_qrcode_option, new PELBETOR.Entity.PAY.QR.Option { Sudung = true, APIUrl = "http://localhost:8765" }.ToJsonNewtonSerialize());
            HisObj.ReloadOptionQRCode();
            GenQR.InitializeQROption();
            string mabn = NewPatient();

            string qr = GenQR.createQrData(mabn, "Nguyễn Văn An", 150000m, new List<thuchi> { NewBill(mabn) }, taikhoanlv: "thungan");

            // The order recorded for this patient is read back from QrMiddleman.json in the shared
            // data folder; Single requires exactly one for this mabn.
            var order = JObject.Parse(File.ReadAllText(Path.Combine(Data, "QrMiddleman.json")))["Orders"].Single(o => (string)o["mabn"] == mabn);
            Assert.Contains("5406150000", qr);
            // The payload has to carry the xrandomorderid that was recorded, preceded by "0110".
            Assert.Contains("0110" + order["xrandomorderid"], qr);
        }
    }
}
