using System;
using System.Linq;
using PELBETOR.Adapter.Common;
using PELBETOR.Common;
using PELBETOR.Entity.current;
using PELBETOR.Entity.HosFees;
using PELBETOR.Entity.HosFees.Hddt;
using PELBETOR.Entity.HosFees.Hddt.Viettel;

namespace PELBETOR.Adapter.HosFees
{
    public partial class ApiHddt
    {
#if JK_LEFTOVER // a decompiler closure of ConvertToInvoiceViettel that nothing calls; kept out of the build (see README)
        private sealed partial class jk
        {
            /// <summary>
            /// Builds one metadata entry from an option and fills the value field that matches the
            /// option's field kind; fields whose source data is missing stay empty but are still
            /// added.
            /// </summary>
            internal void AddMetadata(Metadatav2Option x)
            {
                var meta = new Metadatav2
                {
                    isRequired = x.isRequired.toBool(),
                    isSeller = x.isSeller.toBool(),
                    keyLabel = x.keyLabel,
                    keyTag = x.keyTag,
                    valueType = x.valueType.toVString()
                };

                switch (x.v_Hisfield)
                {
                    case v_hisfield.gioitinhbn:
                        // gioitinh 1 is sent as male; every other value, including unset, is sent
                        // as female.
                        meta.stringValue = benhnhanInfo.IsNotNull()
                            ? (benhnhanInfo.gioitinh == 1 ? "Nam" : "Nữ")
                            : "";
                        break;
                    case v_hisfield.tuoibn:
                        meta.stringValue = cma.clw.getTuoiBn(cma.thuchi, benhnhanInfo);
                        break;
                    case v_hisfield.namsinhbn:
                        meta.stringValue = benhnhanInfo.IsNotNull() ? benhnhanInfo.ngaysinh.toStringChuan("yyyy") : "";
                        break;
                    case v_hisfield.ngaysinhbn:
                        meta.stringValue = benhnhanInfo.IsNotNull() ? benhnhanInfo.ngaysinh.toStringChuan() : "";
                        break;
                    case v_hisfield.ngaysinhbn_date:
                        // dateValue is left unset when there is no patient record, unlike the
                        // string birth fields, which send an empty string.
                        if (benhnhanInfo.IsNotNull())
                            meta.dateValue = benhnhanInfo.ngaysinh.toDateTime();
                        break;
                    case v_hisfield.tendoituong:
                        if (cma.thuchi.madt.IsNotEmpty() && HisObj.DicDmdoituong.ContainsKey(cma.thuchi.madt))
                            meta.stringValue = HisObj.DicDmdoituong[cma.thuchi.madt].tendt.toVString();
                        break;
                    case v_hisfield.tendonvi:
                        if (cma.thuchi.madv.IsNotEmpty() && HisObj.DicDmdonvi.ContainsKey(cma.thuchi.madv))
                            meta.stringValue = HisObj.DicDmdonvi[cma.thuchi.madv].tendv.toVString();
                        break;
                    case v_hisfield.tenphong:
                        if (cma.thuchi.maphong.IsNotEmpty() && Lamdba.IsNotNullAndAny(HisObj.Dmphong))
                        {
                            var phongs = HisObj.Dmphong.Where(y => y.maphong == cma.thuchi.maphong);
                            if (Lamdba.IsNotNullAndAny(phongs))
                                meta.stringValue = phongs.First().tenphong;
                        }
                        break;
                    default:
                        // A zero tongtien is replaced with thucthu before any thuchi_ property is
                        // read, so a metadata field that reads tongtien reports the collected
                        // amount; this changes cma.thuchi itself, not only the metadata.
                        if (cma.thuchi.tongtien == 0)
                            cma.thuchi.tongtien = cma.thuchi.thucthu;

                        // Fields named "thuchi_<property>" read that numeric property of
                        // cma.thuchi, e.g. "thuchi_tongtien" reads tongtien; a value that cannot
                        // be converted becomes 0.
                        if (x.v_Hisfield.startsWith("thuchi_"))
                        {
                            meta.numberValue = O.GetValueProperty(cma.thuchi,
                                x.v_Hisfield.toVString().ReplaceCaseInsensitive("thuchi_", "")).toDecimalForce0();
                        }
                        else if (x.v_Hisfield == v_hisfield.column_name_in_thuchi && x.column_name_in_thuchi.IsNotEmpty())
                        {
                            string columnName = x.column_name_in_thuchi;
                            var property = O.GetProperty(cma.thuchi, columnName);
                            // The configured column's declared type picks which of the number,
                            // date or string values is filled, so only one of them is set.
                            if (property.PropertyType.IsNumericType())
                                meta.numberValue = O.GetValueProperty(cma.thuchi, columnName).toDecimalForce0();
                            else if (property.PropertyType.IsDateTimeType())
                                meta.dateValue = O.GetValueProperty(cma.thuchi, columnName).toDateTime();
                            else
                                meta.stringValue = O.GetValueProperty(cma.thuchi, columnName).toVString();
                        }
                        else if (x.v_Hisfield.startsWith("onform_"))
                        {
                            // An empty form value object is created first so that "onform_" fields
                            // read their default values instead of failing on null.
                            if (cma.thuchi.FormThuphiValue.IsNull())
                                cma.thuchi.FormThuphiValue = new FormThuphiValue();
                            meta.numberValue = O.GetValueProperty(cma.thuchi.FormThuphiValue, x.v_Hisfield.toVString()).toDecimalForce0();
                        }
                        break;
                }

                // Age and birth fields are sent only when sendTuoi is set; the pipes around each
                // name keep a partial match such as "tuoibn" inside another name from counting.
                if ("||tuoibn||namsinhbn||ngaysinhbn||ngaysinhbn_date||".Contains("|" + x.v_Hisfield.toVString() + "|"))
                {
                    if (sendTuoi)
                        invoiceConvert.metadatav2.Add(meta);
                }
                else
                {
                    invoiceConvert.metadatav2.Add(meta);
                }
            }

