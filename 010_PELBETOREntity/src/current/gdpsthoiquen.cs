/*
 * Holds one record of the mabn, makb and maba strings, an idthoiquen number, a one-digit co value
 * and a varchar (1000) ghichu text.
 */
namespace PELBETOR.Entity.current
{
   using System.ComponentModel;
   using System.Windows.Forms;
   using System.ComponentModel.DataAnnotations;
   using PELBETOR;

   [Category("current")]
   public class gdpsthoiquen
   {
      public gdpsthoiquen()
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
      /// Has the same name and numeric(2,0) type as idthoiquen in gdthoiquen, so values range -99
      /// to 99 in both.
      /// </summary>
      [Display(GroupName = "numeric(2,0)")]
      public decimal idthoiquen {get; set;}

      [Display(GroupName = "numeric(1,0)")]
      public decimal co {get; set;}

      [Display(GroupName = "varchar (1000)")]
      public string ghichu {get; set;}
      #endregion Model
   }
}
