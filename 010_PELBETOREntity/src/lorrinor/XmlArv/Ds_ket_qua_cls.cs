/*
 * Wraps Ket_qua_cls rows; XmlElement on the list writes each directly as a ket_qua_cls element.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace PELBETOR.Entity.Lorrinor.XmlArv
{
    [XmlRoot(ElementName = "ds_ket_qua_cls")]
    public class Ds_ket_qua_cls
    {
        [XmlElement(ElementName = "ket_qua_cls")]
        public List<Ket_qua_cls> Ket_qua_cls { get; set; }
    }
}
