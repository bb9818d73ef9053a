/*
 * Holds one wide record of string and decimal properties, after the mabn, makb and maba strings,
 * with each column type written into its Display GroupName. The class only stores values: the
 * precision and width in each type text bind the column, not the property, so a decimal or string
 * set here can exceed what its column type allows. Decimal properties read 0 and strings read null
 * until set.
 */
namespace PELBETOR.Entity.current
{
   using System.ComponentModel;
   using System.Windows.Forms;
   using System.ComponentModel.DataAnnotations;
   using PELBETOR;

   [Category("current")]
   public class gdpssuckhoe
   {
      public gdpssuckhoe()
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
      /// para1 to para4 and tuoicokinh are text capped at 10 characters, not numbers, so no
      /// arithmetic range applies to them.
      /// </summary>
      [Display(GroupName = "varchar (10)")]
      public string para1 {get; set;}

      [Display(GroupName = "varchar (10)")]
      public string para2 {get; set;}

      [Display(GroupName = "varchar (10)")]
      public string para3 {get; set;}

      [Display(GroupName = "varchar (10)")]
      public string para4 {get; set;}

      [Display(GroupName = "varchar (10)")]
      public string tuoicokinh {get; set;}

      [Display(GroupName = "varchar (255)")]
      public string vdkhac {get; set;}

      [Display(GroupName = "varchar (255)")]
      public string papsmear {get; set;}

      /// <summary>
      /// Each numeric(1,0) property here holds one whole digit, -9 to 9; as a non-nullable decimal
      /// it reads 0 when unset, so an unset value and a stored 0 look the same.
      /// </summary>
      [Display(GroupName = "numeric(1,0)")]
      public decimal sinhthuong {get; set;}

      [Display(GroupName = "numeric(1,0)")]
      public decimal sinhhut {get; set;}

      [Display(GroupName = "numeric(1,0)")]
      public decimal ditat {get; set;}

      [Display(GroupName = "numeric(1,0)")]
      public decimal sinhmo {get; set;}

      [Display(GroupName = "numeric(1,0)")]
      public decimal cannang1 {get; set;}

      [Display(GroupName = "numeric(1,0)")]
      public decimal cannang2 {get; set;}

      [Display(GroupName = "numeric(1,0)")]
      public decimal busua1 {get; set;}

      [Display(GroupName = "numeric(1,0)")]
      public decimal busua2 {get; set;}

      [Display(GroupName = "varchar (1000)")]
      public string khac {get; set;}

      [Display(GroupName = "numeric(1,0)")]
      public decimal viemgana {get; set;}

      [Display(GroupName = "numeric(1,0)")]
      public decimal viemganb {get; set;}

      [Display(GroupName = "numeric(1,0)")]
      public decimal cum {get; set;}

      [Display(GroupName = "numeric(1,0)")]
      public decimal uonvan {get; set;}

      [Display(GroupName = "numeric(1,0)")]
      public decimal ungthuctc {get; set;}

      [Display(GroupName = "varchar (1000)")]
      public string tckhac {get; set;}

      [Display(GroupName = "varchar (1000)")]
      public string lydo {get; set;}

      [Display(GroupName = "varchar (1000)")]
      public string quatrinh {get; set;}

      /// <summary>
      /// numeric(4,0) keeps whole values up to 9999 with no fractional digit, so a value such as
      /// 37.5 has no exact place in that column type even though the decimal property holds it.
      /// </summary>
      [Display(GroupName = "numeric(4,0)")]
      public decimal mach {get; set;}

      [Display(GroupName = "numeric(4,0)")]
      public decimal nhietdo {get; set;}

      /// <summary>
      /// huyetap is varchar (20) text, unlike the numeric neighbours around it, so any number
      /// inside it is not range-checked.
      /// </summary>
      [Display(GroupName = "varchar (20)")]
      public string huyetap {get; set;}

      /// <summary>
      /// numeric(4,1) keeps one fractional digit and three before it: 72.5 fits, 999.9 is the
      /// largest, and 1000.0 does not fit.
      /// </summary>
      [Display(GroupName = "numeric(4,1)")]
      public decimal nhiptho {get; set;}

      [Display(GroupName = "numeric(4,0)")]
      public decimal chieucao {get; set;}

      [Display(GroupName = "numeric(4,1)")]
      public decimal cannang {get; set;}

      [Display(GroupName = "varchar (1000)")]
      public string duonghuyet {get; set;}

      [Display(GroupName = "varchar (1000)")]
      public string trigiac {get; set;}

      [Display(GroupName = "varchar (1000)")]
      public string da {get; set;}

      /// <summary>
      /// bmi is kept as varchar (255) text; nothing in this class computes or checks it.
      /// </summary>
      [Display(GroupName = "varchar (255)")]
      public string bmi {get; set;}

      [Display(GroupName = "varchar (255)")]
      public string kinhchot {get; set;}

      /// <summary>
      /// ttsuckhoe is a single digit, -9 to 9, with its varchar (1000) text held separately in
      /// ttsuckhoevd.
      /// </summary>
      [Display(GroupName = "numeric(1,0)")]
      public decimal ttsuckhoe {get; set;}

      [Display(GroupName = "varchar (1000)")]
      public string ttsuckhoevd {get; set;}
      #endregion Model
   }
}
