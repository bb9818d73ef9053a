/*
 * Turns one thuchi receipt row into the invoice and customer payloads of the VnptHddt entity
 * model, and makes sure the row carries a unique lookup key. ConvertToInvoiceVnpt works in stages.
 * It fills the header from the receipt and picks serial, template and VAT rate from the serial
 * configuration. It builds product lines from one of several sources and keeps them only if they
 * add up to the receipt total within 10. It then sets the per-rate gross and VAT amounts and
 * escapes text when the publish mode calls for it. The invoice key, prefixFkey and Extra all copy
 * thuchi.hddtprefixfkey as it stands; CheckPrefixFKey is what fills in and stores that value when
 * it is empty. ConvertToCustomersVnpt builds the matching one-customer list, and every method
 * reads its switches from the shared OptionAllHis settings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Linq.Expressions;
using Newtonsoft.Json;
using PELBETOR;
using PELBETOR.Common;
using PELBETOR.Common.Gas;
using PELBETOR.Entity.current;
using PELBETOR.Entity.HosFees;
using PELBETOR.Entity.HosFees.Hddt;
using PELBETOR.Entity.HosFees.Hddt.NorviRa.EHis;
using PELBETOR.Entity.HosFees.Hddt.Viettel;
using PELBETOR.Entity.HosFees.VnptHddt;
using PELBETOR.Entity.current;
using PELBETOR.SQLPg;
using RestSharp;
using CmdPgSQL = PELBETOR.ClsPostgres.CmdPgSQL;
using Option = PELBETOR.Entity.HosFees.Hddt.NorviRa.EHis.Option;
using Invoice = PELBETOR.Entity.HosFees.VnptHddt.Invoice;
using Invoices = PELBETOR.Entity.HosFees.VnptHddt.Invoices;
using Inv = PELBETOR.Entity.HosFees.VnptHddt.Inv;
using Products = PELBETOR.Entity.HosFees.VnptHddt.Products;
using Product = PELBETOR.Entity.HosFees.VnptHddt.Product;
using Customers = PELBETOR.Entity.HosFees.VnptHddt.Customers;

namespace PELBETOR.Adapter.HosFees
{
    public partial class ApiHddt
    {

        #region VnptHddt
        /// <summary>
        /// Returns a payload holding exactly one invoice. v_DateCreateInvoice decides whether
        /// ngayct is the database system date or the receipt date. Any exception is logged together
        /// with the receipt and rethrown.
        /// </summary>
        private Invoices ConvertToInvoiceVnpt(thuchi thuchi, v_DateCreateInvoice v_DateCreateInvoice)
        {
            try
            {
                var invoice = new Invoice
                {
                    Amount = thuchi.thucthu_thuong + thuchi.thucthu_dichvu,
                    Total = thuchi.thucthu_thuong + thuchi.thucthu_dichvu,
                    AmountInWords = thuchi.thucthu.ToStringNumberVN(),
                    CusAddress = thuchi.diachi.AddCDDATAIfNotExist(),
                    CusCode = thuchi.mabn,
                    CusName = thuchi.tendonvibn.AddCDDATAIfNotExist(),
                    CusTaxCode = thuchi.masothue.toVString(),
                    Buyer = thuchi.nguoigiao,
                    Products = new Products(),
                    pattern = thuchi.khct,
                    serial = thuchi.quyen,
                    soct = thuchi.soct,
                    mabn = thuchi.mabn,
                    makb = thuchi.makb,
                    prefixFkey = thuchi.hddtprefixfkey,
                    PaymentMethod = thuchi.hinhthucthanhtoan,
                    KindOfService = "",
                    CusBankNo = thuchi.taikhoanthue,
                    CCCDan = thuchi.cccd,
                    MDVQHNSach = thuchi.qhns
                };
                // Amount and Total start as the regular part plus the service part. If that sum is
                // zero they fall back to thucthu: for example, thucthu_thuong 0, thucthu_dichvu 0
                // and thucthu 150000 give 150000 for both.
                if (invoice.Amount == 0) invoice.Amount = thuchi.thucthu;
                if (invoice.Total == 0) invoice.Total = thuchi.thucthu;
                // The customer code defaults to mabn. theo_mabn sends makb instead, and
                // theo_mabnMakb joins both with a dot, so mabn "A1" and makb "K9" give "A1.K9".
                // Any other setting keeps mabn. ConvertToCustomersVnpt applies the same rule.
                switch (OptionAllHis.VSendMabenhnhan)
                {
                    case v_SendMabenhnhan.theo_mabn:
                        invoice.CusCode = thuchi.makb;
                        break;

                    case v_SendMabenhnhan.theo_mabnMakb:
                        invoice.CusCode = thuchi.mabn + "." + thuchi.makb;
                        break;
                }

                invoice.Extra = thuchi.hddtprefixfkey;
                // The rate is taken from the serial configuration only when its text form is
                // non-empty. Otherwise VATRate keeps whatever value the Invoice type starts with.
                var serialInv = GetSerialInvByThuchi(thuchi);
                if (serialInv.VATRate.toVString().IsNotEmpty()) invoice.VATRate = serialInv.VATRate.toInt16();
                // With per-loaibldv serial settings, loaibldv 1 selects the _1 entry and every
                // other value selects _0. The chosen entry's serial, template and, when present,
                // VAT rate override the values set above.
                if (serialInv.UseSerialInvTheoLoaiBLDV)
                {
                    var serialInvTheoLoaiBLDV = serialInv.SerialInvTheoLoaiBLDV_0;
                    if (thuchi.loaibldv == 1) serialInvTheoLoaiBLDV = serialInv.SerialInvTheoLoaiBLDV_1;
                    invoice.serial = serialInvTheoLoaiBLDV.SerialNo;
                    invoice.pattern = serialInvTheoLoaiBLDV.TemplateNo;
                    if (serialInvTheoLoaiBLDV.VATRate.toVString().IsNotEmpty())
                    {
                        invoice.VATRate = serialInvTheoLoaiBLDV.VATRate.toInt16();
                    }
                }
                else
                {
                    // theo_serialInv sends the configuration's own serial and template, and
                    // theo_phieuthu sends the receipt's quyen and khct. Any other value keeps what
                    // the initializer set, which is also quyen and khct.
                    if (serialInv.VSendKyhieuQuyenHoadon == v_SendKyhieuQuyenHoadon.theo_serialInv)
                    {
                        invoice.serial = serialInv.SerialNo;
                        invoice.pattern = serialInv.TemplateNo;
                    }
                    else if (serialInv.VSendKyhieuQuyenHoadon == v_SendKyhieuQuyenHoadon.theo_phieuthu)
                    {
                        invoice.serial = thuchi.quyen;
                        invoice.pattern = thuchi.khct;
                    }
                }

                if (v_DateCreateInvoice == v_DateCreateInvoice.ByDateSYS)
                    invoice.ngayct = CmdPgSQL.DATESYS;
                else invoice.ngayct = thuchi.ngayct;
                // The product list is recreated here, so each branch below starts from an empty
                // list.
                invoice.Products = new Products();
                invoice.Products.Product = new List<Product>();
                // Product lines come from the first source that applies, in this order. First is
                // the site-specific split for Mabvbh 92120 on non-pharmacy receipts. Next are
                // pharmacy item details when the pharmacy option is one of the two detail modes.
                // Then come the receipt's DetailInvoices, and last the regular and service
                // amounts.
                if (CommonHis.Mabvbh.EqualsIgnoreCase("92120") && thuchi.nhathuoc == 0)
                {
                    // When either analyzed reason text exists, the thucthutp and thucthubh parts
                    // each become a one-unit line named by its own text. If both parts are zero, a
                    // single line for thucthu named lydo is added instead.
                    if ((thuchi.Analyze_lydo_thuphi + thuchi.Analyze_lydo_dongchitra).IsNotEmpty())
                    {
                        if (thuchi.thucthutp > 0)
                        {
                            invoice.Products.Product.Add(new Product
                            {
                                Amount = thuchi.thucthutp,
                                ProdName = thuchi.Analyze_lydo_thuphi.AddCDDATA(),
                                ProdPrice = thuchi.thucthutp,
                                ProdQuantity = 1,
                                ProdUnit = "Lần"
                            });
                        }

                        if (thuchi.thucthubh > 0)
                        {
                            invoice.Products.Product.Add(new Product
                            {
                                Amount = thuchi.thucthubh,
                                ProdName = thuchi.Analyze_lydo_dongchitra.AddCDDATA(),
                                ProdPrice = thuchi.thucthubh,
                                ProdQuantity = 1,
                                ProdUnit = "Lần"
                            });
                        }

                        if (thuchi.thucthutp + thuchi.thucthubh == 0)
                        {
                            invoice.Products.Product.Add(new Product
                            {
                                Amount = thuchi.thucthu,
                                ProdName = thuchi.lydo.AddCDDATA(),
                                ProdPrice = thuchi.thucthu,
                                ProdQuantity = 1,
                                ProdUnit = "Lần"
                            });
                        }
                    }
                    else if (thuchi.thucthutp + thuchi.thucthubh > 0)
                    {
                        // With no analyzed reasons but at least one positive part, the lines are
                        // named by lydo_thuong and lydo_dichvu.
                        if (thuchi.thucthutp > 0)
                            invoice.Products.Product.Add(new Product
                            {
                                Amount = thuchi.thucthutp,
                                ProdName = thuchi.lydo_thuong.AddCDDATA(),
                                ProdPrice = thuchi.thucthutp,
                                ProdQuantity = 1,
                                ProdUnit = "Lần"
                            });
                        if (thuchi.thucthubh > 0)
                            invoice.Products.Product.Add(new Product
                            {
                                Amount = thuchi.thucthubh,
                                ProdName = thuchi.lydo_dichvu.AddCDDATA(),
                                ProdPrice = thuchi.thucthubh,
                                ProdQuantity = 1,
                                ProdUnit = "Lần"
                            });
                    }
                    else
                    {
                        // With no reasons and no positive parts, the whole thucthu goes on one
                        // line.
                        invoice.Products.Product.Add(new Product
                        {
                            Amount = thuchi.thucthu,
                            ProdName = thuchi.lydo.AddCDDATA(),
                            ProdPrice = thuchi.thucthu,
                            ProdQuantity = 1,
                            ProdUnit = "Lần"
                        });
                    }
                }
                else if (thuchi.nhathuoc == 1 && "|UseDetailByCommonVat|UseDetailByVatDmthuoc|"
                    .ContainsIgnoreCase(OptionAllHis.VNhathuocOptionInvoice.toVString()))
                {
                    // Pharmacy lines come from GetChitietPshdxnNhathuocs. If it returns nothing
                    // the list stays empty, and the fallback line further down is added.
                    var chitietPshdxns = GetChitietPshdxnNhathuocs(thuchi);
                    if (chitietPshdxns.IsNotNullAndAny())
                    {
                        chitietPshdxns.ForEach(chitietPshdxn =>
                        {
                            var thanhtien = chitietPshdxn.thanhtien;
                            decimal vatnhapDefine;
                            // UseDetailByCommonVat uses the single configured rate. The other
                            // detail mode uses each item's dmthuoc_vatnhap.
                            if (OptionAllHis.VNhathuocOptionInvoice == v_NhathuocOptionInvoice.UseDetailByCommonVat)
                                vatnhapDefine = (decimal)OptionAllHis.VNhathuocOptionInvoiceCommonVat;
                            else vatnhapDefine = chitietPshdxn.dmthuoc_vatnhap;
                            var amount = vatnhapDefine <= 0
                                ? thanhtien
                                : thanhtien / (1 + 0.01.toDecimal() * vatnhapDefine);
                            var amount_vat = vatnhapDefine <= 0 ? thanhtien : thanhtien - amount;
                            // Each pharmacy line carries the item's gross thanhtien as its amount,
                            // with giaban as the price and soluong as the quantity.
                            var item = new Product
                            {
                                Amount = chitietPshdxn.thanhtien,
                                ProdName = chitietPshdxn.tenhh.AddCDDATAIfNotExistAndNeeds(),
                                ProdPrice = chitietPshdxn.giaban.toDecimal(),
                                ProdQuantity = chitietPshdxn.soluong.toDecimal(),
                                ProdUnit = chitietPshdxn.dvt.AddCDDATAIfNotExistAndNeeds()
                            };
                            invoice.Products.Product.Add(item);
                        });
                    }
                }
                else if (thuchi.DetailInvoices.IsNotNullAndAny())
                {
                    // Each DetailInvoices row becomes one line. Its amount, price and quantity are
                    // converted from the row's values with toDecimalForce0, and its unit is copied
                    // as is.
                    thuchi.DetailInvoices.ForEach(x =>
                    {
                        invoice.Products.Product.Add(new Product
                        {
                            Amount = x.thanhtien.toDecimalForce0(),
                            ProdName = x.tencls.AddCDDATAIfNotExistAndNeeds(),
                            ProdPrice = x.dongia.toDecimalForce0(),
                            ProdQuantity = x.soluong.toDecimalForce0(),
                            ProdUnit = x.dvt
                        });
                    });
                }
                else
                {
                    // In the default source, the regular part and the service part each become a
                    // line only when greater than 10. Each is named by its own reason, or by lydo
                    // when that reason is empty. Parts of 10 or less get no line here.
                    if (thuchi.thucthu_thuong > 10)
                    {
                        invoice.Products.Product.Add(new Product
                        {
                            Amount = thuchi.thucthu_thuong,
                            ProdName = (thuchi.lydo_thuong.IsEmpty() ? thuchi.lydo : thuchi.lydo_thuong).AddCDDATA(),
                            ProdPrice = thuchi.thucthu_thuong,
                            ProdQuantity = 1,
                            ProdUnit = "Lần"
                        });
                    }

                    if (thuchi.thucthu_dichvu > 10)
                    {
                        invoice.Products.Product.Add(new Product
                        {
                            Amount = thuchi.thucthu_dichvu,
                            ProdName = (thuchi.lydo_dichvu.IsEmpty() ? thuchi.lydo : thuchi.lydo_dichvu).AddCDDATA(),
                            ProdPrice = thuchi.thucthu_dichvu,
                            ProdQuantity = 1,
                            ProdUnit = "Lần"
                        });
                    }
                }

                // The lines must add up to thucthu within 10, or they are all discarded. For
                // example, lines of 100000 and 50000 pass against a thucthu of 150005 but are
                // dropped against 160000.
                if (invoice.Products.Product.Any())
                {
                    var sumInvoiceProduct =
                        invoice.Products.Product.Sum(x => x.Amount);
                    if (Math.Abs(sumInvoiceProduct - thuchi.thucthu) > 10)
                    {
                        invoice.Products.Product = new List<Product>();
                    }
                }

                // If no source produced lines, or the check above discarded them, one line for the
                // full thucthu is added. Because of this step every invoice reaches the later
                // stages with at least one product.
                if (!invoice.Products.Product.Any())
                {
                    invoice.Products.Product.Add(new Product
                    {
                        Amount = thuchi.thucthu,
                        ProdName = thuchi.lydo.AddCDDATA(),
                        ProdPrice = thuchi.thucthu,
                        ProdQuantity = 1,
                        ProdUnit = "Lần"
                    });
                }

                // When IsPttdSendDongiaSoluong holds, every earlier line is replaced by a single
                // line. Its amount is thucthu, and its price, quantity and unit come from
                // hddt_dongia, hddt_soluong and hddt_dvt. This runs after the total check, so
                // price times quantity is never compared with thucthu.
                if (IsPttdSendDongiaSoluong(thuchi))
                {
                    if (invoice.Products.Product.Any()) invoice.Products.Product.Clear();

                    invoice.Products.Product.Add(new Product
                        {
                            Amount = thuchi.thucthu,
                            ProdName = thuchi.lydo.AddCDDATA(),
                            ProdPrice = thuchi.hddt_dongia.toDecimalForce0(),
                            ProdQuantity = thuchi.hddt_soluong.toDecimalForce0(),
                            ProdUnit = thuchi.hddt_dvt
                        }
                    );
                }

                // Product names pass through ReplacePhancachTien only for non-pharmacy receipts,
                // and only when the pharmacy option is not one of the two detail modes.
                if (thuchi.nhathuoc != 1 && !"|UseDetailByCommonVat|UseDetailByVatDmthuoc|"
                                            .ContainsIgnoreCase(OptionAllHis.VNhathuocOptionInvoice.toVString()))
                {
                    invoice.Products.Product.ForEach(x =>
                    {
                        x.ProdName = ReplacePhancachTien(x.ProdName, OptionAllHis.v_PhanCachSoTienLydothu);
                    });
                }

                // In CameToPublish mode the seller name, address and tax code are sent from the
                // MTT32 configuration.
                if (OptionAllHis.OptionApiVnpt.V_VNPTImportAndPublishInv == V_VNPTImportAndPublishInv.CameToPublish)
                {
                    invoice.ComName = OptionAllHis.OptionApiVnpt.MTT32_ComName;
                    invoice.ComAddress = OptionAllHis.OptionApiVnpt.MTT32_ComAddress;
                    invoice.ComTaxCode = OptionAllHis.OptionApiVnpt.MTT32_ComTaxCode;
                }

                // A pharmacy receipt whose own pharmacy publish mode is CameToPublish uses the
                // pharmacy seller values. These override the general ones when both modes apply.
                if (thuchi.nhathuoc == 1 && OptionAllHis.OptionApiVnpt.V_VNPTImportAndPublishInv_Nhathuoc ==
                    V_VNPTImportAndPublishInv.CameToPublish)
                {
                    invoice.ComName = OptionAllHis.OptionApiVnpt.MTT32_ComName_Nhathuoc;
                    invoice.ComAddress = OptionAllHis.OptionApiVnpt.MTT32_ComAddress_Nhathuoc;
                    invoice.ComTaxCode = OptionAllHis.OptionApiVnpt.MTT32_ComTaxCode_Nhathuoc;
                }

                // The payload holds a single Inv whose Key is hddtprefixfkey, the same value
                // already placed in prefixFkey and Extra.
                var Invoices = new Invoices();
                Invoices.Inv.Add(new Inv
                {
                    Invoice = new List<Invoice> { invoice },
                    Key = thuchi.hddtprefixfkey
                });
                // KindOfService can be left blank, set to the patient's age from getTuoiBn, or set
                // to the birth year from the patient record. The AnTheo_loaikh_neu_le variants
                // blank it again when loaikh is 1. Any option value not listed keeps the initial
                // empty string.
                switch (OptionAllHis.OptionApiVnpt.V_VNPTValueOfKindOfService)
                {
                    case V_VNPTValueOfKindOfService.blank:
                    {
                        invoice.KindOfService = "";
                        break;
                    }
                    case V_VNPTValueOfKindOfService.tuoiBenhNhanNumber:
                    case V_VNPTValueOfKindOfService.tuoiBenhNhanAnTheo_loaikh_neu_le:
                    {
                        var tuoi = getTuoiBn(thuchi);
                        invoice.KindOfService = tuoi;
                        if (OptionAllHis.OptionApiVnpt.V_VNPTValueOfKindOfService ==
                            V_VNPTValueOfKindOfService.tuoiBenhNhanAnTheo_loaikh_neu_le &&
                            thuchi.loaikh.toDecimalForce0() == 1)
                        {
                            invoice.KindOfService = "";
                        }

                        break;
                    }
                    case V_VNPTValueOfKindOfService.namSinhBenhNhan:
                    case V_VNPTValueOfKindOfService.AnTheo_loaikh_neu_le:
                    {
                        // Failures while reading the patient record are swallowed. The invoice is
                        // still built, with KindOfService left empty or blanked by the rule below.
                        try
                        {
                            var benhnhanInfo = GetDmbenhnhanInfo(thuchi);
                            if (benhnhanInfo.IsNotNull() && benhnhanInfo.ngaysinh.IsNotNull())
                            {
                                invoice.KindOfService = benhnhanInfo.ngaysinh.toStringChuan("yyyy");
                            }
                        }
                        catch
                        {
                        }

                        if (OptionAllHis.OptionApiVnpt.V_VNPTValueOfKindOfService ==
                            V_VNPTValueOfKindOfService.AnTheo_loaikh_neu_le &&
                            thuchi.loaikh.toDecimalForce0() == 1)
                        {
                            invoice.KindOfService = "";
                        }

                        break;
                    }
                }

                // For pttd receipts with a positive thuesuat under Send_Thutudo_Thuesuat, the
                // receipt's own rate replaces any rate taken from the serial configuration.
                if (thuchi.loai.toVString() == "pttd" && thuchi.thuesuat.toInt16() > 0 &&
                    OptionAllHis.V_Thutudo_Thuesuat == V_Thutudo_Thuesuat.Send_Thutudo_Thuesuat)
                {
                    invoice.VATRate = thuchi.thuesuat.toInt16();
                }

                // A negative VATRate means no tax split: GrossValue is set to the whole Amount as
                // a 64-bit integer.
                if (invoice.VATRate < 0)
                {
                    invoice.GrossValue = invoice.Amount.toInt64();
                }
                else
                {
                    // Only rates 0, 5, 8 and 10 have matching GrossValue and VatAmount properties
                    // filled, addressed by name through ForceSetValueProperty. A rate outside this
                    // set fills neither.
                    int[] taxPercentagesAssigned = { 0, 5, 8, 10 };

                    taxPercentagesAssigned.ForEachIfNotNull(rate =>
                    {
                        if (invoice.VATRate == rate)
                        {
                            // For example, Amount 108000 at rate 8 gives 100000 before tax,
                            // rounded by ToRoundNumberTienThue. The VAT is the remainder, 8000, so
                            // the two parts always add back up to Amount.
                            var amountInTax = invoice.Amount / (1 + 0.01.toDecimal() * rate);
                            var foundTotalInTax = ToRoundNumberTienThue(amountInTax);
                            var foundVATAmount = invoice.Amount - foundTotalInTax;
                            O.ForceSetValueProperty(invoice, $"GrossValue{rate}", foundTotalInTax);
                            O.ForceSetValueProperty(invoice, $"VatAmount{rate}", foundVATAmount);
                        }
                    });
                }

                // Leading and trailing spaces are trimmed from the buyer tax code after every
                // override above.
                invoice.CusTaxCode = invoice.CusTaxCode.trimStartEndForce(" ");
                // This repeats the publish-mode test from above: general CameToPublish, or a
                // pharmacy receipt under pharmacy CameToPublish.
                var isSendHis = OptionAllHis.OptionApiVnpt.V_VNPTImportAndPublishInv ==
                                V_VNPTImportAndPublishInv.CameToPublish;
                isSendHis = isSendHis || thuchi.nhathuoc == 1 &&
                            OptionAllHis.OptionApiVnpt.V_VNPTImportAndPublishInv_Nhathuoc ==
                            V_VNPTImportAndPublishInv.CameToPublish;
                // In that mode CDATA wrappers are removed from the buyer name, address, product
                // names and units, and their special characters are escaped as entities instead.
                // Each line's Total is also set equal to its Amount.
                if (isSendHis)
                {
                    invoice.CusAddress = ConvertSpecialCharacters(invoice.CusAddress.RemoveCDDATA());
                    invoice.CusName = ConvertSpecialCharacters(invoice.CusName.RemoveCDDATA());
                    invoice.Products.Product.ForEach(x =>
                    {
                        x.ProdName = ConvertSpecialCharacters(x.ProdName.RemoveCDDATA());
                        x.Total = x.Amount;
                        x.ProdUnit = ConvertSpecialCharacters(x.ProdUnit.RemoveCDDATA());
                    });
                }

                return Invoices;
            }
            catch (Exception e)
            {
                throw e.LogException(new StackFrame().GetMethod(), thuchi);
            }
        }

        /// <summary>
        /// Replaces the XML markup characters and a few currency and symbol characters with named
        /// entities, one key at a time across the whole string. "&amp;" must be handled before the
        /// other keys, or the entities they produce would have their ampersand escaped again; the
        /// map lists it first. A null input throws on Replace.
        /// </summary>
        private string ConvertSpecialCharacters(string input)
        {
            var specialCharactersMap = new Dictionary<string, string>
            {
                { "&", "&amp;" },
                { "<", "&lt;" },
                { ">", "&gt;" },
                { "\"", "&quot;" },
                { "'", "&apos;" },
                { "¢", "&cent;" },
                { "£", "&pound;" },
                { "¥", "&yen;" },
                { "€", "&euro;" },
                { "©", "&copy;" },
                { "®", "&reg;" }
            };

            foreach (var entry in specialCharactersMap)
            {
                input = input.Replace(entry.Key, entry.Value);
            }

            return input;
        }

        /// <summary>
        /// Returns the receipt's invoice lookup key, looking in this order: the value already on
        /// the object, a value stored on the rows matching mabn, makb, soct and xoa, or a newly
        /// generated one. A found or generated key is also written back onto the thuchi object.
        /// </summary>
        private string CheckPrefixFKey(thuchi thuchi)
        {
            try
            {
                if (thuchi.hddtprefixfkey.IsNotEmpty()) return thuchi.hddtprefixfkey;
                var prefixFkey = CmdPgSQL.GetString(SQLPg.GenerateSelect.CreateSQLSelectOfFieldsByFields(thuchi,
                    v_Compare.equal, v_Datetime.equal, v_Coalesce.male,
                    thuchi.OfParaName(x => new { x.hddtprefixfkey }),
                    thuchi.OfParaName(x => new { x.mabn, x.makb, x.soct, x.xoa })));
                if (prefixFkey.IsNotEmpty())
                {
                    thuchi.hddtprefixfkey = prefixFkey;
                    return prefixFkey.toVString();
                }

                // A new key is generated with CreateMasoTracuuHoadon and regenerated until no row
                // in current.thuchi already holds it. Single quotes are doubled so the key stays
                // inside the SQL string literal.
                thuchi.hddtprefixfkey = CreateMasoTracuuHoadon();
                var isExist = CmdPgSQL.GetString("SELECT hddtprefixfkey FROM current.thuchi WHERE hddtprefixfkey='" +
                                                 thuchi.hddtprefixfkey.Replace("'", "''") + "'");
                while (isExist.IsNotEmpty())
                {
                    thuchi.hddtprefixfkey = CreateMasoTracuuHoadon();
                    isExist = CmdPgSQL.GetString("SELECT hddtprefixfkey FROM current.thuchi WHERE hddtprefixfkey='" +
                                                 thuchi.hddtprefixfkey.Replace("'", "''") + "'");
                    if (isExist.IsEmpty())
                    {
                        break;
                    }
                }

                // The update matches on the same mabn, makb, soct and xoa fields as the lookup, so
                // every matching row receives the new key.
                CmdPgSQL.ExecuteSQL(SQLPg.GenerateUpdate.CreateSQLUpdateOfFieldsByFields(thuchi,
                    thuchi.OfParaName(x => new { x.hddtprefixfkey }),
                    thuchi.OfParaName(x => new { x.mabn, x.makb, x.soct, x.xoa })));
                return thuchi.hddtprefixfkey;
            }
            catch (Exception e)
            {
                throw e.LogException(new StackFrame().GetMethod());
            }
        }

        /// <summary>
        /// Builds a one-customer list for the receipt. The name is the payer nguoigiao, which the
        /// invoice sends as Buyer, and CusType is fixed at 0. The address gets a CDATA wrapper if
        /// it lacks one, and the tax code is trimmed of surrounding spaces before the customer is
        /// added.
        /// </summary>
        private Customers ConvertToCustomersVnpt(thuchi thuchi)
        {
            var customer = new Entity.HosFees.VnptHddt.Customer
            {
                Name = thuchi.nguoigiao,
                Address = thuchi.diachi.AddCDDATAIfNotExist(),
                Code = thuchi.mabn,
                CusType = 0,
                TaxCode = thuchi.masothue.toVString()
            };

            switch (OptionAllHis.VSendMabenhnhan)
            {
                case v_SendMabenhnhan.theo_mabn:
                    customer.Code = thuchi.makb;
                    break;

                case v_SendMabenhnhan.theo_mabnMakb:
                    customer.Code = thuchi.mabn + "." + thuchi.makb;
                    break;
            }

            var customers = new Customers();
            customer.TaxCode = customer.TaxCode.trimStartEndForce(" ");
            customers.Customer.Add(customer);
            return customers;
        }
        #endregion
    }
}
