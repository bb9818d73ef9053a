/*
 * Holds one record: the mabn, makb and maba strings, three dates, a few numbers and texts, and the
 * thangkt and namkt short texts, each tagged with its column type text.
 */
namespace PELBETOR.Entity.current
{
   using System;
   using System.ComponentModel;
   using System.Windows.Forms;
   using System.ComponentModel.DataAnnotations;
   using PELBETOR;

   [Category("current")]
   public class hbqtkythai
   {
      public hbqtkythai()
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
      /// ngaybdk and ngayktk are both date columns; nothing here requires ngayktk to fall after
      /// ngaybdk, and each reads DateTime.MinValue when unset.
      /// </summary>
      [Display(GroupName = "date")]
      public DateTime ngaybdk {get; set;}

      [Display(GroupName = "date")]
      public DateTime ngayktk {get; set;}

      [Display(GroupName = "numeric(3,0)")]
      public decimal tuoithai {get; set;}

      [Display(GroupName = "varchar (255)")]
      public string noikt {get; set;}

      /// <summary>
      /// tiempuv holds one digit, -9 to 9, while solantiem is numeric(2,0) and reaches 99.
      /// </summary>
      [Display(GroupName = "numeric(1,0)")]
      public decimal tiempuv {get; set;}

      [Display(GroupName = "numeric(2,0)")]
      public decimal solantiem {get; set;}

      [Display(GroupName = "date")]
      public DateTime ngaycd {get; set;}

      [Display(GroupName = "varchar (255)")]
      public string dauhieu {get; set;}

      [Display(GroupName = "varchar (255)")]
      public string chuyenbien {get; set;}

      [Display(GroupName = "varchar (2)")]
      public string thangkt {get; set;}

      [Display(GroupName = "varchar (4)")]
      public string namkt {get; set;}
      #endregion Model
   }
}
