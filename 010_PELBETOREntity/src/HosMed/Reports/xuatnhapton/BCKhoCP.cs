/*
 * Describes one issuing store for the stock report: its code, a description, and its report kind
 * held both as a v_BCXNT value and as its toVString text.
 */
using PELBETOR.Entity;
using PELBETOR.Entity.Enum.HosMed;
using PELBETOR.Common;

namespace PELBETOR.Entity.HosMed.Reports.xuatnhapton
{
    public class BCKhoCP
    {
        public BCKhoCP() { }

        /// <summary>
        /// vBCXNTString is computed only in the constructors; assigning vBCXNT later does not
        /// refresh it.
        /// </summary>
        public BCKhoCP(string pMaKhoCP, string pDienGiai, v_BCXNT vBCXNT)
        {
            this.MaKhoCP = pMaKhoCP;
            this.DienGiai = pDienGiai;
            this.vBCXNT = vBCXNT;
            this.vBCXNTString = vBCXNT.toVString();
        }

        /// <summary>
        /// Maps the catalog type: 1 gives KHOCHAN, 2 gives KHOLE, and any other value, 0 included,
        /// gives TUTRUC.
        /// </summary>
        public BCKhoCP(string pMaKhoCP, string pDienGiai, decimal pLoaiDMKhoCP)
        {
            this.MaKhoCP = pMaKhoCP;
            this.DienGiai = pDienGiai;
            if (pLoaiDMKhoCP == 1) vBCXNT = v_BCXNT.KHOCHAN;
            else if (pLoaiDMKhoCP == 2) vBCXNT = v_BCXNT.KHOLE;
            else vBCXNT = v_BCXNT.TUTRUC;
            this.vBCXNTString = vBCXNT.toVString();
        }

        public string MaKhoCP { get; set; }

        public string DienGiai { get; set; }

        public v_BCXNT vBCXNT { get; set; }

        public string vBCXNTString { get; set; }

    }
}
