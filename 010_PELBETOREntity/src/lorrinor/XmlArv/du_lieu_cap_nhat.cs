/*
 * Groups six update sections, each a wrapper whose list items become repeated child elements.
 * Goi_du_lieu_kcb_sync creates every section, so each one is written even when its list is empty,
 * while a section set to null is left out.
 */
using System.Xml.Serialization;

namespace PELBETOR.Entity.Lorrinor.XmlArv
{
    [XmlRoot(ElementName = "du_lieu_cap_nhat")]
    public class Du_lieu_cap_nhat
    {
        [XmlElement(ElementName = "ds_benh_nhan")]
        public Ds_benh_nhan Ds_benh_nhan { get; set; }
        [XmlElement(ElementName = "ds_benh_an")]
        public Ds_benh_an Ds_benh_an { get; set; }
        [XmlElement(ElementName = "ds_dot_dieu_tri")]
        public Ds_dot_dieu_tri Ds_dot_dieu_tri { get; set; }
        [XmlElement(ElementName = "ds_xu_tri")]
        public Ds_xu_tri Ds_xu_tri { get; set; }
        [XmlElement(ElementName = "ds_tien_su_benh_gd")]
        public Ds_tien_su_benh_gd Ds_tien_su_benh_gd { get; set; }
        [XmlElement(ElementName = "ds_lan_kham")]
        public Ds_lan_kham Ds_lan_kham { get; set; }
    }
}
