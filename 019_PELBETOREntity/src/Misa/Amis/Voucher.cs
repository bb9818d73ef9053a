using System.Collections.Generic;

namespace PELBETOR.Entity.Misa.Amis
{
    /// <summary>
    /// Gói gửi MISA: chứng từ mua hàng nhập kho.
    /// </summary>
    public class RootIn
    {
        /// <summary>
        /// RootIn and RootOut differ only in the voucher type they carry. A change to the package
        /// header has to be made in both.
        /// </summary>
        public string app_id { get; set; }
        public string org_company_code { get; set; }
        public List<VoucherIn> Voucher { get; set; }
        /// <summary>
        /// Dictionary is typed as object so Inventory_item and Account_object entries can share one
        /// list. dictionary_type tells them apart.
        /// </summary>
        public List<object> Dictionary { get; set; }
    }

    /// <summary>
    /// Gói gửi MISA: chứng từ bán hàng.
    /// </summary>
    public class RootOut
    {
        public string app_id { get; set; }
        public string org_company_code { get; set; }
        public List<VoucherOut> Voucher { get; set; }
        public List<object> Dictionary { get; set; }
    }

    /// <summary>
    /// Chứng từ mua hàng nhập kho.
    /// </summary>
    public class VoucherIn
    {
        /// <summary>
        /// The lines of a receipt hang under detail, with sort_order giving their order. pu_invoice
        /// holds the purchase invoice of the same voucher.
        /// </summary>
        public List<DetailIn> detail { get; set; }
        public PuInvoice pu_invoice { get; set; }
        public int voucher_type { get; set; }
        public string org_refid { get; set; }
        public string org_refno { get; set; }
        public int org_reftype { get; set; }
        public string org_reftype_name { get; set; }
        public string branch_id { get; set; }
        public string employee_code { get; set; }
        public string employee_name { get; set; }
        public int include_invoice { get; set; }
        /// <summary>
        /// Dates are carried as strings, so their format is whatever the code filling them writes.
        /// Nothing here checks it.
        /// </summary>
        public string refdate { get; set; }
        public string posted_date { get; set; }
        public string in_reforder { get; set; }
        public bool is_posted_finance { get; set; }
        public int paid_status { get; set; }
        /// <summary>
        /// Money, quantities, rates and exchange rates are decimal, so amounts keep exact decimal
        /// digits without binary rounding.
        /// </summary>
        public decimal exchange_rate { get; set; }
        public string refno_finance { get; set; }
        public string account_object_code { get; set; }
        public string account_object_name { get; set; }
        public string account_object_address { get; set; }
        public string journal_memo { get; set; }
        public string currency_id { get; set; }
        public int reftype { get; set; }
        public string caba_journal_memo { get; set; }
        public string payment_term_code { get; set; }
        public string created_date { get; set; }
        public string created_by { get; set; }
        public string modified_date { get; set; }
        public string modified_by { get; set; }
    }

    /// <summary>
    /// Một dòng hàng của chứng từ mua hàng nhập kho.
    /// </summary>
    public class DetailIn
    {
        public int sort_order { get; set; }
        public int inventory_resale_type_id { get; set; }
        public decimal quantity { get; set; }
        public decimal main_quantity { get; set; }
        public decimal unit_price { get; set; }
        public decimal main_unit_price { get; set; }
        public decimal main_convert_rate { get; set; }
        public decimal amount_oc { get; set; }
        public decimal amount { get; set; }
        public decimal discount_rate { get; set; }
        public decimal discount_amount_oc { get; set; }
        public decimal discount_amount { get; set; }
        public decimal inward_amount { get; set; }
        public decimal vat_rate { get; set; }
        public decimal vat_amount_oc { get; set; }
        public decimal vat_amount { get; set; }
        public string description { get; set; }
        public string debit_account { get; set; }
        public string credit_account { get; set; }
        public string exchange_rate_operator { get; set; }
        public string vat_account { get; set; }
        public string vat_description { get; set; }
        public bool is_description { get; set; }
        public string inventory_item_code { get; set; }
        public int inventory_item_type { get; set; }
        public string unit_name { get; set; }
        public string main_unit_name { get; set; }
        public string stock_code { get; set; }
        public decimal exchange_rate { get; set; }
        public int status { get; set; }
        public string list_item_code { get; set; }
        public string list_item_name { get; set; }
        /// <summary>
        /// lot_no and expiry_date exist only on receipt lines. DetailOut has no lot or expiry.
        /// </summary>
        public string lot_no { get; set; }
        public string expiry_date { get; set; }
    }

