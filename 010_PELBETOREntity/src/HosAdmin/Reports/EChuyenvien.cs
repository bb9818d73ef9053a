/*
 * Extends chuyenvien with extra name, address and birth fields, plus two read-only strings derived
 * from Gioitinhbn and Ngaysinhbn. The raw fields are marked AutoGenerateField = false, so
 * generated layouts show only the derived text.
 */
namespace PELBETOR.Entity.HosAdmin.Reports
{
    using PELBETOR.Common;
    using PELBETOR.Entity.current;
    using System;
    using System.ComponentModel.DataAnnotations;

    public class EChuyenvien : chuyenvien
    {
        public string Hotenbn { get; set; }

        [Display(AutoGenerateField = false)]
        public decimal Gioitinhbn { get; set; }

        /// <summary>
        /// Only 0 gives Nữ; any other value, including an unexpected code, shows Nam.
        /// </summary>
        public string Gioitinhbn_dg => Gioitinhbn == 0 ? "Nữ" : "Nam";

        [Display(AutoGenerateField = false)]
        public DateTime Ngaysinhbn { get; set; }

        public string Ngaysinhbn_dg => Ngaysinhbn.toStringChuan();

        public string Diachibn { get; set; }

        public string Hotenbs { get; set; }
    }
}
