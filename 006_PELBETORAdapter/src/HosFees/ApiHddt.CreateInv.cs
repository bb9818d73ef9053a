/*
 * Issues an electronic invoice for a `thuchi` receipt through the portal chosen in
 * `OptionAllHis.v_UseHddtBy`, then writes the portal's invoice numbers back to the receipt.
 * `CreateInv` follows a fixed order. It validates the receipt, then `checkExistsId` refuses a
 * receipt that is already being invoiced. It converts the receipt into the provider's payload,
 * calls the provider and logs the raw response. On success it updates the receipt in the main
 * database and inserts a full copy into `OverDataHddt`. `CreateInvAndDownloadInv` does the same
 * for the VAT portal only, but collects its SQL and runs it from `finally`. `EditInv` reissues
 * invoices for two providers by deleting and then creating. `clearFilebytesDownloadInv` blanks the
 * stored invoice files.
 */
using PELBETOR.ClsPostgres;
using PELBETOR.Entity.current;
using System;
using System.Reflection;
using PELBETOR.Entity.HosFees;
using PELBETOR.Entity.HosFees.Hddt;
using PELBETOR.Entity.HosFees.Hddt.NorviRa.EPortal;
using PELBETOR.Entity.HosFees.Hddt.NorviRa.EHis;
using System.Collections.Generic;
using PELBETOR.Common;
using PELBETOR.Common.Gas;
using PELBETOR.SQLPg;
using PELBETOR.Entity.HosFees.VnptHddt;
using PELBETOR.Entity.HosFees.Hddt.Viettel;
using PELBETOR.Entity.HosFees.Hddt.Viettak;
using PELBETOR.Entity.HosFees.Hddt.EasyInvoice;
using PELBETOR.Entity.HosFees.Hddt.Misa;
using PELBETOR.Entity.HosFees.VnptHddtMTT;
using System.Xml.Serialization;
using current = PELBETOR.Entity.current;

