/*
 * Defines an "hrm" schema record with a 32-digit whole-number id, short strings, two Date fields
 * and an unbounded text field. All are nullable and annotated with their declared sizes.
 */
namespace PELBETOR.Entity.Hrm.v2 {
using System;
[PELBETOR.Common.PELBETORAttributeOfClass(SchemaName = "hrm")]
public class qtcongtac
{
   public qtcongtac()
   {
   }

   [PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.Decimal, numeric_precision_option=32, numeric_scale_option=0)]
public decimal? id{get;set;}

   [PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.String, character_maximum_length_option=20)]
public string manv{get;set;}

   [PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.String, character_maximum_length_option=20)]
public string macv{get;set;}

   /// <summary>
   /// ngaybd and ngaykt are independent Dates. Nothing here requires ngaykt to be set or to fall
   /// after ngaybd.
   /// </summary>
   [PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.Date)]
public DateTime? ngaybd{get;set;}

   [PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.Date)]
public DateTime? ngaykt{get;set;}

   [PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.String, character_maximum_length_option=255)]
public string noict{get;set;}

   /// <summary>
   /// Unlike noict, this String has no declared maximum length.
   /// </summary>
   [PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.String)]
public string congviec{get;set;}



}
}
