/*
 * Holds one wide record: the mabn, makb and maba strings, several date, whole-number and text
 * properties, then manv, a timestamp and short texts, each tagged with its column type text. Date
 * and number pairs such as ngaysinh and tuoi are stored side by side; nothing in this class
 * derives one from the other or checks them against each other.
 */
namespace PELBETOR.Entity.current
{
   using System;
   using System.ComponentModel;
   using System.Windows.Forms;
   using System.ComponentModel.DataAnnotations;
   using PELBETOR;

   [Category("current")]
   public class hbphukhoa
   {
      public hbphukhoa()
      {            
      }

      #region Model

      [Display(GroupName = "varchar (20)")]
      public string mabn {get; set;}

      [Display(GroupName = "varchar (20)")]
      public string makb {get; set;}

      [Display(GroupName = "varchar (20)")]
      public string maba {get; set;}

      [Display(GroupName = "date")]
      public DateTime ngaysinh {get; set;}

      /// <summary>
      /// numeric(3,0) fits whole values up to 999; tuoi is set apart from ngaysinh, so the two can
      /// disagree.
      /// </summary>
      [Display(GroupName = "numeric(3,0)")]
      public decimal tuoi {get; set;}

      [Display(GroupName = "varchar (255)")]
      public string tckinh {get; set;}

      /// <summary>
      /// chuky and songay are numeric(2,0), whole values -99 to 99.
      /// </summary>
      [Display(GroupName = "numeric(2,0)")]
      public decimal chuky {get; set;}

      [Display(GroupName = "numeric(2,0)")]
      public decimal songay {get; set;}

      [Display(GroupName = "varchar (255)")]
      public string luongkinh {get; set;}

      [Display(GroupName = "date")]
      public DateTime ngaycuoi {get; set;}

      /// <summary>
      /// daubung and thoidiem are one digit each, -9 to 9; thoidiem here is a decimal, while
      /// gdpsvande has a DateTime property of the same name.
      /// </summary>
      [Display(GroupName = "numeric(1,0)")]
      public decimal daubung {get; set;}

      [Display(GroupName = "numeric(1,0)")]
      public decimal thoidiem {get; set;}

      /// <summary>
      /// ngaylgd with tuoilgd and ngayhk with tuoihk each pair a date with a numeric(3,0) value;
      /// neither is computed from the other.
      /// </summary>
      [Display(GroupName = "date")]
      public DateTime ngaylgd {get; set;}

      [Display(GroupName = "numeric(3,0)")]
      public decimal tuoilgd {get; set;}

      [Display(GroupName = "date")]
      public DateTime ngayhk {get; set;}

      [Display(GroupName = "numeric(3,0)")]
      public decimal tuoihk {get; set;}

      [Display(GroupName = "varchar (255)")]
      public string benhddt {get; set;}

      /// <summary>
      /// tienthai is text capped at 2 characters, not a number.
      /// </summary>
      [Display(GroupName = "varchar (2)")]
      public string tienthai {get; set;}

      [Display(GroupName = "varchar (255)")]
      public string lydovv {get; set;}

      [Display(GroupName = "numeric(3,0)")]
      public decimal ngaybenh {get; set;}

      [Display(GroupName = "varchar (1000)")]
      public string qtbenhly {get; set;}

      [Display(GroupName = "varchar (1000)")]
      public string tsbanthan {get; set;}

      [Display(GroupName = "varchar (1000)")]
      public string tsgiadinh {get; set;}

      [Display(GroupName = "varchar (20)")]
      public string manv {get; set;}

      [Display(GroupName = "timestamp without time zone")]
      public DateTime ngayba {get; set;}

      [Display(GroupName = "varchar (10)")]
      public string mahsba {get; set;}

      [Display(GroupName = "varchar (2)")]
      public string thangkt {get; set;}

      [Display(GroupName = "varchar (4)")]
      public string namkt {get; set;}
      #endregion Model
   }
}
