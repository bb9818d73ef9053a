/*
 * Issues, downloads and cancels electronic invoices for thuchi payment records by posting
 * form-encoded requests to an external invoice portal and mirroring the outcome into PostgreSQL.
 * The constructor prepares the OverData store only when the configured provider and the option's
 * sudung flag both match, and CreateInv, GetInvoicePdf and DeleteInv then rely on it. Each public
 * method builds its form body through CreateStringContent and sends it through CreateResponse. It
 * then checks for HTTP 200, parses the text reply and updates the thuchi row in the main database
 * and the copy held by OverData. Portal URL, credentials and serial templates come from the lazily
 * loaded HisOption.
 */
using PELBETOR.Adapter.Common;
using PELBETOR.ClsPostgres;
using PELBETOR.Common;
using PELBETOR.Common.Gas;
using PELBETOR.Entity;
using PELBETOR.Entity.Common;
using PELBETOR.Entity.current;
using PELBETOR.Entity.HosFees;
using PELBETOR.Entity.HosFees.Hddt;
using PELBETOR.Entity.HosFees.Hddt.Viettak;
using PELBETOR.Entity.HosFees.Hddt.NorviRa.EHis;
using PELBETOR.SQLPg;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.Http;
using static PELBETOR.Common.O2;
using static PELBETOR.Adapter.HosFees.ApiHddt;

namespace PELBETOR.Adapter.HosFees.Hddt.Viettak
{
    public class OnPortal
    {
        /// <summary>
        /// Cache for HisOption; it stays null until the first read of HisObj.OptionViettak that
        /// returns a value.
        /// </summary>
        private Option? fHisOption = null;
        public Option HisOption
        {
            get
            {
                // On first access the options are loaded and passed once through
                // RemoveSplashTNRInfoPortal; if HisObj returns null, the load is retried on every
                // later access.
                if (fHisOption.IsNull())
                {
                    fHisOption = HisObj.OptionViettak;
                    if (fHisOption.IsNotNull())
                        fHisOption.RemoveSplashTNRInfoPortal();
                }
                return fHisOption;
            }
        }

        /// <summary>
        /// Second database command object for invoice data. It is null unless both constructor
        /// conditions hold, and CreateInv, GetInvoicePdf, DeleteInv and CreateHistoryWeb all
        /// dereference it.
        /// </summary>
        public CmdPgSQLOver? OverData = null;

        public ELogin? Login { get; set; }

        public historyweb EHistoryweb = new historyweb();


        public OnPortal(ELogin login)
        {
            Login = login;

            if (HisPrivateCode.GetHddtUseBy() == v_UseHddtBy.Viettak)
            {
                if (HisOption.sudung)
                {
                    // Schema work follows. The thuchi type and its four invoice fields go to
                    // ClsDBStruc.Check, then the OID table, forced database creation and the
                    // structure checks for thuchi and historyweb run against OverData.
                    OverData = CmdOver.hddtviettak;
                    //
                    ClsDBStruc.Check(typeof(thuchi), OfParaName<thuchi>(currentObj.thuchi, x => new
                    {
                        x.synchddt,
                        x.resulthddt,
                        x.jsondatahddt,
                        x.fileBytes,
                    }));
                    ClsDBStruc.CreateOidTable(currentObj.thuchi);
                    OverData.createForceDatabase();
                    OverData.reCheckWithConn(typeof(thuchi));
                    OverData.check(typeof(historyweb));
                }
            }
        }

        /// <summary>
        /// Builds the absolute endpoint for a request type. Example: urlPortal "base/" with
        /// ImportAndPublishInv gives "base/eInvoicing/API/ImportAndPublishInv.jsp" once
        /// trimEndForce removes the trailing slash; an unlisted request type leaves the path empty
        /// and yields "base/".
        /// </summary>
        private string CreateUrlRequestApi(V_RequestApi vRequestApi)
        {
            string url = "";
            switch (vRequestApi)
            {
                case V_RequestApi.ImportAndPublishInv:
                    url = "eInvoicing/API/ImportAndPublishInv.jsp";
                    break;
                case V_RequestApi.DownloadInvPDFFkey:
                    url = "eInvoicing/API/DownloadInvPDFFkey.jsp";
                    break;
                case V_RequestApi.CancelInvoiceAction:
                    url = "eInvoicing/API/CancelInvoiceAction.jsp";
                    break;
                default:
                    break;
            }
            return "{0}/{1}".toVFormat(HisOption.urlPortal.trimEndForce("/"), url);
        }

