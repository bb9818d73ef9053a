/*
 * Holds one record of the mabn, makb and maba strings, an idxetnghiem number, a one-digit co value
 * and a varchar (1000) mota text.
 */
namespace PELBETOR.Entity.current
{
   using System.ComponentModel;
   using System.Windows.Forms;
   using System.ComponentModel.DataAnnotations;
   using PELBETOR;

   [Category("current")]
   public class gdpsxetnghiem
   {
      public gdpsxetnghiem()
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
      /// Has the same name and numeric(2,0) type as idxetnghiem in gdxetnghiem, so values run -99
      /// to 99.
      /// </summary>
      [Display(GroupName = "numeric(2,0)")]
      public decimal idxetnghiem {get; set;}

      [Display(GroupName = "numeric(1,0)")]
      public decimal co {get; set;}

      [Display(GroupName = "varchar (1000)")]
      public string mota {get; set;}
      #endregion Model
   }
}
