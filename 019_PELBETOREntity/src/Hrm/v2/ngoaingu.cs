/*
 * Holds three nullable String properties for the "hrm" schema, each declared with a maximum length
 * of 20 characters. The empty constructor leaves all three null.
 */
namespace PELBETOR.Entity.Hrm.v2 {
using System;
[PELBETOR.Common.PELBETORAttributeOfClass(SchemaName = "hrm")]
public class ngoaingu
{
   public ngoaingu()
   {
   }

   [PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.String, character_maximum_length_option=20)]
public string manv{get;set;}

   [PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.String, character_maximum_length_option=20)]
public string mann{get;set;}

   [PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.String, character_maximum_length_option=20)]
public string matd{get;set;}



}
}
