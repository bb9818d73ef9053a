/*
 * Holds one thuchi row: each annotated property carries its SQL column type in Display GroupName,
 * while Oid, pay_payidUpdateFields, DetailInvoices, FormThuphiValue and the two Analyze_
 * properties carry none. The Analyze_ getters keep no state and are recomputed on every read from
 * lydo: they pad it with two copies of ClsConstant.othoth, split on '+', and pick the first
 * segment passing a text test. FormThuphiValue, declared below, groups nullable amounts that
 * thuchi reaches through one property.
 */
using PELBETOR.Common;
using PELBETOR.Entity.HosFees;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
namespace PELBETOR.Entity.current
{
    [Category("current")]
    public class thuchi
    {
        /// <summary>
        /// Has no Display attribute and starts null, so adding names to it before a list is
        /// assigned throws NullReferenceException.
        /// </summary>
        public List<string> pay_payidUpdateFields { get; set; } = null;
		/// <summary>
		/// A long with no column type annotation, unlike soct and the other annotated fields.
		/// </summary>
		public long Oid { get; set; }
		[Display(GroupName = "varchar(20)")]
		public String soct { get; set; }
		[Display(GroupName = "varchar(10)")]
		public String loai { get; set; }
		[Display(GroupName = "varchar(20)")]
		public String khct { get; set; }
		[Display(GroupName = "timestamp without time zone")]
		public DateTime ngayct { get; set; }
		[Display(GroupName = "varchar(20)")]
		public String mabn { get; set; }
		[Display(GroupName = "varchar(20)")]
		public String makb { get; set; }
		[Display(GroupName = "varchar(10)")]
		public String madt { get; set; }
		/// <summary>
		/// Nullable&lt;decimal&gt; lets noitru be null, while plain decimal fields such as tongtien
		/// fall back to 0 when unset, so the two read differently.
		/// </summary>
		[Display(GroupName = "numeric(1,0)")]
		public Nullable<decimal> noitru { get; set; }
		[Display(GroupName = "varchar(20)")]
		public String madv { get; set; }
		[Display(GroupName = "varchar(20)")]
		public String maphong { get; set; }
		[Display(GroupName = "varchar(1000)")]
		public String lydo { get; set; }
		[Display(GroupName = "varchar(255)")]
		public String nguoigiao { get; set; }
		[Display(GroupName = "varchar(255)")]
		public String nguoinhan { get; set; }
		/// <summary>
		/// numeric(14,0) amounts like tongtien are whole numbers of up to 14 digits; the declared
		/// column has no room for a fraction.
		/// </summary>
		[Display(GroupName = "numeric(14,0)")]
		public decimal tongtien { get; set; }
		/// <summary>
		/// numeric(6,2) gives ptthu two decimals with a ceiling of 9999.99.
		/// </summary>
		[Display(GroupName = "numeric(6,2)")]
		public decimal ptthu { get; set; }
		[Display(GroupName = "numeric(14,0)")]
		public decimal thucthu { get; set; }
		[Display(GroupName = "numeric(1,0)")]
		public decimal dain { get; set; }
		[Display(GroupName = "varchar(20)")]
		public String taikhoan { get; set; }
		[Display(GroupName = "varchar(10)")]
		public String tenmay { get; set; }
		[Display(GroupName = "numeric(1,0)")]
		public decimal xoa { get; set; }
		[Display(GroupName = "timestamp without time zone")]
		public DateTime ngayxoa { get; set; }
		[Display(GroupName = "varchar(2)")]
		public String thangkt { get; set; }
		[Display(GroupName = "varchar(4)")]
		public String namkt { get; set; }
		[Display(GroupName = "varchar(20)")]
		public String quyen { get; set; }
		[Display(GroupName = "varchar(20)")]
		public String sobl { get; set; }
		[Display(GroupName = "numeric(14,0)")]
		public decimal thucthuct { get; set; }
		[Display(GroupName = "varchar(10)")]
		public String psmato { get; set; }
		[Display(GroupName = "varchar(20)")]
		public String psdabaocao { get; set; }
		[Display(GroupName = "numeric(14,0)")]
		public decimal tygia { get; set; }
		[Display(GroupName = "numeric(1,0)")]
		public decimal loaibldv { get; set; }
		[Display(GroupName = "numeric(14,0)")]
		public decimal miengiam { get; set; }
		[Display(GroupName = "numeric(14,0)")]
		public decimal thatthu { get; set; }
		[Display(GroupName = "varchar(20)")]
		public String soctbltong { get; set; }
		[Display(GroupName = "varchar(250)")]
		public String diachi { get; set; }
		[Display(GroupName = "varchar(20)")]
		public String masothue { get; set; }
		[Display(GroupName = "varchar(255)")]
		public String tendonvibn { get; set; }
		[Display(GroupName = "varchar(20)")]
		public String phienban { get; set; }
		[Display(GroupName = "numeric(14,0)")]
		public decimal tamung { get; set; }
		[Display(GroupName = "numeric(3,0)")]
		public decimal tuoi { get; set; }
		[Display(GroupName = "numeric(3,0)")]
		public decimal dvttuoi { get; set; }
		[Display(GroupName = "numeric(4,0)")]
		public decimal psptthu { get; set; }
		[Display(GroupName = "numeric(1,0)")]
		public decimal psvanchuyen { get; set; }
		[Display(GroupName = "numeric(1,0)")]
		public decimal chuyenpt { get; set; }
		[Display(GroupName = "numeric(14,0)")]
		public decimal thucthubh { get; set; }
		[Display(GroupName = "numeric(14,0)")]
		public decimal thucthutp { get; set; }
		/// <summary>
		/// numeric(4,2): thuesuat tops out at 99.99.
		/// </summary>
		[Display(GroupName = "numeric(4,2)")]
		public decimal thuesuat { get; set; }
		[Display(GroupName = "varchar(20)")]
		public String chuyenptluu { get; set; }
		[Display(GroupName = "varchar(50)")]
		public String tachhd { get; set; }
		[Display(GroupName = "numeric(3,0)")]
		public decimal ptthu_bh2 { get; set; }
		[Display(GroupName = "numeric(14,0)")]
		public decimal thucthubh_bh2 { get; set; }
		[Display(GroupName = "numeric(1,0)")]
		public decimal psvanchuyen_bh2 { get; set; }
		[Display(GroupName = "numeric(3,0)")]
		public decimal solanin { get; set; }
		[Display(GroupName = "numeric(1,0)")]
		public decimal mienchitra_bh2 { get; set; }
		[Display(GroupName = "numeric(1,0)")]
		public decimal mienchitra { get; set; }
		[Display(GroupName = "varchar(6)")]
		public String theodoi { get; set; }
		[Display(GroupName = "varchar(4)")]
		public String nammp { get; set; }
		[Display(GroupName = "varchar(2)")]
		public String thangmp { get; set; }
		[Display(GroupName = "timestamp without time zone")]
		public DateTime ngaymp { get; set; }
		[Display(GroupName = "numeric(1,0)")]
		public decimal nhathuoc { get; set; }
		[Display(GroupName = "varchar")]
		public String lydo_thuong { get; set; }
		[Display(GroupName = "varchar")]
		public String lydo_dichvu { get; set; }
		[Display(GroupName = "numeric(1,0)")]
		public decimal tachhd_ps { get; set; }
		[Display(GroupName = "numeric(14,0)")]
		public decimal thucthu_thuong { get; set; }
		[Display(GroupName = "numeric(14,0)")]
		public decimal thucthu_dichvu { get; set; }
		[Display(GroupName = "varchar(50)")]
		public String hinhthucthanhtoan { get; set; }
		[Display(GroupName = "numeric(1,0)")]
		public decimal mgdongchitracls { get; set; }
		[Display(GroupName = "numeric(14,0)")]
		public decimal thucthu_dongchitracls { get; set; }
		[Display(GroupName = "numeric(1,0)")]
		public decimal synchddt { get; set; }
		[Display(GroupName = "varchar")]
		public String resulthddt { get; set; }
		[Display(GroupName = "varchar")]
		public String jsondatahddt { get; set; }
		/// <summary>
		/// Declared as a string with an unbounded varchar type; the same holds for filebytespdf and
		/// filebytespdfrepresentation.
		/// </summary>
		[Display(GroupName = "varchar")]
		public String fileBytes { get; set; }
		/// <summary>
		/// Nullable DateTime, so an unset ngaysynchddt is null, unlike ngayxoa and ngaymp, which
		/// fall back to DateTime.MinValue.
		/// </summary>
		[Display(GroupName = "timestamp without time zone")]
		public DateTime? ngaysynchddt { get; set; }
		[Display(GroupName = "numeric(14,0)")]
		public decimal thatthuchenhlech { get; set; }
		[Display(GroupName = "varchar(20)")]
		public String khct_hddt { get; set; }
		[Display(GroupName = "varchar(20)")]
		public String sobl_hddt { get; set; }
		[Display(GroupName = "varchar(20)")]
		public String quyen_hddt { get; set; }
		[Display(GroupName = "varchar(200)")]
		public String hddtprefixfkey { get; set; }
		[Display(GroupName = "varchar(30)")]
		public String taikhoanthue { get; set; }
		[Display(GroupName = "numeric(14,0)")]
		public decimal thucthu_dichvunt { get; set; }
		[Display(GroupName = "varchar")]
		public String lydo_dichvunt { get; set; }
		/// <summary>
		/// numeric(14,2) keeps two decimals, unlike the whole-number numeric(14,0) amounts above.
		/// </summary>
		[Display(GroupName = "numeric(14,2)")]
		public decimal nguonkhac { get; set; }
		[Display(GroupName = "varchar")]
		public String filebytespdf { get; set; }
		[Display(GroupName = "numeric(2,0)")]
		public Nullable<decimal> thuesuathddt { get; set; }
		[Display(GroupName = "varchar(200)")]
		public String matracuu_hddt { get; set; }
		[Display(GroupName = "varchar")]
		public String filebytespdfrepresentation { get; set; }
		[Display(GroupName = "varchar(200)")]
		public String pay_payid { get; set; }
		[Display(GroupName = "numeric(14,2)")]
		public Nullable<decimal> thucthu_pay { get; set; }
		[Display(GroupName = "numeric(1,0)")]
		public Nullable<decimal> loaikh { get; set; }
		[Display(GroupName = "numeric(14,2)")]
		public Nullable<decimal> hddt_dongia { get; set; }
		/// <summary>
		/// numeric(4,2) caps hddt_soluong at 99.99 with two decimals.
		/// </summary>
		[Display(GroupName = "numeric(4,2)")]
		public Nullable<decimal> hddt_soluong { get; set; }
		[Display(GroupName = "varchar(10)")]
		public String hddt_dvt { get; set; }
		[Display(GroupName = "varchar(20)")]
		public String sobl_hddt_old { get; set; }
		[Display(GroupName = "numeric(1,0)")]
		public decimal hddt_thaythe { get; set; }
		[Display(GroupName = "varchar(255)")]
		public String cccd { get; set; }
		[Display(GroupName = "varchar(7)")]
		public String qhns { get; set; }



