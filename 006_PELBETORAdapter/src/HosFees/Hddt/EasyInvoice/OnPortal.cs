/*
 * Turns a payment receipt record (thuchi) into an electronic invoice, sends it to an external
 * invoice portal as JSON over HTTP, and writes the outcome back to two databases. CmdPgSQL serves
 * the main receipt table, and OverData serves a second store that keeps a copy of each invoiced
 * receipt and a historyweb log of portal calls. CreateInv calls ConvertToInvoice to build the
 * invoice tree, posts it through CreateResponse, and on success saves the portal's pattern, serial
 * and number into both stores. GetInvoicePdf and DownloadInvHtml fetch a rendered invoice once,
 * then cache it in the OverData row and in a local file named after hddtprefixfkey. DeleteInv
 * cancels the invoice on the portal, clears the invoice fields in the main table and deletes the
 * OverData copy. All of these read their settings from the lazily loaded HisOption.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using PELBETOR.Adapter.Common;
using PELBETOR.ClsPostgres;
using PELBETOR.Common;
using PELBETOR.Common.Gas;
using PELBETOR.Entity;
using PELBETOR.Entity.Common;
using PELBETOR.Entity.current;
using PELBETOR.Entity.HosFees.Hddt;
using PELBETOR.Entity.HosFees.Hddt.EasyInvoice;
using PELBETOR.Entity.HosFees.Hddt.NorviRa.EHis;
using PELBETOR.SQLPg;

namespace PELBETOR.Adapter.HosFees.Hddt.EasyInvoice
{
    /// <summary>
    /// One instance carries the caller's login and a cached portal option. Each public method
    /// checks or uses that option before it contacts the portal.
    /// </summary>
    public class OnPortal
    {
        /// <summary>
        /// Login.taikhoanlv is sent as TKTHU in the invoice Extra when VUserCreateInvoice is
        /// neither Default nor AsUserPaymentThuchi.
        /// </summary>
        public ELogin Login { get; set; }

        /// <summary>
        /// Loaded on first read from HisObj.OptionEasyInvoice and then returned from the cache. If
        /// the source is null, the field stays null and every later read tries again. Every call
        /// reads the portal URL, credentials, series settings and switches from here.
        /// </summary>
        public Option HisOption
        {
            get
            {
                if (fHisOption.IsNull())
                {
                    fHisOption = HisObj.OptionEasyInvoice;
                    // RemoveSplashTNRInfoPortal runs only when an option was found, and only on
                    // that first load, because later reads skip this block.
                    if (fHisOption.IsNotNull())
                        fHisOption.RemoveSplashTNRInfoPortal();
                }

                return fHisOption;
            }
        }

        private Option fHisOption = null;

        public historyweb EHistoryweb = new historyweb();

        /// <summary>
        /// The second command object, separate from CmdPgSQL. The copy of each invoiced thuchi row,
        /// its cached PDF/HTML and the historyweb rows live here.
        /// </summary>
        public CmdPgSQLOver OverData = CmdOver.hddteasyinvoice;

        /// <summary>
        /// Schema work happens only when the private code selects this portal and the option's
        /// sudung flag is set. Otherwise the constructor just stores the login.
        /// </summary>
        public OnPortal(ELogin login)
        {
            Login = login;

            if (Common.HisPrivateCode.GetHddtUseBy() == v_UseHddtBy.HddtEasyInvoice)
            {
                if (HisOption.sudung)
                {
                    // Checks the thuchi columns this class writes its sync flag, portal reply,
                    // request JSON and HTML into, then runs the oid table step for the main table.
                    ClsDBStruc.Check(typeof(thuchi), currentObj.thuchi.OfParaName(x => new { x.synchddt, x.resulthddt, x.jsondatahddt, x.fileBytes }));
                    ClsDBStruc.CreateOidTable(currentObj.thuchi);

                    // Runs the store-level call on OverData first, then the per-table checks for
                    // thuchi and historyweb on that store.
                    OverData.createForceDatabase();
                    OverData.reCheckWithConn(typeof(thuchi));

                    OverData.check(typeof(historyweb));
                }
            }
        }

        #region Func.Common Portal

        /// <summary>
        /// The token has the form "signature:nonce:timestamp:username:password". The signature is
        /// the Base64 MD5 hash of the upper-case method name, the Unix seconds and the nonce joined
        /// with no separators. MD5 gives 16 bytes, so the signature is always 24 characters ending
        /// in "==".
        /// </summary>
        internal static string GenerateToken(V_HttpMethod httpMethod, string username, string password)
        {
            // The Unix epoch in UTC, paired with UtcNow below so that no local time offset enters
            // the timestamp.
            var _baseTime = new DateTime(1970, 01, 01, 0, 0, 0, 0, DateTimeKind.Utc);

            var timeSpan = DateTime.UtcNow - _baseTime;

            // Convert.ToUInt64 rounds TotalSeconds to the nearest whole second rather than
            // truncating. For example, 12.6 seconds past a boundary becomes 13.
            var timestamp = System.Convert.ToUInt64(timeSpan.TotalSeconds).ToString();

            // A new 32-hex-digit nonce on every call, so two tokens made in the same second still
            // differ.
            var nonce = Guid.NewGuid().ToString("N").ToLower();

            string chuoiKy = httpMethod.ToString().ToUpper() + timestamp + nonce;

            using (MD5 md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(chuoiKy));

                string Signature = System.Convert.ToBase64String(hash);

                return Signature + ":" + nonce + ":" + timestamp + ":" + username + ":" + password;
            }
        }

        /// <summary>
        /// Maps a request kind to its relative API path. downloadInvoice goes to the viewInvoice
        /// endpoint. A value not listed leaves the path empty, so the result is just the portal URL
        /// followed by a slash.
        /// </summary>
        private string CreateUrlRequestApi(V_RequestApi vRequestApi)
        {
            string url = "";

            switch (vRequestApi)
            {
                case V_RequestApi.importAndPublishInvoice: url = "api/publish/importAndPublishInvoice"; break;//Xuất hóa đơn
                case V_RequestApi.downloadInvoice: url = "api/publish/viewInvoice"; break;//Tải hóa đơn(html, pdf)
                case V_RequestApi.cancelInvoice: url = "api/business/cancelInvoice"; break;//Hủy hóa đơn
                case V_RequestApi.getInvoicePdf: url = "api/publish/getInvoicePdf"; break;//Tải hóa đơn(pdf)
            }

            // The result is an absolute URL built from urlPortal. PostAsync therefore receives a
            // full address, and the client's BaseAddress does not change it.
            return "{0}/{1}".toVFormat(HisOption.urlPortal, url);
        }

        /// <summary>
        /// Writes one historyweb row to OverData holding the request, the response or error text,
        /// and the calling method. A failed insert is logged and rethrown, so the caller's portal
        /// request also fails.
        /// </summary>
        private void CreateHistoryWeb(string inputs, string outputs, MethodBase method, params object[] argParaValue)
        {
            try
            {
                // The row is stamped with OverData's DATESYS, not the local clock.
                var historyweb = new historyweb(OverData.DATESYS, inputs, outputs, method, argParaValue);

                OverData.ExecuteSQL(historyweb.CreateSQLInsertAllFields(), null);
            }
            catch (Exception ex)
            {
                throw CommonMethod.LogException(ex, new StackFrame().GetMethod());
            }
        }

        /// <summary>
        /// Sends one synchronous POST and returns the parsed reply. A getInvoicePdf request with a
        /// non-empty 200-range body returns its bytes as Base64 in a synthetic reply. Any other
        /// request, or a PDF request that fell through, is logged to historyweb. It is then either
        /// deserialized from JSON (HTTP 200 only) or thrown as an error carrying the body text.
        /// Every exception leaves through the outer catch, tagged with the request kind and
        /// payload.
        /// </summary>
        private ResultResponse CreateResponse(V_RequestApi vRequestApi, string jsonData)
        {
            try
            {
                string apiUrl = CreateUrlRequestApi(vRequestApi);

                // A fresh token is built for each request, always for POST, so a nonce is never
                // reused.
                string token = GenerateToken(V_HttpMethod.POST, HisOption.userName, HisOption.password);

                using (var client = new HttpClient())
                {
                    client.BaseAddress = new Uri(HisOption.urlPortal);
                    client.DefaultRequestHeaders.Accept.Clear();
                    client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                    // Raises the buffer limit to 2,000,005,000 bytes, just under int.MaxValue
                    // (2,147,483,647), so large PDF or HTML bodies can be fully buffered.
                    client.MaxResponseContentBufferSize = 2000005000;
                    // The token travels in a header named "Authentication", not the standard
                    // Authorization header.
                    client.DefaultRequestHeaders.Add("Authentication", token);

                    string contentType = "application/json";
                    var content = new StringContent(jsonData, Encoding.UTF8, contentType);

                    // Blocks on the task. Network failures surface as an AggregateException and
                    // reach the outer catch.
                    HttpResponseMessage lhsResponse = client.PostAsync(apiUrl, content).Result;

                    // The attempt is logged to historyweb before the throw, so failed connections
                    // leave a trace in OverData.
                    if (lhsResponse.IsNull())
                    {
                        CreateHistoryWeb(jsonData, "Không kết nối được với hệ thống EasyInvoice", new StackFrame().GetMethod());

                        throw CommonMethod.LogException(new Exception(), new StackFrame().GetMethod(), new Exception("Không kết nối được với hệ thống EasyInvoice"));
                    }

                    // The PDF endpoint answers with raw bytes, not JSON. The result is wrapped as
                    // Status 2 with Message "Ok", which passes the case-insensitive "OK" check in
                    // GetInvoicePdf. This path writes no historyweb row.
                    if (vRequestApi == V_RequestApi.getInvoicePdf)
                    {
                        byte[] fileBytes = null;

                        try
                        {
                            // A read failure is swallowed and turned into null, so the JSON path
                            // below decides the outcome.
                            fileBytes = lhsResponse.Content.ReadAsByteArrayAsync().Result;
                        }
                        catch { fileBytes = null; }

                        // Only a non-empty body with a success status is accepted here. An
                        // error status, an empty body or a read that throws falls through to the
                        // JSON handling below.
                        if (lhsResponse.IsSuccessStatusCode && fileBytes.IsNotNull() && fileBytes.Length > 0)
                            return new ResultResponse()
                            {
                                Status = 2,
                                Message = "Ok",
                                Data = new ResponseData()
                                {
                                    Pdfbase64 = System.Convert.ToBase64String(fileBytes)
                                }
                            };
                    }

                    // For a PDF request that fell through, the same buffered content is read
                    // again, this time as text.
                    string lhsResult = lhsResponse.Content.ReadAsStringAsync().Result;

                    // Only status 200 exactly counts as success. A 201 or 204 passes
                    // IsSuccessStatusCode but still goes to the error branch below.
                    if (lhsResponse.IsSuccessStatusCode && lhsResponse.StatusCode == HttpStatusCode.OK)
                    {
                        CreateHistoryWeb(jsonData, lhsResult, new StackFrame().GetMethod());

                        // The reply's Status and Message are not checked here. Each caller checks
                        // for Status 2 and Message "OK".
                        return lhsResult.ToJsonNewtonDeSerialize<ResultResponse>();
                    }

                    // The fixed error text is logged to history, and the raw portal body goes into
                    // the thrown message for diagnosis.
                    CreateHistoryWeb(jsonData, "Có lỗi trong quá trình nối với hệ thống EasyInvoice", new StackFrame().GetMethod());

                    throw CommonMethod.LogException(new Exception(), new StackFrame().GetMethod(), new Exception("Có lỗi trong quá trình nối với hệ thống EasyInvoice.Kết quả trả về [{0}]".toVFormat(lhsResult)));
                }
            }
            catch (Exception ex)
            {
                // Exceptions thrown above are caught here too and pass through LogException a
                // second time, now with the request kind and payload attached.
                throw CommonMethod.LogException(ex, new StackFrame().GetMethod(), vRequestApi, jsonData);
            }
        }

        /// <summary>
        /// Builds the portal's invoice object from a receipt. It changes the receipt in place: a
        /// default payment method, a filled-in address and a generated Ikey. It may also write the
        /// address back to the main table. CreateInv later saves the Ikey (hddtprefixfkey). A null
        /// receipt returns null.
        /// </summary>
        private Entity.HosFees.Hddt.EasyInvoice.Invoices ConvertToInvoice(thuchi thuchi, ApiHddt.v_DateCreateInvoice v_DateCreateInvoice)
        {
            try
            {
                if (thuchi.IsNull())
                    return null;

                // An empty payment method becomes "TM", both on the record and in the invoice's
                // PaymentMethod.
                if (thuchi.hinhthucthanhtoan.IsEmpty())
                    thuchi.hinhthucthanhtoan = "TM";

                #region Điều chỉnh địa chỉ BN

                // Looks for the address in the patient master row by mabn first, and only if that
                // is empty in GetBanleInfoForce's diachibl.
                if (thuchi.diachi.IsEmpty())
                {
                    // mabn goes through toPgVAR before it is placed into the SQL text.
                    thuchi.diachi = CmdPgSQL.GetString("SELECT diachi FROM current.dmbenhnhan WHERE mabn={0}".toVFormat(thuchi.mabn.toPgVAR()));

                    if (thuchi.diachi.IsEmpty())
                    {
                        var chungTu = ApiHddt.GetBanleInfoForce(thuchi);

                        thuchi.diachi = chungTu.diachibl;
                    }

                    #region Cap nhat chung tu thu cho trung voi dia chi benh nhan
                    // When an address was found, every main-table receipt row matching all nine
                    // key fields gets it, so the stored receipt and the invoice show the same
                    // address.
                    if (thuchi.diachi.IsNotEmpty())
                    {
                        CmdPgSQL.ExecuteSQL(thuchi.CreateSQLUpdateOfFieldsByFields(v_Compare.Not, v_Datetime.Normal, v_Coalesce.No,
                            thuchi.OfParaName(x => new { x.diachi }),
                            thuchi.OfParaName(x => new { x.mabn, x.soct, x.makb, x.noitru, x.xoa, x.sobl, x.quyen, x.khct, x.loai })), null);
                    }
                    #endregion
                }

                #endregion

                #region Tạo Ikey

                // An Ikey is created only when hddtprefixfkey is empty. A retry with the same
                // record therefore sends the same key. Keys of 20 or more characters are kept
                // whole. For example, soct "HD00123" has 7 characters and gets a dot plus (20 − 7
                // − 1) = 12 requested random characters.
                if (thuchi.hddtprefixfkey.IsEmpty())
                {
                    thuchi.hddtprefixfkey = "{0}".toVFormat((thuchi.soct ?? "").RemoveSpecialCharacters());

                    if (thuchi.hddtprefixfkey.Length < 20)
                    {
                        thuchi.hddtprefixfkey = thuchi.hddtprefixfkey + '.' + (20 - thuchi.hddtprefixfkey.Length - 1).RandomString();
                    }
                }

                #endregion

                Entity.HosFees.Hddt.EasyInvoice.Invoices resultInvoice = new Entity.HosFees.Hddt.EasyInvoice.Invoices();

                resultInvoice.Inv = new Inv();
                resultInvoice.Inv.Invoice = new Entity.HosFees.Hddt.EasyInvoice.Invoice();

                resultInvoice.Inv.Invoice.Ikey = thuchi.hddtprefixfkey;

                // CusCode defaults to mabn. The switch below replaces it for the two other
                // settings. For example, MabenhnhanAndMakhamBenh with mabn "A1" and makb "K9"
                // gives "A1.K9" before wrapping.
                resultInvoice.Inv.Invoice.CusCode = thuchi.mabn.AddCDDATAIfNotExistAndNeeds();

                switch (HisOption.VSendMabenhnhan)
                {
                    case v_SendMabenhnhan.MakhamBenh: resultInvoice.Inv.Invoice.CusCode = thuchi.makb.AddCDDATAIfNotExistAndNeeds(); break;
                    case v_SendMabenhnhan.MabenhnhanAndMakhamBenh: resultInvoice.Inv.Invoice.CusCode = "{0}.{1}".toVFormat(thuchi.mabn, thuchi.makb).AddCDDATAIfNotExistAndNeeds(); break;
                }

                resultInvoice.Inv.Invoice.Buyer = thuchi.nguoigiao.AddCDDATAIfNotExistAndNeeds();

                resultInvoice.Inv.Invoice.CusName = thuchi.tendonvibn.AddCDDATAIfNotExistAndNeeds();

                resultInvoice.Inv.Invoice.Email = "".AddCDDATAIfNotExistAndNeeds();

                resultInvoice.Inv.Invoice.EmailCC = "".AddCDDATAIfNotExistAndNeeds();

                resultInvoice.Inv.Invoice.CusAddress = thuchi.diachi.AddCDDATAIfNotExistAndNeeds();

                resultInvoice.Inv.Invoice.CusBankName = "".AddCDDATAIfNotExistAndNeeds();

                resultInvoice.Inv.Invoice.CusBankNo = thuchi.taikhoanthue.AddCDDATAIfNotExistAndNeeds();

                resultInvoice.Inv.Invoice.CusPhone = "".AddCDDATAIfNotExistAndNeeds();

                resultInvoice.Inv.Invoice.CusTaxCode = thuchi.masothue.AddCDDATAIfNotExistAndNeeds();

                resultInvoice.Inv.Invoice.PaymentMethod = thuchi.hinhthucthanhtoan.AddCDDATAIfNotExistAndNeeds();

                #region Ngaylap va biến ngày

                // ByDateSYS uses the main database's system date. Any other value uses the receipt
                // date ngayct. Both are formatted as dd/MM/yyyy.
                if (v_DateCreateInvoice == ApiHddt.v_DateCreateInvoice.ByDateSYS)
                    resultInvoice.Inv.Invoice.ArisingDate = CmdPgSQL.DATESYS.toStringChuan("dd/MM/yyyy");
                else
                    resultInvoice.Inv.Invoice.ArisingDate = thuchi.ngayct.toStringChuan("dd/MM/yyyy");

                #endregion

                // Exchange rate and currency are fixed at 1 and VND for every invoice.
                resultInvoice.Inv.Invoice.ExchangeRate = "1";

                resultInvoice.Inv.Invoice.CurrencyUnit = "VND";

                resultInvoice.Inv.Invoice.Extra = "";

                // Extra stays "" under Default. Otherwise it becomes a JSON object with a single
                // TKTHU key, taken from the receipt's taikhoan or from the logged-in account.
                if (HisOption.VUserCreateInvoice != v_UserCreateInvoice.Default)
                {
                    Dictionary<string, string> dicPrivateDI = new Dictionary<string, string>();

                    if (HisOption.VUserCreateInvoice == v_UserCreateInvoice.AsUserPaymentThuchi)
                        dicPrivateDI.Add("TKTHU", thuchi.taikhoan);
                    else
                        dicPrivateDI.Add("TKTHU", Login.taikhoanlv);

                    resultInvoice.Inv.Invoice.Extra = dicPrivateDI.ToJsonNewtonSerialize();
                }

                resultInvoice.Inv.Invoice.Products = new Products();

                resultInvoice.Inv.Invoice.Products.Product = new List<Entity.HosFees.Hddt.EasyInvoice.Product>();

                // Each detail line becomes one product. The VAT rate comes from the hospital-fee
                // series when nhathuoc reads as 0 (null counts as 0 through toDecimalForce0), and
                // from the pharmacy series otherwise. Extra holds the line's 1-based position, so
                // the first line gets 1.
                if (thuchi.DetailInvoices.IsNotNullAndAny())
                {
                    thuchi.DetailInvoices.ForEach((itemInvoice) =>
                    {
                        var itemProduct = new Entity.HosFees.Hddt.EasyInvoice.Product()
                        {
                            Code = itemInvoice.macls.AddCDDATAIfNotExistAndNeeds(),
                            ProdName = itemInvoice.tencls.AddCDDATAIfNotExistAndNeeds(),
                            ProdUnit = itemInvoice.dvt.AddCDDATAIfNotExistAndNeeds(),
                            ProdPrice = itemInvoice.dongia.toDecimalForce0(),
                            ProdQuantity = itemInvoice.soluong.toVString(),

                            Total = itemInvoice.thanhtien.toDecimalForce0(),
                            VATRate = thuchi.nhathuoc.toDecimalForce0() == 0M ? HisOption.SerialInvVienphi.VATRate : HisOption.SerialInvNhathuoc.VATRate,

                            VATAmount = itemInvoice.thanhtien.toDecimalForce0(),

                            Amount = itemInvoice.thanhtien.toDecimalForce0(),

                            Extra = new ExtraPos(thuchi.DetailInvoices.IndexOf(itemInvoice) + 1).ToJson(),
                        };

                        resultInvoice.Inv.Invoice.Products.Product.Add(itemProduct);
                    });
                }

                // With no detail lines, one product carries the whole thucthu: the reason as its
                // name, quantity "01", a 3-character random code and position 1. This ensures the
                // invoice never goes out with an empty product list.
                if (resultInvoice.Inv.Invoice.Products.Product.IsNullOrNotAny())
                {
                    resultInvoice.Inv.Invoice.Products = new Products();

                    resultInvoice.Inv.Invoice.Products.Product = new List<Entity.HosFees.Hddt.EasyInvoice.Product>();

                    resultInvoice.Inv.Invoice.Products.Product.Add(new Entity.HosFees.Hddt.EasyInvoice.Product()
                    {
                        Code = 3.RandomString(),
                        ProdName = thuchi.lydo.AddCDDATAIfNotExistAndNeeds(),
                        ProdUnit = "Lần",
                        ProdQuantity = "01",
                        ProdPrice = thuchi.thucthu,
                        Total = thuchi.thucthu,
                        VATRate = thuchi.nhathuoc.toDecimalForce0() == 0M ? HisOption.SerialInvVienphi.VATRate : HisOption.SerialInvNhathuoc.VATRate,
                        VATAmount = thuchi.thucthu,
                        Amount = thuchi.thucthu,
                        Extra = new ExtraPos(1).ToJson(),
                    });
                }

                // Header totals come from thucthu, not from summing the products. Header VATAmount
                // is fixed at 0, and the amount in words is derived from thucthu.
                resultInvoice.Inv.Invoice.Total = thuchi.thucthu;

                resultInvoice.Inv.Invoice.VATRate = thuchi.nhathuoc.toDecimalForce0() == 0M ? HisOption.SerialInvVienphi.VATRate : HisOption.SerialInvNhathuoc.VATRate;

                resultInvoice.Inv.Invoice.VATAmount = 0;

                resultInvoice.Inv.Invoice.Amount = thuchi.thucthu;

                resultInvoice.Inv.Invoice.AmountInWords = thuchi.thucthu.ToStringNumberVNWithRound();

                return resultInvoice;
            }
            catch (Exception ex)
            {
                // The failing receipt is attached to the logged exception.
                throw CommonMethod.LogException(ex, new StackFrame().GetMethod(), thuchi);
            }
        }

        #endregion

        #region Ham xư lý hóa đơn as Portal

        /// <summary>
        /// Đẩy thông tin thanh toán thành công xuất hóa đơn điện tử xuống EasyInvoice
        /// </summary>
        public thuchi CreateInv(thuchi thuchi, ApiHddt.v_DateCreateInvoice v_DateCreateInvoice)
        {
            // Returns the updated receipt when the portal reports Status 2 with Message "OK". It
            // returns null when the option is off, when the receipt is null, or when Status is 2
            // but the message differs. Any other reply throws. The receipt is changed in place,
            // including jsondatahddt and the invoice fields, before any throw.
            try
            {
                if (HisOption.sudung != true)
                    return null;

                if (thuchi.IsNotNull())
                {
                    var resultInvoice = ConvertToInvoice(thuchi, v_DateCreateInvoice);

                    // The invoice tree is sent as XML inside the JSON envelope's XmlData, next to
                    // Pattern and Serial.
                    var resultSend = new SendInvoice()
                    {
                        XmlData = resultInvoice.toSerializeXmlBHXH(),
                    };

                    // A zero nhathuoc selects the hospital-fee series, anything else the pharmacy
                    // series. Under Default the configured template and serial are sent. Any other
                    // setting sends the receipt's own khct and quyen.
                    if (thuchi.nhathuoc == 0M)
                    {
                        if (HisOption.SerialInvVienphi.VSendKyhieuQuyenHoadon == v_SendKyhieuQuyenHoadon.Default)
                        {
                            resultSend.Pattern = HisOption.SerialInvVienphi.TemplateNo;

                            resultSend.Serial = HisOption.SerialInvVienphi.SerialNo;
                        }
                        else
                        {
                            resultSend.Pattern = thuchi.khct;//Template No
                            resultSend.Serial = thuchi.quyen;//Serial
                        }
                    }
                    else
                    {
                        if (HisOption.SerialInvNhathuoc.VSendKyhieuQuyenHoadon == v_SendKyhieuQuyenHoadon.Default)
                        {
                            resultSend.Pattern = HisOption.SerialInvNhathuoc.TemplateNo;

                            resultSend.Serial = HisOption.SerialInvNhathuoc.SerialNo;
                        }
                        else
                        {
                            resultSend.Pattern = thuchi.khct;//Template No
                            resultSend.Serial = thuchi.quyen;//Serial
                        }
                    }

                    // The envelope is kept on the record before sending, so the OverData insert
                    // below stores exactly what was posted.
                    thuchi.jsondatahddt = resultSend.ToJsonNewtonSerialize();

                    var resultResponse = CreateResponse(V_RequestApi.importAndPublishInvoice, thuchi.jsondatahddt);

                    if (resultResponse.IsNull())
                    {
                        throw CommonMethod.LogException(new Exception(), new StackFrame().GetMethod(), new Exception("Không kết nối được với hệ thống EasyInvoice"));
                    }

                    // Any status other than 2 throws with the whole reply serialized into the
                    // message.
                    if (resultResponse.IsNotNull() && resultResponse.Status.toDecimalForce0() != 2)
                    {
                        throw CommonMethod.LogException(new Exception(), new StackFrame().GetMethod(), new Exception("Sai cấu trúc với hệ thống EasyInvoice.\n{0}".toVFormat(resultResponse.toJSonSerialize())));
                    }

                    if (resultResponse.IsNotNull()
                        && resultResponse.Status.toDecimalForce0() == 2
                        && CommonMethod.EqualsIgnoreCase(resultResponse.Message.toVString(), "OK"))
                    {
                        // Only the first entry of Data.Invoices is used for pattern, serial and
                        // number.
                        var dataFirstInvoice = resultResponse.Data.Invoices.FirstOrNew();

                        #region Nếu SQL lỗi thì chứng từ phải thât bại

                        thuchi.resulthddt = resultResponse.toJSonSerialize();
                        thuchi.synchddt = 1;
                        thuchi.ngaysynchddt = CommonHis.DateSYS;

                        thuchi.khct_hddt = dataFirstInvoice.Pattern;

                        thuchi.quyen_hddt = dataFirstInvoice.Serial;

                        // For example, No 123 becomes "0000123". Values of 7 or more digits stay
                        // as they are.
                        thuchi.sobl_hddt = dataFirstInvoice.No.toVString().PadLeft(7, '0');//Do dai 7 ki tu, toàn số, không để thêm kí tự ngoài

                        string sql = "";

                        #region SQL cập nhật chứng từ bán lẻ liên quan

                        // Default also replaces the receipt's own date, template, serial and
                        // number with the invoice's values. The other setting updates only the
                        // _hddt fields, sync state, Ikey and reply. Both match rows by soct, mabn
                        // and makb.
                        if (HisOption.VSendOK_UpdateThuchiAsPortal == v_SendOK_UpdateThuchiAsPortal.Default)
                        {
                            thuchi.ngayct = thuchi.ngaysynchddt.toDateTime(); //gộp ngayct về thuchi ngaysynchddt vì cần xác định theo chứng từ thực tế

                            thuchi.khct = thuchi.khct_hddt;

                            thuchi.quyen = thuchi.quyen_hddt;

                            thuchi.sobl = thuchi.sobl_hddt;

                            sql = thuchi.CreateSQLUpdateOfFieldsByFields(v_Compare.Not, v_Datetime.Normal, v_Coalesce.No,
                                thuchi.OfParaName(x => new { x.synchddt, x.quyen, x.sobl, x.khct, x.ngaysynchddt, x.khct_hddt, x.quyen_hddt, x.sobl_hddt, x.hddtprefixfkey, x.resulthddt }),
                                thuchi.OfParaName(x => new { x.soct, x.mabn, x.makb }));
                        }
                        else
                        {
                            sql = thuchi.CreateSQLUpdateOfFieldsByFields(v_Compare.Not, v_Datetime.Normal, v_Coalesce.No,
                                thuchi.OfParaName(x => new { x.synchddt, x.ngaysynchddt, x.khct_hddt, x.quyen_hddt, x.sobl_hddt, x.hddtprefixfkey, x.resulthddt }),
                                thuchi.OfParaName(x => new { x.soct, x.mabn, x.makb }));
                        }

                        CmdPgSQL.ExecuteSQL(sql, null);//Phải cập nhật cho chứng từ bán lẻ trước vì nó liên quan đến dữ liệu nguồn

                        #endregion

                        // The full record is then inserted into OverData. If this insert fails,
                        // the main table has already been updated and the exception still reaches
                        // the caller.
                        sql = thuchi.CreateSQLInsertAllFields();

                        OverData.ExecuteSQL(sql, null);

                        #endregion

                        return thuchi;
                    }
                }

                return null;
            }
            catch (Exception ex)
            {
                throw CommonMethod.LogException(ex, new StackFrame().GetMethod(), thuchi);
            }
        }

        /// <summary>
        /// Lay hoa don esign
        /// </summary>
        public byte[] GetInvoicePdf(thuchi thuchi)
        {
            // Resolves the receipt and reads the cached Base64 PDF from OverData's filebytespdf.
            // If the cache is empty, it fetches the PDF from the portal and stores it. It then
            // writes the local copy and returns the decoded bytes. Lookups use soct, mabn and
            // makb, and the portal request uses hddtprefixfkey as Ikey and khct_hddt as Pattern.
            try
            {
                if (thuchi.IsNull())
                    throw new Exception("Chưa xác định được thông tin chứng từ cần lấy hóa đơn thuchi NULL");

                if (thuchi.soct.IsEmpty()
                    || thuchi.makb.IsEmpty()
                    || thuchi.mabn.IsEmpty())
                {
                    // When a key field is missing, a positive Oid reloads the whole row from the
                    // main table. Without one, the method throws with the four values in bold.
                    if (thuchi.Oid > 0)
                        thuchi = CmdPgSQL.getFirstRow("SELECT * FROM current.thuchi WHERE oid = {0}".toVFormat(thuchi.Oid)).createEntityFromRow<thuchi>();
                    else
                    {
                        string infoFail = (ClsExtensionMethods.addBothfixString(thuchi.Oid.toVString(), "Oid")
                            + ClsExtensionMethods.addBothfixString(thuchi.soct.toVString(), "soct")
                            + ClsExtensionMethods.addBothfixString(thuchi.mabn.toVString(), "mabn")
                            + ClsExtensionMethods.addBothfixString(thuchi.makb.toVString(), "makb"));

                        throw new Exception("Chưa xác định được thông tin chứng từ cần lấy hóa đơn.\n{0}".toVFormat(infoFail.ToHTMLBold()));
                    }
                }

                // A reloaded row that still lacks a key falls through to return null.
                if (thuchi.soct.IsNotEmpty()
                    && thuchi.mabn.IsNotEmpty()
                    && thuchi.makb.IsNotEmpty())
                {
                    var ikey = thuchi.hddtprefixfkey;

                    // The local copy is named InvoicePdf/<Ikey>.pdf under the executable's folder.
                    var fileNameLocalFile = ClsExtensionMethods.forceCombinePath(ClsExtensionMethods.forceCombineAndCreateFolder(ClsAppRun.pathDirExeRunning, "InvoicePdf"), ikey + ".pdf");

                    var binaryFileOnDatabase = OverData.GetString(thuchi.CreateSQLSelectOfFieldsByFields(v_Compare.Not, v_Datetime.Normal, v_Coalesce.No,
                        thuchi.OfParaName(x => new { x.filebytespdf }),
                        thuchi.OfParaName(x => new { x.soct, x.mabn, x.makb })));

                    if (binaryFileOnDatabase.IsEmpty())
                    {
                        Dictionary<string, string> dicPrivate = new Dictionary<string, string>();

                        dicPrivate.Add("Ikey", ikey);
                        dicPrivate.Add("Pattern", thuchi.khct_hddt);
                        dicPrivate.Add("Option", "0");

                        var jsonData = dicPrivate.ToJsonNewtonSerialize();

                        var resultResponse = CreateResponse(V_RequestApi.getInvoicePdf, jsonData);

                        if (resultResponse.IsNull())
                        {
                            throw CommonMethod.LogException(new Exception(), new StackFrame().GetMethod(), new Exception("Không kết nối được với hệ thống EasyInvoice"));
                        }

                        if (resultResponse.Status.toDecimalForce0() == 2
                            && CommonMethod.EqualsIgnoreCase(resultResponse.Message.toVString(), "OK"))
                        {
                            // The Base64 text from the synthetic reply is stored in OverData, so
                            // later calls skip the portal.
                            thuchi.filebytespdf = resultResponse.Data.Pdfbase64;

                            OverData.ExecuteSQL(thuchi.CreateSQLUpdateOfFieldsByFields(v_Compare.Not, v_Datetime.Normal, v_Coalesce.No,
                                thuchi.OfParaName(x => new { x.filebytespdf }),
                                thuchi.OfParaName(x => new { x.soct, x.mabn, x.makb })), null);

                            binaryFileOnDatabase = thuchi.filebytespdf;
                        }
                        else
                        {
                            throw CommonMethod.LogException(new Exception(), new StackFrame().GetMethod(), new Exception("Sai cấu trúc với hệ thống EasyInvoice.\n{0}".toVFormat(resultResponse.toJSonSerialize())));
                        }
                    }

                    if (binaryFileOnDatabase.IsNotEmpty())
                    {
                        // The file is written only when absent, so an existing local copy is never
                        // refreshed.
                        if (ClsAppRun.existsFile(fileNameLocalFile).IsFasle())
                            File.WriteAllText(fileNameLocalFile, binaryFileOnDatabase);

                        return System.Convert.FromBase64String(binaryFileOnDatabase);
                    }
                }

                return null;
            }
            catch (Exception ex)
            {
                throw CommonMethod.LogException(ex, new StackFrame().GetMethod(), thuchi);
            }
        }

        /// <summary>
        /// Tải thể hiện lên máy thực và trả vế đường dẫn phục vụ hiển thị web
        /// </summary>
        public string DownloadInvHtml(thuchi thuchi)
        {
            // Follows the same steps as GetInvoicePdf, but uses the viewInvoice endpoint, the
            // fileBytes column and Data.Html. It returns the path of InvoiceHtml/<Ikey>.html
            // rather than the content, or null when a key field is still empty.
            try
            {
                if (thuchi.IsNull())
                    throw new Exception("Chưa xác định được thông tin chứng từ cần lấy hóa đơn thuchi NULL");

                if (thuchi.soct.IsEmpty()
                    || thuchi.makb.IsEmpty()
                    || thuchi.mabn.IsEmpty())
                {
                    // The same reload-or-throw rule as in GetInvoicePdf applies when soct, makb or
                    // mabn is empty.
                    if (thuchi.Oid > 0)
                        thuchi = CmdPgSQL.getFirstRow("SELECT * FROM current.thuchi WHERE oid = {0}".toVFormat(thuchi.Oid)).createEntityFromRow<thuchi>();
                    else
                    {
                        string infoFail = (ClsExtensionMethods.addBothfixString(thuchi.Oid.toVString(), "Oid")
                            + ClsExtensionMethods.addBothfixString(thuchi.soct.toVString(), "soct")
                            + ClsExtensionMethods.addBothfixString(thuchi.mabn.toVString(), "mabn")
                            + ClsExtensionMethods.addBothfixString(thuchi.makb.toVString(), "makb"));

                        throw new Exception("Chưa xác định được thông tin chứng từ cần lấy hóa đơn.\n{0}".toVFormat(infoFail.ToHTMLBold()));
                    }
                }

                if (thuchi.soct.IsNotEmpty()
                    && thuchi.mabn.IsNotEmpty()
                    && thuchi.makb.IsNotEmpty())
                {
                    var ikey = thuchi.hddtprefixfkey;

                    var fileNameLocalFile = ClsExtensionMethods.forceCombinePath(ClsExtensionMethods.forceCombineAndCreateFolder(ClsAppRun.pathDirExeRunning, "InvoiceHtml"), ikey + ".html");

                    var htmlOnDatabase = OverData.GetString(thuchi.CreateSQLSelectOfFieldsByFields(v_Compare.Not, v_Datetime.Normal, v_Coalesce.No,
                        thuchi.OfParaName(x => new { x.fileBytes }),
                        thuchi.OfParaName(x => new { x.soct, x.mabn, x.makb })));

                    if (htmlOnDatabase.IsEmpty())
                    {
                        Dictionary<string, string> dicPrivate = new Dictionary<string, string>();

                        dicPrivate.Add("Ikey", ikey);
                        dicPrivate.Add("Pattern", thuchi.khct_hddt);
                        dicPrivate.Add("Option", "0");

                        var jsonData = dicPrivate.ToJsonNewtonSerialize();

                        var resultResponse = CreateResponse(V_RequestApi.downloadInvoice, jsonData);

                        if (resultResponse.IsNull())
                        {
                            throw CommonMethod.LogException(new Exception(), new StackFrame().GetMethod(), new Exception("Không kết nối được với hệ thống EasyInvoice"));
                        }

                        if (resultResponse.Status.toDecimalForce0() == 2
                            && CommonMethod.EqualsIgnoreCase(resultResponse.Message.toVString(), "OK"))
                        {
                            // The fileBytes column holds the HTML text returned by the portal.
                            thuchi.fileBytes = resultResponse.Data.Html;

                            OverData.ExecuteSQL(thuchi.CreateSQLUpdateOfFieldsByFields(v_Compare.Not, v_Datetime.Normal, v_Coalesce.No,
                                thuchi.OfParaName(x => new { x.fileBytes }),
                                thuchi.OfParaName(x => new { x.soct, x.mabn, x.makb })), null);

                            htmlOnDatabase = thuchi.fileBytes;
                        }
                        else
                        {
                            throw CommonMethod.LogException(new Exception(), new StackFrame().GetMethod(), new Exception("Sai cấu trúc với hệ thống EasyInvoice.\n{0}".toVFormat(resultResponse.toJSonSerialize())));
                        }
                    }

                    if (htmlOnDatabase.IsNotEmpty())
                    {
                        // An existing file is kept as is, and its path is returned even if the
                        // cached HTML has changed since.
                        if (ClsAppRun.existsFile(fileNameLocalFile).IsFasle())
                            File.WriteAllText(fileNameLocalFile, htmlOnDatabase);

                        return fileNameLocalFile;
                    }
                }

                return null;
            }
            catch (Exception ex)
            {
                throw CommonMethod.LogException(ex, new StackFrame().GetMethod(), thuchi);
            }
        }

        /// <summary>
        /// Đẩy thông tin hủy hóa đơn
        /// </summary>
        public thuchi DeleteInv(thuchi thuchi)
        {
            // Cancels by Ikey, Pattern and Serial. When the reply is OK, it clears the invoice
            // fields in the main table and deletes the OverData copy. It returns null when the
            // option is off or the receipt is null, and throws on any other reply.
            try
            {
                if (HisOption.sudung != true)
                    return null;

                if (thuchi.IsNotNull())
                {
                    Dictionary<string, string> dicPrivate = new Dictionary<string, string>();

                    dicPrivate.Add("Ikey", thuchi.hddtprefixfkey);
                    dicPrivate.Add("Pattern", thuchi.khct_hddt);

                    dicPrivate.Add("Serial", thuchi.quyen_hddt);

                    var jsonData = dicPrivate.ToJsonNewtonSerialize();

                    var resultResponse = CreateResponse(V_RequestApi.cancelInvoice, jsonData);

                    if (resultResponse.IsNull())
                    {
                        throw CommonMethod.LogException(new Exception(), new StackFrame().GetMethod(), new Exception("Không kết nối được với hệ thống EasyInvoice"));
                    }

                    if (resultResponse.Status.toDecimalForce0() == 2
                        && CommonMethod.EqualsIgnoreCase(resultResponse.Message.toVString(), "OK"))
                    {
                        thuchi.synchddt = 0;
                        thuchi.khct_hddt = "";
                        thuchi.quyen_hddt = "";
                        thuchi.sobl_hddt = "";
                        thuchi.resulthddt = "";

                        thuchi.ngaysynchddt = null;

                        // Clearing the Ikey means the next CreateInv builds a new key, whose
                        // random suffix will differ.
                        thuchi.hddtprefixfkey = "";

                        string sql = "";

                        sql = thuchi.CreateSQLUpdateOfFieldsByFields(v_Compare.Not, v_Datetime.Normal, v_Coalesce.No,
                            thuchi.OfParaName(x => new { x.resulthddt, x.khct_hddt, x.quyen_hddt, x.sobl_hddt, x.synchddt, x.ngaysynchddt, x.hddtprefixfkey }),
                            thuchi.OfParaName(x => new { x.mabn, x.makb, x.soct }));

                        // The main table is updated first, then the OverData row matching soct,
                        // mabn and makb is deleted.
                        CmdPgSQL.ExecuteSQL(sql, null);

                        sql = thuchi.CreateSQLDeleteByFields(v_Compare.Not, v_Datetime.Not, v_Coalesce.No,
                            thuchi.OfParaName(x => new { x.soct, x.mabn, x.makb }));

                        OverData.ExecuteSQL(sql, null);

                        return thuchi;
                    }

                    // Reached when Status is not 2 or Message is not "OK". The portal reply goes
                    // into the message.
                    throw CommonMethod.LogException(new Exception(), new StackFrame().GetMethod(), new Exception("Sai cấu trúc với hệ thống EasyInvoice.\n{0}".toVFormat(resultResponse.toJSonSerialize())));
                }

                return null;
            }
            catch (Exception ex)
            {
                throw CommonMethod.LogException(ex, new StackFrame().GetMethod(), thuchi);
            }
        }

        #endregion
    }
}
