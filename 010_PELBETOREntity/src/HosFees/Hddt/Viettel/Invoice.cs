using System;
using System.Collections.Generic;

namespace PELBETOR.Entity.HosFees.Hddt.Viettel
{
    /// <summary>
    /// Hóa đơn gửi Viettel (createInvoice).
    /// </summary>
    public class Invoice
    {
        public GeneralInvoiceInfo generalInvoiceInfo { get; set; }
        public BuyerInfo buyerInfo { get; set; }
        public SellerInfo sellerInfo { get; set; }
        public List<Payment> payments { get; set; }
        public List<ItemInfo> itemInfo { get; set; }
        public List<object> discountItemInfo { get; set; }
        public SummarizeInfo summarizeInfo { get; set; }
        public List<TaxBreakdown> taxBreakdowns { get; set; }
        public List<Metadata> metadata { get; set; }
        public List<Metadatav2> metadatav2 { get; set; }
        public List<object> extAttribute { get; set; }
        public DeliveryInfo deliveryInfo { get; set; }
    }

    /// <summary>
    /// Thông tin chung của hóa đơn.
    /// </summary>
    public class GeneralInvoiceInfo
    {
        public string invoiceType { get; set; }
        public string templateCode { get; set; }
        public string invoiceSeries { get; set; }
        public string invoiceIssuedDate { get; set; }
        public string currencyCode { get; set; }
        public string adjustmentType { get; set; }
        public string adjustmentInvoiceType { get; set; }
        public string additionalReferenceDesc { get; set; }
        public string originalInvoiceId { get; set; }
        public long? originalInvoiceIssueDate { get; set; }
        public string originalInvoiceType { get; set; }
        public string originalTemplateCode { get; set; }
        public bool paymentStatus { get; set; }
        public string paymentType { get; set; }
        public string paymentTypeName { get; set; }
        public bool cusGetInvoiceRight { get; set; }
        public string buyerIdNo { get; set; }
        public string buyerIdType { get; set; }
        public string transactionUuid { get; set; }
        public string userName { get; set; }
    }

    /// <summary>
    /// Người mua.
    /// </summary>
    public class BuyerInfo
    {
        public string buyerName { get; set; }
        public string buyerLegalName { get; set; }
        public string buyerTaxCode { get; set; }
        public string buyerAddressLine { get; set; }
        public string buyerPhoneNumber { get; set; }
        public string buyerEmail { get; set; }
        public string buyerIdNo { get; set; }
        public string buyerIdType { get; set; }
        public string buyerCode { get; set; }
        public string buyerBankAccount { get; set; }
    }

    /// <summary>
    /// Hình thức thanh toán.
    /// </summary>
    public class Payment
    {
        public string paymentMethodName { get; set; }
    }

    /// <summary>
    /// Một dòng hàng hóa, dịch vụ.
    /// </summary>
    public class ItemInfo
    {
        public int lineNumber { get; set; }
        public string itemCode { get; set; }
        public string itemName { get; set; }
        public string unitName { get; set; }
        public double unitPrice { get; set; }
        public double quantity { get; set; }
        public string taxPercentage { get; set; }
        public double discount { get; set; }
        public double itemDiscount { get; set; }
        public double itemTotalAmountWithoutTax { get; set; }
        public double taxAmount { get; set; }
    }

    /// <summary>
    /// Tổng hợp tiền của hóa đơn.
    /// </summary>
    public class SummarizeInfo
    {
        public double sumOfTotalLineAmountWithoutTax { get; set; }
        public double totalAmountWithoutTax { get; set; }
        public double totalTaxAmount { get; set; }
        public double totalAmountWithTax { get; set; }
        public string totalAmountWithTaxInWords { get; set; }
        public double discountAmount { get; set; }
        public string taxPercentage { get; set; }
    }

    /// <summary>
    /// Tiền thuế theo từng thuế suất.
    /// </summary>
    public class TaxBreakdown
    {
        public string taxPercentage { get; set; }
        public double? taxableAmount { get; set; }
        public double? taxAmount { get; set; }
    }

    /// <summary>
    /// Trường bổ sung (metadata) của hóa đơn.
    /// </summary>
    public class Metadata
    {
        public int invoiceCustomFieldId { get; set; }
        public string keyTag { get; set; }
        public string keyLabel { get; set; }
        public string valueType { get; set; }
        public string stringValue { get; set; }
        public bool isRequired { get; set; }
        public bool isSeller { get; set; }
    }

