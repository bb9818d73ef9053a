/*
 * Builds the request bodies for the EasyInvoice e-invoice API from a thuchi receipt record.
 * ConvertToInvoiceEasyInvoice maps the receipt, its detail lines and the settings in OptionAllHis
 * into an Invoices object. ConvertToJsonEasyInvoiceCreate serializes that object to XML, wraps it
 * with a pattern and serial taken from the serial configuration or from the receipt, and returns
 * JSON. The delete and download builders send only the invoice key and pattern. They reuse
 * thuchi.hddtprefixfkey, which the invoice mapper fills in on the record when it is empty.
 */
using PELBETOR.ClsPostgres;
using PELBETOR.Common;
using PELBETOR.Common.Gas;
using PELBETOR.Entity.current;
using PELBETOR.Entity.HosFees.Hddt;
using PELBETOR.Entity.HosFees.Hddt.EasyInvoice;
using PELBETOR.Adapter.HosFees.Hddt.EasyInvoice;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace PELBETOR.Adapter.HosFees
{
    public partial class ApiHddt
    {
        #region Private Methods
        /// <summary>
        /// Maps one receipt to an Invoices tree. It also writes the generated key back into
        /// thuchi.hddtprefixfkey, so the same Ikey is used on later calls with that record.
        /// </summary>
        private Invoices ConvertToInvoiceEasyInvoice(thuchi thuchi, v_DateCreateInvoice v_DateCreateInvoice)
        {
            try
            {
                // The key is generated only when missing, so an existing key is never replaced.
                if (thuchi.hddtprefixfkey.IsEmpty())
                {
                    thuchi.hddtprefixfkey = (thuchi.soct ?? "").RemoveSpecialCharacters();
                    if (thuchi.hddtprefixfkey.Length < 20)
                    {
                        // Pads the cleaned document number to exactly 20 characters. For example,
                        // "PT00123" (7 chars) becomes "PT00123." plus 12 random characters. A null
                        // soct yields "." plus 19 random characters. A cleaned number of 20 or
                        // more characters is kept unchanged.
                        thuchi.hddtprefixfkey = thuchi.hddtprefixfkey + "." + ClsExtensionMethods.RandomString(20 - thuchi.hddtprefixfkey.Length - 1);
                    }
                }
                Invoices resultInvoice = new Invoices();
                resultInvoice.Inv = new Inv();
                resultInvoice.Inv.Invoice = new Invoice();
                resultInvoice.Inv.Invoice.Ikey = thuchi.hddtprefixfkey;
                // mabn is the default customer code; the switch below may replace it.
                resultInvoice.Inv.Invoice.CusCode = thuchi.mabn.AddCDDATAIfNotExistAndNeeds();

                switch (OptionAllHis.VSendMabenhnhan)
                {
                    case v_SendMabenhnhan.vaomabenhan:
                        resultInvoice.Inv.Invoice.CusCode = thuchi.makb.AddCDDATAIfNotExistAndNeeds();
                        break;
                    case v_SendMabenhnhan.mabenhnhanvamabenhan:
                        // Combines both codes with a dot, e.g. mabn "BN01" and makb "KB9" give
                        // "BN01.KB9".
                        resultInvoice.Inv.Invoice.CusCode = (thuchi.mabn + "." + thuchi.makb).AddCDDATAIfNotExistAndNeeds();
                        break;
                    default:
                        break;
                }

                resultInvoice.Inv.Invoice.Buyer = thuchi.nguoigiao.AddCDDATAIfNotExistAndNeeds();
                resultInvoice.Inv.Invoice.CusName = thuchi.tendonvibn.AddCDDATAIfNotExistAndNeeds();
                resultInvoice.Inv.Invoice.Email = "".AddCDDATAIfNotExistAndNeeds();
                resultInvoice.Inv.Invoice.EmailCC = "".AddCDDATAIfNotExistAndNeeds();
                resultInvoice.Inv.Invoice.CusAddress = thuchi.diachi.AddCDDATAIfNotExistAndNeeds();
                resultInvoice.Inv.Invoice.CusBankName = "".AddCDDATAIfNotExistAndNeeds();
                resultInvoice.Inv.Invoice.CusBankNo = thuchi.taikhoanthue.AddCDDATAIfNotExistAndNeeds();
                resultInvoice.Inv.Invoice.CusPhone = "".AddCDDATAIfNotExistAndNeeds();
                resultInvoice.Inv.Invoice.CusTaxCode = thuchi.masothue.AddCDDATAIfNotExistAndNeeds().trimStartEndForce(" ");
                resultInvoice.Inv.Invoice.PaymentMethod = thuchi.hinhthucthanhtoan.AddCDDATAIfNotExistAndNeeds();
                //Da xu ly dung ngay luc tao hoa don
                if (v_DateCreateInvoice == v_DateCreateInvoice.ByDateSYS)
                    resultInvoice.Inv.Invoice.ArisingDate = CmdPgSQL.DATESYS.toStringChuan("dd/MM/yyyy");
                else
                    resultInvoice.Inv.Invoice.ArisingDate = thuchi.ngayct.toStringChuan("dd/MM/yyyy");
                // Rate and currency are fixed, so all amounts are sent as VND at rate 1.
                resultInvoice.Inv.Invoice.ExchangeRate = "1";
                resultInvoice.Inv.Invoice.CurrencyUnit = "VND";
                resultInvoice.Inv.Invoice.Extra = "";

                // When the user mode is taikhoantong, Extra stays empty. Otherwise it carries a
                // JSON object with TKTHU set to the receipt's own staff account (taikhoannganvien
                // mode) or to the logged-in Login.taikhoanlv account.
                if (OptionAllHis.VUserCreateInvoice != v_UserCreateInvoice.taikhoantong)
                {
                    var invoice = new Dictionary<string, string>();

                    if (OptionAllHis.VUserCreateInvoice == v_UserCreateInvoice.taikhoannganvien)
                        invoice.Add("TKTHU", thuchi.taikhoan);
                    else
                        invoice.Add("TKTHU", Login.taikhoanlv);

                    resultInvoice.Inv.Invoice.Extra = invoice.ToJsonNewtonSerialize();
                }

                resultInvoice.Inv.Invoice.Products = new Products();
                resultInvoice.Inv.Invoice.Products.Product = new List<Product>();
                // Each detail line becomes one Product. VATAmount and Amount are both set to
                // thanhtien. VATRate comes from the hospital-fee serial when nhathuoc converts to
                // 0, and from the pharmacy serial otherwise.
                if (thuchi.DetailInvoices.IsNotNullAndAny())
                {
                    thuchi.DetailInvoices.ForEach(itemInvoice =>
                    {
                        //DetailInvoice
                        Product resultItemInvoice = new Product()
                        {
                            Code = itemInvoice.macls.AddCDDATAIfNotExistAndNeeds(),
                            ProdName = itemInvoice.tencls.AddCDDATAIfNotExistAndNeeds(),
                            ProdUnit = itemInvoice.dvt.AddCDDATAIfNotExistAndNeeds(),
                            ProdPrice = itemInvoice.dongia.toDecimalForce0(),
                            ProdQuantity = itemInvoice.soluong.toVString(),
                            Total = itemInvoice.thanhtien.toDecimalForce0(),
                            VATRate = thuchi.nhathuoc.toDecimalForce0() == 0 ? OptionAllHis.SerialInvVienphi.VATRate : OptionAllHis.SerialInvNhathuoc.VATRate,
                            VATAmount = itemInvoice.thanhtien.toDecimalForce0(),
                            Amount = itemInvoice.thanhtien.toDecimalForce0(),
                            Extra = new ExtraPos(thuchi.DetailInvoices.IndexOf(itemInvoice) + 1).ToJson()
                        };
                        resultInvoice.Inv.Invoice.Products.Product.Add(resultItemInvoice);
                    });
                }

                // With no detail lines, a single summary line is sent instead. It has a random
                // 3-character code, lydo as its name, quantity "01", and thucthu as price, total
                // and amount.
                if (resultInvoice.Inv.Invoice.Products.Product.IsNullOrNotAny())
                {
                    resultInvoice.Inv.Invoice.Products = new Products();
                    resultInvoice.Inv.Invoice.Products.Product = new List<Product>();
                    resultInvoice.Inv.Invoice.Products.Product.Add(new Product
                    {
                        Code = PELBETOR.Common.ClsExtensionMethods.RandomString(3),
                        ProdName = thuchi.lydo.AddCDDATAIfNotExistAndNeeds(),
                        ProdUnit = "Lần",
                        ProdQuantity = "01",
                        ProdPrice = thuchi.thucthu,
                        Total = thuchi.thucthu,
                        VATRate = thuchi.nhathuoc.toDecimalForce0() == 0 ? OptionAllHis.SerialInvVienphi.VATRate : OptionAllHis.SerialInvNhathuoc.VATRate,
                        VATAmount = thuchi.thucthu,
                        Amount = thuchi.thucthu,
                        Extra = new ExtraPos(1).ToJson()
                    });
                }

                // This check runs after the fallback, so when it passes it overrides either
                // earlier path. The invoice then has one line built from hddt_dvt, hddt_soluong
                // and hddt_dongia, while Total and Amount still come from thucthu.
                if (IsPttdSendDongiaSoluong(thuchi))
                {
                    // Product is never null here because it was created earlier in this method, so
                    // Clear is enough to drop the earlier lines.
                    if (resultInvoice.Inv.Invoice.Products.Product.Any()) resultInvoice.Inv.Invoice.Products.Product.Clear();
                    resultInvoice.Inv.Invoice.Products.Product.Add(new Product
                    {
                        Code = PELBETOR.Common.ClsExtensionMethods.RandomString(3),
                        ProdName = thuchi.lydo.AddCDDATAIfNotExistAndNeeds(),
                        ProdUnit = thuchi.hddt_dvt,
                        ProdQuantity = thuchi.hddt_soluong.toVString(),
                        ProdPrice = thuchi.hddt_dongia.toDecimalForce0(),
                        Total = thuchi.thucthu,
                        VATRate = thuchi.nhathuoc.toDecimalForce0() == 0 ? OptionAllHis.SerialInvVienphi.VATRate : OptionAllHis.SerialInvNhathuoc.VATRate,
                        VATAmount = thuchi.thucthu,
                        Amount = thuchi.thucthu,
                        Extra = new ExtraPos(1).ToJson()
                    });
                }

                // Header totals are taken from thucthu rather than summed from the lines.
                // VATAmount is sent as 0 while VATRate follows the same nhathuoc rule as the
                // lines.
                resultInvoice.Inv.Invoice.Total = thuchi.thucthu;
                resultInvoice.Inv.Invoice.VATRate = thuchi.nhathuoc.toDecimalForce0() == 0 ? OptionAllHis.SerialInvVienphi.VATRate : OptionAllHis.SerialInvNhathuoc.VATRate;
                resultInvoice.Inv.Invoice.VATAmount = 0;
                resultInvoice.Inv.Invoice.Amount = thuchi.thucthu;
                resultInvoice.Inv.Invoice.AmountInWords = PELBETOR.Common.ClsExtensionMethods.ToStringNumberVNWithRound(thuchi.thucthu);
                return resultInvoice;
            }
            catch (Exception ex)
            {
                // Any failure is passed to the shared logger with the method and the receipt, and
                // the exception it returns is thrown.
                throw CommonMethod.LogException(ex, new StackFrame().GetMethod(), thuchi);
            }
        }

        /// <summary>
        /// Builds the create-request JSON. The invoice XML goes in XmlData, with Pattern and Serial
        /// beside it.
        /// </summary>
        private string ConvertToJsonEasyInvoiceCreate(thuchi thuchi, v_DateCreateInvoice v_DateCreateInvoice)
        {
            Invoices invoice = ConvertToInvoiceEasyInvoice(thuchi, v_DateCreateInvoice);
            SendInvoice sendInvoice = new SendInvoice()
            {
                XmlData = invoice.toSerializeXmlBHXH()
            };
            PELBETOR.Entity.HosFees.Hddt.NorviRa.EHis.SerialInv serialInvoice = GetSerialInvByThuchi(thuchi);
            // taptrungquaphancong takes TemplateNo and SerialNo from the configured serial.
            // lyvanghiepvu takes khct and quyen from the receipt itself. Any other mode leaves
            // Pattern and Serial as SendInvoice initializes them.
            switch (serialInvoice.VSendKyhieuQuyenHoadon)
            {
                case v_SendKyhieuQuyenHoadon.taptrungquaphancong:
                    sendInvoice.Pattern = serialInvoice.TemplateNo;
                    sendInvoice.Serial = serialInvoice.SerialNo;
                    break;
                case v_SendKyhieuQuyenHoadon.lyvanghiepvu:
                    sendInvoice.Pattern = thuchi.khct;
                    sendInvoice.Serial = thuchi.quyen;
                    break;
                default:
                    break;
            }

            // This check runs after the switch, so when is_sent_serial is false the serial is
            // blanked whatever mode chose it.
            if (OptionAllHis.OptionApiEasyInvoice.is_sent_serial == false)
            {
                sendInvoice.Serial = ""; //Neu ko gui ky hieu qua API thi de tu sinh ra ky thuat
            }
            
            return sendInvoice.ToJsonNewtonSerialize();
        }
        /// <summary>
        /// Builds the delete request from the stored key and from the khct_hddt and quyen_hddt
        /// fields, not the khct and quyen fields used at creation.
        /// </summary>
        private string ConvertToJsonEasyInvoiceDelete(thuchi thuchi)
        {
            var dr = new Dictionary<string, string>();
            dr.Add("Ikey", thuchi.hddtprefixfkey);
            dr.Add("Pattern", thuchi.khct_hddt);
            dr.Add("Serial", thuchi.quyen_hddt);
            return dr.ToJsonNewtonSerialize();
        }
        /// <summary>
        /// Builds the download request from the key and the stored pattern. Unlike delete, it sends
        /// no serial.
        /// </summary>
        private string ConvertToJsonEasyInvoiceDownload(thuchi thuchi)
        {
            var dr = new Dictionary<string, string>();
            dr.Add("Ikey", thuchi.hddtprefixfkey);
            dr.Add("Pattern", thuchi.khct_hddt);
            dr.Add("Option", "0");
            return dr.ToJsonNewtonSerialize();
        }
        #endregion
    }
}
