
/*
 * Turns a thuchi record into the invoice payload and line items that ApiHddt sends.
 * ConvertInvoiceVat runs CheckThuchiInfo, then fills the buyer, serial, date and total fields. It
 * takes the line items either from CreateInvoiceDetails, which splits pharmacy items into a
 * pre-VAT amount and VAT or lists services and reasons, or from CreateInvoiceDetail once per
 * positive amount part. Several fields are assigned more than once, so the last matching step
 * decides the value, and synced receipts get a fresh key at the very end. ConvertInvoiceVatMTT
 * wraps an already converted invoice with release and signing flags. Every choice reads the shared
 * OptionAllHis and Vat settings.
 */
using PELBETOR.Adapter.Common;
using PELBETOR.Adapter.HosFees.Hddt;
using PELBETOR.ClsPostgres;
using PELBETOR.Common;
using PELBETOR.Common.Gas;
using PELBETOR.Entity;
using PELBETOR.Entity.HosFees.Hddt;
using PELBETOR.Entity.HosFees.Hddt.NorviRa.EHis;
using PELBETOR.Entity.HosFees.Hddt.NorviRa.EPortal;
using PELBETOR.PAY.SHB.Apis;

using RestSharp;

using Roo.Exe;

using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO.Compression;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Security.Cryptography;


using Npgsql;

using PELBETOR.Entity.HosFees.Hddt.NorviRa;

