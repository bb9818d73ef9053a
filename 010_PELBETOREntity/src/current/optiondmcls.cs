/*
 * Holds a colname and colvalue pair, an ngaybd to ngaykt date range and a loaingayapdung text, and
 * exposes loaingayapdung and colvalue as enums. Each enum getter parses its text through ToEnum
 * and returns a fixed member if parsing throws, and each setter stores the lowercased toVString
 * text of the value.
 */
using PELBETOR.Entity.Enum.Hos;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

using PELBETOR.Common;
namespace PELBETOR.Entity.current
{
    [Category("current")]
    public class optiondmcls
    {
        public optiondmcls() {}

		[Display(GroupName = "varchar (50)")]
        public string colname { get; set; }
		[Display(GroupName = "varchar (50)")]
        public string colvalue { get; set; }
		/// <summary>
		/// Unlike the DateTime columns in most other classes here, ngaybd and ngaykt are nullable,
		/// so either end of the range can be left null.
		/// </summary>
		[Display(GroupName = "timestamp without time zone")]
        public Nullable<DateTime> ngaybd { get; set; }
        [Display(GroupName = "timestamp without time zone")]
        public Nullable<DateTime> ngaykt { get; set; }

        [Display(GroupName = "varchar (50)")]
        public string loaingayapdung { get; set; }

        public v_LoaiNgayApDung vLoaiNgayApDung
        {
            get
            {
                try
                {
                    return loaingayapdung.ToEnum<v_LoaiNgayApDung>();
                }
                catch
                {

                    // Any parse failure, including text written without going through the enum
                    // setter, reads as TheoNgaychidinh.
                    return v_LoaiNgayApDung.TheoNgaychidinh;
                }
            }
            set
            {
                loaingayapdung = value.toVString().ToLower();
            }
        }

        public v_ColValue vColValue
        {
            get
            {
                try
                {
                    return colvalue.ToEnum<v_ColValue>();
                }
                catch
                {
                    // A colvalue that cannot be parsed reads as macls_byt.
                    return v_ColValue.macls_byt;
                }
            }
            set
            {
                colvalue = value.toVString().ToLower();
            }
        }

    }
}