namespace PELBETOR.Adapter.HosFees
{
    public partial class ApiHddt
    {
        /// <summary>
        /// Changes the passed receipt in place and returns that same object on success. It returns
        /// null when the feature is switched off. Any failure comes back as an exception passed
        /// through `CommonMethod.LogException`.
        /// </summary>
        public current.thuchi CreateInv(current.thuchi thuchi, v_DateCreateInvoice v_DateCreateInvoice)
        {
            // Stays true until checkExistsId has run, so the finally block clears the in-progress
            // mark only when this call owns it and never the mark of another call already working
            // on the same receipt.
            var checkExistsId_0 = true;
            try
            {
                // The database time is read once here and reused below as the timestamp of the
                // history record.
                var dateSys = CmdPgSQL.DATESYS;
                // This early return happens before `checkExistsId`, so the flag is still true and
                // `finally` skips `cleanCheckId`.
                if (OptionAllHis.sudung == false) return null;
                if (thuchi.IsNull()) throw new Exception($"Chưa khởi tạo đối tượng [{nameof(current.thuchi)}].");
                // Detail lines already held in `InvoiceInfo` take the place of the receipt's own
                // detail lines before any conversion reads them.
                if (InvoiceInfo.IsNotNull() && InvoiceInfo.lstChiPhi.IsNotNullAndAny())
                {
                    thuchi.DetailInvoices = InvoiceInfo.lstChiPhi;
                }

                // Validation runs before the duplicate check, so a receipt that fails validation
                // never reaches `checkExistsId` and is never cleared in `finally`.
                CheckThuchiInfo(thuchi);
                // A true result aborts with the exception below. Only a false result lets
                // `finally` call `cleanCheckId` for this receipt.
                checkExistsId_0 = checkExistsId(thuchi);
                if (checkExistsId_0)
                {
                    throw new Exception($@"Chứng từ đang được lập hóa đơn điện tử.");
                }

                Hddt.PortalApi resultAll = null;

                #region MyRegion
                switch (OptionAllHis.v_UseHddtBy)
                {
                    case v_UseHddtBy.VNPTHddtPortal:
                    #region 

                        // When customer import is enabled, the customer record is sent to VNPT
                        // before the invoice, using the same per-receipt API client as the publish
                        // call.
                        if (OptionAllHis.OptionApiVnpt.V_VNPTImportKhachhang == V_VNPTImportKhachhang.YES)  MapApiVnptByThuchi(thuchi).UpdateCus(ConvertToCustomersVnpt(thuchi).toSerializeXmlBHXH(false));

                        // Only the first invoice of the first `Inv` group supplies the pattern and
                        // serial that are passed to `ImportAndPublishInv`.
                        var fInvs = ConvertToInvoiceVnpt(thuchi, v_DateCreateInvoice);
                        var invItem = fInvs.Inv[0].Invoice[0];
                        var xml = "";
                        // The cash-register (MTT) format is used when the general import option is
                        // `Yes1`, or when the receipt has `nhathuoc == 1` and the pharmacy option
                        // is `Yes1`. For example, a pharmacy receipt uses MTT even if the general
                        // option is off.
                        var funcCheckInvMTT = (OptionAllHis.OptionApiVnpt.V_VNPTImportAndPublishInv == Entity.HosFees.Hddt.V_VNPTImportAndPublishInv.Yes1) || ((thuchi.IsNotNull() && thuchi.nhathuoc == 1 && OptionAllHis.OptionApiVnpt.V_VNPTImportAndPublishInv_Nhathuoc == Entity.HosFees.Hddt.V_VNPTImportAndPublishInv.Yes1));
                        if (funcCheckInvMTT)
                        {
                            // A round trip through JSON copies the invoice into the
                            // `VnptHddtMTT.Invoices` type, so the XML follows that type's layout.
                            // Members that fail to map are ignored rather than thrown.
                            var invMtt = fInvs.ToJsonNewtonSerialize().ToJsonNewtonDeSerializeIgnoreError<Entity.HosFees.VnptHddtMTT.Invoices>();

                            if (thuchi.synchddt != 0)
                            {
                                // A nonzero `synchddt` means the receipt already has an invoice.
                                // In that case the XML is reshaped by
                                // `ReplaceInvTagAndRemoveInvoices` and then `UpdateXmlKey` before
                                // it is sent. All three VNPT branches repeat this same choice.
                                var xmlMTT = UpdateXmlKey(ReplaceInvTagAndRemoveInvoices(invMtt.toSerializeXmlBHXH(false, true)));
                                xml = xmlMTT;
                            }
                            else
                            {
                                xml = invMtt.toSerializeXmlBHXH(false, true);
                            }
                        }
                        else if (OptionAllHis.OptionApiVnpt.V_VNPTChangeXMLProduct_AmoutToTotal == Entity.HosFees.Hddt.V_VNPTChangeXMLProduct_AmoutToTotal.No0)
                        {
                            // This is the standard layout: the plain `VnptHddt` model is
                            // serialized without any element renaming.
                            if (thuchi.synchddt != 0)
                            {
                                var xmlOrg = fInvs.toSerializeXmlBHXH(false, true);
                                var xmlSubtraction = UpdateXmlKey(ReplaceInvTagAndRemoveInvoices(xmlOrg));
                                xml = xmlSubtraction;
                            }
                            else
                            {
                                xml = fInvs.toSerializeXmlBHXH(false, true);
                            }
                        }
                        else
                        {
                            // `XmlAttributeOverrides` changes element names only for this
                            // serialization. The entity classes and the other branches keep their
                            // normal names.
                            var xmlAttributeOverrides = new XmlAttributeOverrides();

                            var attrsTotal = new XmlAttributes();
                            attrsTotal.XmlElements.Add(new XmlElementAttribute("Total"));
                            // `Product.Amount` is written as a `<Total>` element instead of
                            // `<Amount>`.
                            xmlAttributeOverrides.Add(typeof(Entity.HosFees.VnptHddt.Product), "Amount", attrsTotal);

                            var attrsKindService = new XmlAttributes();
                            attrsKindService.XmlElements.Add(new XmlElementAttribute("Extra6"));
                            // `Invoice.KindOfService` is written as an `<Extra6>` element.
                            xmlAttributeOverrides.Add(typeof(Entity.HosFees.VnptHddt.Invoice), "KindOfService", attrsKindService);

                            if (thuchi.synchddt != 0)
                            {
                                var xmlOrg = fInvs.toSerializeXmlBHXHByXmlAttributeOverrides(false, true, xmlAttributeOverrides);
                                var xmlSubtraction = UpdateXmlKey(ReplaceInvTagAndRemoveInvoices(xmlOrg));
                                xml = xmlSubtraction;
                            }
                            else
                            {
                                xml = fInvs.toSerializeXmlBHXHByXmlAttributeOverrides(false, true, xmlAttributeOverrides);
                            }
                        }

                        // One call sends the chosen XML, whether for a new or a replacement
                        // invoice, and its result handling is shared with the other providers.
                        resultAll = MapApiVnptByThuchi(thuchi).ImportAndPublishInv(
                            xml,
                            invItem.pattern,
                            invItem.serial,
                            thuchi
                        );
                        #endregion
                        break;
                    case v_UseHddtBy.VatPortal:
                        #region 

                        // The VAT client's mode properties are set from the pharmacy or the
                        // general options before the payloads are built and the portal is called.
                        // Both are chosen by `nhathuoc == 1`.
                        Vat.V_VATImportAndPublishInv = ((thuchi.nhathuoc == 1) ? OptionAllHis.OptionApiVat.V_VATImportAndPublishInvNhaThuoc : OptionAllHis.OptionApiVat.V_VATImportAndPublishInv);
                        Vat.V_VATLoaiHDLap = ((thuchi.nhathuoc == 1) ? OptionAllHis.OptionApiVat.V_VATLoaiHDLapNhaThuoc : OptionAllHis.OptionApiVat.V_VATLoaiHDLap);
                        var invoiceVat = ConvertInvoiceVat(thuchi, v_DateCreateInvoice);
                        // Both payloads are built up front because the mode check below, and the
                        // retry after it, may each pick a different one.
                        var invoiceVatMTT = ConvertInvoiceVatMTT(thuchi, invoiceVat);

                        // Only `TachDinhKhoanCHITIET` sends the MTT payload on the first attempt.
                        // Every other mode sends the plain payload. `ReplaceInv` is used instead
                        // of `CreateInv` when the receipt already has an invoice.
                        if (Vat.V_VATImportAndPublishInv == Entity.HosFees.Hddt.V_VATImportAndPublishInv.TachDinhKhoanCHITIET)
                            resultAll = (thuchi.synchddt != 0) ? Vat.ReplaceInv(invoiceVatMTT) : Vat.CreateInv(invoiceVatMTT);
                        else
                            resultAll = (thuchi.synchddt != 0) ? Vat.ReplaceInv(invoiceVat) : Vat.CreateInv(invoiceVat);

                        // The portal can ask for a second attempt through `IsRunAgain`. The retry
                        // uses the same create-or-replace choice.
                        if (resultAll.IsNotNull() && resultAll.IsRunAgain)
                        {
                            // The retry picks its payload differently from the first attempt. For
                            // example, a mode that is neither `No0` nor `TachDinhKhoanCHITIET`
                            // sends the plain payload first and the MTT payload on retry, while
                            // `No0` sends the plain payload both times.
                            if (Vat.V_VATImportAndPublishInv == Entity.HosFees.Hddt.V_VATImportAndPublishInv.No0)
                                resultAll = (thuchi.synchddt != 0) ? Vat.ReplaceInv(invoiceVat) : Vat.CreateInv(invoiceVat);
                            else
                                resultAll = (thuchi.synchddt != 0) ? Vat.ReplaceInv(invoiceVatMTT) : Vat.CreateInv(invoiceVatMTT);
                        }

                        #endregion
                        break;
                    case v_UseHddtBy.Viettel:
                        #region Viettel

                        var invoiceViettel = ConvertToInvoiceViettel(thuchi, v_DateCreateInvoice);
                        var apiviettel = getApiViettelByThuchi(thuchi);
                        // The JSON shape depends on the configured `KindAuth`. The template code
                        // and issue date are taken from the converted invoice and passed
                        // separately.
                        var jsonViettel = invoiceViettel.getJsonByKindAuth(OptionAllHis.OptionApiViettel.KindAuth);
                        resultAll = apiviettel.CreateInvoice(jsonViettel, invoiceViettel.generalInvoiceInfo.templateCode, invoiceViettel.generalInvoiceInfo.invoiceIssuedDate);

                        #endregion
                        break;
                    case v_UseHddtBy.EasyInvoice:
                        #region 

                        resultAll = EasyInvoice.CreateInv(ConvertToJsonEasyInvoiceCreate(thuchi, v_DateCreateInvoice));

                        #endregion
                        break;
                    case v_UseHddtBy.ViettakInvoice:
                        #region Viettak

                        var invoiceViettak = ConvertToInvoiceViettak(thuchi, v_DateCreateInvoice);
                        resultAll = Viettak.CreateInv(invoiceViettak);

                        #endregion
                        break;
                    case v_UseHddtBy.Office365:
                        #region 

                        #endregion
                        break;
                    case v_UseHddtBy.Misa:
                        #region 

                        var invoiceMisa = ConvertToInvoiceMisa(thuchi, v_DateCreateInvoice);
                        // The Misa request carries exactly one invoice. `AccessToken` and
                        // `CaUserId` are set to null, and the signing passcode is taken from the
                        // Misa e-sign options.
                        var onPortalMisa = new Entity.HosFees.Hddt.Misa.EOnPortal
                        {
                            AccessToken = null,
                            CaUserId = null,
                            PassCode = OptionAllHis.OptionApiMisa.OptionApiMisaESign.passcode,
                            InvoiceDataList = new List<InvoiceDataList>() { invoiceMisa }
                        };
                            resultAll = Misa.CreateInv(onPortalMisa.ToJsonNewtonSerialize());

                        #endregion
                        break;
                    default:
                        break;
                }
                #endregion
                // The history record is written before success is checked, so failed portal
                // responses are recorded as well.
                CreateHistoryWeb(dateSys, resultAll.ToJsonNewtonSerialize(), resultAll.Result, new System.Diagnostics.StackFrame().GetMethod());
                // Success is judged by the presence of `ResultInvoice`, not by `Result`.
                if (resultAll.ResultInvoice.IsNotNull())
                {
                    thuchi.resulthddt = resultAll.Result;
                    // This must run before the lines below overwrite `quyen_hddt` and `sobl_hddt`.
                    // For a replacement, VNPT keeps only the old number, while other portals keep
                    // book and number joined. For example, book `X1` with number `15` gives
                    // `X115`. A first issue stores an empty string.
                    thuchi.sobl_hddt_old = (thuchi.synchddt != 0) ? OptionAllHis.v_UseHddtBy == v_UseHddtBy.VNPTHddtPortal ? thuchi.sobl_hddt : $"{thuchi.quyen_hddt}{thuchi.sobl_hddt}" : "";
                    thuchi.ngaysynchddt = CommonHis.DateSYS;
                    thuchi.khct_hddt = resultAll.ResultInvoice.khct_hddt;
                    thuchi.quyen_hddt = resultAll.ResultInvoice.quyen_hddt;
                    thuchi.sobl_hddt = resultAll.ResultInvoice.sobl_hddt;
                    thuchi.matracuu_hddt = resultAll.ResultInvoice.matracuuhoadon_hddt;
                    thuchi.hddt_thaythe = 0;
                    // Only VNPT and the VAT portal set the prefix key. VNPT reuses
                    // `matracuu_hddt`, which was assigned just above, and the VAT portal uses
                    // `idErpVat`. For other portals the existing value is kept.
                    if (OptionAllHis.v_UseHddtBy == v_UseHddtBy.VNPTHddtPortal || OptionAllHis.v_UseHddtBy == v_UseHddtBy.VatPortal)
                    {
                        thuchi.hddtprefixfkey = OptionAllHis.v_UseHddtBy == v_UseHddtBy.VNPTHddtPortal ? thuchi.matracuu_hddt : resultAll.ResultInvoice.idErpVat;
                    }
                    // Setting `synchddt` to 1 marks the receipt as invoiced, so a later call on
                    // the same receipt takes the replacement paths above.
                    thuchi.synchddt = 1;

                    var thuchiHddtPg = "";
                    // With `Yes100`, the portal's date, code, book and number also overwrite the
                    // receipt's own `ngayct`, `khct`, `quyen` and `sobl`. Those columns are then
                    // added to the update.
                    if (OptionAllHis.VSendOK_UpdateThuchiAsPortal == v_SendOK_UpdateThuchiAsPortal.Yes100)
                    {
                        thuchi.ngayct = thuchi.ngaysynchddt.toDateTime();
                        thuchi.khct = thuchi.khct_hddt;
                        thuchi.quyen = thuchi.quyen_hddt;
                        thuchi.sobl = thuchi.sobl_hddt;

                        // The first anonymous object lists the columns being written. The second
                        // lists `soct`, `mabn` and `makb`, the same trio that
                        // `clearFilebytesDownloadInv` matches in its WHERE clause.
                        thuchiHddtPg = GenerateUpdate.CreateSQLUpdateOfFieldsByFields(thuchi, v_Compare.Equal1, v_Datetime.Normal1, v_Coalesce.Empty0,
                            O2.OfParaName<current.thuchi>(thuchi, x => new
                            {
                                synchddt = x.synchddt,
                                quyen = x.quyen,
                                sobl = x.sobl,
                                khct = x.khct,

                                ngaysynchddt = x.ngaysynchddt,
                                khct_hddt = x.khct_hddt,
                                quyen_hddt = x.quyen_hddt,
                                sobl_hddt = x.sobl_hddt,
                                matracuu_hddt = x.matracuu_hddt,
                                hddtprefixfkey = x.hddtprefixfkey,
                                resulthddt = x.resulthddt,
                                sobl_hddt_old = x.sobl_hddt_old,
                                hddt_thaythe = x.hddt_thaythe,
                            }),
                            O2.OfParaName<current.thuchi>(thuchi, x => new
                            {
                                soct = x.soct,
                                mabn = x.mabn,
                                makb = x.makb
                            })
                        );

                    }
                    else
                    {
                        thuchiHddtPg = GenerateUpdate.CreateSQLUpdateOfFieldsByFields(thuchi, v_Compare.Equal1, v_Datetime.Normal1, v_Coalesce.Empty0,
                            O2.OfParaName<current.thuchi>(thuchi, x => new
                            {
                                synchddt = x.synchddt,

                                ngaysynchddt = x.ngaysynchddt,
                                khct_hddt = x.khct_hddt,
                                quyen_hddt = x.quyen_hddt,
                                sobl_hddt = x.sobl_hddt,
                                matracuu_hddt = x.matracuu_hddt,
                                hddtprefixfkey = x.hddtprefixfkey,
                                resulthddt = x.resulthddt,
                                sobl_hddt_old = x.sobl_hddt_old,
                                hddt_thaythe = x.hddt_thaythe
                            }),
                            O2.OfParaName<current.thuchi>(thuchi, x => new
                            {
                                soct = x.soct,
                                mabn = x.mabn,
                                makb = x.makb
                            })
                        );
                    }


                    // The main database is updated first. If this throws, the `OverDataHddt`
                    // insert below is not run.
                    CmdPgSQL.ExecuteSQL(thuchiHddtPg);

                    // The insert takes every field of the receipt as it is now, including the new
                    // invoice numbers.
                    OverDataHddt.ExecuteSQL(GenerateInsert.CreateSQLInsertAllFields(thuchi, v_Datetime.Normal1));

                    return thuchi;
                }
                else
                {
                    // A portal failure is raised with the response attached. It then passes
                    // through the catch below like any other error.
                    throw CommonMethod.LogException(resultAll.Exception, new System.Diagnostics.StackFrame().GetMethod(),resultAll);
                }
            }
            catch (Exception ex)
            {
                // Validation errors, the in-progress error and portal errors all leave through
                // here, tagged with this method's frame.
                throw CommonMethod.LogException(ex, new System.Diagnostics.StackFrame().GetMethod());
            }
            finally
            {
                // This reset runs on every exit: success, early return or exception.
                fInvoiceInfo = null;
                if (checkExistsId_0 == false) cleanCheckId(thuchi);
            }
        }

