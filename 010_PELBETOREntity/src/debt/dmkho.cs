/*
 * Describes one row of the debt group: a varchar (20) makho, tenkho and diengiai texts of 200 and
 * 300 characters, and two DateTime properties typed as date.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
namespace PELBETOR.Entity.debt
{
    [CategoryAttribute("debt")]
    public class dmkho
    {
        public dmkho()
        {
        }
        [DisplayAttribute(GroupName = "varchar (20)")]
        public string makho { get; set; }
        [DisplayAttribute(GroupName = "varchar (200)")]
        public string tenkho { get; set; }
        [DisplayAttribute(GroupName = "varchar (300)")]
        public string diengiai { get; set; }
        /// <summary>
        /// tungay and denngay both start at DateTime.MinValue, and nothing here relates one to the
        /// other.
        /// </summary>
        [DisplayAttribute(GroupName = "date")]
        public DateTime tungay { get; set; }
        [DisplayAttribute(GroupName = "date")]
        public DateTime denngay { get; set; }
    }
}
