/*
 * Carries ma_dot_dieu_tri codes, and each string becomes one key element when serialized.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace PELBETOR.Entity.Lorrinor.XmlArv
{
    [XmlRoot(ElementName = "ds_ma_dot_dieu_tri")]
    public class Ds_ma_dot_dieu_tri
    {
        [XmlElement(ElementName = "key")]
        public List<string> Ma_dot_dieu_tri { get; set; }
    }
}
