/*
 * Maps the DATA element, which holds ITEM records.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace PELBETOR.PAY.EvsaVio.Hos.Entities.DoiSoat1700
{
    [XmlRoot(ElementName = "DATA")]
    public class DATA
    {
        /// <summary>
        /// Because the attribute sits on a list, each repeated ITEM child becomes one list entry,
        /// with no wrapping element.
        /// </summary>
        [XmlElement(ElementName = "ITEM")]
        public List<ITEM> ITEM { get; set; }
    }
}
