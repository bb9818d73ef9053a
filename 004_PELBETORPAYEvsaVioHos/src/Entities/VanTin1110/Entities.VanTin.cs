/*
 * Binds a MESSAGE root holding one RESPONSE made of plain string fields, and elements absent from
 * the XML deserialize as null. Its MTI and RESPONSECODE can be passed to
 * CodeResponse.GetDescriptionResponseCode, whose table has entries under 1110_00, 1110_01 and
 * 1110_03.
 */
using System.Xml.Serialization;

namespace PELBETOR.PAY.EvsaVio.Hos.Entities.VanTin1110
{
    [XmlRoot(ElementName = "RESPONSE")]
    public class RESPONSE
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
        [XmlElement(ElementName = "QUERYTRANID")]
        public string QUERYTRANID { get; set; }
        [XmlElement(ElementName = "BANK_TRX_ID")]
        public string BANK_TRX_ID { get; set; }
        /// <summary>
        /// Kept as text, so the amount is neither parsed nor checked when read.
        /// </summary>
        [XmlElement(ElementName = "AMOUNT")]
        public string AMOUNT { get; set; }
        [XmlElement(ElementName = "RESPONSECODE")]
        public string RESPONSECODE { get; set; }
        [XmlElement(ElementName = "ADDINFO")]
        public string ADDINFO { get; set; }
    }

    [XmlRoot(ElementName = "MESSAGE")]
    public class MESSAGE
    {
        [XmlElement(ElementName = "RESPONSE")]
        public RESPONSE RESPONSE { get; set; }
    }
}
