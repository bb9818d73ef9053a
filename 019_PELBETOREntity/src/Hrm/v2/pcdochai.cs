/*
 * Defines an "hrm" schema record that mixes nullable strings with Decimal amounts whose precision
 * and scale are declared in PELBETORAttribute. It shares the manv, madv, madvcha, thangnam,
 * luongtt, tongtien, truylanh, ghichu, sothang and dotluong declarations of pccongvu. In place of
 * pccongvu's heso, vuotkhung, chucvu and percentage fields, it holds dochai and ngaycong.
 */
namespace PELBETOR.Entity.Hrm.v2 {
using System;
[PELBETOR.Common.PELBETORAttributeOfClass(SchemaName = "hrm")]
public class pcdochai
{
   public pcdochai()
   {
   }

   [PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.String, character_maximum_length_option=20)]
public string manv{get;set;}

   [PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.String, character_maximum_length_option=20)]
public string madv{get;set;}

   [PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.String, character_maximum_length_option=7)]
public string thangnam{get;set;}

   [PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.Decimal, numeric_precision_option=14, numeric_scale_option=0)]
public decimal? luongtt{get;set;}

   /// <summary>
   /// Six fractional digits and at most eight before the point, the same as the scale-6 fields of
   /// pccongvu.
   /// </summary>
   [PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.Decimal,numeric_precision_option=14,numeric_scale_option=6)]
public decimal? dochai{get;set;}

   /// <summary>
   /// Two fractional digits, so a value such as 21.50 fits within the declared scale while 21.505
   /// does not.
   /// </summary>
   [PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.Decimal,numeric_precision_option=14,numeric_scale_option=2)]
public decimal? ngaycong{get;set;}

   /// <summary>
   /// Nothing in the class derives tongtien from luongtt, dochai or ngaycong. It is stored exactly
   /// as set.
   /// </summary>
   [PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.Decimal, numeric_precision_option=14, numeric_scale_option=0)]
public decimal? tongtien{get;set;}

   [PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.Decimal, numeric_precision_option=1, numeric_scale_option=0)]
public decimal? truylanh{get;set;}

   [PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.String, character_maximum_length_option=255)]
public string ghichu{get;set;}

   [PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.Decimal, numeric_precision_option=4, numeric_scale_option=0)]
public decimal? sothang{get;set;}

   [PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.String, character_maximum_length_option=20)]
public string madvcha{get;set;}

   [PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.Decimal, numeric_precision_option=1, numeric_scale_option=0)]
public decimal? dotluong{get;set;}



}
}
