/*
 * Defines a record for the "hrm" schema whose properties are all nullable, and each carries a
 * PELBETORAttribute stating its stored type and size. The class holds no logic. Bounds such as
 * string length or digit count are only declared through the attributes, and the setters accept
 * any value, so checks against those limits must happen wherever the attributes are read. Most
 * numeric fields are declared with precision 1 and scale 0, which fits a single whole digit.
 */
namespace PELBETOR.Entity.Hrm.v2 {
using System;
[PELBETOR.Common.PELBETORAttributeOfClass(SchemaName = "hrm")]
public class nghiphep
{
   public nghiphep()
   {
   }

   /// <summary>
   /// Declared as Decimal with precision 32 and scale 0, that is, a whole number of up to 32 digits
   /// with no fractional part.
   /// </summary>
   [PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.Decimal, numeric_precision_option=32, numeric_scale_option=0)]
public decimal? id{get;set;}

   [PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.String, character_maximum_length_option=20)]
public string manv{get;set;}

   [PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.String, character_maximum_length_option=20)]
public string mavang{get;set;}

   /// <summary>
   /// ngaybd and ngaykt are both Date-typed. The class does not require ngaybd to fall on or before
   /// ngaykt, nor that either one be set.
   /// </summary>
   [PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.Date)]
public DateTime? ngaybd{get;set;}

   [PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.Date)]
public DateTime? ngaykt{get;set;}

   [PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.String, character_maximum_length_option=20)]
public string socv{get;set;}

   [PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.String, character_maximum_length_option=255)]
public string lydo{get;set;}

   /// <summary>
   /// Precision 1 and scale 0 admit one whole digit, so a value such as 1 or 0 fits while 10 or 0.5
   /// does not. The same declaration repeats on the other fields of this shape below.
   /// </summary>
   [PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.Decimal, numeric_precision_option=1, numeric_scale_option=0)]
public decimal? huongluong{get;set;}

   [PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.Decimal, numeric_precision_option=1, numeric_scale_option=0)]
public decimal? huongpcchucvu{get;set;}

   [PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.Decimal, numeric_precision_option=1, numeric_scale_option=0)]
public decimal? huongpcvuotkhung{get;set;}

   [PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.Decimal, numeric_precision_option=1, numeric_scale_option=0)]
public decimal? huongpcuudainghe{get;set;}

   [PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.Decimal, numeric_precision_option=1, numeric_scale_option=0)]
public decimal? huongpcdochai{get;set;}

   [PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.Decimal, numeric_precision_option=1, numeric_scale_option=0)]
public decimal? huongbhxh{get;set;}

   [PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.String, character_maximum_length_option=20)]
public string madv{get;set;}

   [PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.Decimal, numeric_precision_option=1, numeric_scale_option=0)]
public decimal? truluong{get;set;}

   [PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.String, character_maximum_length_option=20)]
public string madvcha{get;set;}

   /// <summary>
   /// tuthang and denthang are also Date-typed, and they are separate from ngaybd and ngaykt above.
   /// </summary>
   [PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.Date)]
public DateTime? tuthang{get;set;}

   [PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.Date)]
public DateTime? denthang{get;set;}

   [PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.Decimal, numeric_precision_option=1, numeric_scale_option=0)]
public decimal? huongpctrachnhiem{get;set;}

   [PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.Decimal, numeric_precision_option=1, numeric_scale_option=0)]
public decimal? huongpckiemnhiem{get;set;}



}
}
