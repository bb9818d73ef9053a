/*
 * Fetches a receipt's e-invoice as a PDF, a representation PDF or HTML, and loads the receipts and
 * line items an invoice is built from. The three download methods follow the same path. First they
 * read a stored copy from a column of the receipt row, and if one is there they write it to a
 * local folder and return it. Otherwise they dispatch on OptionAllHis.v_UseHddtBy to a provider
 * client and log the response with CreateHistoryWeb. On success they store the result in the same
 * column, so the next call is served from the database, then write the local file.
 * Vat.V_VATImportAndPublishInv and Login.hotenlv are shared state that these calls set before use.
 */
using PELBETOR.Adapter.HosFees.Hddt;
using PELBETOR.Common;
using PELBETOR.Common.Gas;
using PELBETOR.Entity;
using PELBETOR.Entity.HosFees.Hddt;
using PELBETOR.Entity.HosFees.Hddt.NorviRa.EHis;
using PELBETOR.Entity.HosFees.Hddt.NorviRa.EPortal;
using PELBETOR.SQLPg;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DevExpress.XtraEditors;
using PELBETOR.Entity.current;
using System.Diagnostics;
using PELBETOR.ClsPostgres;
using System.IO;
using PELBETOR.SQL;
using PELBETOR.Adapter.HosFees;
using PELBETOR.Adapter;

