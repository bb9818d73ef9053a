using PELBETOR.PAY.EvsaVio.Hos;
using PELBETOR.PAY.EvsaVio.Hos.Entities;
using PELBETOR.PAY.EvsaVio.QRCode;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Xml;
using Xunit;
using Shb = PELBETOR.PAY.SHB.Apis;

namespace Pay.Tests
{
    public class VietQRTests
    {
        /// <summary>
        /// Two listener nodes with the same layout but different account values; {{amount}} and
        /// {{billNumber}} are placeholders filled in at generation time.
        /// </summary>
        const string Listener = "{\"VietQR\":{\"00\":\"01\",\"01\":\"12\",\"38\":{\"00\":\"A000000727\",\"01\":{\"00\":\"970415\",\"01\":\"113366668888\"},\"02\":\"QRIBFTTA\"},"
            + "\"53\":\"704\",\"54\":\"{{amount}}\",\"58\":\"VN\",\"62\":{\"01\":\"{{billNumber}}\"}},"
            + "\"VietQRNhaThuoc\":{\"00\":\"01\",\"01\":\"12\",\"38\":{\"00\":\"A000000727\",\"01\":{\"00\":\"970415\",\"01\":\"999900001111\"},\"02\":\"QRIBFTTA\"},"
            + "\"53\":\"704\",\"54\":\"{{amount}}\",\"58\":\"VN\",\"62\":{\"01\":\"{{billNumber}}\"}}}";

        [Fact]
        public void BillPayload_CarriesAmountBillAndCrc_PharmacyReadsItsOwnNode()
        {
            // The second argument selects the node, 0 for VietQR and 1 for VietQRNhaThuoc, and
            // each result is compared with a fixed expected payload.
            Assert.Equal("00020101021238560010A0000007270126000697041501121133666688880208QRIBFTTA530370454061500005802VN62100106HD0001630495C0",
                ByVietQR.genQRDataByQrListenerOption(Listener, 0, 150000m, "HD0001"));
            Assert.Equal("00020101021238560010A0000007270126000697041501129999000011110208QRIBFTTA530370454061500005802VN62100106HD00016304FDAD",
                ByVietQR.genQRDataByQrListenerOption(Listener, 1, 150000m, "HD0001"));
            // JSON without either node yields an empty string rather than an exception.
            Assert.Equal("", ByVietQR.genQRDataByQrListenerOption("{\"Momo\":{}}", 0, 150000m, "HD0001"));
        }
    }

    public class ShbTests
    {
        /// <summary>
        /// BitConverter gives uppercase hex pairs joined by dashes, which are then removed.
        /// Encoding.ASCII turns any non-ASCII character into '?' before hashing.
        /// </summary>
        internal static string Md5(string s)
        {
            using (var md5 = MD5.Create())
                return BitConverter.ToString(md5.ComputeHash(Encoding.ASCII.GetBytes(s))).Replace("-", "");
        }

        [Fact]
        public void RequestChecksums_CoverTheFieldsInOrderWithBankKey()
        {
            EvsavioTests.EnsureHospital(); // BANK_KEY is a setting of the stored option
            var m = new Shb.requestMapping("9704150000000001", "0123456789", "NGUYEN VAN A", "12/30", "", "", "0900000000", "001200000001", "BN0001", "Nguyen Van A", "01/01/1990");
            // requestID is twelve digits and tranDate has the form dd/MM/yyyy HH:mm:ss.
            Assert.Matches(@"^\d{12}$", m.requestID);
            Assert.Matches(@"^\d{2}/\d{2}/\d{4} \d{2}:\d{2}:\d{2}$", m.tranDate);
            // The hash covers the constructor fields in order but skips the two empty arguments
            // and the last two, then appends BANK_KEY; dropping or reordering a field changes the
            // hash.
            Assert.Equal(Md5(m.requestID + m.tranDate + "9704150000000001" + "0123456789" + "NGUYEN VAN A" + "12/30" + "0900000000" + "001200000001" + "BN0001" + Shb.OCall.BANK_KEY), m.checkSum);

            var p = new Shb.requestPayment("TOKEN01", "150000");
            // Payment checksum: requestID + tranDate + token + amount + "VND" + BANK_KEY.
            Assert.Equal(Md5(p.requestID + p.tranDate + "TOKEN01" + "150000" + "VND" + Shb.OCall.BANK_KEY), p.checkSum);
        }
    }

