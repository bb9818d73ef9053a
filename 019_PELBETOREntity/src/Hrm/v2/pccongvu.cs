/*
 * Defines an "hrm" schema record whose properties and declarations match pcuudainghe field for
 * field. The only differences are pccongvu_ and phantrampccongvu, which take the places of
 * uudainghe and phantramuudainghe. All properties are nullable, and their sizes are only declared
 * through PELBETORAttribute. The class computes nothing, so tongtien is not derived here from any
 * other field.
 */
namespace PELBETOR.Entity.Hrm.v2 {
using System;
[PELBETOR.Common.PELBETORAttributeOfClass(SchemaName = "hrm")]
public class pccongvu
{
   public pccongvu()
   {
   }

   [PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.String, character_maximum_length_option=20)]
public string manv{get;set;}

   [PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.String, character_maximum_length_option=20)]
public string madv{get;set;}

   [PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.String, character_maximum_length_option=20)]
public string madvcha{get;set;}

   /// <summary>
   /// A String of at most 7 characters. The class does not check its format.
   /// </summary>
   [PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.String, character_maximum_length_option=7)]
public string thangnam{get;set;}

   /// <summary>
   /// Precision 14 with scale 6 leaves 8 digits before the point and 6 after, so 12345678.123456
   /// fits and 123456789 does not.
   /// </summary>
   [PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.Decimal,numeric_precision_option=14,numeric_scale_option=6)]
public decimal? heso{get;set;}

   /// <summary>
   /// Scale 2 keeps two fractional digits within 14 digits in total, for example 123456789012.34.
   /// </summary>
   [PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.Decimal,numeric_precision_option=14,numeric_scale_option=2)]
public decimal? phantram{get;set;}

   [PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.Decimal,numeric_precision_option=14,numeric_scale_option=6)]
public decimal? vuotkhung{get;set;}

   [PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.Decimal,numeric_precision_option=14,numeric_scale_option=6)]
public decimal? chucvu{get;set;}

   /// <summary>
   /// A whole number of up to 14 digits.
   /// </summary>
   [PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.Decimal, numeric_precision_option=14, numeric_scale_option=0)]
public decimal? luongtt{get;set;}

   [PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.Decimal,numeric_precision_option=14,numeric_scale_option=2)]
public decimal? phantrampccongvu{get;set;}

   [PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.Decimal, numeric_precision_option=14, numeric_scale_option=0)]
public decimal? tongtien{get;set;}

   [PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.Decimal,numeric_precision_option=14,numeric_scale_option=6)]
public decimal? pccongvu_{get;set;}

   /// <summary>
   /// Precision 1 and scale 0 declare a single whole digit.
   /// </summary>
   [PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.Decimal, numeric_precision_option=1, numeric_scale_option=0)]
public decimal? truylanh{get;set;}

   [PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.String, character_maximum_length_option=255)]
public string ghichu{get;set;}

   [PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.Decimal,numeric_precision_option=14,numeric_scale_option=6)]
public decimal? hesoluong{get;set;}

   /// <summary>
   /// Precision 4 and scale 0 allow whole values from -9999 to 9999.
   /// </summary>
   [PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.Decimal, numeric_precision_option=4, numeric_scale_option=0)]
public decimal? sothang{get;set;}

   [PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.Decimal, numeric_precision_option=1, numeric_scale_option=0)]
public decimal? dotluong{get;set;}



}
}
