/*
 * Wraps the patient list: each Benh_nhan is written as a repeated benh_nhan element directly
 * inside ds_benh_nhan.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace PELBETOR.Entity.Lorrinor.XmlArv
{
    [XmlRoot(ElementName = "ds_benh_nhan")]
    public class Ds_benh_nhan
    {
        public Ds_benh_nhan()
        {
        }
        [XmlElement(ElementName = "benh_nhan")]
        public List<Benh_nhan> Benh_nhan { get; set; }
    }
}
