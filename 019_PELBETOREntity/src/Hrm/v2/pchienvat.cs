/*
 * Defines an "hrm" schema record with two parallel sets of Decimal fields, one set for each of the
 * 4h and 8h suffixes, plus a tongtien total. All fields are nullable and sized through
 * PELBETORAttribute.
 */
namespace PELBETOR.Entity.Hrm.v2 {
using System;
[PELBETOR.Common.PELBETORAttributeOfClass(SchemaName = "hrm")]
public class pchienvat
{
   public pchienvat()
   {
   }

   [PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.String, character_maximum_length_option=20)]
public string manv{get;set;}

   [PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.String, character_maximum_length_option=7)]
public string thangnam{get;set;}

   [PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.String, character_maximum_length_option=20)]
public string madv{get;set;}

   [PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.String, character_maximum_length_option=20)]
public string madvcha{get;set;}

   /// <summary>
   /// ngay4h and ngay8h are declared with precision 6 and scale 2, which allows at most 4 digits
   /// before the point, for example 9999.99.
   /// </summary>
   [PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.Decimal,numeric_precision_option=6,numeric_scale_option=2)]
public decimal? ngay4h{get;set;}

   [PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.Decimal,numeric_precision_option=6,numeric_scale_option=2)]
public decimal? ngay8h{get;set;}

   /// <summary>
   /// dongia4h and dongia8h keep two fractional digits. thanhtien4h, thanhtien8h and tongtien below
   /// have scale 0, so those fields declare whole-number amounts only.
   /// </summary>
   [PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.Decimal,numeric_precision_option=14,numeric_scale_option=2)]
public decimal? dongia4h{get;set;}

   [PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.Decimal,numeric_precision_option=14,numeric_scale_option=2)]
public decimal? dongia8h{get;set;}

   [PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.Decimal, numeric_precision_option=14, numeric_scale_option=0)]
public decimal? thanhtien4h{get;set;}

   [PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.Decimal, numeric_precision_option=14, numeric_scale_option=0)]
public decimal? thanhtien8h{get;set;}

   /// <summary>
   /// The class does not compute tongtien from thanhtien4h and thanhtien8h. Whatever value is set
   /// is what gets stored.
   /// </summary>
   [PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.Decimal, numeric_precision_option=14, numeric_scale_option=0)]
public decimal? tongtien{get;set;}



}
}