    public class VietinBankTests
    {
        internal static Option TestOption(string url, v_KindUse kindUse = v_KindUse.UseNet)
        {
            string keys = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "keys");
            var privateKey = new CryptoKey(Path.Combine(keys, "HOSPITAL_TEST_PRIVATE.p12"), "123456");
            var publicKey = new CryptoKey(Path.Combine(keys, "HOSPITAL_TEST_PUBLIC.der"), "");
            // One instance serves both transports, so a later edit through either property changes
            // both.
            var use = new OptionKindUse
            {
                Url = url,
                UrlBV = "",
                SIGN_Use = new CryptoUse { PrivateKey = privateKey, PublicKey = publicKey },
                ENC_Use = new CryptoUse { v_KindCryptoUse = v_KindCryptoUse.ENC, SessionKeyEncrypt = "BV_ENC", SessionKeyDecrypt = "BV_ENC", PrivateKey = privateKey, PublicKey = publicKey }
            };
            return new Option { PROVIDERID = "352", HOSPITALID = "3522", v_KindUse = kindUse, OptionUseNet = use, OptionUseLeasedline = use };
        }

        [Fact]
        public void Request_SignedEncrypted_ReadsBackVerified()
        {
            // Port 1 is never contacted, because this test only builds and reads messages.
            Option option = TestOption("http://127.0.0.1:1/VB2BHospitalService.asmx");
            var apis = new ApisHos(option);
            var request = new REQUEST(v_ProcessingCode.KiemTraThongTin) { PAN = "9704157002958005", PATIENTID = "111111", SETTLEMENTAMOUNT = 0 };

            string sent = apis.SignAndEncryptXML(apis.createMESSAGE(request).SerializeToXml());
            // The PAN must not appear anywhere in the encrypted text.
            Assert.DoesNotContain("9704157002958005", sent);

            // PreserveWhitespace keeps the decrypted XML byte-for-byte, as signature checking
            // needs; reformatting would change the digest.
            var doc = new XmlDocument { PreserveWhitespace = true };
            doc.LoadXml(apis.DecryptXML(sent));
            var signed = new SignedXml(doc);
            signed.LoadXml((XmlElement)doc.GetElementsByTagName("Signature", SignedXml.XmlDsigNamespaceUrl)[0]);
            // The true argument checks only the signature against the hospital certificate and
            // skips chain validation.
            Assert.True(signed.CheckSignature(new X509Certificate2(Convert.FromBase64String(option.OptionUseNet.SIGN_Use.PublicKey.Base64RawData)), true));
            Assert.Equal("1900", doc.SelectSingleNode("/MESSAGE/REQUEST/MTI").InnerText);
            Assert.Equal("352", doc.SelectSingleNode("/MESSAGE/REQUEST/PROVIDERID").InnerText);
            // A KiemTraThongTin request carries MTI 1900 and processing code 333333.
            Assert.Equal("333333", doc.SelectSingleNode("/MESSAGE/REQUEST/PROCESSINGCODE").InnerText);
            Assert.Equal("9704157002958005", doc.SelectSingleNode("/MESSAGE/REQUEST/PAN").InnerText);

            // Changing only the PAN after signing must make the check fail, which shows that the
            // PAN lies under the signature.
            doc.SelectSingleNode("/MESSAGE/REQUEST/PAN").InnerText = "9704157002958021";
            signed = new SignedXml(doc);
            signed.LoadXml((XmlElement)doc.GetElementsByTagName("Signature", SignedXml.XmlDsigNamespaceUrl)[0]);
            Assert.False(signed.CheckSignature(new X509Certificate2(Convert.FromBase64String(option.OptionUseNet.SIGN_Use.PublicKey.Base64RawData)), true));
        }

        [Fact]
        public void Reversal_ByAdapterName_SendsMti1400WithRefundFieldsOnly()
        {
            // An empty Option is enough here, since createMESSAGE and serialization need no keys.
            var apis = new ApisHos(new Option());
            var request = new REQUEST(v_ProcessingCode.YeuCauDaoGiaoDich) { PAN = "9704157002958005", REFUNDTRANID = "123456789012", SETTLEMENTAMOUNT = 50000 };

            // For the reversal MTI 1400, the message keeps REFUNDTRANID and drops PAN.
            string xml = apis.createMESSAGE(request, v_MTI.PaymentMessages_1400).SerializeToXml();
            Assert.Contains("<MTI>1400</MTI>", xml);
            Assert.Contains("<REFUNDTRANID>123456789012</REFUNDTRANID>", xml);
            Assert.DoesNotContain("<PAN>", xml);
            // Without an explicit MTI, the message is built with 1900.
            Assert.Contains("<MTI>1900</MTI>", apis.createMESSAGE(new REQUEST(v_ProcessingCode.TuNhap)).SerializeToXml());
        }

