/*
 * Builds a Viettak invoice request from one receipt record (thuchi). The pattern and serial come
 * from the receipt's serial configuration, the buyer fields come from the receipt, and the arising
 * date comes from the database system date or the receipt date. The invoice gets one product line
 * that carries the whole collected amount. Any failure is logged together with the receipt and
 * then thrown again.
 */
using System;
using System.Collections.Generic;
using PELBETOR.ClsPostgres;
using PELBETOR.Common;
using PELBETOR.Common.Gas;
using PELBETOR.Entity;
using PELBETOR.Entity.HosFees.Hddt;
using PELBETOR.Entity.HosFees.Hddt.NorviRa.EHis;
using PELBETOR.XForms;
using PELBETOR.Adapter.HosFees.Hddt;
using Newtonsoft.Json;
using RestSharp;
using System.Web.Services.Description;

namespace PELBETOR.Adapter.HosFees
{
    public partial class ApiHddt
    {
        private PELBETOR.Entity.HosFees.Hddt.Viettak.Invoices ConvertToInvoiceViettak(PELBETOR.Entity.current.thuchi thuchi, v_DateCreateInvoice v_DateCreateInvoice)
		{
			try
			{
				PELBETOR.Entity.HosFees.Hddt.Viettak.Invoices invoices = new PELBETOR.Entity.HosFees.Hddt.Viettak.Invoices()
				{
					Inv = new PELBETOR.Entity.HosFees.Hddt.Viettak.Inv()
				};
				PELBETOR.Entity.HosFees.Hddt.NorviRa.EHis.SerialInv serialInv = this.GetSerialInvByThuchi(thuchi);
				// If VSendKyhieuQuyenHoadon matches neither case, Pattern and Serial are left
				// unset, and the invoice is still built and returned.
				switch (serialInv.VSendKyhieuQuyenHoadon)
				{
					case PELBETOR.Entity.HosFees.Hddt.v_SendKyhieuQuyenHoadon.TemplateNo_SerialNo:
					{
						invoices.Pattern = serialInv.TemplateNo;
						invoices.Serial = serialInv.SerialNo;
						break;
					}
					case PELBETOR.Entity.HosFees.Hddt.v_SendKyhieuQuyenHoadon.khct_quyen:
					{
						invoices.Pattern = thuchi.khct;
						invoices.Serial = thuchi.quyen;
						break;
					}
				}
				// Amount, Total and the amount in words all come from thucthu, and VATAmount is
				// fixed at zero. VATRate uses the hospital-fee rate when nhathuoc forces to
				// decimal zero and the pharmacy rate otherwise.
				invoices.Inv.Invoice = new PELBETOR.Entity.HosFees.Hddt.Viettak.Invoice()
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
					VATAmount = decimal.Zero,
					AmountInWords = thuchi.thucthu.ToStringNumberVNWithRound(0, MidpointRounding.AwayFromZero),
					Total = thuchi.thucthu,
					VATRate = thuchi.nhathuoc.toDecimalForce0() == decimal.Zero ? this.OptionAllHis.SerialInvVienphi.VATRate : this.OptionAllHis.SerialInvNhathuoc.VATRate,
					CusField1 = " ".AddCDDATAIfNotExistAndNeeds(),
					CusField2 = " ".AddCDDATAIfNotExistAndNeeds(),
					CusField3 = " ".AddCDDATAIfNotExistAndNeeds(),
					CusField4 = " ".AddCDDATAIfNotExistAndNeeds(),
					CusField5 = " ".AddCDDATAIfNotExistAndNeeds(),
					ForeignCurrency = "VND".AddCDDATAIfNotExistAndNeeds()
				};
				// ByDateSYS dates the invoice with the database server's date in dd/MM/yyyy. Any
				// other option uses the receipt's own date ngayct.
				if (v_DateCreateInvoice == PELBETOR.Adapter.HosFees.ApiHddt.v_DateCreateInvoice.ByDateSYS)
				{
					invoices.Inv.Invoice.ArisingDate = CmdPgSQL.DATESYS.toStringChuan("dd/MM/yyyy");
				}
				else
				{
					invoices.Inv.Invoice.ArisingDate = thuchi.ngayct.toStringChuan("dd/MM/yyyy");
				}
				invoices.Inv.Invoice.Products = new PELBETOR.Entity.HosFees.Hddt.Viettak.Products()
				{
					Product = new List<PELBETOR.Entity.HosFees.Hddt.Viettak.Product>()
				};
				// Exactly one line is added, with quantity "01" and price and amount both equal to
				// thucthu, so it matches the invoice total. ProdCode is a random three-character
				// string, so rebuilding the same receipt gives a different code.
				invoices.Inv.Invoice.Products.Product.Add(new PELBETOR.Entity.HosFees.Hddt.Viettak.Product()
				{
					ProdCode = PELBETOR.Common.ClsExtensionMethods.RandomString(3).AddCDDATAIfNotExistAndNeeds(),
					ProdName = thuchi.lydo.AddCDDATAIfNotExistAndNeeds(),
					ProdUnit = "Lần".AddCDDATAIfNotExistAndNeeds(),
					ProdQuantity = "01",
					ProdPrice = thuchi.thucthu,
					ProdVat = thuchi.nhathuoc.toDecimalForce0() == decimal.Zero ? this.OptionAllHis.SerialInvVienphi.VATRate : this.OptionAllHis.SerialInvNhathuoc.VATRate,
					DiscountAmount = decimal.Zero,
					Amount = thuchi.thucthu,
					ProdField1 = "",
					ProdField2 = ""
				});
				return invoices;
			}
			catch (Exception e)
			{
				// Whatever LogException returns is thrown, with the current method and the receipt
				// attached as context.
				throw CommonMethod.LogException(e, new System.Diagnostics.StackFrame().GetMethod(), new object[]
				{
					thuchi
				});
			}
		}
    }
}
