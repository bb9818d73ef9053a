/*
 * Wraps Product lines for XML as repeated Product children. Unlike the other wrappers it has no
 * constructor, so the list is null until assigned.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace PELBETOR.Entity.HosFees.VnptHddtMTT
{
    [XmlRoot(ElementName = "Products")]
    public class Products
    {
        [XmlElement(ElementName = "Product")]
        public List<Product> Product { get; set; }
    }
}