        [Fact]
        public void RoleLists_AdmitWholeAccountNamesOnly()
        {
            // The lists are separated by "|" and end in "|", so splitting them also gives an empty
            // last entry.
            var role = new OptionHisRole { IsUse = true, UserThanhToans = "thungan|ketoan|", UserDoisoats = "ketoan|" };
            Assert.True(role.IsCanUseByTaikhoan("thungan", OptionHisRole.v_Chucnang.Thanhtoan));
            Assert.True(role.IsCanUseByTaikhoan("ketoan", OptionHisRole.v_Chucnang.Doisoat));
            // "ngan" is a tail of "thungan" and is still refused; the empty account is refused
            // too, despite that empty entry.
            Assert.False(role.IsCanUseByTaikhoan("ngan", OptionHisRole.v_Chucnang.Thanhtoan));
            Assert.False(role.IsCanUseByTaikhoan("", OptionHisRole.v_Chucnang.Doisoat));
        }

        [Fact]
        public void EveryMti_ReachesItsWebMethod_OnBothTransports()
        {
            foreach (v_KindUse kindUse in new[] { v_KindUse.UseNet, v_KindUse.UseLeasedline })
            {
                var apis = new ApisHos(TestOption("http://127.0.0.1:1/VB2BHospitalService.asmx", kindUse));
                foreach (v_MTI mti in Enum.GetValues(typeof(v_MTI)))
                {
                    // Assert.Throws needs the exact type Exception. The loop then walks the
                    // InnerException chain until it reaches a WebException or the last exception.
                    Exception ex = Assert.Throws<Exception>(() => apis.callApis("<MESSAGE><REQUEST><MTI>1900</MTI></REQUEST></MESSAGE>", mti));
                    while (ex.InnerException != null && !(ex is WebException)) ex = ex.InnerException;
                    // A WebException for every MTI on both transports shows that each one reached
                    // an HTTP call to the closed port.
                    Assert.IsType<WebException>(ex);
                }
            }
        }
    }
}

namespace Pay.Tests
{
    using PELBETOR.Adapter.Common;
    using PELBETOR.Adapter.Pay;
    using PELBETOR.ClsPostgres;
    using PELBETOR.Common;

    [Collection("pay database")]
    public class EvsavioTests
    {
        /// <summary>The hospital settings the adapter reads first (code, name, address).</summary>
        internal static void EnsureHospital()
        {
            // Checks the system table's structure, then inserts any of the three settings that is
            // missing with "00000", so the adapter always finds them.
            ClsDBStruc.Check(typeof(PELBETOR.Entity.current.system));
            foreach (string tents in new[] { "mabvbh", "tenbv", "diachi" })
                if (!HisSystemObj.ExistSYS(tents)) CmdPgSQL.ExecuteSQL("INSERT INTO current.system(tents, giatri) VALUES ('" + tents + "', '00000');");
            // A hospital that takes bank QR payments (HisPrivateCode.MabvIsUseQRCode), read once a run.
            CmdPgSQL.ExecuteSQL("UPDATE current.system SET giatri='95006' WHERE tents='mabvbh';");
        }

        /// <summary>The adapter over a saved option that points the gateway at a closed port of this machine.</summary>
        static evsavio NewEvsavio()
        {
            EnsureHospital();
            Option option = VietinBankTests.TestOption("http://127.0.0.1:1/VB2BHospitalService.asmx");
            option.CreateBy = "test";
            // Maps the hospital account "thungan" to the gateway user VTB_THUNGAN, which appears
            // in the reconciliation footer.
            option.UserIds.Add(new User { HosUser = "thungan", UserId = "VTB_THUNGAN" });
            // Because both transports share one instance, KEY1 is saved under both of them in the
            // JSON.
            option.OptionUseLeasedline.PrivateKeyWhenSendData = "KEY1";
            coderun.getCode(coderun.v_coderun.pay_viettin_thekb);
            coderun.setCode(coderun.v_coderun.pay_viettin_thekb, Newtonsoft.Json.JsonConvert.SerializeObject(option));
            HisObj.ReloadOptionViettinPayTheKB();

            var pay = new evsavio();
            pay.InitializePgTables();
            return pay;
        }

