namespace PELBETOR.Entity.current
{
   using System.ComponentModel;
   using System.Windows.Forms;
   using System.ComponentModel.DataAnnotations;
   using PELBETOR;
   using PELBETOR.Data;
   using PELBETOR.Text;
   using PELBETOR.Text.Json;
   using PELBETOR.Media;
   using PELBETOR.Shell;
   using PELBETOR.Win.Forms;
   using PELBETOR.Db;
   using PELBETOR.Db.Data;
   using PELBETOR.Db.Functions;
   using PELBETOR.Text.Json.Qhv;
   using PELBETOR.Signature;
   using API3.Model;

   /// <summary>
   /// One test entry per record, identified by idxetnghiem and looked up in gdxetnghiem.
   /// </summary>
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

      [Display(GroupName = "numeric(2,0)")]
      public decimal idxetnghiem {get; set;}

      /// <summary>
      /// Single-digit flag for whether the test was done.
      /// </summary>
      [Display(GroupName = "numeric(1,0)")]
      public decimal co {get; set;}

      [Display(GroupName = "varchar (1000)")]
      public string mota {get; set;}
      #endregion Model
   }
}
