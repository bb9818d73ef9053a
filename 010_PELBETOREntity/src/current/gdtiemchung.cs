/*
 * Pairs a numeric(2,0) idtiemchung, which fits at most 99 positive whole values, with a varchar
 * (255) text; gdpstiemchung has an id of the same name and type.
 */
namespace PELBETOR.Entity.current
{
   using System.ComponentModel;
   using System.Windows.Forms;
   using System.ComponentModel.DataAnnotations;
   using PELBETOR;

   [Category("current")]
   public class gdtiemchung
   {
      public gdtiemchung()
      {            
      }

      #region Model

      [Display(GroupName = "numeric(2,0)")]
      public decimal idtiemchung {get; set;}

      [Display(GroupName = "varchar (255)")]
      public string tiemchung {get; set;}
      #endregion Model
   }
}
