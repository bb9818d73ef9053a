/*
 * Defines an "hrm" schema record of nullable properties: short strings, one DateTime and one
 * unbounded text, each annotated with its declared type.
 */
namespace PELBETOR.Entity.Hrm.v2 {
using System;
[PELBETOR.Common.PELBETORAttributeOfClass(SchemaName = "hrm")]
public class nhatky
{
   public nhatky()
   {
   }

   [PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.String, character_maximum_length_option=20)]
public string taikhoan{get;set;}

   /// <summary>
   /// Declared as DateTime, unlike the Date fields of the other records, so the time of day is part
   /// of the declared type.
   /// </summary>
   [PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.DateTime)]
public DateTime? ngaygio{get;set;}

   [PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.String, character_maximum_length_option=20)]
public string tenmay{get;set;}

   [PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.String, character_maximum_length_option=255)]
public string tacvu{get;set;}

   /// <summary>
   /// No character_maximum_length_option is given here, so this String has no declared length.
   /// </summary>
   [PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.String)]
public string noidung{get;set;}



}
}