        /// <summary>
        /// Works like `CreateInv` but serves only the VAT portal and also returns the PDF bytes.
        /// Its database writes are collected in `hddtSQL` and executed from `finally`, not inline.
        /// </summary>
        public current.thuchi CreateInvAndDownloadInv(current.thuchi thuchi, v_DateCreateInvoice v_DateCreateInvoice)
        {
            // Created before the `try` block so that `finally` can still execute whatever SQL was
            // collected before a failure.
            var hddtSQL = new HddtSQL();
            var checkExistsId_0 = true;
            try
            {
                var dateSys = CmdPgSQL.DATESYS;
                if (OptionAllHis.sudung == false) return null;
                if (thuchi.IsNull()) throw new Exception($"Chưa khởi tạo đối tượng [{nameof(current.thuchi)}].");
                if (InvoiceInfo.IsNotNull() && InvoiceInfo.lstChiPhi.IsNotNullAndAny())
                {
                    thuchi.DetailInvoices = InvoiceInfo.lstChiPhi;
                }

                CheckThuchiInfo(thuchi);
                checkExistsId_0 = checkExistsId(thuchi);
                if (checkExistsId_0)
                {
                    throw new Exception($@"Chứng từ đang được lập hóa đơn điện tử.");
                }

                Hddt.PortalApi resultAll = null;

                #region MyRegion
                // Every provider other than the VAT portal falls to `default` without making a
                // call.
                switch (OptionAllHis.v_UseHddtBy)
                {
                    case v_UseHddtBy.VatPortal:
                        #region V_UseHddtBy.Vat
                        var invoiceAPIVatDTO = ConvertInvoiceVat(thuchi, v_DateCreateInvoice);
                        Vat.V_VATImportAndPublishInv = ((thuchi.nhathuoc == 1) ? OptionAllHis.OptionApiVat.V_VATImportAndPublishInvNhaThuoc : OptionAllHis.OptionApiVat.V_VATImportAndPublishInv);

                        // The loan-type option is set only on the MTT path, where
                        // `ConvertInvoiceVatMTT` follows. The `No0` mode sends the plain payload
                        // directly.
                        if (Vat.V_VATImportAndPublishInv == Entity.HosFees.Hddt.V_VATImportAndPublishInv.No0)
                            resultAll = Vat.CreateInvAndDownloadInv(invoiceAPIVatDTO);
                        else
                        {
                            Vat.V_VATLoaiHDLap = ((thuchi.nhathuoc == 1) ? OptionAllHis.OptionApiVat.V_VATLoaiHDLapNhaThuoc : OptionAllHis.OptionApiVat.V_VATLoaiHDLap);
                            var invoiceAPIVatMTTDTO = ConvertInvoiceVatMTT(thuchi, invoiceAPIVatDTO);
                            resultAll = Vat.CreateInvAndDownloadInv(invoiceAPIVatMTTDTO);

                        }
                        // Unlike `CreateInv`, the retry here always sends the plain payload,
                        // whatever the mode is.
                        if (resultAll.IsNotNull() && resultAll.IsRunAgain)
                        {
                            resultAll = Vat.CreateInvAndDownloadInv(invoiceAPIVatDTO);
                        }
                        #endregion
                        break;
                    default:
                        break;
                }
                #endregion
                // The history SQL is queued before success is checked. On a failure it is still
                // executed by `finally`.
                hddtSQL.addSql_overdatahddt(CreateHistoryWebSQL(dateSys, resultAll.ToJsonNewtonSerialize(), resultAll.Result, new System.Diagnostics.StackFrame().GetMethod()));
                if (resultAll.ResultInvoice.IsNotNull())
                {
                    thuchi.resulthddt = resultAll.Result;
                    thuchi.ngaysynchddt = CommonHis.DateSYS;
                    thuchi.khct_hddt = resultAll.ResultInvoice.khct_hddt;
                    thuchi.quyen_hddt = resultAll.ResultInvoice.quyen_hddt;
                    thuchi.sobl_hddt = resultAll.ResultInvoice.sobl_hddt;
                    thuchi.matracuu_hddt = resultAll.ResultInvoice.matracuuhoadon_hddt;
                    thuchi.hddt_thaythe = 0;
                    // Only the VAT portal reaches this point with a result, so `idErpVat` is what
                    // is stored in practice.
                    thuchi.hddtprefixfkey = OptionAllHis.v_UseHddtBy == v_UseHddtBy.VatPortal ? resultAll.ResultInvoice.idErpVat : thuchi.matracuu_hddt;
                    thuchi.synchddt = 1;

                    var thuchiHddtPg = "";
                    if (OptionAllHis.VSendOK_UpdateThuchiAsPortal == v_SendOK_UpdateThuchiAsPortal.Yes100)
                    {
                        thuchi.ngayct = thuchi.ngaysynchddt.toDateTime();
                        thuchi.khct = thuchi.khct_hddt;
                        thuchi.quyen = thuchi.quyen_hddt;
                        thuchi.sobl = thuchi.sobl_hddt;

                        thuchiHddtPg = GenerateUpdate.CreateSQLUpdateOfFieldsByFields(thuchi, v_Compare.Equal1, v_Datetime.Normal1, v_Coalesce.Empty0,
                            O2.OfParaName<current.thuchi>(thuchi, x => new
                            {
                                synchddt = x.synchddt,
                                quyen = x.quyen,
                                sobl = x.sobl,
                                khct = x.khct,

                                ngaysynchddt = x.ngaysynchddt,
                                khct_hddt = x.khct_hddt,
                                quyen_hddt = x.quyen_hddt,
                                sobl_hddt = x.sobl_hddt,
                                matracuu_hddt = x.matracuu_hddt,
                                hddtprefixfkey = x.hddtprefixfkey,
                                resulthddt = x.resulthddt
                            }),
                            O2.OfParaName<current.thuchi>(thuchi, x => new
                            {
                                soct = x.soct,
                                mabn = x.mabn,
                                makb = x.makb
                            })
                        );

                    }
                    else
                    {
                        thuchiHddtPg = GenerateUpdate.CreateSQLUpdateOfFieldsByFields(thuchi, v_Compare.Equal1, v_Datetime.Normal1, v_Coalesce.Empty0,
                            O2.OfParaName<current.thuchi>(thuchi, x => new
                            {
                                synchddt = x.synchddt,

                                ngaysynchddt = x.ngaysynchddt,
                                khct_hddt = x.khct_hddt,
                                quyen_hddt = x.quyen_hddt,
                                sobl_hddt = x.sobl_hddt,
                                matracuu_hddt = x.matracuu_hddt,
                                hddtprefixfkey = x.hddtprefixfkey,
                                resulthddt = x.resulthddt
                            }),
                            O2.OfParaName<current.thuchi>(thuchi, x => new
                            {
                                soct = x.soct,
                                mabn = x.mabn,
                                makb = x.makb
                            })
                        );
                    }

                    // The PDF bytes are set after the update SQL is built and before the insert
                    // SQL is built. They therefore go only into the full-row copy in
                    // `OverDataHddt`.
                    if(resultAll.ResultInvoice.filebytespdf.IsNotEmpty()) thuchi.filebytespdf = resultAll.ResultInvoice.filebytespdf;

                    // `addSql` collects statements for the main database. `addSql_overdatahddt`
                    // collects statements for `OverDataHddt`, which holds the full-row insert and
                    // the history.
                    hddtSQL.addSql(thuchiHddtPg);
                    hddtSQL.addSql_overdatahddt(GenerateInsert.CreateSQLInsertAllFields(thuchi, v_Datetime.Normal1));

                    return thuchi;
                }
                else
                {
                    throw CommonMethod.LogException(resultAll.Exception, new System.Diagnostics.StackFrame().GetMethod(), resultAll);
                }
            }
            catch (Exception ex)
            {
                throw CommonMethod.LogException(ex, new System.Diagnostics.StackFrame().GetMethod());
            }
            finally
            {
                // The in-progress flag is cleared before the collected SQL is handed off to the
                // worker.
                fInvoiceInfo = null;
                if (checkExistsId_0 == false) cleanCheckId(thuchi);
                var backgroundWorker = new ClsBackgroundWorker();
                backgroundWorker.SetActionDoWork(() =>
                        {
                            if (hddtSQL.Sql.IsNotEmpty()) CmdPgSQL.ExecuteSQL(hddtSQL.Sql);
                            if (hddtSQL.Sql_overdatahddt.IsNotEmpty()) OverDataHddt.ExecuteSQL(hddtSQL.Sql_overdatahddt);
                        }
                    );
                backgroundWorker.DoWork();
            }
        }


