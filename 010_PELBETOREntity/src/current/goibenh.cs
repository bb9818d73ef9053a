/*
 * Holds one record of four decimal numbers and a varchar (255) module string, each tagged with its
 * column type text.
 */
namespace PELBETOR.Entity.current
{
   using System.ComponentModel;
   using System.Windows.Forms;
   using System.ComponentModel.DataAnnotations;
   using PELBETOR;

   [Category("current")]
   public class goibenh
   {
      public goibenh()
      {            
      }

      #region Model

      /// <summary>
      /// numeric(10,0) reaches 9,999,999,999, beyond int's 2,147,483,647, which the decimal
      /// property can hold; tuso has the same type.
      /// </summary>
      [Display(GroupName = "numeric(10,0)")]
      public decimal sott {get; set;}

      [Display(GroupName = "numeric(3,0)")]
      public decimal sophong {get; set;}

      [Display(GroupName = "numeric(3,0)")]
      public decimal loaphat {get; set;}

      [Display(GroupName = "varchar (255)")]
      public string module {get; set;}

      [Display(GroupName = "numeric(10,0)")]
      public decimal tuso {get; set;}
      #endregion Model
   }
}
