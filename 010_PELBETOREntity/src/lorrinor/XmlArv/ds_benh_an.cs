/*
 * Holds Benh_an records that XmlSerializer writes as repeated benh_an elements directly under
 * ds_benh_an.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace PELBETOR.Entity.Lorrinor.XmlArv
{
    [XmlRoot(ElementName = "ds_benh_an")]
    public class Ds_benh_an
    {
        [XmlElement(ElementName = "benh_an")]
        public List<Benh_an> Benh_an { get; set; }
    }
}
