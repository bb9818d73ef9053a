/*
 * Describes one invoice for XML serialization under an Invoice root, with nested Products, amount
 * fields, VAT-bucket fields and column-type text in each Display GroupName. Properties marked
 * XmlIgnore stay on the object but are left out of the XML. ngayct is one of them, yet it still
 * reaches the XML because ArisingDate is computed from it on every read. Properties with no Xml
 * attribute, such as CCCDan or ComName, are still public read-write and so serialize under their
 * own property names.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;
using PELBETOR.Common;

namespace PELBETOR.Entity.HosFees.VnptHddtMTT
{
    [Category("hddt")]
    [XmlRoot(ElementName = "Invoice")]
    public class Invoice
    {
        [Display(GroupName = "varchar(100)")]
        [XmlElement(ElementName = "CusCode")]
        public string CusCode { get; set; } = "";

        [Display(GroupName = "varchar(100)")]
        [XmlElement(ElementName = "CusName")]
        public string CusName { get; set; } = "";

        [Display(GroupName = "varchar(200)")]
        [XmlElement(ElementName = "CusAddress")]
        public string CusAddress { get; set; } = "";

        [Display(GroupName = "varchar(200)")]
        [XmlElement(ElementName = "Buyer")]
        public string Buyer { get; set; } = "";

        [Display(GroupName = "varchar(100)")]
        [XmlElement(ElementName = "CusPhone")]
        public string CusPhone { get; set; } = "";

        [Display(GroupName = "varchar(100)")]
        [XmlElement(ElementName = "CusTaxCode")]
        public string CusTaxCode { get; set; } = "";

        [Display(GroupName = "varchar(100)")]
        [XmlElement(ElementName = "PaymentMethod")]
        public string PaymentMethod { get; set; } = "";

        [Display(GroupName = "varchar(100)")]
        [XmlElement(ElementName = "KindOfService")]
        public string KindOfService { get; set; } = "";

        /// <summary>
        /// This property has no setter: it always returns PaymentMethod passed through toVString,
        /// so change PaymentMethod to change it.
        /// </summary>
        [Display(GroupName = "varchar(100)")]
        [XmlElement(ElementName = "Kind_of_Payment")]
        public string Kind_of_Payment
        {
            get
            {
                return PaymentMethod.toVString();
            }
        }

        /// <summary>
        /// Products has no initializer, so it is null until assigned, and XmlSerializer leaves out
        /// a null element.
        /// </summary>
        [XmlElement(ElementName = "Products")]
        public Products Products { get; set; }

        [Display(GroupName = "numeric(20,6)")]
        [XmlElement(ElementName = "Total")]
        public decimal Total { get; set; }

        [Display(GroupName = "numeric(20,6)")]
        [XmlElement(ElementName = "DiscountAmount")]
        public decimal DiscountAmount { get; set; }

        /// <summary>
        /// VATRate is an int even though its GroupName says numeric(20,6), so it cannot hold a
        /// fractional rate.
        /// </summary>
        [Display(GroupName = "numeric(20,6)")]
        [XmlElement(ElementName = "VATRate")]
        public int VATRate { get; set; } = 0;

        [Display(GroupName = "numeric(20,6)")]
        [XmlElement(ElementName = "VATAmount")]
        public decimal VATAmount { get; set; }

        [Display(GroupName = "varchar(1000)")]
        [XmlElement(ElementName = "AmountInWords")]
        public string AmountInWords { get; set; } = "";

        [Display(GroupName = "numeric(20,6)")]
        [XmlElement(ElementName = "Amount")]
        public decimal Amount { get; set; }

        [Display(GroupName = "varchar")]
        [XmlElement(ElementName = "Extra")]
        public string Extra { get; set; } = "";

        private string m_ArisingDate = "";

        /// <summary>
        /// The getter overwrites m_ArisingDate from ngayct.toStringChuan() on every read, so a
        /// value given to the setter is lost at the next read, including during serialization. Set
        /// ngayct to control this element.
        /// </summary>
        [Display(GroupName = "varchar(100)")]
        [XmlElement(ElementName = "ArisingDate")]
        public string ArisingDate
        {
            get { m_ArisingDate = ngayct.toStringChuan(); return m_ArisingDate; }
            set { m_ArisingDate = value; }
        }

        /// <summary>
        /// Defaults to 1, so every invoice carries PaymentStatus 1 unless a caller sets another
        /// value.
        /// </summary>
        [Display(GroupName = "numeric(20,6)")]
        [XmlElement(ElementName = "PaymentStatus")]
        public decimal PaymentStatus { get; set; } = 1;

        [Display(GroupName = "varchar(100)")]
        [XmlElement(ElementName = "ResourceCode")]
        public string ResourceCode { get; set; } = "";

        /// <summary>
        /// GrossValue and the pairs suffixed 0, 5, 8 and 10 are long, so decimal totals need an
        /// explicit cast, which truncates toward zero: (long)1234.9m is 1234. Pairs left unset
        /// still serialize as 0.
        /// </summary>
        [Display(GroupName = "numeric(18,0)")]
        [XmlElement(ElementName = "GrossValue")]
        public long GrossValue { get; set; } = 0;

        [Display(GroupName = "numeric(18,0)")]
        [XmlElement(ElementName = "GrossValue0")]
        public long GrossValue0 { get; set; } = 0;

        [Display(GroupName = "numeric(18,0)")]
        [XmlElement(ElementName = "VatAmount0")]
        public long VatAmount0 { get; set; } = 0;

        [Display(GroupName = "numeric(18,0)")]
        [XmlElement(ElementName = "GrossValue5")]
        public long GrossValue5 { get; set; } = 0;

        [Display(GroupName = "numeric(18,0)")]
        [XmlElement(ElementName = "VatAmount5")]
        public long VatAmount5 { get; set; } = 0;

        [Display(GroupName = "numeric(18,0)")]
        [XmlElement(ElementName = "GrossValue8")]
        public long GrossValue8 { get; set; } = 0;

        [Display(GroupName = "numeric(18,0)")]
        [XmlElement(ElementName = "VatAmount8")]
        public long VatAmount8 { get; set; } = 0;

        [Display(GroupName = "numeric(18,0)")]
        [XmlElement(ElementName = "GrossValue10")]
        public long GrossValue10 { get; set; } = 0;

        [Display(GroupName = "numeric(18,0)")]
        [XmlElement(ElementName = "VatAmount10")]
        public long VatAmount10 { get; set; } = 0;

        [Display(GroupName = "varchar(100)")]
        [XmlElement(ElementName = "ComBankNo")]
        public string ComBankNo { get; set; } = "";

        [Display(GroupName = "varchar(100)")]
        [XmlElement(ElementName = "CusBankNo")]
        public string CusBankNo { get; set; } = "";

        /// <summary>
        /// MDVQHNSach and CCCDan have no Xml attribute, so XmlSerializer writes them as elements
        /// named after the properties. The varchar(7) length is not checked here.
        /// </summary>
        [Display(GroupName = "varchar(7)")]
        public string MDVQHNSach { get; set; } = "";

        [Display(GroupName = "varchar(255)")]
        public string CCCDan { get; set; } = "";

        /// <summary>
        /// The XmlIgnore fields from pattern through prefixFkey travel with the object for callers
        /// but never appear in the XML.
        /// </summary>
        [Display(GroupName = "varchar(100)")]
        [XmlIgnore]
        public string pattern { get; set; }

        [Display(GroupName = "varchar(100)")]
        [XmlIgnore]
        public string serial { get; set; }

        [Display(GroupName = "varchar(100)")]
        [XmlIgnore]
        public string sobl { get; set; }

        [Display(GroupName = "varchar(100)")]
        [XmlIgnore]
        public string soct { get; set; }

        [Display(GroupName = "varchar(100)")]
        [XmlIgnore]
        public string mabn { get; set; }

        [Display(GroupName = "varchar(100)")]
        [XmlIgnore]
        public string makb { get; set; }

        /// <summary>
        /// ngayct is DateTime.MinValue when unset, and that value then flows into ArisingDate.
        /// </summary>
        [Display(GroupName = "timestamp without time zone")]
        [XmlIgnore]
        public DateTime ngayct { get; set; }

        [Display(GroupName = "varchar")]
        [XmlIgnore]
        public string fileToBytes { get; set; }

        [Display(GroupName = "varchar(100)")]
        [XmlIgnore]
        public string prefixFkey { get; set; }

        /// <summary>
        /// ComName, ComAddress and ComTaxCode also have no Xml attributes and start as null, so
        /// XmlSerializer leaves them out until they are given a value.
        /// </summary>
        [Display(GroupName = "varchar(100)")]
        public string ComName { get; set; }

        [Display(GroupName = "varchar(100)")]
        public string ComAddress { get; set; }

        [Display(GroupName = "varchar(100)")]
        public string ComTaxCode { get; set; }
    }
}
