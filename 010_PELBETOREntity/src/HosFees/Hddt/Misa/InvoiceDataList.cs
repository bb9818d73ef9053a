namespace PELBETOR.Entity.HosFees.Hddt.Misa
{
    using System.Collections.Generic;

    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;

    /// <summary>
    /// One invoice of the MISA portal request (EOnPortal.InvoiceDataList).
    /// </summary>
    public class InvoiceDataList
    {
        public string RefId { get; set; }
        public string TemplateCode { get; set; }
        public string InvoiceSeries { get; set; }
        public string InvSeries { get; set; }
        public string InvDate { get; set; }
        public string InvoiceType { get; set; }
        public string InvoiceIssuedDate { get; set; }
        public string CurrencyCode { get; set; }
        public int AdjustmentType { get; set; }
        public string ReferenceType { get; set; }
        public string OrgInvoiceType { get; set; }
        public string OrgInvTemplateNo { get; set; }
        public string OrgInvSeries { get; set; }
        public string OrgInvNo { get; set; }
        public string OrgInvDate { get; set; }
        public string BuyerLegalName { get; set; }
        public string BuyerDisplayName { get; set; }
        public string BuyerTaxCode { get; set; }
        public string BuyerAddressLine { get; set; }
        public string BuyerIDNumber { get; set; }
        public string BuyerBudgetCode { get; set; }
        public string BuyerPhoneNumber { get; set; }
        public string BuyerEmail { get; set; }
        public string BuyerBankName { get; set; }
        public string BuyerBankAccount { get; set; }
        public string SellerLegalName { get; set; }
        public string SellerTaxCode { get; set; }
        public string SellerAddressLine { get; set; }
        public string SellerBankName { get; set; }
        public string SellerBankAccount { get; set; }
        public string PaymentMethodName { get; set; }
        public string ReceiverName { get; set; }
        public string ReceiverEmail { get; set; }
        public bool IsSendEmail { get; set; }
        public bool IsInvoiceCalculatingMachine { get; set; }
        public string InvoiceNote { get; set; }
        public string CustomField1 { get; set; }
        public string CustomField2 { get; set; }
        public string CustomField3 { get; set; }
        public string CustomField4 { get; set; }
        public string CustomField5 { get; set; }
        public string CustomField6 { get; set; }
        public string CustomField7 { get; set; }
        public long DiscountAmount { get; set; }
        public long VatPercentage { get; set; }
        public long TotalAmountWithoutVat { get; set; }
        public long TotalVatAmount { get; set; }
        public long TotalVATAmountOC { get; set; }
        public long TotalAmountWithVat { get; set; }
        public long TotalAmountWithVatFrn { get; set; }
        public string TotalAmountWithVatInWords { get; set; }
        public List<OriginalInvoiceDetail> OriginalInvoiceDetail { get; set; }
        public List<TaxRateInfo> TaxRateInfo { get; set; }
    }

    /// <summary>
    /// Một dòng hàng hóa, dịch vụ của hóa đơn.
    /// </summary>
    public class OriginalInvoiceDetail
    {
        public int LineNumber { get; set; }
        public string ItemCode { get; set; }
        public string ItemName { get; set; }
        public string UnitName { get; set; }
        public long Quantity { get; set; }
        public long UnitPrice { get; set; }
        public long Amount { get; set; }
        public long AmountOC { get; set; }
        public long AmountWithoutVATOC { get; set; }
        public long VatPercentage { get; set; }
        public string VATRateName { get; set; }
        public long VatAmount { get; set; }
        public long VATAmountOC { get; set; }
        public bool Promotion { get; set; }
    }

    /// <summary>
    /// Tổng tiền theo từng thuế suất.
    /// </summary>
    public class TaxRateInfo
    {
        public string VATRateName { get; set; }
        public long AmountWithoutVATOC { get; set; }
        public long VATAmountOC { get; set; }
    }

    internal static class ConverterEOnPortal
    {
        /// <summary>
        /// The same settings as ConverterEOnPortalDeleteInv: dates are parsed by
        /// IsoDateTimeConverter, a date without an offset counts as UTC.
        /// </summary>
        public static readonly JsonSerializerSettings Settings = new JsonSerializerSettings
        {
            MetadataPropertyHandling = MetadataPropertyHandling.Ignore,
            DateParseHandling = DateParseHandling.None,
            Converters =
            {
                new IsoDateTimeConverter { DateTimeStyles = System.Globalization.DateTimeStyles.AssumeUniversal }
            },
        };
    }
}
