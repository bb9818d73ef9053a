/*
 * Holds one wide record of text codes, dates, timestamps and single-digit decimals. GroupName
 * separates date columns from timestamp-without-time-zone columns, but both map to the same C#
 * DateTime, so the difference exists only in that string. Non-nullable DateTime and decimal
 * properties read DateTime.MinValue and 0 until assigned, so an unset value cannot be told apart
 * from a real minimum.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;

namespace PELBETOR.Entity.current
{
    [CategoryAttribute("current")]
    public class dmthebhyt
    {
        public dmthebhyt () { }	
        [Display(GroupName = "varchar (255)")]
        public string mathe { get; set; }
        [Display(GroupName = "date")]
        public DateTime ngaybd { get; set; }
        [Display(GroupName = "date")]
        public DateTime ngaykt { get; set; }
        [Display(GroupName = "varchar (20)")]
        public string mabvdk { get; set; }
        [Display(GroupName = "varchar (20)")]
        public string mabvkb { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string macc { get; set; }
        [Display(GroupName = "varchar (20)")]
        public string mabn { get; set; }
        [Display(GroupName = "date")]
        public DateTime ngaycuoi { get; set; }
        /// <summary>
        /// numeric(4,0) admits whole numbers up to 9999.
        /// </summary>
        [Display(GroupName = "numeric(4,0)")]
        public decimal songay { get; set; }
        /// <summary>
        /// namkt is text of at most 4 characters rather than a number, so arithmetic on it needs
        /// parsing first.
        /// </summary>
        [Display(GroupName = "varchar (4)")]
        public string namkt { get; set; }
        [Display(GroupName = "varchar (20)")]
        public string manoicap { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal themoi { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal khoa { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal chuaky { get; set; }
        /// <summary>
        /// A timestamp without time zone carries no offset, so any time zone handling for ngaykcb
        /// and ngayrv lies outside this class.
        /// </summary>
        [Display(GroupName = "timestamp without time zone")]
        public DateTime ngaykcb { get; set; }
        [Display(GroupName = "varchar (20)")]
        public string maicd { get; set; }
        /// <summary>
        /// Plain varchar without a length leaves kqcdoan, maicdp and kqcdoanp with no size limit in
        /// the recorded type, unlike maicd at 20.
        /// </summary>
        [Display(GroupName = "varchar")]
        public string kqcdoan { get; set; }
        [Display(GroupName = "varchar")]
        public string maicdp { get; set; }
        [Display(GroupName = "varchar")]
        public string kqcdoanp { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal namvien { get; set; }
        [Display(GroupName = "timestamp without time zone")]
        public DateTime ngayrv { get; set; }
    }
}