            /// <summary>
            /// Adds one pharmacy sale line whose thanhtien already includes tax; vat is either the
            /// shared configured rate or the drug's own import rate.
            /// </summary>
            internal void AddNhathuocItem(ChitietPshdxnNhathuoc chitietPshdxn)
            {
                decimal thanhtien = chitietPshdxn.thanhtien;
                decimal vat;
                if (cma.clw.OptionAllHis.VNhathuocOptionInvoice == v_NhathuocOptionInvoice.CommonVat)
                    vat = cma.clw.OptionAllHis.VNhathuocOptionInvoiceCommonVat.toDecimalForce0();
                else
                    vat = chitietPshdxn.dmthuoc_vatnhap;

                // Splits a tax-inclusive total into net and tax, e.g. thanhtien 110000 at vat 10
                // gives 110000 / 1.1 = 100000 net and 10000 tax.
                decimal tienTruocThue = cma.clw.ToRoundNumberTienThue(thanhtien / (1 + 0.01.toDecimal() * vat));
                // Tax is taken as the remainder so net plus tax always equals thanhtien exactly,
                // whatever rounding ToRoundNumberTienThue applied to the net.
                decimal tienThue = thanhtien - tienTruocThue;

                var item = new ItemInfo
                {
                    lineNumber = invoiceConvert.itemInfo.Count + 1,
                    itemCode = "",
                    itemName = chitietPshdxn.tenhh,
                    unitName = chitietPshdxn.dvt,
                    unitPrice = cma.clw.ToRoundNumberTienThue((tienTruocThue / chitietPshdxn.soluong).toDouble().toDecimal()).toDouble(),
                    quantity = chitietPshdxn.soluong.toDouble(),
                    taxPercentage = vat.toInt16().toVString(),
                    discount = 0d,
                    itemDiscount = 0d
                };
                item.itemTotalAmountWithoutTax = tienTruocThue.toDouble();
                item.taxAmount = tienThue.toDouble();
                invoiceConvert.itemInfo.Add(item);
            }

