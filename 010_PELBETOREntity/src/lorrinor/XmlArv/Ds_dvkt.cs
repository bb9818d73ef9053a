/*
 * Wraps a list of Dvkt rows, written as repeated dvkt elements without a wrapper.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace PELBETOR.Entity.Lorrinor.XmlArv
{
    [XmlRoot(ElementName = "ds_dvkt")]
    public class Ds_dvkt
    {
        [XmlElement(ElementName = "dvkt")]
        public List<Dvkt> Dvkt { get; set; }
    }
}
