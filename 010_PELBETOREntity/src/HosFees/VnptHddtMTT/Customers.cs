/*
 * Wraps Customer items for XML. The constructor makes the list non-null, and XmlElement on the
 * list writes each item as a repeated Customer child of Customers, with no extra wrapper element.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace PELBETOR.Entity.HosFees.VnptHddtMTT
{
    [XmlRoot(ElementName = "Customers")]
    public class Customers
    {
        public Customers()
        {
            this.Customer = new List<Customer>();
        }

        [XmlElement(ElementName = "Customer")]
        public List<Customer> Customer { get; set; }
    }
}