            /// <summary>
            /// Like AddNhathuocItem, but it also handles lines that have no tax or a negative rate,
            /// and it rounds the net and tax amounts again.
            /// </summary>
            internal void AddNhathuocItemKct(ChitietPshdxnNhathuoc chitietPshdxn)
            {
                decimal thanhtien = chitietPshdxn.thanhtien;
                decimal vat;
                if (cma.clw.OptionAllHis.VNhathuocOptionInvoice == v_NhathuocOptionInvoice.CommonVat)
                    vat = cma.clw.OptionAllHis.VNhathuocOptionInvoiceCommonVat.toDecimalForce0();
                else
                    vat = chitietPshdxn.dmthuoc_vatnhap;

                // A zero or negative vat skips the division, so the whole amount is net and tax is
                // zero; a negative vat would otherwise divide by less than one and inflate the
                // net.
                decimal tienTruocThue = vat <= 0
                    ? thanhtien
                    : cma.clw.ToRoundNumberTienThue(thanhtien / (1 + 0.01.toDecimal() * vat));
                decimal tienThue = thanhtien - tienTruocThue;

                string strKct = cma.clw.OptionAllHis.SerialInvNhathuoc.VNhathuoc_StrKCT;
                var item = new ItemInfo
                {
                    lineNumber = invoiceConvert.itemInfo.Count + 1,
                    itemCode = "",
                    itemName = chitietPshdxn.tenhh,
                    unitName = chitietPshdxn.dvt,
                    unitPrice = cma.clw.ToRoundNumberTienThue((tienTruocThue / chitietPshdxn.soluong).toDouble()),
                    quantity = chitietPshdxn.soluong.toDouble(),
                    taxPercentage = vat < 0 && !string.IsNullOrEmpty(strKct)
                        ? strKct
                        : vat.toInt16().toVString(),
                    discount = 0d,
                    itemDiscount = 0d
                };
                item.itemTotalAmountWithoutTax = cma.clw.ToRoundNumberTienThue(tienTruocThue).toDouble();
                item.taxAmount = cma.clw.ToRoundNumberTienThue(tienThue).toDouble();
                invoiceConvert.itemInfo.Add(item);
            }

            /// <summary>
            /// Service lines are always sent as untaxed: the thanhtien value goes out as the net
            /// amount with zero tax.
            /// </summary>
            internal void AddClsItem(InvoiceItemCLS invoiceItemCLS)
            {
                var item = new ItemInfo
                {
                    lineNumber = cma.thuchi.DetailInvoices.IndexOf(invoiceItemCLS) + 1,
                    itemCode = invoiceItemCLS.macls,
                    itemName = invoiceItemCLS.tencls,
                    unitName = invoiceItemCLS.dvt,
                    unitPrice = invoiceItemCLS.dongia.toDouble(),
                    quantity = invoiceItemCLS.soluong.toDouble(),
                    itemTotalAmountWithoutTax = invoiceItemCLS.thanhtien.toDouble(),
                    taxPercentage = taxPercentageSend0,
                    taxAmount = 0d,
                    discount = 0d,
                    itemDiscount = 0d
                };
                invoiceConvert.itemInfo.Add(item);
            }

            /// <summary>
            /// Runs on each line before it is sent; the amounts are rounded to 2 decimals with
            /// halves rounded away from zero, e.g. 12.345 becomes 12.35.
            /// </summary>
            internal void PrepareItem(ItemInfo x)
            {
                x.selection = 1;
                if (cma.thuchi.nhathuoc == 1)
                {
                    // Only pharmacy receipts get the zero-tax default when the tax percentage is
                    // missing; other lines keep null.
                    if (x.taxPercentage.IsNull())
                        x.taxPercentage = taxPercentageSend0;
                }
                x.unitPrice = x.unitPrice.toRound(2, MidpointRounding.AwayFromZero);
                x.itemTotalAmountWithoutTax = x.itemTotalAmountWithoutTax.toRound(2, MidpointRounding.AwayFromZero);
                x.taxAmount = x.taxAmount.toRound(2, MidpointRounding.AwayFromZero);
            }
        }
#endif

        public enum v_CreateDetailInvoice
        {
            Co,
            Khong
        }

        private enum v_CreateInvoiceDetail
        {
            thucthu,
            thucthu_thuong,
            thucthu_dichvu
        }

        [Serializable]
        public enum V_RequestApi
        {
            /// <summary>
            /// These numeric values may be stored or serialized, so keep each existing number when
            /// adding new members.
            /// </summary>
            ImportAndPublishInv = 0,
            CancelInvoiceAction = 1,
            DownloadInvPDFFkey = 2
        }

        public enum v_DateCreateInvoice
        {
            ByDateSYS = 0,

            ByNgayctThuchi = 1
        }

    }
}
