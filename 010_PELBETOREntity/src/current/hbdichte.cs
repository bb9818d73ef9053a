/*
 * Holds one record of the mabn, makb and maba strings, three varchar (255) texts, a date and the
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
   public class hbdichte
   {
      public hbdichte()
      {            
      }

      #region Model

      [Display(GroupName = "varchar (20)")]
      public string mabn {get; set;}

      [Display(GroupName = "varchar (20)")]
      public string makb {get; set;}

      [Display(GroupName = "varchar (20)")]
      public string maba {get; set;}

      [Display(GroupName = "varchar (255)")]
      public string luuhanh {get; set;}

      [Display(GroupName = "varchar (255)")]
      public string noict {get; set;}

      /// <summary>
      /// The column type text is date, so only the day part of this DateTime matches it; unset, it
      /// reads DateTime.MinValue.
      /// </summary>
      [Display(GroupName = "date")]
      public DateTime thoigian {get; set;}

      [Display(GroupName = "varchar (255)")]
      public string moisinh {get; set;}

      [Display(GroupName = "varchar (2)")]
      public string thangkt {get; set;}

      [Display(GroupName = "varchar (4)")]
      public string namkt {get; set;}
      #endregion Model
   }
}
