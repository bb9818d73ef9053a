/*
 * One XML Inv node: Key serializes as a lowercase key element, and each Invoice in the list, which
 * the constructor creates empty, becomes a repeated Invoice child with no wrapper.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace PELBETOR.Entity.HosFees.VnptHddtMTT
{
    [XmlRoot(ElementName = "Inv")]
    public class Inv
    {
        public Inv()
        {
            this.Invoice = new List<Invoice>();
        }

        private string m_Key = "";

        [XmlElement(ElementName = "key")]
        public string Key
        {
            get
            {
                return m_Key;
            }
            set { m_Key = value; }
        }

        [XmlElement(ElementName = "Invoice")]
        public List<Invoice> Invoice { get; set; }
    }
}
