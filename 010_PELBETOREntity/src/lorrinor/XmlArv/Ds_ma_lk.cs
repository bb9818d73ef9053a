/*
 * Carries ma_lk codes, and XmlSerializer writes each string as a separate key element.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace PELBETOR.Entity.Lorrinor.XmlArv
{
    [XmlRoot(ElementName = "ds_ma_lk")]
    public class Ds_ma_lk
    {
        [XmlElement(ElementName = "key")]
        public List<string> Ma_lk { get; set; }
    }
}
