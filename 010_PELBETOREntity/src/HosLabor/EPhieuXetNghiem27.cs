/*
 * Carries one flat record of text fields, a decimal tuoi and three dates as settable properties,
 * with no logic.
 */
using System;
using System.ComponentModel.DataAnnotations;
using PELBETOR;
using PELBETOR.Entity;
using PELBETOR.Entity.Enum;
using PELBETOR.Common;

namespace PELBETOR.Entity.HosLabor
{
    public class EPhieuXetNghiem27
    {
        public EPhieuXetNghiem27() { }

        public string tensyt { get; set; }
        public string tenbv { get; set; }
        public string id { get; set; }
        public string hotenbn { get; set; }
        public decimal tuoi { get; set; }
        public string dvtuoi { get; set; }
        /// <summary>
        /// str_tuoi sits next to tuoi and dvtuoi but is not built from them here, so the code that
        /// fills the record sets all three.
        /// </summary>
        public string str_tuoi { get; set; }
        public string gioitinh { get; set; }
        public string diachi { get; set; }
        public string tenkhoadieutri { get; set; }
        public string buong { get; set; }
        public string giuong { get; set; }
        public string mathe { get; set; }
        public string chandoan { get; set; }
        public string yeucau { get; set; }
        public string ketqua { get; set; }
        public string tennvchidinh { get; set; }
        public string tennvtraketqua { get; set; }
        public DateTime ngaykcb { get; set; }
        public string str_ngaykcb { get; set; }
        public DateTime ngaydoc { get; set; }
        public string str_ngaydoc { get; set; }
        /// <summary>
        /// Unlike ngaykcb and ngaydoc, ngayin has no string twin, and it keeps DateTime.MinValue if
        /// never set.
        /// </summary>
        public DateTime ngayin { get; set; }

    }
}
