/*
 * Holds one report row for one employee and one working day: three groups of fields (hcsang_,
 * hcchieu_, chamtruc_) each carry two time strings, two nullable minute counts and a text
 * duration, alongside the VaoTre/RaSom classifications, a free-text note and the employee's enroll
 * number; the employee name, unit name and weekday text are not stored but derived on each read.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PELBETOR.Entity.current;
using PELBETOR.Common.Gas;
using PELBETOR.Common;
using System.Data;

namespace PELBETOR.Entity.WiseEyeOn39.Chamcong
{
    public class bc_lichtrucchitiet
    {
        public bc_lichtrucchitiet()
        {

        }
        public string manv { get; set; }
        public decimal? userenrollnumber { get; set; }
        /// <summary>
        /// Resolved through Rule from the current manv on every read, so manv must be set before
        /// this or tendv is read.
        /// </summary>
        public string hotennv { get => Rule.FindNhanvienForce(manv).hotennv; }
        public string tendv { get => Rule.FindDonviForceByManv(manv).tendv; }
        public DateTime ngaylv { get; set; }
        /// <summary>
        /// Derived from ngaylv on each read, so it follows any later change to ngaylv.
        /// </summary>
        public string dayOfweed { get => ngaylv.toDayOfWeekVN(); }
        public string hcsang_vao { get; set; }
        public string hcsang_ra { get; set; }
        public double? hcsang_sophut_vao { get; set; }
        public double? hcsang_sophut_ra { get; set; }
        public string hcsang_sogiolamviec { get; set; }
        public string hcchieu_vao { get; set; }
        public string hcchieu_ra { get; set; }
        public double? hcchieu_sophut_vao { get; set; }
        public double? hcchieu_sophut_ra { get; set; }
        public string hcchieu_sogiolamviec { get; set; }
        public string chamtruc_vao { get; set; }
        public string chamtruc_ra { get; set; }
        public double? chamtruc_sophut_vao { get; set; }
        public double? chamtruc_sophut_ra { get; set; }
        public string chamtruc_sogiolamviec { get; set; }
        public string ghichu { get; set; }
        public v_LoaiVaora VaoTre { get; set; }
        public v_LoaiVaora RaSom { get; set; }

    }
}