        /// <summary>
        /// Returns the known error codes for a request type as a JSON array of strings, used only
        /// to enrich exception messages; DownloadInvPDFFkey and unlisted types contribute no
        /// entries.
        /// </summary>
        private string DescriptionError(V_RequestApi vRequestApi)
        {
            List<string> strings = new List<string>();
            switch (vRequestApi)
            {
                case V_RequestApi.ImportAndPublishInv:
                    strings.Add("ERR:-1 -> Tài khoản không đúng");
                    strings.Add("ERR:-2 -> Cấu trúc xmlInvData không đúng");
                    strings.Add("ERR:-3 -> Danh mục hàng hóa, dịch vụ không đúng");
                    strings.Add("ERR:-4 -> Lỗi không xác định");
                    strings.Add("ERR:-5 -> Hết số hóa đơn");
                    strings.Add("ERR:-6 -> Ngày xuất không hợp lệ");
                    strings.Add("ERR:-7 -> Ký hiệu không hợp lệ");
                    break;
                case V_RequestApi.DownloadInvPDFFkey:
                    break;
                case V_RequestApi.CancelInvoiceAction:
                    strings.Add("ERR:-1 -> Tài khoản không đúng");
                    strings.Add("ERR:-4 -> Lỗi không xác định");
                    strings.Add("ERR:-5 -> Xóa bỏ không thành công (hóa đơn chưa ký ..)");
                    break;
                default:
                    break;
            }
            return strings.ToJsonNewtonSerialize();
        }

        /// <summary>
        /// Records a call in the historyweb table through OverData, stamped with OverData.DATESYS;
        /// a failure is logged and rethrown, so the caller still sees the exception.
        /// </summary>
        private void CreateHistoryWeb(string inputs, string outputs, System.Reflection.MethodBase method, params object[] argParaValue)
        {
            try
            {
                var obj = new historyweb(OverData.DATESYS, inputs, outputs, method, argParaValue);
                OverData.ExecuteSQL(GenerateInsert.CreateSQLInsertAllFields(obj), null);
            }
            catch (Exception ex)
            {
                throw CommonMethod.LogException(ex, new System.Diagnostics.StackFrame().GetMethod());
            }
        }

        /// <summary>
        /// Assembles the form body: credentials first, then fields chosen by request type. Issuing
        /// sends the template and serial of the selected series, while download and cancel reuse
        /// khct_hddt, quyen_hddt and sobl_hddt, which CreateInv stores, so those two need a prior
        /// successful issue.
        /// </summary>
        private StringContent CreateStringContent(V_RequestApi requestApi, string xmlDataInvoice, thuchi thuchi)
        {
            var fieldData = new Dictionary<string, string>();
            //
            fieldData.Add("username", HisOption.userName);
            fieldData.Add("pass", HisOption.password);
            //
            SerialInv serialInv = HisOption.SerialInvVienphi;
            // A nhathuoc value of 1 picks the pharmacy series; any other value keeps the default
            // series.
            if (thuchi.nhathuoc.toDecimalForce0() == 1)
                serialInv = HisOption.SerialInvNhathuoc;

            //
            switch (requestApi)
            {
                case V_RequestApi.ImportAndPublishInv:
                    fieldData.Add("xmlInvData", xmlDataInvoice);
                    fieldData.Add("pattern", serialInv.TemplateNo);
                    fieldData.Add("serial", serialInv.SerialNo);
                    break;
                case V_RequestApi.DownloadInvPDFFkey:
                case V_RequestApi.CancelInvoiceAction:
                    fieldData.Add("pattern", thuchi.khct_hddt);
                    fieldData.Add("serial", thuchi.quyen_hddt);
                    // sobl_hddt is stored zero-padded, so it goes through toInt64 to send the bare
                    // number, e.g. "0000123" becomes "123".
                    fieldData.Add("invno", thuchi.sobl_hddt.toInt64().ToString());
                    break;
                default:
                    break;
            }

            if (fieldData.IsNotNullAndAny())
            {
                var content = new System.Func<IDictionary<string, string>, string>(
                    (dic) =>
                    {
                        string _result = "";
                        //
                        foreach (var key in dic)
                        {

                            if (_result.Length > 0)
                            {
                                _result += "&";
                            }
                            // Only values are URL-encoded; keys are fixed ASCII names. Example:
                            // username "a b" and pass "x&y" give "username=a+b&pass=x%26y".
                            _result += key.Key + "=" + System.Web.HttpUtility.UrlEncode(key.Value);
                        }
                        return _result;
                    }
                )(fieldData);

                // The UTF-8 form-urlencoded content type makes the portal read the pairs as form
                // fields.
                var stringContent = new StringContent(content, System.Text.Encoding.UTF8, "application/x-www-form-urlencoded");

                return stringContent;
            }
            else
                return new StringContent(string.Empty);
        }

