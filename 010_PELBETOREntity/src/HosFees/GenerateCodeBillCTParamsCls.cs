/*
 * Entity classes that shape invoice data built from hospital fee records. InvoiceItemThuoc holds
 * one item row and, on first read of dsChitietThuoc, turns its packed thanhtienTheoManv text into
 * a list of InvoiceItemCLSChitiet rows, then caches that list in a private field. InvoiceLyDo
 * exposes one static list of default rows, built on first use and rebuilt whenever it is null or
 * empty. InvoiceSTTValneRix is a set of string slots, of which only pDGPK_0 is derived from the
 * others.
 */
using System.Collections.Generic;
using PELBETOR.Common;

namespace PELBETOR.Entity.HosFees
{
    public class InvoiceItemThuoc
    {
        /// <summary>
        /// Every new item starts with this fixed category label; the other properties keep their
        /// type defaults (null strings, zero decimals, false) until assigned.
        /// </summary>
        public string tenloaichiphi { get; set; } = "THUỐC - VTYT";
        public decimal dtbhyt { get; set; }
        public string mahh { get; set; }
        public string tenhh { get; set; }
        public string dvt { get; set; }
        public decimal giaban { get; set; }
        public decimal giabh { get; set; }
        public string soctvp { get; set; }
        public string soctvphd { get; set; }
        public bool chon { get; set; }
        public decimal bhyt { get; set; }
        public decimal soluong { get; set; }
        public decimal thanhtien { get; set; }
        public decimal tcon { get; set; }
        public decimal thanhtienbh { get; set; }
        public decimal chenhlech { get; set; }
        public string maba_bh2 { get; set; }
        public decimal chiphinb { get; set; }
        /// <summary>
        /// hot mã nv1,tiền hóa đơn1,hot mã nv2,tiền hóa đơn2,...
        /// </summary>
        public string thanhtienTheoManv { get; set; }