namespace PELBETOR.Adapter.HosFees
{
    public partial class ApiHddt
    {
        /// <summary>
        /// Returns the decoded PDF bytes for a receipt. The provider result and the stored column
        /// both hold base64 text. If the provider reports success but returns an empty result, the
        /// method returns null instead of throwing.
        /// </summary>
        public byte[] DownloadInv(PELBETOR.Entity.current.thuchi thuchi)
        {
            try
            {
                // Read before any provider call and passed to CreateHistoryWeb together with the
                // response.
                var timeSync = CmdPgSQL.DATESYS;
                if (thuchi.IsNull()) throw new Exception("Chưa khởi tạo đối tượng [thuchi].");

                byte[] contentBytes = null;

                // Example: mabn "BN01", makb "KB2" and a soct that RemoveSpecialCharacters turns
                // into "PT001" give "BN01.KB2.PT001.pdf". The other download methods build the
                // same name but write to their own folders.
                var fileNameFullPdf = thuchi.mabn+"."+thuchi.makb+"."+ thuchi.soct.RemoveSpecialCharacters()+".pdf";
                // The "InvoicePdf" folder sits under the running executable's directory, and
                // forceCombineAndCreateFolder is called on that path before the file is written.
                var filePathFullPdf = ClsAppRun.pathDirExeRunning.forceCombineAndCreateFolder("InvoicePdf").CombinePath(fileNameFullPdf);

                // Reads filebytespdf for the row matching soct, mabn, makb and sobl_hddt. Any
                // non-empty value counts as a cached PDF, and no provider is called.
                var sqlSelectOvershootFile = OverDataHddt.GetString(thuchi.CreateSQLSelectOfFieldsByFields(filedsPara: O2.OfParaName<PELBETOR.Entity.current.thuchi>(thuchi, x => new { filebytespdf = x.filebytespdf }),
                   whereFields: O2.OfParaName<PELBETOR.Entity.current.thuchi>(thuchi, x => new { soct = x.soct, mabn = x.mabn, makb = x.makb, sobl_hddt = x.sobl_hddt })));
                if (sqlSelectOvershootFile.IsNotEmpty())
                {
                    // An existing file with this name is deleted before the new copy is written.
                    if (filePathFullPdf.ExistsFile()) ClsAppRun.deleteFileForceNoThrow(filePathFullPdf);
                    // Convert.FromBase64String throws a FormatException on text that is not valid
                    // base64. The outer catch logs it and rethrows it.
                    var rdt = Convert.FromBase64String(sqlSelectOvershootFile);
                    // Errors from writing the local copy are swallowed, so the decoded bytes are
                    // still returned when the folder cannot be written.
                    try
                    {
                        File.WriteAllBytes(filePathFullPdf, rdt);
                    }
                    catch
                    {
                    }
                    return rdt;
                }

                PortalApi rApi = null;
                switch (OptionAllHis.v_UseHddtBy)
                {
                    case v_UseHddtBy.VNPT:
                        // CheckPrefixFKey runs before hddtprefixfkey is read, because that field
                        // is the only key sent to the VNPT download call.
                        CheckPrefixFKey(thuchi);
                        rApi = MapApiVnptByThuchi(thuchi).downloadInvPDFFkeyNoPay(thuchi.hddtprefixfkey);
                        break;
                    case v_UseHddtBy.VAT:


                        // resulthddt holds the JSON response saved when the invoice was created.
                        // The ids needed for the download are read from it.
                        var resultOutputCreate = thuchi.resulthddt.ToJsonNewtonDeSerialize<ResultOutputCreate>();
                        // The publish setting lives on the shared Vat client, so it is switched on
                        // every call. Receipts with nhathuoc equal to 1 use the pharmacy setting,
                        // and all other receipts use the default one, before Vat.DownloadInv runs.
                        Vat.V_VATImportAndPublishInv = thuchi.nhathuoc == 1 ?
                        OptionAllHis.OptionApiVat.V_VATImportAndPublishInvNhaThuoc : OptionAllHis.OptionApiVat.V_VATImportAndPublishInv;

                        // invoiceTypeCode is filled from up to three sources in order: the stored
                        // response, then FindInvoiceTypeCode on khct_hddt, then the serial from
                        // GetSerialInvByThuchi. Each later step runs only if the earlier ones left
                        // the value empty.
                        if (resultOutputCreate.Data.invoiceTypeCode.IsEmpty())
                        {
                            resultOutputCreate.Data.invoiceTypeCode = FindInvoiceTypeCode(thuchi.khct_hddt);
                        }

                        if (resultOutputCreate.Data.invoiceTypeCode.IsEmpty())
                        {
                            var serialInv = GetSerialInvByThuchi(thuchi);
                            resultOutputCreate.Data.invoiceTypeCode = serialInv.InvoiceTypeCode;
                        }
                        // When the stored response has no requestId, the receipt's hddtprefixfkey
                        // is sent in its place.
                        if (resultOutputCreate.Data.requestId.IsEmpty())
                        {
                            resultOutputCreate.Data.requestId = thuchi.hddtprefixfkey;
                        }


                        // The tax code follows the same nhathuoc rule as the publish setting.
                        // ngayct is sent as a year-month-day string with dashes.
                        rApi = Vat.DownloadInv(
                            resultOutputCreate.Data.IdErp,
                            resultOutputCreate.Data.invoiceTypeCode ,
                       thuchi.nhathuoc == 1 ?
                        OptionAllHis.OptionApiVat.msthueMTTNhaThuoc : OptionAllHis.OptionApiVat.msthueMTT,
                        thuchi.ngayct.ToString("yyyy-MM-dd"),
                        resultOutputCreate.Data.requestId
                        );
                        break;
                    case v_UseHddtBy.Viettel:
                        // The Viettel client is chosen per receipt by getApiViettelByThuchi and is
                        // then given the whole receipt.
                        var viettel = getApiViettelByThuchi(thuchi);
                        rApi = viettel.GetInvoicePdf(thuchi);
                        break;
                    case v_UseHddtBy.EasyInvoice:
                        // EasyInvoice is not given the receipt directly. It gets the value that
                        // ConvertToJsonEasyInvoiceDownload builds from it.
                        var idThuchiPut = ConvertToJsonEasyInvoiceDownload(thuchi);
                        rApi = this.EasyInvoice.GetInvoicePdf(idThuchiPut);
                        break;
                    case v_UseHddtBy.Viettak:
                        // Viettak looks the invoice up by khct_hddt, quyen_hddt and sobl_hddt.
                        rApi = this.Viettak.GetInvoicePdf(thuchi.khct_hddt, thuchi.quyen_hddt, thuchi.sobl_hddt);
                        break;
                    case v_UseHddtBy.ADInvPos:
                        break;
                    case v_UseHddtBy.Misa:
                        rApi = Misa.DownloadInvPdf(thuchi);
                        break;
                    case v_UseHddtBy.HdmKhac:
                        break;
                    case v_UseHddtBy.MInvoice:
                        break;
                    case v_UseHddtBy.By_Cong:
                        break;
                    default:
                        break;
                }
                // Every provider response is logged here before Status is checked, so failed calls
                // are recorded as well.
                CreateHistoryWeb(timeSync,rApi.ToJsonNewtonSerialize(), rApi.Result, new StackFrame().GetMethod());
                // On success the result is saved to filebytespdf, so the cache read above finds it
                // next time. This update matches six fields, while the cache read matches four.
                if (rApi.Status)
                {
                    thuchi.filebytespdf = rApi.Result;
                    OverDataHddt.ExecuteSQL(
                        sqlUpdate: thuchi.CreateSQLUpdateOfFieldsByFields(
                            filedsPara: O2.OfParaName<PELBETOR.Entity.current.thuchi>(thuchi, x => new { filebytespdf = x.filebytespdf }),
                            whereFields: O2.OfParaName<PELBETOR.Entity.current.thuchi>(thuchi, x => new {
                                soct = x.soct, mabn = x.mabn, makb = x.makb, khct_hddt = x.khct_hddt, quyen_hddt = x.quyen_hddt, sobl_hddt = x.sobl_hddt
                            })));

                    // The variable is reused for the provider's base64 result. An empty result
                    // skips the file write and falls through to return null.
                    sqlSelectOvershootFile = rApi.Result;
                    if (sqlSelectOvershootFile.IsNotEmpty())
                    {
                        if (filePathFullPdf.ExistsFile()) ClsAppRun.deleteFileForceNoThrow(filePathFullPdf);
                        var rdt = Convert.FromBase64String(sqlSelectOvershootFile);
                        try
                        {
                            File.WriteAllBytes(filePathFullPdf, rdt);
                        }
                        catch
                        {
                        }
                        return rdt;
                    }
                }
                else
                    throw CommonMethod.LogException(rApi.Exception, new StackFrame().GetMethod(), rApi);
                return contentBytes;
            }
            catch (Exception exc)
            {
                throw CommonMethod.LogException(exc, new StackFrame().GetMethod());
            }

        }
        /// <summary>
        /// Works the same way as DownloadInv but for the representation PDF. It uses the
        /// filebytespdfrepresentation column and the "InvoicePdfRepresentation" folder. Only the
        /// VAT, Viettel and Misa branches call a provider.
        /// </summary>
        public byte[] DownloadInvRepresentation(PELBETOR.Entity.current.thuchi thuchi)
        {
            try
            {
                var timeSync = CmdPgSQL.DATESYS;
                if (thuchi.IsNull()) throw new Exception("Chưa khởi tạo đối tượng [thuchi].");

                byte[] contentBytes = null;

                var fileNameFullPdf = thuchi.mabn + "." + thuchi.makb + "." + thuchi.soct.RemoveSpecialCharacters() + ".pdf";
                var filePathFullPdf = ClsAppRun.pathDirExeRunning.forceCombineAndCreateFolder("InvoicePdfRepresentation").CombinePath(fileNameFullPdf);

                // Unlike DownloadInv, the cached copy is matched on soct, mabn and makb only,
                // without sobl_hddt.
                var sqlSelectOvershootFile = OverDataHddt.GetString(thuchi.CreateSQLSelectOfFieldsByFields(filedsPara: O2.OfParaName<PELBETOR.Entity.current.thuchi>(thuchi, x => new { filebytespdfrepresentation = x.filebytespdfrepresentation }),
                   whereFields: O2.OfParaName<PELBETOR.Entity.current.thuchi>(thuchi, x => new { soct = x.soct, mabn = x.mabn, makb = x.makb })));
                if (sqlSelectOvershootFile.IsNotEmpty())
                {
                    if (filePathFullPdf.ExistsFile()) ClsAppRun.deleteFileForceNoThrow(filePathFullPdf);
                    var rdt = Convert.FromBase64String(sqlSelectOvershootFile);
                    try
                    {
                        File.WriteAllBytes(filePathFullPdf, rdt);
                    }
                    catch
                    {
                    }
                    return rdt;
                }

                PortalApi rApi = null;
                switch (OptionAllHis.v_UseHddtBy)
                {
                    case v_UseHddtBy.VNPT:
                        break;
                    case v_UseHddtBy.VAT:


                        // This is the same setup as in DownloadInv: parse the stored creation
                        // response, switch the shared publish setting by nhathuoc, and fill in
                        // invoiceTypeCode and requestId when they are empty.
                        var resultOutputCreate = thuchi.resulthddt.ToJsonNewtonDeSerialize<ResultOutputCreate>();
                        Vat.V_VATImportAndPublishInv = thuchi.nhathuoc == 1 ?
                        OptionAllHis.OptionApiVat.V_VATImportAndPublishInvNhaThuoc : OptionAllHis.OptionApiVat.V_VATImportAndPublishInv;

                        if (resultOutputCreate.Data.invoiceTypeCode.IsEmpty())
                        {
                            resultOutputCreate.Data.invoiceTypeCode = FindInvoiceTypeCode(thuchi.khct_hddt);
                        }

                        if (resultOutputCreate.Data.invoiceTypeCode.IsEmpty())
                        {
                            var serialInv = GetSerialInvByThuchi(thuchi);
                            resultOutputCreate.Data.invoiceTypeCode = serialInv.InvoiceTypeCode;
                        }
                        if (resultOutputCreate.Data.requestId.IsEmpty())
                        {
                            resultOutputCreate.Data.requestId = thuchi.hddtprefixfkey;
                        }

                        // The representation call passes Data.Id and Data.erpId, converted with
                        // toVString, rather than the IdErp and invoiceTypeCode used by the plain
                        // PDF download.
                        rApi = Vat.DownloadInvRepresentationPdf(
              resultOutputCreate.Data.Id.toVString(),
              resultOutputCreate.Data.erpId.toVString(),
                      thuchi.nhathuoc == 1 ?
                       OptionAllHis.OptionApiVat.msthueMTTNhaThuoc : OptionAllHis.OptionApiVat.msthueMTT,
                       thuchi.ngayct.ToString("yyyy-MM-dd"),
                       resultOutputCreate.Data.requestId
                       );
                        break;
                    case v_UseHddtBy.Viettel:
                        var viettel = getApiViettelByThuchi(thuchi);
                        rApi = viettel.GetInvoiceRepresentationPdf(thuchi);
                        break;
                    case v_UseHddtBy.EasyInvoice:
                        break;
                    case v_UseHddtBy.Viettak:
                        break;
                    case v_UseHddtBy.ADInvPos:
                        break;
                    case v_UseHddtBy.HdmKhac:
                        break;
                    case v_UseHddtBy.MInvoice:
                        break;
                    case v_UseHddtBy.By_Cong:
                        break;
                    case v_UseHddtBy.Misa:
                        // Misa's converted PDF needs the operator's full name. It is loaded once
                        // into Login.hotenlv, which later calls reuse.
                        if (Login.hotenlv.toVString().IsEmpty())
                        {
                            // ClsDBStruc.Check runs on the dmnhanvien type before that table is
                            // queried.
                            ClsDBStruc.Check(typeof(dmnhanvien));
                            // Builds the name as holot, a space, then ten, for the employee whose
                            // taikhoan matches the login account without regard to case. Single
                            // quotes in the account are doubled inside the SQL literal.
                            Login.hotenlv = CmdPgSQL.GetString("SELECT holot||' '||ten FROM current.dmnhanvien WHERE UPPER(taikhoan)=UPPER('" + (Login.taikhoanlv + "").Replace("'", "''") + "')");
                        }
                        var hotenlv = Login.hotenlv;
                        rApi = Misa.DownloadInvPdfConvert(thuchi, hotenlv);
                        break;
                    default:
                        break;
                }
                CreateHistoryWeb(timeSync, rApi.ToJsonNewtonSerialize(), rApi.Result, new StackFrame().GetMethod());
                if (rApi.Status)
                {
                    // On success the result is stored in filebytespdfrepresentation. The update
                    // matches the same six fields as in DownloadInv.
                    thuchi.filebytespdfrepresentation = rApi.Result;
                    OverDataHddt.ExecuteSQL(
                        sqlUpdate: thuchi.CreateSQLUpdateOfFieldsByFields(
                            filedsPara: O2.OfParaName<PELBETOR.Entity.current.thuchi>(thuchi, x => new { filebytespdfrepresentation = x.filebytespdfrepresentation }),
                            whereFields: O2.OfParaName<PELBETOR.Entity.current.thuchi>(thuchi, x => new { soct = x.soct, mabn = x.mabn, makb = x.makb, khct_hddt = x.khct_hddt, quyen_hddt = x.quyen_hddt, sobl_hddt = x.sobl_hddt })));
                    sqlSelectOvershootFile = rApi.Result;
                    if (sqlSelectOvershootFile.IsNotEmpty())
                    {
                        if (filePathFullPdf.ExistsFile()) ClsAppRun.deleteFileForceNoThrow(filePathFullPdf);
                        var rdt = Convert.FromBase64String(sqlSelectOvershootFile);
                        try
                        {
                            File.WriteAllBytes(filePathFullPdf, rdt);
                        }
                        catch
                        {
                        }
                        return rdt;
                    }
                }
                else
                    throw CommonMethod.LogException(rApi.Exception, new StackFrame().GetMethod(), rApi);
                // Reached only when the provider succeeds with an empty result, so the caller
                // receives null.
                return contentBytes;
            }
            catch (Exception exc)
            {
                throw CommonMethod.LogException(exc, new StackFrame().GetMethod());
            }

        }
        /// <summary>
        /// Returns the path of the written HTML file, not the HTML itself. It returns an empty
        /// string when the provider succeeds with no content. The stored and returned HTML is plain
        /// text, so no base64 decoding happens here.
        /// </summary>
        public string DownloadInvHtml(PELBETOR.Entity.current.thuchi thuchi)
        {
            try
            {
                var timeSync = CmdPgSQL.DATESYS;
                if (thuchi.IsNull()) throw new Exception("Chưa khởi tạo đối tượng [thuchi].");

                var contentString = "";

                var fileNameFullHtml = thuchi.mabn + "." + thuchi.makb + "." + thuchi.soct.RemoveSpecialCharacters() + ".html";
                var filePathFullHtml = ClsAppRun.pathDirExeRunning.forceCombineAndCreateFolder("InvoiceHtml").CombinePath(fileNameFullHtml);

                // The cached HTML is read from fileBytes for the row matching soct, mabn and makb.
                var sqlSelectOvershootFile = OverDataHddt.GetString(thuchi.CreateSQLSelectOfFieldsByFields(filedsPara: O2.OfParaName<PELBETOR.Entity.current.thuchi>(thuchi, x => new { fileBytes = x.fileBytes }),
                   whereFields: O2.OfParaName<PELBETOR.Entity.current.thuchi>(thuchi, x => new { soct = x.soct, mabn = x.mabn, makb = x.makb })));
                if (sqlSelectOvershootFile.IsNotEmpty())
                {
                    if (filePathFullHtml.ExistsFile()) ClsAppRun.deleteFileForceNoThrow(filePathFullHtml);
                    try
                    {
                        // The text is written as is. The path is returned below whether or not
                        // this write succeeded.
                        File.WriteAllText(filePathFullHtml, sqlSelectOvershootFile);
                    }
                    catch
                    {
                    }
                    return filePathFullHtml;
                }
                PortalApi rApi = null;
                switch (OptionAllHis.v_UseHddtBy)
                {
                    case v_UseHddtBy.VNPT:
                        CheckPrefixFKey(thuchi);
                        // For VNPT, the HTML comes from convertForStoreFkey, keyed by
                        // hddtprefixfkey after CheckPrefixFKey.
                        rApi = MapApiVnptByThuchi(thuchi).convertForStoreFkey(thuchi.hddtprefixfkey);
                        break;
                    case v_UseHddtBy.VAT:
                        break;
                    case v_UseHddtBy.Viettel:
                        break;

                    case v_UseHddtBy.EasyInvoice:
                        var idThuchiPut = ConvertToJsonEasyInvoiceDownload(thuchi);
                        // EasyInvoice uses the same converted identifier as its PDF download.
                        rApi = this.EasyInvoice.DownloadInvHtml(idThuchiPut);
                        break;
                    case v_UseHddtBy.Viettak:
                        break;
                    case v_UseHddtBy.ADInvPos:
                        break;
                    case v_UseHddtBy.HdmKhac:
                        break;
                    case v_UseHddtBy.MInvoice:
                        break;
                    case v_UseHddtBy.By_Cong:
                        break;
                    case v_UseHddtBy.Misa:
                        rApi = Misa.DownloadInvHtml(thuchi);
                        break;
                    default:
                        break;
                }
                CreateHistoryWeb(timeSync, rApi.ToJsonNewtonSerialize(), rApi.Result, new StackFrame().GetMethod());
                if (rApi.Status)
                {
                    thuchi.fileBytes = rApi.Result;
                    // Unlike the PDF methods, this update matches the row by its oid. thuchi.Oid
                    // must therefore be the loaded row's oid for the HTML to be stored.
                    OverDataHddt.ExecuteSQL(sqlUpdate: thuchi.CreateSQLUpdateOfFieldsByOid(filedsPara: O2.OfParaName<PELBETOR.Entity.current.thuchi>(thuchi, x => new { fileBytes = x.fileBytes })));
                    sqlSelectOvershootFile = rApi.Result;
                    if (sqlSelectOvershootFile.IsNotEmpty())
                    {
                        if (filePathFullHtml.ExistsFile()) ClsAppRun.deleteFileForceNoThrow(filePathFullHtml);
                        try
                        {
                            File.WriteAllText(filePathFullHtml, sqlSelectOvershootFile);
                        }
                        catch
                        {
                        }
                        return filePathFullHtml;
                    }
                }
                else
                    throw CommonMethod.LogException(rApi.Exception, new StackFrame().GetMethod(), rApi);
                return contentString;
            }
            catch (Exception exc)
            {
                throw CommonMethod.LogException(exc, new StackFrame().GetMethod());
            }

        }
        /// <summary>
        /// Loads receipts with the given sync status inside the current report period. Rows with a
        /// null synchddt count as status 0. Only the rows with loai pt, ttu, pttd or ttd are
        /// returned, and rows flagged in xoa are left out.
        /// </summary>
        public List<PELBETOR.Entity.current.thuchi> LoadThuChi(decimal syncStatus, v_LoaiVPNhaThuoc vLoaiVP)
        {
            try
            {
                string sql = "";
                // oid is selected explicitly in front of *, so it is present for ToList to map
                // onto each entity.
                sql += " SELECT oid, * FROM {0} ".toVFormat(currentObj.thuchi.OfTable());
                sql += " WHERE   COALESCE({0},0)={1} ".toVFormat(currentObj.thuchi.OfName(x => x.synchddt), syncStatus);
                // Login.timeBC builds the period condition from the ngayct, thangkt and namkt
                // columns.
                sql += "     AND {0} ".toVFormat(Login.timeBC.xCreateConditionLoaiBC(currentObj.thuchi.OfName(x => x.ngayct), currentObj.thuchi.OfName(x => x.thangkt), currentObj.thuchi.OfName(x => x.namkt)));
                sql += "     AND loai IN ('pt','ttu','pttd','ttd') ";
                sql += "     AND COALESCE(xoa,0) = 0 ";
                // NhaThuoc keeps only rows with nhathuoc 1, BV keeps only rows with nhathuoc 0 or
                // null, and any other value adds no filter.
                if (vLoaiVP == v_LoaiVPNhaThuoc.NhaThuoc) sql += "     AND COALESCE(nhathuoc,0) = 1 ";
                else if (vLoaiVP == v_LoaiVPNhaThuoc.BV) sql += "     AND COALESCE(nhathuoc,0) = 0 ";
                else sql = sql ?? "";
                // Receipts that have a soctbltong value are excluded.
                sql += "     AND COALESCE(soctbltong,'')=''";
                // When the option is KhongGui, rows with loaibldv 5 are excluded. Other option
                // values keep them.
                if (this.OptionAllHis.VPhieuthuNoiBoSendHddt == v_PhieuthuNoiBoSendHddt.KhongGui)
                {
                    sql += " AND COALESCE(loaibldv,0) <> 5 ";
                }

                // Only status 0 results are sorted by ngayct, in memory. For other statuses the
                // query has no ORDER BY, so rows come back in whatever order the database returns
                // them.
                if (syncStatus == 0)
                {
                    var ketchuyenlist = CmdPgSQL.GetDataTable(sql).ToList<PELBETOR.Entity.current.thuchi>().OrderBy(x => x.ngayct).ToList();

                    return ketchuyenlist;
                }
                else return CmdPgSQL.GetDataTable(sql).ToList<PELBETOR.Entity.current.thuchi>();

            }
            catch (Exception exc)
            {
                throw CommonMethod.LogException(exc, new StackFrame().GetMethod(), syncStatus);
            }
        }
        /// <summary>
        /// Returns the billing lines for a receipt, or null when thuchi is null. Lines whose mahh
        /// has no dmthuoc entry are dropped by the inner join. The receipt join links soctvp, mabn
        /// and makh on each line to soct, mabn and makb on the receipt.
        /// </summary>
        public List<InvoiceItem> LoadInvoiItem(PELBETOR.Entity.current.thuchi thuchi)
        {
            try
            {

                if (thuchi.IsNotNull())
                {
                    string sql = "";
                    sql += " SELECT  hd.mahh AS {0}, ".toVFormat(nameof(InvoiceItem.mahh));
                    sql += "         thuoc.tenhh AS {0}, ".toVFormat(nameof(InvoiceItem.tenhh));
                    sql += "         thuoc.dvt AS {0}, ".toVFormat(nameof(InvoiceItem.dvt));
                    // The VAT rate comes from the stock table (the drug catalogue's where the stock
                    // has none) only when the coderun flag is exactly "1". Any other value uses the
                    // rate on the drug catalogue.
                    if (Adapter.Common.coderun.getCode(Adapter.Common.coderun.v_coderun.hddt_viettel_vatnhap_from_dmkho_nhathuoc).Equals("1"))
                        sql += "         COALESCE(dmkho.vat_nhap,thuoc.vatnhap,0) AS {0}, ".toVFormat(nameof(InvoiceItem.vat));
                    else
                        sql += "         COALESCE(thuoc.vatnhap,0) AS {0}, ".toVFormat(nameof(InvoiceItem.vat));
                    sql += "         COALESCE(hd.giaban,0) AS {0}, ".toVFormat(nameof(InvoiceItem.giaban));
                    sql += "         hd.soluong AS {0}, ".toVFormat(nameof(InvoiceItem.soluong));
                    sql += "         hd.thanhtien AS {0}, ".toVFormat(nameof(InvoiceItem.thanhtien));
                    sql += "         hd.oid, ";
                    sql += "         '' AS chuan_sql ";
                    sql += " FROM current.pshdxn AS hd ";
                    sql += " INNER JOIN current.dmthuoc AS thuoc ON thuoc.mahh = hd.mahh ";
                    // This is a left join, so lines with no dmkho row are kept. A mahh with
                    // several dmkho rows repeats the line, and those repeats are removed later by
                    // oid.
                    sql += " LEFT JOIN current.dmkho AS dmkho ON dmkho.mahh = hd.mahh ";
                    sql += " INNER JOIN current.thuchi AS tc ON tc.soct = hd.soctvp AND tc.mabn = hd.mabn AND tc.makb = hd.makh ";
                    sql += "         AND COALESCE(tc.xoa,0) = 0 ";
                    // A positive Oid selects the receipt directly. Otherwise it is matched on
                    // soct, mabn and makb, each converted with toPgVAR.
                    if (thuchi.Oid > 0) sql += "     AND tc.oid = {0} ".toVFormat(thuchi.Oid);
                    else
                        sql += "     AND tc.soct={0} AND tc.mabn={1} AND tc.makb={2} ".toVFormat(thuchi.soct.toPgVAR(), thuchi.mabn.toPgVAR(), thuchi.makb.toPgVAR());
                    sql += " WHERE COALESCE(hd.xoa,0) = 0 ";


                    var lstInvoiceItem = CmdPgSQL.GetDataTable(sql).ToListEntity<InvoiceItem>();

                    if (lstInvoiceItem.Any())
                    {
                        // Keeps the first row for each line oid, which removes the repeats from
                        // the dmkho join, then sorts the lines by VAT rate in ascending order.
                        lstInvoiceItem = (lstInvoiceItem.GroupBy(x => x.Oid).Select(grp => grp.First())).OrderBy(x => x.vat).ToList();
                        var freeItem = lstInvoiceItem.Where(x => x.soluong == 0);
                        // Zero-quantity lines are checked only when the receipt has a positive
                        // thucthu. The difference is the sum of all line totals minus thucthu.
                        if (freeItem.Any() && thuchi.thucthu > 0)
                        {
                            var phantrunhay = lstInvoiceItem.Sum(x => x.thanhtien) - thuchi.thucthu;
                            // Example: line totals of 100005 against a thucthu of 100000 give a
                            // difference of 5, which is under 10, so the zero-quantity lines are
                            // dropped. A difference of 50 shows a warning instead and keeps every
                            // line.
                            if (phantrunhay.toAbs() < 10)
                                lstInvoiceItem = lstInvoiceItem.Where(x => x.soluong > 0).ToList();
                            else XMsgBox.Warn("Số tiền bị lệch [{0}] do số lượng = 0. (Số CT:{1};Mã KB:{2})".toVFormat(phantrunhay.toVString().ToHTMLBold(), thuchi.soct.ToHTMLBold(), thuchi.makb.toVString()), Login.parentForm);
                        }
                    }

                    // Returns an empty list when the receipt has no matching lines.
                    return lstInvoiceItem;
                }
                return null;
            }
            catch (Exception exc)
            {
                throw CommonMethod.LogException(exc, new StackFrame().GetMethod(), thuchi);
            }
        }


    }
}
