/*
 * Represents one scheduled attendance entry for one employee on one date, with an inbound window
 * (giovao_bd to giovao_kt) and reference time giovao_bc, and an outbound window (giora_bd to
 * giora_kt) and reference time giora_bc. The derived properties recompute from the shared
 * Rule.DsCheckInOut punch list on every read, with nothing cached. ngaygio_vao and ngaygio_ra pick
 * the actual punches, SophutVao and SophutRa measure them against the reference times, VaoTre and
 * RaSom grade those minutes against Rule.SophutChenhlech, and SoGioLamviec formats the span
 * between the two punches. userenrollnumber and the window fields must be filled before any
 * derived value is read, and results change whenever Rule.DsCheckInOut changes.
 */
using System;
using System.Linq;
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
    public class lichtrucchitiet
    {
        public lichtrucchitiet()
        {
        }

        /// <summary>
        /// Null nhanvien or chamcong are replaced by fresh empty instances, so the copied codes
        /// take whatever those defaults hold instead of throwing; the window and reference-time
        /// fields are left unset and must be assigned separately.
        /// </summary>
        public lichtrucchitiet(DateTime ngaybd, DateTime ngaytruc, dmnhanvien nhanvien, dmloaichamcong chamcong)
        {
            if (nhanvien.IsNull())
                nhanvien = new dmnhanvien();
            if (chamcong.IsNull())
                chamcong = new dmloaichamcong();

            this.ngaybd = ngaybd;
            this.manv = nhanvien.manv;
            this.madonvi = nhanvien.madv;
            this.maloaichamcong = chamcong.maloai;
            this.userenrollnumber = nhanvien.userenrollnumber;
            this.ngaytruc = ngaytruc;
        }

        #region Property

        public long oid { get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = v_Data_type.Date, field_description = "Ngày bắt đầu")]
        public DateTime?
            ngaybd { get; set; }

        [PELBETOR.Common.PELBETORAttribute(
             IsEmpty = false,
             vdata_type = v_Data_type.varchar,
             character_maximum_length_option = 10,
             column_default = "",
             field_description = "Mã đơn vị tính")]
        public string
            manv { get; set; }

        [PELBETOR.Common.PELBETORAttribute(
              vdata_type = v_Data_type.Numeric,
              numeric_precision_option = 6,
              numeric_scale_option = 0,
              field_description = "ID trên máy quét vân tay")]
        public decimal?
            userenrollnumber { get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = v_Data_type.Date, field_description = "Ngày trực")]
        public DateTime?
            ngaytruc { get; set; }

        [PELBETOR.Common.PELBETORAttribute(
             vdata_type = v_Data_type.varchar,
             character_maximum_length_option = 10,
             column_default = "",
             field_description = "Mã loại chấm công")]
        public string
            maloaichamcong { get; set; }

        /// <summary>
        /// Starts as "" rather than null; GetLoaiChamcong falls back to a default when this text
        /// does not convert to the enum.
        /// </summary>
        [PELBETOR.Common.PELBETORAttribute(
             IsEmpty = false,
             vdata_type = v_Data_type.varchar,
             character_maximum_length_option = 20,
             field_description = "Loại chấm công (thường hoặc trực)")]
        public string
            v_LoaiChamcong { get; set; } = "";

        [PELBETOR.Common.PELBETORAttribute(
             vdata_type = v_Data_type.varchar,
             character_maximum_length_option = 10,
             column_default = "",
             field_description = "Mã đơn vị trực")]
        public string
            madonvi { get; set; }

        #endregion

        #region Method

        /// <summary>
        /// Returns "" for a value that IsNullDateInDB rejects, otherwise the clock part only as
        /// "HH:mm".
        /// </summary>
        private string ChuanGio(DateTime? date)
        {
            if (date.IsNullDateInDB())
                return "";
            return date.toStringChuan("HH:mm");
        }

        /// <summary>
        /// Compares clock time alone by turning each value into an HHmm number, e.g. 08:05 becomes
        /// 805 and is tested against 800 and 830 via IsBetweenEqual; the date parts are ignored
        /// entirely.
        /// </summary>
        private bool IsBetweenHHmm(DateTime? gioCompare, DateTime? giobd, DateTime? giokt)
        {
            decimal bdGioCompare = gioCompare.toStringChuan("HHmm").toDecimal();
            decimal bdGiobd = giobd.toStringChuan("HHmm").toDecimal();
            decimal bdGiokt = giokt.toStringChuan("HHmm").toDecimal();

            return bdGioCompare.IsBetweenEqual(bdGiobd, bdGiokt);
        }

        #endregion

        #region Field

        [PELBETOR.Common.PELBETORAttribute(vdata_type = v_Data_type.DateTime)]
        public DateTime? giovao_bd { get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = v_Data_type.DateTime)]
        public DateTime? giovao_bc { get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = v_Data_type.DateTime)]
        public DateTime? giovao_kt { get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = v_Data_type.DateTime)]
        public DateTime? giora_bd { get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = v_Data_type.DateTime)]
        public DateTime? giora_bc { get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = v_Data_type.DateTime)]
        public DateTime? giora_kt { get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = v_Data_type.Bool)]
        public bool? isgiorakhacngay { get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = v_Data_type.Bool)]
        public bool? isratruc { get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = v_Data_type.DateTime)]
        public DateTime? ratruc_bd { get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = v_Data_type.DateTime)]
        public DateTime? ratruc_kt { get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = v_Data_type.Bool)]
        public bool? isngayratruc { get; set; }

        /// <summary>
        /// Earliest punch for this enroll number inside the inbound window, or null when there is
        /// none.
        /// </summary>
        public DateTime? ngaygio_vao
        {
            get
            {
                DateTime? kq = null;
                var ds = Rule.DsCheckInOut.newListIfNull().Where(x => x.UserEnrollNumber == userenrollnumber.toDecimal()); ;

                if (ds.IsNotNullAndAny())
                {
                    // Both window ends are inclusive, so a punch exactly at giovao_bd or giovao_kt
                    // counts.
                    ds = ds.Where(x => x.TimeStr >= giovao_bd.toDateTime() && x.TimeStr <= giovao_kt.toDateTime());

                    if (ds.IsNotNullAndAny())
                    {
                        var time = ds.OrderBy(x => x.TimeStr).First().TimeStr;
                        // Seconds are dropped, e.g. a punch at 07:58:45 yields 07:58:00, so all
                        // minute differences below are whole minutes.
                        kq = new DateTime(time.Year, time.Month, time.Day, time.Hour, time.Minute, 0);
                    }
                }
                return kq;
            }
        }

        /// <summary>
        /// Latest punch for this enroll number inside the outbound window, or null when there is
        /// none; inclusive bounds and seconds truncation match ngaygio_vao.
        /// </summary>
        public DateTime? ngaygio_ra
        {
            get
            {
                DateTime? kq = null;
                var ds = Rule.DsCheckInOut.newListIfNull().Where(x => x.UserEnrollNumber == userenrollnumber.toDecimal()); ;

                if (ds.IsNotNullAndAny())
                {
                    ds = ds.Where(x => x.TimeStr >= giora_bd.toDateTime() && x.TimeStr <= giora_kt.toDateTime());
                    if (ds.IsNotNullAndAny())
                    {
                        var time = ds.OrderByDescending(x => x.TimeStr).First().TimeStr;
                        kq = new DateTime(time.Year, time.Month, time.Day, time.Hour, time.Minute, 0);
                    }
                }
                return kq;
            }
        }

        /// <summary>
        /// Reference minus actual, so a positive value means the punch came before giovao_bc; e.g.
        /// reference 08:00 and punch 08:12 give -12. Null when there was no inbound punch.
        /// </summary>
        public double? SophutVao
        {
            get
            {
                if (ngaygio_vao.IsNull())
                    return null;

                return (giovao_bc.toDateTime() - ngaygio_vao.toDateTime()).TotalMinutes;
            }
        }

        public v_LoaiVaora VaoTre
        {
            get
            {
                // No inbound punch is graded Vang rather than late.
                if (SophutVao.IsNull())
                    return v_LoaiVaora.Vang;

                // Late only when the punch is after the reference by strictly more than the
                // tolerance: with a tolerance of 5, -12 is VaoTre while -5 stays Binhthuong.
                if (SophutVao.toDouble() < 0 && Math.Abs(SophutVao.toDouble()) > Rule.SophutChenhlech.toInt16())
                    return v_LoaiVaora.VaoTre;

                return v_LoaiVaora.Binhthuong;
            }
        }

        /// <summary>
        /// Actual minus reference, so a negative value means leaving before giora_bc; e.g.
        /// reference 17:00 and punch 16:50 give -10. Null when there was no outbound punch.
        /// </summary>
        public double? SophutRa
        {
            get
            {
                if (ngaygio_ra.IsNull())
                    return null;

                return (ngaygio_ra.toDateTime() - giora_bc.toDateTime()).TotalMinutes;
            }
        }

        public v_LoaiVaora RaSom
        {
            get
            {
                if (SophutRa.IsNull())
                    return v_LoaiVaora.Vang;

                // Same strict tolerance test as VaoTre, applied to leaving before the reference.
                if (SophutRa.toDouble() < 0 && Math.Abs(SophutRa.toDouble()) > Rule.SophutChenhlech.toInt16())
                    return v_LoaiVaora.RaSom;

                return v_LoaiVaora.Binhthuong;
            }
        }

        /// <summary>
        /// Returns "" unless both punches exist; otherwise splits the whole-minute span into hours
        /// and remaining minutes, e.g. 485 minutes becomes 8 and 5 and is formatted "08:05".
        /// </summary>
        public string SoGioLamviec
        {
            get
            {
                if (ngaygio_vao.IsNotNull() && ngaygio_ra.IsNotNull())
                {
                    TimeSpan span = (ngaygio_ra.toDateTime() - ngaygio_vao.toDateTime());
                    Int16 gio = (span.TotalMinutes.toInt16() / 60).toInt16();
                    Int16 phut = (span.TotalMinutes.toInt16() - gio * 60).toInt16();

                    string kqGio = gio.ToString().PadLeft(2, '0');
                    string kqPhut = phut.ToString().PadLeft(2, '0');

                    return (kqGio + ":" + kqPhut);
                }
                return "";
            }
        }

        /// <summary>
        /// Any exception while converting v_LoaiChamcong, including on the "" default, yields
        /// ChamcongSang.
        /// </summary>
        public v_LoaiChamcong GetLoaiChamcong()
        {
            try
            {
                return this.v_LoaiChamcong.ToEnum<v_LoaiChamcong>();
            }
            catch
            {
                return WiseEyeOn39.v_LoaiChamcong.ChamcongSang;
            }
        }

        #endregion
    }
}
