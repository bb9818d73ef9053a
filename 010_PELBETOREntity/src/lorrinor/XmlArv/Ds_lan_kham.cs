/*
 * Wraps the visit list: each Lan_kham is written as a repeated lan_kham element directly inside
 * ds_lan_kham.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace PELBETOR.Entity.Lorrinor.XmlArv
{
    [XmlRoot(ElementName = "ds_lan_kham")]
    public class Ds_lan_kham
    {
        public Ds_lan_kham() { }
        [XmlElement(ElementName = "lan_kham")]
        public List<Lan_kham> Lan_kham { get; set; }
        
    }
}
