/*
 * Builds electronic invoices from thuchi records, sends them to an e-invoice web portal over HTTP
 * with Basic authentication, and keeps the thuchi table and a separate history database in step
 * with the portal's answers. Settings come lazily from a stored JSON option. ConvertToInvoice
 * turns one thuchi into the portal's invoice object. CreateInvoice or CreateInv serialize it, send
 * it through CreateResponse, then write the returned series and number back and copy the record
 * into the OverData database. DeleteInvoice or DeleteInv cancel an issued invoice with a
 * form-encoded request and undo those writes, and GetInvoicePdf fetches and caches the printable
 * file. Create and cancel calls leave historyweb rows through CreateHistoryWeb, which LoadHistory
 * reads back; the constructor must run first so Login is set and the needed columns and tables
 * exist.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Text;
using PELBETOR.Common.Gas;
using PELBETOR.Common;
using System.Net.Http;
using System.Collections;
using PELBETOR.Entity.Common;
using System.Net;
using System.Net.Http.Headers;
using PELBETOR.Entity;
using System.Data;
using PELBETOR.Entity.current;

namespace PELBETOR.Adapter.HosFees.Hddt.Viettel
{
    public class AOnPortal
    {
        #region Khai báo hóa đơn
        /// <summary>
        /// Loaded on first read from the coderun value hddt_viettel_option, deserialized as JSON,
        /// then passed through RemoveSplashTNRInfoPortal, and cached in fHisOption for the life of
        /// this instance. If deserialization yields null nothing is cached, so every later read
        /// repeats the lookup. Nearly every member reads it, the constructor included, so a bad
        /// option surfaces on the first call.
        /// </summary>
        public Entity.HosFees.Hddt.NorviRa.EHis.Option HisOption
        {
            get
            {
                if (fHisOption.IsNull())
                {
                    fHisOption = Common.coderun.getCode(Common.coderun.v_coderun.hddt_viettel_option).ToJsonNewtonDeSerialize<Entity.HosFees.Hddt.NorviRa.EHis.Option>();
                    if (fHisOption.IsNotNull()) fHisOption.RemoveSplashTNRInfoPortal();
                }
                return fHisOption;
            }
        }
        /// <summary>
        /// Assigned only by the constructor, and only in portal mode. ConvertToInvoice reads it
        /// when the option is SendCurrentUserName, and LoadHistory reads its report period, so both
        /// need it to be non-null.
        /// </summary>
        public ELogin Login = null;
        private Entity.HosFees.Hddt.NorviRa.EHis.Option fHisOption = null;
        /// <summary>
        /// Connection to the separate database that holds historyweb rows and full copies of
        /// invoiced thuchi records. It is the same object that later code reaches directly as
        /// ClsPostgres.CmdOver.hddtviettel.
        /// </summary>
        public ClsPostgres.CmdPgSQLOver OverData = ClsPostgres.CmdOver.hddtviettel;
        /// <summary>
        /// Empty instance, used by LoadHistory only to derive the table name and the datesys column
        /// name.
        /// </summary>
        public Entity.HosFees.Hddt.NorviRa.EHis.historyweb EHistoryweb = new Entity.HosFees.Hddt.NorviRa.EHis.historyweb();
        #endregion

        #region Khai bao webservice
        /// <summary>
        /// Each value maps to one portal path in CreateUrl. This class sends only createInvoice
        /// (through CreateResponse), cancelTransactionInvoice (DeleteInvoice) and
        /// createExchangeInvoiceFile (GetInvoicePdf).
        /// </summary>
        public enum v_MethodWS
        {
            createInvoice = 0, getInvoiceFile = 1, getInvoiceFilePortal = 2, updatePaymentStatus = 3, createExchangeInvoiceFile = 4, cancelTransactionInvoice = 5,
            getInvoiceLink = 6, createExchangeInvoice = 7
        }
        /// <summary>
        /// Empty until AuthCode first builds the credential.
        /// </summary>
        private string fAuthCode = "";
        /// <summary>
        /// Basic credential: "userName:password" as ASCII bytes, then Base64. For example, user "u"
        /// and password "p" give "u:p", which encodes to "dTpw". It is built once and cached, so
        /// later changes to the option are not seen by this instance. ASCII encoding turns any
        /// non-ASCII character into '?' before encoding.
        /// </summary>
        private string AuthCode
        {
            get
            {
                if (fAuthCode.IsEmpty()) fAuthCode = Convert.ToBase64String(Encoding.ASCII.GetBytes(string.Format("{0}:{1}", HisOption.userName, HisOption.password)));
                return fAuthCode;
            }
        }
        /// <summary>
        /// Result is "{urlPortal}/InvoiceAPI/{path}". Only createInvoice also appends the tax code,
        /// giving ".../InvoiceAPI/InvoiceWS/createInvoice/{msthue}". A value without a case leaves
        /// the path empty, which yields a URL ending in "/InvoiceAPI/".
        /// </summary>
        private string CreateUrl(v_MethodWS vMethod)
        {
            string method = "";
            switch (vMethod)
            {
                case v_MethodWS.createInvoice: method = "InvoiceWS/createInvoice/{0}".toVFormat(HisOption.msthue); break;
                case v_MethodWS.getInvoiceFile: method = "InvoiceUtilsWS/getInvoiceFile"; break;
                case v_MethodWS.getInvoiceFilePortal: method = "InvoiceUtilsWS/getInvoiceFilePortal"; break;
                case v_MethodWS.updatePaymentStatus: method = "InvoiceWS/updatePaymentStatus"; break;
                case v_MethodWS.createExchangeInvoiceFile: method = "InvoiceWS/createExchangeInvoiceFile"; break;
                case v_MethodWS.createExchangeInvoice: method = "InvoiceWS/createExchangeInvoice"; break;
                case v_MethodWS.cancelTransactionInvoice: method = "InvoiceWS/cancelTransactionInvoice"; break;
                case v_MethodWS.getInvoiceLink: method = "InvoiceUtilsWS/getInvoiceLink"; break;
                default:
                    break;
            }
            return "{0}/InvoiceAPI/{1}".toVFormat(HisOption.urlPortal, method);
        }
        /// <summary>
        /// Inserts one historyweb row stamped with OverData.DATESYS and holding the request text,
        /// the response or error text, the calling method and any extra arguments. An insert error
        /// is logged and rethrown, so a failing history write also fails the portal operation that
        /// called it.
        /// </summary>
        private void CreateHistoryWeb(string inputs, string outputs, System.Reflection.MethodBase method, params object[] argParaValue)
        {
            try
            {
                // The historyweb constructor receives the call site and argument values as they
                // are; this method only builds the row and inserts every field.
                Entity.HosFees.Hddt.NorviRa.EHis.historyweb ehisweb = new Entity.HosFees.Hddt.NorviRa.EHis.historyweb(OverData.DATESYS, inputs, outputs, method, argParaValue);
                OverData.ExecuteSQL(SQLPg.GenerateInsert.CreateSQLInsertAllFields(ehisweb), null);
            }
            catch (Exception ex)
            {
                throw CommonMethod.LogException(ex, new System.Diagnostics.StackFrame().GetMethod());
            }
        }

        /// <summary>
        /// Sends one POST for the given method and returns the raw response; status codes are not
        /// checked here. The HttpClient is disposed on return, yet the caller can still read the
        /// body, because PostAsync by default finishes reading the content into memory before its
        /// task completes. Any error is logged together with the method and payload, then rethrown.
        /// </summary>
        private HttpResponseMessage CreateResponse(v_MethodWS vMethod, string jsonData)
        {
            try
            {
                using (var client = new HttpClient())
                {
                    // CreateUrl already returns a full address built from the same urlPortal, so
                    // the base address is not used to combine paths. new Uri still throws here if
                    // urlPortal is not an absolute URI.
                    client.BaseAddress = new Uri(HisOption.urlPortal);
                    client.DefaultRequestHeaders.Accept.Clear();
                    client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                    // Raises the response buffer limit to this many bytes so that large file
                    // responses are not cut off by the default limit.
                    client.MaxResponseContentBufferSize = 2000005000;
                    client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", AuthCode);

                    var mediaType = "application/json";
                    // The cancel endpoint takes a form body, so the content type is switched for
                    // it; every other method here posts JSON.
                    if (vMethod == v_MethodWS.cancelTransactionInvoice) mediaType = "application/x-www-form-urlencoded";
                    var content = new StringContent(jsonData, Encoding.UTF8, mediaType);
                    var requestUrl = CreateUrl(vMethod);
                    // Blocks on the async call. Network errors surface as an AggregateException
                    // and reach the catch below.
                    HttpResponseMessage result = client.PostAsync(requestUrl, content).Result;
                    return result;
                }
            }
            catch (Exception ex)
            {
                throw CommonMethod.LogException(ex, new System.Diagnostics.StackFrame().GetMethod(), vMethod, jsonData);
            }
        }
        #endregion

        #region Hàm cơ bản
        /// <summary>
        /// Backing field for dicLyDoThu, filled on first read.
        /// </summary>
        Dictionary<string, string> m_dicLyDoThu = null;
        /// <summary>
        /// Maps short reason codes to their printed labels. The Add calls go through the property
        /// itself; that works only because m_dicLyDoThu is assigned first, so the getter returns
        /// the same instance instead of recursing. A duplicate key would make Add throw while the
        /// map is being built.
        /// </summary>
        private Dictionary<string, string> dicLyDoThu
        {
            get
            {
                if (m_dicLyDoThu.IsNull())
                {
                    m_dicLyDoThu = new Dictionary<string, string>();
                    dicLyDoThu.Add("KB", @"Công khám");
                    dicLyDoThu.Add("SO", @"Sổ khám bệnh");
                    dicLyDoThu.Add("XN", @"Xét nghiệm");
                    dicLyDoThu.Add("HA", @"Chẩn đoán hình ảnh");
                    dicLyDoThu.Add("HA1", @"CĐHA");
                    dicLyDoThu.Add("SA", @"Siêu âm");
                    dicLyDoThu.Add("NS1", @"Nọi soi");
                    dicLyDoThu.Add("XQ", @"X-Quang");
                    dicLyDoThu.Add("DT", @"Điện tim");
                    dicLyDoThu.Add("DN", @"Điện não");
                    dicLyDoThu.Add("NS2", @"Nọi soi TMH");
                    dicLyDoThu.Add("CCT", @"Chụp CT");
                    dicLyDoThu.Add("MRI", @"Chụp MRI");
                    dicLyDoThu.Add("CN", @"Thăm dò chức năng");
                    dicLyDoThu.Add("PT", @"Phẫu thuật");
                    dicLyDoThu.Add("TT", @"Thủ thuật");
                    dicLyDoThu.Add("CV", @"Chuyển viện");
                    dicLyDoThu.Add("CV2", @"Chuyển viện");
                    dicLyDoThu.Add("DV", @"Dịch vụ");
                    dicLyDoThu.Add("GB", @"Giường bệnh");
                    dicLyDoThu.Add("MU", @"Máu & chế phẩm");
                    dicLyDoThu.Add("THUOC", @"Thuốc&VTYT");
                }
                return m_dicLyDoThu;
            }
        }

        /// <summary>
        /// Backing field for lstLyDoDefault, filled on first read.
        /// </summary>
        List<Entity.HosFees.InvoiceLyDo> m_lstLyDoDefault = null;
        /// <summary>
        /// Known receipt reasons. stt sets their print order, diengiai_viettat_1 holds the code and
        /// diengiai_viettat_2 the label. CreateItemLyDo matches on either code or label and keeps
        /// the first match in list order. The two XQKTS rows therefore always resolve to the first
        /// label, and the three stt 8 entries share one sort position.
        /// </summary>
        private List<Entity.HosFees.InvoiceLyDo> lstLyDoDefault
        {
            get
            {
                if (m_lstLyDoDefault.IsNull())
                {
                    m_lstLyDoDefault = new List<Entity.HosFees.InvoiceLyDo>();
                    m_lstLyDoDefault.Add(new Entity.HosFees.InvoiceLyDo() { stt = 1, diengiai = "", diengiai_viettat_1 = "KB", diengiai_viettat_2 = @"Công khám" });
                    m_lstLyDoDefault.Add(new Entity.HosFees.InvoiceLyDo() { stt = 2, diengiai = "", diengiai_viettat_1 = "SO", diengiai_viettat_2 = @"Sổ khám bệnh" });
                    m_lstLyDoDefault.Add(new Entity.HosFees.InvoiceLyDo() { stt = 3, diengiai = "", diengiai_viettat_1 = "XN", diengiai_viettat_2 = @"Xét nghiệm" });
                    m_lstLyDoDefault.Add(new Entity.HosFees.InvoiceLyDo() { stt = 4, diengiai = "", diengiai_viettat_1 = "HA", diengiai_viettat_2 = @"Chẩn đoán hình ảnh" });
                    m_lstLyDoDefault.Add(new Entity.HosFees.InvoiceLyDo() { stt = 5, diengiai = "", diengiai_viettat_1 = "HA1", diengiai_viettat_2 = @"CĐHA" });
                    m_lstLyDoDefault.Add(new Entity.HosFees.InvoiceLyDo() { stt = 6, diengiai = "", diengiai_viettat_1 = "SA", diengiai_viettat_2 = @"Siêu âm" });
                    m_lstLyDoDefault.Add(new Entity.HosFees.InvoiceLyDo() { stt = 7, diengiai = "", diengiai_viettat_1 = "NS1", diengiai_viettat_2 = @"Nọi soi" });
                    m_lstLyDoDefault.Add(new Entity.HosFees.InvoiceLyDo() { stt = 8, diengiai = "", diengiai_viettat_1 = "XQ", diengiai_viettat_2 = @"X-Quang" });
                    m_lstLyDoDefault.Add(new Entity.HosFees.InvoiceLyDo() { stt = 8, diengiai = "", diengiai_viettat_1 = "XQKTS", diengiai_viettat_2 = @"X-Quang kỹ thuật số" });
                    m_lstLyDoDefault.Add(new Entity.HosFees.InvoiceLyDo() { stt = 8, diengiai = "", diengiai_viettat_1 = "XQKTS", diengiai_viettat_2 = @"X-QuangKTS" });
                    m_lstLyDoDefault.Add(new Entity.HosFees.InvoiceLyDo() { stt = 9, diengiai = "", diengiai_viettat_1 = "DT", diengiai_viettat_2 = @"Điện tim" });
                    m_lstLyDoDefault.Add(new Entity.HosFees.InvoiceLyDo() { stt = 10, diengiai = "", diengiai_viettat_1 = "DN", diengiai_viettat_2 = @"Điện não" });
                    m_lstLyDoDefault.Add(new Entity.HosFees.InvoiceLyDo() { stt = 11, diengiai = "", diengiai_viettat_1 = "NS2", diengiai_viettat_2 = @"Nọi soi TMH" });
                    m_lstLyDoDefault.Add(new Entity.HosFees.InvoiceLyDo() { stt = 12, diengiai = "", diengiai_viettat_1 = "CCT", diengiai_viettat_2 = @"Chụp CT" });
                    m_lstLyDoDefault.Add(new Entity.HosFees.InvoiceLyDo() { stt = 13, diengiai = "", diengiai_viettat_1 = "MRI", diengiai_viettat_2 = @"Chụp MRI" });
                    m_lstLyDoDefault.Add(new Entity.HosFees.InvoiceLyDo() { stt = 14, diengiai = "", diengiai_viettat_1 = "CN", diengiai_viettat_2 = @"Thăm dò chức năng" });
                    m_lstLyDoDefault.Add(new Entity.HosFees.InvoiceLyDo() { stt = 15, diengiai = "", diengiai_viettat_1 = "PT", diengiai_viettat_2 = @"Phẫu thuật" });
                    m_lstLyDoDefault.Add(new Entity.HosFees.InvoiceLyDo() { stt = 16, diengiai = "", diengiai_viettat_1 = "TT", diengiai_viettat_2 = @"Thủ thuật" });
                    m_lstLyDoDefault.Add(new Entity.HosFees.InvoiceLyDo() { stt = 17, diengiai = "", diengiai_viettat_1 = "CV", diengiai_viettat_2 = @"Chuyển viện" });
                    m_lstLyDoDefault.Add(new Entity.HosFees.InvoiceLyDo() { stt = 18, diengiai = "", diengiai_viettat_1 = "CV2", diengiai_viettat_2 = @"Chuyển viện2" });
                    m_lstLyDoDefault.Add(new Entity.HosFees.InvoiceLyDo() { stt = 19, diengiai = "", diengiai_viettat_1 = "DV", diengiai_viettat_2 = @"Dịch vụ" });
                    m_lstLyDoDefault.Add(new Entity.HosFees.InvoiceLyDo() { stt = 20, diengiai = "", diengiai_viettat_1 = "GB", diengiai_viettat_2 = @"Giường bệnh" });
                    m_lstLyDoDefault.Add(new Entity.HosFees.InvoiceLyDo() { stt = 21, diengiai = "", diengiai_viettat_1 = "MU", diengiai_viettat_2 = @"Máu & chế phẩm" });
                    m_lstLyDoDefault.Add(new Entity.HosFees.InvoiceLyDo() { stt = 22, diengiai = "", diengiai_viettat_1 = "THUOC", diengiai_viettat_2 = @"Thuốc&VTYT" });
                }
                return m_lstLyDoDefault;
            }
        }

        /// <summary>
        /// Turns one "name:amount" fragment into an invoice reason line. For example, "KB:30000"
        /// matches the first default entry and gives stt 1, diengiai "Công khám" and dongia =
        /// thanhtien = 30000. A fragment with no ':' or an empty input returns null, and the caller
        /// then skips it.
        /// </summary>
        private Entity.HosFees.InvoiceLyDo CreateItemLyDo(string sLyDo)
        {
            if (sLyDo.IsNotEmpty() && sLyDo.forceContains(":"))
            {
                // Only the first two pieces are used. In "A:1:2" the amount is "1" and the rest is
                // ignored.
                var arrData = sLyDo.split(":");
                string sNameLyDo = arrData[0];
                // The amount goes through the project's toDecimal helper; a non-numeric amount
                // follows that helper's rules.
                decimal sSoTien = arrData[1].toDecimal();

                // A fragment may name a reason either by its short code or by its full label, and
                // both match the same entry.
                var lstData = lstLyDoDefault.Where(x => x.diengiai_viettat_1.forceEqual(sNameLyDo) || x.diengiai_viettat_2.forceEqual(sNameLyDo));
                if (lstData.Any())
                {
                    var data = lstData.First();
                    return new Entity.HosFees.InvoiceLyDo()
                    {
                        stt = data.stt,
                        diengiai = data.diengiai_viettat_2,
                        diengiai_viettat_1 = data.diengiai_viettat_1,
                        diengiai_viettat_2 = data.diengiai_viettat_2,
                        dongia = sSoTien,
                        thanhtien = sSoTien
                    };
                }
                else
                {
                    // An unknown name becomes its own line with that name in every text field. stt
                    // 111 is above every default stt (at most 22), so these lines sort after the
                    // known reasons.
                    return new Entity.HosFees.InvoiceLyDo()
                    {
                        stt = 111,
                        diengiai = sNameLyDo,
                        diengiai_viettat_1 = sNameLyDo,
                        diengiai_viettat_2 = sNameLyDo,
                        dongia = sSoTien,
                        thanhtien = sSoTien
                    };
                }
            }
            return null;
        }

        /// <summary>
        /// Lấy thông tin bệnh nhân
        /// </summary>
        private Entity.current.dmbenhnhan GetDmbenhnhanInfo(thuchi thuchi)
        {
            // Loads the patient row for thuchi.mabn and maps it through JSON. Returns null when
            // there is no such row.
            Entity.current.dmbenhnhan eEntity = null;
            DataRow row = ClsPostgres.CmdPgSQL.getFirstRow("SELECT * FROM current.dmbenhnhan WHERE mabn={0}".toVFormat(thuchi.mabn.toPgVAR()));
            if (row.IsNotNull())
            {
                eEntity = row.ToEntityByNewtonJson<Entity.current.dmbenhnhan>();
            }
            return eEntity;
        }

        ///Hàm khởi tạo hóa đơn
        private Entity.HosFees.Hddt.Viettel.Invoice ConvertToInvoice(thuchi thuchi, ApiHddt.v_DateCreateInvoice v_DateCreateInvoice)
        {
            // Builds the portal invoice from thuchi. It also changes the record: a missing payment
            // method becomes "TM", and a missing address is looked up and saved to the database.
            // Pharmacy receipts (nhathuoc = 1) get per-drug lines with tax; other receipts get
            // zero-tax lines parsed from lydo or one total line. Any error is logged with the
            // record and rethrown.
            try
            {
                Entity.current.dmbenhnhan eBenhNhan = null;
                if (thuchi.IsNull()) return null;
                // The default is written into thuchi itself, so it also reaches paymentType,
                // paymentTypeName and the payment entry below.
                if (thuchi.hinhthucthanhtoan.IsEmpty()) thuchi.hinhthucthanhtoan = "TM";

                // The address is tried from three sources in turn: the mapped patient record, a
                // direct diachi query on the same table, then diachibl from a paid, not-deleted
                // xbl voucher of the same patient and visit. The first non-empty value wins.
                if (thuchi.diachi.IsEmpty())
                {
                    // The loaded patient record is kept in eBenhNhan, so the year-of-birth step
                    // below reuses it instead of querying again.
                    if (eBenhNhan.IsNull())
                    {
                        eBenhNhan = GetDmbenhnhanInfo(thuchi);
                        if (eBenhNhan.IsNotNull()) thuchi.diachi = eBenhNhan.diachi;
                    }
                    if (thuchi.diachi.IsEmpty()) thuchi.diachi = ClsPostgres.CmdPgSQL.GetString("SELECT diachi FROM current.dmbenhnhan WHERE mabn={0}".toVFormat(thuchi.mabn.toPgVAR()));
                    if (thuchi.diachi.IsEmpty())
                    {
                        // Last fallback. The voucher must have loaixn 'xbl', xoa = 0 and dathu = 1
                        // and match both mabn and makb.
                        thuchi.diachi = ClsPostgres.CmdPgSQL.GetString(@"SELECT diachibl FROM current.chungtu WHERE mabn={0} AND makh={1} AND loaixn='xbl' AND xoa=0 AND dathu=1;".toVFormat(thuchi.mabn.toPgVAR(), thuchi.makb.toPgVAR()));
                    }
                    // A found address is saved back to the thuchi row. The row is matched on every
                    // key field listed in the second list, so only this exact receipt is updated.
                    if (thuchi.diachi.IsNotEmpty()) ClsPostgres.CmdPgSQL.ExecuteSQL(SQLPg.GenerateUpdate.CreateSQLUpdateOfFieldsByFields(thuchi,
                        v_Compare.Yes, v_Datetime.No, v_Coalesce.No,
                        O2.OfParaName<thuchi>(thuchi, x => new { x.diachi }),
                        O2.OfParaName<thuchi>(thuchi, x => new { x.mabn, x.soct, x.makb, x.noitru, x.xoa, x.sobl, x.quyen, x.khct, x.loai })), null);
                }

                Entity.HosFees.Hddt.Viettel.Invoice invoice = new Entity.HosFees.Hddt.Viettel.Invoice();
                // The default series comes from the SerialInvVienphi option; pharmacy receipts
                // switch to SerialInvNhathuoc below. invoiceIssuedDate starts as ngayct in
                // milliseconds, and the date logic below may replace it.
                invoice.generalInvoiceInfo = new Entity.HosFees.Hddt.Viettel.GeneralInvoiceInfo()
                {
                    invoiceType = HisOption.SerialInvVienphi.InvoiceTypeCode,
                    templateCode = HisOption.SerialInvVienphi.TemplateNo,
                    invoiceSeries = HisOption.SerialInvVienphi.SerialNo,
                    invoiceIssuedDate = thuchi.ngayct.CurrentTimeMillis().ToString(),
                    currencyCode = "VND",
                    adjustmentType = "1", //thong tin hoa don 
                    paymentStatus = true,
                    paymentType = thuchi.hinhthucthanhtoan,
                    paymentTypeName = thuchi.hinhthucthanhtoan,
                    cusGetInvoiceRight = true,
                    buyerIdNo = "1",
                    buyerIdType = ""
                };

                // Picks which account name goes to the portal. Any option value other than these
                // three leaves userName unset.
                if (HisOption.VUserCreateInvoice == Entity.HosFees.Hddt.v_UserCreateInvoice.NoSend) invoice.generalInvoiceInfo.userName = "";
                else if (HisOption.VUserCreateInvoice == Entity.HosFees.Hddt.v_UserCreateInvoice.SendUserName) invoice.generalInvoiceInfo.userName = thuchi.taikhoan;
                else if (HisOption.VUserCreateInvoice == Entity.HosFees.Hddt.v_UserCreateInvoice.SendCurrentUserName) invoice.generalInvoiceInfo.userName = Login.taikhoanlv;

                // With ByDateSYS the issue date comes either from an external time service as an
                // epoch number or from the database clock as formatted text, depending on
                // VTimeFormatViettel. Any other choice sends ngayct as formatted text. If
                // ByDateSYS is chosen but the time format matches neither branch, the millisecond
                // value set above stays.
                if (v_DateCreateInvoice == ApiHddt.v_DateCreateInvoice.ByDateSYS)
                {
                    if (HisOption.VTimeFormatViettel == Entity.HosFees.Hddt.v_TimeFormatViettel.ByDateEpoch)
                    {
                        try
                        {
                            string r = "";
                            using (WebClient wc = new WebClient())
                            {
                                wc.Encoding = Encoding.UTF8;
                                // The response body must parse as a 64-bit integer. An empty body
                                // keeps the earlier millisecond value, and a non-numeric body
                                // throws inside Convert.ToInt64 and goes to the fallback below.
                                r = wc.DownloadString("https://timeservice.example/macros/exec");
                            }
                            if (r.IsNotEmpty()) invoice.generalInvoiceInfo.invoiceIssuedDate = Convert.ToInt64(r).ToString();
                        }
                        catch 
                        {
                            // On any failure of the time service the database clock is used, so
                            // this field holds either a number string or a formatted date string
                            // depending on which path ran.
                            invoice.generalInvoiceInfo.invoiceIssuedDate = ClsPostgres.CmdPgSQL.DATESYS.toStringChuan("yyyy-MM-ddTHH:mm:sszzz");
                        }
                    }
                    
                    else if (HisOption.VTimeFormatViettel == Entity.HosFees.Hddt.v_TimeFormatViettel.ByDateSYS)
                    {
                        invoice.generalInvoiceInfo.invoiceIssuedDate = ClsPostgres.CmdPgSQL.DATESYS.toStringChuan("yyyy-MM-ddTHH:mm:sszzz");
                    }
                }
                else
                {
                    // Any choice other than ByDateSYS keeps the receipt's own date, in the same
                    // formatted style.
                    invoice.generalInvoiceInfo.invoiceIssuedDate = thuchi.ngayct.toStringChuan("yyyy-MM-ddTHH:mm:sszzz");
                }

                // Pharmacy receipts replace all three series fields with the pharmacy series,
                // overriding the defaults set above.
                if (thuchi.nhathuoc.Equals(1))
                {
                    invoice.generalInvoiceInfo.invoiceType = HisOption.SerialInvNhathuoc.InvoiceTypeCode;
                    invoice.generalInvoiceInfo.templateCode = HisOption.SerialInvNhathuoc.TemplateNo;
                    invoice.generalInvoiceInfo.invoiceSeries = HisOption.SerialInvNhathuoc.SerialNo;
                }

                // Phone, email and ID fields are sent empty. buyerCode defaults to mabn and may be
                // replaced by the switch below.
                invoice.buyerInfo = new Entity.HosFees.Hddt.Viettel.BuyerInfo()
                {
                    buyerName = thuchi.nguoigiao,
                    buyerLegalName = thuchi.tendonvibn,
                    buyerTaxCode = thuchi.masothue,
                    buyerAddressLine = thuchi.diachi,
                    buyerPhoneNumber = "",
                    buyerEmail = "",
                    buyerIdNo = "",
                    buyerIdType = "",
                    buyerCode = thuchi.mabn,
                    buyerBankAccount = thuchi.taikhoanthue
                };
                // SendMakham sends the visit code instead. SendMabn_Makham joins both with a dot:
                // mabn "A1" and makb "K2" give "A1.K2". No changes the default, and values without
                // a case keep mabn.
                switch (HisOption.VSendMabenhnhan)
                {
                    case Entity.HosFees.Hddt.v_SendMabenhnhan.No: break;
                    case Entity.HosFees.Hddt.v_SendMabenhnhan.SendMakham: invoice.buyerInfo.buyerCode = thuchi.makb; break;
                    case Entity.HosFees.Hddt.v_SendMabenhnhan.SendMabn_Makham: invoice.buyerInfo.buyerCode = thuchi.mabn + "." + thuchi.makb; break;
                }

                //Thông tin meta data
                invoice.metadata = new List<Entity.HosFees.Hddt.Viettel.Metadata>();

                // Adds one metadata entry with the year of birth when the option is on and a
                // patient record exists; otherwise metadata stays an empty list.
                if (HisOption.VSendNamSinhViettel == Entity.HosFees.Hddt.v_SendNamSinhViettel.Yes)
                {
                    if (eBenhNhan.IsNull())
                    {
                        eBenhNhan = GetDmbenhnhanInfo(thuchi);
                    }

                    if (eBenhNhan.IsNotNull())
                    {
                        // The ?? turns a null result from formatting a missing ngaysinh into an
                        // empty string. invoiceCustomFieldId and keyTag are sent exactly as
                        // written.
                        var Metadata = new Entity.HosFees.Hddt.Viettel.Metadata()
                        {
                            invoiceCustomFieldId = 1801,
                            keyTag = "yearOfBirth",
                            stringValue = eBenhNhan.ngaysinh.toStringChuan("yyyy") ?? "",
                            valueType = "text",
                            keyLabel = "Năm sinh", //File mẫu của viettel đang trổng đừng để trống
                            isRequired = false,
                            isSeller = false,
                        };
                        // Only this metadata entry is ever added by this class.
                        invoice.metadata.Add(Metadata);
                    }
                }

                //Thông tin bán hàng               
                if (CommonHis.Mabvbh.EqualsIgnoreCase(@"92127"))
                {
                    // For this one Mabvbh value the seller legal name is a fixed text,
                    // upper-cased, while address, phone and email come from the license data.
                    invoice.sellerInfo = new Entity.HosFees.Hddt.Viettel.SellerInfo()
                    {
                        sellerLegalName = @"Cơ sở y tế Ví Dụ".ToUpper(),
                        sellerTaxCode = HisOption.msthue,
                        sellerAddressLine = PELBETOR.Adapter.HosLicense.LicSupport.DiaChi,
                        sellerPhoneNumber = PELBETOR.Adapter.HosLicense.LicSupport.DienThoai,
                        sellerEmail = PELBETOR.Adapter.HosLicense.LicSupport.Email,
                        sellerBankName = "",
                        sellerBankAccount = ""
                    };
                }
                else
                {
                    // A configured seller block is used as-is, but only when its legal name is
                    // filled; otherwise it is built from system values.
                    if (HisOption.SellerInfoViettel.IsNotNull() && HisOption.SellerInfoViettel.sellerLegalName.IsNotEmpty())
                    {
                        // The option's object is assigned directly, not copied, so the invoice
                        // carries the same SellerInfo instance as HisOption.
                        invoice.sellerInfo = HisOption.SellerInfoViettel;
                    }
                    else
                    {
                        // The legal name comes from the "tenbv" system value and the tax code from
                        // the option. Bank fields stay empty.
                        invoice.sellerInfo = new Entity.HosFees.Hddt.Viettel.SellerInfo()
                        {
                            sellerLegalName = Adapter.Common.HisSystemObj.FindGiaTriSYSSring("tenbv"),
                            sellerTaxCode = HisOption.msthue,
                            sellerAddressLine = PELBETOR.Adapter.HosLicense.LicSupport.DiaChi,
                            sellerPhoneNumber = PELBETOR.Adapter.HosLicense.LicSupport.DienThoai,
                            sellerEmail = PELBETOR.Adapter.HosLicense.LicSupport.Email,
                            sellerBankName = "",
                            sellerBankAccount = ""
                        };
                    }
                }
                

                //Thông tin phụ
                invoice.extAttribute = new List<object>();

                //Thông tin thanh toán
                invoice.payments = new List<Entity.HosFees.Hddt.Viettel.Payment>();
                // Exactly one payment entry is sent, named after the receipt's payment method.
                invoice.payments.Add(new Entity.HosFees.Hddt.Viettel.Payment()
                {
                    paymentMethodName = thuchi.hinhthucthanhtoan
                });

                //Thông tin giao hàng
                invoice.deliveryInfo = new Entity.HosFees.Hddt.Viettel.DeliveryInfo();

                //Hàng hóa, dịch vụ            
                invoice.itemInfo = new List<Entity.HosFees.Hddt.Viettel.ItemInfo>();

                // Pharmacy receipts get their lines from the VNhathuocOptionInvoice option. A
                // value that matches none of the branches adds no lines, and the single-line
                // fallback further down then applies.
                if (thuchi.nhathuoc.Equals(1))
                {
                    // SendOneItem adds one line at a fixed 5% rate or one line per drug, depending
                    // on the hddt_viettel_invoice_item_nhathuoc code.
                    if (HisOption.VNhathuocOptionInvoice == Entity.HosFees.Hddt.v_NhathuocOptionInvoice.SendOneItem)
                    {
                        // Only the exact code "0" gives one summary line; any other value,
                        // including empty, itemizes per drug.
                        if (Adapter.Common.coderun.getCode(Common.coderun.v_coderun.hddt_viettel_invoice_item_nhathuoc).forceEqual("0"))
                        {
                            // The amount paid is treated as gross at 5%. For example, thucthu
                            // 105000 gives unitPrice 100000, total without tax 100000 and tax
                            // 5000.
                            var ItemInfo = new Entity.HosFees.Hddt.Viettel.ItemInfo()
                            {
                                lineNumber = 1,
                                itemCode = "",
                                itemName = thuchi.lydo,
                                unitName = "Lần",
                                unitPrice = (thuchi.thucthu / 1.05m).toDouble().toRound(0),
                                quantity = 1,
                                taxPercentage = (5).toVString(),
                                discount = 0,
                                itemDiscount = 0
                            };
                            // The net total is the rounded unit price, because quantity is 1.
                            ItemInfo.itemTotalAmountWithoutTax = ItemInfo.unitPrice.toDouble().toRound(0).toToInt32();
                            // Tax is 5% of the rounded net total, rounded to whole units, so net
                            // plus tax can differ from thucthu by a rounding unit.
                            ItemInfo.taxAmount = (ItemInfo.itemTotalAmountWithoutTax * 5 * 0.01).toRound(0);
                            invoice.itemInfo.Add(ItemInfo);
                        }
                        else
                        {
                            string sqlhdTop2 = "";
                            // One row per drug, name, unit, rate and sale price, with quantities
                            // and amounts summed. Only live rows of this patient, visit and
                            // voucher with a positive quantity are counted. The same drug sold at
                            // two prices gives two lines.
                            sqlhdTop2 += " SELECT  hd.mahh, thuoc.tenhh, thuoc.dvt, COALESCE(thuoc.vatnhap,0) AS vatnhap, ";
                            sqlhdTop2 += "         SUM(hd.soluong) AS soluong, hd.giaban, SUM(hd.thanhtien) AS thanhtien, ";
                            sqlhdTop2 += "         '' AS chuan_sql ";
                            sqlhdTop2 += " FROM current.pshdxn AS hd ";
                            sqlhdTop2 += " LEFT JOIN current.dmthuoc AS thuoc ON thuoc.mahh = hd.mahh ";
                            sqlhdTop2 += " WHERE COALESCE(hd.xoa,0) = 0 ";
                            sqlhdTop2 += "     AND COALESCE(hd.soluong,0)>0  ";
                            sqlhdTop2 += "     AND COALESCE(hd.mabn,'') = {0} ".toVFormat(thuchi.mabn.toPgVAR());
                            sqlhdTop2 += "     AND COALESCE(hd.makh,'') = {0} ".toVFormat(thuchi.makb.toPgVAR());
                            sqlhdTop2 += "     AND COALESCE(hd.soctvp,'') = {0} ".toVFormat(thuchi.soct.toPgVAR());
                            sqlhdTop2 += " GROUP BY hd.mahh, thuoc.tenhh, thuoc.dvt, COALESCE(thuoc.vatnhap,0), ";
                            sqlhdTop2 += "         hd.giaban ";
                            // An empty result adds no lines, and the single-line fallback below
                            // takes over.
                            DataTable dt = ClsPostgres.CmdPgSQL.GetDataTable(sqlhdTop2);

                            if (dt.IsRowCountGreater0())
                            {
                                foreach (DataRow dr in dt.Rows)
                                {
                                    // Each line's gross amount is rounded to whole units before
                                    // tax is split out.
                                    decimal thanhtien = dr["thanhtien"].toDecimal().toRound(0);
                                    decimal vatnhap = 5;
                                    // A zero or missing rate on the drug record falls back to 5%,
                                    // but the store lookup below overrides it whenever that option
                                    // is "1" and the store returns a rate.
                                    if (dr["vatnhap"].toDecimal() != 0) vatnhap = dr["vatnhap"].toDecimal();
                                    // When this code is "1", the rate is read from the first store
                                    // row for the drug and overrides the drug record's rate, but
                                    // only if that query returns a non-empty value.
                                    if (Common.coderun.getCode(Adapter.Common.coderun.v_coderun.hddt_viettel_vatnhap_from_dmkho_nhathuoc).forceEqual("1"))
                                    {
                                        string vatKho = ClsPostgres.CmdPgSQL.GetString("SELECT vat_nhap FROM current.dmkho WHERE mahh={0} LIMIT 1;".toVFormat(dr["mahh"].toVString().toPgVAR()));
                                        if (vatKho.IsNotEmpty()) vatnhap = vatKho.toDecimal();
                                    }


                                    // Splits the gross amount into net and tax. For example,
                                    // thanhtien 110000 at 10% gives tien_hang 110000 / 1.1 =
                                    // 100000 and tien_thue 10000, both rounded to whole units.
                                    decimal tien_hang = (thanhtien / (1 + (0.01m.toDecimal()) * vatnhap)).toRound(0);
                                    decimal tien_thue = (thanhtien - tien_hang).toRound(0);                                    

                                    var ItemInfo = new Entity.HosFees.Hddt.Viettel.ItemInfo();
                                    // Line numbers follow the order in which rows come back,
                                    // starting at 1.
                                    ItemInfo.lineNumber = invoice.itemInfo.Count + 1;
                                    ItemInfo.itemCode = "";
                                    ItemInfo.itemName = dr["tenhh"].toVString();
                                    ItemInfo.unitName = dr["dvt"].toVString();
                                    // Quantity is at least the sum of positive row quantities
                                    // because of the WHERE filter, so this division is never by
                                    // zero. For example, 100000 for 3 units gives 33333.333333,
                                    // rounded to six decimals.
                                    ItemInfo.unitPrice = (tien_hang / dr["soluong"].toDecimal()).toDouble().toRound(6);
                                    ItemInfo.quantity = dr["soluong"].toDouble();
                                    ItemInfo.taxPercentage = vatnhap.toInt16().toVString();
                                    ItemInfo.discount = 0;
                                    ItemInfo.itemDiscount = 0;
                                    // The net total comes from the rounded split and is not unit
                                    // price times quantity, so the rounded unit price times
                                    // quantity may differ slightly.
                                    ItemInfo.itemTotalAmountWithoutTax = tien_hang.toToInt32();
                                    ItemInfo.taxAmount = tien_thue.toDouble();
                                    invoice.itemInfo.Add(ItemInfo);
                                }
                            }
                        }                        
                    }
                    else if (HisOption.VNhathuocOptionInvoice == Entity.HosFees.Hddt.v_NhathuocOptionInvoice.SendCommonVat)
                    {
                        // One summary line at the rate in VNhathuocOptionInvoiceCommonVat.
                        short vat = HisOption.VNhathuocOptionInvoiceCommonVat.toInt16();
                        var ItemInfo = new Entity.HosFees.Hddt.Viettel.ItemInfo()
                        {
                            lineNumber = 1,
                            itemCode = "",
                            itemName = thuchi.lydo,
                            unitName = "Lần",
                            unitPrice = (thuchi.thucthu / (1 + (vat / 100m))).toDouble().toRound(0),
                            quantity = 1,
                            taxPercentage = vat.toVString(),
                            discount = 0,
                            itemDiscount = 0
                        };
                        // With quantity 1, the net total is the rounded unit price.
                        ItemInfo.itemTotalAmountWithoutTax = ItemInfo.unitPrice.toDouble().toRound(0).toToInt32();
                        // Tax is rate percent of the net total, rounded: 100000 at 10 gives 10000.
                        ItemInfo.taxAmount = (ItemInfo.itemTotalAmountWithoutTax * vat * 0.01).toRound(0);
                        invoice.itemInfo.Add(ItemInfo);
                    }
                    else if (HisOption.VNhathuocOptionInvoice == Entity.HosFees.Hddt.v_NhathuocOptionInvoice.SendCommonVat_And_DmkhoVat || HisOption.VNhathuocOptionInvoice == Entity.HosFees.Hddt.v_NhathuocOptionInvoice.SendByChungtu)
                    {
                        // Both modes itemize per drug with the same grouping query as above; they
                        // differ only in where the rate comes from.
                        string sqlhdTop2 = "";
                        sqlhdTop2 += " SELECT  hd.mahh, thuoc.tenhh, thuoc.dvt, COALESCE(thuoc.vatnhap,0) AS vatnhap, ";
                        sqlhdTop2 += "         SUM(hd.soluong) AS soluong, hd.giaban, SUM(hd.thanhtien) AS thanhtien, ";
                        sqlhdTop2 += "         '' AS chuan_sql ";
                        sqlhdTop2 += " FROM current.pshdxn AS hd ";
                        sqlhdTop2 += " LEFT JOIN current.dmthuoc AS thuoc ON thuoc.mahh = hd.mahh ";
                        sqlhdTop2 += " WHERE COALESCE(hd.xoa,0) = 0 ";
                        sqlhdTop2 += "     AND COALESCE(hd.soluong,0)>0  ";
                        sqlhdTop2 += "     AND COALESCE(hd.mabn,'') = {0} ".toVFormat(thuchi.mabn.toPgVAR());
                        sqlhdTop2 += "     AND COALESCE(hd.makh,'') = {0} ".toVFormat(thuchi.makb.toPgVAR());
                        sqlhdTop2 += "     AND COALESCE(hd.soctvp,'') = {0} ".toVFormat(thuchi.soct.toPgVAR());
                        sqlhdTop2 += " GROUP BY hd.mahh, thuoc.tenhh, thuoc.dvt, COALESCE(thuoc.vatnhap,0), ";
                        sqlhdTop2 += "         hd.giaban ";
                        DataTable dt = ClsPostgres.CmdPgSQL.GetDataTable(sqlhdTop2);

                        if (dt.IsRowCountGreater0())
                        {
                            foreach (DataRow dr in dt.Rows)
                            {
                                // Unlike the SendOneItem per-drug path, nothing in this branch is
                                // rounded, so net, tax and unit price keep every decimal.
                                decimal thanhtien = dr["thanhtien"].toDecimal();
                                decimal vatnhap = 0m;
                                // SendCommonVat_And_DmkhoVat applies the common option rate to
                                // every drug; SendByChungtu uses each drug's own vatnhap, with a
                                // missing value read as 0.
                                if (HisOption.VNhathuocOptionInvoice == Entity.HosFees.Hddt.v_NhathuocOptionInvoice.SendCommonVat_And_DmkhoVat)
                                {
                                    vatnhap = HisOption.VNhathuocOptionInvoiceCommonVat.toDecimalForce0();
                                }
                                else
                                {
                                    vatnhap = dr["vatnhap"].toDecimalForce0();
                                }

                                // For example, thanhtien 100000 at 5% gives tien_hang
                                // 95238.095238… and tien_thue 4761.904761…, both left unrounded.
                                decimal tien_hang = (thanhtien / (1 + (0.01m.toDecimal()) * vatnhap));
                                decimal tien_thue = (thanhtien - tien_hang);

                                var ItemInfo = new Entity.HosFees.Hddt.Viettel.ItemInfo();
                                ItemInfo.lineNumber = invoice.itemInfo.Count + 1;
                                ItemInfo.itemCode = "";
                                ItemInfo.itemName = dr["tenhh"].toVString();
                                ItemInfo.unitName = dr["dvt"].toVString();
                                // Quantity comes from summed positive rows, as in the other query,
                                // so it is never zero here.
                                ItemInfo.unitPrice = (tien_hang / dr["soluong"].toDecimal()).toDouble();
                                ItemInfo.quantity = dr["soluong"].toDouble();
                                ItemInfo.taxPercentage = vatnhap.toInt16().toVString();
                                ItemInfo.discount = 0;
                                ItemInfo.itemDiscount = 0;
                                ItemInfo.itemTotalAmountWithoutTax = tien_hang.toDouble();
                                ItemInfo.taxAmount = tien_thue.toDouble();
                                invoice.itemInfo.Add(ItemInfo);
                            }
                        }
                    }

                }
                else
                {
                    // Non-pharmacy receipts are itemized from the text of lydo, but only when no
                    // rule below switches itemizing off; otherwise the single-line fallback is
                    // used.
                    string sLyDo = thuchi.lydo;
                    bool isExportByLyDo = true;

                    // A reason text containing both "%" and "BHYT" is never itemized.
                    if (sLyDo.forceContains("%") && sLyDo.forceContains("BHYT")) isExportByLyDo = false;

                    // Looks up the patient category by madt. Categories with bhyt 1 or 2 are never
                    // itemized.
                    var eDoiTuong = Adapter.Common.findEntity.findBy<dmdoituong>(O2.OfName<dmdoituong>(currentObj.dmdoituong, x => x.madt), thuchi.madt);
                    if (eDoiTuong.IsNotNull() && eDoiTuong.madt.IsNotEmpty() && (eDoiTuong.bhyt.Equals(1) || eDoiTuong.bhyt.Equals(2))) isExportByLyDo = false;

                    // Any exemption (miengiam) or loss (thatthu) above zero also turns itemizing
                    // off, so the single total line carries the amount actually paid.
                    if ((thuchi.miengiam.toDecimalForce0() + thuchi.thatthu.toDecimalForce0()) > 0) isExportByLyDo = false;

                    if (isExportByLyDo)
                    {
                        // Itemizing needs one of the fee prefixes plus brackets and at least one
                        // ':'. For example, "Thu phí dịch vụ (KB:30000+XN:50000)" qualifies, while
                        // text without brackets falls through to the single line.
                        if (sLyDo.ContainsIgnoreCaseByOr(new[] { "Thu phí dịch vụ", "Thu phí", "Chi phí dịch vụ" }) && sLyDo.forceContains("(") && sLyDo.forceContains(")") && sLyDo.forceContains(":"))
                        {
                            try
                            {
                                // The longer prefixes are removed before "Thu phí", which is part
                                // of them. "+" becomes ";" so that both separators split the same
                                // way.
                                sLyDo = sLyDo.replaceForce("Thu phí dịch vụ", "");
                                sLyDo = sLyDo.replaceForce("Chi phí dịch vụ", "");
                                sLyDo = sLyDo.replaceForce("+", ";");
                                sLyDo = sLyDo.replaceForce("Thu phí", "").replaceForce("(", "").replaceForce(")", "");
                                // Parts are sorted as text here, but the final line order comes
                                // from stt below. In the example above the parts are KB:30000 and
                                // XN:50000, apart from surrounding spaces.
                                var arrLyDo = sLyDo.Split(';').ToList().OrderBy(x => x).ToList();

                                // Any part without ':' stops the whole invoice. The exception is
                                // caught just below and rethrown with the parse error and the
                                // reduced text.
                                if (arrLyDo.Where(x => x.Contains(":").IsFasle()).Any()) throw CommonMethod.LogException(new Exception(), new System.Diagnostics.StackFrame().GetMethod(), new Exception("Lý do thu {0} không đúng định dạng.".toVFormat(thuchi.lydo)));


                                List<Entity.HosFees.InvoiceLyDo> lstInvoiceLyDo = new List<Entity.HosFees.InvoiceLyDo>();

                                foreach (var sSubLyDo in arrLyDo)
                                {
                                    // Empty parts and parts without ':' return null and are
                                    // skipped.
                                    Entity.HosFees.InvoiceLyDo eInvoiceLyDo = CreateItemLyDo(sSubLyDo);
                                    if (eInvoiceLyDo.IsNotNull()) lstInvoiceLyDo.Add(eInvoiceLyDo);
                                }

                                // OrderBy is stable, so parts with equal stt keep their text
                                // order, and unknown names (stt 111) come last.
                                if (lstInvoiceLyDo.IsNotNull()) lstInvoiceLyDo = lstInvoiceLyDo.OrderBy(x => x.stt).ToList();


                                if (lstInvoiceLyDo.IsNotNull() && lstInvoiceLyDo.Count > 0)
                                {
                                    foreach (var eInvoiceLyDo in lstInvoiceLyDo)
                                    {
                                        // Each reason becomes one zero-tax line of quantity 1
                                        // carrying its amount. Line numbers follow the sorted
                                        // order, starting at 1.
                                        invoice.itemInfo.Add(new Entity.HosFees.Hddt.Viettel.ItemInfo()
                                        {
                                            lineNumber = lstInvoiceLyDo.IndexOf(eInvoiceLyDo) + 1,
                                            itemCode = "",
                                            itemName = eInvoiceLyDo.diengiai_viettat_2,
                                            unitName = "Lần",
                                            unitPrice = eInvoiceLyDo.thanhtien.toDouble(),
                                            quantity = 1,
                                            itemTotalAmountWithoutTax = eInvoiceLyDo.thanhtien.toDouble(),
                                            taxPercentage = 0.toVString(),
                                            taxAmount = 0,
                                            discount = 0,
                                            itemDiscount = 0
                                        });
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // Parse failures are logged with the reduced reason text and
                                // rethrown, so no invoice is built.
                                throw CommonMethod.LogException(ex, new System.Diagnostics.StackFrame().GetMethod(), new Exception("Lỗi phân tích lý do thu", ex), sLyDo);
                            }
                        }
                    }
                }

                //Nếu chế được k có thì thêm 1 Itemn hàng hóa                
                if (invoice.itemInfo.Count == 0)
                {
                    // The whole amount paid becomes one zero-tax line. "BHYT" in the reason is
                    // expanded to "cùng chi trả BHYT". A null lydo makes Replace throw, which the
                    // outer catch logs and rethrows.
                    invoice.itemInfo.Add(new Entity.HosFees.Hddt.Viettel.ItemInfo()
                    {
                        lineNumber = 1,
                        itemCode = "",
                        itemName = thuchi.lydo.Replace("BHYT", "cùng chi trả BHYT"),
                        unitName = "Lần",
                        unitPrice = thuchi.thucthu.toDouble(),
                        quantity = 1,
                        itemTotalAmountWithoutTax = thuchi.thucthu.toDouble(),
                        taxPercentage = 0.toVString(),
                        taxAmount = 0,
                        discount = 0,
                        itemDiscount = 0
                    });
                }


                //Chiết khấu theo hàng/sản phẩm
                invoice.discountItemInfo = new List<object>();

                //Thông tin tổng hợp
                if (thuchi.nhathuoc.Equals(1))
                {
                    // For pharmacy receipts the net totals are the sum of line net amounts
                    // converted to an integer, while the gross total is the amount paid, and total
                    // tax is sent as 0 as the existing note requires.
                    invoice.summarizeInfo = new Entity.HosFees.Hddt.Viettel.SummarizeInfo()
                    {
                        sumOfTotalLineAmountWithoutTax = invoice.itemInfo.Sum(x => x.itemTotalAmountWithoutTax).toToInt32(),
                        totalAmountWithoutTax = invoice.itemInfo.Sum(x => x.itemTotalAmountWithoutTax).toToInt32(),
                        totalTaxAmount = (0).toDouble(), //Bắt buộc = 0
                        totalAmountWithTax = thuchi.thucthu.toDouble(),
                        totalAmountWithTaxInWords = thuchi.thucthu.ToStringNumberVN(),
                        discountAmount = (0).toDouble(),//0
                        taxPercentage = null,
                    };
                }
                else
                {
                    // Non-pharmacy lines carry no tax, so every total equals the amount paid. For
                    // example, thucthu 80000 sends 80000 as net, gross and the amount in words.
                    invoice.summarizeInfo = new Entity.HosFees.Hddt.Viettel.SummarizeInfo()
                    {
                        sumOfTotalLineAmountWithoutTax = thuchi.thucthu.toDouble(),
                        totalAmountWithoutTax = thuchi.thucthu.toDouble(),
                        totalTaxAmount = (0).toDouble(), //Bắt buộc = 0
                        totalAmountWithTax = thuchi.thucthu.toDouble(),
                        totalAmountWithTaxInWords = thuchi.thucthu.ToStringNumberVN(),
                        discountAmount = (0).toDouble(),//0
                        taxPercentage = null,
                    };
                }


                //Thông tin thuế suất % theo sản phẩm
                invoice.taxBreakdowns = new List<Entity.HosFees.Hddt.Viettel.TaxBreakdown>();

                // Pharmacy receipts get one breakdown per distinct taxPercentage string; all other
                // receipts get one entry with every field null.
                if (thuchi.nhathuoc.Equals(1))
                {
                    // Every rate found on the pharmacy lines is grouped into the tax breakdown.
                    foreach (var taxPercentage in invoice.itemInfo.Select(x => x.taxPercentage).Distinct().ToList())
                    {
                        // For example, lines at "5" with net 100000 and tax 5000 plus lines at
                        // "10" with net 200000 and tax 20000 give two entries: 5% with 100000/5000
                        // and 10% with 200000/20000.
                        IEnumerable <Entity.HosFees.Hddt.Viettel.ItemInfo> list = invoice.itemInfo.Where(x => x.taxPercentage == taxPercentage);
                        if (list.Any())
                            invoice.taxBreakdowns.Add(new Entity.HosFees.Hddt.Viettel.TaxBreakdown()
                            {
                                taxPercentage = taxPercentage,
                                taxableAmount = list.Sum(x => x.itemTotalAmountWithoutTax).toDouble(), //itemInfo,itemTotalAmountWithoutTax cộng lại
                                taxAmount = list.Sum(x => x.taxAmount).toDouble()      //itemInfo,taxAmount cộng lại                    
                            });
                    }
                }
                else
                {
                    // Non-pharmacy invoices always send this single all-null breakdown.
                    invoice.taxBreakdowns.Add(new Entity.HosFees.Hddt.Viettel.TaxBreakdown()
                    {
                        taxPercentage = null,
                        taxableAmount = null,
                        taxAmount =null
                    });
                }

                // Callers serialize this object and send it with CreateInvoice(string).
                return invoice;
            }
            catch (Exception ex)
            {
                // Every error in building the invoice is logged with the thuchi record attached,
                // then rethrown.
                throw CommonMethod.LogException(ex, new System.Diagnostics.StackFrame().GetMethod(), thuchi);
            }
        }
        #endregion

        #region Khởi tạo hóa đơn
        /// <summary>
        /// Does all setup only when the invoice mode is UseByPortal; otherwise Login stays null and
        /// no tables are checked. The HisOption read here triggers the first option load.
        /// </summary>
        public AOnPortal(PELBETOR.Entity.Common.ELogin login)
        {
            if (Adapter.Common.HisPrivateCode.GetHddtUseBy() == PELBETOR.Entity.HosFees.Hddt.v_UseHddtBy.UseByPortal)
            {
                this.Login = login;
                // The schema work runs only when the portal is enabled in the options.
                if (HisOption.sudung)
                {

                    // Makes sure the thuchi table has the columns that this class writes.
                    ClsPostgres.ClsDBStruc.Check(typeof(Entity.current.thuchi), O2.OfParaName<Entity.current.thuchi>(currentObj.thuchi, x => new
                    {
                        x.synchddt,
                        x.resulthddt,
                        x.jsondatahddt,
                        x.fileBytes
                    }));
                    // Prepares the oid support for thuchi, which GetInvoicePdf relies on when it
                    // updates by oid.
                    ClsPostgres.ClsDBStruc.CreateOidTable(currentObj.thuchi);

                    // Creates the history database if needed, then checks the thuchi copy table
                    // and the historyweb table there. CreateInvoice, the delete methods and
                    // LoadHistory all depend on these.
                    OverData.createForceDatabase();
                    OverData.reCheckWithConn(typeof(Entity.current.thuchi));
                    OverData.check(typeof(Entity.HosFees.Hddt.NorviRa.EHis.historyweb));
                }
            }
        }

        /// <summary>
        /// Sends the JSON and returns the parsed answer. A success records one historyweb row. A
        /// null response records a row and throws, and since the catch records another row, that
        /// path leaves two.
        /// </summary>
        private Entity.HosFees.Hddt.Viettel.InvoiceResult CreateInvoice(string jsonData)
        {
            try
            {
                // An empty payload is rejected before anything is sent; the catch still records a
                // history row for it.
                if (jsonData.IsEmpty()) throw new Exception("Chưa khởi tạo hóa đơn.");

                var result = CreateResponse(v_MethodWS.createInvoice, jsonData);
                // A null response goes to the history table with a fixed message and then becomes
                // an error.
                if (result.IsNull())
                {
                    CreateHistoryWeb(jsonData, "Không kết nối được với hệ thống E-Invoice Viettel", new System.Diagnostics.StackFrame().GetMethod());
                    throw CommonMethod.LogException(new Exception(), new System.Diagnostics.StackFrame().GetMethod(), new Exception("Không kết nối được với hệ thống E-Invoice Viettel"));
                }
                else if (result.IsNotNull() && result.IsSuccessStatusCode)
                {
                    // Blocks to read the body, which was already buffered inside CreateResponse.
                    var ketqua = result.Content.ReadAsStringAsync().Result;
                    CreateHistoryWeb(jsonData, ketqua, new System.Diagnostics.StackFrame().GetMethod());
                    return ketqua.toJSonDeSerialize<Entity.HosFees.Hddt.Viettel.InvoiceResult>();
                }
                // A non-success status returns null with no history row; the public callers turn
                // null into a connection error.
                return null;
            }
            catch (Exception ex)
            {
                // Logs the error with the payload, saves its text as the response in history, then
                // rethrows the logged exception.
                Exception exx = CommonMethod.LogException(ex, new System.Diagnostics.StackFrame().GetMethod(), jsonData);
                CreateHistoryWeb(jsonData, exx.ToString(), new System.Diagnostics.StackFrame().GetMethod());
                throw exx;
            }
        }

        /// <summary>
        /// Stores the printed series and number in the main and *_hddt receipt fields and copies the receipt
        /// to the history database, but always returns null even on success.
        /// </summary>
        public Entity.HosFees.Hddt.Viettel.InvoiceResult CreateInvoice(thuchi thuchi, ApiHddt.v_DateCreateInvoice v_DateCreateInvoice)
        {
            try
            {
                // With the portal disabled nothing is sent or written, and null is returned.
                if (HisOption.sudung.IsFasle()) return null;
                if (thuchi.IsNotNull())
                {
                    var invoice = ConvertToInvoice(thuchi, v_DateCreateInvoice);
                    // The JSON is kept on the record. The update below does not list this field,
                    // but the full-record insert into the history database carries it.
                    thuchi.jsondatahddt = invoice.toJSonSerialize();
                    var data = CreateInvoice(thuchi.jsondatahddt);
                    // A null answer, including any non-success status, is reported as a connection
                    // failure.
                    if (data.IsNull())
                    {
                        throw CommonMethod.LogException(new Exception(), new System.Diagnostics.StackFrame().GetMethod(), new Exception("Không kết nối được với hệ thống E-Invoice Viettel"));
                    }
                    else if (data.IsNotNull() && data.errorCode.IsNotNull())
                    {
                        throw CommonMethod.LogException(new Exception(), new System.Diagnostics.StackFrame().GetMethod(), new Exception("Sai cấu trúc với hệ thống E-Invoice Viettel.\n{0}".toVFormat(data.toJSonSerialize())));
                    }
                    else if (data.IsNotNull() && data.result.IsNotNull())
                    {
                        thuchi.resulthddt = data.toJSonSerialize();
                        thuchi.synchddt = 1;
                        // Here the sync date is the receipt date; CreateInv uses the database
                        // clock instead.
                        thuchi.ngaysynchddt = thuchi.ngayct;
                        // The template, series and number go into both the main fields and the
                        // *_hddt fields.
                        thuchi.khct = invoice.generalInvoiceInfo.templateCode;
                        thuchi.quyen = data.result.thuchi_quyen;
                        thuchi.sobl = data.result.thuchi_sobl;
                        thuchi.khct_hddt = invoice.generalInvoiceInfo.templateCode;
                        thuchi.quyen_hddt = data.result.thuchi_quyen;
                        thuchi.sobl_hddt = data.result.thuchi_sobl;
                        // The update is matched on soct, mabn and makb and writes only the listed
                        // fields, so resulthddt is not saved to the main table.
                        ClsPostgres.CmdPgSQL.ExecuteSQL(SQLPg.GenerateUpdate.CreateSQLUpdateOfFieldsByFields(thuchi,
                            v_Compare.Yes, v_Datetime.No, v_Coalesce.No,
                            O2.OfParaName<thuchi>(thuchi, x => new { x.synchddt, x.quyen, x.sobl, x.khct, x.ngaysynchddt, x.khct_hddt, x.quyen_hddt, x.sobl_hddt }),
                            O2.OfParaName<thuchi>(thuchi, x => new { x.soct, x.mabn, x.makb })), null);
                        // Inserts a full copy of the updated record, all fields included, into the
                        // history database.
                        ClsPostgres.CmdOver.hddtviettel.ExecuteSQL(SQLPg.GenerateInsert.CreateSQLInsertAllFields(thuchi), null);
                    }
                }
                
                return null;
            }
            catch (Exception ex)
            {
                throw CommonMethod.LogException(ex, new System.Diagnostics.StackFrame().GetMethod(), thuchi);
            }
        }

        /// <summary>
        /// Same flow as CreateInvoice(thuchi), but it returns the updated record and uses the
        /// database clock as the sync date. It changes the main ngayct, khct, quyen and sobl fields
        /// only when VSendOK_UpdateThuchiAsPortal is Yes.
        /// </summary>
        public thuchi CreateInv(thuchi thuchi, ApiHddt.v_DateCreateInvoice v_DateCreateInvoice)
        {
            try
            {
                if (HisOption.sudung.IsFasle()) return null;
                if (thuchi.IsNotNull())
                {
                    var invoice = ConvertToInvoice(thuchi, v_DateCreateInvoice);
                    thuchi.jsondatahddt = invoice.toJSonSerialize();
                    var data = CreateInvoice(thuchi.jsondatahddt);
                    if (data.IsNull())
                    {
                        throw CommonMethod.LogException(new Exception(), new System.Diagnostics.StackFrame().GetMethod(), new Exception("Không kết nối được với hệ thống E-Invoice Viettel"));
                    }
                    else if (data.IsNotNull() && data.errorCode.IsNotNull())
                    {
                        throw CommonMethod.LogException(new Exception(), new System.Diagnostics.StackFrame().GetMethod(), new Exception("Sai cấu trúc với hệ thống E-Invoice Viettel.\n{0}".toVFormat(data.toJSonSerialize())));
                    }
                    else if (data.IsNotNull() && data.result.IsNotNull())
                    {
                        thuchi.resulthddt = data.toJSonSerialize();
                        thuchi.synchddt = 1;
                        // The sync date is taken from the database clock at call time, not from
                        // the receipt date.
                        thuchi.ngaysynchddt = CommonHis.DateSYS;
                        thuchi.khct_hddt = invoice.generalInvoiceInfo.templateCode;
                        thuchi.quyen_hddt = data.result.thuchi_quyen;
                        thuchi.sobl_hddt = data.result.thuchi_sobl;

                        string r = "";
                        // Yes also overwrites the receipt's own date, template, series and number
                        // with the portal values. Otherwise only the *_hddt fields and the sync
                        // state change.
                        if (HisOption.VSendOK_UpdateThuchiAsPortal == Entity.HosFees.Hddt.v_SendOK_UpdateThuchiAsPortal.Yes)
                        {
                            // ngayct changes on the object but is not in the update list below, so
                            // the main table keeps its old date while the returned record and the
                            // history copy carry the new one.
                            thuchi.ngayct = thuchi.ngaysynchddt.toDateTime();
                            thuchi.khct = invoice.generalInvoiceInfo.templateCode;
                            thuchi.quyen = data.result.thuchi_quyen;
                            thuchi.sobl = data.result.thuchi_sobl;
                            r = SQLPg.GenerateUpdate.CreateSQLUpdateOfFieldsByFields(thuchi,
                                v_Compare.Yes, v_Datetime.No, v_Coalesce.No,
                                O2.OfParaName<thuchi>(thuchi, x => new { x.synchddt, x.quyen, x.sobl, x.khct, x.ngaysynchddt, x.khct_hddt, x.quyen_hddt, x.sobl_hddt }),
                                O2.OfParaName<thuchi>(thuchi, x => new { x.soct, x.mabn, x.makb }));
                        }
                        else
                        {
                            r = SQLPg.GenerateUpdate.CreateSQLUpdateOfFieldsByFields(thuchi,
                                v_Compare.Yes, v_Datetime.No, v_Coalesce.No,
                                O2.OfParaName<thuchi>(thuchi, x => new { x.synchddt, x.ngaysynchddt, x.khct_hddt, x.quyen_hddt, x.sobl_hddt }),
                                O2.OfParaName<thuchi>(thuchi, x => new { x.soct, x.mabn, x.makb }));
                        }

                        // Writes only the listed fields, matched on soct, mabn and makb.
                        ClsPostgres.CmdPgSQL.ExecuteSQL(r, null);
                        // The history copy is inserted after the main update. If the insert fails,
                        // the main row is already updated and the exception still reaches the
                        // caller.
                        ClsPostgres.CmdOver.hddtviettel.ExecuteSQL(SQLPg.GenerateInsert.CreateSQLInsertAllFields(thuchi), null);
                        // Success is the only path that returns a record; a disabled portal, a
                        // null input or an answer without result returns null.
                        return thuchi;
                    }
                }
                return null;
            }
            catch (Exception ex)
            {
                throw CommonMethod.LogException(ex, new System.Diagnostics.StackFrame().GetMethod(), thuchi);
            }
        }
        #endregion

        #region Xóa hóa đơn

        /// <summary>
        /// Cancels one invoice with a form-encoded POST and returns the parsed answer. The payload
        /// is recorded in history as JSON on success and on failure. An answer with an error code
        /// throws, and a non-success status returns null.
        /// </summary>
        private Entity.HosFees.Hddt.Viettel.InvoiceResult DeleteInvoice(Entity.HosFees.Hddt.Viettel.InvoiceDel invoiceDel)
        {
            try
            {
                // A null request is rejected before anything is sent; the catch then tries to
                // record it in history too.
                if (invoiceDel.IsNull()) throw new Exception("Chưa khởi tạo hóa đơn.");

                using (var client = new HttpClient())
                {
                    client.BaseAddress = new Uri(HisOption.urlPortal);
                    client.DefaultRequestHeaders.Accept.Clear();
                    client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                    client.MaxResponseContentBufferSize = 2000005000;
                    client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", AuthCode);

                    // This call builds its own client and form body instead of using
                    // CreateResponse.
                    var mediaType = "application/x-www-form-urlencoded";

                    string xData = "";

                    xData += "supplierTaxCode={0}".toVFormat(invoiceDel.supplierTaxCode);
                    // In the invoice number only '/' is escaped, as %2F; the other values are put
                    // into the body as they are.
                    xData += "&invoiceNo={0}".toVFormat(invoiceDel.invoiceNo.Replace("/", "%2F"));
                    xData += "&strIssueDate={0}".toVFormat(invoiceDel.strIssueDate);
                    xData += "&additionalReferenceDesc={0}".toVFormat(invoiceDel.additionalReferenceDesc);
                    xData += "&additionalReferenceDate={0}".toVFormat(invoiceDel.additionalReferenceDate);


                    var content = new StringContent(xData, Encoding.UTF8, mediaType);
                    var requestUrl = CreateUrl(v_MethodWS.cancelTransactionInvoice);
                    HttpResponseMessage result = client.PostAsync(requestUrl, content).Result;
                    // A null response is recorded and reported as a connection error.
                    if (result.IsNull())
                    {
                        CreateHistoryWeb(invoiceDel.ToJsonNewtonSerialize(), "Không kết nối được với hệ thống E-Invoice Viettel", new System.Diagnostics.StackFrame().GetMethod());
                        throw CommonMethod.LogException(new Exception(), new System.Diagnostics.StackFrame().GetMethod(), new Exception("Không kết nối được với hệ thống E-Invoice Viettel"));
                    }
                    else if (result.IsNotNull() && result.IsSuccessStatusCode)
                    {
                        var ketqua = result.Content.ReadAsStringAsync().Result;
                        // The raw answer is recorded before it is checked, so rejected
                        // cancellations also leave a history row.
                        CreateHistoryWeb(invoiceDel.ToJsonNewtonSerialize(), ketqua, new System.Diagnostics.StackFrame().GetMethod());
                        var data = ketqua.toJSonDeSerialize<Entity.HosFees.Hddt.Viettel.InvoiceResult>();
                        // A non-null errorCode means the portal refused the cancellation; that
                        // throws, and the catch records a second history row.
                        if (data.IsNotNull() && data.errorCode.IsNotNull())
                        {
                            throw CommonMethod.LogException(new Exception(), new System.Diagnostics.StackFrame().GetMethod(), new Exception("Sai cấu trúc với hệ thống E-Invoice Viettel.\n{0}".toVFormat(data.toJSonSerialize())));
                        }
                        return data;
                    }
                    // A non-success HTTP status ends here with null and writes no history row.
                    return null;
                }
            }
            catch (Exception ex)
            {
                // Logs with the request attached, stores the error text in history, then rethrows.
                Exception exx = CommonMethod.LogException(ex, new System.Diagnostics.StackFrame().GetMethod(), invoiceDel);
                CreateHistoryWeb(invoiceDel.ToJsonNewtonSerialize(), exx.ToString(), new System.Diagnostics.StackFrame().GetMethod());
                throw exx;
            }

        }

        /// <summary>
        /// Cancels the invoice stored on thuchi, then removes the record's copy from the history
        /// database. The main thuchi row is not changed. The removal runs whenever the cancel call
        /// returns without throwing, including when it returns null.
        /// </summary>
        public Entity.HosFees.Hddt.Viettel.InvoiceResult DeleteInvoice(thuchi thuchi)
        {
            try
            {
                if (HisOption.sudung.IsFasle()) return null;
                if (thuchi.IsNotNull())
                {
                    // The invoice number is the stored series followed by the number. Both dates
                    // are sent as yyyyMMddHHmmss, five minutes earlier than the sync date and the
                    // current time respectively.
                    var o = new Entity.HosFees.Hddt.Viettel.InvoiceDel()
                    {
                        additionalReferenceDate = System.DateTime.Now.AddMinutes(-5).toStringChuan("yyyyMMddHHmmss"),
                        additionalReferenceDesc = "Hủy hóa đơn",
                        invoiceNo = thuchi.quyen_hddt + thuchi.sobl_hddt,
                        strIssueDate = thuchi.ngaysynchddt.toDateTime().AddMinutes(-5).toStringChuan("yyyyMMddHHmmss"),
                        supplierTaxCode = HisOption.msthue
                    };

                    // An error code or a connection error throws here, so the history copy below
                    // is kept in that case.
                    var data = DeleteInvoice(o);

                    //Xóa mẫu tin này ---  Vì bị lỗi (đã phát hành, chỉ có thể thay thế - so sánh còn HĐ => Giữ lại)
                    string xsqlDelete_Roo_coll = SQLPg.GenerateDelete.CreateSQLDeleteByFields(thuchi,
                                v_Compare.Yes, v_Datetime.Yes, v_Coalesce.No,
                                O2.OfParaName<thuchi>(thuchi, x => new { x.soct, x.mabn, x.makb }));
                    // The copy is matched on soct, mabn and makb.
                    ClsPostgres.CmdOver.hddtviettel.ExecuteSQL(xsqlDelete_Roo_coll, null);

                    // The portal's answer is returned as is, which may be null after a non-success
                    // status.
                    return data;
                }
                return null;
            }
            catch (Exception ex)
            {
                throw CommonMethod.LogException(ex, new System.Diagnostics.StackFrame().GetMethod(), thuchi);
            }
        }

        /// <summary>
        /// Like DeleteInvoice(thuchi), but on an accepted cancellation it also clears the invoice
        /// fields in the main table. It returns the same record in both outcomes; on failure the
        /// fields are left unchanged.
        /// </summary>
        public thuchi DeleteInv(thuchi thuchi)
        {
            try
            {
                if (HisOption.sudung.IsFasle()) return null;
                if (thuchi.IsNotNull())
                {
                    var o = new Entity.HosFees.Hddt.Viettel.InvoiceDel()
                    {
                        additionalReferenceDate = System.DateTime.Now.AddMinutes(-5).toStringChuan("yyyyMMddHHmmss"),
                        additionalReferenceDesc = "Hủy hóa đơn",
                        invoiceNo = thuchi.quyen_hddt + thuchi.sobl_hddt,
                        strIssueDate = thuchi.ngaysynchddt.toDateTime().AddMinutes(-5).toStringChuan("yyyyMMddHHmmss"),
                        supplierTaxCode = HisOption.msthue
                    };

                    // The request matches the one sent by DeleteInvoice(thuchi): stored series
                    // plus number, and both times shifted back five minutes.
                    var data = DeleteInvoice(o);

                    // Errors with a code already throw inside DeleteInvoice, so in practice this
                    // checks for a non-null answer, that is, a successful HTTP status.
                    if (data.IsNotNull() && data.errorCode.toVString().IsEmpty())
                    {

                        // Resets the sync state so the receipt can be invoiced again: the flag
                        // becomes 0, the texts become empty and the sync date becomes null.
                        thuchi.synchddt = 0;
                        thuchi.khct_hddt = "";
                        thuchi.quyen_hddt = "";
                        thuchi.sobl_hddt = "";
                        thuchi.resulthddt = "";
                        thuchi.ngaysynchddt = null;

                        string r = "";
                        // Writes the cleared fields, matched on mabn, makb and soct.
                        r = SQLPg.GenerateUpdate.CreateSQLUpdateOfFieldsByFields(thuchi,
                                v_Compare.Yes, v_Datetime.No, v_Coalesce.No,
                                O2.OfParaName<thuchi>(thuchi, x => new { x.resulthddt, x.khct_hddt, x.quyen_hddt, x.sobl_hddt, x.synchddt, x.ngaysynchddt }),
                                O2.OfParaName<thuchi>(thuchi, x => new { x.mabn, x.makb, x.soct }));

                        // The main table is updated before the history copy is removed, so a
                        // failing delete leaves the main row already cleared.
                        ClsPostgres.CmdPgSQL.ExecuteSQL(r, null);

                        //Xóa mẫu tin này ---  Vì bị lỗi (đã phát hành, chỉ có thể thay thế - so sánh còn HĐ => Giữ lại)
                        r = SQLPg.GenerateDelete.CreateSQLDeleteByFields(thuchi,
                                    v_Compare.Yes, v_Datetime.Yes, v_Coalesce.No,
                                    O2.OfParaName<thuchi>(thuchi, x => new { x.soct, x.mabn, x.makb }));

                        // Removes the history copy only after an accepted cancellation; a refused
                        // one keeps it.
                        ClsPostgres.CmdOver.hddtviettel.ExecuteSQL(r, null);

                        // The cleared record is returned, so callers can read the reset fields
                        // from it.
                        return thuchi;
                    }
                    else return thuchi;
                }
                return null;
            }
            catch (Exception ex)
            {
                throw CommonMethod.LogException(ex, new System.Diagnostics.StackFrame().GetMethod(), thuchi);
            }
        }

        #endregion

        #region Lệnh khác
        /// <summary>
        /// Returns the invoice PDF bytes. A Base64 copy already stored in fileBytes is decoded and
        /// returned without any network call. Otherwise the file is requested from the portal,
        /// cached in the history database and written to disk before it is returned.
        /// </summary>
        public byte[] GetInvoicePdf(thuchi thuchi)
        {
            try
            {
                if (thuchi.IsNull()) throw new Exception("Chưa khởi tạo hóa đơn.");
                // Once fileBytes is set, the portal is not asked again for this record.
                if (thuchi.fileBytes.IsNotEmpty())
                {
                    return Convert.FromBase64String(thuchi.fileBytes);
                }

                using (var client = new HttpClient())
                {
                    client.BaseAddress = new Uri(HisOption.urlPortal);
                    client.DefaultRequestHeaders.Accept.Clear();
                    client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                    client.MaxResponseContentBufferSize = 2000005000;
                    client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", AuthCode);

                    var mediaType = "application/x-www-form-urlencoded";
                    string xData = "";

                    xData += "supplierTaxCode={0}".toVFormat(HisOption.msthue);
                    // The invoice number is built the same way as for cancellation, with '/' sent
                    // as %2F.
                    xData += "&invoiceNo={0}".toVFormat((thuchi.quyen_hddt + thuchi.sobl_hddt).Replace("/", "%2F"));
                    // Finds the staff record for the receipt's account so that a readable name
                    // goes into the request.
                    var e_Dmnhanvien_Login = Adapter.Common.findEntity.findBy<PELBETOR.Entity.current.dmnhanvien>(O2.OfName<PELBETOR.Entity.current.dmnhanvien>(PELBETOR.Entity.currentObj.dmnhanvien, x => x.taikhoan), thuchi.taikhoan);
                    // exchangeUser is "holot ten" when the staff record exists, otherwise the raw
                    // account name.
                    xData += "&exchangeUser={0}".toVFormat((e_Dmnhanvien_Login.IsNotNull()?e_Dmnhanvien_Login.holot+" "+e_Dmnhanvien_Login.ten: thuchi.taikhoan));
                    // The issue date is sent as the sync date in yyyyMMddHHmmss.
                    xData += "&strIssueDate={0}".toVFormat(thuchi.ngaysynchddt.toStringChuan("yyyyMMddHHmmss"));


                    var content = new StringContent(xData, Encoding.UTF8, mediaType);
                    var requestUrl = CreateUrl(v_MethodWS.createExchangeInvoiceFile);
                    HttpResponseMessage result = client.PostAsync(requestUrl, content).Result;
                    // A null response becomes a connection error.
                    if (result.IsNull())
                    {
                        throw CommonMethod.LogException(new Exception(), new System.Diagnostics.StackFrame().GetMethod(), new Exception("Không kết nối được với hệ thống E-Invoice Viettel"));
                    }
                    else if (result.IsNotNull() && result.IsSuccessStatusCode)
                    {
                        var resultContent = result.Content.ReadAsStringAsync().Result;
                        var invoiceRes = resultContent.toJSonDeSerialize<Entity.HosFees.Hddt.Viettel.InvoiceResult>();
                        // An answer with an error code throws with the whole answer in the
                        // message; nothing is cached.
                        if (invoiceRes.IsNotNull() && invoiceRes.errorCode.IsNotNull())
                        {
                            throw CommonMethod.LogException(new Exception("Sai cấu trúc với hệ thống E-Invoice Viettel.\n{0}".toVFormat(invoiceRes.toJSonSerialize())));
                        }
                        else if (invoiceRes.IsNotNull() && invoiceRes.fileToBytes.IsNotEmpty() && invoiceRes.fileName.IsNotEmpty())
                        {
                            // Kept on the object, so a later call on the same record returns at
                            // the cache check above.
                            thuchi.fileBytes = invoiceRes.fileToBytes;

                            // The Base64 text is saved to the history database only, matched by
                            // the record's oid; the main thuchi table is not updated.
                            ClsPostgres.CmdOver.hddtviettel.ExecuteSQL(SQLPg.GenerateUpdate.CreateSQLUpdateOfFieldsByOid(thuchi,
                            O2.OfParaName<thuchi>(thuchi, x => new { x.fileBytes })), null);

                            //Cho vào luôn 1 file
                            var pdfData = Convert.FromBase64String(invoiceRes.fileToBytes);
                            // The file goes into an InvoicePdf folder under the running program's
                            // directory, created if missing, named after the portal's fileName
                            // plus ".pdf". A file with the same name is overwritten.
                            var pathFile = ClsExtensionMethods.forceCombinePath(ClsExtensionMethods.forceCombineAndCreateFolder(ClsAppRun.pathDirExeRunning, "InvoicePdf"), invoiceRes.fileName + ".pdf");
                            System.IO.File.WriteAllBytes(pathFile, pdfData);

                            // Returns the same bytes that were just written to disk.
                            return Convert.FromBase64String(invoiceRes.fileToBytes);
                        }
                    }
                    // A non-success status, or an answer with neither error nor file, returns
                    // null.
                    return null;
                }
            }
            catch (Exception ex)
            {
                throw CommonMethod.LogException(ex, new System.Diagnostics.StackFrame().GetMethod(), thuchi);
            }
        }       

        #endregion

        /// <summary>
        /// Returns the historyweb rows whose datesys falls in the report period held by
        /// Login.timeBC, with oid included.
        /// </summary>
        public List<Entity.HosFees.Hddt.NorviRa.EHis.historyweb> LoadHistory()
        {
            try
            {
                var sql = "";
                sql += " SELECT oid, * FROM {0} ".toVFormat(O.OfTable(EHistoryweb));
                sql += " WHERE 1=1 ";
                // The date condition is built from Login's report settings on the datesys column,
                // so Login must be set.
                sql += "     AND {0} ".toVFormat(Login.timeBC.xCreateConditionLoaiBC(O2.OfName<Entity.HosFees.Hddt.NorviRa.EHis.historyweb>(EHistoryweb, x => x.datesys)));
                // Reads from the history database, not the main one.
                return OverData.GetDataTable(sql).ToListEntity<Entity.HosFees.Hddt.NorviRa.EHis.historyweb>();
            }
            catch (Exception ex)
            {
                throw CommonMethod.LogException(ex, new System.Diagnostics.StackFrame().GetMethod());
            }
        }
    }
}
