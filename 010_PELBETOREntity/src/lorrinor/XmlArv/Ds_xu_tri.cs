/*
 * Wraps Xu_tri rows, each written directly as an xu_tri element with no inner wrapper.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace PELBETOR.Entity.Lorrinor.XmlArv
{
    [XmlRoot(ElementName = "ds_xu_tri")]
    public class Ds_xu_tri
    {
        [XmlElement(ElementName = "xu_tri")]
        public List<Xu_tri> Xu_tri { get; set; }
    }
}
