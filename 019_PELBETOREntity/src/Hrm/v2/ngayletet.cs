/*
 * Holds one record of the "hrm" schema: a nullable Date, a String of up to 255 characters and a
 * String of up to 7 characters. The class itself validates none of these.
 */
namespace PELBETOR.Entity.Hrm.v2 {
using System;
[PELBETOR.Common.PELBETORAttributeOfClass(SchemaName = "hrm")]
public class ngayletet
{
   public ngayletet()
   {
   }

   [PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.Date)]
public DateTime? ngayle{get;set;}

   [PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.String, character_maximum_length_option=255)]
public string diengiai{get;set;}

   [PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.String, character_maximum_length_option=7)]
public string thangnam{get;set;}



}
}
