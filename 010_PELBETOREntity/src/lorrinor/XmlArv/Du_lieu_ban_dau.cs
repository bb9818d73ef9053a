/*
 * This intermediate du_lieu_ban_dau element has the ds_benh_nhan patient list as its only child.
 */
using System.Xml.Serialization;

namespace PELBETOR.Entity.Lorrinor.XmlArv
{
    [XmlRoot(ElementName = "du_lieu_ban_dau")]
    public class Du_lieu_ban_dau
    {
        public Du_lieu_ban_dau() { }
        [XmlElement(ElementName = "ds_benh_nhan")]
        public Ds_benh_nhan Ds_benh_nhan { get; set; }
    }
}
