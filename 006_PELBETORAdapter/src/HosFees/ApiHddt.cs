/*
 * Issues, cancels and tracks electronic invoices for payment receipts (thuchi) through one of
 * several invoice providers, chosen once from OptionAllHis.v_UseHddtBy when the object is built.
 * The constructor creates only the matching provider client(s). When OptionAllHis.sudung is set,
 * it also prepares the separate hddt database reached through OverDataHddt. DeleteInv dispatches a
 * cancel call to that provider, logs the response, and on success clears the receipt's invoice
 * fields in the main database and removes the receipt's row from the hddt database. Helper methods
 * pick the invoice series by the receipt's pharmacy flag, decide whether a receipt should be sent,
 * build invoice line details, and reshape invoice XML for replacement.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Xml;
using Newtonsoft.Json;
using PELBETOR.Adapter.Common;
using PELBETOR.Adapter.HosFees.Hddt;
using PELBETOR.Common;
using PELBETOR.Common.Gas;
using PELBETOR.Entity;
using PELBETOR.Entity.Common;
using PELBETOR.Entity.current;
using PELBETOR.Entity.Enum.Hos;
using PELBETOR.Entity.HosFees;
using PELBETOR.Entity.HosFees.Hddt;
using PELBETOR.Entity.HosFees.Hddt.Misa;
using PELBETOR.Entity.HosFees.Hddt.NorviRa.EHis;
using PELBETOR.Entity.HosFees.Hddt.NorviRa.EPortal;
using PELBETOR.Entity.HosFees.Hddt.Viettel;
using System.Data.Common;

namespace PELBETOR.Adapter.HosFees
{
    public partial class ApiHddt
    {
        public ELogin Login = null;
        /// <summary>
        /// Only the client(s) matching v_UseHddtBy are created in the constructor; all other
        /// provider fields stay null, so code must read the client that matches the current
        /// setting.
        /// </summary>
        public ApiVnpt Vnpt = null;
        public ApiVnpt Vnpt_Nhathuoc = null;
        public ApiVat Vat
            =null;
        public ApiViettel Viettel = null;
        public ApiEasyInvoice EasyInvoice = null;
        public ApiViettak Viettak = null;
        public ApiMisa Misa = null;
        public ApiViettel ViettelNhathuoc = null;
        private InvoiceInfo fInvoiceInfo = null;
        private Option fOptionAllHis=null;
        private List<string> fDsInvoiceTypeCode = null;
        /// <summary>
        /// Stays null unless OptionAllHis.sudung is true and ClsPostgres.CmdOver.hddt returns a
        /// connection; DeleteInv and the checkid helpers call it directly.
        /// </summary>
        public ClsPostgres.CmdPgSQLOver OverDataHddt = null;

        //Biến cục bộ  trong class
        private Boolean? fSudung = null;

        private List<InvoiceLyDo> fDsInvoiceLydos = null;

        /// <summary>
        /// The login is cloned, so later changes to the caller's ELogin do not reach this instance.
        /// </summary>
        public ApiHddt(ELogin login)
        {
            this.Login = login.CloneObject<ELogin>();
            switch (OptionAllHis.v_UseHddtBy)
            {
                case v_UseHddtBy.Vnpt:
                    Vnpt = new ApiVnpt(OptionAllHis);
                    // A second VNPT client is built with the extra flag true; MapApiVnptByThuchi
                    // returns it for receipts whose nhathuoc is 1.
                    Vnpt_Nhathuoc = new ApiVnpt(OptionAllHis, true);
                    break;
                case v_UseHddtBy.Vat:
                    Vat = new ApiVat(OptionAllHis, Login.taikhoanlv);
                    break;
                case v_UseHddtBy.Viettel:
                    Viettel = new ApiViettel(OptionAllHis);
                    // The separate pharmacy Viettel client exists only when the pharmacy portal is
                    // set to TachRieng; otherwise ViettelNhathuoc remains null.
                    if (OptionAllHis.OptionApiViettel.V_PortalNhaThuoc == V_PortalNhaThuoc.TachRieng)
                    {
                        ViettelNhathuoc = new ApiViettel(OptionAllHis.OptionApiViettel.OptionApiViettelNhathuoc);
                    }
                    break;
                case v_UseHddtBy.EasyInvoice:
                    EasyInvoice = new ApiEasyInvoice(OptionAllHis);
                    break;
                case v_UseHddtBy.Viettak:
                    Viettak = new ApiViettak(OptionAllHis);
                    break;
                // MPOS creates no client, and neither does an unrecognised setting.
                case v_UseHddtBy.MPOS:
                    break;
                case v_UseHddtBy.Misa:
                    Misa = new ApiMisa(OptionAllHis);
                    break;
                default:
                    break;
            }
            //Bổ sung dong bộ hddt trong hismaster
            if (OptionAllHis.sudung)
            {
                OverDataHddt = ClsPostgres.CmdOver.hddt;
                if (OverDataHddt.IsNotNull())
                {
                    // The hddt columns of thuchi are checked in the main database before the hddt
                    // database is created and its thuchi, historyweb and checkid tables are
                    // checked.
                    ClsPostgres.ClsDBStruc.ReCheck(typeof(thuchi), currentObj.thuchi.OfParaName(x => new { x.synchddt, x.resulthddt, x.jsondatahddt, x.fileBytes, x.ngaysynchddt, x.matracuu_hddt, x.filebytespdfrepresentation }));
                    ClsPostgres.ClsDBStruc.CreateOidTable(currentObj.thuchi);
                    OverDataHddt.createForceDatabase();
                    OverDataHddt.reCheckWithConn(typeof(Entity.current.thuchi));
                    OverDataHddt.check(typeof(historyweb));
                    OverDataHddt.check(typeof(Entity.HosFees.Hddt.NorviRa.EHis.checkid));
                }
            }
        }

        #region api chung

        /// <summary>
        /// Returns null for a null receipt. nhathuoc equal to 1 selects the pharmacy series, and
        /// every other value selects the hospital-fee series.
        /// </summary>
        private SerialInv GetSerialInvByThuchi(thuchi thuchi)
        {

            if (thuchi.IsNull())
                return null;
            if (thuchi.nhathuoc == 1)
            {
                return this.OptionAllHis.SerialInvNhathuoc;
            }
            else
            {
                return this.OptionAllHis.SerialInvVienphi;
            }
        }

        /// <summary>
        /// The receipt is sent only when its series is configured to send and the paid amount is
        /// positive and strictly above the series minimum. For example, with
        /// MinValueSendWhenSaveOrPrint 100000, thucthu 150000 returns the series setting, while
        /// 100000, 50000 or 0 return ChuaPhatHanhHDDT. A null receipt or a missing series also
        /// yields ChuaPhatHanhHDDT.
        /// </summary>
        public v_SendInv GetVSendInv(thuchi thuchi)
        {
            var vSendInv = v_SendInv.ChuaPhatHanhHDDT;
            decimal minValue = -1.0M;
            var serialInv = GetSerialInvByThuchi(thuchi);
            if (serialInv.IsNotNull())
            {
                vSendInv = serialInv.VSendHddt;
                if (vSendInv == v_SendInv.ChuaPhatHanhHDDT)
                    return vSendInv;

                minValue = serialInv.MinValueSendWhenSaveOrPrint;
                if (thuchi.thucthu <= 0)
                    return v_SendInv.ChuaPhatHanhHDDT;
                if (thuchi.thucthu > minValue)
                    return vSendInv;
                return v_SendInv.ChuaPhatHanhHDDT;
            }
            return vSendInv;
        }

        /// <summary>
        /// Wraps the two values in a temporary thuchi, so only nhathuoc and thucthu affect the
        /// decision.
        /// </summary>
        public v_SendInv GetVSendInv(decimal pnhathuoc, decimal pthucthu)
        {
            return GetVSendInv(new thuchi
            {
                nhathuoc = pnhathuoc,
                thucthu = pthucthu
            });
        }

        public InvoiceInfo InvoiceInfo
        {
            get
            {
                return fInvoiceInfo;
            }
            set
            {
                fInvoiceInfo = value;
            }
        }

        /// <summary>
        /// Always replaces any previous InvoiceInfo. Totals are built with CreateAllChiPhi only
        /// when at least one list has items; when both are null or empty, the object holds the
        /// lists without computed costs.
        /// </summary>
        public void SetDetailInvoiceInfo(List<InvoiceItemCLS> dsClss, List<InvoiceItemThuoc> dsThuocs)
        {
            fInvoiceInfo = new InvoiceInfo();
            fInvoiceInfo.lstCls = dsClss;
            fInvoiceInfo.lstThuoc = dsThuocs;
            if (dsClss.IsNotNullAndAny() || dsThuocs.IsNotNullAndAny())
                fInvoiceInfo.CreateAllChiPhi(false);
        }

        /// <summary>
        /// Each reason line becomes one service item with quantity 1, unit "Lần", and the reason's
        /// stt as the kho value; stt 3 gives kho "3". When the receipt is null or yields no
        /// reasons, the current InvoiceInfo is left as it was.
        /// </summary>
        public void SetDetailInvoiceInfoByKhoLydo(Entity.current.thuchi thuchi)
        {
            if (thuchi.IsNull()) return;
            var dsInvoiceLydos = CreateInvoiceLyDosByLydothu(thuchi);// mỗi phiếu thu thì sẽ có 1 list lydo mà không là static List<InvoiceLyDo> mục đích tối ưu ram
            if (dsInvoiceLydos.IsNotNullAndAny())
            {
                var lstclss = new List<InvoiceItemCLS>();
                foreach (var invoiceLyDo in dsInvoiceLydos)
                {
                    var invoice = new InvoiceItemCLS
                    {
                        macls = invoiceLyDo.diengiai_viettat_1,
                        tencls = invoiceLyDo.diengiai_viettat_2,
                        dongia = invoiceLyDo.dongia,
                        thanhtien = invoiceLyDo.thanhtien,
                        soluong = 1,
                        dvt = "Lần",
                        kho = $"{invoiceLyDo.stt}"
                    };
                    lstclss.Add(invoice);
                }
                this.SetNullDetailInvoiceInfo();
                this.SetDetailInvoiceInfo(lstclss, null);
            }
        }

        public void SetNullDetailInvoiceInfo()
        {
            fInvoiceInfo = null;
        }

        /// <summary>
        /// Rows with xoa other than 0 are ignored. The method returns null when no row matches or
        /// the row's soct is empty. Errors are logged with the three keys and rethrown.
        /// </summary>
        public thuchi FindThuChi(string mabn, string makb, string soct)
        {
            try
            {
                var filter = new thuchi
                {
                    mabn = mabn,
                    makb = makb,
                    soct = soct,
                    xoa = 0
                };
                var row = ClsPostgres.CmdPgSQL.getFirstRow(SQLPg.GenerateSelect.CreateSQLSelectAllFieldsByFields(filter, v_Compare.Equal, v_Datetime.None, v_Coalesce.None, filter.OfParaName(x => new
                {
                    x.mabn,
                    x.makb,
                    x.soct,
                    x.xoa
                })));
                return row.IsNotNull() && row["soct"].toVString().IsNotEmpty() ? row.createEntityFromRow<thuchi>() : null;
            }
            catch (Exception ex)
            {
                throw ex.LogException(new StackFrame().GetMethod(), mabn, makb, soct);
            }
        }

        /// <summary>
        /// Rereads the receipt by mabn, makb and soct; the result is null if the row is gone or
        /// marked deleted.
        /// </summary>
        public thuchi RefeshThuChi(thuchi thuchi)
        {
            return this.FindThuChi(thuchi.mabn, thuchi.makb, thuchi.soct);
        }

        /// <summary>
        /// Looks up the receipt's madt case-insensitively and maps the first match's bhyt code.
        /// 0→ThuaNhanBHYT, 1→DenTuyen, 2→DungTuyen, 3→CapCuuNoiKhac, 4→ThongTuyen. Any other code,
        /// no match or an empty list gives ThuaNhanBHYT.
        /// </summary>
        public v_DtBHYT GetDtBHYTThuchi(thuchi thuchi)
        {
            var dmdoituongs = HisObj.Dmdoituong;
            if (dmdoituongs.IsNotNullAndAny())
            {
                var dts = dmdoituongs.Where(x => x.madt.EqualsIgnoreCase(thuchi.madt));
                if (dts.IsNotNullAndAny())
                {
                    var bhyt = dts.First().bhyt;
                    switch (bhyt)
                    {
                        case 0:
                            return v_DtBHYT.ThuaNhanBHYT;
                        case 1:
                            return v_DtBHYT.DenTuyen;
                        case 2:
                            return v_DtBHYT.DungTuyen;
                        case 3:
                            return v_DtBHYT.CapCuuNoiKhac;
                        case 4:
                            return v_DtBHYT.ThongTuyen;
                        default:
                            return v_DtBHYT.ThuaNhanBHYT;
                    }
                }
            }
            return v_DtBHYT.ThuaNhanBHYT;
        }
        #endregion

        #region api vnpt
        /// <summary>
        /// Uses the same nhathuoc == 1 rule as GetSerialInvByThuchi, so the series and the VNPT
        /// client stay paired.
        /// </summary>
        private ApiVnpt MapApiVnptByThuchi(thuchi thuchi)
        {
            if (thuchi.nhathuoc == 1)
                return Vnpt_Nhathuoc;
            return Vnpt;
        }
        #endregion

        #region  xóa hóa đơn
        /// <summary>
        /// Sends a cancel request to the active provider and records the raw response in history
        /// whether it succeeded or not. On success it blanks the receipt's invoice fields, saves
        /// them, and returns the same modified object. On failure the provider's exception is
        /// logged and thrown, then logged again by the outer catch.
        /// </summary>
        public thuchi DeleteInv(thuchi thuchi, string deleteReason = "Hủy hóa đơn")
        {
            try
            {
                // Taken before any provider call so the history entry carries the time the
                // deletion started.
                var dateSys = ClsPostgres.CmdPgSQL.DATESYS;

                if (thuchi.IsNull()) throw new Exception("Chưa khởi tạo đối tượng [thuchi]."
                    );

                PortalApi resultDel = null;
                switch (OptionAllHis.v_UseHddtBy)
                {
                    case v_UseHddtBy.Vnpt:
                        CheckPrefixFKey(thuchi);
                        // CheckPrefixFKey runs on the receipt first, because the cancel call is
                        // keyed by hddtprefixfkey.
                        resultDel = MapApiVnptByThuchi(thuchi).cancelInv(thuchi.hddtprefixfkey);
                        break;
                    case v_UseHddtBy.Vat:
                        CheckPrefixFKey(thuchi);
                        // The stored provider response supplies the ERP id and invoice type needed
                        // for the delete call.
                        var restlRes = thuchi.resulthddt.ToJsonNewtonDeSerialize<ResultOutputCreate>();
                        // The record file is a fixed embedded string sent under the name
                        // DELETE_INVOICE.pdf; recordDate is the database system date formatted
                        // yyyy-MM-dd.
                        var reasonDel = new ReasonDeleteInvoice()
                        {
                            fileNameOfRecord = "DELETE_INVOICE.pdf",
                            fileOfRecord = "JVBERi0xLjcNCiWhs8XXDQoxIDAgb2JqDQo8PC9BY3JvRm9ybTw8L0ZpZWxkc1tdPj4vUGFnZXMgMiAwIFIgL1R5cGUvQ2F0YWxvZy9NZXRhZGF0YSA2IDAgUiA+Pg0KZW5kb2JqDQo0IDAgb2JqDQo8PC9SZXNvdXJjZXM8PD4+L01lZGlhQm94WyAwIDAgNjEyIDc5Ml0vUGFyZW50IDIgMCBSIC9UeXBlL1BhZ2UvQ3JvcEJveFsgMCAwIDYxMiA3OTJdPj4NCmVuZG9iag0KNiAwIG9iag0KPDwvTGVuZ3RoIDg2Mi9UeXBlL01ldGFkYXRhL1N1YnR5cGUvWE1MPj5zdHJlYW0NCjw/eHBhY2tldCBiZWdpbj0i77u/IiBpZD0iVzVNME1wQ2VoaUh6cmVTek5UY3prYzlkIj8+Cjx4OnhtcG1ldGEgeG1sbnM6eD0iYWRvYmU6bnM6bWV0YS8iIHg6eG1wdGs9IkFkb2JlIFhNUCBDb3JlIDUuMi1jMDAxIDYzLjEzOTQzOSwgMjAxMC8wOS8yNy0xMzozNzoyNiAgICAgICAgIj48cmRmOlJERiB4bWxuczpyZGY9Imh0dHA6Ly93d3cudzMub3JnLzE5OTkvMDIvMjItcmRmLXN5bnRheC1ucyMiPjxyZGY6RGVzY3JpcHRpb24gcmRmOmFib3V0PSIiIHhtbG5zOnBkZj0iaHR0cDovL25zLmFkb2JlLmNvbS9wZGYvMS4zLyIgeG1sbnM6ZGM9Imh0dHA6Ly9wdXJsLm9yZy9kYy9lbGVtZW50cy8xLjEvIiB4bWxuczp4bXA9Imh0dHA6Ly9ucy5hZG9iZS5jb20veGFwLzEuMC8iPjxwZGY6UHJvZHVjZXI+Rm94aXQgUmVhZGVyIC0gRm94aXQgU29mdHdhcmUgSW5jLjwvcGRmOlByb2R1Y2VyPg0KPGRjOmNyZWF0b3I+PHJkZjpCYWc+PHJkZjpsaT5BQ0VSPC9yZGY6bGk+DQo8L3JkZjpCYWc+DQo8L2RjOmNyZWF0b3I+DQo8ZGM6dGl0bGU+PHJkZjpBbHQ+PHJkZjpsaSB4bWw6bGFuZz0ieC1kZWZhdWx0Ij5VbnRpdGxlZDwvcmRmOmxpPg0KPC9yZGY6QWx0Pg0KPC9kYzp0aXRsZT4NCjx4bXA6Q3JlYXRlRGF0ZT4yMDIwLTA2LTI3VDExOjA2OjAyKzA3OjAwPC94bXA6Q3JlYXRlRGF0ZT4NCjx4bXA6TW9kaWZ5RGF0ZT4yMDIwLTA2LTI3VDExOjA2OjIxKzA3OjAwPC94bXA6TW9kaWZ5RGF0ZT4NCjx4bXA6TWV0YWRhdGFEYXRlPjIwMjAtMDYtMjdUMTE6MDY6MDIrMDc6MDA8L3htcDpNZXRhZGF0YURhdGU+DQo8L3JkZjpEZXNjcmlwdGlvbj4NCjwvcmRmOlJERj4NCjwveDp4bXBtZXRhPg0KCjw/eHBhY2tldCBlbmQ9InciPz4NCmVuZHN0cmVhbQ0KZW5kb2JqDQo3IDAgb2JqDQo8PC9UeXBlIC9PYmpTdG0gL04gMi9GaXJzdCA5L0xlbmd0aCAxNjMvRmlsdGVyIC9GbGF0ZURlY29kZT4+c3RyZWFtDQp4nG2NywrCMBREf+XumiCaR8WClEBpFUSEUutKXITmqgFJJE1R/96KuHMzw3AGjgQOKaQZ5DlrX3dktb5gz7bW9EeYj7CBEyv94CIIpcbTzptKRyTVUnLJ+UJmQowpJjxLOE8oq4M3Q4eBrP3TRmhQGwwwhe/c+3N86ICwcd2MstbGG5KDi582lBVDvPpAinLVUFYG1NF698fH5c+n1BtXhzg1DQplbmRzdHJlYW0NCmVuZG9iag0KOCAwIG9iag0KPDwvVHlwZSAvWFJlZi9XWzEgNCAyXS9JbmRleFswIDldL1NpemUgOS9GaWx0ZXIgL0ZsYXRlRGVjb2RlL0RlY29kZVBhcm1zPDwvQ29sdW1ucyA3L1ByZWRpY3RvciAxMj4+L0xlbmd0aCA1NA0KL1Jvb3QgMSAwIFINCi9JbmZvIDMgMCBSDQovSURbPEY2MDlCRTVBQTg1M0U3Q0FEMTM3NDU2QUFDMUIxQUZBPjxGNjA5QkU1QUE4NTNFN0NBRDEzNzQ1NkFBQzFCMUFGQT5dPj5zdHJlYW0NCnicY2IAgf//mRiBlCAjI5j+xsDABBZnYGT6DyQTGf6D6RlAcZD8JYg8y1oIzcjGwAAAVukIng0KZW5kc3RyZWFtDQplbmRvYmoNCg0Kc3RhcnR4cmVmDQoxNDEzDQolJUVPRg0K",
                            reason = deleteReason,
                            recordDate = ClsPostgres.CmdPgSQL.DATESYS.toStringChuan("yyyy-MM-dd"),
                            recordNo = $"DELETE_INVOICE"
                        };
                        // The invoice type code is filled in a fallback order: the stored
                        // response, then FindInvoiceTypeCode on the receipt's khct_hddt, then the
                        // code of the receipt's series.
                        if (restlRes.Data.invoiceTypeCode.IsEmpty())
                        {
                            restlRes.Data.invoiceTypeCode = FindInvoiceTypeCode(thuchi.khct_hddt);
                        }
                        if (restlRes.Data.invoiceTypeCode.IsEmpty())
                        {
                            var serialInv = GetSerialInvByThuchi(thuchi);
                            restlRes.Data.invoiceTypeCode = serialInv.InvoiceTypeCode;
                        }
                        resultDel = Vat.DeleteInv(restlRes.Data.IdErp, reasonDel, restlRes.Data.invoiceTypeCode);
                        break;
                    case v_UseHddtBy.Viettel:
                        // Both dates are set five minutes back in yyyyMMddHHmmss form. The invoice
                        // number joins quyen_hddt and sobl_hddt with no separator, so "X" and "12"
                        // give "X12".
                        var deleInv = new InvoiceDel
                        {
                            additionalReferenceDate = DateTime.Now.AddMinutes(-5).toStringChuan("yyyyMMddHHmmss"),
                            additionalReferenceDesc = deleteReason,
                            invoiceNo = thuchi.quyen_hddt + thuchi.sobl_hddt,
                            strIssueDate = thuchi.ngaysynchddt?.AddMinutes(-5).toStringChuan("yyyyMMddHHmmss"),
                            supplierTaxCode = OptionAllHis.OptionApiViettel.msthue,
                            namkt = thuchi.namkt,
                            buyerIdNo = thuchi.hddtprefixfkey,
                            reasonDelete = deleteReason
                        };
                        // For Lv3 the issue date comes from the stored Viettel result, with its
                        // last three characters replaced by "000"; "1700000000123" becomes
                        // "1700000000000". additionalReferenceDate then takes that same value,
                        // replacing the epoch milliseconds set just before. If the stored date is
                        // null, the result is "000".
                        if (OptionAllHis.OptionApiViettel.KindAuth == V_Viettel_KindAuth.Lv3)
                        {
                            var viettelResInv = thuchi.resulthddt.ToJsonNewtonDeSerialize<InvoiceResult>();
                            deleInv.additionalReferenceDate = ((long)DateTime.UtcNow.Subtract(new DateTime(1970, 1, 1)).TotalMilliseconds).ToString();
                            deleInv.strIssueDate = viettelResInv?.result?.invoiceIssuedDate;
                            deleInv.strIssueDate = deleInv.strIssueDate?.Remove(deleInv.strIssueDate.Length - 3) + "000";
                            deleInv.additionalReferenceDate = deleInv.strIssueDate;
                            deleInv.transactionUuid = thuchi.hddtprefixfkey;
                        }
                        // getApiViettelByThuchi chooses between the main and pharmacy Viettel
                        // clients for this receipt.
                        var apiVt = getApiViettelByThuchi(thuchi);
                        resultDel = apiVt.DeleteInvoice(deleInv);
                        break;
                    case v_UseHddtBy.EasyInvoice:
                        var strPara = this.ConvertToJsonEasyInvoiceDelete(thuchi);
                        resultDel = EasyInvoice.DeleteInv(strPara);
                        break;
                    case v_UseHddtBy.Viettak:
                        resultDel = Viettak.DeleteInv(thuchi.khct_hddt, thuchi.quyen_hddt, thuchi.sobl_hddt);
                        break;
                    case v_UseHddtBy.MPOS:
                        break;
                    case v_UseHddtBy.Misa:
                        // The minutes number, file name and reference number are all built from
                        // sobl_hddt. RefDate is set to MinutesDate after the object is built.
                        var delMisa = new EOnPortalDeleteInv
                        {
                            DeletedReason = deleteReason,
                            MinutesDate = ClsPostgres.CmdPgSQL.DATESYS,
                            MinutesFileContent = $"base64 encode",
                            MinutesFileName = $"Bien_ban_xoa_hoa_don_{thuchi.sobl_hddt}.doc",
                            MinutesNo = $"BBX00001_{thuchi.sobl_hddt}",
                            MinutesReason = $"Hóa đơn bị sai thông tin",
                            RefNo = $"XHD00001_{thuchi.sobl_hddt}",
                            TransactionId = thuchi.matracuu_hddt,
                            quyen_hddt = thuchi.quyen_hddt,
                            khct_hddt = thuchi.khct_hddt
                        }; delMisa.RefDate = delMisa.MinutesDate;
                        resultDel = Misa.DeleteInv(delMisa.ToJsonNewtonSerialize());
                        break;
                    default:
                        break;
                }
                // Logged before Status is checked, so failed cancels are recorded too.
                CreateHistoryWeb(dateSys, resultDel.ToJsonNewtonSerialize(), resultDel.Result, new StackFrame().GetMethod());
                if (resultDel.Status)
                {
                    thuchi.synchddt = 0;
                    thuchi.khct_hddt = "";
                    thuchi.quyen_hddt = "";
                    thuchi.sobl_hddt = "";
                    thuchi.resulthddt = "";
                    thuchi.ngaysynchddt = null;
                    thuchi.hddtprefixfkey = "";
                    thuchi.matracuu_hddt = "";
                    string strSql = "";
                    // Only the eight invoice columns are written, matched on mabn, makb and soct,
                    // so other receipt data is untouched.
                    strSql = SQLPg.GenerateUpdate.CreateSQLUpdateOfFieldsByFields(thuchi, v_Compare.Equal, v_Datetime.FalseHasTime, v_Coalesce.None, thuchi.OfParaName(x => new
                    {
                        x.resulthddt,
                        x.khct_hddt,
                        x.quyen_hddt,
                        x.sobl_hddt,
                        x.synchddt,
                        x.ngaysynchddt,
                        x.hddtprefixfkey,
                        x.matracuu_hddt
                    }), thuchi.OfParaName(x => new { x.mabn, x.makb, x.soct }));
                    ClsPostgres.CmdPgSQL.ExecuteSQL(strSql);
                    //- xóa synchddt postgresql
                    strSql = SQLPg.GenerateDelete.CreateSQLDeleteByFields(thuchi, v_Compare.Equal, v_Datetime.None, v_Coalesce.None, thuchi.OfParaName(x => new
                    {
                        x.soct,
                        x.mabn,
                        x.makb
                    }));
                    OverDataHddt.ExecuteSQL(strSql);
                    return thuchi;
                }
                throw resultDel.Exception.LogException(new StackFrame().GetMethod(), resultDel);
            }
            catch (Exception ex)
            {
                throw ex.LogException(new StackFrame().GetMethod());
            }
        }
        /// <summary>
        /// Claims the receipt's id in hddt.checkid with a conditional insert. RETURNING yields a
        /// row only when the id was newly inserted, so the method returns false for a new claim and
        /// true when the id was already present. The id is soct.mabn.makb; "PT01", "BN1" and "KB2"
        /// give "PT01.BN1.KB2". Single quotes are doubled before the id is placed in the SQL text.
        /// </summary>
        private bool checkExistsId(thuchi thuchi)
        {
            var id = thuchi.soct + "." + thuchi.mabn + "." + thuchi.makb;
            var safeId = id.Replace("'", "''");
            var strSQL = "";
            strSQL += $" INSERT INTO hddt.checkid(id) ";
            strSQL += $" SELECT '{safeId}' WHERE NOT EXISTS(SELECT id FROM hddt.checkid WHERE id = '{safeId}') ";
            strSQL += $" RETURNING * ";
            var dt = OverDataHddt.GetDataTable(strSQL);
            return !dt.IsRowCountGreater0();
        }
        /// <summary>
        /// Removes the id built the same way as in checkExistsId, releasing the claim so the
        /// receipt can be claimed again.
        /// </summary>
        private void cleanCheckId(thuchi thuchi)
        {
            var id = thuchi.soct + "." + thuchi.mabn + "." + thuchi.makb;
            var strSQL = $"DELETE FROM hddt.checkid WHERE id='{id.Replace("'", "''")}';";
            OverDataHddt.ExecuteSQL(strSQL);
        }
        #endregion xóa hóa đơn

        #region share api all va ham bo tro
        /// <summary>
        /// Turns an Invoices document into ReplaceInv elements: each direct Inv child becomes a
        /// ReplaceInv with the same inner XML, and other children are skipped. The elements,
        /// without the temporary Root wrapper, are then flattened by UnwrapInvoiceTag. For example,
        /// &lt;Invoices&gt;&lt;Inv&gt;&lt;key&gt;K&lt;/key&gt;&lt;Invoice&gt;&lt;A/&gt;&lt;/Invoice&gt;&lt;/Inv&gt;&lt;/Invoices&gt;
        /// becomes &lt;ReplaceInv&gt;&lt;key&gt;K&lt;/key&gt;&lt;A/&gt;&lt;/ReplaceInv&gt;. A
        /// document whose root is not Invoices is returned as given, but it must still parse.
        /// </summary>
        public string ReplaceInvTagAndRemoveInvoices(string xml)
        {
            // Load the XML into an XmlDocument
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);

            // Get the root node (Invoices)
            XmlNode invoicesNode = doc.DocumentElement;

            if (invoicesNode != null && invoicesNode.Name == "Invoices")
            {
                // Create a new XML structure starting with a Root node
                XmlDocument newDoc = new XmlDocument();
                XmlElement rootNode = newDoc.CreateElement("Root");
                newDoc.AppendChild(rootNode);

                // Loop through all Inv tags inside Invoices
                foreach (XmlNode invNode in invoicesNode.ChildNodes)
                {
                    if (invNode.Name == "Inv")
                    {
                        // Create a new ReplaceInv element and copy the content from Inv
                        XmlElement replaceInvNode = newDoc.CreateElement("ReplaceInv");
                        replaceInvNode.InnerXml = invNode.InnerXml;  // Copy all content from Inv

                        // Append the new ReplaceInv element to the Root node
                        rootNode.AppendChild(replaceInvNode);
                    }
                }
                return UnwrapInvoiceTag(rootNode.InnerXml);
            }
            else
            {
                return xml;
            }
        }

        /// <summary>
        /// For each ReplaceInv, the children of its first direct Invoice element are moved up in
        /// front of that element, and the Invoice element is removed. ImportNode makes copies, so
        /// the loop over Invoice's children is not disturbed by the inserts. ReplaceInv elements
        /// without an Invoice child are left unchanged.
        /// </summary>
        public string UnwrapInvoiceTag(string xml)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);

            // Find all ReplaceInv nodes
            XmlNodeList replaceInvNodes = doc.GetElementsByTagName("ReplaceInv");

            foreach (XmlNode replaceInv in replaceInvNodes)
            {
                // Find the Invoice node inside ReplaceInv
                XmlNode invoiceNode = replaceInv.SelectSingleNode("Invoice");

                if (invoiceNode != null)
                {
                    // Move the children of Invoice outside of it
                    foreach (XmlNode childNode in invoiceNode.ChildNodes)
                    {
                        // Import each child node to the main document to avoid "Wrong Document" error
                        XmlNode importedNode = doc.ImportNode(childNode, deep: true);
                        replaceInv.InsertBefore(importedNode, invoiceNode);
                    }

                    // Remove the Invoice node itself
                    replaceInv.RemoveChild(invoiceNode);
                }
            }

            // Return the updated XML as a string
            return doc.OuterXml;
        }

        /// <summary>
        /// Only the first key found under any ReplaceInv is changed. An underscore and two random
        /// capital letters are appended, so "HD001" may become "HD001_QZ". A missing key throws.
        /// </summary>
        public string UpdateXmlKey(string xmlContent)
        {

            // Load the XML content
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xmlContent);

            // Select the key node within the ReplaceInv node
            XmlNode keyNode = doc.SelectSingleNode("//ReplaceInv/key");

            if (keyNode != null)
            {
                // Get the current value of the key node
                string currentKeyValue = keyNode.InnerText;

                // Generate two random uppercase letters using System.Random
                string randomLetters = GenerateRandomLetters(2);

                // Append the generated letters to the key value
                string newKeyValue = $"{currentKeyValue}_{randomLetters}";

                // Update the key node's value
                keyNode.InnerText = newKeyValue;

                // Return the updated XML as a string
                return doc.OuterXml;
            }
            else
            {
                throw new Exception("Không tìm thấy thẻ <key>");
            }
        }

        /// <summary>
        /// Each character is drawn independently from A–Z, so letters may repeat and length 0
        /// returns an empty string.
        /// </summary>
        private string GenerateRandomLetters(int length)
        {
            Random random = new Random();
            char[] letters = new char[length];
            for (int i = 0; i < length; i++)
            {
                letters[i] = "ABCDEFGHIJKLMNOPQRSTUVWXYZ"[random.Next("ABCDEFGHIJKLMNOPQRSTUVWXYZ".Length)];
            }
            return new string(letters);
        }
        #endregion 
    }
}
