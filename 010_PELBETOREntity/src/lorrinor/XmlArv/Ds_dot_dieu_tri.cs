/*
 * Holds a list of Dot_dieu_tri that XmlSerializer writes as repeated dot_dieu_tri elements, with
 * no extra wrapper element for the list itself.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace PELBETOR.Entity.Lorrinor.XmlArv
{
    [XmlRoot(ElementName = "ds_dot_dieu_tri")]
    public class Ds_dot_dieu_tri
    {
        [XmlElement(ElementName = "dot_dieu_tri")]
        public List<Dot_dieu_tri> Dot_dieu_tri { get; set; }
    }
}
