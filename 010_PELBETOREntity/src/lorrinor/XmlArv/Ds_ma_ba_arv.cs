/*
 * Carries ma_ba_arv codes, which XmlSerializer writes as repeated key elements, one per string.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace PELBETOR.Entity.Lorrinor.XmlArv
{
    [XmlRoot(ElementName = "ds_ma_ba_arv")]
    public class Ds_ma_ba_arv
    {
        [XmlElement(ElementName = "key")]
        public List<string> Ma_ba_arv { get; set; }
    }
}