        /// <summary>
        /// Sends one POST and blocks on .Result until the reply arrives. The request URL is
        /// absolute, so BaseAddress does not change the target, and the same URL is sent as the
        /// Referrer. PostAsync buffers the body by default, so callers can read Content after this
        /// HttpClient is disposed. Exceptions are logged with the arguments and rethrown.
        /// </summary>
        private HttpResponseMessage? CreateResponse(V_RequestApi vRequestApi, string xmlData, thuchi thuchi)
        {
            try
            {
                string url = CreateUrlRequestApi(vRequestApi);
                using (var httpClient = new HttpClient())
                {
                    httpClient.BaseAddress = new Uri(HisOption.urlPortal);
                    httpClient.DefaultRequestHeaders.Referrer = new Uri(url);
                    //
                    var stringContent = CreateStringContent(vRequestApi, xmlData, thuchi);
                    //
                    HttpResponseMessage result = httpClient.PostAsync(url, stringContent).Result;
                    return result;
                }
            }
            catch (Exception ex)
            {
                throw CommonMethod.LogException(ex, new System.Diagnostics.StackFrame().GetMethod(), vRequestApi, xmlData, thuchi);
            }
        }


        /// <summary>
        /// Maps a thuchi row to the Invoices object that CreateInv serializes. It holds one invoice
        /// with a single product line; price, line amount and invoice total all equal thucthu, the
        /// VAT amount is 0 and the VAT rate is that of the selected series. Returns null for a null
        /// row. The thuchi object itself is changed when payment method or address defaults are
        /// filled in.
        /// </summary>
        private Invoices? ConvertToInvoice(thuchi thuchi, v_DateCreateInvoice v_DateCreateInvoice)
        {
            try
            {
                if (thuchi.IsNull())
                    return null;
                //
                if (thuchi.hinhthucthanhtoan.IsEmpty())
                    thuchi.hinhthucthanhtoan = "TM";
                //
                if (thuchi.diachi.IsEmpty())
                {
                    // A missing address is looked up first in the patient master by mabn. If that
                    // fails, it comes from a receipt voucher row with loaixn 'xbl' that is not
                    // deleted and is paid, matched on the same patient and makb. A value that is
                    // found is written back to thuchi, keyed by nine identifying fields, so later
                    // calls skip the lookup.
                    thuchi.diachi = CmdPgSQL.GetString($"SELECT diachi FROM current.dmbenhnhan WHERE mabn={thuchi.mabn.toPgVAR()}");
                    if (thuchi.diachi.IsEmpty())
                    {
                        thuchi.diachi = CmdPgSQL.GetString($"SELECT diachibl FROM current.chungtu WHERE mabn={thuchi.mabn.toPgVAR()} AND makh={thuchi.makb.toPgVAR()} AND loaixn='xbl' AND xoa=0 AND dathu=1;");
                    }
                    //
                    if (thuchi.diachi.IsNotEmpty())
                        CmdPgSQL.ExecuteSQL(GenerateUpdate.CreateSQLUpdateOfFieldsByFields(thuchi, OfParaName<thuchi>(thuchi, x => new { x.diachi }), OfParaName<thuchi>(thuchi, x => new { x.mabn, x.soct, x.makb, x.noitru, x.xoa, x.sobl, x.quyen, x.khct, x.loai })));
                }
                Invoices invoices = new Invoices();
                invoices.Inv = new Inv();
                // Text fields pass through AddCDDATAIfNotExistAndNeeds before XML serialization,
                // and blank custom fields are sent as a single space rather than as empty text.
                invoices.Inv.Invoice = new Invoice()
                {
                    CusName = thuchi.nguoigiao.AddCDDATAIfNotExistAndNeeds(),
                    Buyer = thuchi.tendonvibn.AddCDDATAIfNotExistAndNeeds(),

                    EmailDeliver = " ".AddCDDATAIfNotExistAndNeeds(),
                    CusAddress = thuchi.diachi.AddCDDATAIfNotExistAndNeeds(),
                    CusBankNo = thuchi.taikhoanthue.AddCDDATAIfNotExistAndNeeds(),
                    CusTaxCode = thuchi.masothue.AddCDDATAIfNotExistAndNeeds(),
                    PaymentMethod = thuchi.hinhthucthanhtoan.AddCDDATAIfNotExistAndNeeds(),
                    ExchangeRate = "1",
                    Amount = thuchi.thucthu,
                    VATAmount = 0,
                    AmountInWords = thuchi.thucthu.ToStringNumberVNWithRound(),
                    Total = thuchi.thucthu,
                    VATRate = (thuchi.nhathuoc.toDecimalForce0() == 0 ? HisOption.SerialInvVienphi.VATRate : HisOption.SerialInvNhathuoc.VATRate),
                    CusField1 = " ".AddCDDATAIfNotExistAndNeeds(),
                    CusField2 = " ".AddCDDATAIfNotExistAndNeeds(),
                    CusField3 = " ".AddCDDATAIfNotExistAndNeeds(),
                    CusField4 = " ".AddCDDATAIfNotExistAndNeeds(),
                    CusField5 = " ".AddCDDATAIfNotExistAndNeeds(),
                    ForeignCurrency = "VND".AddCDDATAIfNotExistAndNeeds()
                };
                // ByDateSYS dates the invoice with the database's current date, and any other
                // choice uses the voucher date ngayct; both are formatted dd/MM/yyyy.
                if (v_DateCreateInvoice == ApiHddt.v_DateCreateInvoice.ByDateSYS)
                    invoices.Inv.Invoice.ArisingDate = CmdPgSQL.DATESYS.toStringChuan("dd/MM/yyyy");
                else
                    invoices.Inv.Invoice.ArisingDate = thuchi.ngayct.toStringChuan("dd/MM/yyyy");
                //
                invoices.Inv.Invoice.Products = new Products();
                invoices.Inv.Invoice.Products.Product = new System.Collections.Generic.List<Product>();
                // ProdCode is a new random three-character string on every call, so the same
                // voucher converted twice gets different product codes; the product name is the
                // voucher reason lydo.
                invoices.Inv.Invoice.Products.Product.Add(new Product()
                {
                    ProdCode = ClsExtensionMethods.RandomString(3).AddCDDATAIfNotExistAndNeeds(),
                    ProdName = thuchi.lydo.AddCDDATAIfNotExistAndNeeds(),
                    ProdUnit = "Lần".AddCDDATAIfNotExistAndNeeds(),
                    ProdQuantity = "01",
                    ProdPrice = thuchi.thucthu,
                    ProdVat = (thuchi.nhathuoc.toDecimalForce0() == 0 ? HisOption.SerialInvVienphi.VATRate : HisOption.SerialInvNhathuoc.VATRate),
                    DiscountAmount = decimal.Zero,
                    Amount = thuchi.thucthu,
                    ProdField1 = "",
                    ProdField2 = "",
                });

                //
                return invoices;
            }
            catch (Exception ex)
            {
                throw CommonMethod.LogException(ex, new System.Diagnostics.StackFrame().GetMethod(), thuchi);
            }
        }

