/*
 * Maps the MESSAGE root element, which wraps a single REQUEST element.
 */
using System.Xml.Serialization;

namespace PELBETOR.PAY.EvsaVio.Hos.Entities.DoiSoat1700
{
    [XmlRoot(ElementName = "MESSAGE")]
    public class MESSAGE
    {
        [XmlElement(ElementName = "REQUEST")]
        public REQUEST REQUEST { get; set; }
    }
}
