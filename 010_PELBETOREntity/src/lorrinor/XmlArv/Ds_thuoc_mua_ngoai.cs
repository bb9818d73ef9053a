/*
 * Declares the "ds_thuoc_mua_ngoai" XML root, writing each Thuoc_mua_ngoai in the list as a
 * repeated "thuoc_mua_ngoai" element.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using PELBETOR.Common;

namespace PELBETOR.Entity.Lorrinor.XmlArv
{
    [XmlRoot(ElementName = "ds_thuoc_mua_ngoai")]
    public class Ds_thuoc_mua_ngoai
    {
        [XmlElement(ElementName = "thuoc_mua_ngoai")]
        public List<Thuoc_mua_ngoai> Thuoc_mua_ngoai { get; set; }
    }
}