        /// <summary>
        /// Built as lydo, then " + ", ClsConstant.othoth, " + ", othoth and two spaces, then split
        /// on '+'; a null lydo becomes an empty string in the concatenation, so the split still
        /// runs. Segments keep their surrounding spaces because nothing trims them: "Thu phí khám +
        /// 20% BHYT" yields "Thu phí khám " and " 20% BHYT " ahead of the padding segments. The
        /// first segment passing forceContains("Thu phí") is returned through FirstOrNew.
        /// </summary>
        public string Analyze_lydo_thuphi
        {
            get
            {
                return (this.lydo + " + " + Common.ClsConstant.othoth + " + " + Common.ClsConstant.othoth + "  ").Split('+').Where(x => x.forceContains("Thu phí")).FirstOrNew();
            }
        }
        /// <summary>
        /// Uses the same padded split as Analyze_lydo_thuphi but keeps segments where the "%" test
        /// and the "BHYT" test are joined by IsOR; in the example above " 20% BHYT " contains both
        /// strings, and the first passing segment goes through FirstOrNew.
        /// </summary>
        public string Analyze_lydo_dongchitra
        {
            get
            {
                return (this.lydo + " + " + Common.ClsConstant.othoth + " + " + Common.ClsConstant.othoth + "  ").Split('+').Where(x => x.forceContains("%").IsOR(x.forceContains("BHYT"))).FirstOrNew();
            }
        }
        /// <summary>
        /// No Display attribute, so the invoice lines are an attached list rather than a column,
        /// and they stay null until assigned.
        /// </summary>
        public List<InvoiceItemCLS> DetailInvoices { get; set; }
        /// <summary>
        /// Refers to the FormThuphiValue declared below; null until assigned and not annotated as a
        /// column.
        /// </summary>
        public FormThuphiValue FormThuphiValue { get; set; }

