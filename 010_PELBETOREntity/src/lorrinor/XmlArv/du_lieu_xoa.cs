/*
 * Groups six deletion sections, each a list of code strings written as repeated key elements under
 * its own ds_ma_ element. Goi_du_lieu_kcb_sync creates all six with empty lists, and a section set
 * to null is dropped from the output.
 */
using System.Xml.Serialization;

namespace PELBETOR.Entity.Lorrinor.XmlArv
{
    [XmlRoot(ElementName = "du_lieu_xoa")]
    public class Du_lieu_xoa
    {
        [XmlElement(ElementName = "ds_ma_bn")]
        public Ds_ma_bn Ds_ma_bn { get; set; }
        [XmlElement(ElementName = "ds_ma_ba_arv")]
        public Ds_ma_ba_arv Ds_ma_ba_arv { get; set; }
        [XmlElement(ElementName = "ds_ma_dot_dieu_tri")]
        public Ds_ma_dot_dieu_tri Ds_ma_dot_dieu_tri { get; set; }
        [XmlElement(ElementName = "ds_ma_xu_tri")]
        public Ds_ma_xu_tri Ds_ma_xu_tri { get; set; }
        [XmlElement(ElementName = "ds_ma_tien_su_benh_gd")]
        public Ds_ma_tien_su_benh_gd Ds_ma_tien_su_benh_gd { get; set; }
        [XmlElement(ElementName = "ds_ma_lk")]
        public Ds_ma_lk Ds_ma_lk { get; set; }
    }
}
