/*
 * Holds one record: the mabn, makb and maba strings, twelve numeric(1,0) properties, a varchar
 * (255) text, the manv string, a timestamp, and three short texts, each property tagged with its
 * column type text. Nothing here checks values against those types; decimals read 0, strings null
 * and the DateTime reads DateTime.MinValue until set.
 */
namespace PELBETOR.Entity.current
{
   using System;
   using System.ComponentModel;
   using System.Windows.Forms;
   using System.ComponentModel.DataAnnotations;
   using PELBETOR;

   [Category("current")]
   public class hbcnsinhhoat
   {
      public hbcnsinhhoat()
      {            
      }

      #region Model

      [Display(GroupName = "varchar (20)")]
      public string mabn {get; set;}

      [Display(GroupName = "varchar (20)")]
      public string makb {get; set;}

      [Display(GroupName = "varchar (20)")]
      public string maba {get; set;}

      /// <summary>
      /// The twelve numeric(1,0) properties from anuong to dungcutg each hold one digit, -9 to 9;
      /// an unset one reads 0 like a stored 0.
      /// </summary>
      [Display(GroupName = "numeric(1,0)")]
      public decimal anuong {get; set;}

      [Display(GroupName = "numeric(1,0)")]
      public decimal chaitoc {get; set;}

      [Display(GroupName = "numeric(1,0)")]
      public decimal danhrang {get; set;}

      [Display(GroupName = "numeric(1,0)")]
      public decimal tam {get; set;}

      [Display(GroupName = "numeric(1,0)")]
      public decimal macqa {get; set;}

      [Display(GroupName = "numeric(1,0)")]
      public decimal divs {get; set;}

      [Display(GroupName = "numeric(1,0)")]
      public decimal namns {get; set;}

      [Display(GroupName = "numeric(1,0)")]
      public decimal namnn {get; set;}

      [Display(GroupName = "numeric(1,0)")]
      public decimal dungngoi {get; set;}

      [Display(GroupName = "numeric(1,0)")]
      public decimal tusandl {get; set;}

      [Display(GroupName = "numeric(1,0)")]
      public decimal khanangdc {get; set;}

      [Display(GroupName = "numeric(1,0)")]
      public decimal dungcutg {get; set;}

      [Display(GroupName = "varchar (255)")]
      public string khac {get; set;}

      [Display(GroupName = "varchar (20)")]
      public string manv {get; set;}

      /// <summary>
      /// timestamp without time zone keeps date and time but no offset, so any zone a DateTime
      /// value implies is not part of that column type.
      /// </summary>
      [Display(GroupName = "timestamp without time zone")]
      public DateTime ngayba {get; set;}

      /// <summary>
      /// mahsba is limited to 10 characters, half the width of the varchar (20) maba.
      /// </summary>
      [Display(GroupName = "varchar (10)")]
      public string mahsba {get; set;}

      /// <summary>
      /// thangkt and namkt are text capped at 2 and 4 characters, so a 3-character thangkt exceeds
      /// its column type, and no numeric check applies.
      /// </summary>
      [Display(GroupName = "varchar (2)")]
      public string thangkt {get; set;}

      [Display(GroupName = "varchar (4)")]
      public string namkt {get; set;}
      #endregion Model
   }
}
