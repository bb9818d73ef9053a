/*
 * Keeps one record as public properties, each with a DisplayAttribute column type, under a
 * "current" CategoryAttribute. It shares mabn, makb, maba, toanthan and the tail from xoa through
 * mahsba with bamat, bangoai and batmh. Its twelve other properties are all varchar (255) strings,
 * and nothing in the code links them to one another.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
namespace PELBETOR.Entity.current
{
    [CategoryAttribute("current")]
    public class barhm
    {
        /// <summary>
        /// Sets nothing, so strings start null, xoa starts at 0 and ngayxoa starts at
        /// DateTime.MinValue.
        /// </summary>
        public barhm()
        {
        }
        [DisplayAttribute(GroupName = "varchar (20)")]
        public string mabn { get; set; }
        [DisplayAttribute(GroupName = "varchar (20)")]
        public string makb { get; set; }
        [DisplayAttribute(GroupName = "varchar (20)")]
        public string maba { get; set; }
        [DisplayAttribute(GroupName = "varchar (255)")]
        public string toanthan { get; set; }
        /// <summary>
        /// Each of these strings allows 255 characters. As elsewhere, the limit is recorded only in
        /// GroupName and is not enforced by the property.
        /// </summary>
        [DisplayAttribute(GroupName = "varchar (255)")]
        public string matphai { get; set; }
        [DisplayAttribute(GroupName = "varchar (255)")]
        public string matthang { get; set; }
        [DisplayAttribute(GroupName = "varchar (255)")]
        public string mattrai { get; set; }
        [DisplayAttribute(GroupName = "varchar (255)")]
        public string hamtren { get; set; }
        [DisplayAttribute(GroupName = "varchar (255)")]
        public string hong { get; set; }
        [DisplayAttribute(GroupName = "varchar (255)")]
        public string hamduoi { get; set; }
        [DisplayAttribute(GroupName = "varchar (255)")]
        public string moi { get; set; }
        [DisplayAttribute(GroupName = "varchar (255)")]
        public string orang { get; set; }
        [DisplayAttribute(GroupName = "varchar (255)")]
        public string cungham { get; set; }
        [DisplayAttribute(GroupName = "varchar (255)")]
        public string vmcung { get; set; }
        [DisplayAttribute(GroupName = "varchar (255)")]
        public string vmmem { get; set; }
        [DisplayAttribute(GroupName = "varchar (255)")]
        public string tomtat { get; set; }
        /// <summary>
        /// xoa maps a single-digit numeric(1,0) column to decimal, so integer values from -9 to 9
        /// fit the declared type.
        /// </summary>
        [DisplayAttribute(GroupName = "numeric(1,0)")]
        public decimal xoa { get; set; }
        [DisplayAttribute(GroupName = "timestamp without time zone")]
        public DateTime ngayxoa { get; set; }
        [DisplayAttribute(GroupName = "varchar (2)")]
        public string thangkt { get; set; }
        [DisplayAttribute(GroupName = "varchar (4)")]
        public string namkt { get; set; }
        [DisplayAttribute(GroupName = "varchar (20)")]
        public string mahsba { get; set; }
    }
}
