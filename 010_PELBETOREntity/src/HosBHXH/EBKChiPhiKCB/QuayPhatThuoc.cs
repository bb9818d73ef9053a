/*
 * A print-queue line: a description plus a decimal sequence number that is shown formatted only
 * when it is positive.
 */
using System.Diagnostics;
using System;

namespace PELBETOR.Entity.HosBHXH.EBKChiPhiKCB
{
    public class QuayPhatThuoc
    {
        public string DienGiai { get; set; } = "";

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal soThuTu = default(decimal);
        public QuayPhatThuoc()
        {
            DienGiai = "";
            SoThuTu = 0;

        }
        /// <summary>
        /// Every parameter is optional, yet new QuayPhatThuoc() binds to the parameterless
        /// constructor, because C# prefers an overload that needs no default arguments.
        /// </summary>
        public QuayPhatThuoc(string diengiai = "", decimal sothutu = 0)
        {
            DienGiai = diengiai;
            SoThuTu = sothutu;

        }
        public decimal SoThuTu
        {
            get
            {
                return this.soThuTu;
            }
            set
            {
                this.soThuTu = value;
            }
        }
        /// <summary>
        /// Positive numbers use "n0" under the current culture, e.g. 1234 gives "1,234" in en-US;
        /// zero and negative values give "".
        /// </summary>
        public String SoThuTu_String
        {
            get
            {
                if (this.SoThuTu > 0)
                    return this.SoThuTu.ToString("n0");
                else
                    return "";
            }
        }
    }
}
