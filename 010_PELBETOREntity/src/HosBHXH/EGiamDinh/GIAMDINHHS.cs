/*
 * Models an inspection submission as XML. It holds a unit code, a dossier block with a date, a
 * count and one HOSO containing repeated FILEHOSO entries, and a unit signature string. Each
 * FILEHOSO pairs a type tag with base64 text. XML1 walks that nested path, picks the entry tagged
 * XML1, decodes its content and deserializes it as a QD130 TONG_HOP.
 */
#region Using Directives
using PELBETOR.Common;
using PELBETOR.Entity.HosBHXH.QD130;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Linq;
#endregion
namespace PELBETOR.Entity.HosBHXH.EGiamDinh
{
    [XmlRootAttribute(ElementName = "THONGTINDONVI")]
    public class THONGTINDONVI
    {
        [XmlElementAttribute(ElementName = "MACSKCB")]
        public string MACSKCB { get; set; }
    }

    [XmlRootAttribute(ElementName = "FILEHOSO")]
    public class FILEHOSO
    {
        [XmlElementAttribute(ElementName = "LOAIHOSO")]
        public string LOAIHOSO { get; set; }
        [XmlElementAttribute(ElementName = "NOIDUNGFILE")]
        public string NOIDUNGFILE { get; set; }
    }

    [XmlRootAttribute(ElementName = "HOSO")]
    public class HOSO
    {
        /// <summary>
        /// XmlElement on a List makes XmlSerializer read and write one FILEHOSO element per item
        /// directly under HOSO, with no wrapper element around them.
        /// </summary>
        [XmlElementAttribute(ElementName = "FILEHOSO")]
        public List<FILEHOSO> FILEHOSO { get; set; }
    }

    [XmlRootAttribute(ElementName = "DANHSACHHOSO")]
    public class DANHSACHHOSO
    {
        /// <summary>
        /// DANHSACHHOSO holds exactly one HOSO, not a list, so every file of the submission lives
        /// in that single HOSO's FILEHOSO list.
        /// </summary>
        [XmlElementAttribute(ElementName = "HOSO")]
        public HOSO HOSO { get; set; }
    }

    [XmlRootAttribute(ElementName = "THONGTINHOSO")]
    public class THONGTINHOSO
    {
        [XmlElementAttribute(ElementName = "NGAYLAP")]
        public string NGAYLAP { get; set; }
        [XmlElementAttribute(ElementName = "SOLUONGHOSO")]
        public double SOLUONGHOSO { get; set; }
        [XmlElementAttribute(ElementName = "DANHSACHHOSO")]
        public DANHSACHHOSO DANHSACHHOSO { get; set; }
    }

    [XmlRootAttribute(ElementName = "GIAMDINHHS")]
    public class GIAMDINHHS
    {
        [XmlElementAttribute(ElementName = "THONGTINDONVI")]
        public THONGTINDONVI THONGTINDONVI { get; set; }
        [XmlElementAttribute(ElementName = "THONGTINHOSO")]
        public THONGTINHOSO THONGTINHOSO { get; set; }
        /// <summary>
        /// The unit signature is carried as a plain string, and nothing in these classes checks it.
        /// </summary>
        [XmlElementAttribute(ElementName = "CHUKYDONVI")]
        public string CHUKYDONVI { get; set; }


        public TONG_HOP XML1
        {
            get
            {
                // Each link of the chain is tested before the next one is dereferenced, because
                // any of these elements may be absent from the XML and left null after
                // deserialization.
                if (THONGTINHOSO.IsNotNull() && THONGTINHOSO.DANHSACHHOSO.IsNotNull() && THONGTINHOSO.DANHSACHHOSO.HOSO.IsNotNull() && THONGTINHOSO.DANHSACHHOSO.HOSO.FILEHOSO.IsNotNull())
                {
                    // Nothing is cached, so each read repeats the whole chain. The entries are
                    // filtered for LOAIHOSO matching "XML1" through forceEqual, the first match is
                    // taken through FirstOrNew, its NOIDUNGFILE is decoded from base64, and the
                    // text is deserialized as TONG_HOP. Callers that need it more than once should
                    // keep the result.
                    return this.THONGTINHOSO.DANHSACHHOSO.HOSO.FILEHOSO.Where(x => x.LOAIHOSO.forceEqual("XML1")).FirstOrNew().NOIDUNGFILE.fromBase64().toSerializeModel<TONG_HOP>();
                }
                // When any level is missing, a fresh TONG_HOP carrying its initializer defaults is
                // returned instead of null.
                return new TONG_HOP();
            }
        }

    }

}