        /// <summary>
        /// Cache behind dsChitietThuoc: it stays null until a parse succeeds, and once filled it is
        /// returned as is, so later changes to thanhtienTheoManv are not seen by the getter.
        /// </summary>
        List<InvoiceItemCLSChitiet> fdsChitietThuoc = null;
        public List<InvoiceItemCLSChitiet> dsChitietThuoc
        {
            get
            {
                try
                {
                    // Parsing runs only while the cache is null; empty text sets thanhtienTheoManv
                    // to null and returns null, not an empty list, and every later read checks the
                    // text again.
                    if (fdsChitietThuoc.IsNull())
                    {
                        if (thanhtienTheoManv.IsNotEmpty())
                        {
                            // Leading and trailing commas are trimmed, and the text is wrapped in
                            // square brackets so it reads as a JSON array. Newtonsoft then
                            // deserializes it into the detail list, which is cached.
                            fdsChitietThuoc = thanhtienTheoManv.trimStartEndForce(",")
                                                   .addPrefixString("[", true).addSubfixString("]", true)
                                                   .ToJsonNewtonDeSerialize<List<InvoiceItemCLSChitiet>>();
                        }
                        else
                            thanhtienTheoManv = null;
                    }


                    return fdsChitietThuoc;
                }
                catch
                {
                    // Any failure while parsing returns a new empty list without caching it, so
                    // the caller gets a non-null list and the next read tries the parse again.
                    return new List<InvoiceItemCLSChitiet>();
                }
            }
        }
    }
    public class InvoiceLyDo
    {
        /// <summary>
        /// Static cache shared by every use of InvoiceLyDo; the getter hands out this same list
        /// object, so changes made by one caller are seen by every later reader.
        /// </summary>
        static List<InvoiceLyDo> fInvoiceLyDoDefaults;
        public static List<InvoiceLyDo> InvoiceLyDoDefaults
        {
            get
            {
                // The list is rebuilt when it is null or has no items, so a caller that clears it
                // gets the defaults back on the next read.
                if (fInvoiceLyDoDefaults.IsNullOrNotAny())
                {
                    fInvoiceLyDoDefaults = new List<InvoiceLyDo>();
                    // Default rows set only stt and the two short text fields; diengiai is empty,
                    // and dongia and thanhtien stay zero.
                    fInvoiceLyDoDefaults.Add(new InvoiceLyDo { stt = 1, diengiai = "", diengiai_viettat_1 = "KB", diengiai_viettat_2 = "Công khám" });
                    fInvoiceLyDoDefaults.Add(new InvoiceLyDo { stt = 2, diengiai = "", diengiai_viettat_1 = "SO", diengiai_viettat_2 = "Sổ khám bệnh" });
                    fInvoiceLyDoDefaults.Add(new InvoiceLyDo { stt = 3, diengiai = "", diengiai_viettat_1 = "XN", diengiai_viettat_2 = "Xét nghiệm" });
                    fInvoiceLyDoDefaults.Add(new InvoiceLyDo { stt = 4, diengiai = "", diengiai_viettat_1 = "HA", diengiai_viettat_2 = "Chẩn đoán hình ảnh" });
                    fInvoiceLyDoDefaults.Add(new InvoiceLyDo { stt = 5, diengiai = "", diengiai_viettat_1 = "HA1", diengiai_viettat_2 = "CĐHA" });
                    fInvoiceLyDoDefaults.Add(new InvoiceLyDo { stt = 6, diengiai = "", diengiai_viettat_1 = "SA", diengiai_viettat_2 = "Siêu âm" });
                    fInvoiceLyDoDefaults.Add(new InvoiceLyDo { stt = 7, diengiai = "", diengiai_viettat_1 = "NS1", diengiai_viettat_2 = "Nọi soi" });
                    fInvoiceLyDoDefaults.Add(new InvoiceLyDo { stt = 8, diengiai = "", diengiai_viettat_1 = "XQ", diengiai_viettat_2 = "X-Quang" });
                    fInvoiceLyDoDefaults.Add(new InvoiceLyDo { stt = 8, diengiai = "", diengiai_viettat_1 = "XQKTS", diengiai_viettat_2 = "X-Quang kỹ thuật số" });
                    fInvoiceLyDoDefaults.Add(new InvoiceLyDo { stt = 8, diengiai = "", diengiai_viettat_1 = "XQKTS", diengiai_viettat_2 = "X-QuangKTS" });
                    fInvoiceLyDoDefaults.Add(new InvoiceLyDo { stt = 9, diengiai = "", diengiai_viettat_1 = "DT", diengiai_viettat_2 = "Điện tim" });
                    fInvoiceLyDoDefaults.Add(new InvoiceLyDo { stt = 10, diengiai = "", diengiai_viettat_1 = "DN", diengiai_viettat_2 = "Điện não" });
                    fInvoiceLyDoDefaults.Add(new InvoiceLyDo { stt = 11, diengiai = "", diengiai_viettat_1 = "NS2", diengiai_viettat_2 = "Nọi soi TMH" });
                    fInvoiceLyDoDefaults.Add(new InvoiceLyDo { stt = 12, diengiai = "", diengiai_viettat_1 = "CCT", diengiai_viettat_2 = "Chụp CT" });
                    fInvoiceLyDoDefaults.Add(new InvoiceLyDo { stt = 13, diengiai = "", diengiai_viettat_1 = "MRI", diengiai_viettat_2 = "Chụp MRI" });
                    fInvoiceLyDoDefaults.Add(new InvoiceLyDo { stt = 14, diengiai = "", diengiai_viettat_1 = "CN", diengiai_viettat_2 = "Thăm dò chức năng" });
                    fInvoiceLyDoDefaults.Add(new InvoiceLyDo { stt = 15, diengiai = "", diengiai_viettat_1 = "PT", diengiai_viettat_2 = "Phẫu thuật" });
                    fInvoiceLyDoDefaults.Add(new InvoiceLyDo { stt = 16, diengiai = "", diengiai_viettat_1 = "TT", diengiai_viettat_2 = "Thủ thuật" });
                    fInvoiceLyDoDefaults.Add(new InvoiceLyDo { stt = 17, diengiai = "", diengiai_viettat_1 = "CV", diengiai_viettat_2 = "Chuyển viện" });
                    fInvoiceLyDoDefaults.Add(new InvoiceLyDo { stt = 18, diengiai = "", diengiai_viettat_1 = "CV2", diengiai_viettat_2 = "Chuyển viện2" });
                    fInvoiceLyDoDefaults.Add(new InvoiceLyDo { stt = 19, diengiai = "", diengiai_viettat_1 = "DV", diengiai_viettat_2 = "Dịch vụ" });
                    fInvoiceLyDoDefaults.Add(new InvoiceLyDo { stt = 20, diengiai = "", diengiai_viettat_1 = "GB", diengiai_viettat_2 = "Giường bệnh" });
                    fInvoiceLyDoDefaults.Add(new InvoiceLyDo { stt = 21, diengiai = "", diengiai_viettat_1 = "MU", diengiai_viettat_2 = "Máu & chế phẩm" });
                    fInvoiceLyDoDefaults.Add(new InvoiceLyDo { stt = 22, diengiai = "", diengiai_viettat_1 = "THUOC", diengiai_viettat_2 = "Thuốc&VTYT" });
                }
                return fInvoiceLyDoDefaults;
            }
        }
        /// <summary>
        /// stt is a decimal, and several default rows share the same stt value, so a lookup by stt
        /// alone can match more than one row.
        /// </summary>
        public decimal stt { get; set; }
        public decimal dongia { get; set; }
        public decimal thanhtien { get; set; }
        public string diengiai { get; set; }
        public string diengiai_viettat_1 { get; set; }
        public string diengiai_viettat_2 { get; set; }
    }