        [Display(GroupName = "varchar(10)")]
        public string pay_type { get; set; }
        [Display(GroupName = "varchar(30)")]
        public string pay_qrid { get; set; }

        /// <summary>
        /// numeric(14,0) whole-number amount like the other thucthu fields.
        /// </summary>
        [Display(GroupName = "numeric(14,0)")]
        public decimal thucthu_tienich { get; set; }
    }


    /// <summary>
    /// Fourteen nullable decimal amounts, six with the onform_chiphi_ prefix and eight with
    /// onform_congno_; none carries a Display column type, and each stays null until set, so null
    /// and 0 remain distinct.
    /// </summary>
    public class FormThuphiValue
    {
        public decimal? onform_chiphi_tongchiphi { get; set; }
        public decimal? onform_chiphi_bhytthanh { get; set; }
        public decimal? onform_chiphi_bhytthanhvc { get; set; }
        public decimal? onform_chiphi_bntra { get; set; }
        public decimal? onform_chiphi_thuthemdichvu { get; set; }
        public decimal? onform_chiphi_nguoibenhtra { get; set; }
        public decimal? onform_congno_tongps { get; set; }
        public decimal? onform_congno_tongthu { get; set; }
        public decimal? onform_congno_tamung { get; set; }
        public decimal? onform_congno_thuthem { get; set; }
        public decimal? onform_congno_miengiam { get; set; }
        public decimal? onform_congno_thatthu { get; set; }
        public decimal? onform_congno_hoanung { get; set; }
        public decimal? onform_congno_conno { get; set; }
    }
}
