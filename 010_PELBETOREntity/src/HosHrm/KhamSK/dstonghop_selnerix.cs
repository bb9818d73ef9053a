/*
 * Carries the same summary fields as dstonghop plus further text columns. It keeps the same hidden
 * source fields and the same two derived read-only properties, namsinh and ketquacls, which are
 * computed on each read from ngaysinh and from ketqua_ha and ketqua_xn.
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
    public class dstonghop_selnerix
    {
        /// <summary>
        /// hbv starts as "" rather than null, so it reads as empty text unless something assigns
        /// it.
        /// </summary>
        public string hbv { get; set; } = "";

        public dstonghop_selnerix() { }

        public string mabn { get; set; }

        public string makb { get; set; }

        public string hoten { get; set; }

        /// <summary>
        /// nam_namsinh and nu_namsinh are plain strings filled from outside, and they are separate
        /// from the computed namsinh below.
        /// </summary>
        public string nam_namsinh { get; set; }

        public string nu_namsinh { get; set; }

        public string namvaonghe { get; set; }

        public string chucdanh { get; set; }

        public string khoaphong { get; set; }

        public string loaiksk { get; set; }

        public string nguyennhan_loaiksk { get; set; }

        public string an10 { get; set; }
        public string an08 { get; set; }
        /// <summary>
        /// lao and khac have no setter and return the same fixed text for every instance, so
        /// neither a mapper nor a caller can change them.
        /// </summary>
        public string lao { get => "KTH"; }
        public string khac { get => "KTH"; }
        public string hb07 { get; set; }
        public string an09 { get; set; }
        public string xe12 { get; set; }
        public string xe13 { get; set; }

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
        public string ketquacls { get => ketqua_ha + ketqua_xn.addPrefixString(ketqua_ha.IsEmpty() ? "" : "\n"); }

        public string loaisuckhoe { get; set; }

        public string benh { get; set; }
    }
}