    /// <summary>
    /// Hóa đơn mua hàng của chứng từ nhập kho.
    /// </summary>
    public class PuInvoice
    {
        public string branch_id { get; set; }
        public string refdate { get; set; }
        public string posted_date { get; set; }
        public string inv_date { get; set; }
        public bool is_posted_finance { get; set; }
        public int include_invoice { get; set; }
        public bool is_paid { get; set; }
        public string account_object_name { get; set; }
        public string account_object_code { get; set; }
        public string account_object_address { get; set; }
        public string account_object_tax_code { get; set; }
        public string inv_template_no { get; set; }
        public string inv_series { get; set; }
        public string inv_no { get; set; }
        public int reftype { get; set; }
    }

    /// <summary>
    /// Chứng từ bán hàng (kèm phiếu xuất kho và hóa đơn).
    /// </summary>
    public class VoucherOut
    {
        /// <summary>
        /// A sales voucher carries its lines, its issue slip (in_outward) and its invoice
        /// (sa_invoice) together.
        /// </summary>
        public List<DetailOut> detail { get; set; }
        /// <summary>
        /// The class names in_outward and sa_invoice are the same as the properties that hold them.
        /// </summary>
        public in_outward in_outward { get; set; }
        public sa_invoice sa_invoice { get; set; }
        public int voucher_type { get; set; }
        public string org_refid { get; set; }
        public string org_refno { get; set; }
        public int org_reftype { get; set; }
        public string org_reftype_name { get; set; }
        public string refno_finance { get; set; }
        public string branch_id { get; set; }
        public string account_object_tax_code { get; set; }
        public string account_object_code { get; set; }
        public string employee_name { get; set; }
        public string employee_code { get; set; }
        public int outward_exported_status { get; set; }
        public int debt_status { get; set; }
        public decimal invoiced_amount { get; set; }
        public int invoice_exported_status { get; set; }
        public decimal discount_rate_voucher { get; set; }
        public string posted_date { get; set; }
        public string refdate { get; set; }
        public bool is_invoice_exported { get; set; }
        public bool is_paid { get; set; }
        public bool is_sale_with_outward { get; set; }
        public decimal exchange_rate { get; set; }
        public string account_object_name { get; set; }
        public string account_object_address { get; set; }
        public string payer { get; set; }
        public string journal_memo { get; set; }
        public string currency_id { get; set; }
        public int discount_type { get; set; }
        public int paid_type { get; set; }
        public int publish_status { get; set; }
        public int is_created_invoice { get; set; }
        public int reftype { get; set; }
        public string created_date { get; set; }
        public string created_by { get; set; }
        public string modified_date { get; set; }
        public string modified_by { get; set; }
        public string inv_date { get; set; }
        public string inv_template_no { get; set; }
        public string inv_series { get; set; }
        public string inv_no { get; set; }
        public int include_invoice { get; set; }
    }

    /// <summary>
    /// Một dòng hàng của chứng từ bán hàng.
    /// </summary>
    public class DetailOut
    {
        public string inventory_item_code { get; set; }
        public string inventory_item_name { get; set; }
        public int inventory_item_type { get; set; }
        public string unit_name { get; set; }
        public decimal unit_price { get; set; }
        public decimal cost_unit_price_finance { get; set; }
        public decimal cost_amount_finance { get; set; }
        public decimal quantity { get; set; }
        /// <summary>
        /// The main_ fields stand beside unit_name, unit_price and quantity. A line can carry both
        /// sets, with main_convert_rate alongside.
        /// </summary>
        public string main_unit_name { get; set; }
        public decimal main_unit_price { get; set; }
        public decimal main_quantity { get; set; }
        public decimal main_convert_rate { get; set; }
        public string account_object_name { get; set; }
        public string account_object_code { get; set; }
        public string stock_name { get; set; }
        public string stock_code { get; set; }
        public int sort_order { get; set; }
        public decimal amount_oc { get; set; }
        public decimal amount { get; set; }
        public decimal discount_rate { get; set; }
        public decimal discount_amount_oc { get; set; }
        public decimal discount_amount { get; set; }
        public decimal vat_rate { get; set; }
        public decimal vat_amount_oc { get; set; }
        public decimal vat_amount { get; set; }
        public string description { get; set; }
        public string debit_account { get; set; }
        public string credit_account { get; set; }
        public string discount_account { get; set; }
        public string vat_account { get; set; }
        public string exchange_rate_operator { get; set; }
        public string vat_description { get; set; }
        public string cost_account { get; set; }
        public string stock_account { get; set; }
        public int inventory_resale_type_id { get; set; }
    }

