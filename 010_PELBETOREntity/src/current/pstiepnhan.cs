/*
 * Holds one record whose properties mirror the SQL column types named in each Display GroupName,
 * with the date columns held as non-nullable DateTime values.
 */
using System;

namespace PELBETOR.Entity.current
{
    [System.ComponentModel.Category("current")]
    public class pstiepnhan
    {
        public pstiepnhan() { }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]
        public string mabn {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (255)")]
        public string mathe {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (500)")]
        public string hoten {get; set;}
        /// <summary>
        /// ngaysinh, tungay, denngay and ngaydk are plain DateTime, so an unset one reads as
        /// DateTime.MinValue rather than null, and any time-of-day part stays on the object even
        /// though the type text is date.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = "date")]
        public DateTime ngaysinh {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(0,0)")]
        public decimal gioitinh {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (500)")]
        public string diachi {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]
        public string mabv {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "date")]
        public DateTime tungay {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "date")]
        public DateTime denngay {get; set;}
        /// <summary>
        /// Up to ten whole digits fit numeric(10,0); a new instance starts at 0 because decimal has
        /// no null.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(10,0)")]
        public decimal sott {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal uutien {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "date")]
        public DateTime ngaydk {get; set;}
        /// <summary>
        /// dadk and chiconamsinh are one-digit numeric(1,0) values held as decimal, and nothing
        /// here restricts the decimal to one digit.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal dadk {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal chiconamsinh {get; set;}
    }
}