    /// <summary>
    /// Trường bổ sung (metadata v2) của hóa đơn.
    /// </summary>
    public class Metadatav2
    {
        public int invoiceCustomFieldId { get; set; }
        public string keyTag { get; set; }
        public string keyLabel { get; set; }
        public string valueType { get; set; }
        public string stringValue { get; set; }
        public int intValue { get; set; }
        public decimal? numberValue { get; set; }
        public DateTime? dateValue { get; set; }
        public bool isRequired { get; set; }
        public bool isSeller { get; set; }
        public bool isProductInfo { get; set; }
    }

    /// <summary>
    /// Thông tin giao hàng (gửi rỗng).
    /// </summary>
    public class DeliveryInfo
    {
    }

    /// <summary>
    /// Kết quả Viettel trả về khi lập, hủy hoặc tải hóa đơn.
    /// </summary>
    public class InvoiceResult
    {
        public string errorCode { get; set; }
        public string description { get; set; }
        public InvoiceResultData result { get; set; }
        public string fileName { get; set; }
        public string fileToBytes { get; set; }
    }

    /// <summary>
    /// Yêu cầu hủy hóa đơn (cancelTransactionInvoice).
    /// </summary>
    public class InvoiceDel
    {
        public string supplierTaxCode { get; set; }
        public string invoiceNo { get; set; }
        public string strIssueDate { get; set; }
        public string additionalReferenceDesc { get; set; }
        public string additionalReferenceDate { get; set; }
        public string reasonDelete { get; set; }
        public string transactionUuid { get; set; }
        public string buyerIdNo { get; set; }
        public string namkt { get; set; }
    }

    /// <summary>
    /// Yêu cầu tải bản thể hiện của hóa đơn.
    /// </summary>
    public class InvoiceDownloadRepresentationFile
    {
        public string supplierTaxCode { get; set; }
        public string invoiceNo { get; set; }
        public string templateCode { get; set; }
        public string fileType { get; set; }
    }

    /// <summary>
    /// Kết quả tra cứu hóa đơn theo transactionUuid.
    /// </summary>
    public class InvoiceSearchByTransactionUuid
    {
        public List<InvoiceSearchByTransactionUuidResult> result { get; set; }
    }

    /// <summary>
    /// Một hóa đơn tìm theo transactionUuid.
    /// </summary>
    public class InvoiceSearchByTransactionUuidResult
    {
        public string issueDate { get; set; }
    }

    /// <summary>
    /// Kết quả tra cứu hóa đơn theo mã người mua (getInvoices).
    /// </summary>
    public class searchInvoiceBybuyerIdNo
    {
        public List<searchInvoiceBybuyerIdNoInvoice> invoices { get; set; }
    }

    /// <summary>
    /// Hóa đơn vừa lập: số hóa đơn (ký hiệu + số) và mã tra cứu.
    /// </summary>
    public class InvoiceResultData
    {
        public string invoiceNo { get; set; }
        public string transactionID { get; set; }
        public string reservationCode { get; set; }
        public string invoiceIssuedDate { get; set; }

        /// <summary>
        /// Ký hiệu (quyển) of invoiceNo: everything before its trailing digits, e.g. "K23TAA" of
        /// "K23TAA0000023".
        /// </summary>
        public string thuchi_quyen => (invoiceNo ?? "").Substring(0, (invoiceNo ?? "").Length - thuchi_sobl.Length);

        /// <summary>Số (the trailing digits) of invoiceNo.</summary>
        public string thuchi_sobl
        {
            get
            {
                var no = invoiceNo ?? "";
                var i = no.Length;
                while (i > 0 && char.IsDigit(no[i - 1])) i--;
                return no.Substring(i);
            }
        }
    }

    /// <summary>
    /// Một hóa đơn tìm theo mã người mua.
    /// </summary>
    public class searchInvoiceBybuyerIdNoInvoice
    {
        public string invoiceNo { get; set; }
        public string templateCode { get; set; }
        public string adjustmentType { get; set; }
        public long? issueDate { get; set; }

        /// <summary>Ngày lập (issueDate, milliseconds since 1970) as yyyyMMdd.</summary>
        public string issueDateVNFormat => issueDate.HasValue ? DateTimeOffset.FromUnixTimeMilliseconds(issueDate.Value).LocalDateTime.ToString("yyyyMMdd") : "";
    }
}
