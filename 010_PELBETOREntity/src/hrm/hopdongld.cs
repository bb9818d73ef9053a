/*
 * Holds one record as forty-four public auto-properties with no logic: thirty strings, seven
 * decimals and seven DateTimes. Each Display GroupName gives a SQL-style column type. The setters
 * neither trim, round nor check values against it, so longer text or out-of-range numbers reach
 * whatever stores the record unchanged. Several properties share names and labels with list
 * classes in this namespace, such as loaihd with dmloaihdld, mapc with dmphucap and macd with
 * dmchucdanh.
 */
using System;
using PELBETOR;

namespace PELBETOR.Entity.hrm
{
	[System.ComponentModel.Category("hrm")]
    public class hopdongld 
    {
        public hopdongld()
        {
        }

		[System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)") ]
		public string sohd {get; set;} 

		[System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)") ]
		public string mald {get; set;} 

		[System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)") ]
		public string manv {get; set;} 

		[System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)") ]
		public string sold {get; set;} 

		/// <summary>
		/// Like each DateTime in this class, ngaycapsold is non-nullable. An unset value reads as
		/// DateTime.MinValue rather than null, so any code that needs "no date" must treat that
		/// value specially.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(GroupName = "date") ]
		public System.DateTime ngaycapsold {get; set;} 

		[System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (255)") ]
		public string noicapsold {get; set;} 

		[System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)") ]
		public string loaihd {get; set;} 

		[System.ComponentModel.DataAnnotations.Display(GroupName = "date") ]
		public System.DateTime ngaybd {get; set;} 

		[System.ComponentModel.DataAnnotations.Display(GroupName = "date") ]
		public System.DateTime ngaykt {get; set;} 

		/// <summary>
		/// ngaybdtv and ngaykttv are a second pair of dates beside ngaybd and ngaykt. The class
		/// checks no ordering among these four.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(GroupName = "date") ]
		public System.DateTime ngaybdtv {get; set;} 

		[System.ComponentModel.DataAnnotations.Display(GroupName = "date") ]
		public System.DateTime ngaykttv {get; set;} 

		[System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (255)") ]
		public string diadiemlv {get; set;} 

		[System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)") ]
		public string macd {get; set;} 

		[System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)") ]
		public string macv {get; set;} 

		[System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (255)") ]
		public string congviec {get; set;} 

		[System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (255)") ]
		public string thoigianlv {get; set;} 

		[System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (255)") ]
		public string dungculv {get; set;} 

		[System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (255)") ]
		public string phuongtien {get; set;} 

		[System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)") ]
		public string mangach {get; set;} 

		/// <summary>
		/// numeric(14,6) leaves eight integer digits and six decimals. So 2.34 fits as 2.340000,
		/// while 123456789.5 has nine integer digits and exceeds the label.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(14,6)") ]
		public decimal heso {get; set;} 

		/// <summary>
		/// numeric(14,0) takes whole values up to 99999999999999. The decimal property also holds
		/// fractions such as 0.5, which the label does not.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(14,0)") ]
		public decimal mucluong {get; set;} 

		[System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (255)") ]
		public string httraluong {get; set;} 

		[System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)") ]
		public string mapc {get; set;} 

		/// <summary>
		/// hesopc has the same numeric(14,6) form as heso, and mucpc below is numeric(14,0) like
		/// mucluong. No property derives its value from another, so each keeps exactly what was
		/// assigned.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(14,6)") ]
		public decimal hesopc {get; set;} 

		[System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(14,0)") ]
		public decimal mucpc {get; set;} 

		/// <summary>
		/// Unlike the date properties, ngaytraluong is a varchar(255) string, so it takes free text
		/// and defaults to null, not DateTime.MinValue.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (255)") ]
		public string ngaytraluong {get; set;} 

		[System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (255)") ]
		public string tienthuong {get; set;} 

		[System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (255)") ]
		public string nangluong {get; set;} 

		[System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (255)") ]
		public string baohold {get; set;} 

		[System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (255)") ]
		public string nghingoi {get; set;} 

		[System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (255)") ]
		public string baohiem {get; set;} 

		/// <summary>
		/// Inside hopdongld, the simple name daotao resolves to this string property. Code in this
		/// class that means the daotao type must write PELBETOR.Entity.hrm.daotao.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (255)") ]
		public string daotao {get; set;} 

		[System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (255)") ]
		public string thoathuan {get; set;} 

		[System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (255)") ]
		public string chaphanh {get; set;} 

		[System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (255)") ]
		public string boithuong {get; set;} 

		[System.ComponentModel.DataAnnotations.Display(GroupName = "date") ]
		public System.DateTime ngayhl {get; set;} 

		[System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (255)") ]
		public string noilamhd {get; set;} 

		[System.ComponentModel.DataAnnotations.Display(GroupName = "date") ]
		public System.DateTime ngaylamhd {get; set;} 

		[System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)") ]
		public string mabac {get; set;} 

		[System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)") ]
		public string madv {get; set;} 

		/// <summary>
		/// numeric(14,2) keeps two decimals, up to 999999999999.99. A value such as 12.345 has a
		/// third decimal that the label cannot hold; phantrampc has the same form.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(14,2)") ]
		public decimal phantramluong {get; set;} 

		[System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(14,2)") ]
		public decimal phantrampc {get; set;} 

		/// <summary>
		/// trangthai here is a decimal labelled numeric(1,0), one digit from -9 to 9. In daotao and
		/// dmtrangthaidaotao it is a varchar(20) string, so values from the two cannot be compared
		/// without conversion.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)") ]
		public decimal trangthai {get; set;} 

		[System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)") ]
		public string madvcha {get; set;} 

    }

}
