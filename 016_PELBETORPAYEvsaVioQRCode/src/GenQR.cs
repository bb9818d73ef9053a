/*
 * Builds bank payment QR payload strings and QR images for billing, with merchant identity picked
 * per site. The entry points createQrData, createQrImage and createQRAll can first post the
 * billing data to a configured local API to get an order id, which baseCreateQrData then uses.
 * baseCreateQrData chooses a builder from the Mabvbh code. Each builder fills a
 * RequestCreateQrcode, turns it into a QRBean with makeQRBean or makeQRBeanBIDV, wraps that in a
 * ReqToSystem, and lets QrPack turn it into the payload text; GenQRImage renders that text with
 * QRCoder. The merchant code, name, terminal id and local API URL are static state, loaded once
 * from HisObj.OptionQRCode on first use or set by InitializeQROptionManual.
 */
using System;
using System.Collections.Generic;
using PELBETOR.Entity.current;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using QRCoder;
using PELBETOR.PAY.EvsaVio.QRCode.Entities;
using PELBETOR.Common;
using System.Diagnostics;
using System.Web;
using System.Globalization;
using Newtonsoft.Json;
using RestSharp;


namespace PELBETOR.PAY.EvsaVio.QRCode
{
    /// <summary>
    /// All state here is static, so an initialization affects every later caller in the process.
    /// The merchant fields are read by the 92118 branch of baseCreateQrData and, before later
    /// overwrites, by other builders.
    /// </summary>
    public static class GenQR
    {
        /// <summary>
        /// Returns one payload per provider, keyed by the QRBY value's toVString text. When the
        /// coderun entry is empty the dictionary comes back empty, so callers must handle a missing
        /// key rather than an empty value.
        /// </summary>
        public static Dictionary<string, string> GenQRByCoderun(decimal amount = 0, string billNumber = "", decimal nhathuoc = 0)
        {
            var codes = new Dictionary<string, string>();
            // The coderun value named qrcode_qrListener holds the listener settings. The same
            // string is handed to all three providers, so each one reads its own part of it.
            string qrCodeUrl = Adapter.Common.coderun.getCode("qrcode_qrListener");
            if (qrCodeUrl.IsEmpty()) return codes;
            codes.Add(QRBY.VietQR.toVString(), ByVietQR.genQRDataByQrListenerOption(qrCodeUrl, nhathuoc, amount, billNumber));
            codes.Add(QRBY.Vietin.toVString(), ByVietinBidv.genQRDataByQrListenerOption(qrCodeUrl, nhathuoc, amount, billNumber));
            // The Momo helper returns a response body rather than a payload. Only its qrCodeUrl
            // field is stored, so the Momo entry holds that field's text.
            var momo = ByMomo.genQRDataByQrListenerOptionByResponeContent(qrCodeUrl, nhathuoc, amount, billNumber);
            codes.Add(QRBY.Momo.toVString(), momo.JSON_GetStringValueOrEmpty("qrCodeUrl"));
            return codes;
        }
        /// <summary>
        /// This stays empty until an initializer reads APIUrl. While it is empty, FetchQrData skips
        /// the HTTP call and returns "{}".
        /// </summary>
        private static string localApiUrl { get; set; } = "";
        /// <summary>
        /// These three defaults stay in effect whenever OptionQRCode is null, because both
        /// initializers return before overwriting them.
        /// </summary>
        private static string _ObvoLio_merchantCode = "MERCHANT_CODE_A";
        private static string _ObvoLio_merchantName = "EXAMPLE HOSPITAL A";
        private static string _ObvoLio_terminalId = "TERMINAL_ID_A";
        private static PELBETOR.Entity.PAY.QR.Option fOption = null;
        /// <summary>
        /// Makes initialization happen once. It is set before the option is read, so a null option
        /// or a thrown exception is not retried on later calls.
        /// </summary>
        private static bool hasInitializeQROption = false;
        /// <summary>
        /// Called at the start of each builder that depends on the static fields. After the first
        /// call it does nothing, even if that first load found no option.
        /// </summary>
        private static void checkHasInitializeQROption()
        {
            if (!hasInitializeQROption) InitializeQROption();
        }
        /// <summary>
        /// Reading this property triggers the lazy load, so it returns null when
        /// HisObj.OptionQRCode was null at first use.
        /// </summary>
        public static PELBETOR.Entity.PAY.QR.Option Option { get { checkHasInitializeQROption(); return fOption; } }
        /// <summary>
        /// Copies the merchant identity from the loaded option. BankConnectNhaThuoc is used when
        /// the printer runs as a client, and BankConnect is used otherwise. APIUrl is copied only
        /// when the option exists.
        /// </summary>
        public static void InitializeQROption()
        {
            try
            {
                hasInitializeQROption = true;
                fOption = PELBETOR.Adapter.Common.HisObj.OptionQRCode;
                // With no option, the default merchant values and the empty localApiUrl remain,
                // and the flag already blocks a retry.
                if (fOption.IsNull()) return;
                // neu goi tu client
                if (PELBETOR.XForms.HosPrinter.callForm.PrinterRunAs == PELBETOR.XForms.HosPrinter.V_PrinterRunAs.RunAsClient)
                {
                    _ObvoLio_merchantCode = fOption.BankConnectNhaThuoc.merchantCode;
                    _ObvoLio_merchantName = fOption.BankConnectNhaThuoc.merchantName;
                    _ObvoLio_terminalId = fOption.BankConnectNhaThuoc.terminalId;
                }
                else // neu goi tu server
                {
                    _ObvoLio_merchantCode = fOption.BankConnect.merchantCode;
                    _ObvoLio_merchantName = fOption.BankConnect.merchantName;
                    _ObvoLio_terminalId = fOption.BankConnect.terminalId;
                }
                // Set last, so if reading a BankConnect member throws, localApiUrl keeps its old
                // value even though the flag is already true.
                localApiUrl = fOption.APIUrl;
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Uses the given bankConnect instead of the run-as choice, but still needs OptionQRCode to
        /// be non-null. When it is null, the bankConnect argument is ignored and only the flag
        /// changes.
        /// </summary>
        public static void InitializeQROptionManual(PELBETOR.Entity.PAY.QR.BankConnect bankConnect)
        {
            try
            {
                hasInitializeQROption = true;
                fOption = PELBETOR.Adapter.Common.HisObj.OptionQRCode;
                // Returning here leaves the defaults in place, and later lazy checks will not load
                // the option again.
                if (fOption.IsNull()) return;
                _ObvoLio_merchantCode = bankConnect.merchantCode;
                _ObvoLio_merchantName = bankConnect.merchantName;
                _ObvoLio_terminalId = bankConnect.terminalId;
                localApiUrl = fOption.APIUrl;
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Compared with request.ccy in the bean builders. A request with ccy "VND" is rewritten to
        /// ServiceConfig.CCY before packing.
        /// </summary>
        private static string VND = "VND";
        private static string EMPTY = "";

        /// <summary>
        /// Returns a non-empty result from createQRByCoderun as is. Otherwise the site code decides
        /// which builder runs, and an unmatched code gives "". Of the parameters, only the 92118
        /// branch uses desc, txnId, productId and terminalName.
        /// </summary>
        private static string baseCreateQrData(string desc = "", string txnId = "", decimal amount = 0, string productId = "", string terminalName = "DIEM THU VIEN PHI", string billNumber = "", decimal nhathuoc = 0)
        {
            string qrdata = createQRByCoderun(amount, billNumber, nhathuoc);
            if (qrdata.IsNotEmpty()) return qrdata;
            // Each case returns directly, so no case falls through to the next one.
            switch (Adapter.CommonHis.Mabvbh)
            {
                // Only amount and billNumber are passed on here, so this site's payload carries an
                // empty description and transaction id.
                case "79029": return createQRBIDVQ12("", "", amount, "", billNumber);
                case "51214": return createQRNoiTietQN(amount, billNumber, nhathuoc);
                case "92001":
                    // The test is against exactly 1. For example, nhathuoc = 2 gives the
                    // hospital-fee terminal here, while createQRNoiTietQN treats any non-zero
                    // value as the pharmacy.
                    if (nhathuoc != 1) return createQRTimMachCT_VienPhi_v2(amount, billNumber);
                    else return createQRTimMachCT_NhaThuoc_v2(amount, billNumber);
                case "95006": return createQRPhuocLongBL(amount, billNumber, nhathuoc);
                case "92118":
                    // This branch reads the static merchant fields, so the option must be loaded
                    // first. Otherwise it would pack the class defaults.
                    checkHasInitializeQROption();
                    // terminalName also has special characters stripped here, and it becomes
                    // storeID in the additional data.
                    terminalName = terminalName.RemoveSign4VietnameseString().RemoveSpecialCharacters();
                    desc = desc.RemoveSign4VietnameseString();

                    RequestCreateQrcode req = new RequestCreateQrcode();
                    req.masterMerCode = "970489";
                    req.merchantCode = "VBI";
                    // Later assignments replace earlier ones, so the packed merchant code, name
                    // and terminal id come from the static fields set by initialization.
                    req.merchantCode = _ObvoLio_merchantCode;
                    req.merchantType = "01";
                    req.merchantName = "Example hospital F";
                    req.merchantName = _ObvoLio_merchantName;
                    req.terminalId = "0001";
                    req.terminalId = _ObvoLio_terminalId;
                    req.ccy = "704";
                    req.desc = desc;
                    req.txnId = txnId;
                    req.amount = amount.ToString();
                    req.payType = Entities.QRCode.PAY_TYPE_01;
                    req.countryCode = "VN";
                    req.merchantCity = "HANOI";
                    req.terminalName = "Example F";
                    req.merchantCC = "4814";
                    req.desc = desc;
                    req.txnId = txnId;
                    req.amount = amount.ToString();
                    req.productId = productId;
                    req.terminalName = terminalName;
                    // RemoveSign4VietnameseString has already run, and the Unicode pass then drops
                    // any combining marks still left. makeQRBean later truncates this text to 19
                    // characters for the purpose field.
                    string desc2 = RemoveDiacritics(desc);
                    req.desc = desc2;
                    // Passing isInsert true makes ismobileApp false. Every call in this class
                    // passes true.
                    ReqToSystem reqToSYstem = makeRequestToSystem(req, true, "");
                    QrPack qrpack = new QrPack();
                    // pack receives an empty key string here. createQRBIDVQ12 and baseCreateQRNew
                    // pass a non-empty one.
                    string qrData = qrpack.pack(reqToSYstem.qrBean, "").qrData;
                    return qrData;
            }
            return "";
        }
        /// <summary>
        /// Builds a payload with fixed merchant values and does not load the option. The values
        /// that reach the payload are the last ones assigned: merchant code B, terminal
        /// TERMINAL_ID_B2, category 8062 and city PRITATRO. desc, txnId and billNumber come from
        /// the caller.
        /// </summary>
        public static string remove_baseCreateQrDataTimMachCT(string desc = "", string txnId = "", decimal amount = 0, string productId = "", string terminalName = "DIEM THU VIEN PHI", string billNumber = "")
        {
            terminalName = terminalName.RemoveSign4VietnameseString();
            desc = desc.RemoveSign4VietnameseString();

            RequestCreateQrcode req = new RequestCreateQrcode();
            req.masterMerCode = "970489";
            req.merchantCode = "VBI";
            req.merchantCode = _ObvoLio_merchantCode;
            req.merchantCode = "MERCHANT_CODE_B";
            req.merchantType = "01";
            req.merchantName = "Example hospital F";
            req.merchantName = "Example hospital B";
            req.terminalId = "0001";
            req.terminalId = _ObvoLio_terminalId;
            req.terminalId = "TERMINAL_ID_B1";
            req.terminalId = "TERMINAL_ID_B2";
            req.ccy = "704";
            req.desc = desc;
            req.txnId = txnId;
            req.billNumber = billNumber;
            req.amount = amount.ToString();
            req.payType = Entities.QRCode.PAY_TYPE_01;
            req.countryCode = "VN";
            req.merchantCity = "PRITATRO";
            req.terminalName = "Example F";
            req.merchantCC = "4814";
            req.merchantCC = "8062";
            req.desc = desc;
            req.txnId = txnId;
            req.amount = amount.ToString();
            req.productId = productId;
            req.terminalName = terminalName;
            string desc2 = RemoveDiacritics(desc);
            req.desc = desc2;
            ReqToSystem reqToSYstem = makeRequestToSystem(req, true, "");
            QrPack qrpack = new QrPack();
            string qrData = qrpack.pack(reqToSYstem.qrBean, "").qrData;
            // The URL-encoded copy is used only for the debug line. The returned value is the raw
            // qrData.
            string qrdata = HttpUtility.UrlEncode(qrData);
            Debug.WriteLine("http://chart.apis.google.com/chart?chs=500x500&cht=qr&chl=" + qrdata + "&choe=UTF-8");
            Debug.WriteLine(qrData);
            Console.Write(qrData);
            Console.Write("http://chart.apis.google.com/chart?chs=500x500&cht=qr&chl=" + qrData + "&choe=UTF-8");

            return qrData;
        }
        /// <summary>
        /// Builds the payload with fixed merchant C values. It uses makeQRBeanBIDV, so referenceID
        /// ends up empty unless expDate is set, and billNumber goes into the additional data.
        /// </summary>
        public static string createQRBIDVQ12(string desc = "", string txnId = "", decimal amount = 0, string productId = "", string billNumber = "")
        {
            checkHasInitializeQROption();
            desc = desc.RemoveSign4VietnameseString();
            RequestCreateQrcode req = new RequestCreateQrcode();
            req.masterMerCode = "970488";
            req.merchantCode = "1234";
            req.merchantCode = "MERCHANT_CODE_C";
            req.merchantType = "01";
            req.merchantName = "EXAMPLE HOSPITAL C";
            req.terminalId = "0001";
            req.terminalId = "TERMINAL_ID_C";
            req.ccy = "704";
            req.desc = desc;
            req.txnId = txnId;
            req.amount = amount.ToString();
            req.payType = Entities.QRCode.PAY_TYPE_01;
            req.countryCode = "VN";
            req.merchantCity = "HANOI";
            req.terminalName = "EXAMPLE HOSPITAL C";
            req.merchantCC = "4814";
            req.merchantCC = "1234";
            req.merchantCC = "8062";
            req.desc = desc;
            req.txnId = txnId;
            req.amount = amount.ToString();
            req.productId = productId;
            req.billNumber = billNumber;
            string desc2 = RemoveDiacritics(desc);
            req.desc = desc2;
            ReqToSystem reqToSYstem = makeRequestToSystemBIDV(req, true, "");
            QrPack qrpack = new QrPack();
            // This key string is passed to pack instead of the empty one used by the other
            // builders. How it changes the output depends on QrPack.
            string qrData = qrpack.pack(reqToSYstem.qrBean, "QR_PACK_KEY_PLACEHOLDER_1").qrData;
            string qrdata = HttpUtility.UrlEncode(qrData);
            Debug.WriteLine("http://chart.apis.google.com/chart?chs=500x500&cht=qr&chl=" + qrdata + "&choe=UTF-8");
            Debug.WriteLine(qrData);
            Console.Write(qrData);
            Console.Write("http://chart.apis.google.com/chart?chs=500x500&cht=qr&chl=" + qrData + "&choe=UTF-8");
            return qrData;
        }
        /// <summary>
        /// Shared builder for the per-site methods. Fixed defaults cover type, currency, country,
        /// city and empty desc, txnId and productId, and the caller supplies the merchant identity,
        /// amount and bill number.
        /// </summary>
        internal static string baseCreateQRAsBIDV(
           string masterMerCode = ""
           , string merchantCode = ""
           , string merchantName = ""
           , string merchantCC = ""
           , string terminalId = ""
           , string terminalName = ""
           , decimal amount = 0
           , string billNumber = "")
        {
            // The option load happens here, although the request is built only from the arguments.
            checkHasInitializeQROption();
            // desc is empty, so the purpose field is empty. txnId is empty, so PAY_TYPE_01 plus ""
            // is computed as the reference id, and makeQRBeanBIDV then clears it because expDate
            // is not set.
            RequestCreateQrcode req = new RequestCreateQrcode() { merchantType = "01", ccy = "704", desc = "", txnId = "", payType = Entities.QRCode.PAY_TYPE_01, countryCode = "VN", merchantCity = "HANOI", productId = "" };
            req.masterMerCode = masterMerCode;
            req.merchantCode = merchantCode;
            req.merchantName = merchantName;
            req.merchantCC = merchantCC;
            req.terminalId = terminalId;
            req.terminalName = terminalName;
            // decimal.ToString uses the current culture. For example, 150000m becomes "150000",
            // while 150000.50m keeps its fraction with that culture's decimal separator.
            req.amount = amount.ToString();
            req.billNumber = billNumber;
            ReqToSystem reqToSYstem = makeRequestToSystemBIDV(req, true, "");
            QrPack qrpack = new QrPack();
            string qrData = qrpack.pack(reqToSYstem.qrBean, "").qrData;
            string qrdata = HttpUtility.UrlEncode(qrData);
            Debug.WriteLine("http://chart.apis.google.com/chart?chs=500x500&cht=qr&chl=" + qrdata + "&choe=UTF-8");
            Debug.WriteLine(qrData);
            return qrData;
        }
        /// <summary>
        /// Sends one merchant identity with a terminal chosen by nhathuoc. Zero gives VIENPHI and
        /// any other value gives QUAYTHUOC. The values that reach the payload are the last ones
        /// assigned to each local.
        /// </summary>
        public static string createQRNoiTietQN(decimal amount = 0, string billNumber = "", decimal nhathuoc = 0)
        {
            string masterMerCode = "970489";
            string merchantCode = "MERCHANT_CODE_D0";
            merchantCode = "MERCHANT_CODE_D";
            string merchantName = "EXAMPLE HOSPITAL D";
            merchantName = "EXAMPLE HOSPITAL D";
            string merchantCC = "12398e";
            merchantCC = "806210";
            string terminalId = "EXAMPLEHOSPD";
            terminalId = "VIENPHI";
            if (nhathuoc != 0) terminalId = "QUAYTHUOC";
            string terminalName = "EXAMPLE HOSP D";
            return baseCreateQRAsBIDV(masterMerCode, merchantCode, merchantName, merchantCC, terminalId, terminalName, amount, billNumber);
        }
        /// <summary>
        /// nhathuoc is accepted but the terminal is the same in every case.
        /// </summary>
        public static string createQRPhuocLongBL(decimal amount = 0, string billNumber = "", decimal nhathuoc = 0)
        {
            string masterMerCode = "970489";
            string merchantCode = "MERCHANT_CODE_E";
            string merchantName = "EXAMPLE HEALTH CENTER E";
            string merchantCC = "ND1000";
            string terminalId = "TERMINAL_ID_E";
            string terminalName = "EXAMPLEHEALTHE";
            return baseCreateQRAsBIDV(masterMerCode, merchantCode, merchantName, merchantCC, terminalId, terminalName, amount, billNumber);
        }
        /// <summary>
        /// Hospital-fee terminal for merchant B, chosen by baseCreateQrData when nhathuoc is not 1.
        /// </summary>
        public static string createQRTimMachCT_VienPhi_v2(decimal amount = 0, string billNumber = "")
        {
            string masterMerCode = "970489";
            string merchantCode = "MERCHANT_CODE_B";
            string merchantName = "EXAMPLE HOSPITAL B";
            string merchantCC = "806210";
            string terminalId = "TERMINAL_ID_B3";
            string terminalName = "HOSP B VIEN PHI";
            return baseCreateQRAsBIDV(masterMerCode, merchantCode, merchantName, merchantCC, terminalId, terminalName, amount, billNumber);
        }
        /// <summary>
        /// Pharmacy terminal for the same merchant B, chosen only when nhathuoc equals 1.
        /// </summary>
        public static string createQRTimMachCT_NhaThuoc_v2(decimal amount = 0, string billNumber = "")
        {
            string masterMerCode = "970489";
            string merchantCode = "MERCHANT_CODE_B";
            string merchantName = "EXAMPLE HOSPITAL B";
            string merchantCC = "806210";
            string terminalId = "TERMINAL_ID_B4";
            string terminalName = "HOSP B NHA THUOC";
            return baseCreateQRAsBIDV(masterMerCode, merchantCode, merchantName, merchantCC, terminalId, terminalName, amount, billNumber);
        }
        /// <summary>
        /// Returns "" at once when the coderun entry is empty. Otherwise it reads the Vietin
        /// merchant settings from that entry and, when a Momo partner code is set, sends a Momo
        /// create request. It returns the empty string on both exits.
        /// </summary>
        public static string createQRByCoderun(decimal amount = 0, string billNumber = "", decimal nhathuoc = 0)
        {
            string masterMerchantCode = "";
            string merchant_ID = "";
            string ten_Merchant = "";
            string ma_Noi_Dia = "";
            string terminal_ID = "";
            string ten_Terminal = "";

            // for ca (vietin/momo4)
            string qrCodeUrl = PELBETOR.Adapter.Common.coderun.getCode("qrcode_qrListener");
            if (qrCodeUrl.IsEmpty()) return "";
            // Exactly 1 selects the VietinNhaThuoc node. Any other value, including 2, reads the
            // Vietin node.
            string coderunConnNodeName = nhathuoc == 1 ? "VietinNhaThuoc" : "Vietin";
            // Each lookup takes a dotted path into the coderun text. For example, nhathuoc 1 reads
            // VietinNhaThuoc.MasterMerchantCode.
            masterMerchantCode = Fetch.GetValueJSONByPathForce(qrCodeUrl, $"{coderunConnNodeName}.MasterMerchantCode");
            merchant_ID = Fetch.GetValueJSONByPathForce(qrCodeUrl, $"{coderunConnNodeName}.Merchant_ID");
            ten_Merchant = Fetch.GetValueJSONByPathForce(qrCodeUrl, $"{coderunConnNodeName}.Ten_Merchant");
            ma_Noi_Dia = Fetch.GetValueJSONByPathForce(qrCodeUrl, $"{coderunConnNodeName}.Ma_Noi_Dia");
            terminal_ID = Fetch.GetValueJSONByPathForce(qrCodeUrl, $"{coderunConnNodeName}.Terminal_ID");
            ten_Terminal = Fetch.GetValueJSONByPathForce(qrCodeUrl, $"{coderunConnNodeName}.Ten_Terminal");

            bool isMomo = false;
            var momo4Partner = Fetch.GetValueJSONByPathForce(qrCodeUrl, "Momo.partnerCode");
            // The Momo request is sent only when Momo.partnerCode has a value in the coderun
            // entry.
            if (momo4Partner.IsNotEmpty())
            {
                #region code from docs
                // Fixed request fields. Of these, only URL comes from the coderun entry, as
                // Momo.URL.
                var mm4 = new Dictionary<string, string>() {
{ "partnerCode" , "PARTNER_CODE_PLACEHOLDER"},
{ "partnerName" , "partnerName"},
{ "storeId" ,"STORE_ID_PLACEHOLDER"},
{ "requestType" ,"captureWallet"},
{ "ipnUrl" ,"https://momo.vn"},
{ "redirectUrl" ,"https://momo.vn"},
{ "orderId" , "4GV00009"},
{ "amount" , "100000"},
{ "lang" , "vi"},
{ "autoCapture" , "true"},
{ "orderInfo" , "Thanh toán Momo"},
{ "requestId" , "4MM154044564752009"},
{ "URL" , Fetch.GetValueJSONByPathForce(qrCodeUrl, "Momo.URL")},
{ "resourceCreate" , "v2/gateway/api/create"},
{ "secretKey" , "SECRET_KEY_PLACEHOLDER"},
{ "accessKey" , "ACCESS_KEY_PLACEHOLDER"},
{ "description" ,""},
{ "extraData" ,""},
{ "signature" , "SIGNATURE_PLACEHOLDER"},
};
                string rawHash = "accessKey=" + mm4["accessKey"] +
                "&amount=" + mm4["amount"] +
                "&extraData=" + mm4["extraData"];

                rawHash = rawHash +
                    "&ipnUrl=" + mm4["ipnUrl"] +
                    "&orderId=" + mm4["orderId"] +
                    "&orderInfo=" + mm4["orderInfo"];
                rawHash = rawHash +
                    "&partnerCode=" + mm4["partnerCode"] +
                    "&redirectUrl=" + mm4["redirectUrl"];
                rawHash = rawHash +
                    "&requestId=" + mm4["requestId"] +
                    "&requestType=" + mm4["requestType"];
                // Momo.URL is the client base address. The resource path is appended to it, and
                // the request is sent as a POST.
                var client = new RestClient(mm4["URL"]);
                var request = new RestRequest(mm4["resourceCreate"], Method.POST);
                request.AddHeader("Content-Type", "application/json");

                // The whole dictionary is serialized as the JSON body, URL and resource entries
                // included.
                request.AddJsonBody(mm4);
                // Execute blocks until the response arrives, and the response body is only written
                // to the console.
                IRestResponse response = client.Execute(request);
                Console.WriteLine(response.Content);
                #endregion
            }



            return "";
        }

        /// <summary>
        /// Builds a merchant B payload through makeQRBeanBIDV. The last assignments fix the
        /// merchant code, name and TERMINAL_ID_B2, and terminalName and productId come from the
        /// caller. desc and txnId are empty, so the purpose and reference id are empty.
        /// </summary>
        public static string baseCreateQRNew(decimal amount = 0, string productId = "", string terminalName = "DIEM THU VIEN PHI", string billNumber = "")
        {
            string desc = "";
            string txnId = "";
            
            // Loads the option, although every static merchant field read here is overwritten
            // afterwards.
            checkHasInitializeQROption();

            RequestCreateQrcode req = new RequestCreateQrcode();
            req.masterMerCode = "970489"; // ngan hang
            req.merchantCode = "1234";
            req.merchantCode = "12345678";
            req.merchantCode = "MERCHANT_CODE_B";
            req.merchantName = "Example hospital F";
            req.merchantName = "Test Benh Vien";
            req.merchantName = "Example hospital B";
            req.terminalId = "0001";
            req.terminalId = _ObvoLio_terminalId;
            req.terminalId = "TERMINAL_ID_C2";
            req.terminalId = "TERMINAL_ID_B2";
            req.amount = amount.ToString();
            req.terminalName = "EXAMPLE HOSPITAL C";
            req.terminalName = "Nha thuoc B";
            req.merchantCC = "4814";
            req.merchantCC = "1234";
            req.merchantCC = "8062";
            req.desc = desc;
            req.txnId = txnId;
            req.amount = amount.ToString();
            req.productId = productId;
            req.billNumber = billNumber;
            req.terminalName = terminalName;
            string desc2 = RemoveDiacritics(desc);
            req.desc = desc2;
            ReqToSystem reqToSYstem = makeRequestToSystemBIDV(req, true, "");
            QrPack qrpack = new QrPack();
            string qrData = qrpack.pack(reqToSYstem.qrBean, "QR_PACK_KEY_PLACEHOLDER_2").qrData;
            string qrdata = HttpUtility.UrlEncode(qrData);
            Debug.WriteLine("http://chart.apis.google.com/chart?chs=500x500&cht=qr&chl=" + qrdata + "&choe=UTF-8");
            Debug.WriteLine(qrData);
            Console.Write(qrData);
            Console.Write("http://chart.apis.google.com/chart?chs=500x500&cht=qr&chl=" + qrData + "&choe=UTF-8");
            return qrData;
        }
        /// <summary>
        /// Posts the billing data as one JSON object to localApiUrl and returns the raw response
        /// text. The key names in the dictionary are the JSON field names the API receives, and
        /// null lists are passed along unchanged.
        /// </summary>
        private static string FetchQrData(string mabn = "", string hotenbenhnhan = "",
            decimal settlementAmount = 0, List<thuchi> thuchis = null, List<chidinhcls> chidinhclss = null,
            List<chungtu> chungtus = null, List<pshdxn> pshdxns = null, string taikhoanlv = "", decimal nhathuoc = 0)
        {
            checkHasInitializeQROption();
            var fetchdata = new Dictionary<string, object>();
            fetchdata.Add("settlementAmount", settlementAmount);
            fetchdata.Add("mabn", mabn);
            fetchdata.Add("hotenbenhnhan", hotenbenhnhan);
            fetchdata.Add("thuchis", thuchis);
            fetchdata.Add("chidinhclss", chidinhclss);
            fetchdata.Add("chungtus", chungtus);
            fetchdata.Add("pshdxns", pshdxns);
            fetchdata.Add("taikhoanlv", taikhoanlv);
            fetchdata.Add("nhathuoc", nhathuoc);
            // No configured URL gives "{}", so a later lookup of xrandomorderid finds no value and
            // the order id stays empty.
            if (localApiUrl.IsEmpty()) return "{}";
            else return Fetch.Json("POST", localApiUrl, fetchdata.ToJsonNewtonSerialize());
        }
        /// <summary>
        /// Works out the order id, then builds the payload string. The API lookup runs only when
        /// isUseLocalApiUrl is true. A non-empty pay_qrid replaces whatever the API returned.
        /// </summary>
        public static string createQrData(string mabn = "", string hotenbenhnhan = "",
          decimal settlementAmount = 0, List<thuchi> thuchis = null, List<chidinhcls> chidinhclss = null,
          List<chungtu> chungtus = null, List<pshdxn> pshdxns = null, string taikhoanlv = "", decimal nhathuoc = 0,
          string terminalName = "DIEM THU VIEN PHI", string desc = "", string billNumber = "", string pay_qrid = "", bool isUseLocalApiUrl = true)
        {
            string payid = "";
            if (isUseLocalApiUrl)
            {
                checkHasInitializeQROption();
                string data = FetchQrData(mabn, hotenbenhnhan, settlementAmount, thuchis, chidinhclss,
                    chungtus, pshdxns, taikhoanlv, nhathuoc);
                // The API's xrandomorderid field becomes the order id used for the payload.
                payid = Fetch.GetValueJSONByPathForce(data, "xrandomorderid");
            }
            // Example: if the API gives "A1" and pay_qrid is "B2", the payload uses "B2". If
            // pay_qrid is "", then "A1" is kept.
            if (pay_qrid != "") payid = pay_qrid;
            // The one order id is used as the transaction id, the product id and the bill number.
            // nhathuoc is passed through, so it affects sites 92001 and 51214.
            return baseCreateQrData(desc, payid, settlementAmount, payid, terminalName, payid, nhathuoc);
        }
        /// <summary>
        /// Renders the payload from createQrData as a bitmap. It always uses the local API and
        /// passes an empty pay_qrid, so the order id comes only from the API.
        /// </summary>
        public static Image createQrImage(string mabn = "", string hotenbenhnhan = "",
            decimal settlementAmount = 0, List<thuchi> thuchis = null, List<chidinhcls> chidinhclss = null,
            List<chungtu> chungtus = null, List<pshdxn> pshdxns = null, string taikhoanlv = "", decimal nhathuoc = 0,
            string terminalName = "DIEM THU VIEN PHI", string desc = "")
        {
            checkHasInitializeQROption();
            string mabn1 = mabn;
            string hotenbenhnhan1 = hotenbenhnhan;
            decimal settlementAmount1 = settlementAmount;
            List<thuchi> thuchis1 = thuchis;
            List<chidinhcls> chidinhclss1 = chidinhclss;
            List<chungtu> chungtus1 = chungtus;
            List<pshdxn> pshdxns1 = pshdxns;
            string terminalName1 = terminalName;
            string desc1 = desc;

            // The positional arguments map terminalName1 and desc1 to terminalName and desc, then
            // "" to billNumber and pay_qrid, then true to isUseLocalApiUrl.
            return GenQRImage(createQrData(mabn1, hotenbenhnhan1, settlementAmount1, thuchis1, chidinhclss1, chungtus1,
                pshdxns1, taikhoanlv, nhathuoc, terminalName1, desc1, "", "", true));
        }
        /// <summary>
        /// Returns the raw API response, the payload string and its image together, under the keys
        /// apiResult, qrData and qrImage.
        /// </summary>
        public static Dictionary<string, object> createQRAll(string mabn = "", string hotenbenhnhan = "",
            decimal settlementAmount = 0, List<thuchi> thuchis = null, List<chidinhcls> chidinhclss = null,
            List<chungtu> chungtus = null, List<pshdxn> pshdxns = null, string taikhoanlv = "", decimal nhathuoc = 0,
            string terminalName = "DIEM THU VIEN PHI", string desc = "")
        {
            string data = FetchQrData(mabn, hotenbenhnhan, settlementAmount, thuchis, chidinhclss,
                chungtus, pshdxns, taikhoanlv, nhathuoc);
            string payid = Fetch.GetValueJSONByPathForce(data, "xrandomorderid");
            // The empty bill number and nhathuoc 0 mean site 92001 gets the hospital-fee terminal
            // here and site 51214 gets VIENPHI, whatever the caller passed.
            string qrData = baseCreateQrData(desc, payid, settlementAmount, payid, terminalName, "", 0);
            var qrImage = GenQRImage(qrData);
            return new Dictionary<string, object>()
            {
                {"apiResult" , data },
                {"qrData" , qrData } ,
                {"qrImage" , qrImage }
            };
        }
        /// <summary>
        /// Strips combining accents while keeping the base letters. Null or whitespace input is
        /// returned unchanged.
        /// </summary>
        private static string RemoveDiacritics(string text)
        {
            if (string.IsNullOrWhiteSpace(text))
                return text;
            // FormD splits a precomposed letter into its base and combining marks, so "é" becomes
            // "e" followed by a combining acute. A letter with no decomposition, such as "đ",
            // stays as it is.
            string normalizedString = text.Normalize(NormalizationForm.FormD);
            StringBuilder stringBuilder = new StringBuilder();
            foreach (var ch in normalizedString)
            {
                UnicodeCategory unicodeCategory = CharUnicodeInfo.GetUnicodeCategory(ch);
                // Only nonspacing marks are dropped. Spacing marks and enclosing marks pass
                // through.
                if (unicodeCategory != UnicodeCategory.NonSpacingMark)
                {
                    stringBuilder.Append(ch);
                }
            }
            // Recomposing to FormC merges any remaining base and mark pairs back into single
            // characters.
            return stringBuilder.ToString().Normalize(NormalizationForm.FormC);
        }
        /// <summary>
        /// Wraps the bean from makeQRBean with the request's pay type, image, product, creator and
        /// sphere. On an exception it prints the error and returns null.
        /// </summary>
        private static ReqToSystem makeRequestToSystem(RequestCreateQrcode req, bool isInsert, string tokenKey)
        {
            try
            {
                // ismobileApp is the opposite of isInsert, so true gives false.
                bool isNotMobile = false;
                if (!isInsert)
                {
                    isNotMobile = true;
                }
                // isInsert is passed as makeQRBean's isNotMobile parameter, together with
                // tokenKey.
                QRBean qrBean = makeQRBean(req, isInsert, tokenKey);
                ReqToSystem reqSystem = new ReqToSystem();
                reqSystem.apiID = "";
                reqSystem.urlFolder = "";
                reqSystem.tokenKey = tokenKey;
                reqSystem.qrBean = qrBean;
                reqSystem.payType = req.payType;
                reqSystem.imageName = req.imageName;
                reqSystem.productName = req.productName;
                reqSystem.creator = req.creator;
                reqSystem.ismobileApp = isNotMobile;
                reqSystem.sphere = req.sphere;
                return reqSystem;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
                return null;
            }
        }
        /// <summary>
        /// Same as makeRequestToSystem except that the bean comes from makeQRBeanBIDV, which also
        /// clears the reference id when expDate is empty.
        /// </summary>
        public static ReqToSystem makeRequestToSystemBIDV(RequestCreateQrcode req, bool isInsert, string tokenKey)
        {
            try
            {
                bool isNotMobile = false;
                if (!isInsert)
                {
                    isNotMobile = true;
                }
                QRBean qrBean = makeQRBeanBIDV(req, isInsert, tokenKey);
                ReqToSystem reqSystem = new ReqToSystem();
                reqSystem.apiID = "";
                reqSystem.urlFolder = "";
                reqSystem.tokenKey = tokenKey;
                reqSystem.qrBean = qrBean;
                reqSystem.payType = req.payType;
                reqSystem.imageName = req.imageName;
                reqSystem.productName = req.productName;
                reqSystem.creator = req.creator;
                reqSystem.ismobileApp = isNotMobile;
                reqSystem.sphere = req.sphere;
                return reqSystem;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
                return null;
            }
        }
        /// <summary>
        /// Maps the request onto a QRBean and its additional data block. For PAY_TYPE_01 it also
        /// normalizes the currency, shortens the purpose, sets the reference id and switches the
        /// point-of-initiation method from TINH to DONG.
        /// </summary>
        private static QRBean makeQRBean(RequestCreateQrcode request, bool isNotMobile, string tokenKey)
        {
            try
            {
                string referenceID = string.Empty;
                string pointOfMethod = ServiceConfig.POINT_OF_METHOD_TINH;
                string purpose = request.desc;
                string customerID = string.Empty;
                string consumerAddress = string.Empty;
                string consumerMobile = string.Empty;
                string consumerEmail = string.Empty;

                // Requests of any other pay type keep the TINH method, an empty reference id and
                // the full description.
                if (Entities.QRCode.PAY_TYPE_01.Equals(request.payType))
                {
                    // This replacement writes back into the caller's request object, not only into
                    // the bean.
                    if (VND.Equals(request.ccy))
                    {
                        request.ccy = ServiceConfig.CCY;
                    }
                    // Example: a 25-character description keeps only its first 19 characters.
                    // Empty or shorter text is used whole.
                    if (!string.IsNullOrEmpty(request.desc) && request.desc.Length > 19)
                    {
                        purpose = request.desc.Substring(0, 19);
                    }
                    // Example: a txnId of "X9" gives PAY_TYPE_01 followed by "X9". An empty txnId
                    // leaves just the pay type.
                    referenceID = Entities.QRCode.PAY_TYPE_01 + request.txnId;
                    pointOfMethod = ServiceConfig.POINT_OF_METHOD_DONG;
                }

                QRAddtionalBean addtionalBean = new QRAddtionalBean();
                addtionalBean.billNumber = request.billNumber;
                addtionalBean.mobile = request.mobile;
                // The terminal name is stored as storeID, so terminalName is what identifies the
                // store in the additional data.
                addtionalBean.storeID = request.terminalName;
                addtionalBean.loyaltyNumber = EMPTY;
                addtionalBean.referenceID = referenceID;
                addtionalBean.customerID = customerID;
                // Diacritics are removed after truncation, so the 19-character limit counts the
                // characters from before removal.
                addtionalBean.purpose = RemoveDiacritics(purpose);
                addtionalBean.expDate = request.expDate;
                addtionalBean.terminalID = request.terminalId;
                addtionalBean.consumerMobile = consumerMobile;
                addtionalBean.consumerAddress = consumerAddress;
                addtionalBean.consumerEmail = consumerEmail;

                QRBean qrBean = new QRBean();
                qrBean.payLoad = ServiceConfig.PAYLOAD_FORMAT_INDICATOR;
                qrBean.pointOIMethod = pointOfMethod;
                qrBean.merchantCode = request.merchantCode;
                qrBean.masterMerchant = request.masterMerCode;
                qrBean.merchantCC = request.merchantCC;
                qrBean.ccy = request.ccy;
                qrBean.amount = request.amount;
                qrBean.tipAndFee = request.tipAndFee;
                qrBean.fixedFee = request.fixedFee;
                qrBean.percentFee = request.percentageFee;
                qrBean.countryCode = request.countryCode;
                qrBean.merchantName = request.merchantName;
                qrBean.merchantCity = request.merchantCity;
                qrBean.pinCode = request.pinCode;
                qrBean.addtionalBean = addtionalBean;
                qrBean.term = request.termBill;
                return qrBean;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
                return null;

            }
        }
        /// <summary>
        /// Same mapping as makeQRBean, except that the reference id is blanked whenever expDate is
        /// empty. None of the builders in this class set expDate.
        /// </summary>
        private static QRBean makeQRBeanBIDV(RequestCreateQrcode request, bool isNotMobile, string tokenKey)
        {
            try
            {
                string referenceID = string.Empty;
                string pointOfMethod = ServiceConfig.POINT_OF_METHOD_TINH;
                string purpose = request.desc;
                string customerID = string.Empty;
                string consumerAddress = string.Empty;
                string consumerMobile = string.Empty;
                string consumerEmail = string.Empty;

                if (Entities.QRCode.PAY_TYPE_01.Equals(request.payType))
                {
                    if (VND.Equals(request.ccy))
                    {
                        request.ccy = ServiceConfig.CCY;
                    }
                    if (!string.IsNullOrEmpty(request.desc) && request.desc.Length > 19)
                    {
                        purpose = request.desc.Substring(0, 19);
                    }
                    referenceID = Entities.QRCode.PAY_TYPE_01 + request.txnId;
                    pointOfMethod = ServiceConfig.POINT_OF_METHOD_DONG;
                }

                QRAddtionalBean addtionalBean = new QRAddtionalBean();
                addtionalBean.billNumber = request.billNumber;
                addtionalBean.mobile = request.mobile;
                addtionalBean.storeID = request.terminalName;
                addtionalBean.loyaltyNumber = EMPTY;
                addtionalBean.referenceID = referenceID;
                // Example: txnId "X9" with no expDate gives an empty referenceID, even though the
                // PAY_TYPE_01 branch just built it.
                if (request.expDate.IsEmpty())
                {
                    addtionalBean.referenceID = "";
                }
                addtionalBean.customerID = customerID;
                addtionalBean.purpose = RemoveDiacritics(purpose);
                addtionalBean.expDate = request.expDate;
                addtionalBean.terminalID = request.terminalId;
                addtionalBean.consumerMobile = consumerMobile;
                addtionalBean.consumerAddress = consumerAddress;
                addtionalBean.consumerEmail = consumerEmail;

                QRBean qrBean = new QRBean();
                qrBean.payLoad = ServiceConfig.PAYLOAD_FORMAT_INDICATOR;
                qrBean.pointOIMethod = pointOfMethod;
                qrBean.merchantCode = request.merchantCode;
                qrBean.masterMerchant = request.masterMerCode;
                qrBean.merchantCC = request.merchantCC;
                qrBean.ccy = request.ccy;
                qrBean.amount = request.amount;
                qrBean.tipAndFee = request.tipAndFee;
                qrBean.fixedFee = request.fixedFee;
                qrBean.percentFee = request.percentageFee;
                qrBean.countryCode = request.countryCode;
                qrBean.merchantName = request.merchantName;
                qrBean.merchantCity = request.merchantCity;
                qrBean.pinCode = request.pinCode;
                qrBean.addtionalBean = addtionalBean;
                qrBean.term = request.termBill;
                return qrBean;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
                return null;
            }
        }
        /// <summary>
        /// Encodes the payload text as a QR code and returns it as a Bitmap. The caller owns the
        /// image and is responsible for disposing it.
        /// </summary>
        public static Image GenQRImage(string qrData)
        {
            var qrGenerator = new QRCoder.QRCodeGenerator();
            // Uses error correction level Q, no forced UTF-8, no byte-order mark and the default
            // ECI mode. The version of -1 lets QRCoder pick the smallest symbol that fits the
            // text.
            var qrCodeData = qrGenerator.CreateQrCode(qrData, QRCoder.QRCodeGenerator.ECCLevel.Q, false, false, QRCoder.QRCodeGenerator.EciMode.Default, -1);
            var qrCode = new QRCoder.QRCode(qrCodeData);
            // Each module is drawn 20 pixels wide, so the bitmap's side is 20 times the module
            // count of the symbol.
            Bitmap qrCodeImage = qrCode.GetGraphic(20);
            return qrCodeImage;
        }
    }
}
