/*
 * Holds one record of a date, two varchar (1000) texts and the mabn, makb and maba strings, with
 * each column type written into its Display GroupName.
 */
namespace PELBETOR.Entity.current
{
   using System;
   using System.ComponentModel;
   using System.Windows.Forms;
   using System.ComponentModel.DataAnnotations;
   using PELBETOR;

   [Category("current")]
   public class gdpsvande
   {
      public gdpsvande()
      {            
      }

      #region Model

      /// <summary>
      /// The column type text is date, but the DateTime property also carries a time of day; unset,
      /// it reads DateTime.MinValue.
      /// </summary>
      [Display(GroupName = "date")]
      public DateTime thoidiem {get; set;}

      [Display(GroupName = "varchar (1000)")]
      public string vande {get; set;}

      [Display(GroupName = "varchar (1000)")]
      public string ghichu {get; set;}

      [Display(GroupName = "varchar (20)")]
      public string mabn {get; set;}

      [Display(GroupName = "varchar (20)")]
      public string makb {get; set;}

      [Display(GroupName = "varchar (20)")]
      public string maba {get; set;}
      #endregion Model
   }
}
