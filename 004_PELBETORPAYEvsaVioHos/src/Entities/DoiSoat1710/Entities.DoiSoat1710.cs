/*
 * Describes a nested XML message: MESSAGE holds a REQUEST, which holds one HEADER and one DATA
 * element, and DATA carries the ITEM rows. XmlSerializer walks this tree from the top, so
 * deserializing a MESSAGE root fills all four levels in one call, and absent elements are left
 * null. This header carries TRANSACTIONID where the DoiSoat1700 header carries RECONCILEID. The
 * ITEM fields match that namespace's ITEM field for field.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace PELBETOR.PAY.EvsaVio.Hos.Entities.DoiSoat1710
{
    [XmlRoot(ElementName = "HEADER")]
    public class HEADER
    {
        [XmlElement(ElementName = "MTI")]
        public string MTI { get; set; }
        [XmlElement(ElementName = "PROVIDERID")]
        public string PROVIDERID { get; set; }
        [XmlElement(ElementName = "TRANSACTIONID")]
        public string TRANSACTIONID { get; set; }
        /// <summary>
        /// TOTAL_ROWS is only text, and nothing here checks it against the number of ITEM entries
        /// in DATA.
        /// </summary>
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

    [XmlRoot(ElementName = "DATA")]
    public class DATA
    {
        /// <summary>
        /// Because XmlElement is placed on the list, each row is a repeated ITEM child directly
        /// under DATA with no wrapping array element, so three rows read as three sibling ITEM
        /// elements.
        /// </summary>
        [XmlElement(ElementName = "ITEM")]
        public List<ITEM> ITEM { get; set; }
    }

    [XmlRoot(ElementName = "REQUEST")]
    public class REQUEST
    {
        [XmlElement(ElementName = "HEADER")]
        public HEADER HEADER { get; set; }
        [XmlElement(ElementName = "DATA")]
        public DATA DATA { get; set; }
    }

    [XmlRoot(ElementName = "MESSAGE")]
    public class MESSAGE
    {
        [XmlElement(ElementName = "REQUEST")]
        public REQUEST REQUEST { get; set; }
    }
}