namespace PELBETOR.Adapter.HosFees
{
	public partial class ApiHddt
	{
		/// <summary>
		/// Pharmacy receipts (nhathuoc 1) get their lines from the pharmacy option, and other
		/// receipts get theirs from DetailInvoices or, under conditions, from reason lines.
		/// Non-pharmacy lines are kept only when their amounts add up exactly to thucthu, and an
		/// empty result always becomes one line carrying thucthu, so the returned list is never
		/// empty.
		/// </summary>
		private List<PELBETOR.Entity.HosFees.Hddt.NorviRa.EPortal.InvoiceDetail> CreateInvoiceDetails(PELBETOR.Entity.current.thuchi thuchi, ApiHddt.v_CreateInvoiceDetail vCreateInvoiceDetail)
		{
			short vatCommon = 0;
			PELBETOR.Entity.HosFees.Hddt.NorviRa.EPortal.InvoiceDetail invoiceDetail;
			List<ChitietPshdxnNhathuoc> chitietPshdxnNhathuocs;
			List<PELBETOR.Entity.HosFees.InvoiceLyDo> invoiceLyDosByLydothu;
			PELBETOR.Entity.HosFees.Hddt.NorviRa.EPortal.InvoiceDetail lineDetail;
			List<PELBETOR.Entity.HosFees.Hddt.NorviRa.EPortal.InvoiceDetail> invoiceDetails = new List<PELBETOR.Entity.HosFees.Hddt.NorviRa.EPortal.InvoiceDetail>();
			// Pharmacy receipts never reach the DetailInvoices or reason-line branches, and they
			// skip both the sum check and the separator replacement below.
			if (thuchi.nhathuoc == 1M)
			{
				// Any mode other than the three listed adds nothing here, so the fallback below
				// writes a single line with no VAT for the whole thucthu.
				switch (this.OptionAllHis.VNhathuocOptionInvoice)
				{
					// This mode writes one line for the whole receipt: the amount before VAT at the
					// common rate, and the VAT backed out of the amount collected.
					case v_NhathuocOptionInvoice.THay_bang_1_dong_UUVxx:
					{
						// Example: with a common rate of 8 and thucthu 100000, amount is 100000 /
						// 1.08 = 92592.59, rounded away from zero to 92593, and vatAmount below
						// becomes 7407.
						vatCommon = this.OptionAllHis.VNhathuocOptionInvoiceCommonVat.toInt16();
						invoiceDetail = new PELBETOR.Entity.HosFees.Hddt.NorviRa.EPortal.InvoiceDetail()
						{
							amount = (thuchi.thucthu / (1 + vatCommon / 100M)).toDouble().toRound(0, MidpointRounding.AwayFromZero).toDecimalForce0(),
							discountAmountBeforeTax = decimal.Zero,
							discountPercentBeforeTax = decimal.Zero,
							id = 1,
							idUnit = ClsExtensionMethods.RandomString(3),
							note = "",
							productId = ClsExtensionMethods.RandomString(3),
							productName = thuchi.lydo,
							quantity = decimal.One,
							unitName = "Lần",
							vatPercent = vatCommon,
							vatPercentDisplay = vatCommon + "%",
							idProduct = ClsExtensionMethods.RandomString(3)
						};
						// VAT is taken as the remainder rather than computed from the rate, so
						// amount plus vatAmount always equals thucthu despite the rounding.
						invoiceDetail.vatAmount = thuchi.thucthu - invoiceDetail.amount;
						// Both paymentAmount and unitPrice carry the pre-VAT amount, with quantity
						// one.
						invoiceDetail.paymentAmount = invoiceDetail.amount;
						invoiceDetail.unitPrice = invoiceDetail.amount;
						invoiceDetails.Add(invoiceDetail);
						break;
					}
					case v_NhathuocOptionInvoice.Dienbien:
					case v_NhathuocOptionInvoice.THay_bang_1_dong_thue_10_nhap:
					{
						// Digits used for every rounding of the per-item figures. A negative
						// setting is raised to zero, except in ImportInv mode, where it is used
						// unchanged.
						int roundDigits = (this.Vat.V_VATImportAndPublishInv != V_VATImportAndPublishInv.ImportInv ? (this.OptionAllHis.OptionApiVat.VATRoundNumberTienThueNhaThuoc >= 0 ? this.OptionAllHis.OptionApiVat.VATRoundNumberTienThueNhaThuoc : 0) : this.OptionAllHis.OptionApiVat.VATRoundNumberTienThueNhaThuoc);
						// Each pharmacy item becomes one line; if no items come back, nothing is
						// added and the fallback line below is used.
						chitietPshdxnNhathuocs = this.GetChitietPshdxnNhathuocs(thuchi);
						if (chitietPshdxnNhathuocs.IsNotNullAndAny())
						{
							chitietPshdxnNhathuocs.ForEach((ChitietPshdxnNhathuoc chitietPshdxn) =>
							{
								decimal thanhtien = Math.Round(chitietPshdxn.thanhtien, roundDigits);
								// In Dienbien mode each item uses its own rate dmthuoc_vatnhap,
								// while in the other mode every item uses the common rate from the
								// options.
								decimal dmthuocVatnhap = (this.OptionAllHis.VNhathuocOptionInvoice != v_NhathuocOptionInvoice.THay_bang_1_dong_thue_10_nhap ? Math.Round(chitietPshdxn.dmthuoc_vatnhap, roundDigits) : ClsExtensionMethods.toDecimalForce0(this.OptionAllHis.VNhathuocOptionInvoiceCommonVat));
								// A negative rate keeps the whole price as amount with no VAT, and
								// the line then shows the VNhathuoc_StrKCT text instead of a
								// percent. Example with roundDigits 0: thanhtien 10500 at rate 5
								// gives amount 10500 / 1.05 = 10000.
								decimal amount = (dmthuocVatnhap >= decimal.Zero ? Math.Round(thanhtien / (decimal.One + 0.01m * dmthuocVatnhap), roundDigits) : thanhtien);
								// As in the one-line mode, VAT is the remainder, so for each line
								// amount plus vatAmount equals the rounded thanhtien, e.g. 10500 -
								// 10000 = 500.
								decimal vatAmount = Math.Round(thanhtien - amount, roundDigits);
								// unitPrice is the pre-VAT amount divided by quantity, so amount
								// 10000 for 4 units gives 2500.
								PELBETOR.Entity.HosFees.Hddt.NorviRa.EPortal.InvoiceDetail detail = new PELBETOR.Entity.HosFees.Hddt.NorviRa.EPortal.InvoiceDetail()
								{
									amount = amount.toDecimalForce0(),
									discountAmountBeforeTax = decimal.Zero,
									discountPercentBeforeTax = decimal.Zero,
									id = invoiceDetails.Count + 1,
									idUnit = ClsExtensionMethods.RandomString(3),
									note = "",
									productId = ClsExtensionMethods.RandomString(3),
									productName = chitietPshdxn.tenhh,
									quantity = chitietPshdxn.soluong.toDecimalForce0(),
									unitName = chitietPshdxn.dvt,
									vatAmount = vatAmount.toDecimalForce0(),
									vatPercent = dmthuocVatnhap.toToInt32(),
									vatPercentDisplay = (dmthuocVatnhap >= decimal.Zero ? string.Concat(Math.Round(dmthuocVatnhap, 0), "%") : this.OptionAllHis.SerialInvNhathuoc.VNhathuoc_StrKCT),
									idProduct = ClsExtensionMethods.RandomString(3),
									unitPrice = Math.Round((amount / chitietPshdxn.soluong).toDecimalForce0(), roundDigits)
								};
								// paymentAmount equals the pre-VAT amount here, as in the one-line
								// mode.
								detail.paymentAmount = detail.amount;
								invoiceDetails.Add(detail);
							});
						}
						break;
					}
				}
			}
			else if (thuchi.DetailInvoices.IsNotNullAndAny())
			{
				// Each DetailInvoices item becomes one line with no VAT, using its own thanhtien,
				// soluong, dvt and dongia. These lines still have to pass the sum check below.
				thuchi.DetailInvoices.ForEach((PELBETOR.Entity.HosFees.InvoiceItemCLS invoiceItemCLS) =>
				{
					PELBETOR.Entity.HosFees.Hddt.NorviRa.EPortal.InvoiceDetail detail = new PELBETOR.Entity.HosFees.Hddt.NorviRa.EPortal.InvoiceDetail()
					{
						amount = invoiceItemCLS.thanhtien.toDecimalForce0(),
						discountAmountBeforeTax = decimal.Zero,
						discountPercentBeforeTax = decimal.Zero,
						id = invoiceDetails.Count + 1,
						idUnit = ClsExtensionMethods.RandomString(3),
						note = "",
						productId = ClsExtensionMethods.RandomString(3),
						productName = invoiceItemCLS.tencls,
						quantity = invoiceItemCLS.soluong.toDecimalForce0(),
						unitName = invoiceItemCLS.dvt,
						vatAmount = decimal.Zero,
						vatPercent = 0,
						vatPercentDisplay = "0%",
						idProduct = ClsExtensionMethods.RandomString(3),
						unitPrice = invoiceItemCLS.dongia.toDecimalForce0()
					};
					invoiceDetails.Add(detail);
				});
			}
			else if (this.OptionAllHis.VUseCreateDetailInvoiceKhongBHYT == v_UseCreateDetailInvoiceKhongBHYT.NO)
			{
				// Reason lines are used only when three conditions hold: the reason does not
				// contain both "%" and "BHYT", the insurance amounts thucthubh plus thucthubh_bh2
				// are not positive, and miengiam plus thatthu is not positive. Otherwise nothing
				// is added here and the fallback line is used.
				string lydo = thuchi.lydo;
				bool useReasonLines = true;
				if (lydo.forceContains("%") && lydo.forceContains("BHYT"))
				{
					useReasonLines = false;
				}
				if (useReasonLines && decimal.Zero < thuchi.thucthubh + thuchi.thucthubh_bh2)
				{
					useReasonLines = false;
				}
				if (useReasonLines && thuchi.miengiam.toDecimalForce0() + thuchi.thatthu.toDecimalForce0() > decimal.Zero)
				{
					useReasonLines = false;
				}
				if (useReasonLines)
				{
					// Each record from CreateInvoiceLyDosByLydothu becomes one line of quantity
					// one with no VAT, priced at its thanhtien and named by diengiai_viettat_2.
					invoiceLyDosByLydothu = this.CreateInvoiceLyDosByLydothu(thuchi);
					if (invoiceLyDosByLydothu.IsNotNullAndAny())
					{
						foreach (PELBETOR.Entity.HosFees.InvoiceLyDo invoiceLyDo in invoiceLyDosByLydothu)
						{
							lineDetail = new PELBETOR.Entity.HosFees.Hddt.NorviRa.EPortal.InvoiceDetail()
							{
								amount = invoiceLyDo.thanhtien.toDecimalForce0(),
								discountAmountBeforeTax = decimal.Zero,
								discountPercentBeforeTax = decimal.Zero,
								id = invoiceDetails.Count + 1,
								idUnit = ClsExtensionMethods.RandomString(3),
								note = "",
								productId = ClsExtensionMethods.RandomString(3),
								productName = invoiceLyDo.diengiai_viettat_2,
								quantity = decimal.One,
								unitName = "Lần",
								vatAmount = decimal.Zero,
								vatPercent = 0,
								vatPercentDisplay = "0%",
								idProduct = ClsExtensionMethods.RandomString(3),
								unitPrice = invoiceLyDo.thanhtien.toDecimalForce0()
							};
							invoiceDetails.Add(lineDetail);
						}
					}
				}
			}
			// Lines of 50000 and 30000 pass for thucthu 80000, but a total of 79999 discards them
			// all in favour of the single fallback line.
			if (thuchi.nhathuoc != decimal.One && invoiceDetails.Sum<PELBETOR.Entity.HosFees.Hddt.NorviRa.EPortal.InvoiceDetail>((PELBETOR.Entity.HosFees.Hddt.NorviRa.EPortal.InvoiceDetail x) => x.amount) != thuchi.thucthu)
			{
				invoiceDetails = new List<PELBETOR.Entity.HosFees.Hddt.NorviRa.EPortal.InvoiceDetail>();
			}
			// This is reached when no branch produced lines or the sum check threw them away. The
			// single line carries the whole thucthu under the reason text passed through
			// replaceBHYT_To_CungChiTraBHYT.
			if (invoiceDetails.Count == 0)
			{
				lineDetail = new PELBETOR.Entity.HosFees.Hddt.NorviRa.EPortal.InvoiceDetail()
				{
					amount = thuchi.thucthu.toDecimalForce0(),
					discountAmountBeforeTax = decimal.Zero,
					discountPercentBeforeTax = decimal.Zero,
					id = invoiceDetails.Count + 1,
					idUnit = ClsExtensionMethods.RandomString(3),
					note = "",
					productId = ClsExtensionMethods.RandomString(3),
					productName = this.replaceBHYT_To_CungChiTraBHYT(thuchi.lydo, this.OptionAllHis),
					quantity = decimal.One,
					unitName = "Lần",
					vatAmount = decimal.Zero,
					vatPercent = 0,
					vatPercentDisplay = "0%",
					idProduct = ClsExtensionMethods.RandomString(3),
					unitPrice = thuchi.thucthu.toDecimalForce0()
				};
				invoiceDetails.Add(lineDetail);
			}
			// The option test applies to every receipt here. When the pharmacy option is Dienbien
			// or THay_bang_1_dong_thue_10_nhap, non-pharmacy line names are also left untouched by
			// ReplacePhancachTien.
			if (thuchi.nhathuoc != decimal.One && this.OptionAllHis.VNhathuocOptionInvoice != v_NhathuocOptionInvoice.Dienbien && this.OptionAllHis.VNhathuocOptionInvoice != v_NhathuocOptionInvoice.THay_bang_1_dong_thue_10_nhap)
			{
				invoiceDetails.ForEach((PELBETOR.Entity.HosFees.Hddt.NorviRa.EPortal.InvoiceDetail x) => x.productName = this.ReplacePhancachTien(x.productName, this.OptionAllHis.v_PhanCachSoTienLydothu));
			}
			return invoiceDetails;
		}

