/*
 * Maps one row of sixteen columns tied to mabn, makb and maba. Most are short text codes and
 * one-digit numeric columns, with one date and one numeric(6,2) decimal, and there is no logic.
 */
namespace PELBETOR.Entity.current
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;

    [Category("current")]
    public class bnsankhoa
    {

        public bnsankhoa() { }

        [Display(GroupName = "varchar (20)")]
        public string mabn { get; set; }
        [Display(GroupName = "varchar (20)")]
        public string makb { get; set; }
        [Display(GroupName = "varchar (20)")]
        public string maba { get; set; }
        [Display(GroupName = "varchar (20)")]
        public string maicdlvs { get; set; }
        /// <summary>
        /// kqcdoanlvs is the only text column here declared as varchar without a length.
        /// </summary>
        [Display(GroupName = "varchar")]
        public string kqcdoanlvs { get; set; }
        /// <summary>
        /// ngaysanh maps a SQL date, which has no time part, to a non-nullable DateTime, so its
        /// time of day carries no data and an unset value is DateTime.MinValue.
        /// </summary>
        [Display(GroupName = "date")]
        public DateTime ngaysanh { get; set; }
        [Display(GroupName = "varchar (20)")]
        public string ngoithai { get; set; }
        [Display(GroupName = "varchar (20)")]
        public string cachsanh { get; set; }
        [Display(GroupName = "varchar (20)")]
        public string kiemsoattc { get; set; }
        /// <summary>
        /// tress, gioitinhtre and ditatss are single-digit numeric(1,0) columns held as decimal, so
        /// their range is enforced only by the column.
        /// </summary>
        [Display(GroupName = "numeric(1,0)")]
        public decimal tress { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal gioitinhtre { get; set; }
        [Display(GroupName = "varchar (20)")]
        public string songchetss { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal ditatss { get; set; }
        [Display(GroupName = "numeric(6,2)")]
        public decimal cannangss { get; set; }
        [Display(GroupName = "varchar (2)")]
        public string thangkt { get; set; }
        [Display(GroupName = "varchar (4)")]
        public string namkt { get; set; }
    }
}