        [Fact]
        public void CardCheck_GoesUpToTheBankCall_AndLogsTheActivity()
        {
            evsavio pay = NewEvsavio();
            Assert.Equal("http://127.0.0.1:1/VB2BHospitalService.asmx", pay.ApisHos.Option.OptionUseNet.Url);
            // Eight prefix digits plus HHmmssff give a 16-digit PAN that differs between runs, so
            // the LIKE query finds this run's activity row.
            string pan = "97041570" + DateTime.Now.ToString("HHmmssff");

            Exception ex = Assert.ThrowsAny<Exception>(() => pay.KiemTraThongTin("admin", pan, "BN0001"));
            // The failure reaches the caller with "callApis" in its message, showing that the
            // check got as far as the network call.
            Assert.Contains("callApis", ex.Message);

            // Rows[0] requires at least one logged activity row; it holds the request XML, the
            // error and the account that asked.
            var row = CmdOver.pay.GetDataTable("SELECT requestxml, exception, taikhoan FROM pay.activity WHERE requestxml LIKE '%" + pan + "%'").Rows[0];
            Assert.Contains("<PROCESSINGCODE>333333</PROCESSINGCODE>", row["requestxml"].ToString());
            Assert.Contains("Lỗi gọi hàm API", row["exception"].ToString());
            Assert.Equal("admin", row["taikhoan"].ToString());
        }

        [Fact]
        public void ReconciliationFile_RowsAndFooterCarryKeyedChecksums()
        {
            evsavio pay = NewEvsavio();
            var payment = new PELBETOR.PAY.EvsaVio.Hos.PgTables.exchanges { pan = "9704157002958005", settlementamount = 150000, requesttime = "20240131153000", bank_trx_id = "88", transactionid = "111122223333" };
            var refund = new PELBETOR.PAY.EvsaVio.Hos.PgTables.exchanges { pan = "9704157002958005", settlementamount = 150000, requesttime = "20240131160000", bank_trx_id = "89", transactionid = "444455556666", refundtransactionid = "111122223333" };

            // RemoveEmptyEntries drops blank lines. With two exchanges this leaves four lines: the
            // first is not checked, then one line per exchange, then the footer.
            string[] lines = pay.CreateStringBuilderDoisoatByExchanges(new List<PELBETOR.PAY.EvsaVio.Hos.PgTables.exchanges> { payment, refund }).ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);

            Assert.Equal(4, lines.Length);
            // A requesttime in yyyyMMddHHmmss form is written as dd/MM/yyyy HH:mm:ss and the
            // amount with two decimals. The checksum is the MD5 of the fields joined without
            // separators, including the empty refund field, then 3522 and KEY1.
            Assert.Equal("002|00|9704157002958005|VND|150000.00|31/01/2024 15:30:00|88|111122223333||3522|" + ShbTests.Md5("00200" + "9704157002958005" + "VND150000.0031/01/2024 15:30:00" + "88111122223333" + "3522" + "KEY1"), lines[1]);
            // In the refund row the first id column holds the refunded payment's id and the next
            // column holds the refund's own id.
            Assert.StartsWith("002|00|9704157002958005|VND|150000.00|31/01/2024 16:00:00|89|111122223333|444455556666|3522|", lines[2]);
            string[] footer = lines[3].Split('|');
            // The footer's third field is "2", matching the two exchanges passed in, and the user
            // is the mapped VTB_THUNGAN.
            Assert.Equal(new[] { "009", "2", "VTB_THUNGAN" }, new[] { footer[0], footer[2], footer[3] });
            // The footer checksum is over the user, "2" and field 1, followed by KEY1.
            Assert.Equal(ShbTests.Md5("VTB_THUNGAN" + "2" + footer[1] + "KEY1"), footer[4]);

            // The transaction report of a kind takes the transactions of the dates asked for.
            CmdOver.pay.ExecuteSQL("DELETE FROM pay.exchanges WHERE transactionid LIKE 'RPT%'; INSERT INTO pay.exchanges(transactionid, processingcode, ngay) VALUES " +
                "('RPT1','666666','2019-03-10 09:00'), ('RPT2','666666','2019-04-01 09:00'), ('RPT3','333333','2019-03-11 09:00');");
            Assert.Equal(new[] { "RPT1" }, pay.GetExchangesReports(new DateTime(2019, 3, 1), new DateTime(2019, 3, 31, 23, 59, 59), v_ProcessingCode.YeuCauThanhToan).Select(x => x.transactionid));
        }
    }
}

namespace Pay.Tests
{
    [Collection("pay database")]
    public class GenQRTests
    {
        [Fact]
        public void MerchantQr_ForABill_IsEmvWithMerchantBillTerminalAndCrc()
        {
            EvsavioTests.EnsureHospital();
            // EnsureHospital sets mabvbh before the call, and the result is compared with a fixed
            // merchant payload for 150000 and bill HD0001.
            Assert.Equal("000201010212262900069704890115MERCHANT_CODE_E5206ND1000530370454061500005802VN5923EXAMPLE HEALTH CENTER E6005HANOI62450106HD00010314EXAMPLEHEALTHE0713TERMINAL_ID_E6304BE2E",
                GenQR.createQRPhuocLongBL(150000m, "HD0001"));
        }
    }
}
