/*
 * Holds one record of six string properties, each tagged with the SQL column type text it maps to;
 * nothing in the class checks values against those widths, and an unset instance has every
 * property null.
 */
namespace PELBETOR.Entity.current
{
   using System.ComponentModel;
   using System.Windows.Forms;
   using System.ComponentModel.DataAnnotations;
   using PELBETOR;

   [Category("current")]
   public class gdpscodia
   {
      public gdpscodia()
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
      public string codia {get; set;}

      /// <summary>
      /// batdungnap and ghichu share the widest width here, varchar (1000), so a 1001-character
      /// value fits the property but not that column type.
      /// </summary>
      [Display(GroupName = "varchar (1000)")]
      public string batdungnap {get; set;}

      [Display(GroupName = "varchar (1000)")]
      public string ghichu {get; set;}
      #endregion Model
   }
}
