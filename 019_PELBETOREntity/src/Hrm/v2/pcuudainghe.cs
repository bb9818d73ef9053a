/*
 * Defines an "hrm" schema record of nullable strings and Decimal amounts, declared field for field
 * like pccongvu. The exception is uudainghe and phantramuudainghe, which stand where pccongvu has
 * pccongvu_ and phantrampccongvu. Sizes are only declared through PELBETORAttribute, the setters
 * accept any value, and no field here is computed from another.
 */
namespace PELBETOR.Entity.Hrm.v2 {
using System;
[PELBETOR.Common.PELBETORAttributeOfClass(SchemaName = "hrm")]
public class pcuudainghe
{
   public pcuudainghe()
   {
   }

   [PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.String, character_maximum_length_option=20)]
public string manv{get;set;}

   [PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.String, character_maximum_length_option=20)]
public string madv{get;set;}

   [PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.String, character_maximum_length_option=20)]
public string madvcha{get;set;}

   /// <summary>
   /// Capped at 7 characters by its declaration. The class itself neither pads nor validates the
   /// text.
   /// </summary>
   [PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.String, character_maximum_length_option=7)]
public string thangnam{get;set;}

   /// <summary>
   /// heso, vuotkhung, chucvu, uudainghe and hesoluong all use precision 14 with scale 6. That
   /// means up to 8 whole digits and 6 fractional digits, for example 2.340000.
   /// </summary>
   [PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.Decimal,numeric_precision_option=14,numeric_scale_option=6)]
public decimal? heso{get;set;}

   [PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.Decimal,numeric_precision_option=14,numeric_scale_option=2)]
public decimal? phantram{get;set;}

   [PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.Decimal,numeric_precision_option=14,numeric_scale_option=6)]
public decimal? vuotkhung{get;set;}

   [PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.Decimal,numeric_precision_option=14,numeric_scale_option=6)]
public decimal? chucvu{get;set;}

   [PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.Decimal, numeric_precision_option=14, numeric_scale_option=0)]
public decimal? luongtt{get;set;}

   /// <summary>
   /// Scale 2 within precision 14, like phantram above, which allows a value such as 25.50.
   /// </summary>
   [PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.Decimal,numeric_precision_option=14,numeric_scale_option=2)]
public decimal? phantramuudainghe{get;set;}

   /// <summary>
   /// A whole number of up to 14 digits. It is not derived here from luongtt or from the percentage
   /// fields.
   /// </summary>
   [PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.Decimal, numeric_precision_option=14, numeric_scale_option=0)]
public decimal? tongtien{get;set;}

   [PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.Decimal,numeric_precision_option=14,numeric_scale_option=6)]
public decimal? uudainghe{get;set;}

   /// <summary>
   /// A single whole digit, since precision 1 and scale 0 permit only -9 to 9.
   /// </summary>
   [PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.Decimal, numeric_precision_option=1, numeric_scale_option=0)]
public decimal? truylanh{get;set;}

   [PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.String, character_maximum_length_option=255)]
public string ghichu{get;set;}

   [PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.Decimal,numeric_precision_option=14,numeric_scale_option=6)]
public decimal? hesoluong{get;set;}

   /// <summary>
   /// Up to four whole digits, so 9999 is the largest value that fits.
   /// </summary>
   [PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.Decimal, numeric_precision_option=4, numeric_scale_option=0)]
public decimal? sothang{get;set;}

   [PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.Decimal, numeric_precision_option=1, numeric_scale_option=0)]
public decimal? dotluong{get;set;}



}
}
