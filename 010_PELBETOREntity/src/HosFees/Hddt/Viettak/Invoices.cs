/*
 * Describes the invoice XML as nested classes, Invoices > Inv > Invoice > Products > Product. Each
 * level holds a single child except Products, which holds the repeated Product lines.
 * GetXmlSendHddt passes the whole Invoices object to ClsExtensionMethods.toSerializeXmlBHXH to get
 * the XML text, and ResultResponse holds the reply's single result value.
 */
using PELBETOR.Common;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace PELBETOR.Entity.HosFees.Hddt.Viettak
{
    #region Post
    /// <summary>
    /// Money fields are decimal and ProdVat is an int, but ProdQuantity is a string, so the caller
    /// decides how quantities are written.
    /// </summary>
    [XmlRoot(ElementName = "Product")]
    public class Product
    {
        [XmlElement(ElementName = "ProdCode")]
        public string ProdCode { get; set; }
        [XmlElement(ElementName = "ProdName")]
        public string ProdName { get; set; }
        [XmlElement(ElementName = "ProdUnit")]
        public string ProdUnit { get; set; }
        [XmlElement(ElementName = "ProdQuantity")]
        public string ProdQuantity { get; set; }
        [XmlElement(ElementName = "ProdPrice")]
        public decimal ProdPrice { get; set; }
        [XmlElement(ElementName = "Amount")]
        public decimal Amount { get; set; }
        [XmlElement(ElementName = "ProdVat")]
        public int ProdVat { get; set; }
        [XmlElement(ElementName = "DiscountAmount")]
        public decimal DiscountAmount { get; set; }
        [XmlElement(ElementName = "ProdField1")]
        public string ProdField1 { get; set; }
        [XmlElement(ElementName = "ProdField2")]
        public string ProdField2 { get; set; }
    }

    [XmlRoot(ElementName = "Products")]
    public class Products
    {
        /// <summary>
        /// XmlElement on a list makes XmlSerializer write each item as a sibling &lt;Product&gt;
        /// element directly inside &lt;Products&gt;, with no extra wrapper element.
        /// </summary>
        [XmlElement(ElementName = "Product")]
        public List<Product> Product { get; set; }
    }

    /// <summary>
    /// XmlRoot applies only when Invoice is serialized on its own; nested under Inv, its element
    /// name comes from the XmlElement on Inv.Invoice.
    /// </summary>
    [XmlRoot(ElementName = "Invoice")]
    public class Invoice
    {
        /// <summary>
        /// ArisingDate is plain text, so its date format is whatever the caller puts in.
        /// </summary>
        [XmlElement(ElementName = "ArisingDate")]
        public string ArisingDate { get; set; }
        [XmlElement(ElementName = "CusName")]
        public string CusName { get; set; }
        [XmlElement(ElementName = "CusTaxCode")]
        public string CusTaxCode { get; set; }
        [XmlElement(ElementName = "CusAddress")]
        public string CusAddress { get; set; }
        [XmlElement(ElementName = "CusBankNo")]
        public string CusBankNo { get; set; }
        [XmlElement(ElementName = "EmailDeliver")]
        public string EmailDeliver { get; set; }
        [XmlElement(ElementName = "Buyer")]
        public string Buyer { get; set; }
        [XmlElement(ElementName = "PaymentMethod")]
        public string PaymentMethod { get; set; }
        [XmlElement(ElementName = "Amount")]
        public decimal Amount { get; set; }
        [XmlElement(ElementName = "VATRate")]
        public int VATRate { get; set; }
        [XmlElement(ElementName = "VATAmount")]
        public decimal VATAmount { get; set; }
        [XmlElement(ElementName = "Total")]
        public decimal Total { get; set; }
        [XmlElement(ElementName = "AmountInWords")]
        public string AmountInWords { get; set; }
        [XmlElement(ElementName = "ForeignCurrency")]
        public string ForeignCurrency { get; set; }
        [XmlElement(ElementName = "ExchangeRate")]
        public string ExchangeRate { get; set; }
        [XmlElement(ElementName = "CusField1")]
        public string CusField1 { get; set; }
        [XmlElement(ElementName = "CusField2")]
        public string CusField2 { get; set; }
        [XmlElement(ElementName = "CusField3")]
        public string CusField3 { get; set; }
        [XmlElement(ElementName = "CusField4")]
        public string CusField4 { get; set; }
        [XmlElement(ElementName = "CusField5")]
        public string CusField5 { get; set; }
        [XmlElement(ElementName = "Products")]
        public Products Products { get; set; }
    }

    [XmlRoot(ElementName = "Inv")]
    public class Inv
    {
        [XmlElement(ElementName = "Invoice")]
        public Invoice Invoice { get; set; }
    }

    [XmlRoot(ElementName = "Invoices")]
    public class Invoices
    {
        [XmlElement(ElementName = "Inv")]
        public Inv Inv { get; set; }
        /// <summary>
        /// Returns the XML for this whole object, calling the extension method with false, true and
        /// a null list as its extra arguments.
        /// </summary>
        public string GetXmlSendHddt()
        {
            return PELBETOR.Common.ClsExtensionMethods.toSerializeXmlBHXH(this, false, true, (List<string>)null);
        }
        /// <summary>
        /// Pattern and Serial carry no Xml attributes; XmlSerializer still writes public read/write
        /// properties like these, as elements named Pattern and Serial.
        /// </summary>
        public string Pattern { get; set; }
        public string Serial { get; set; }
    }
    #endregion
    #region Response

    /// <summary>
    /// Holds the reply's single result value as raw text.
    /// </summary>
    public class ResultResponse
    {
        public string result { get; set; }
    }
    #endregion
}
