/*
 * Holds one row identified by oid, mabn and id, with a vtrangthai code, sothutu and uutien
 * numbers, and a thuoc JSON text. Read-only properties rebuild views on every read: trangthai and
 * v_Trangthai decode vtrangthai, v_TrangthaiNext advances v_Trangthai one step, and dsThuoc parses
 * thuoc.
 */
using PELBETOR.Common;
using PELBETOR.Entity.Enum.HosPrinter.Outtv;
using PELBETOR.Entity.HosPrinter;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.current
{
    [Category("current")]

    public class outtv
    {

        public long oid { get; set; }

        [Display(GroupName = "varchar (20)")]
        public string mabn { get; set; }

        [Display(GroupName = "varchar (20)")]
        public string id { get; set; }

        [Display(GroupName = "varchar (50)")]
        public string hoten { get; set; }
        public string hoten_upper
        {
            get
            {
                // ToUpper without arguments uses the current culture, so the result can differ
                // with the machine's locale.
                return hoten.toVString().ToUpper();
            }
        }
        [Display(GroupName = "varchar (10)")]
        public string gioitinh { get; set; }

        [Display(GroupName = "varchar (10)")]
        public string tuoi { get; set; }

        [Display(GroupName = "timestamp without time zone")]
        public DateTime ngaysinh { get; set; }

        [Display(GroupName = "timestamp without time zone")]
        public DateTime ngay { get; set; }

        /// <summary>
        /// Despite its column type, trangthai has no setter and is computed from vtrangthai.
        /// </summary>
        [Display(GroupName = "varchar (50)")]
        public string trangthai
        {
            get
            {
                // Only the exact texts "00", "10", "20" and "30" map to a label; null, padded or
                // any other code gives an empty string.
                if (vtrangthai == "00")
                {
                    return "Chờ";
                }
                else if (vtrangthai == "10")
                {
                    return "Đang phục vụ";
                }
                else if (vtrangthai == "20")
                {
                    return "Mời nhận thuốc";
                }
                else if (vtrangthai == "30")
                {
                    return "Kết thúc";
                }
                else
                {
                    return "";
                }
            }
        }

        [Display(GroupName = "varchar (50)")]
        public string donvi { get; set; }

        [Display(GroupName = "varchar (50)")]
        public string mathe { get; set; }

        [Display(GroupName = "varchar (50)")]
        public string vtrangthai { get; set; }

        [Display(GroupName = "timestamp without time zone")]
        public DateTime ngaytrangthai { get; set; }

        /// <summary>
        /// sothutu, uutien and dain_sothutu are nullable, while ngay, ngaysinh and ngaytrangthai
        /// are non-nullable and read DateTime.MinValue when unset.
        /// </summary>
        [Display(GroupName = "numeric (6,0)")]
        public Nullable<decimal> sothutu { get; set; }

        [Display(GroupName = "numeric (1,0)")]
        public Nullable<decimal> uutien { get; set; }

        [Display(GroupName = "varchar")]
        public string thuoc { get; set; }

        [Display(GroupName = "numeric (1,0)")]
        public Nullable<decimal> dain_sothutu { get; set; }

        public v_Trangthai v_Trangthai
        {
            get
            {
                // Decoding is left to Enum_dg.v_Trangthai_DbDataDecode and runs again on every
                // read.
                return Enum_dg.v_Trangthai_DbDataDecode(vtrangthai);
            }
        }

        public v_Trangthai v_TrangthaiNext
        {
            get
            {
                // Steps BAT_DAU to SOAN_THUOC to PHAT_THUOC to KET_THUC; KET_THUC and any other
                // state wrap back to BAT_DAU. Each branch reads v_Trangthai again, decoding
                // vtrangthai anew.
                if (v_Trangthai == v_Trangthai.BAT_DAU)
                {
                    return v_Trangthai.SOAN_THUOC;
                }
                else if (v_Trangthai == v_Trangthai.SOAN_THUOC)
                {
                    return v_Trangthai.PHAT_THUOC;
                }
                else if (v_Trangthai == v_Trangthai.PHAT_THUOC)
                {
                    return v_Trangthai.KET_THUC;
                }
                else
                {
                    return v_Trangthai.BAT_DAU;
                }
            }
        }
        public string hotenbnchoq12 { get; set; }
        public List<EOuttv_Thuoc> dsThuoc
        {
            get
            {
                // Empty or malformed thuoc yields an empty list rather than null, and each read
                // builds a fresh list, so changes to it never reach thuoc.
                if (thuoc.IsEmpty())
                {
                    return new List<EOuttv_Thuoc>();

                }
                else
                {
                    try
                    {
                        return thuoc.ToJsonNewtonDeSerialize<List<EOuttv_Thuoc>>();
                    }
                    catch
                    {
                        return new List<EOuttv_Thuoc>();
                    }
                }
            }
        }
    }

}
