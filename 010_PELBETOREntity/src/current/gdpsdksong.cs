/*
 * Holds one record of three varchar (20) strings, a numeric(2,0) number and a varchar (1000) text,
 * with each column type written into its Display GroupName.
 */
namespace PELBETOR.Entity.current
{
   using System.ComponentModel;
   using System.Windows.Forms;
   using System.ComponentModel.DataAnnotations;
   using PELBETOR;

   [Category("current")]
   public class gdpsdksong
   {
      public gdpsdksong()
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
      /// numeric(2,0) allows whole values from -99 to 99, so 42 fits but 120 does not; the decimal
      /// property reads 0 until set and accepts either.
      /// </summary>
      [Display(GroupName = "numeric(2,0)")]
      public decimal iddksong {get; set;}

      [Display(GroupName = "varchar (1000)")]
      public string dacdiem {get; set;}
      #endregion Model
   }
}
