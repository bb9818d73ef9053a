/*
 * Carries tien_su_benh_gd ids as repeated key elements, even though the property is named Id.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace PELBETOR.Entity.Lorrinor.XmlArv
{
    [XmlRoot(ElementName = "ds_ma_tien_su_benh_gd")]
    public class Ds_ma_tien_su_benh_gd
    {
        [XmlElement(ElementName = "key")]
        public List<string> Id { get; set; }
    }
}
