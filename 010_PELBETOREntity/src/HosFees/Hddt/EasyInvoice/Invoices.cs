using System.Collections.Generic;

namespace PELBETOR.Entity.HosFees.Hddt.EasyInvoice
{
    /// <summary>
    /// Hóa đơn gửi EasyInvoice (XML Invoices/Inv/Invoice/Products/Product).
    /// </summary>
    public class Invoices
    {
        /// <summary>
        /// The classes follow the XML nesting Invoices/Inv/Invoice, and property names become
        /// element names, so renaming one changes the XML sent.
        /// </summary>
        public Inv Inv { get; set; }
    }

    public class Inv
    {
        public Invoice Invoice { get; set; }
    }

    public class Invoice
    {
        public string Ikey { get; set; }
        public string CusCode { get; set; }
        public string Buyer { get; set; }
        public string CusName { get; set; }
        public string Email { get; set; }
        public string EmailCC { get; set; }
        public string CusAddress { get; set; }
        public string CusBankName { get; set; }
        public string CusBankNo { get; set; }
        public string CusPhone { get; set; }
        public string CusTaxCode { get; set; }
        public string PaymentMethod { get; set; }
        public string ArisingDate { get; set; }
        public string ExchangeRate { get; set; }
        public string CurrencyUnit { get; set; }
        public string Extra { get; set; }
        public Products Products { get; set; }
        /// <summary>
        /// decimal keeps money amounts exact. VATRate is an int, so a fractional rate cannot be
        /// expressed.
        /// </summary>
        public decimal Total { get; set; }
        public int VATRate { get; set; }
        public decimal VATAmount { get; set; }
        public decimal Amount { get; set; }
        public string AmountInWords { get; set; }
    }

    public class Products
    {
        /// <summary>
        /// Without XmlElement the list would nest as Product/Product. With it, each item is a
        /// repeated Product element directly under Products.
        /// </summary>
        [System.Xml.Serialization.XmlElement("Product")]
        public List<Product> Product { get; set; }
    }

    public class Product
    {
        public string Code { get; set; }
        public string ProdName { get; set; }
        public string ProdUnit { get; set; }
        /// <summary>
        /// Quantity is text, written as the caller formatted it. Nothing here checks it against
        /// ProdPrice and Total.
        /// </summary>
        public string ProdQuantity { get; set; }
        public decimal ProdPrice { get; set; }
        public decimal Total { get; set; }
        public int VATRate { get; set; }
        public decimal VATAmount { get; set; }
        public decimal Amount { get; set; }
        public string Extra { get; set; }
    }

    /// <summary>
    /// Yêu cầu gửi: XML của Invoices.
    /// </summary>
    public class SendInvoice
    {
        public string XmlData { get; set; }
        public string Pattern { get; set; }
        public string Serial { get; set; }
    }

    /// <summary>
    /// Kết quả trả về của EasyInvoice: Status (2 là thành công), Message và dữ liệu.
    /// </summary>
    public class ResultResponse
    {
        /// <summary>
        /// An int, so compare it with the number 2, not with a string.
        /// </summary>
        public int Status { get; set; }
        public string Message { get; set; }
        public ResponseData Data { get; set; }
    }

    public class ResponseData
    {
        public List<ResponseInvoice> Invoices { get; set; }
        /// <summary>
        /// The PDF as base64 text; decode it before writing it to a file.
        /// </summary>
        public string Pdfbase64 { get; set; }
        public string Html { get; set; }
    }

    /// <summary>
    /// Một hóa đơn đã phát hành: mẫu số, ký hiệu, số và mã tra cứu.
    /// </summary>
    public class ResponseInvoice
    {
        public string Pattern { get; set; }
        public string Serial { get; set; }
        public string No { get; set; }
        public string LookupCode { get; set; }
    }
}
