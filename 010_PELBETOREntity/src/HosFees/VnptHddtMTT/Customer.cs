/*
 * Describes one customer for XML serialization, with each property mapped to a child element of
 * the same name under a Customer root. Strings start empty rather than null, so XmlSerializer
 * writes an empty element instead of leaving it out. Email starts with a fixed non-empty value.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;

namespace PELBETOR.Entity.HosFees.VnptHddtMTT
{
    [Category("hddt")]
    [XmlRoot(ElementName = "Customer")]
    public class Customer
    {
        /// <summary>
        /// GroupName holds column-type text such as numeric(20,6) or varchar(100) rather than a
        /// display group. The lengths are not enforced here, so an over-long Name still serializes
        /// unchanged.
        /// </summary>
        [Display(GroupName = "numeric(20,6)")]
        [XmlElement(ElementName = "CusType")]
        public decimal CusType { get; set; }

        [Display(GroupName = "varchar(100)")]
        [XmlElement(ElementName = "Name")]
        public string Name { get; set; } = "";

        [Display(GroupName = "varchar(100)")]
        [XmlElement(ElementName = "Code")]
        public string Code { get; set; } = "";

        [Display(GroupName = "varchar(100)")]
        [XmlElement(ElementName = "TaxCode")]
        public string TaxCode { get; set; } = "";

        [Display(GroupName = "varchar(200)")]
        [XmlElement(ElementName = "Address")]
        public string Address { get; set; } = "";

        [Display(GroupName = "varchar(100)")]
        [XmlElement(ElementName = "BankAccountName")]
        public string BankAccountName { get; set; } = "";

        [Display(GroupName = "varchar(100)")]
        [XmlElement(ElementName = "BankName")]
        public string BankName { get; set; } = "";

        [Display(GroupName = "varchar(100)")]
        [XmlElement(ElementName = "BankNumber")]
        public string BankNumber { get; set; } = "";

        /// <summary>
        /// An Email that is never assigned keeps this default, and the default is what gets
        /// serialized.
        /// </summary>
        [Display(GroupName = "varchar(100)")]
        [XmlElement(ElementName = "Email")]
        public string Email { get; set; } = "patient@hospital.example";

        [Display(GroupName = "varchar(100)")]
        [XmlElement(ElementName = "Fax")]
        public string Fax { get; set; } = "";

        [Display(GroupName = "varchar(100)")]
        [XmlElement(ElementName = "Phone")]
        public string Phone { get; set; } = "";

        [Display(GroupName = "varchar(100)")]
        [XmlElement(ElementName = "ContactPerson")]
        public string ContactPerson { get; set; } = "";

        [Display(GroupName = "varchar(100)")]
        [XmlElement(ElementName = "RepresentPerson")]
        public string RepresentPerson { get; set; } = "";
    }
}
