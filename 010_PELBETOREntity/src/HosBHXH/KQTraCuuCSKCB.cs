/*
 * Shapes a lookup result made of a string code and a list of DmCosokcb records. Each record is a
 * flat set of virtual auto-properties: an integer Id, text codes and names, nullable integer links
 * to other records, and many nullable short flags. Nothing here computes or validates values, so
 * every field holds exactly what the filler put there.
 */
using System.Collections.Generic;

namespace PELBETOR.Entity.HosBHXH
{
    public class KQTraCuuCSKCB
    {
        public string maKetQua { get; set; }
        /// <summary>
        /// Typed as IList rather than List, so any list implementation can be assigned; it starts
        /// null.
        /// </summary>
        public IList<DmCosokcb> dsCSKCB { get; set; }
    }


    /// <summary>
    /// Every property is virtual, so a derived type can override its getter and setter; without
    /// such an override they behave as plain auto-properties.
    /// </summary>
    public class DmCosokcb
    {
        /// <summary>
        /// Id is a non-nullable int and reads 0 until set, while the other integer links below are
        /// int? and read null when absent.
        /// </summary>
        public virtual int Id { get; set; }

        public virtual string Ten { get; set; }

        public virtual string Ma { get; set; }

        public virtual string Mabhyt { get; set; }

        public virtual int? DonvihanhchinhId { get; set; }

        public virtual string Diachi { get; set; }

        /// <summary>
        /// The short? fields from here on carry no range or allowed-value check; null means the
        /// value was never supplied.
        /// </summary>
        public virtual short? Hangbenhvien { get; set; }

        public virtual short? Tuyencmkt { get; set; }

        public virtual short? Hieuluc { get; set; }

        public virtual string Mieuta { get; set; }

        public virtual int? Stt { get; set; }

        public virtual int? TinhthanhId { get; set; }

        public virtual int? QuanhuyenId { get; set; }

        public virtual string Matinhthanh { get; set; }

        public virtual string Maquanhuyen { get; set; }

        public virtual int? DonviId { get; set; }

        public virtual string Macosokcbcha { get; set; }

        public virtual int? CosokcbchaId { get; set; }

        public virtual string Madonvi { get; set; }

        public virtual short? Thannhantao { get; set; }

        public virtual short? Thaighep { get; set; }

        public virtual short? Cohopdong { get; set; }

        public virtual short? Dkkcbbd { get; set; }

        public virtual short? Khoands { get; set; }

        public virtual short? Loaibenhvien { get; set; }

        public virtual string Mabenhviencu { get; set; }

        public virtual short? Khamtreem { get; set; }

        /// <summary>
        /// Ngayngunghd is text, not a date type, so its format is whatever the source sent and
        /// nothing here parses it.
        /// </summary>
        public virtual string Ngayngunghd { get; set; }

        public virtual string Mataichinh { get; set; }

        public virtual string Lydotra { get; set; }

        public virtual short? Pkdakhoa { get; set; }

        public virtual short? Ungthu { get; set; }

        public virtual short? Viemgan { get; set; }

        public virtual short? Tebaomautd { get; set; }

        public virtual short? Dongbo { get; set; }

        public virtual short? Khamt7 { get; set; }

        public virtual short? Khamcn { get; set; }

        public virtual short? Khamngayle { get; set; }

        public virtual short? Khongsua { get; set; }

        public virtual short? Hienthi { get; set; }

    }


}