    /// <summary>
    /// Phiếu xuất kho của chứng từ bán hàng.
    /// </summary>
    public class in_outward
    {
        public string account_object_name { get; set; }
        public string account_object_code { get; set; }
        public string employee_name { get; set; }
        public string employee_code { get; set; }
        public string branch_id { get; set; }
        public string refdate { get; set; }
        public string posted_date { get; set; }
        public string in_reforder { get; set; }
        public string refno_finance { get; set; }
        public string journal_memo { get; set; }
        public int reftype { get; set; }
        public string contact_name { get; set; }
    }

    /// <summary>
    /// Hóa đơn bán hàng của chứng từ bán hàng.
    /// </summary>
    public class sa_invoice
    {
        public string branch_id { get; set; }
        public string account_object_name { get; set; }
        public string account_object_code { get; set; }
        public string account_object_tax_code { get; set; }
        public string employee_name { get; set; }
        public string employee_code { get; set; }
        public decimal exchange_rate { get; set; }
        public int publish_status { get; set; }
        public string inv_date { get; set; }
        public bool is_posted { get; set; }
        public int include_invoice { get; set; }
        public string payment_method { get; set; }
        public string currency_id { get; set; }
        public string refno_finance { get; set; }
        public int invoice_status { get; set; }
        public int reftype { get; set; }
        public string inv_template_no { get; set; }
        public string inv_series { get; set; }
        public string inv_no { get; set; }
    }

    /// <summary>
    /// Danh mục hàng hóa (dictionary_type 3) hoặc đơn vị tính (6).
    /// </summary>
    public class Inventory_item
    {
        /// <summary>
        /// The summary gives 3 for an item entry and 6 for a unit entry. Both kinds use this one
        /// class.
        /// </summary>
        public int dictionary_type { get; set; }
        public string inventory_item_id { get; set; }
        public string inventory_item_name { get; set; }
        public string inventory_item_code { get; set; }
        public int inventory_item_type { get; set; }
        public string unit_name { get; set; }
        public bool inactive { get; set; }
        public string branch_id { get; set; }
        public string unit_id { get; set; }
    }

    /// <summary>
    /// Danh mục đối tượng: khách hàng, nhà cung cấp, nhân viên.
    /// </summary>
    public class Account_object
    {
        /// <summary>
        /// is_vendor, is_customer and is_employee are separate flags, so one entry can be more than
        /// one kind.
        /// </summary>
        public int dictionary_type { get; set; }
        public int account_object_type { get; set; }
        public bool is_vendor { get; set; }
        public bool is_customer { get; set; }
        public bool is_employee { get; set; }
        public string organization_unit_id { get; set; }
        public string account_object_id { get; set; }
        public string account_object_code { get; set; }
        public string account_object_name { get; set; }
        public string branch_id { get; set; }
        public bool inactive { get; set; }
    }

    /// <summary>
    /// Thông tin phiếu thu của bệnh nhân gửi MISA (XFrmSync điền).
    /// </summary>
    public class CustomerInvoiceInfo
    {
        /// <summary>
        /// Every string starts as "", so an unfilled field reads as empty text instead of null
        /// unless null is assigned.
        /// </summary>
        public string Soct { get; set; } = "";
        public string Ngayct { get; set; } = "";
        public string Mabn { get; set; } = "";
        public string Hotenbn { get; set; } = "";
        public string Diachibn { get; set; } = "";
        public string Lydo { get; set; } = "";
        public string Hotennv { get; set; } = "";
        public string Makb { get; set; } = "";
        public string Maba { get; set; } = "";
        /// <summary>
        /// Tien_ct, Ptthu and Miengiam start at 0 when not filled.
        /// </summary>
        public decimal Tien_ct { get; set; }
        public string Thangkt { get; set; } = "";
        public string Namkt { get; set; } = "";
        public string Sobl { get; set; } = "";
        public string Manv { get; set; } = "";
        public decimal Ptthu { get; set; }
        public decimal Miengiam { get; set; }
        public string Khct_hddt { get; set; } = "";
        public string Quyen_hddt { get; set; } = "";
        public string Sobl_hddt { get; set; } = "";
    }
}