		/// <summary>
		/// Builds one line of quantity one with no VAT for the amount part that
		/// vCreateInvoiceDetail selects, with paymentAmount and unitPrice equal to that amount. An
		/// unlisted selector leaves amount at zero with the main reason, and an empty part-specific
		/// reason falls back to thuchi.lydo. Errors, including a null receipt, are passed to
		/// LogException and its result is thrown.
		/// </summary>
		private PELBETOR.Entity.HosFees.Hddt.NorviRa.EPortal.InvoiceDetail CreateInvoiceDetail(PELBETOR.Entity.current.thuchi thuchi, ApiHddt.v_CreateInvoiceDetail vCreateInvoiceDetail)
		{
			PELBETOR.Entity.HosFees.Hddt.NorviRa.EPortal.InvoiceDetail invoiceDetail;
			try
			{
				if (thuchi.IsNull())
				{
					throw new Exception("Chưa khởi tạo đối tượng thuchi.");
				}
				decimal amount = decimal.Zero;
				string lydo = "";
				if (vCreateInvoiceDetail == ApiHddt.v_CreateInvoiceDetail.thucthu)
				{
					amount = thuchi.thucthu.toDecimalForce0();
					lydo = thuchi.lydo;
				}
				else if (vCreateInvoiceDetail == ApiHddt.v_CreateInvoiceDetail.thucthu_thuong)
				{
					amount = thuchi.thucthu_thuong.toDecimalForce0();
					lydo = thuchi.lydo_thuong;
				}
				else if (vCreateInvoiceDetail == ApiHddt.v_CreateInvoiceDetail.thucthu_dichvu)
				{
					amount = thuchi.thucthu_dichvu.toDecimalForce0();
					lydo = thuchi.lydo_dichvu;
				}
				if (lydo.IsEmpty())
				{
					lydo = thuchi.lydo;
				}
				invoiceDetail = new PELBETOR.Entity.HosFees.Hddt.NorviRa.EPortal.InvoiceDetail()
				{
					amount = amount,
					discountAmountBeforeTax = decimal.Zero,
					discountPercentBeforeTax = decimal.Zero,
					id = 1,
					idUnit = ClsExtensionMethods.RandomString(3),
					note = "",
					paymentAmount = amount,
					productId = ClsExtensionMethods.RandomString(3),
					productName = lydo,
					quantity = decimal.One,
					unitName = "Lần",
					unitPrice = amount,
					vatAmount = decimal.Zero,
					vatPercent = 0,
					vatPercentDisplay = "0%",
					idProduct = ClsExtensionMethods.RandomString(3)
				};
			}
			catch (Exception exception)
			{
				throw exception.LogException(new StackFrame().GetMethod());
			}
			return invoiceDetail;
		}

