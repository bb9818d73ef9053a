/*
 * Represents one weekly duty-roster row for a unit (madonvi) starting at ngaybd, with seven day
 * slots t2 through t7 and tcn, each holding an employee code and an attendance-type code. Each
 * slot's name and symbol are looked up through Rule on read. The slot check flags behave as a
 * single selection: setting any flag to true clears all others first, so at most one is ever true.
 * ChangeNvLoaichamcong writes a chosen employee and type into that checked slot. CreateDSChitiet
 * expands the filled slots into lichtrucchitiet entries dated from ngaybd. Slots are reached by
 * building property names as strings and passing them to GetValueProperty and
 * ForceSetValueProperty, so every slot property must keep the prefix_suffix naming exactly.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PELBETOR.Entity.current;
using PELBETOR.Common.Gas;
using PELBETOR.Common;
using System.Data;

namespace PELBETOR.Entity.WiseEyeOn39.Chamcong
{
    [PELBETOR.Common.PELBETORAttributeOfClass(SchemaName = "danhmuc")]
    public class lichtructonghop
    {
        /// <summary>
        /// Backing flags written only by the check setters and UnCheckAll, which is what keeps at
        /// most one of them true.
        /// </summary>
        private bool ft2_check;
        private bool ft3_check;
        private bool ft4_check;
        private bool ft5_check;
        private bool ft6_check;
        private bool ft7_check;
        private bool ftcn_check;

        #region Property

        public long oid { get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = v_Data_type.Date, field_description = "Ngày bắt đầu")]
        public DateTime?
            ngaybd { get; set; }

        [PELBETOR.Common.PELBETORAttribute(
            vdata_type = v_Data_type.varchar,
            character_maximum_length_option = 10,
            column_default = "",
            field_description = "Mã đơn vị trực")]
        public string
            madonvi { get; set; }

        /// <summary>
        /// Case-insensitive match of madonvi against Rule.Dsdonvi on each read; the first match's
        /// name is returned, or "" when none matches.
        /// </summary>
        public string tendonvi { 
            get {
                var fdv = Rule.Dsdonvi.Where(x=>x.madv.EqualsIgnoreCase( madonvi));
                if(fdv.IsNotNullAndAny())
                    return fdv.First().tendv;
                return "";
            }
        }

        [PELBETOR.Common.PELBETORAttribute(
            vdata_type = v_Data_type.Numeric,
            numeric_precision_option = 3,
            numeric_scale_option = 0,
            field_description = "Số thứ tự sắp xếp")]
        public decimal?
            stt { get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = v_Data_type.varchar, field_description = "Mã nhân viên (thứ hai)")]
        public string
            t2_manv { get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = v_Data_type.varchar, field_description = "Mã loại chấm công (thứ hai)")]
        public string
            t2_maloaichamcong { get; set; }

        /// <summary>
        /// Setting true clears every other slot's flag before raising this one; setting false
        /// clears only this one. The same rule repeats for each day slot below.
        /// </summary>
        public bool t2_check
        {
            get { return ft2_check; }
            set
            {
                if (value) UnCheckAll();
                ft2_check = value;
            }
        }
        /// <summary>
        /// Passes its own property name so GetHotennv can rewrite it to t2_manv; renaming either
        /// property breaks the lookup. The same pattern repeats for each slot's hoten and
        /// kyhieuchamcong.
        /// </summary>
        public string t2_hoten
        {
            get
            {
                return GetHotennv("t2_hoten");
            }
        }
        public string t2_kyhieuchamcong
        {
            get
            {
                return GetKyhieuchamcong("t2_kyhieuchamcong");
            }
        }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = v_Data_type.varchar, field_description = "Mã nhân viên (thứ ba)")]
        public string
            t3_manv { get; set; }

        [PELBETOR.Common.PELBETORAttribute(
            vdata_type = v_Data_type.varchar,
            field_description = "Mã loại chấm công (thứ ba)")]
        public string
            t3_maloaichamcong { get; set; }

        public bool t3_check
        {
            get { return ft3_check; }
            set
            {
                if (value) UnCheckAll();
                ft3_check = value;
            }
        }
        public string t3_hoten
        {
            get
            {
                return GetHotennv("t3_hoten");
            }
        }
        public string t3_kyhieuchamcong
        {
            get
            {
                return GetKyhieuchamcong("t3_kyhieuchamcong");
            }
        }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = v_Data_type.varchar, field_description = "Mã nhân viên (thứ tư)")]
        public string
            t4_manv { get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = v_Data_type.varchar, field_description = "Mã loại chấm công (thứ tư)")]
        public string
            t4_maloaichamcong { get; set; }

        public bool t4_check
        {
            get { return ft4_check; }
            set
            {
                if (value) UnCheckAll();
                ft4_check = value;
            }
        }
        public string t4_hoten
        {
            get
            {
                return GetHotennv("t4_hoten");
            }
        }
        public string t4_kyhieuchamcong
        {
            get
            {
                return GetKyhieuchamcong("t4_kyhieuchamcong");
            }
        }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = v_Data_type.varchar, field_description = "Mã nhân viên (thứ năm)")]
        public string
            t5_manv { get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = v_Data_type.varchar, field_description = "Mã loại chấm công (thứ năm)")]
        public string
            t5_maloaichamcong { get; set; }

        public bool t5_check
        {
            get { return ft5_check; }
            set
            {
                if (value) UnCheckAll();
                ft5_check = value;
            }
        }
        public string t5_hoten
        {
            get
            {
                return GetHotennv("t5_hoten");
            }
        }
        public string t5_kyhieuchamcong
        {
            get
            {
                return GetKyhieuchamcong("t5_kyhieuchamcong");
            }
        }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = v_Data_type.varchar, field_description = "Mã nhân viên (thứ sáu)")]
        public string
            t6_manv { get; set; }

        [PELBETOR.Common.PELBETORAttribute(
            vdata_type = v_Data_type.varchar,
            field_description = "Mã loại chấm công (thứ sáu)")]
        public string
            t6_maloaichamcong { get; set; }

        public bool t6_check
        {
            get { return ft6_check; }
            set
            {
                if (value) UnCheckAll();
                ft6_check = value;
            }
        }
        public string t6_hoten
        {
            get
            {
                return GetHotennv("t6_hoten");
            }
        }
        public string t6_kyhieuchamcong
        {
            get
            {
                return GetKyhieuchamcong("t6_kyhieuchamcong");
            }
        }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = v_Data_type.varchar, field_description = "Mã nhân viên (thứ bảy)")]
        public string
            t7_manv { get; set; }

        [PELBETOR.Common.PELBETORAttribute(
            vdata_type = v_Data_type.varchar,
            field_description = "Mã loại chấm công (thứ bảy)")]
        public string
            t7_maloaichamcong { get; set; }

        public bool t7_check
        {
            get { return ft7_check; }
            set
            {
                if (value) UnCheckAll();
                ft7_check = value;
            }
        }
        public string t7_hoten
        {
            get
            {
                return GetHotennv("t7_hoten");
            }
        }
        public string t7_kyhieuchamcong
        {
            get
            {
                return GetKyhieuchamcong("t7_kyhieuchamcong");
            }
        }

        [PELBETOR.Common.PELBETORAttribute(
            vdata_type = v_Data_type.varchar,
            field_description = "Mã nhân viên (thứ chủ nhật)")]
        public string
            tcn_manv { get; set; }

        [PELBETOR.Common.PELBETORAttribute(
            vdata_type = v_Data_type.varchar,
            field_description = "Mã loại chấm công (thứ chủ nhật)")]
        public string
            tcn_maloaichamcong { get; set; }

        public bool tcn_check
        {
            get { return ftcn_check; }
            set
            {
                if (value) UnCheckAll();
                ftcn_check = value;
            }
        }
        public string tcn_hoten
        {
            get
            {
                return GetHotennv("tcn_hoten");
            }
        }
        public string tcn_kyhieuchamcong
        {
            get
            {
                return GetKyhieuchamcong("tcn_kyhieuchamcong");
            }
        }



        /// <summary>
        /// Lazily filled by DsField.
        /// </summary>
        private List<string> fDsField;
        /// <summary>
        /// Writes the backing fields directly, so the setters' clearing logic is not re-entered.
        /// </summary>
        public void UnCheckAll()
        {
            ft2_check = false;
            ft3_check = false;
            ft4_check = false;
            ft5_check = false;
            ft6_check = false;
            ft7_check = false;
            ftcn_check = false;
        }

        public bool IsHaveChecked()
        {
            return ft2_check || ft3_check || ft4_check || ft5_check || ft6_check || ft7_check || ftcn_check;
        }

        /// <summary>
        /// The list order, t2 first and tcn last, is the order in which ChangeNvLoaichamcong
        /// searches for the checked slot.
        /// </summary>
        private List<string> DsField
        {
            get
            {
                if (fDsField.IsNull())
                {
                    fDsField = new List<string> { "t2_check", "t3_check", "t4_check", "t5_check", "t6_check", "t7_check", "tcn_check" };
                }
                return fDsField;
            }
        }
        /// <summary>
        /// Rewrites e.g. "t3_hoten" to "t3_manv", reads that code and joins holot and ten with a
        /// single space.
        /// </summary>
        private string GetHotennv(string fieldName)
        {
            var nv = Rule.GetNhanvien(this.GetValueProperty(fieldName.Replace("hoten", "manv")).toVString());

            return nv.holot + " " + nv.ten;
        }
        /// <summary>
        /// Rewrites e.g. "t3_kyhieuchamcong" to "t3_maloaichamcong"; a null symbol from the found
        /// type becomes "".
        /// </summary>
        private string GetKyhieuchamcong(string fieldName)
        {
            var loaiChamcong = this.GetValueProperty(fieldName.Replace("kyhieuchamcong", "maloaichamcong")).toVString();

            return Rule.SearchLoaichamcongByMaloai(loaiChamcong).kyhieuchamcong ?? "";
        }

        /// <summary>
        /// Null arguments become empty instances, so a checked slot then receives those instances'
        /// codes. If no slot is checked nothing changes, and the loop stops after the first checked
        /// slot.
        /// </summary>
        public void ChangeNvLoaichamcong(dmloaichamcong loaichamcong, dmnhanvien nhanvien)
        {
            if (loaichamcong.IsNull())
                loaichamcong = new dmloaichamcong();
            if (nhanvien.IsNull())
                nhanvien = new dmnhanvien();

            foreach (string fieldName in DsField)
            {
                bool check = this.GetValueProperty(fieldName).toBool();

                if (check)
                {
                    // Turns e.g. "t4_check" into "t4_manv" and "t4_maloaichamcong" to reach that
                    // slot's code fields.
                    this.ForceSetValueProperty(fieldName.Replace("check", "manv"), nhanvien.manv);
                    this.ForceSetValueProperty(fieldName.Replace("check", "maloaichamcong"), loaichamcong.maloai);
                    break;
                }
            }
        }

        /// <summary>
        /// ip runs 2 to 8, mapping to t2 through t7 and then tcn for 8. Each slot's date is ngaybd
        /// plus ip-2 days, so t2 falls on ngaybd and tcn six days later. Slots with an empty
        /// employee code are skipped, and each filled slot contributes its main entry followed by
        /// any entries from CreateLichtrucchitietIsNgayRatruc.
        /// </summary>
        public List<lichtrucchitiet> CreateDSChitiet()
        {
            List<lichtrucchitiet> ds = new List<lichtrucchitiet>();

            for (int ip = 2; ip <= 8; ip++)
            {
                string baseFiledName = "t" + ip.ToString();
                if (ip == 8)
                    baseFiledName = "tcn";

                // The cast relies on every slot code property being declared as string.
                var manv = ((string)this.GetValueProperty(baseFiledName + "_manv")).toVString();
                var maloaichamcong = ((string)this.GetValueProperty(baseFiledName + "_maloaichamcong")).toVString();

                if (manv.IsNotEmpty())
                {
                    //NGAY THUONG
                    lichtrucchitiet ct = Rule.CreateLichtrucchitiet(ngaybd.toDateTime(), madonvi, manv, maloaichamcong, ngaybd.toDateTime().AddDays(ip - 2));
                    ds.Add(ct);
                    List<lichtrucchitiet> ctRa = Rule.CreateLichtrucchitietIsNgayRatruc(ngaybd.toDateTime(), madonvi, manv, maloaichamcong, ngaybd.toDateTime().AddDays(ip - 2));
                    if (ctRa.IsNotNullAndAny())
                    {
                        ds.AddRange(ctRa);
                    }
                }
            }
            return ds;
        }

        /// <summary>
        /// Takes year, month and day from the first value and hour, minute and second from the
        /// second, e.g. a day at midnight combined with a time of 07:30:15 gives that day at
        /// 07:30:15; milliseconds are not carried over.
        /// </summary>
        public DateTime CreateDateBy(DateTime? dateByYMD, DateTime? dateByHMS)
        {
            DateTime d = dateByYMD.toDateTime();
            DateTime h = dateByHMS.toDateTime();

            return new DateTime(d.Year, d.Month, d.Day, h.Hour, h.Minute, h.Second);
        }

        #endregion
    }
    /// <summary>
    /// Lightweight holder for one slot's employee and type; the strings default to "" and dangchon
    /// to false, so a new instance carries no nulls.
    /// </summary>
    public class lichtruccon
    {
        public string manv { get; set; } = "";
        public string maloaichamcong { get; set; } = "";
        public string kyhieuchamcong { get; set; } = "";
        public string hoten { get; set; } = "";
        public string sdt { get; set; } = "";
        public bool? dangchon { get; set; } = false;
    }
}
