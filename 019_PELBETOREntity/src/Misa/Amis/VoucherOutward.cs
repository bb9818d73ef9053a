/*
 * Defines plain data shapes for a voucher with inventory detail lines. RootOutward wraps lists of
 * VoucherOutward and reference objects plus an untyped Dictionary list, and each VoucherOutward
 * holds its DetailOutward lines in detail. The names are snake_case, so renaming a property
 * changes what any name-based serializer emits. None of these classes creates its lists, so each
 * list stays null until assigned.
 */
using System.Collections.Generic;

namespace PELBETOR.Entity.Misa.Amis
{
    public class DetailOutward
    {
        public string credit_account { get; set; }
        public string debit_account { get; set; }
        public string inventory_item_code { get; set; }
        public string inventory_item_name { get; set; }
        public string description { get; set; }
        public int inventory_item_type { get; set; }
        /// <summary>
        /// An int, so a conversion rate with a fractional part cannot be stored here.
        /// </summary>
        public int main_convert_rate { get; set; }
        public decimal main_quantity { get; set; }
        public string main_unit_name { get; set; }
        public decimal quantity { get; set; }
        public int sort_order { get; set; }
        public string stock_code { get; set; }
        public string stock_name { get; set; }
        public string unit_name { get; set; }
        public decimal main_unit_price_finance { get; set; }
        public decimal unit_price_finance { get; set; }
        public decimal amount_finance_oc { get; set; }
        public decimal amount_finance { get; set; }
        /// <summary>
        /// Defaults to "*" unless a caller sets it; amount_finance and amount_finance_oc are
        /// separate properties, and nothing here computes one from the other.
        /// </summary>
        public string exchange_rate_operator { get; set; } = "*";
        public decimal cost_unit_price_finance { get; set; }
        public decimal cost_amount_finance { get; set; }
    }

    public class reference
    {
        public string org_refid { get; set; }
        public string org_refno { get; set; }
        public int org_reftype { get; set; }
        public string org_refer_refid { get; set; }
        public string org_refer_refno { get; set; }
        public int org_refer_reftype { get; set; }
    }

    public class VoucherOutward
    {
        public List<DetailOutward> detail { get; set; }
        public string org_refid { get; set; }
        public string org_refno { get; set; }
        public string org_reftype_name { get; set; }
        public string refno { get; set; }
        /// <summary>
        /// Dates here are plain strings; no format is enforced.
        /// </summary>
        public string refdate { get; set; }
        public string posted_date { get; set; }
        public string in_reforder { get; set; }
        public bool is_posted_finance { get; set; }
        public decimal exchange_rate { get; set; }
        public string account_object_code { get; set; }
        public string account_object_name { get; set; }
        public string account_object_address { get; set; }
        public string contact_name { get; set; }
        public string journal_memo { get; set; }
        /// <summary>
        /// voucher_type and reftype carry fixed initial values, applied before any object
        /// initializer, so an instance keeps them unless a caller overwrites them.
        /// </summary>
        public int voucher_type { get; set; } = 8;
        public int reftype { get; set; } = 2020;
        public string currency_id { get; set; }
        public string reftype_name { get; set; }
        public string created_date { get; set; }
        public string created_by { get; set; }
        public string modified_date { get; set; }
        public string modified_by { get; set; }
    }

    public class RootOutward
    {
        public string org_company_code { get; set; }
        public string app_id { get; set; }
        public List<VoucherOutward> voucher { get; set; }
        public List<reference> reference { get; set; }
        /// <summary>
        /// Typed as List&lt;object&gt;, so it accepts any object, including Stock instances.
        /// </summary>
        public List<object> Dictionary { get; set; }
    }
   
    public class Stock
    {
        /// <summary>
        /// Unlike the other classes in this file, Stock gives every property an initial value.
        /// Strings start as empty strings rather than null, inactive starts false, and
        /// dictionary_type and State start at fixed numbers.
        /// </summary>
        public int dictionary_type { get; set; } = 5;
        public string stock_id { get; set; } = "";
        public string stock_code { get; set; } = "";
        public string stock_name { get; set; } = "";
        public string branch_id { get; set; } = "";
        public bool inactive { get; set; } = false;
        public string created_date { get; set; } = "";
        public string created_by { get; set; } = "";
        public string modified_date { get; set; } = "";
        public string modified_by { get; set; } = "";
        public int State { get; set; } = 1;
    }
}