        /// <summary>
        /// Issues an invoice for one voucher. Returns null when the option is disabled or thuchi is
        /// null. On success it fills the *_hddt fields, updates the main thuchi row keyed by soct,
        /// mabn and makb, inserts a full copy into OverData and returns the same object. A non-200
        /// reply or an unrecognized body throws.
        /// </summary>
        public thuchi? CreateInv(thuchi thuchi, v_DateCreateInvoice v_DateCreateInvoice)
        {
            try
            {
                if (!HisOption.sudung)
                    return null;
                //
                if (thuchi.IsNotNull())
                {
                    // The serialized XML is kept in jsondatahddt and is the same text sent as the
                    // xmlInvData form field.
                    var invoices = ConvertToInvoice(thuchi, v_DateCreateInvoice);

                    //
                    thuchi.jsondatahddt = invoices.toSerializeXmlBHXH();

                    var response = CreateResponse(V_RequestApi.ImportAndPublishInv, thuchi.jsondatahddt, thuchi);
                    // A null or non-200 response throws a connection error before the body is
                    // read; the outer catch then passes it to LogException again with thuchi.
                    if (response.IsNull() || (response.IsNotNull() && !response.StatusCode.Equals(System.Net.HttpStatusCode.OK)))
                    {
                        throw CommonMethod.LogException(new Exception(), new System.Diagnostics.StackFrame().GetMethod(), new Exception("Không kết nối được với hệ thống Viettak"));
                    }

                    string result = response.Content.ReadAsStringAsync().Result;
                    // A reply counts as success only if it contains "OK" in any case and also an
                    // underscore, which the number extraction below depends on.
                    if (CommonMethod.ContainsIgnoreCase(result, "OK") && result.Contains("_"))
                    {
                        // The series choice mirrors CreateStringContent, so the stored template
                        // and serial match the ones that were sent.
                        SerialInv serialInv = HisOption.SerialInvVienphi;
                        if (thuchi.nhathuoc.toDecimalForce0() == 1)
                            serialInv = HisOption.SerialInvNhathuoc;
                        //
                        thuchi.resulthddt = result;
                        thuchi.synchddt = 1;
                        thuchi.ngaysynchddt = CommonHis.DateSYS;
                        thuchi.khct_hddt = serialInv.TemplateNo;
                        thuchi.quyen_hddt = serialInv.SerialNo;
                        //
                        var resultResponse = result.getStringBetweenFristWithStartEndString("{", "}").ToJsonNewtonDeSerialize<ResultResponse>();
                        //
                        var items = resultResponse.result.split("_");
                        // The invoice number is the last underscore-separated piece of the JSON
                        // result field, padded to seven digits. Example: result "x_y_123" gives
                        // items [x, y, 123] and sobl_hddt "0000123"; a piece longer than seven
                        // digits is kept whole.
                        thuchi.sobl_hddt = items[items.Length - 1].toInt64().toVString().PadLeft(7, '0');
                        //
                        string query = "";
                        //
                        if (HisOption.VSendOK_UpdateThuchiAsPortal == v_SendOK_UpdateThuchiAsPortal.UpdateFieldKHCTQuyenSOBLAndSendResult)
                        {
                            // In this mode the portal numbering and sync date are copied onto the
                            // voucher's own fields, and khct, quyen and sobl join the update. The
                            // else branch changes only the invoice fields.
                            thuchi.ngayct = thuchi.ngaysynchddt.toDateTime();
                            thuchi.khct = thuchi.khct_hddt;
                            thuchi.quyen = thuchi.quyen_hddt;
                            thuchi.sobl = thuchi.sobl_hddt;
                            //
                            query = GenerateUpdate.CreateSQLUpdateOfFieldsByFields(
                                thuchi,
                                OfParaName<thuchi>(thuchi, x => new { x.synchddt, x.quyen, x.sobl, x.khct, x.ngaysynchddt, x.khct_hddt, x.quyen_hddt, x.sobl_hddt, x.hddtprefixfkey }),
                                OfParaName<thuchi>(thuchi, x => new { x.soct, x.mabn, x.makb }));
                        }
                        else
                        {
                            query = GenerateUpdate.CreateSQLUpdateOfFieldsByFields(
                                thuchi,
                                OfParaName<thuchi>(thuchi, x => new { x.synchddt, x.ngaysynchddt, x.khct_hddt, x.quyen_hddt, x.sobl_hddt, x.hddtprefixfkey }),
                                OfParaName<thuchi>(thuchi, x => new { x.soct, x.mabn, x.makb }));
                        }
                        // The main row receives only the listed fields; resulthddt and
                        // jsondatahddt reach storage only through the full-row insert into
                        // OverData that follows.
                        CmdPgSQL.ExecuteSQL(query);

                        // 
                        OverData.ExecuteSQL(GenerateInsert.CreateSQLInsertAllFields(thuchi), null);

                        return thuchi;
                    }
                    else
                        throw CommonMethod.LogException(new Exception(), new System.Diagnostics.StackFrame().GetMethod(), new Exception("Sai cấu trúc với Viettak." + result + ". Mô tả lỗi:" + DescriptionError(V_RequestApi.ImportAndPublishInv)));
                }
            }
            catch (Exception ex)
            {
                throw CommonMethod.LogException(ex, new System.Diagnostics.StackFrame().GetMethod(), thuchi);
            }
            // Reached only when the option is enabled but thuchi is null.
            return null;
        }