		/// <summary>
		/// Maps a receipt into an InvoiceVat by filling fields in order, with later steps
		/// overwriting earlier ones. userNameCreator, templateNo, serialNo, invoiceTypeCode,
		/// buyerCode, id, idTransaction and the detail list are all reassigned along the way.
		/// v_DateCreateInvoice chooses between the DATESYS value and the receipt date.
		/// </summary>
		private PELBETOR.Entity.HosFees.Hddt.NorviRa.EPortal.InvoiceVat ConvertInvoiceVat(PELBETOR.Entity.current.thuchi thuchi, ApiHddt.v_DateCreateInvoice v_DateCreateInvoice)
		{
			PELBETOR.Entity.HosFees.Hddt.NorviRa.EPortal.InvoiceVat invoiceVat;
			string taikhoan;
			PELBETOR.Entity.HosFees.Hddt.NorviRa.EHis.SerialInv serialInvByThuchi;
			DateTime invoiceDate;
			bool sendTuoi;
			try
			{
				// This check runs before any field is read, and anything it throws goes through
				// the catch below, which logs the receipt.
				this.CheckThuchiInfo(thuchi);
				// buyerFullName prefers tendonvibn and falls back to nguoigiao when that is empty.
				invoiceVat = new PELBETOR.Entity.HosFees.Hddt.NorviRa.EPortal.InvoiceVat()
				{
					buyerAddressLine = thuchi.diachi,
					buyerBankAccount = "",
					buyerBankName = "",
					buyerCityName = "",
					buyerCode = thuchi.mabn,
					buyerCountryCode = "VN",
					buyerDistrictName = "",
					buyerEmail = "",
					buyerFaxNumber = "",
					buyerFullName = (thuchi.tendonvibn.IsEmpty() ? thuchi.nguoigiao : thuchi.tendonvibn),
					buyerGroupCode = thuchi.noitru.toVString()
				};
				// A noitru of zero selects the first label and any other value the second, while
				// buyerGroupCode carries noitru itself as text.
				invoiceVat.buyerGroupName = (thuchi.noitru == decimal.Zero ? "NGOẠI TRÚ" : "NỘI TRÚ");
				invoiceVat.buyerLegalName = thuchi.nguoigiao;
				invoiceVat.buyerPhoneNumber = "";
				invoiceVat.buyerPostalCode = "";
				invoiceVat.buyerTaxCode = thuchi.masothue;
				invoiceVat.exchangeRate = 1;
				invoiceVat.currency = "VND";
				invoiceVat.idBuyer = thuchi.mabn;
				invoiceVat.idBuyerGroup = thuchi.mabn;
				invoiceVat.invoiceTypeCode = "01GTKT";
				invoiceVat.note = "";
				// The amount in words is based on thucthu rounded to whole units away from zero.
				invoiceVat.paymentAmountWords = thuchi.thucthu.ToStringNumberVNWithRound(0, MidpointRounding.AwayFromZero);
				invoiceVat.paymentMethod = (thuchi.hinhthucthanhtoan.IsNotEmpty() ? thuchi.hinhthucthanhtoan : "TM/CK");
				invoiceVat.serialNo = thuchi.quyen;
				invoiceVat.templateNo = thuchi.khct;
				invoiceVat.totalAmount = thuchi.thucthu.toDecimalForce0();
				invoiceVat.totalDiscountAmountAfterTax = decimal.Zero;
				invoiceVat.totalDiscountAmountBeforeTax = decimal.Zero;
				invoiceVat.totalDiscountPercentAfterTax = decimal.Zero;
				invoiceVat.userNameCreator = thuchi.taikhoan;
				invoiceVat.totalPaymentAmount = thuchi.thucthu.toDecimalForce0();
				// This key does not survive: idTransaction is reset to the final id below, and
				// again to a fresh random key for synced receipts.
				invoiceVat.idTransaction = (thuchi.synchddt != decimal.Zero ? thuchi.hddtprefixfkey : ClsExtensionMethods.RandomString(this.OptionAllHis.lenghtKeyInvoice));
				invoiceVat.totalVatAmount = decimal.Zero;
				invoiceVat.budgetUnitCode = thuchi.qhns;
				invoiceVat.buyerIDNumber = thuchi.cccd;
				taikhoan = "";
				// TaiKhoanThuNgan sends the taikhoan account. NguoiNhan sends nguoinhan, falling
				// back to holot + " " + ten of the first staff record whose taikhoan matches
				// case-insensitively. Any other setting leaves the creator empty.
				V_VAT_usernamecreator v_VATUsernamecreator = this.OptionAllHis.OptionApiVat.V_VAT_usernamecreator;
				if (v_VATUsernamecreator != V_VAT_usernamecreator.TaiKhoanThuNgan)
				{
					if (v_VATUsernamecreator == V_VAT_usernamecreator.NguoiNhan)
					{
						taikhoan = thuchi.nguoinhan;
						if (taikhoan.IsEmpty())
						{
							List<PELBETOR.Entity.current.dmnhanvien> dmnhanviens = PELBETOR.Adapter.Common.HisObj.Dmnhanvien;
							if (dmnhanviens.IsNotNull())
							{
								IEnumerable<PELBETOR.Entity.current.dmnhanvien> dmnhanviensByTaikhoan = 
									from x in dmnhanviens
									where CommonMethod.EqualsIgnoreCase(x.taikhoan, thuchi.taikhoan)
									select x;
								if (dmnhanviensByTaikhoan.Any<PELBETOR.Entity.current.dmnhanvien>())
								{
									PELBETOR.Entity.current.dmnhanvien dmnhanvien = dmnhanviensByTaikhoan.FirstOrNew<PELBETOR.Entity.current.dmnhanvien>();
									taikhoan = string.Concat(dmnhanvien.holot, " ", dmnhanvien.ten);
								}
							}
						}
					}
				}
				else
				{
					taikhoan = thuchi.taikhoan;
				}
				invoiceVat.userNameCreator = taikhoan;
				// The template, serial and type code set above stay in place when the serial
				// settings select neither Hddt nor His.
				serialInvByThuchi = this.GetSerialInvByThuchi(thuchi);
				switch (serialInvByThuchi.VSendKyhieuQuyenHoadon)
				{
					case v_SendKyhieuQuyenHoadon.Hddt:
					{
						// For synced receipts (synchddt non-zero), the template and serial stored
						// on the receipt are reused; otherwise the configured serial's values are
						// sent.
						invoiceVat.templateNo = (thuchi.synchddt != decimal.Zero ? thuchi.khct_hddt : serialInvByThuchi.TemplateNo);
						invoiceVat.serialNo = (thuchi.synchddt != decimal.Zero ? thuchi.quyen_hddt : serialInvByThuchi.SerialNo);
						invoiceVat.invoiceTypeCode = serialInvByThuchi.InvoiceTypeCode;
						break;
					}
					case v_SendKyhieuQuyenHoadon.His:
					{
						invoiceVat.templateNo = thuchi.khct;
						invoiceVat.serialNo = thuchi.quyen;
						invoiceVat.invoiceTypeCode = "";
						invoiceVat.invoiceTypeCode = this.FindInvoiceTypeCode(thuchi.khct);
						break;
					}
				}
				// buyerCode stays mabn unless the setting sends makb alone or mabn followed by
				// makb; for example, mabn "A01" and makb "K9" give "A01K9".
				switch (this.OptionAllHis.VSendMabenhnhan)
				{
					case v_SendMabenhnhan.SendMakb:
					{
						invoiceVat.buyerCode = thuchi.makb;
						break;
					}
					case v_SendMabenhnhan.SendMabnMakb:
					{
						invoiceVat.buyerCode = string.Concat(thuchi.mabn, thuchi.makb);
						break;
					}
				}
				// The cleanup runs after the choice above, so it applies to whichever buyer code
				// was picked.
				invoiceVat.buyerCode = invoiceVat.buyerCode.toVString().RemoveSpecialCharactersOnlyAz09();
				invoiceVat.idBuyer = invoiceVat.idBuyer.toVString().RemoveSpecialCharactersOnlyAz09();
				invoiceVat.idBuyerGroup = invoiceVat.idBuyerGroup.toVString().RemoveSpecialCharactersOnlyAz09();
				if (v_DateCreateInvoice == ApiHddt.v_DateCreateInvoice.ByDateSYS)
				{
					invoiceDate = CmdPgSQL.DATESYS;
				}
				else
				{
					// Only the year, month and day of ngayct are kept, so its time of day never
					// reaches invoiceDate or paymentDate.
					invoiceDate = new DateTime(thuchi.ngayct.Year, thuchi.ngayct.Month, thuchi.ngayct.Day);
				}
				invoiceVat.invoiceDate = invoiceDate.toStringChuan("yyyy-MM-dd");
				invoiceVat.paymentDate = invoiceDate;
				// KhongChiTiet builds the full list through CreateInvoiceDetails. Otherwise there
				// is one line per positive part, so thucthu_thuong 200000 with thucthu_dichvu 0
				// gives just one line, and a single thucthu line appears when neither part is
				// positive.
				if (this.OptionAllHis.OptionApiVat.V_VAT_DetailLyDoThuongVaDichVu == V_VAT_DetailLyDoThuongVaDichVu.KhongChiTiet)
				{
					invoiceVat.invoiceDetails = this.CreateInvoiceDetails(thuchi, ApiHddt.v_CreateInvoiceDetail.thucthu);
				}
				else
				{
					invoiceVat.invoiceDetails = new List<PELBETOR.Entity.HosFees.Hddt.NorviRa.EPortal.InvoiceDetail>();
					if (thuchi.thucthu_thuong > decimal.Zero)
					{
						invoiceVat.invoiceDetails.Add(this.CreateInvoiceDetail(thuchi, ApiHddt.v_CreateInvoiceDetail.thucthu_thuong));
					}
					if (thuchi.thucthu_dichvu > decimal.Zero)
					{
						invoiceVat.invoiceDetails.Add(this.CreateInvoiceDetail(thuchi, ApiHddt.v_CreateInvoiceDetail.thucthu_dichvu));
					}
					if (invoiceVat.invoiceDetails.Count == 0)
					{
						invoiceVat.invoiceDetails.Add(this.CreateInvoiceDetail(thuchi, ApiHddt.v_CreateInvoiceDetail.thucthu));
					}
				}
				invoiceVat.invoiceTaxBreakdowns = new List<PELBETOR.Entity.HosFees.Hddt.NorviRa.EPortal.InvoiceTaxBreakdown>();
				// A stored hddtprefixfkey becomes the id. Without one, the id is built from soct,
				// makb, soct again and loai with special characters removed, and idTransaction
				// then copies it.
				if (thuchi.hddtprefixfkey.IsNotEmpty())
				{
					invoiceVat.id = thuchi.hddtprefixfkey;
				}
				if (invoiceVat.id.IsEmpty())
				{
					invoiceVat.id = (thuchi.soct + thuchi.makb + thuchi.soct + thuchi.loai).RemoveSpecialCharacters();
				}
				invoiceVat.idTransaction = invoiceVat.id;
				sendTuoi = this.OptionAllHis.OptionApiVat.V_VAT_SendTuoiBn == V_VAT_SendTuoiBn.SendTuoiBnLoaiTreEm;
				// Because && binds tighter than ||, age is sent for every receipt under
				// SendTuoiBnLoaiTreEm, but under SendTuoiBnLoaiNguoiLon only when loaikh is not
				// one.
				sendTuoi = sendTuoi || this.OptionAllHis.OptionApiVat.V_VAT_SendTuoiBn == V_VAT_SendTuoiBn.SendTuoiBnLoaiNguoiLon && thuchi.loaikh.toDecimalForce0() != decimal.One;
				if (sendTuoi)
				{
					if (invoiceVat.invoiceHeaderExtras.IsNull())
					{
						invoiceVat.invoiceHeaderExtras = new List<PELBETOR.Entity.HosFees.Hddt.NorviRa.EPortal.invoiceHeaderExtras>();
					}
					invoiceVat.invoiceHeaderExtras.Add(new PELBETOR.Entity.HosFees.Hddt.NorviRa.EPortal.invoiceHeaderExtras()
					{
						fieldName = "Tuoi",
						fieldValue = this.getTuoiBn(thuchi, null)
					});
				}
				invoiceVat.buyerTaxCode = invoiceVat.buyerTaxCode.trimStartEndForce(" ");
				// This replaces whatever lines were built above with a single line whose quantity,
				// unit and unit price come from hddt_soluong, hddt_dvt and hddt_dongia, while
				// amount stays thucthu.
				if (this.IsPttdSendDongiaSoluong(thuchi))
				{
					invoiceVat.invoiceDetails = new List<PELBETOR.Entity.HosFees.Hddt.NorviRa.EPortal.InvoiceDetail>();
					invoiceVat.invoiceDetails.Add(new PELBETOR.Entity.HosFees.Hddt.NorviRa.EPortal.InvoiceDetail()
					{
						amount = thuchi.thucthu.toDecimalForce0(),
						discountAmountBeforeTax = decimal.Zero,
						discountPercentBeforeTax = decimal.Zero,
						id = 1,
						idUnit = ClsExtensionMethods.RandomString(3),
						note = "",
						productId = ClsExtensionMethods.RandomString(3),
						productName = this.replaceBHYT_To_CungChiTraBHYT(thuchi.lydo, this.OptionAllHis),
						quantity = thuchi.hddt_soluong.toDecimalForce0(),
						unitName = thuchi.hddt_dvt,
						vatAmount = decimal.Zero,
						vatPercent = 0,
						vatPercentDisplay = "0%",
						idProduct = ClsExtensionMethods.RandomString(3),
						unitPrice = thuchi.hddt_dongia.toDecimalForce0()
					});
				}
				if (invoiceVat.invoiceDetails.IsNotNullAndAny())
				{
					// Ids are renumbered from 1 in list order, because the lines may come from
					// separate builders that each start at 1.
					invoiceVat.invoiceDetails.ForEach((PELBETOR.Entity.HosFees.Hddt.NorviRa.EPortal.InvoiceDetail x) => x.id = invoiceVat.invoiceDetails.IndexOf(x) + 1);
					// A 300-character name keeps 249 characters in productName and moves the
					// remaining 51 into note, replacing its empty value.
					IEnumerable<PELBETOR.Entity.HosFees.Hddt.NorviRa.EPortal.InvoiceDetail> longNameDetails = 
						from x in invoiceVat.invoiceDetails
						where x.productName.Length > 249
						select x;
					if (longNameDetails.IsNotNullAndAny<PELBETOR.Entity.HosFees.Hddt.NorviRa.EPortal.InvoiceDetail>())
					{
						longNameDetails.ForEachIfNotNull<PELBETOR.Entity.HosFees.Hddt.NorviRa.EPortal.InvoiceDetail>((PELBETOR.Entity.HosFees.Hddt.NorviRa.EPortal.InvoiceDetail x) =>
						{
							string productName = x.productName;
							x.productName = productName.Substring(0, 249);
							x.note = productName.Substring(249);
						});
					}
				}
				// In ImportInv mode totalAmount becomes the sum of the line amounts. For pharmacy
				// lines split for VAT that is the pre-VAT sum, e.g. 92593 for a 100000 receipt at
				// 8%, while totalPaymentAmount still holds thucthu, and buyerFullName takes
				// tendonvibn with no fallback.
				if (this.Vat.V_VATImportAndPublishInv == V_VATImportAndPublishInv.ImportInv)
				{
					invoiceVat.totalAmount = invoiceVat.invoiceDetails.
						Where<PELBETOR.Entity.HosFees.Hddt.NorviRa.EPortal.InvoiceDetail>((PELBETOR.Entity.HosFees.Hddt.NorviRa.EPortal.InvoiceDetail x) => x != null).
						Sum<PELBETOR.Entity.HosFees.Hddt.NorviRa.EPortal.InvoiceDetail>((PELBETOR.Entity.HosFees.Hddt.NorviRa.EPortal.InvoiceDetail x) => x.amount);
					invoiceVat.buyerFullName = thuchi.tendonvibn;
					invoiceVat.buyerName = thuchi.nguoigiao;
				}
				// For an already synced receipt, a fresh random key replaces both id and
				// idTransaction, the stored hddtprefixfkey moves to erpIdReference, and invoiceNo
				// carries sobl_hddt. This runs last, so it overrides the id chosen above.
				if (thuchi.synchddt != decimal.Zero)
				{
					invoiceVat.idTransaction = ClsExtensionMethods.RandomString(this.OptionAllHis.lenghtKeyInvoice);
					invoiceVat.id = invoiceVat.idTransaction;
					invoiceVat.erpIdReference = thuchi.hddtprefixfkey;
					invoiceVat.invoiceNo = thuchi.sobl_hddt;
				}
			}
			catch (Exception exception)
			{
				// The receipt is passed to LogException together with the method, and the value it
				// returns is what gets thrown.
				throw exception.LogException(new StackFrame().GetMethod(), new object[] { thuchi });
			}
			return invoiceVat;
		}