        /// <summary>
        /// Only `EasyInvoice` and `ViettakInvoice` do anything here: they delete the existing
        /// invoice and then issue a new one. Every other provider is a no-op.
        /// </summary>
        public current.thuchi EditInv(current.thuchi thuchi, v_DateCreateInvoice v_DateCreateInvoice)
        {
            try
            {
                if (thuchi.IsNull()) throw new Exception($"Chưa khởi tạo đối tượng [{nameof(current.thuchi)}].");
                current.thuchi resultInfo = null;
                switch (OptionAllHis.v_UseHddtBy)
                {
                    case v_UseHddtBy.VNPTHddtPortal:
                        break;
                    case v_UseHddtBy.VatPortal:
                        break;
                    case v_UseHddtBy.Viettel:
                        break;
                    case v_UseHddtBy.EasyInvoice:
                        // Deletion must come first so that `CreateInv` issues a new invoice for
                        // the receipt. `CreateInv` updates `thuchi` in place, and its return value
                        // is not used.
                        DeleteInv(thuchi);
                        CreateInv(thuchi, v_DateCreateInvoice);
                        break;
                    case v_UseHddtBy.ViettakInvoice:
                        DeleteInv(thuchi);
                        CreateInv(thuchi, v_DateCreateInvoice);
                        break;
                    case v_UseHddtBy.Office365:
                        break;
                    case v_UseHddtBy.Misa:
                        break;
                    default:
                        break;
                }
                // `resultInfo` is never assigned, so this always returns null. The reissued data
                // reaches the caller only through the `thuchi` object it passed in.
                return resultInfo;
            }
            catch (Exception ex)
            {
                throw CommonMethod.LogException(ex, new System.Diagnostics.StackFrame().GetMethod());
            }
        }