        /// <summary>
        /// Returns the invoice PDF bytes for a voucher. It prefers the base64 text cached in
        /// OverData's filebytespdf and downloads from the portal only when that is empty. A voucher
        /// missing soct, makb or mabn is reloaded by Oid; without an Oid the method throws, listing
        /// the four key values. The base64 text is also written to a file under an InvoicePdf
        /// folder beside the executable if that file does not exist yet.
        /// </summary>
        public byte[] GetInvoicePdf(thuchi thuchi)
        {
            try
            {
                if (thuchi.IsNull())
                    throw new Exception("Chưa xác định được thông tin chứng từ cần lấy hóa đơn thuchi NULL");
                //
                if (thuchi.soct.IsEmpty() || thuchi.makb.IsEmpty() || thuchi.mabn.IsEmpty())
                {
                    // Reloading by Oid replaces the caller's object; if the reloaded row still
                    // lacks a key field, the method returns null.
                    if (thuchi.Oid > 0)
                        thuchi = CmdPgSQL.getFirstRow("SELECT * FROM current.thuchi WHERE oid = {0}".toVFormat(thuchi.Oid)).createEntityFromRow<thuchi>();
                    else
                    {
                        string s = thuchi.Oid.toVString().addBothfixString("Oid") + thuchi.soct.toVString().addBothfixString("soct") + thuchi.mabn.toVString().addBothfixString("mabn") + thuchi.makb.toVString().addBothfixString("makb");
                        throw new Exception("Chưa xác định được thông tin chứng từ cần lấy hóa đơn.\n{0}".toVFormat(s.ToHTMLBold()));
                    }
                }
                //
                if (thuchi.soct.IsNotEmpty() && thuchi.mabn.IsNotEmpty() && thuchi.makb.IsNotEmpty())
                {
                    //
                    string fileName = ClsExtensionMethods.forceCombinePath(ClsExtensionMethods.forceCombineAndCreateFolder(ClsAppRun.pathDirExeRunning, "InvoicePdf"), (thuchi.soct + thuchi.mabn + thuchi.makb).RemoveSpecialCharacters() + ".pdf");
                    //
                    string pdfBase64 = OverData.GetString(GenerateSelect.CreateSQLSelectOfFieldsByFields(thuchi, filedsPara: OfParaName<thuchi>(thuchi, x => new { x.filebytespdf }), whereFields: OfParaName<thuchi>(thuchi, x => new { x.soct, x.mabn, x.makb })));
                    //
                    if (pdfBase64.IsEmpty())
                    {
                        // The download request carries pattern, serial and number from the *_hddt
                        // fields, so the voucher must have been issued first.
                        var response = CreateResponse(V_RequestApi.DownloadInvPDFFkey, "", thuchi);
                        if (response.IsNull() || (response.IsNotNull() && !response.StatusCode.Equals(System.Net.HttpStatusCode.OK)))
                        {
                            throw CommonMethod.LogException(new Exception(), new System.Diagnostics.StackFrame().GetMethod(), new Exception("Không kết nối được với hệ thống Viettak"));
                        }
                        //
                        string result = response.Content.ReadAsStringAsync().Result;
                        //
                        string pdfBase64New = "";
                        // The JSON between the first pair of braces holds the result field; its
                        // "PDF:" prefix is removed in any case, leaving plain base64.
                        if (result.IsNotEmpty() && CommonMethod.ContainsIgnoreCaseByAnd(result, "{", "}"))
                        {
                            var resultResponse = result.getStringBetweenFristWithStartEndString("{", "}").ToJsonNewtonDeSerialize<ResultResponse>();
                            pdfBase64New = CommonMethod.ReplaceIgnoreCase(resultResponse.result, "PDF:", "");
                        }

                        //
                        if (pdfBase64New.IsNotEmpty())
                        {
                            // The downloaded text is cached in OverData keyed by soct, mabn and
                            // makb, so later calls skip the portal.
                            thuchi.filebytespdf = pdfBase64New;
                            OverData.ExecuteSQL(GenerateUpdate.CreateSQLUpdateOfFieldsByFields(thuchi, OfParaName<thuchi>(thuchi, x => new { x.filebytespdf }), OfParaName<thuchi>(thuchi, x => new { x.soct, x.mabn, x.makb })), null);
                            //
                            pdfBase64 = thuchi.filebytespdf;
                        }
                        else
                        {
                            throw CommonMethod.LogException(new Exception(), new System.Diagnostics.StackFrame().GetMethod(), new Exception("Sai cấu trúc với hệ thống EasyInvoice.\n{0}".toVFormat(result)));
                        }
                    }

                    //
                    if (pdfBase64.IsNotEmpty())
                    {
                        // An existing file with the same name is not overwritten, so the disk copy
                        // keeps whatever was written first.
                        if (ClsAppRun.existsFile(fileName).IsFasle())
                            System.IO.File.WriteAllText(fileName, pdfBase64);
                        //
                        var pdfBytes = Convert.FromBase64String(pdfBase64);
                        return pdfBytes;
                    }
                }
            }
            catch (Exception ex)
            {
                throw CommonMethod.LogException(ex, new System.Diagnostics.StackFrame().GetMethod(), thuchi);
            }
            return null;
        }

