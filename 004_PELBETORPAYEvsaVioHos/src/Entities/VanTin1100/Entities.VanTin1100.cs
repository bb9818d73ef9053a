/*
 * Binds a MESSAGE root holding one REQUEST whose string fields map to same-named elements, so the
 * XML reads MESSAGE, then REQUEST, then one child per field. QUERYTRANID is an element separate
 * from TRANSACTIONID, and nothing here links the two or fills either one.
 */
using System.Xml.Serialization;

namespace PELBETOR.PAY.EvsaVio.Hos.Entities.VanTin1100
{
    [XmlRoot(ElementName = "REQUEST")]
    public class REQUEST
    {
        [XmlElement(ElementName = "MTI")]
        public string MTI { get; set; }
        [XmlElement(ElementName = "BILLID")]
        public string BILLID { get; set; }
        [XmlElement(ElementName = "TRANSACTIONID")]
        public string TRANSACTIONID { get; set; }
        [XmlElement(ElementName = "PROVIDERID")]
        public string PROVIDERID { get; set; }
        [XmlElement(ElementName = "HOSPITALID")]
        public string HOSPITALID { get; set; }
        [XmlElement(ElementName = "CURRENCY")]
        public string CURRENCY { get; set; }
        [XmlElement(ElementName = "QUERYTRANID")]
        public string QUERYTRANID { get; set; }
        [XmlElement(ElementName = "REQUESTTIME")]
        public string REQUESTTIME { get; set; }
    }

    [XmlRoot(ElementName = "MESSAGE")]
    public class MESSAGE
    {
        [XmlElement(ElementName = "REQUEST")]
        public REQUEST REQUEST { get; set; }
    }
}