        /// <summary>
        /// Blanks the three stored invoice-file columns for a single receipt in the `OverDataHddt`
        /// copy. The main database is not touched.
        /// </summary>
        public void clearFilebytesDownloadInv(current.thuchi thuchi)
        {
            try
            {
                var thuchiHddtPg = "";
                var lst = new List<string>();
                lst.Add(nameof(thuchi.filebytespdf));
                lst.Add(nameof(thuchi.filebytespdfrepresentation));
                lst.Add(nameof(thuchi.fileBytes));
                // Column names come from `nameof`, so they match the property names exactly. This
                // builds one batch of three UPDATE statements keyed on `soct`, `mabn` and `makb`.
                lst.ForEach(x => { thuchiHddtPg += $@" UPDATE current.thuchi SET {x}='' WHERE soct='{EscapeSqlLiteral(thuchi.soct)}' AND mabn='{EscapeSqlLiteral(thuchi.mabn)}' AND makb='{EscapeSqlLiteral(thuchi.makb)}'; "; });
                // All three statements go to the database in one `ExecuteSQL` call.
                OverDataHddt.ExecuteSQL(thuchiHddtPg);
            }
            catch (Exception ex)
            {
                throw CommonMethod.LogException(ex, new System.Diagnostics.StackFrame().GetMethod(), thuchi);
            }
        }

        private static string EscapeSqlLiteral(object value)
        {
            // `Convert.ToString` turns null into an empty string, so the key becomes `''`. Single
            // quotes are doubled, so `a'b` becomes `a''b` and stays inside the SQL literal.
            return Convert.ToString(value).Replace("'", "''");
        }
    }
}
