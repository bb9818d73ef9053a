/*
 * Groups one detailed treatment record: a single xml1 entry plus lists of xml2 to xml5 entries,
 * each null until assigned.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.HosBHXH.ECheckTheBHYT2018
{
    public class HoSoKCBChiTiet2018
    {

        public Xml19324 xml1 { get; set; }
        public IList<Xml29324> dsXml2 { get; set; }
        public IList<Xml39324> dsXml3 { get; set; }
        public IList<Xml49324> dsXml4 { get; set; }
        public IList<Xml59324> dsXml5 { get; set; } 
    }
}
