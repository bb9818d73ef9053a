/*
 * Holds one record of the mabn, makb and maba strings, an idtiemchung number and fourteen
 * numeric(1,0) properties, each with its column type text in the Display GroupName.
 */
namespace PELBETOR.Entity.current
{
   using System.ComponentModel;
   using System.Windows.Forms;
   using System.ComponentModel.DataAnnotations;
   using PELBETOR;

   [Category("current")]
   public class gdpstiemchung
   {
      public gdpstiemchung()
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
      /// Has the same name and numeric(2,0) type as idtiemchung in gdtiemchung, so its whole values
      /// run -99 to 99.
      /// </summary>
      [Display(GroupName = "numeric(2,0)")]
      public decimal idtiemchung {get; set;}

      /// <summary>
      /// The fourteen properties from _0th to _1415t each hold one digit, -9 to 9, and read 0 when
      /// unset; their names begin with an underscore because a C# identifier cannot begin with a
      /// digit.
      /// </summary>
      [Display(GroupName = "numeric(1,0)")]
      public decimal _0th {get; set;}

      [Display(GroupName = "numeric(1,0)")]
      public decimal _1th {get; set;}

      [Display(GroupName = "numeric(1,0)")]
      public decimal _2th {get; set;}

      [Display(GroupName = "numeric(1,0)")]
      public decimal _3th {get; set;}

      [Display(GroupName = "numeric(1,0)")]
      public decimal _4th {get; set;}

      [Display(GroupName = "numeric(1,0)")]
      public decimal _9th {get; set;}

      [Display(GroupName = "numeric(1,0)")]
      public decimal _12th {get; set;}

      [Display(GroupName = "numeric(1,0)")]
      public decimal _15th {get; set;}

      [Display(GroupName = "numeric(1,0)")]
      public decimal _18th {get; set;}

      [Display(GroupName = "numeric(1,0)")]
      public decimal _24th {get; set;}

      /// <summary>
      /// From _46t on the names end in t rather than th, so they can't be built from the ones
      /// before by a single pattern.
      /// </summary>
      [Display(GroupName = "numeric(1,0)")]
      public decimal _46t {get; set;}

      [Display(GroupName = "numeric(1,0)")]
      public decimal _1011t {get; set;}

      [Display(GroupName = "numeric(1,0)")]
      public decimal _1213t {get; set;}

      [Display(GroupName = "numeric(1,0)")]
      public decimal _1415t {get; set;}
      #endregion Model
   }
}
