/*
 * Holds Tien_su_benh_gd entries that XmlSerializer writes as repeated tien_su_benh_gd elements,
 * with no wrapper element for the list itself.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace PELBETOR.Entity.Lorrinor.XmlArv
{
    [XmlRoot(ElementName = "ds_tien_su_benh_gd")]
    public class Ds_tien_su_benh_gd
    {
        [XmlElement(ElementName = "tien_su_benh_gd")]
        public List<Tien_su_benh_gd> Tien_su_benh_gd { get; set; }
    }
}
