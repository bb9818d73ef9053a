/*
 * Holds one record as settable properties tagged with SQL column type texts, in a partial class so
 * that other declarations of qtdieutri can add members. It pairs the mabn, makb and maba keys with
 * ngaygio, numeric measurements, codes and free text, plus the thangkt and namkt strings. Each
 * member is independent, with no computed or checked values.
 */
using System;

namespace PELBETOR.Entity.current
{
    [System.ComponentModel.Category("current")]
    public partial class qtdieutri
    {
        /// <summary>
        /// ma_khoa_cv2348 is the only member with no Display attribute and the only one given an
        /// initializer, so it starts as an empty string instead of null.
        /// </summary>
        public string ma_khoa_cv2348 { get; set; } = "";
        /// <summary>
        /// The empty constructor leaves every other string null, each decimal 0 and ngaygio at
        /// DateTime.MinValue.
        /// </summary>
        public qtdieutri() { }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]
        public string mabn {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]
        public string makb {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]
        public string maba {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]
        public string manv {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "timestamp without time zone")]
        public DateTime ngaygio {get; set;}
        /// <summary>
        /// mach and nhiptho are numeric(4,0), whole numbers up to 9999, while huyetap is held as
        /// text of up to 10 characters rather than as a number.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(4,0)")]
        public decimal mach {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (10)")]
        public string huyetap {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(4,0)")]
        public decimal nhiptho {get; set;}
        /// <summary>
        /// nhietdo, cannang and chieucao use numeric(4,1), three whole digits and one decimal, so
        /// 999.9 is the widest value that fits and 36.55 would need rounding.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(4,1)")]
        public decimal nhietdo {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(4,1)")]
        public decimal cannang {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (1000)")]
        public string dienbien {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]
        public string maicd {get; set;}
        /// <summary>
        /// kqcdoan and kqcdoanp have no length in their type text, while maicd takes 20 characters
        /// and maicdp 500.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar ")]
        public string kqcdoan {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (500)")]
        public string maicdp {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar")]
        public string kqcdoanp {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]
        public string madv {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]
        public string maphong {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]
        public string mahsba {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]
        public string maxt {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]
        public string sogiuong {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]
        public string buong {get; set;}
        /// <summary>
        /// iddienbien allows 40 characters, twice the varchar (20) used by most code members here.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (40)")]
        public string iddienbien {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(4,1)")]
        public decimal chieucao {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (2)")]
        public string thangkt {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (4)")]
        public string namkt {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]
        public string mayhct {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (255)")]
        public string tenyhct {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]
        public string mapl {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (1000)")]
        public string ghichu {get; set;}
        /// <summary>
        /// khamcuoi is one digit by type text and defaults to 0; ma_giuong allows 50 characters,
        /// apart from sogiuong and buong at 20 each.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal khamcuoi {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (50)")]
        public string ma_giuong {get; set;}
    }
}
