/*
 * Holds one record of eight string properties, each tagged with its SQL column type text in the
 * Display GroupName.
 */
namespace PELBETOR.Entity.current
{
   using System.ComponentModel;
   using System.Windows.Forms;
   using System.ComponentModel.DataAnnotations;
   using PELBETOR;

   [Category("current")]
   public class gdpsnguoithan
   {
      public gdpsnguoithan()
      {            
      }

      #region Model

      /// <summary>
      /// Every property is a string, so an unset instance has all eight values null, and no width
      /// check happens in this class.
      /// </summary>
      [Display(GroupName = "varchar (255)")]
      public string hoten {get; set;}

      [Display(GroupName = "varchar (50)")]
      public string gioitinh {get; set;}

      [Display(GroupName = "varchar (255)")]
      public string quanhe {get; set;}

      [Display(GroupName = "varchar (1000)")]
      public string ghichu {get; set;}

      /// <summary>
      /// mahs allows 50 characters, wider than the three varchar (20) strings that follow it.
      /// </summary>
      [Display(GroupName = "varchar (50)")]
      public string mahs {get; set;}

      [Display(GroupName = "varchar (20)")]
      public string mabn {get; set;}

      [Display(GroupName = "varchar (20)")]
      public string makb {get; set;}

      [Display(GroupName = "varchar (20)")]
      public string maba {get; set;}
      #endregion Model
   }
}
