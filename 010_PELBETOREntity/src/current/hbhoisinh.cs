/*
 * Holds one record of the mabn, makb and maba strings, a two-character mapp code, mabnme and
 * mabame strings, a timestamp and three short texts, each tagged with its column type text.
 */
namespace PELBETOR.Entity.current
{
   using System;
   using System.ComponentModel;
   using System.Windows.Forms;
   using System.ComponentModel.DataAnnotations;
   using PELBETOR;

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
      /// mapp is capped at 2 characters, so a 3-character code fits the string but not the column
      /// type.
      /// </summary>
      [Display(GroupName = "varchar (2)")]
      public string mapp {get; set;}

      /// <summary>
      /// mabnme and mabame use the same varchar (20) width as mabn and maba above.
      /// </summary>
      [Display(GroupName = "varchar (20)")]
      public string mabnme {get; set;}

      [Display(GroupName = "varchar (20)")]
      public string mabame {get; set;}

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
