/*
 * Carries one flat summary record and adds two read-only properties, namsinh and ketquacls, that
 * are recomputed from stored fields on every read and cannot be set by a mapper.
 * Display(AutoGenerateField = false) keeps ngaysinh, ketqua_ha and ketqua_xn out of automatic
 * column generation, so the derived values are shown in their place.
 */
using System;
using System.ComponentModel.DataAnnotations;
using PELBETOR;
using PELBETOR.Entity.Enum;
using PELBETOR.Entity.Enum.HosHrm;
using System.Data.SqlClient;
using PELBETOR.Common;

namespace PELBETOR.Entity.HosHrm.KhamSK
{
    public class dstonghop
    {
        public dstonghop() { }

        public string mabn { get; set; }

        public string makb { get; set; }

        public string hoten { get; set; }

        public string gioitinh { get; set; }

        [Display(AutoGenerateField = false)]
        public DateTime? ngaysinh { get; set; }

        public string namsinh { get => ngaysinh.toDateTime().Year.ToString(); }
    
        public decimal chieucao { get; set; }

        public decimal cannang { get; set; }

        public decimal mach { get; set; }

        public string huyetap { get; set; }

        public string nhommau { get; set; }

        public string madvhd { get; set; }

        public string manv_goiy { get; set; }

        [Display(AutoGenerateField = false)]
        public string ketqua_ha { get; set; }

        [Display(AutoGenerateField = false)]
        public string ketqua_xn { get; set; }
        /// <summary>
        /// A newline is passed to addPrefixString only when ketqua_ha is not empty, and ""
        /// otherwise, and the result is appended to ketqua_ha; string + treats a null ketqua_ha as
        /// empty text.
        /// </summary>
        public string ketquacls { get => ketqua_ha + ketqua_xn.addPrefixString(ketqua_ha.IsEmpty() ? "" : "\n"); }

        public string loaisuckhoe { get; set; }

        public string benh { get; set; }
    }
}
