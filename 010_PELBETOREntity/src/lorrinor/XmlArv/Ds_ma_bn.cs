/*
 * Carries ma_bn codes, and XmlSerializer writes each string as its own key element.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace PELBETOR.Entity.Lorrinor.XmlArv
{
    [XmlRoot(ElementName = "ds_ma_bn")]
    public class Ds_ma_bn
    {
        [XmlElement(ElementName = "key")]
        public List<string> Ma_bn { get; set; }
    }
}
