/*
 * Builds a Viettel e-invoice request object from a single thuchi receipt row.
 * ConvertToInvoiceViettel fills the general info, buyer, metadata, seller, item lines, summary and
 * tax breakdowns in that order. It reads serial settings from GetSerialInvByThuchi and many
 * switches from OptionAllHis. Later steps overwrite earlier ones: the item list can be replaced by
 * a single fallback line, ThuchiApi auth clears per-line tax fields, and a nonzero synchddt turns
 * the result into an adjustment invoice. Patient details fetched for the metadata block are reused
 * by the metadatav2 block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using PELBETOR.Entity.HosFees.Hddt.Viettel;
using PELBETOR.Common;
using PELBETOR.Entity.HosFees;
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json;
using EntityHosfees = PELBETOR.Entity.HosFees;
using System.Data;
using PELBETOR.Common.Gas;
using PELBETOR.Entity.HosFees.Hddt;

namespace PELBETOR.Adapter.HosFees
{
    public partial class ApiHddt
    {
        /// <summary>
        /// Returns null when thuchi is null. Otherwise it returns a fully populated Invoice. Any
        /// exception is passed, with thuchi, to CommonMethod.LogException, and whatever that
        /// returns is thrown.
        /// </summary>
        private PELBETOR.Entity.HosFees.Hddt.Viettel.Invoice ConvertToInvoiceViettel(PELBETOR.Entity.current.thuchi thuchi, v_DateCreateInvoice v_DateCreateInvoice)
        {
            try
            {
                if (PELBETOR.Common.ClsExtensionMethods.IsNull((object)thuchi))
                    return null;
                // CheckThuchiInfo runs before any field is read, so the receipt is checked before
                // the serial lookup and the conversion.
                this.CheckThuchiInfo(thuchi);
                // Starts as null and is filled lazily by GetDmbenhnhanInfo. Both the metadata and
                // the metadatav2 blocks test it before fetching, so a record loaded by the first
                // block is reused by the second.
                Entity.current.dmbenhnhan dmbenhnhanInfo = null;
                PELBETOR.Entity.HosFees.Hddt.Viettel.Invoice invoiceConvert = new PELBETOR.Entity.HosFees.Hddt.Viettel.Invoice();

                PELBETOR.Entity.HosFees.Hddt.NorviRa.EHis.SerialInv serialInvByThuchi = this.GetSerialInvByThuchi(thuchi);
                // This is the default tax rate string for every non-pharmacy line, the summary and
                // the breakdown. It is "0" unless the serial config enables a custom VAT rate, in
                // which case VATRateCustom is used as given.
                string taxPercentageSend0 = "0";
                if (PELBETOR.Common.ClsExtensionMethods.toBool((object)serialInvByThuchi.IsUseVATRateCustom))
                    taxPercentageSend0 = serialInvByThuchi.VATRateCustom;
                // These are the base header values from the serial config. The switches below can
                // override the template, series, type, user name and issue date.
                invoiceConvert.generalInvoiceInfo = new GeneralInvoiceInfo()
                {
                    invoiceType = serialInvByThuchi.InvoiceTypeCode,
                    templateCode = serialInvByThuchi.TemplateNo,
                    invoiceSeries = serialInvByThuchi.SerialNo,
                    invoiceIssuedDate = PELBETOR.Common.ClsExtensionMethods.CurrentTimeMillis(thuchi.ngayct).ToString(),
                    currencyCode = "VND",
                    adjustmentType = "1",
                    paymentStatus = true,
                    paymentType = thuchi.hinhthucthanhtoan,
                    paymentTypeName = thuchi.hinhthucthanhtoan,
                    cusGetInvoiceRight = true,
                    buyerIdNo = "1",
                    buyerIdType = ""
                };
                // With Make_INV, the template and series come from the receipt's own khct and
                // quyen instead of the serial config, and the invoice type is looked up from khct.
                switch (serialInvByThuchi.VSendKyhieuQuyenHoadon)
                {
                    case v_SendKyhieuQuyenHoadon.Make_INV:
                        invoiceConvert.generalInvoiceInfo.templateCode = thuchi.khct;
                        invoiceConvert.generalInvoiceInfo.invoiceSeries = thuchi.quyen;
                        invoiceConvert.generalInvoiceInfo.invoiceType = "";
                        invoiceConvert.generalInvoiceInfo.invoiceType = FindInvoiceTypeCode(thuchi.khct);
                        break;

                }
                // This block runs after the Make_INV switch, so a per-BLDV serial overrides it. A
                // null loaibldv counts as 0. Values other than 0 or 1 keep whatever was set
                // before.
                if (serialInvByThuchi.UseSerialInvTheoLoaiBLDV)
                {
                    switch (PELBETOR.Common.ClsExtensionMethods.toDecimalForce0((object)thuchi.loaibldv))
                    {
                        case 0:
                            invoiceConvert.generalInvoiceInfo.templateCode = serialInvByThuchi.SerialInvTheoLoaiBLDV_0.TemplateNo;
                            invoiceConvert.generalInvoiceInfo.invoiceSeries = serialInvByThuchi.SerialInvTheoLoaiBLDV_0.SerialNo;
                            invoiceConvert.generalInvoiceInfo.invoiceType = "";
                            invoiceConvert.generalInvoiceInfo.invoiceType = serialInvByThuchi.SerialInvTheoLoaiBLDV_0.InvoiceTypeCode;
                            break;
                        case 1:
                            invoiceConvert.generalInvoiceInfo.templateCode = serialInvByThuchi.SerialInvTheoLoaiBLDV_1.TemplateNo;
                            invoiceConvert.generalInvoiceInfo.invoiceSeries = serialInvByThuchi.SerialInvTheoLoaiBLDV_1.SerialNo;
                            invoiceConvert.generalInvoiceInfo.invoiceType = "";
                            invoiceConvert.generalInvoiceInfo.invoiceType = serialInvByThuchi.SerialInvTheoLoaiBLDV_1.InvoiceTypeCode;
                            break;
                    }
                }
                // The invoice user is either the receipt's creator account or the logged-in
                // account. Any other option leaves userName unset.
                switch (OptionAllHis.VUserCreateInvoice)
                {
                    case v_UserCreateInvoice.UserCreate:
                        invoiceConvert.generalInvoiceInfo.userName = thuchi.taikhoan;
                        break;
                    case v_UserCreateInvoice.UserLogin:
                        invoiceConvert.generalInvoiceInfo.userName = Login.taikhoanlv;
                        break;
                }
                if (v_DateCreateInvoice == v_DateCreateInvoice.ByDateSYS)
                {//đối với các tỉnh lấy giờ mạng
                    if (OptionAllHis.VTimeFormatViettel == v_TimeFormatViettel._VT)
                    {//bệnh viện đang sử dụng giờ mạng và yêu cầu phải hiển thị chi tiết giờ phút giây múi giờ
                        try
                        {
                            String result = "";
                            List<string> api_time_webs = new List<string>() {
                                    "https://time.example/macros/s/time-source-1/exec",
                                    "https://time.example/macros/s/time-source-2/exec",
                                    "https://time.example/macros/s/time-source-3/exec",
                                    "https://time.example/macros/s/time-source-4/exec",
                                    "https://time.example/macros/s/time-source-5/exec"
                            };
                            // The time sources are tried in list order, and the loop stops at the
                            // first reply that is non-empty and all digits. Download errors are
                            // only written to the console, so the next source is tried. If none
                            // qualifies, the ngayct-based value from the header is kept.
                            for (int idApi = 0; idApi < api_time_webs.Count; idApi++)
                            {
                                try
                                {
                                    using (System.Net.WebClient wc = new System.Net.WebClient())
                                    {
                                        wc.Encoding = System.Text.Encoding.UTF8;
                                        result = wc.DownloadString(api_time_webs[idApi]);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    Console.WriteLine(ex.ToString());
                                }
                                if (PELBETOR.Common.ClsExtensionMethods.IsNotEmpty(result) && result.All(char.IsDigit))
                                {
                                    // The digit string is round-tripped through Int64, so leading
                                    // zeros are dropped, for example "000123" becomes "123". A
                                    // value too large for Int64 throws outside the inner try and
                                    // lands in the outer catch below.
                                    invoiceConvert.generalInvoiceInfo.invoiceIssuedDate = Convert.ToInt64(result).ToString();
                                    break;
                                }
                            }
                        }
                        catch
                        {
                            // This is reached only by an exception outside the per-source try,
                            // such as the Int64 conversion. It falls back to the database time
                            // formatted with offset.
                            invoiceConvert.generalInvoiceInfo.invoiceIssuedDate = PELBETOR.ClsPostgres.CmdPgSQL.DATESYS.toStringChuan("yyyy-MM-ddTHH:mm:sszzz");
                        }
                    }
                    else if (OptionAllHis.VTimeFormatViettel == v_TimeFormatViettel._VN)
                    {//bệnh viện đang sử dụng giờ mạng nhưng chỉ yêu cầu phải hiển thị chi tiết đến giờ phút theo múi giờ
                        invoiceConvert.generalInvoiceInfo.invoiceIssuedDate = PELBETOR.ClsPostgres.CmdPgSQL.DATESYS.toStringChuan("yyyy-MM-ddTHH:mm:sszzz");
                    }
                }
                else
                {//theo viettel thì ngày hóa đơn phải lớn hơn các ngày khác cùng hóa đơn trước đó
                    // The date-of-voucher branch sends ngayct as a formatted date string, not the
                    // numeric value set in the header.
                    invoiceConvert.generalInvoiceInfo.invoiceIssuedDate = thuchi.ngayct.toStringChuan("yyyy-MM-ddTHH:mm:sszzz");
                }
                // buyerIdNo and buyerIdType are set together: a non-empty cccd gives the cccd with
                // type "1", and a missing one gives two empty strings.
                invoiceConvert.buyerInfo = new BuyerInfo()
                {
                    buyerName = thuchi.nguoigiao,
                    buyerLegalName = thuchi.tendonvibn,
                    buyerTaxCode = thuchi.masothue,
                    buyerAddressLine = thuchi.diachi,
                    buyerPhoneNumber = "",
                    buyerEmail = "",
                    buyerIdNo = !string.IsNullOrEmpty(thuchi.cccd) ? thuchi.cccd : "",
                    buyerIdType = !string.IsNullOrEmpty(thuchi.cccd) ? "1" : "",
                    buyerCode = thuchi.mabn,
                    buyerBankAccount = thuchi.taikhoanthue,
                    buyerBudgetCode = (!string.IsNullOrEmpty(thuchi.qhns) ? thuchi.qhns : "")
                };
                // This optionally replaces the default mabn buyer code. For example, mabn "A1" and
                // makb "K2" give "A1.K2" under MabnGhepMakb.
                switch (OptionAllHis.VSendMabenhnhan)
                {
                    case v_SendMabenhnhan.Makb:
                        invoiceConvert.buyerInfo.buyerCode = thuchi.makb;
                        break;
                    case v_SendMabenhnhan.MabnGhepMakb:
                        invoiceConvert.buyerInfo.buyerCode = thuchi.mabn + "." + thuchi.makb;
                        break;
                }
                invoiceConvert.metadata = new List<Metadata>();
                // VSend1250 always sends age fields. VSend1250_1 sends them only when loaikh,
                // forced to 0 if null, is not 1.
                bool sendTuoi = OptionAllHis.VSendNamSinhViettel == v_SendNamSinhViettel.VSend1250
                    || ((OptionAllHis.VSendNamSinhViettel == v_SendNamSinhViettel.VSend1250_1) && thuchi.loaikh.toDecimalForce0() != 1);
                
                if (sendTuoi)
                {
                    if (PELBETOR.Common.ClsExtensionMethods.IsNull((object)dmbenhnhanInfo))
                    {
                        dmbenhnhanInfo = this.GetDmbenhnhanInfo(thuchi);
                    }
                    // If no patient record is found, no age or sex metadata is added at all, while
                    // the rest of the invoice is still built.
                    if (PELBETOR.Common.ClsExtensionMethods.IsNotNull((object)dmbenhnhanInfo))
                    {
                        invoiceConvert.metadata.Add(new Metadata()
                        {
                            invoiceCustomFieldId = 1801,
                            keyTag = "yearOfBirth",
                            stringValue = dmbenhnhanInfo.ngaysinh.toStringChuan("yyyy") ?? "",
                            valueType = "text",
                            keyLabel = "Năm sinh",
                            isRequired = false,
                            isSeller = false
                        });
                        string tuoiBn = this.getTuoiBn(thuchi,dmbenhnhanInfo);
                        invoiceConvert.metadata.Add(new Metadata()
                        {
                            invoiceCustomFieldId = 1802,
                            keyTag = "buyerAge",
                            stringValue = tuoiBn ?? "",
                            valueType = "text",
                            keyLabel = "Tuổi",
                            isRequired = false,
                            isSeller = false
                        });
                        invoiceConvert.metadata.Add(new Metadata()
                        {
                            invoiceCustomFieldId = 1803,
                            keyTag = "buyerDateOfBirth",
                            stringValue = dmbenhnhanInfo.ngaysinh.toStringChuan() ?? "",
                            valueType = "text",
                            keyLabel = "Ngày sinh",
                            isRequired = false,
                            isSeller = false
                        });
                        invoiceConvert.metadata.Add(new Metadata()
                        {
                            invoiceCustomFieldId = 1804,
                            keyTag = "sex",
                            stringValue = dmbenhnhanInfo.gioitinh.toDecimalForce0() == 1 ? "Nam" : "Nữ",
                            valueType = "text",
                            keyLabel = "Giới tính",
                            isRequired = false,
                            isSeller = false
                        });
                    }
                }
                if (OptionAllHis.OptionApiViettel.Metadatav2Options.IsNotNullAndAny<Metadatav2Option>())
                {
                    if (PELBETOR.Common.ClsExtensionMethods.IsNull((object)dmbenhnhanInfo))
                    {
                        dmbenhnhanInfo = this.GetDmbenhnhanInfo(thuchi);
                    }
                    invoiceConvert.metadatav2 = new List<Metadatav2>();
                    // Entries are added in the configured option order, each with that option's
                    // CustomFieldId. Option types not handled by the switch add nothing.
                    OptionAllHis.OptionApiViettel.Metadatav2Options.ForEach(delegate (Metadatav2Option x)
                    {
                        switch (x.Metadatav2OptionType)
                        {
                            case Metadatav2Option.v_Metadatav2_OptionType.NGAYTHUCHIEN:
                                invoiceConvert.metadatav2.Add(new Metadatav2()
                                {
                                    invoiceCustomFieldId = x.CustomFieldId,
                                    keyTag = "",
                                    isRequired = false,
                                    isProductInfo = false,
                                    valueType = "text",
                                    stringValue = thuchi.ngayct.toStringChuan(),
                                });
                                break;
                            case Metadatav2Option.v_Metadatav2_OptionType.NAMSINH:
                                invoiceConvert.metadatav2.Add(new Metadatav2()
                                {
                                    invoiceCustomFieldId = x.CustomFieldId,
                                    keyTag = "",
                                    isRequired = false,
                                    isProductInfo = false,
                                    valueType = "text",
                                    intValue = (int)(dmbenhnhanInfo.ngaysinh ?? DateTime.Now).Year,
                                });
                                break;
                            case Metadatav2Option.v_Metadatav2_OptionType.TUOI:
                                string tuoiBn = this.getTuoiBn(thuchi, dmbenhnhanInfo);
                                invoiceConvert.metadatav2.Add(new Metadatav2()
                                {
                                    invoiceCustomFieldId = x.CustomFieldId,
                                    keyTag = "",
                                    isRequired = false,
                                    isProductInfo = false,
                                    valueType = "text",
                                    stringValue = tuoiBn ?? "",
                                    intValue = DateTime.Now.ToYearVN() - ((dmbenhnhanInfo.ngaysinh ?? DateTime.Now).ToYearVN()),
                                });
                                break;
                            case Metadatav2Option.v_Metadatav2_OptionType.STATIC_TEXT:
                              
                                invoiceConvert.metadatav2.Add(new Metadatav2()
                                {
                                    invoiceCustomFieldId = x.CustomFieldId,
                                    keyTag = "",
                                    isRequired = false,
                                    isProductInfo = false,
                                    valueType = "text",
                                    stringValue = replaceBHYT_To_CungChiTraBHYT(GetReplaceTenbnFromFET(x.StaticText,thuchi),OptionAllHis).toVString(),
                                });
                                break;
                        }
                    });
                }
                // The seller source depends on whether CommonHis.Mabvbh equals "92127", ignoring
                // case.
                switch (PELBETOR.Common.Gas.CommonMethod.EqualsIgnoreCase(CommonHis.Mabvbh, "92127"))
                {
                    case true:
                        // Configured seller info is used only when it exists and has a legal name.
                        // Otherwise a seller is built from a fixed upper-cased name, msthue and
                        // license contact data.
                        if (OptionAllHis.SellerInfoViettel.IsNotNull() && OptionAllHis.SellerInfoViettel.sellerLegalName.IsNotEmpty())
                            invoiceConvert.sellerInfo = OptionAllHis.SellerInfoViettel;
                        else
                            invoiceConvert.sellerInfo = new SellerInfo()
                            {
                                sellerLegalName = "Phòng khám Sao Mai".ToUpper(),
                                sellerTaxCode = OptionAllHis.msthue,
                                sellerAddressLine = PELBETOR.Adapter.HosLicense.LicSupport.DiaChi,
                                sellerPhoneNumber = PELBETOR.Adapter.HosLicense.LicSupport.DienThoai,
                                sellerEmail = PELBETOR.Adapter.HosLicense.LicSupport.Email,
                                sellerBankName = "",
                                sellerBankAccount = ""
                            };
                        break;
                    default:
                        // Pharmacy receipts (nhathuoc == 1) under the NhaThuoc portal take the
                        // pharmacy seller info and skip every fallback below.
                        if (thuchi.nhathuoc == 1 && OptionAllHis.OptionApiViettel.V_PortalNhaThuoc == V_PortalNhaThuoc.NhaThuoc)
                        {
                            invoiceConvert.sellerInfo = OptionAllHis.OptionApiViettel.OptionApiViettelNhathuoc.SellerInfoViettel;
                            break;
                        }
                        // Precedence runs from the API-level seller info, to the general seller
                        // info, to one built from the tenbv system value. Each configured option
                        // must have a non-empty legal name to be chosen.
                        if (OptionAllHis.OptionApiViettel.SellerInfoViettel.IsNotNull() && OptionAllHis.OptionApiViettel.SellerInfoViettel.sellerLegalName.IsNotEmpty())
                            invoiceConvert.sellerInfo = OptionAllHis.OptionApiViettel.SellerInfoViettel;
                        else if (OptionAllHis.SellerInfoViettel.IsNotNull() && OptionAllHis.SellerInfoViettel.sellerLegalName.IsNotEmpty())
                            invoiceConvert.sellerInfo = OptionAllHis.SellerInfoViettel;
                        else
                            invoiceConvert.sellerInfo = new SellerInfo()
                            {
                                sellerLegalName = PELBETOR.Adapter.Common.HisSystemObj.FindGiaTriSYSSring("tenbv"),
                                sellerTaxCode = OptionAllHis.msthue,
                                sellerAddressLine = PELBETOR.Adapter.HosLicense.LicSupport.DiaChi,
                                sellerPhoneNumber = PELBETOR.Adapter.HosLicense.LicSupport.DienThoai,
                                sellerEmail = PELBETOR.Adapter.HosLicense.LicSupport.Email,
                                sellerBankName = "",
                                sellerBankAccount = ""
                            };
                        break;
                }
                invoiceConvert.extAttribute = new List<object>();
                invoiceConvert.payments = new List<PELBETOR.Entity.HosFees.Hddt.Viettel.Payment>();
                invoiceConvert.payments.Add(new Payment()
                {
                    paymentMethodName = thuchi.hinhthucthanhtoan
                });
                invoiceConvert.deliveryInfo = new DeliveryInfo();
                invoiceConvert.itemInfo = new List<ItemInfo>();
                // Pharmacy receipts build their lines from one of several options below. All other
                // receipts map DetailInvoices one to one.
                if (thuchi.nhathuoc == 1)
                {
                    // For a blt receipt with a positive rate, one line is built by taking tax back
                    // out of the gross amount. For example, thucthu 110000 at 10 gives 110000 /
                    // 1.10 = 100000 before ToRoundNumberTienThue, with tax 110000 minus that,
                    // which is 10000.
                    if (thuchi.loai == "blt" && thuchi.thuesuat > 0)
                    {
                        decimal thanhtien = thuchi.thucthu;
                        decimal thuesuat_nhathuoc_chothuchi = thuchi.thuesuat;
                        decimal tongtientruocthue = ToRoundNumberTienThue(thanhtien/(1+0.01.toDecimal()* thuesuat_nhathuoc_chothuchi));
                        decimal tongtienthue= thanhtien- tongtientruocthue;
                        ItemInfo itemInfo = new ItemInfo() { 
                            lineNumber = (invoiceConvert.itemInfo.Count + 1), 
                            itemCode = "", 
                            itemName = thuchi.lydo, 
                            unitName = "Lần",
                            unitPrice = PELBETOR.Common.ClsExtensionMethods.toDouble(tongtientruocthue / 1),
                            quantity = PELBETOR.Common.ClsExtensionMethods.toDouble(1),
                            taxPercentage = thuesuat_nhathuoc_chothuchi <0? string.IsNullOrEmpty(OptionAllHis.SerialInvNhathuoc.VNhathuoc_StrKCT)? OptionAllHis.SerialInvNhathuoc.VNhathuoc_StrKCT:PELBETOR.Common.ClsExtensionMethods.toVString((object)PELBETOR.Common.ClsExtensionMethods.toInt16((object)thuesuat_nhathuoc_chothuchi)):PELBETOR.Common.ClsExtensionMethods.toVString((object)PELBETOR.Common.ClsExtensionMethods.toInt16((object)thuesuat_nhathuoc_chothuchi)),
                            discount = 0,
                            itemDiscount = 0
                        };
                        itemInfo.itemTotalAmountWithoutTax = PELBETOR.Common.ClsExtensionMethods.toDouble(tongtientruocthue);
                        itemInfo.taxAmount = PELBETOR.Common.ClsExtensionMethods.toDouble(tongtienthue);
                        invoiceConvert.itemInfo.Add(itemInfo);
                    }
                    else if (OptionAllHis.VNhathuocOptionInvoice == v_NhathuocOptionInvoice.CommonThuchi)
                    {
                        // A coderun value of "0" sends a single line at a fixed 5%. For example,
                        // thucthu 105000 / 1.05 gives unitPrice 100000 and taxAmount 100000 × 5 ×
                        // 0.01 = 5000, each passed through ToRoundNumberTienThue. Any other value
                        // sends one line per pharmacy detail row.
                        if(PELBETOR.Adapter.Common.coderun.getCode(PELBETOR.Adapter.Common.coderun.v_coderun.hddt_viettel_invoice_item_nhathuoc).forceEqual("0"))
                        {
                            ItemInfo itemInfo = new ItemInfo() { lineNumber = 1, itemCode = "", itemName = thuchi.lydo, unitName = "Lần", unitPrice = ClsExtensionMethods.toRound(ClsExtensionMethods.toDouble(thuchi.thucthu / ClsExtensionMethods.toDecimal(1.05)), 0, System.MidpointRounding.AwayFromZero), quantity = ClsExtensionMethods.toDouble(1), taxPercentage = ClsExtensionMethods.toVString(5), discount = 0, itemDiscount = 0 };
                            itemInfo.unitPrice = ToRoundNumberTienThue(ClsExtensionMethods.toDecimal(itemInfo.unitPrice)).toDouble();
                            itemInfo.itemTotalAmountWithoutTax = ToRoundNumberTienThue(ClsExtensionMethods.toDecimal(itemInfo.unitPrice * itemInfo.quantity)).toDouble();
                            itemInfo.taxAmount = ToRoundNumberTienThue(ClsExtensionMethods.toDecimal(itemInfo.itemTotalAmountWithoutTax * 5 * 0.01)).toDouble();
                            invoiceConvert.itemInfo.Add(itemInfo);
                        }
                        else
                        {
                            var dtl = GetChitietPshdxnNhathuocs(thuchi);
                            if (dtl.IsNotNullAndAny())
                                dtl.ForEach(delegate (ChitietPshdxnNhathuoc y)
                                {
                                    // lineNumber comes from the row's list position, and amounts,
                                    // discounts and the VAT rate are copied from the detail row.
                                    // unitPrice is rounded to whole units away from zero.
                                    invoiceConvert.itemInfo.Add(new ItemInfo()
                                    {
                                        lineNumber = dtl.IndexOf(y) + 1,
                                        itemCode = y.ma_sp,
                                        itemName = y.ten_sp,
                                        unitName = y.dvt,
                                        unitPrice = y.dongia.toRound(0, System.MidpointRounding.AwayFromZero).toDouble(),
                                        quantity = y.soluong.toDouble(),
                                        taxPercentage = y.vat.toVString(),
                                        discount = ClsExtensionMethods.toDouble(y.tilechietkhau),
                                        itemDiscount = ClsExtensionMethods.toDouble(y.sotienchietkhau),
                                        itemTotalAmountWithoutTax = ClsExtensionMethods.toDouble(y.tiendakhaudoVATchuachietkhau)
                                    });
                                });
                        }
                    }
                    else if (OptionAllHis.VNhathuocOptionInvoice == v_NhathuocOptionInvoice.CommonVat)
                    {
                        // The configured rate is cast to short and used both for the
                        // back-calculation and as the tax string. For example, at 8, thucthu
                        // 108000 / 1.08 gives unitPrice 100000 and taxAmount 8000.
                        short tilevat = OptionAllHis.VNhathuocOptionInvoiceCommonVat.toInt16();
                        ItemInfo itemInfo = new ItemInfo() { lineNumber = 1, itemCode = "", itemName = thuchi.lydo, unitName = "Lần", unitPrice = PELBETOR.Common.ClsExtensionMethods.toRound(PELBETOR.Common.ClsExtensionMethods.toDouble(thuchi.thucthu / PELBETOR.Common.ClsExtensionMethods.toDecimal(1 + (tilevat/100.0))), 0, System.MidpointRounding.AwayFromZero), quantity = PELBETOR.Common.ClsExtensionMethods.toDouble(1), taxPercentage = tilevat.toVString(), discount = 0, itemDiscount = 0 };
                        itemInfo.unitPrice = ToRoundNumberTienThue(itemInfo.unitPrice);
                        itemInfo.itemTotalAmountWithoutTax = ToRoundNumberTienThue(itemInfo.unitPrice * itemInfo.quantity);
                        itemInfo.taxAmount = ToRoundNumberTienThue(itemInfo.itemTotalAmountWithoutTax * tilevat * 0.01);
                        invoiceConvert.itemInfo.Add(itemInfo);
                    }
                    else if (OptionAllHis.VNhathuocOptionInvoice == v_NhathuocOptionInvoice.PhieuBanLe
                        || OptionAllHis.VNhathuocOptionInvoice == v_NhathuocOptionInvoice.PhieuBanLeV2)
                    {
                        var dtl = GetChitietPshdxnNhathuocs(thuchi);
                        if (dtl.IsNotNullAndAny())
                            dtl.ForEach(delegate (ChitietPshdxnNhathuoc y)
                            {
                                // The retail-slip options match the detail-row mapping above. The
                                // one difference is that a non-empty hamluonggoc is appended to
                                // the product name after a space.
                                invoiceConvert.itemInfo.Add(new ItemInfo()
                                {
                                    lineNumber = dtl.IndexOf(y)+1,
                                    itemCode = y.ma_sp,
                                    itemName = ClsExtensionMethods.toVString(y.ten_sp)+(y.hamluonggoc.IsEmpty()?"":" "+y.hamluonggoc),
                                    unitName = y.dvt,
                                    unitPrice = y.dongia.toRound(0,System.MidpointRounding.AwayFromZero).toDouble(),
                                    quantity = y.soluong.toDouble(),
                                    taxPercentage = y.vat.toVString(),
                                    discount = ClsExtensionMethods.toDouble(y.tilechietkhau),
                                    itemDiscount = ClsExtensionMethods.toDouble(y.sotienchietkhau),
                                    itemTotalAmountWithoutTax=ClsExtensionMethods.toDouble(y.tiendakhaudoVATchuachietkhau)
                                });
                            });
                    }
                }
                else
                {
                    // Each non-pharmacy detail becomes a quantity-1 line whose price and total
                    // equal sotien, with zero tax and the detail's own thuesuat string.
                    if (thuchi.DetailInvoices.IsNotNullAndAny())
                        thuchi.DetailInvoices.ForEach(delegate (InvoiceItemCLS x)
                        {
                            invoiceConvert.itemInfo.Add(new ItemInfo()
                            {
                                lineNumber = thuchi.DetailInvoices.IndexOf(x) + 1,
                                itemCode = "",
                                itemName = x.itemName,
                                unitName = "",
                                unitPrice = x.sotien.toDouble(),
                                quantity = 1,
                                itemTotalAmountWithoutTax = x.sotien.toDouble(),
                                taxPercentage = x.thuesuat,
                                taxAmount = 0.0,
                                discount = 0,
                                itemDiscount = 0
                            });
                        });
                }
                // Non-pharmacy lines are kept only when their totals add up exactly to thucthu.
                // For example, details of 60000 and 40000 with thucthu 100000 are kept, while
                // thucthu 90000 discards them and triggers the fallback below.
                if (thuchi.nhathuoc != 1
                    && ClsExtensionMethods.toDecimal(invoiceConvert.itemInfo.Sum(delegate (ItemInfo
                    x)
                    {
                        return x.itemTotalAmountWithoutTax;
                    })) != thuchi.thucthu)
                    invoiceConvert.itemInfo = new List<ItemInfo>();
                // This fallback covers an empty or discarded list. It sends one line carrying the
                // whole thucthu at the default rate, with the reason text passed through
                // replaceBHYT_To_CungChiTraBHYT.
                if (invoiceConvert.itemInfo.Count == 0)
                {
                    invoiceConvert.itemInfo.Add(new ItemInfo()
                    {
                        lineNumber = 1,
                        itemCode = "",
                        itemName = replaceBHYT_To_CungChiTraBHYT(thuchi.lydo, OptionAllHis),
                        unitName = "Lần",
                        unitPrice = (double)thuchi.thucthu,
                        quantity = 1,
                        itemTotalAmountWithoutTax = (double)thuchi.thucthu,
                        taxPercentage = taxPercentageSend0,
                        taxAmount = 0.0,
                        discount = 0,
                        itemDiscount = 0
                    });
                }

                // When IsPttdSendDongiaSoluong holds, whatever lines were built are replaced by
                // one line. That line takes its unit price, quantity and unit from the hddt_
                // fields, while its total stays thucthu.
                if (IsPttdSendDongiaSoluong(thuchi))
                {
                    if (invoiceConvert.itemInfo.Any())
                        invoiceConvert.itemInfo.Clear();
                    invoiceConvert.itemInfo.Add(new ItemInfo()
                    {
                        lineNumber = 1,
                        itemCode = "",
                        itemName = replaceBHYT_To_CungChiTraBHYT(thuchi.lydo, OptionAllHis),
                        unitName = thuchi.hddt_dvt,
                        unitPrice = (double)thuchi.hddt_dongia,
                        quantity = thuchi.hddt_soluong.toDouble(),
                        itemTotalAmountWithoutTax = (double)thuchi.thucthu,
                        taxPercentage = taxPercentageSend0,
                        taxAmount = 0.0,
                        discount = 0,
                        itemDiscount = 0
                    });
                }
                if (thuchi.nhathuoc != 1 && (!(thuchi.loai== "blt" && thuchi.thuesuat>0) || (OptionAllHis.VNhathuocOptionInvoice == v_NhathuocOptionInvoice.PhieuBanLe || OptionAllHis.VNhathuocOptionInvoice==v_NhathuocOptionInvoice.PhieuBanLeV2)))
                    invoiceConvert.itemInfo.ForEach(delegate (ItemInfo x)
                    {
                    });
                invoiceConvert.discountItemInfo = new List<object>();
                // Pharmacy totals without tax are the sum of line totals converted by toToInt32.
                // Non-pharmacy totals all equal thucthu. Both paths send totalTaxAmount 0 and the
                // default rate.
                if (thuchi.nhathuoc.Equals(1))
                {
                    invoiceConvert.summarizeInfo = new SummarizeInfo()
                    {
                        sumOfTotalLineAmountWithoutTax = PELBETOR.Common.ClsExtensionMethods.toToInt32(invoiceConvert.itemInfo.Sum(x =>x.itemTotalAmountWithoutTax)),
                        totalAmountWithoutTax = PELBETOR.Common.ClsExtensionMethods.toToInt32(invoiceConvert.itemInfo.Sum(x => x.itemTotalAmountWithoutTax)),
                        totalTaxAmount = 0,
                        totalAmountWithTax = ((double)thuchi.thucthu),
                        totalAmountWithTaxInWords = (thuchi.thucthu).ToStringNumberVN(),
                        discountAmount = 0.0,
                        taxPercentage = taxPercentageSend0
                    };
                }
                else
                {
                    invoiceConvert.summarizeInfo = new SummarizeInfo()
                    {
                        sumOfTotalLineAmountWithoutTax = ((double)thuchi.thucthu),
                        totalAmountWithoutTax = ((double)thuchi.thucthu),
                        totalTaxAmount = 0.0,
                        totalAmountWithTax = ((double)thuchi.thucthu),
                        totalAmountWithTaxInWords = (thuchi.thucthu).ToStringNumberVN(),
                        discountAmount = 0.0,
                        taxPercentage = taxPercentageSend0
                    };
                }
                invoiceConvert.taxBreakdowns = new List<TaxBreakdown>();
                // Pharmacy breakdowns group lines by exact tax string over "0", "5", "10" and the
                // custom rate when enabled. A rate with no matching lines adds no entry, and a
                // line whose rate string is not in that list is not counted in any entry.
                // Non-pharmacy receipts get one zero entry at the default rate.
                if (thuchi.nhathuoc.Equals(1))
                {
                    List<string> taxRates = new List<string>()
                    {
                        "0","5","10",
                    };
                    if (PELBETOR.Common.ClsExtensionMethods.toBool((object)serialInvByThuchi.IsUseVATRateCustom))
                    {
                        taxRates.Add(serialInvByThuchi.VATRateCustom);
                    }
                        foreach (var taxPercentage in taxRates )
                        {
                            var sps = invoiceConvert.itemInfo.Where(x => x.taxPercentage.Equals(taxPercentage));
                        if (sps.Any())
                            invoiceConvert.taxBreakdowns.Add(new TaxBreakdown()
                            {
                                taxPercentage = taxPercentage,
                                taxableAmount = ((double?)PELBETOR.Common.ClsExtensionMethods.toDouble(sps.Sum(x => x.itemTotalAmountWithoutTax))),
                                taxAmount = ((double?)PELBETOR.Common.ClsExtensionMethods.toDouble(sps.Sum(x => x.taxAmount)))
                            });
                        }
                    
                }
                else
                    invoiceConvert.taxBreakdowns.Add(new TaxBreakdown()
                    {
                        taxPercentage = (taxPercentageSend0),
                        taxableAmount = (0.0),
                        taxAmount = (0.0)
                    });
                // When hddtprefixfkey is empty, CheckPrefixFKey runs on thuchi before the key is
                // read into transactionUuid.
                if(thuchi.hddtprefixfkey.IsEmpty())this.CheckPrefixFKey(thuchi);
                invoiceConvert.generalInvoiceInfo.transactionUuid = thuchi.hddtprefixfkey;

                // Under ThuchiApi auth, every line's taxAmount, taxableAmount and totalAmount are
                // set to null after the summary and breakdowns have already used them.
                if (OptionAllHis.OptionApiViettel.KindAuth == V_Viettel_KindAuth.ThuchiApi)
                {//nếu chọn thuchiapi thì thêm cáiđôgn này vao
                    invoiceConvert.itemInfo.ForEach(delegate (ItemInfo x)
                    {
                        x.taxAmount = ((double?)null);
                        x.taxableAmount = ((double?)null);
                        x.totalAmount = ((double?)null);
                    });
                    if (invoiceConvert.taxBreakdowns.IsNotNullAndAny())
                    {
                        // The check adds each entry's amounts and its parsed rate. The single
                        // non-pharmacy entry at rate "0" sums to 0 and is dropped, while a custom
                        // rate such as "5" sums to 5 and keeps the list.
                        var checkthue = invoiceConvert.taxBreakdowns.Sum(x => x.taxableAmount.toDecimalForce0() + x.taxAmount.toDecimalForce0() + x.taxPercentage.toDecimalForce0());

                        if (checkthue == 0)
                        {
                            invoiceConvert.taxBreakdowns = new List<TaxBreakdown>();
                        }
                        if (thuchi.nhathuoc == 1)
                        {
                            // Pharmacy breakdowns are rebuilt from the distinct line rates in
                            // first-seen order. A single rate differing from the default becomes
                            // the summary rate. A single rate equal to the default sends no
                            // breakdowns at all.
                            var taxPertageList = invoiceConvert.itemInfo.Select(x => x.taxPercentage).Distinct().ToList();
                            if (taxPertageList.Count == 1 && taxPertageList[0] != taxPercentageSend0)
                                invoiceConvert.summarizeInfo.taxPercentage = taxPertageList[0];
                            else
                                invoiceConvert.summarizeInfo.taxPercentage = taxPercentageSend0;
                            if (taxPertageList.Count == 1 && taxPertageList[0]==taxPercentageSend0)
                            {
                                invoiceConvert.taxBreakdowns = new List<TaxBreakdown>();
                            }
                            else
                            {
                                invoiceConvert.taxBreakdowns = new List<TaxBreakdown>();
                                foreach (var taxPercentage in taxPertageList)
                                {
                                    var sps = invoiceConvert.itemInfo.Where(x => x.taxPercentage.Equals(taxPercentage));
                                    if (sps.Any())
                                        invoiceConvert.taxBreakdowns.Add(new TaxBreakdown()
                                        {
                                            taxPercentage = taxPercentage,
                                            taxableAmount = ((double?)PELBETOR.Common.ClsExtensionMethods.toDouble(sps.Sum(x => x.itemTotalAmountWithoutTax))),
                                            taxAmount = ((double?)PELBETOR.Common.ClsExtensionMethods.toDouble(sps.Sum(x => x.taxAmount)))
                                        });
                                }
                            }
                        }
                    }
                }
                // Leading and trailing spaces are trimmed from the buyer tax code after every
                // buyer field has been set.
                invoiceConvert.buyerInfo.buyerTaxCode = invoiceConvert.buyerInfo.buyerTaxCode.trimStartEndForce(" ");
                //bien ban dieu chinh
                if (thuchi.synchddt != 0)
                {//hóa đơn điều chỉnh: là hóa đơn được điều chỉnh tổng tiền trong hóa đơn gốc. 
                    // These assignments run last and so override the serial, Make_INV and BLDV
                    // choices made above. The original invoice id joins quyen_hddt and sobl_hddt,
                    // for example "AB" and "123" give "AB123". The issue date, transaction uuid
                    // and breakdowns are cleared.
                    invoiceConvert.generalInvoiceInfo.invoiceType = "1";
                    invoiceConvert.generalInvoiceInfo.templateCode = serialInvByThuchi.TemplateNo;
                    invoiceConvert.generalInvoiceInfo.invoiceSeries = serialInvByThuchi.SerialNo;
                    invoiceConvert.generalInvoiceInfo.adjustmentType = "3";
                    invoiceConvert.generalInvoiceInfo.adjustmentInvoiceType = "1";
                    invoiceConvert.generalInvoiceInfo.originalInvoiceId = thuchi.quyen_hddt + thuchi.sobl_hddt;
                    invoiceConvert.generalInvoiceInfo.originalInvoiceIssueDate = PELBETOR.Common.ClsExtensionMethods.CurrentTimeMillis(thuchi.ngayct);
                    invoiceConvert.generalInvoiceInfo.invoiceIssuedDate = null;
                    invoiceConvert.generalInvoiceInfo.additionalReferenceDesc = "Văn bản thỏa thuận";
                    invoiceConvert.generalInvoiceInfo.originalInvoiceType = "1";
                    invoiceConvert.generalInvoiceInfo.originalTemplateCode = thuchi.khct_hddt;
                    invoiceConvert.generalInvoiceInfo.transactionUuid = null;
                    invoiceConvert.taxBreakdowns = new List<TaxBreakdown>();
                }
                return invoiceConvert;
            }
            catch(Exception ex)
            {
                // A new StackFrame is created here so that its GetMethod reports this conversion
                // method to the logger.
                throw PELBETOR.Common.Gas.CommonMethod.LogException(ex, new System.Diagnostics.StackFrame().GetMethod(), thuchi);
            }
        }
    }
}
