/*
 * Carries the Mabn, Makb and Maba keys with two versions of each amount, Luongtt and Tienthu next
 * to their _1957 counterparts, plus Mathe and the Ngayvv and Ngayrv dates, which may be null.
 */
namespace PELBETOR.Entity.HosAdmin.Inputs
{
    using System;

    public class ECheck1957BhxhCsyt
    {
        public string Mabn { get; set; }
        public string Makb { get; set; }
        public string Maba { get; set; }
        public string Loaikcb { get; set; }

        public decimal Luongtt { get; set; }
        public decimal Luongtt_1957 { get; set; }

        public decimal Tienthu { get; set; }
        public decimal Tienthu_1957 { get; set; }

        public string Mathe { get; set; }

        public DateTime? Ngayvv { get; set; }
        public DateTime? Ngayrv { get; set; }
    }
}