        /// <summary>
        /// Cancels an issued invoice at the portal using the stored *_hddt fields. On a reply
        /// containing "OK" in any case, it clears the invoice fields on the object and the main
        /// thuchi row and deletes the OverData copy keyed by soct, mabn and makb. It then returns
        /// the object. Any other reply throws with the cancel error codes. Returns null when the
        /// option is disabled or thuchi is null.
        /// </summary>
        public thuchi? DeleteInv(thuchi thuchi)
        {
            try
            {
                if (!HisOption.sudung)
                    return null;
                //
                if (thuchi.IsNotNull())
                {
                    var response = CreateResponse(V_RequestApi.CancelInvoiceAction, "", thuchi);
                    if (response.IsNull() || (response.IsNotNull() && !response.StatusCode.Equals(System.Net.HttpStatusCode.OK)))
                    {
                        throw CommonMethod.LogException(new Exception(), new System.Diagnostics.StackFrame().GetMethod(), new Exception("Không kết nối được với hệ thống Viettak"));
                    }

                    string result = response.Content.ReadAsStringAsync().Result;

                    // Unlike CreateInv, no underscore is required here: any reply containing "OK"
                    // counts as success.
                    if (CommonMethod.ContainsIgnoreCase(result, "OK"))
                    {
                        //
                        thuchi.synchddt = 0;
                        thuchi.khct_hddt = "";
                        thuchi.quyen_hddt = "";
                        thuchi.sobl_hddt = "";
                        thuchi.resulthddt = "";
                        //
                        thuchi.ngaysynchddt = null;
                        thuchi.hddtprefixfkey = "";
                        //
                        string s = "";
                        s = GenerateUpdate.CreateSQLUpdateOfFieldsByFields(
                            thuchi,
                            OfParaName<thuchi>(thuchi, x => new { x.resulthddt, x.khct_hddt, x.quyen_hddt, x.sobl_hddt, x.synchddt, x.ngaysynchddt, x.hddtprefixfkey }),
                            OfParaName<thuchi>(thuchi, x => new { x.mabn, x.makb, x.soct }));
                        CmdPgSQL.ExecuteSQL(s, null);
                        //
                        s = GenerateDelete.CreateSQLDeleteByFields(thuchi, OfParaName<thuchi>(thuchi, x => new { x.soct, x.mabn, x.makb }));
                        // Deleting the OverData row also drops its cached filebytespdf, so
                        // GetInvoicePdf downloads again for an invoice issued later under the same
                        // keys.
                        OverData.ExecuteSQL(s, null);
                        //
                        return thuchi;
                    }
                    else
                        throw CommonMethod.LogException(new Exception(), new System.Diagnostics.StackFrame().GetMethod(), new Exception("Sai cấu trúc với Viettak." + result + ". Mô tả lỗi:" + DescriptionError(V_RequestApi.CancelInvoiceAction)));
                }
            }
            catch (Exception ex)
            {
                throw CommonMethod.LogException(ex, new System.Diagnostics.StackFrame().GetMethod(), thuchi);
            }
            return null;
        }
    }
}
