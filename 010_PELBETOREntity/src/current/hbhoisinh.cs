namespace PELBETOR.Entity.current
{
   using System;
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
   /// Newborn resuscitation record; mabnme and mabame tie the newborn to the mother's record.
   /// </summary>
   [Category("current")]
   public class hbhoisinh
   {
      public hbhoisinh()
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
      /// mapp is a code of at most 2 characters.
      /// </summary>
      [Display(GroupName = "varchar (2)")]
      public string mapp {get; set;}

      [Display(GroupName = "varchar (20)")]
      public string mabnme {get; set;}

      [Display(GroupName = "varchar (20)")]
      public string mabame {get; set;}

      /// <summary>
      /// Timestamp without time zone; time zone information in DateTime.Kind is lost on storage.
      /// </summary>
      [Display(GroupName = "timestamp without time zone")]
      public DateTime ngayba {get; set;}

      [Display(GroupName = "varchar (10)")]
      public string mahsba {get; set;}

      [Display(GroupName = "varchar (2)")]
      public string thangkt {get; set;}

      [Display(GroupName = "varchar (4)")]
      public string namkt {get; set;}
      #endregion Model
   }
}
