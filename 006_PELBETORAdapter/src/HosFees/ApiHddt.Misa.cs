/*
 * Builds a Misa invoice request (InvoiceDataList) from one receipt record, thuchi, for the partial
 * ApiHddt class. ConvertToInvoiceMisa fills the header, the seller fields from the
 * OptionAllHis.OptionApiMisa settings and the buyer fields from thuchi. It then takes the detail
 * lines from one of several sources: pharmacy items, the service lines in thuchi.DetailInvoices,
 * lines built from the payment reason, or a single summary line. Those lines get their VAT fields
 * and tax groups, which may be recomputed with one tax rate, and reference fields are added when
 * synchddt is nonzero. The generated prefix key is written back onto thuchi, so a later call on
 * the same record reuses it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PELBETOR.Common;
using PELBETOR.Common.Gas;
using PELBETOR.Entity.current;
using PELBETOR.Entity.HosFees;
using PELBETOR.Entity.HosFees.Hddt;
using PELBETOR.Entity.HosFees.Hddt.Misa;
using PELBETOR.Entity.HosFees.Hddt.NorviRa.EHis;

namespace PELBETOR.Adapter.HosFees
{
    public partial class ApiHddt
    {
        #region Convert Invoice MISA
        /// <summary>
        /// Returns null for a null record. Any exception is logged together with the record and
        /// rethrown, so callers never get a half-built invoice.
        /// </summary>
        private InvoiceDataList ConvertToInvoiceMisa(thuchi thuchi, ApiHddt.v_DateCreateInvoice v_DateCreateInvoice)
        {
            try
            {
                if (thuchi.IsNull())
                {
                    return null;
                }
                CheckThuchiInfo(thuchi);
                // The key is only generated when thuchi has none, and it is stored on thuchi, so
                // converting the same record again gives the same RefId.
                if (thuchi.hddtprefixfkey.IsEmpty())
                {
                    // Strips soct to plain characters. A null soct becomes an empty string here,
                    // so the key is then padding only.
                    thuchi.hddtprefixfkey = (thuchi.soct ?? "").RemoveSpecialCharacters();
                    // Pads short keys with a dot and RandomString(20 - length - 1). For example, a
                    // 5-character value asks for 14 random characters after the dot. A key of 20
                    // characters or more is kept as it is.
                    if (thuchi.hddtprefixfkey.Length < 20)
                    {
                        thuchi.hddtprefixfkey = thuchi.hddtprefixfkey + "." + ClsExtensionMethods.RandomString(20 - thuchi.hddtprefixfkey.Length - 1);
                    }
                }

                var resultInvoice = new InvoiceDataList() { RefId = thuchi.hddtprefixfkey };

                // The serial settings decide where the template and series come from: the
                // configured serial record, or the khct and quyen values on the receipt itself.
                // There is no default case, so any other value leaves these three fields unset.
                SerialInv serialInv = GetSerialInvByThuchi(thuchi);
                switch (serialInv.VSendKyhieuQuyenHoadon)
                {
                    case v_SendKyhieuQuyenHoadon.BySerialInv:
                        resultInvoice.InvoiceType = serialInv.InvoiceTypeCode;
                        resultInvoice.TemplateCode = serialInv.TemplateNo;
                        resultInvoice.InvoiceSeries = serialInv.SerialNo;
                        break;
                    case v_SendKyhieuQuyenHoadon.ByThuchi:
                        resultInvoice.InvoiceType = "";
                        resultInvoice.InvoiceType = FindInvoiceTypeCode(thuchi.khct);
                        resultInvoice.TemplateCode = thuchi.khct;
                        resultInvoice.InvoiceSeries = thuchi.quyen;
                        break;
                }

                // Keeps only the date part of ngayct, so the formatted issue date carries no time.
                DateTime ngayHoaDon = new DateTime(thuchi.ngayct.Year, thuchi.ngayct.Month, thuchi.ngayct.Day);
                // With ByDateSYS, the database system date replaces the receipt date.
                if (v_DateCreateInvoice == ApiHddt.v_DateCreateInvoice.ByDateSYS)
                    ngayHoaDon = PELBETOR.ClsPostgres.CmdPgSQL.DATESYS;

                resultInvoice.InvoiceIssuedDate = ngayHoaDon.toStringChuan("yyyy-MM-dd");
                resultInvoice.CurrencyCode = "VND";
                resultInvoice.InvoiceNote = "Hóa đơn";
                resultInvoice.AdjustmentType = 1;
                resultInvoice.PaymentMethodName = thuchi.hinhthucthanhtoan;

                //Thông tin người bán
                resultInvoice.SellerTaxCode = OptionAllHis.OptionApiMisa.taxcode;
                resultInvoice.SellerLegalName = OptionAllHis.OptionApiMisa.OptionApiMisaSeller.SellerLegalName;
                resultInvoice.SellerAddressLine = OptionAllHis.OptionApiMisa.OptionApiMisaSeller.SellerAddressLine;
                resultInvoice.SellerBankAccount = OptionAllHis.OptionApiMisa.OptionApiMisaSeller.SellerBankAccount;
                resultInvoice.SellerBankName = OptionAllHis.OptionApiMisa.OptionApiMisaSeller.SellerBankName;

                //Thông tin người mua
                resultInvoice.BuyerLegalName = thuchi.tendonvibn;
                resultInvoice.BuyerDisplayName = thuchi.nguoigiao;
                resultInvoice.BuyerTaxCode = thuchi.masothue;
                resultInvoice.BuyerAddressLine = thuchi.diachi;
                resultInvoice.BuyerPhoneNumber = "";
                resultInvoice.BuyerEmail = "";
                resultInvoice.BuyerBankAccount = "";
                resultInvoice.BuyerBankName = "";

                // Receipts whose nhathuoc value is 0 take the hospital-fee serial's VAT rate, and
                // all others take the pharmacy serial's rate. The header totals below are all set
                // to thucthu, with VAT and discount at 0.
                resultInvoice.VatPercentage = (long)(thuchi.nhathuoc.toDecimalForce0() == 0 ? OptionAllHis.SerialInvVienphi.VATRate : OptionAllHis.SerialInvNhathuoc.VATRate);
                resultInvoice.TotalAmountWithoutVat = thuchi.thucthu.toInt64();
                resultInvoice.TotalVatAmount = 0;
                resultInvoice.TotalAmountWithVat = thuchi.thucthu.toInt64();
                resultInvoice.TotalAmountWithVatInWords = thuchi.thucthu.ToStringNumberVNWithRound(0, MidpointRounding.AwayFromZero);
                resultInvoice.DiscountAmount = 0;
                resultInvoice.TotalAmountWithVatFrn = thuchi.thucthu.toInt64();
                resultInvoice.IsSendEmail = false;
                resultInvoice.ReceiverName = thuchi.nguoigiao;
                resultInvoice.ReceiverEmail = "";

                resultInvoice.CustomField1 = thuchi.taikhoan;
                resultInvoice.CustomField2 = thuchi.mabn;
                resultInvoice.CustomField3 = thuchi.makb;
                resultInvoice.CustomField4 = thuchi.soct;

                // Gender and birth date are filled only when the patient record is found. A gender
                // of 1 gives "Nam", and any other value gives "Nữ".
                dmbenhnhan benhnhan = GetDmbenhnhanInfo(thuchi);
                if (benhnhan.IsNotNull())
                {
                    resultInvoice.CustomField5 = benhnhan.gioitinh.toDecimalForce0() == 1 ? "Nam" : "Nữ";
                    resultInvoice.CustomField7 = benhnhan.ngaysinh.toStringChuan("dd/MM/yyyy");
                }
                // Age is written only when the receipt has a tuoi value. getTuoiBn also gets the
                // patient record, which may be null here.
                if (thuchi.tuoi.toVString().IsNotEmpty())
                {
                    string tuoi = getTuoiBn(thuchi, benhnhan);
                    resultInvoice.CustomField6 = tuoi;
                }

                resultInvoice.OriginalInvoiceDetail = new List<OriginalInvoiceDetail>();

                // Pharmacy receipts build their lines from the pharmacy options. For any other
                // option value, no lines are added here, and the summary line below takes over.
                if (thuchi.nhathuoc == 1)
                {
                    // One line carries the whole amount at the common rate, with the VAT backed
                    // out of it. For example, thucthu 110000 at 10 gives 110000 - 110000 / 1.1 =
                    // 10000. Amount and UnitPrice stay at the full 110000.
                    if (OptionAllHis.VNhathuocOptionInvoice == v_NhathuocOptionInvoice.OneLineCommonVat)
                    {
                        short vatCommon = OptionAllHis.VNhathuocOptionInvoiceCommonVat.toInt16();
                        var detail = new OriginalInvoiceDetail()
                        {
                            LineNumber = 1,
                            ItemCode = ClsExtensionMethods.RandomString(3),
                            ItemName = thuchi.lydo,
                            UnitName = "Lần",
                            Quantity = 1,
                            Amount = thuchi.thucthu.toInt64(),
                            VatPercentage = vatCommon,
                            VatAmount = (thuchi.thucthu - thuchi.thucthu / (1 + vatCommon / 100m)).toDouble().toRound(0, MidpointRounding.AwayFromZero).toInt64(),
                            UnitPrice = thuchi.thucthu.toInt64(),
                            Promotion = false
                        };
                        resultInvoice.OriginalInvoiceDetail.Add(detail);
                    }
                    else if (OptionAllHis.VNhathuocOptionInvoice == v_NhathuocOptionInvoice.DetailCommonVat
                        || OptionAllHis.VNhathuocOptionInvoice == v_NhathuocOptionInvoice.DetailItemVat)
                    {
                        // When no item rows come back, the list stays empty and the single summary
                        // line below is used.
                        List<ChitietPshdxnNhathuoc> chitietNhathuocs = GetChitietPshdxnNhathuocs(thuchi);
                        if (chitietNhathuocs.IsNotNullAndAny())
                        {
                            chitietNhathuocs.ForEach(chitietPshdxn =>
                            {
                                decimal thanhtien = chitietPshdxn.thanhtien;
                                decimal vat;
                                // DetailCommonVat gives every item the configured common rate,
                                // while DetailItemVat uses each drug's own input VAT.
                                if (OptionAllHis.VNhathuocOptionInvoice == v_NhathuocOptionInvoice.DetailCommonVat)
                                {
                                    vat = OptionAllHis.VNhathuocOptionInvoiceCommonVat.toDecimalForce0();
                                }
                                else
                                {
                                    vat = chitietPshdxn.dmthuoc_vatnhap;
                                }
                                // Backs the VAT out of a VAT-inclusive line total. For example,
                                // 110000 at 10 gives an amount of 100000 and VAT of 10000. A
                                // negative rate marks an item as not taxable, with no VAT.
                                decimal amount = vat >= 0 ? thanhtien / (1 + 0.01m * vat) : thanhtien;
                                decimal vatAmount = thanhtien - amount;

                                // LineNumber follows the running count of the list, so lines are
                                // numbered 1, 2, 3 in the order they are added.
                                var detail = new OriginalInvoiceDetail()
                                {
                                    LineNumber = resultInvoice.OriginalInvoiceDetail.Count + 1,
                                    ItemCode = ClsExtensionMethods.RandomString(3),
                                    ItemName = chitietPshdxn.tenhh,
                                    UnitName = chitietPshdxn.dvt,
                                    Quantity = chitietPshdxn.soluong.toInt64(),
                                    Amount = amount.toInt64(),
                                    VatPercentage = vat.toInt64(),
                                    VATRateName = vat >= 0
                                        ? vat.toToInt32().ToString() + "%"
                                        : !string.IsNullOrEmpty(OptionAllHis.SerialInvNhathuoc.VNhathuoc_StrKCT)
                                            ? OptionAllHis.SerialInvNhathuoc.VNhathuoc_StrKCT
                                            : vat.toToInt32().ToString() + "%",
                                    VatAmount = vatAmount.toInt64(),
                                    UnitPrice = (amount / chitietPshdxn.soluong).toInt64(),
                                    Promotion = false
                                };
                                resultInvoice.OriginalInvoiceDetail.Add(detail);
                            });
                        }
                    }
                }
                else
                {
                    // Non-pharmacy receipts use their service lines first. These are sent as they
                    // are, with no VAT and with the stored unit price and line total.
                    if (thuchi.DetailInvoices.IsNotNullAndAny())
                    {
                        thuchi.DetailInvoices.ForEach(invoiceItemCLS =>
                        {
                            var detail = new OriginalInvoiceDetail()
                            {
                                LineNumber = thuchi.DetailInvoices.IndexOf(invoiceItemCLS) + 1,
                                ItemCode = invoiceItemCLS.macls,
                                ItemName = invoiceItemCLS.tencls,
                                UnitName = invoiceItemCLS.dvt,
                                Quantity = invoiceItemCLS.soluong.toInt64(),
                                Amount = invoiceItemCLS.thanhtien.toInt64(),
                                VatPercentage = 0,
                                VatAmount = 0,
                                UnitPrice = invoiceItemCLS.dongia.toInt64(),
                                Promotion = false
                            };
                            resultInvoice.OriginalInvoiceDetail.Add(detail);
                        });
                    }
                    else if (OptionAllHis.VUseCreateDetailInvoiceKhongBHYT == v_UseCreateDetailInvoiceKhongBHYT.Yes)
                    {
                        string lydo = thuchi.lydo;
                        bool isCreate = true;
                        if (lydo.forceContains("%") && lydo.forceContains("BHYT"))
                            isCreate = false;
                        if (isCreate && thuchi.thucthubh + thuchi.thucthubh_bh2 > 0)
                            isCreate = false;
                        if (isCreate && thuchi.miengiam.toDecimalForce0() + thuchi.thatthu.toDecimalForce0() > 0)
                            isCreate = false;

                        if (isCreate)
                        {
                            List<InvoiceLyDo> invoiceLyDos = CreateInvoiceLyDosByLydothu(thuchi);
                            if (invoiceLyDos.IsNotNullAndAny())
                            {
                                foreach (InvoiceLyDo lyDo in invoiceLyDos)
                                {
                                    // Each reason entry becomes one unit of its amount, with the
                                    // short description as the item name.
                                    var detail = new OriginalInvoiceDetail()
                                    {
                                        LineNumber = invoiceLyDos.IndexOf(lyDo) + 1,
                                        ItemCode = ClsExtensionMethods.RandomString(3),
                                        ItemName = lyDo.diengiai_viettat_2,
                                        UnitName = "Lần",
                                        Quantity = 1,
                                        Amount = lyDo.thanhtien.toInt64(),
                                        VatPercentage = 0,
                                        VatAmount = 0,
                                        UnitPrice = lyDo.thanhtien.toInt64(),
                                        Promotion = false
                                    };
                                    resultInvoice.OriginalInvoiceDetail.Add(detail);
                                }
                            }
                        }
                    }
                }

                // Non-pharmacy lines must add up exactly to the amount collected, or they are
                // dropped. For example, lines of 50000 and 30000 against a thucthu of 90000 are
                // discarded, and the invoice falls back to one line of 90000. Pharmacy lines are
                // not checked this way.
                if (thuchi.nhathuoc != 1 && resultInvoice.OriginalInvoiceDetail.Sum(x => x.Amount).toDecimal() != thuchi.thucthu)
                {
                    resultInvoice.OriginalInvoiceDetail = new List<OriginalInvoiceDetail>();
                }

                // Whenever no lines are left, one line of the whole amount is sent. Its name is
                // the payment reason after replaceBHYT_To_CungChiTraBHYT.
                if (resultInvoice.OriginalInvoiceDetail.Count == 0)
                {
                    resultInvoice.OriginalInvoiceDetail.Add(new OriginalInvoiceDetail()
                    {
                        LineNumber = 1,
                        ItemCode = ClsExtensionMethods.RandomString(3),
                        ItemName = replaceBHYT_To_CungChiTraBHYT(thuchi.lydo, OptionAllHis),
                        UnitName = "Lần",
                        Quantity = 1,
                        Amount = thuchi.thucthu.toInt64(),
                        VatPercentage = 0,
                        VatAmount = 0,
                        UnitPrice = thuchi.thucthu.toInt64(),
                        Promotion = false
                    });
                }

                // When this check holds, it overrides every line built above. The invoice then has
                // one line with the receipt's own unit, quantity and unit price, while Amount
                // stays thucthu.
                if (IsPttdSendDongiaSoluong(thuchi))
                {
                    if (resultInvoice.OriginalInvoiceDetail.Any())
                        resultInvoice.OriginalInvoiceDetail.Clear();
                    resultInvoice.OriginalInvoiceDetail.Add(new OriginalInvoiceDetail()
                    {
                        LineNumber = 1,
                        ItemCode = ClsExtensionMethods.RandomString(3),
                        ItemName = replaceBHYT_To_CungChiTraBHYT(thuchi.lydo, OptionAllHis),
                        UnitName = thuchi.hddt_dvt,
                        Quantity = thuchi.hddt_soluong.toInt64(),
                        Amount = thuchi.thucthu.toInt64(),
                        VatPercentage = 0,
                        VatAmount = 0,
                        UnitPrice = thuchi.hddt_dongia.toInt64(),
                        Promotion = false
                    });
                }

                // The amount separator in item names is only rewritten for non-pharmacy receipts,
                // and only when the pharmacy option is not one of the two detail modes.
                if (thuchi.nhathuoc != 1
                    && OptionAllHis.VNhathuocOptionInvoice != v_NhathuocOptionInvoice.DetailCommonVat
                    && OptionAllHis.VNhathuocOptionInvoice != v_NhathuocOptionInvoice.DetailItemVat)
                {
                    resultInvoice.OriginalInvoiceDetail.ForEach(x =>
                    {
                        x.ItemName = ReplacePhancachTien(x.ItemName, OptionAllHis.v_PhanCachSoTienLydothu);
                    });
                }

                // Trims spaces from both ends of the buyer tax code.
                resultInvoice.BuyerTaxCode = resultInvoice.BuyerTaxCode.trimStartEndForce(" ");

                // Marks each line as "KCT" with no VAT, except the pharmacy detail lines, which
                // carry their own rate and keep their VAT. The line amount is copied into all the
                // without-VAT fields, and SortOrder follows the list position.
                resultInvoice.OriginalInvoiceDetail.ForEach(x =>
                {
                    x.SortOrder = resultInvoice.OriginalInvoiceDetail.IndexOf(x) + 1;
                    // Lines with no rate name report no VAT amount in the OC field, even when
                    // VatAmount was set. This happens with the one-line pharmacy line, which ends
                    // up as "KCT" here.
                    x.VATAmountOC = x.VATRateName.IsEmpty() ? 0 : x.VatAmount;
                    x.AmountWithoutVATOC = x.Amount;
                    x.AmountWithoutVAT = x.Amount;
                    x.AmountOC = x.Amount;
                    x.DiscountAmount = 0;
                    x.DiscountAmountOC = 0;
                    x.DiscountRate = 0;
                    x.VATRateName = x.VATRateName.IsEmpty() ? "KCT" : x.VATRateName;
                });

                // Starts with one tax group per rate of the lines, whose totals are the sums of
                // those lines. It is replaced below when a tax rate is applied.
                resultInvoice.TaxRateInfo = resultInvoice.OriginalInvoiceDetail.GroupBy(x => x.VATRateName).Select(g =>
                    new TaxRateInfo()
                    {
                        VATRateName = g.Key,
                        AmountWithoutVATOC = g.Sum(x => x.AmountWithoutVATOC),
                        VATAmountOC = g.Sum(x => x.VATAmountOC)
                    }).ToList();

                //Tính thuế suất
                if (OptionAllHis.OptionApiMisa.IsUseCalThueSuat == true)
                {
                    // Uses thuesuathddt and falls back to thuesuat when it is zero or negative. If
                    // both are null, the comparisons are false and the lines keep their earlier
                    // VAT fields.
                    decimal? numThueSuat = thuchi.thuesuathddt;
                    if (numThueSuat <= 0)
                        numThueSuat = thuchi.thuesuat;

                    if (numThueSuat > 0)
                    {
                        resultInvoice.OriginalInvoiceDetail.ForEach(x =>
                        {
                            x.SortOrder = resultInvoice.OriginalInvoiceDetail.IndexOf(x) + 1;
                            // The VAT is taken as a share of the gross amount and then subtracted,
                            // rather than backed out. For example, an Amount of 100000 at 8 gives
                            // VAT 8000 and 92000 without VAT, named "8%".
                            x.VATAmountOC = ((decimal)x.Amount * numThueSuat * 0.01m).toInt64();
                            x.VatAmount = x.VATAmountOC;
                            x.DiscountAmount = 0;
                            x.DiscountAmountOC = 0;
                            x.AmountWithoutVATOC = x.Amount - x.VATAmountOC;
                            x.AmountWithoutVAT = x.AmountWithoutVATOC;
                            x.VATRateName = numThueSuat.toInt16().toVString() + "%";
                        });

                        // All lines now share one rate, so the earlier groups are replaced by a
                        // single group holding the new sums.
                        resultInvoice.TaxRateInfo = new List<TaxRateInfo>()
                        {
                            new TaxRateInfo()
                            {
                                VATRateName = numThueSuat.toInt16().toVString() + "%",
                                AmountWithoutVATOC = resultInvoice.OriginalInvoiceDetail.Sum(x => x.AmountWithoutVATOC),
                                VATAmountOC = resultInvoice.OriginalInvoiceDetail.Sum(x => x.VATAmountOC)
                            }
                        };
                        // The header VAT totals are only updated in this branch. Otherwise
                        // TotalVatAmount stays at the 0 set above.
                        resultInvoice.TotalVatAmount = resultInvoice.OriginalInvoiceDetail.Sum(x => x.VatAmount);
                        resultInvoice.TotalVATAmountOC = resultInvoice.OriginalInvoiceDetail.Sum(x => x.VATAmountOC);
                    }
                }

                resultInvoice.IsInvoiceCalculatingMachine = OptionAllHis.OptionApiMisa.IsUseMTT.toBool();
                resultInvoice.BuyerIDNumber = thuchi.cccd;
                resultInvoice.BuyerBudgetCode = thuchi.qhns;

                //Hóa đơn điều chỉnh
                if (thuchi.synchddt != 0)
                {
                    resultInvoice.ReferenceType = "1";
                    resultInvoice.OrgInvoiceType = "1";
                    resultInvoice.OrgInvSeries = resultInvoice.InvoiceSeries;
                    resultInvoice.OrgInvTemplateNo = resultInvoice.InvSeries.Substring(0, 1);
                    resultInvoice.OrgInvNo = thuchi.sobl_hddt;
                    resultInvoice.OrgInvDate = resultInvoice.InvDate;
                    // Adds three random characters, so the RefId differs from the one the same
                    // stored prefix key gave on the earlier send.
                    resultInvoice.RefId += ClsExtensionMethods.RandomString(3);
                }

                return resultInvoice;
            }
            catch (Exception ex)
            {
                // LogException receives the current method and the record, and whatever exception
                // it returns is thrown.
                throw CommonMethod.LogException(ex, new System.Diagnostics.StackFrame().GetMethod(), new object[] { thuchi });
            }
        }
        #endregion
    }
}