    /// <summary>
    /// All settable slots default to an empty string rather than null, so concatenating them never
    /// produces null.
    /// </summary>
    public class InvoiceSTTValneRix
    {
        public string pSoPK_0 { get; set; } = "";
        public string pSoPK_1 { get; set; } = "";
        public string pSoPK_2 { get; set; } = "";
        public string pSoPK_3 { get; set; } = "";
        public string pSoPK_4 { get; set; } = "";
        /// <summary>
        /// Derived and read-only: three spaces when pSoPK_0 or pSoTT_0 has text, otherwise empty.
        /// For example, pSoPK_0 = "" and pSoTT_0 = "12" join to "12", which is not empty, so the
        /// result is "   ".
        /// </summary>
        public string pDGPK_0 { get { if ((pSoPK_0 + pSoTT_0).IsNotEmpty()) return "   "; else return ""; } }

        public string pSoTT_0 { get; set; } = "";
        public string pSoTT_1 { get; set; } = "";
        public string pSoTT_2 { get; set; } = "";
        public string pSoTT_3 { get; set; } = "";
        public string pSoTT_4 { get; set; } = "";
        /// <summary>
        /// Unlike pDGPK_0, slots 1 to 4 are plain settable values with no link to their pSoPK and
        /// pSoTT counterparts.
        /// </summary>
        public string pDGPK_1 { get; set; } = "";
        public string pDGPK_2 { get; set; } = "";
        public string pDGPK_3 { get; set; } = "";
        public string pDGPK_4 { get; set; } = "";
    }
    /// <summary>
    /// One row of the list parsed by InvoiceItemThuoc.dsChitietThuoc; thanhtien is nullable, so an
    /// entry without an amount deserializes to null rather than zero.
    /// </summary>
    public class InvoiceItemCLSChitiet
    {
        public string macls { get; set; }
        public string hotenbs { get; set; }
        public string manv { get; set; }
        public decimal? thanhtien { get; set; }
    }
}
