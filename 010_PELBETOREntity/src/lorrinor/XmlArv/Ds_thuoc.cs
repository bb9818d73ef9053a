/*
 * Declares the "ds_thuoc" XML root, writing each Thuoc in the list as a repeated "thuoc" element.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace PELBETOR.Entity.Lorrinor.XmlArv
{
    [XmlRoot(ElementName = "ds_thuoc")]
    public class Ds_thuoc
    {
        [XmlElement(ElementName = "thuoc")]
        public List<Thuoc> Thuoc { get; set; }
    }
}
