/*
 * Top-level XML container: the constructor makes the Inv list non-null, and each entry is written
 * as a repeated Inv child of Invoices.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace PELBETOR.Entity.HosFees.VnptHddtMTT
{
    [XmlRoot(ElementName = "Invoices")]
    public class Invoices
    {
        public Invoices()
        {
            this.Inv = new List<Inv>();
        }

        [XmlElement(ElementName = "Inv")]
        public List<Inv> Inv { get; set; }
    }
}
