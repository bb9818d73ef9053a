/*
 * Defines an "hrm" schema record of nullable strings and whole-number Decimal amounts, each with
 * its declared type and size in PELBETORAttribute. The class performs no calculation between
 * fields.
 */
namespace PELBETOR.Entity.Hrm.v2 {
using System;
[PELBETOR.Common.PELBETORAttributeOfClass(SchemaName = "hrm")]
public class phauthuat
{
   public phauthuat()
   {
   }

   [PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.String, character_maximum_length_option=20)]
public string manv{get;set;}

   [PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.String, character_maximum_length_option=20)]
public string madv{get;set;}

   [PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.String, character_maximum_length_option=7)]
public string thangnam{get;set;}

   [PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.String, character_maximum_length_option=20)]
public string maloai{get;set;}

   [PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.String, character_maximum_length_option=20)]
public string macongviec{get;set;}

   /// <summary>
   /// socas, dongia and tongtien all use precision 14 with scale 0, so each holds whole numbers of
   /// up to 14 digits, for example 3 and 150000.
   /// </summary>
   [PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.Decimal, numeric_precision_option=14, numeric_scale_option=0)]
public decimal? socas{get;set;}

   [PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.Decimal, numeric_precision_option=14, numeric_scale_option=0)]
public decimal? dongia{get;set;}

   /// <summary>
   /// tongtien is not computed here from socas and dongia. It holds only what is assigned to it.
   /// </summary>
   [PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.Decimal, numeric_precision_option=14, numeric_scale_option=0)]
public decimal? tongtien{get;set;}

   [PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.String, character_maximum_length_option=20)]
public string madvcha{get;set;}

   /// <summary>
   /// Precision 1 and scale 0 declare one whole digit.
   /// </summary>
   [PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.Decimal, numeric_precision_option=1, numeric_scale_option=0)]
public decimal? dotluong{get;set;}



}
}