		/// <summary>
		/// The passed invoice is changed in place: taxTypes and fees are set to new empty lists
		/// before the invoice is attached, replacing any earlier contents, so the caller's object
		/// sees this too.
		/// </summary>
		private PELBETOR.Entity.HosFees.Hddt.NorviRa.EPortal.InvoiceVatMTT ConvertInvoiceVatMTT(PELBETOR.Entity.current.thuchi thuchi, PELBETOR.Entity.HosFees.Hddt.NorviRa.EPortal.InvoiceVat invoiceVat)
		{
			invoiceVat.taxTypes = new List<PELBETOR.Entity.HosFees.Hddt.NorviRa.EPortal.taxTypes>();
			invoiceVat.fees = new List<PELBETOR.Entity.HosFees.Hddt.NorviRa.EPortal.fees>();
			// Pharmacy receipts use msthueMTTNhaThuoc as the tax code and other receipts use
			// msthueMTT. Release is always automatic and sending to CQT never is, while signing is
			// automatic only when VApproveAndSignWhenSendInv is NO.
			PELBETOR.Entity.HosFees.Hddt.NorviRa.EPortal.InvoiceVatMTT invoiceVatMTT = new PELBETOR.Entity.HosFees.Hddt.NorviRa.EPortal.InvoiceVatMTT()
			{
				taxCode = (thuchi.nhathuoc == decimal.One ? this.OptionAllHis.OptionApiVat.msthueMTTNhaThuoc : this.OptionAllHis.OptionApiVat.msthueMTT),
				autoRelease = true,
				autoSign = (this.OptionAllHis.VApproveAndSignWhenSendInv == v_ApproveAndSignWhenSendInv.NO),
				autoSendCQT = false,
				invoice = invoiceVat
			};
			return invoiceVatMTT;
		}
	}
}
