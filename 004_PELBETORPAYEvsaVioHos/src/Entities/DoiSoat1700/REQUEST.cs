/*
 * Maps the REQUEST element, which pairs a HEADER element with the DATA element of ITEM records.
 */
using System.Xml.Serialization;

namespace PELBETOR.PAY.EvsaVio.Hos.Entities.DoiSoat1700
{
    [XmlRoot(ElementName = "REQUEST")]
    public class REQUEST
    {
        [XmlElement(ElementName = "HEADER")]
        public HEADER HEADER { get; set; }
        [XmlElement(ElementName = "DATA")]
        public DATA DATA { get; set; }
    }
}
