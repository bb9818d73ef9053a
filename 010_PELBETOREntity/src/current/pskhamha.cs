/*
 * Holds one row of the ps_khamha table as public get/set properties, with no logic. Every property
 * except oid carries a Display GroupName with its column's SQL type; oid, a long, has none. Text
 * columns range from varchar(10) to varchar(5000), and ketluan_plaintext and mota_text are
 * unbounded.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using PELBETOR.Common;

namespace PELBETOR.Entity.current
{
    /// <summary>
    /// Bảng ps_khamha của PELBETOR
    /// </summary>
    [Category("current")]
    public class pskhamha
    {
        public pskhamha() { }

        public long oid { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string mabn { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string makb { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string maba { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string macls { get; set; }
        [Display(GroupName = "varchar(1000)")]
        public string diung { get; set; }
        [Display(GroupName = "varchar(1000)")]
        public string divat { get; set; }
        [Display(GroupName = "varchar(1000)")]
        public string ketquacu { get; set; }
        [Display(GroupName = "varchar(1000)")]
        public string ketluan { get; set; }
        [Display(GroupName = "varchar(1000)")]
        public string loidan { get; set; }
        /// <summary>
        /// ghichu allows up to 5000 characters, five times the 1000 allowed for diung, divat,
        /// ketquacu, ketluan and loidan above.
        /// </summary>
        [Display(GroupName = "varchar(5000)")]
        public string ghichu { get; set; }
        [Display(GroupName = "varchar(10)")]
        public string tenmay { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string taikhoan { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string manv { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string madv { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string maphong { get; set; }
        /// <summary>
        /// ngaycd and ngaykcb are non-nullable, so an unset value reads as DateTime.MinValue, not
        /// null.
        /// </summary>
        [Display(GroupName = "timestamp without time zone")]
        public DateTime ngaycd { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal dakhoa { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string mabl { get; set; }
        [Display(GroupName = "timestamp without time zone")]
        public DateTime ngaykcb { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string maphim { get; set; }
        /// <summary>
        /// soluong is numeric(2,0), so it holds at most 99; lanchup below allows three digits, up
        /// to 999.
        /// </summary>
        [Display(GroupName = "numeric(2,0)")]
        public decimal soluong { get; set; }
        [Display(GroupName = "varchar(2)")]
        public string thangkt { get; set; }
        [Display(GroupName = "varchar(4)")]
        public string namkt { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string mabt { get; set; }
        [Display(GroupName = "numeric(3,0)")]
        public decimal lanchup { get; set; }
        [Display(GroupName = "varchar")]
        public string ketluan_plaintext { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string mamay { get; set; }
        [Display(GroupName = "varchar")]
        public string mota_text { get; set; }
    }
}
