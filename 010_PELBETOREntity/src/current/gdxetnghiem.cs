/*
 * Pairs a numeric(2,0) idxetnghiem, which fits at most 99 positive whole values, with a varchar
 * (255) text; gdpsxetnghiem has an id of the same name and type.
 */
namespace PELBETOR.Entity.current
{
   using System.ComponentModel;
   using System.Windows.Forms;
   using System.ComponentModel.DataAnnotations;
   using PELBETOR;

   [Category("current")]
   public class gdxetnghiem
   {
      public gdxetnghiem()
      {            
      }

      #region Model

      [Display(GroupName = "numeric(2,0)")]
      public decimal idxetnghiem {get; set;}

      [Display(GroupName = "varchar (255)")]
      public string xetnghiem {get; set;}
      #endregion Model
   }
}
