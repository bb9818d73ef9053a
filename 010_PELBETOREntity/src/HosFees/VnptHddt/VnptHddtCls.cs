/*
 * XML shapes for electronic invoice data, plus one helper that builds invoice key text. XmlRoot
 * and XmlElement attributes fix the element names XmlSerializer writes: Invoices holds Inv
 * entries, each Inv holds a key and an Invoice list, and each Invoice holds Products. Properties
 * marked XmlIgnore stay out of the XML but, like the serialized ones, carry a SQL column type in
 * Display GroupName. historyweb uses only those column types and has no XML mapping. RuleHis joins
 * the mabn, makb and soct values into the key, with an overload that first validates a thuchi
 * record.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using Newtonsoft.Json;

using System.Data.SqlClient;
using PELBETOR.Common;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.HosFees.VnptHddt
{
    #region Customer
    /// <summary>
    /// Customer strings default to empty rather than null, so XmlSerializer writes each one as an
    /// empty element instead of leaving it out.
    /// </summary>
    [XmlRoot(ElementName = "Customer"), Category("hddt")]
    public class Customer
    {
        /// <summary>
        /// The GroupName on each Display attribute holds a SQL column type text for the property;
        /// the same pattern repeats throughout this file.
        /// </summary>
        [XmlElement(ElementName = "CusType"), Display(GroupName = "numeric(20,6)")]
        public decimal CusType { get; set; }
        [XmlElement(ElementName = "Name"), Display(GroupName = "varchar(100)")]
        public string Name { get; set; } = "";
        [XmlElement(ElementName = "Code"), Display(GroupName = "varchar(100)")]
        public string Code { get; set; } = "";
        [XmlElement(ElementName = "TaxCode"), Display(GroupName = "varchar(100)")]
        public string TaxCode { get; set; } = "";
        [XmlElement(ElementName = "Address"), Display(GroupName = "varchar(200)")]
        public string Address { get; set; } = "";
        [XmlElement(ElementName = "BankAccountName"), Display(GroupName = "varchar(100)")]
        public string BankAccountName { get; set; } = "";
        [XmlElement(ElementName = "BankName"), Display(GroupName = "varchar(100)")]
        public string BankName { get; set; } = "";
        [XmlElement(ElementName = "BankNumber"), Display(GroupName = "varchar(100)")]
        public string BankNumber { get; set; } = "";
        /// <summary>
        /// Email is the only Customer string with a non-empty default, so a customer built without
        /// one still carries a fixed value.
        /// </summary>
        [XmlElement(ElementName = "Email"), Display(GroupName = "varchar(100)")]
        public string Email { get; set; } = "patients@invoice.example";
        [XmlElement(ElementName = "Fax"), Display(GroupName = "varchar(100)")]
        public string Fax { get; set; } = "";
        [XmlElement(ElementName = "Phone"), Display(GroupName = "varchar(100)")]
        public string Phone { get; set; } = "";
        [XmlElement(ElementName = "ContactPerson"), Display(GroupName = "varchar(100)")]
        public string ContactPerson { get; set; } = "";
        [XmlElement(ElementName = "RepresentPerson"), Display(GroupName = "varchar(100)")]
        public string RepresentPerson { get; set; } = "";
    }
    [XmlRoot(ElementName = "Customers")]
    public class Customers
    {
        /// <summary>
        /// Creating the list up front lets callers Add customers at once; because XmlElement is
        /// placed on a List, each item is written as a repeated Customer element with no wrapper.
        /// </summary>
        public Customers()
        {
            Customer = new List<Customer>();
        }
        [XmlElement(ElementName = "Customer")]
        public List<Customer> Customer { get; set; }
    }
    #endregion
    #region Product

    /// <summary>
    /// Only the five elements up to Amount reach the XML; the fields after them are XmlIgnore and
    /// are kept on the object only.
    /// </summary>
    [XmlRoot(ElementName = "Product"), Category("hddt")]
    public class Product
    {
        [XmlElement(ElementName = "ProdName"), Display(GroupName = "varchar(255)")]
        public string ProdName { get; set; }
        [XmlElement(ElementName = "ProdUnit"), Display(GroupName = "varchar(100)")]
        public string ProdUnit { get; set; }
        [XmlElement(ElementName = "ProdQuantity"), Display(GroupName = "numeric(20,6)")]
        public decimal ProdQuantity { get; set; }
        [XmlElement(ElementName = "ProdPrice"), Display(GroupName = "numeric(20,6)")]
        public decimal ProdPrice { get; set; }
        [XmlElement(ElementName = "Amount"), Display(GroupName = "numeric(20,6)")]
        public decimal Amount { get; set; }

        [XmlIgnore, Display(GroupName = "varchar(100)")]
        public string sobl { get; set; }
        [XmlIgnore, Display(GroupName = "varchar(100)")]
        public string soct { get; set; }
        [XmlIgnore, Display(GroupName = "varchar(100)")]
        public string mabn { get; set; }
        [XmlIgnore, Display(GroupName = "varchar(100)")]
        public string makb { get; set; }
        [XmlIgnore, Display(GroupName = "timestamp without time zone")]
        public DateTime ngayct { get; set; }
        [XmlIgnore, XmlElement(ElementName = "Total"), Display(GroupName = "numeric(20,6)")]
        public decimal Total { get; set; }
    }
    /// <summary>
    /// Unlike Customers and Invoices, Products has no constructor, so its Product list is null
    /// until assigned.
    /// </summary>
    [XmlRoot(ElementName = "Products")]
    public class Products
    {
        [XmlElement(ElementName = "Product")]
        public List<Product> Product { get; set; }
    }

    #endregion
    #region Invoice
    [XmlRoot(ElementName = "Invoice"), Category("hddt")]
    public class Invoice
    {
        [XmlElement(ElementName = "CusCode"), Display(GroupName = "varchar(100)")]
        public string CusCode { get; set; } = "";
        [XmlElement(ElementName = "CusName"), Display(GroupName = "varchar(100)")]
        public string CusName { get; set; } = "";
        [XmlElement(ElementName = "CusAddress"), Display(GroupName = "varchar(200)")]
        public string CusAddress { get; set; } = "";
        [XmlElement(ElementName = "Buyer"), Display(GroupName = "varchar(200)")]
        public string Buyer { get; set; } = "";
        [XmlElement(ElementName = "CusPhone"), Display(GroupName = "varchar(100)")]
        public string CusPhone { get; set; } = "";
        [XmlElement(ElementName = "CusTaxCode"), Display(GroupName = "varchar(100)")]
        public string CusTaxCode { get; set; } = "";

        [XmlElement(ElementName = "PaymentMethod"), Display(GroupName = "varchar(100)")]
        public string PaymentMethod { get; set; } = "";
        /// <summary>
        /// Read-only view of PaymentMethod passed through toVString; it has no setter, so its value
        /// always follows PaymentMethod.
        /// </summary>
        [XmlElement(ElementName = "Kind_of_Payment"), Display(GroupName = "varchar(100)")]
        public string Kind_of_Payment { get { return PaymentMethod.toVString(); } }
        [XmlElement(ElementName = "KindOfService"), Display(GroupName = "varchar(100)")]
        public string KindOfService { get; set; } = "";
        [XmlElement(ElementName = "Products")]
        public Products Products { get; set; }

        [XmlElement(ElementName = "Total"), Display(GroupName = "numeric(20,6)")]
        public decimal Total { get; set; }
        [XmlElement(ElementName = "DiscountAmount"), Display(GroupName = "numeric(20,6)")]
        public decimal DiscountAmount { get; set; }

        [XmlElement(ElementName = "VATRate"), Display(GroupName = "numeric(20,6)")]
        public int VATRate { get; set; } = 0;
        [XmlElement(ElementName = "VATAmount"), Display(GroupName = "numeric(20,6)")]
        public decimal VATAmount { get; set; }
        [XmlElement(ElementName = "Amount"), Display(GroupName = "numeric(20,6)")]
        public decimal Amount { get; set; }
        [XmlElement(ElementName = "AmountInWords"), Display(GroupName = "varchar(1000)")]
        public string AmountInWords { get; set; } = "";
        [XmlElement(ElementName = "Extra"), Display(GroupName = "varchar")]
        public string Extra { get; set; } = "";

        /// <summary>
        /// PaymentStatus starts at 1, so an invoice built without setting it carries that value.
        /// </summary>
        [XmlElement(ElementName = "PaymentStatus"), Display(GroupName = "numeric(20,6)")]
        public int PaymentStatus { get; set; } = 1;
        [XmlElement(ElementName = "ResourceCode"), Display(GroupName = "varchar(100)")]
        public string ResourceCode { get; set; } = "";

        /// <summary>
        /// The GrossValue and VatAmount pairs for rates 0, 5, 8 and 10 are whole-number longs, all
        /// starting at 0.
        /// </summary>
        [XmlElement(ElementName = "GrossValue"), Display(GroupName = "numeric(18,0)")]
        public long GrossValue { get; set; } = 0;
        [XmlElement(ElementName = "GrossValue0"), Display(GroupName = "numeric(18,0)")]
        public long GrossValue0 { get; set; } = 0;
        [XmlElement(ElementName = "VatAmount0"), Display(GroupName = "numeric(18,0)")]
        public long VatAmount0 { get; set; } = 0;
        [XmlElement(ElementName = "GrossValue5"), Display(GroupName = "numeric(18,0)")]
        public long GrossValue5 { get; set; } = 0;
        [XmlElement(ElementName = "VatAmount5"), Display(GroupName = "numeric(18,0)")]
        public long VatAmount5 { get; set; } = 0;
        [XmlElement(ElementName = "GrossValue8"), Display(GroupName = "numeric(18,0)")]
        public long GrossValue8 { get; set; } = 0;
        [XmlElement(ElementName = "VatAmount8"), Display(GroupName = "numeric(18,0)")]
        public long VatAmount8 { get; set; } = 0;
        [XmlElement(ElementName = "GrossValue10"), Display(GroupName = "numeric(18,0)")]
        public long GrossValue10 { get; set; } = 0;
        [XmlElement(ElementName = "VatAmount10"), Display(GroupName = "numeric(18,0)")]
        public long VatAmount10 { get; set; } = 0;
        [XmlElement(ElementName = "ComBankNo"), Display(GroupName = "varchar(100)")]
        public string ComBankNo { get; set; } = "";
        [XmlElement(ElementName = "CusBankNo"), Display(GroupName = "varchar(100)")]
        public string CusBankNo { get; set; } = "";

        /// <summary>
        /// MDVQHNSach and CCCDan have neither XmlElement nor XmlIgnore, so XmlSerializer still
        /// writes them, using the property names as element names.
        /// </summary>
        [Display(GroupName = "varchar(7)")]
        public string MDVQHNSach { get; set; } = "";

        [Display(GroupName = "varchar(255)")]
        public string CCCDan { get; set; } = "";


        /// <summary>
        /// From pattern through ComTaxCode, every property except ArisingDate is XmlIgnore, kept on
        /// the object but not written to the XML.
        /// </summary>
        [XmlIgnore, Display(GroupName = "varchar(100)")]
        public string pattern { get; set; }
        [XmlIgnore, Display(GroupName = "varchar(100)")]
        public string serial { get; set; }
        [XmlIgnore, Display(GroupName = "varchar(100)")]
        public string sobl { get; set; }
        [XmlIgnore, Display(GroupName = "varchar(100)")]
        public string soct { get; set; }
        [XmlIgnore, Display(GroupName = "varchar(100)")]
        public string mabn { get; set; }
        [XmlIgnore, Display(GroupName = "varchar(100)")]
        public string makb { get; set; }
        [XmlIgnore, Display(GroupName = "timestamp without time zone")]
        public DateTime ngayct { get; set; }
        string m_ArisingDate = "";
        [XmlElement(ElementName = "ArisingDate"), Display(GroupName = "varchar(100)")]
        public string ArisingDate
        {
            get
            {
                // The getter formats ngayct with toStringChuan on every read, so ArisingDate in
                // the XML always follows ngayct.
                m_ArisingDate = ngayct.toStringChuan();
                return m_ArisingDate;
            }
            set
            {
                m_ArisingDate = value;
            }
        }
        [XmlIgnore, Display(GroupName = "varchar")]
        public string fileToBytes { get; set; }
        [XmlIgnore, Display(GroupName = "varchar(100)")]
        public string prefixFkey { get; set; }
        /// <summary>
        /// Thông tin Công ty hóa đơn sẽ xuất
        /// </summary>
        [XmlIgnore, Display(GroupName = "varchar(100)")]
        public string ComName { get; set; }

        [XmlIgnore, Display(GroupName = "varchar(100)")]
        public string ComAddress { get; set; }
        [XmlIgnore, Display(GroupName = "varchar(100)")]
        public string ComTaxCode { get; set; }
    }

    [XmlRoot(ElementName = "Inv")]
    public class Inv
    {
        /// <summary>
        /// m_Key starts empty rather than null, so a serialized Inv has a key element even before a
        /// key is set.
        /// </summary>
        string m_Key = "";
        /// <summary>
        /// The constructor creates the Invoice list so items can be added at once; each one is
        /// written as a repeated Invoice element beside key.
        /// </summary>
        public Inv()
        {
            Invoice = new List<Invoice>();
        }
        [XmlElement(ElementName = "key")]
        public string Key { get { return m_Key; } set { m_Key = value; } }
        [XmlElement(ElementName = "Invoice")]
        public List<Invoice> Invoice { get; set; }
    }
    [XmlRoot(ElementName = "Invoices")]
    public class Invoices
    {
        /// <summary>
        /// Invoices also starts with an empty Inv list; each Inv becomes its own Inv element under
        /// the Invoices root.
        /// </summary>
        public Invoices()
        {
            Inv = new List<Inv>();
        }
        [XmlElement(ElementName = "Inv")]
        public List<Inv> Inv { get; set; }

    }
    #endregion
    #region LICH SU
    /// <summary>
    /// historyweb has no XML attributes; each column is a timestamp or an unsized varchar, per its
    /// GroupName.
    /// </summary>
    [Category("hddt")]
    public class historyweb
    {
        [Display(GroupName = "timestamp without time zone")]
        public DateTime datesys { get; set; }
        [Display(GroupName = "varchar")]
        public string clientname { get; set; }
        [Display(GroupName = "varchar")]
        public string clientip { get; set; }
        [Display(GroupName = "varchar")]
        public string clientversion { get; set; }
        [Display(GroupName = "varchar")]
        public string clientapp { get; set; }
        [Display(GroupName = "varchar")]
        public string clientversionassembly { get; set; }
        [Display(GroupName = "varchar")]
        public string callmethod { get; set; }
        [Display(GroupName = "varchar")]
        public string callmethodvalue { get; set; }
        [Display(GroupName = "varchar")]
        public string callxml { get; set; }
        [Display(GroupName = "varchar")]
        public string callkq { get; set; }
    }
    #endregion
    #region HT
    public static class RuleHis
    {
        /// <summary>
        /// When pMaBN and pMaKB match by forceEqual, makb is left out so the value is not repeated.
        /// Example: mabn "BN1", makb "BN1", soct "CT7" and prefix "X" give "BN1CT7X"; with makb
        /// "KB2" the result is "BN1KB2CT7X".
        /// </summary>
        public static string CreateFKeyHavePrefix(string pMaBN, string pMaKB, string pSoCT, string prefixFkey)
        {
            // RemoveSpecialCharacters runs on the joined values before prefixFkey is appended, so
            // the prefix keeps all of its characters.
            if (pMaBN.forceEqual(pMaKB))
                return (pMaBN + pSoCT).RemoveSpecialCharacters() + prefixFkey;
            else
                return (pMaBN + pMaKB + pSoCT).RemoveSpecialCharacters() + prefixFkey;

        }
        /// <summary>
        /// Overload for a thuchi record: it checks the record and its three key fields before
        /// building the key, and takes the prefix from hddtprefixfkey.
        /// </summary>
        public static string CreateFKeyHavePrefix(current.thuchi thuchi)
        {
            // A null record, or an empty mabn, makb or soct, throws a plain Exception.
            // hddtprefixfkey is not checked; an empty or null prefix adds nothing to the key.
            if (thuchi.IsNull() || thuchi.mabn.IsEmpty() || thuchi.makb.IsEmpty() || thuchi.soct.IsEmpty())
                throw (new Exception("Chứng từ không hợp lệ. Giá trị bị rỗng.[soct,mabn,makb]"));
            return CreateFKeyHavePrefix(thuchi.mabn, thuchi.makb, thuchi.soct, thuchi.hddtprefixfkey);
        }
    }
    #endregion
}
