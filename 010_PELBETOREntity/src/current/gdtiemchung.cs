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
   /// Lookup row naming a vaccination; idtiemchung matches the gdpstiemchung rows.
   /// </summary>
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
