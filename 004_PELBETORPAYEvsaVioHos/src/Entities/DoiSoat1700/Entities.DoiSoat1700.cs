/*
 * Defines two XML-bound records, a HEADER and an ITEM, whose properties map to same-named elements
 * through XmlSerializer attributes. Every field is a string, so counts, amounts and times such as
 * TOTAL_ROWS, AMOUNT and REQUESTTIME pass through serialization as raw text, and any numeric or
 * date parsing is left to the caller. Neither class refers to the other, so how headers and items
 * are combined into one message is decided outside these types.
 */
using System.Xml.Serialization;

namespace PELBETOR.PAY.EvsaVio.Hos.Entities.DoiSoat1700
{
    [XmlRoot(ElementName = "HEADER")]
    public class HEADER
    {
        [XmlElement(ElementName = "MTI")]
        public string MTI { get; set; }
        [XmlElement(ElementName = "PROVIDERID")]
        public string PROVIDERID { get; set; }
        [XmlElement(ElementName = "RECONCILEID")]
        public string RECONCILEID { get; set; }
        [XmlElement(ElementName = "TOTAL_ROWS")]
        public string TOTAL_ROWS { get; set; }
        [XmlElement(ElementName = "FROM_TIME")]
        public string FROM_TIME { get; set; }
        [XmlElement(ElementName = "TO_TIME")]
        public string TO_TIME { get; set; }
        [XmlElement(ElementName = "CREATE_TIME")]
        public string CREATE_TIME { get; set; }
        [XmlElement(ElementName = "USERNAME")]
        public string USERNAME { get; set; }
        [XmlElement(ElementName = "CLIENTIP")]
        public string CLIENTIP { get; set; }
        [XmlElement(ElementName = "ADDITION")]
        public string ADDITION { get; set; }
    }

    [XmlRoot(ElementName = "ITEM")]
    public class ITEM
    {
        [XmlElement(ElementName = "HOSPITALID")]
        public string HOSPITALID { get; set; }
        [XmlElement(ElementName = "TRANSACTIONID")]
        public string TRANSACTIONID { get; set; }
        [XmlElement(ElementName = "REFUNDTRANID")]
        public string REFUNDTRANID { get; set; }
        [XmlElement(ElementName = "PAN")]
        public string PAN { get; set; }
        [XmlElement(ElementName = "CURRENCY")]
        public string CURRENCY { get; set; }
        /// <summary>
        /// Kept as text rather than a number, so XmlSerializer accepts any content here and writes
        /// the value back exactly as it was read.
        /// </summary>
        [XmlElement(ElementName = "AMOUNT")]
        public string AMOUNT { get; set; }
        [XmlElement(ElementName = "REQUESTTIME")]
        public string REQUESTTIME { get; set; }
        [XmlElement(ElementName = "BANK_TRX_ID")]
        public string BANK_TRX_ID { get; set; }
        [XmlElement(ElementName = "RCRECONCILE")]
        public string RCRECONCILE { get; set; }
        [XmlElement(ElementName = "ADDINFO")]
        public string ADDINFO { get; set; }
    }

   

   
}
