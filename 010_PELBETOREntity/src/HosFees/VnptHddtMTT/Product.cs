/*
 * Describes one invoice line for XML under a Product root. Quantity, price, Amount and Total are
 * separate stored values, and the XmlIgnore fields travel with the object without being
 * serialized.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;

namespace PELBETOR.Entity.HosFees.VnptHddtMTT
{
    [Category("hddt")]
    [XmlRoot(ElementName = "Product")]
    public class Product
    {
        /// <summary>
        /// ProdName and ProdUnit have no initializer, so an unset one is null and XmlSerializer
        /// leaves out its element.
        /// </summary>
        [Display(GroupName = "varchar(255)")]
        [XmlElement(ElementName = "ProdName")]
        public string ProdName { get; set; }

        [Display(GroupName = "varchar(100)")]
        [XmlElement(ElementName = "ProdUnit")]
        public string ProdUnit { get; set; }

        /// <summary>
        /// Nothing here computes Amount or Total: with ProdQuantity 2 and ProdPrice 50, Amount
        /// stays 0 until a caller assigns 100.
        /// </summary>
        [Display(GroupName = "numeric(20,6)")]
        [XmlElement(ElementName = "ProdQuantity")]
        public decimal ProdQuantity { get; set; }

        [Display(GroupName = "numeric(20,6)")]
        [XmlElement(ElementName = "ProdPrice")]
        public decimal ProdPrice { get; set; }

        /// <summary>
        /// thành tiền
        /// </summary>
        [Display(GroupName = "numeric(20,6)")]
        [XmlElement(ElementName = "Amount")]
        public decimal Amount { get; set; }

        /// <summary>
        /// sobl, soct, mabn, makb and ngayct are marked XmlIgnore, so they stay on the object only.
        /// </summary>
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

        [Display(GroupName = "timestamp without time zone")]
        [XmlIgnore]
        public DateTime ngayct { get; set; }

        [Display(GroupName = "numeric(20,6)")]
        [XmlElement(ElementName = "Total")]
        public decimal Total { get; set; }
    }
}
