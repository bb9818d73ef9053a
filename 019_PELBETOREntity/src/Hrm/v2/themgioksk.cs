/*
 * Holds one row of the hrm schema as a plain property bag with no behavior. Every member is an
 * auto-property, and each carries a PELBETORAttribute giving its declared column type and size,
 * while PELBETORAttributeOfClass on the class names the schema. The row has the text fields manv,
 * madv, thangnam and madvcha, two parallel runs of 35 numbered decimals (dv1–dv35 and kh1–kh35),
 * and a few further decimals. Nothing here reads the attributes, validates values or links one
 * property to another, so the lengths, precisions and any totals hold only if the code that fills
 * or stores the object keeps them.
 */
using PELBETOR.Common;
using System;

namespace PELBETOR.Entity.Hrm.v2
{
    /// <summary>
    /// Only the schema is named at class level; no other setting is passed here.
    /// </summary>
    [PELBETORAttributeOfClass(SchemaName = "hrm")]
    	public class themgioksk
        {
        	/// <summary>
        	/// Sets nothing, so a new instance has every string and every Nullable&lt;decimal&gt;
        	/// at null, not empty or zero; code reading a fresh object must treat null as unset.
        	/// </summary>
        	public themgioksk() { }
            
            
            /// <summary>
            /// Declared as Character with a limit of 20, but the C# string accepts any length and
            /// null, so a 25-character value is not rejected by this property.
            /// </summary>
            [PELBETORAttribute(vdata_type = v_Data_type.Character, character_maximum_length_option = 20)]
            public string manv { get; set; }
            
            /// <summary>
            /// Same 20-character declaration as manv; with madvcha further down, the row carries
            /// two codes of this shape, and nothing here checks that they differ or relate.
            /// </summary>
            [PELBETORAttribute(vdata_type = v_Data_type.Character, character_maximum_length_option = 20)]
            public string madv { get; set; }
            
            /// <summary>
            /// Limited to 7 characters, shorter than the 20 allowed for the codes around it; the
            /// property itself accepts any length and does not check the string's format.
            /// </summary>
            [PELBETORAttribute(vdata_type = v_Data_type.Character, character_maximum_length_option = 7)]
            public string thangnam { get; set; }
            
            /// <summary>
            /// First of 35 numbered slots, dv1 to dv35, which all share this declaration: Numeric
            /// with precision 4 and scale 2, in the usual SQL sense four digits in all with two
            /// after the point, so the largest magnitude is 99.99. For example, 7.5 fits as 07.50,
            /// while 123.4 needs three integer digits and exceeds the shape even though a C#
            /// decimal holds it without complaint.
            /// </summary>
            [PELBETORAttribute(vdata_type = v_Data_type.Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
            public Nullable<decimal> dv1 { get; set; }
            
            /// <summary>
            /// Each slot is Nullable, so unset is distinct from zero. The lifted + operator carries
            /// null through: with dv1 = 8.00 and dv2 = null, dv1 + dv2 is null, so a total over
            /// these slots needs ?? 0 or GetValueOrDefault() on each term.
            /// </summary>
            [PELBETORAttribute(vdata_type = v_Data_type.Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
            public Nullable<decimal> dv2 { get; set; }
            
            [PELBETORAttribute(vdata_type = v_Data_type.Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
            public Nullable<decimal> dv3 { get; set; }
            
            [PELBETORAttribute(vdata_type = v_Data_type.Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
            public Nullable<decimal> dv4 { get; set; }
            
            [PELBETORAttribute(vdata_type = v_Data_type.Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
            public Nullable<decimal> dv5 { get; set; }
            
            [PELBETORAttribute(vdata_type = v_Data_type.Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
            public Nullable<decimal> dv6 { get; set; }
            
            /// <summary>
            /// The slots are separate properties, not an array, so a loop over them has to name
            /// each one or look them up by name; any lookup that builds names as "dv" plus a number
            /// relies on them running without a gap from 1 to 35.
            /// </summary>
            [PELBETORAttribute(vdata_type = v_Data_type.Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
            public Nullable<decimal> dv7 { get; set; }
            
            [PELBETORAttribute(vdata_type = v_Data_type.Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
            public Nullable<decimal> dv8 { get; set; }
            
            [PELBETORAttribute(vdata_type = v_Data_type.Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
            public Nullable<decimal> dv9 { get; set; }
            
            [PELBETORAttribute(vdata_type = v_Data_type.Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
            public Nullable<decimal> dv10 { get; set; }
            
            [PELBETORAttribute(vdata_type = v_Data_type.Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
            public Nullable<decimal> dv11 { get; set; }
            
            [PELBETORAttribute(vdata_type = v_Data_type.Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
            public Nullable<decimal> dv12 { get; set; }
            
            /// <summary>
            /// A scale of 2 leaves room for two decimals, so 3.125 has one digit more than
            /// declared; the property keeps all three, and how that digit is handled is left to
            /// whatever reads the attribute.
            /// </summary>
            [PELBETORAttribute(vdata_type = v_Data_type.Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
            public Nullable<decimal> dv13 { get; set; }
            
            [PELBETORAttribute(vdata_type = v_Data_type.Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
            public Nullable<decimal> dv14 { get; set; }
            
            [PELBETORAttribute(vdata_type = v_Data_type.Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
            public Nullable<decimal> dv15 { get; set; }
            
            [PELBETORAttribute(vdata_type = v_Data_type.Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
            public Nullable<decimal> dv16 { get; set; }
            
            [PELBETORAttribute(vdata_type = v_Data_type.Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
            public Nullable<decimal> dv17 { get; set; }
            
            [PELBETORAttribute(vdata_type = v_Data_type.Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
            public Nullable<decimal> dv18 { get; set; }
            
            [PELBETORAttribute(vdata_type = v_Data_type.Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
            public Nullable<decimal> dv19 { get; set; }
            
            [PELBETORAttribute(vdata_type = v_Data_type.Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
            public Nullable<decimal> dv20 { get; set; }
            
            [PELBETORAttribute(vdata_type = v_Data_type.Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
            public Nullable<decimal> dv21 { get; set; }
            
            [PELBETORAttribute(vdata_type = v_Data_type.Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
            public Nullable<decimal> dv22 { get; set; }
            
            [PELBETORAttribute(vdata_type = v_Data_type.Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
            public Nullable<decimal> dv23 { get; set; }
            
            [PELBETORAttribute(vdata_type = v_Data_type.Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
            public Nullable<decimal> dv24 { get; set; }
            
            [PELBETORAttribute(vdata_type = v_Data_type.Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
            public Nullable<decimal> dv25 { get; set; }
            
            [PELBETORAttribute(vdata_type = v_Data_type.Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
            public Nullable<decimal> dv26 { get; set; }
            
            [PELBETORAttribute(vdata_type = v_Data_type.Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
            public Nullable<decimal> dv27 { get; set; }
            
            [PELBETORAttribute(vdata_type = v_Data_type.Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
            public Nullable<decimal> dv28 { get; set; }
            
            [PELBETORAttribute(vdata_type = v_Data_type.Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
            public Nullable<decimal> dv29 { get; set; }
            
            [PELBETORAttribute(vdata_type = v_Data_type.Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
            public Nullable<decimal> dv30 { get; set; }
            
            [PELBETORAttribute(vdata_type = v_Data_type.Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
            public Nullable<decimal> dv31 { get; set; }
            
            [PELBETORAttribute(vdata_type = v_Data_type.Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
            public Nullable<decimal> dv32 { get; set; }
            
            [PELBETORAttribute(vdata_type = v_Data_type.Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
            public Nullable<decimal> dv33 { get; set; }
            
            [PELBETORAttribute(vdata_type = v_Data_type.Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
            public Nullable<decimal> dv34 { get; set; }
            
            /// <summary>
            /// Last of the dv run; kh1 follows directly, so the two runs sit back to back with
            /// matching numbering and declarations.
            /// </summary>
            [PELBETORAttribute(vdata_type = v_Data_type.Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
            public Nullable<decimal> dv35 { get; set; }
            
            /// <summary>
            /// kh1 to kh35 mirror dv1 to dv35 one for one, with the same count, the same numbering
            /// and the same Numeric 4,2 declaration, so they share the 99.99 ceiling. Nothing in
            /// the class pairs dvN with khN.
            /// </summary>
            [PELBETORAttribute(vdata_type = v_Data_type.Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
            public Nullable<decimal> kh1 { get; set; }
            
            [PELBETORAttribute(vdata_type = v_Data_type.Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
            public Nullable<decimal> kh2 { get; set; }
            
            [PELBETORAttribute(vdata_type = v_Data_type.Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
            public Nullable<decimal> kh3 { get; set; }
            
            [PELBETORAttribute(vdata_type = v_Data_type.Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
            public Nullable<decimal> kh4 { get; set; }
            
            [PELBETORAttribute(vdata_type = v_Data_type.Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
            public Nullable<decimal> kh5 { get; set; }
            
            [PELBETORAttribute(vdata_type = v_Data_type.Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
            public Nullable<decimal> kh6 { get; set; }
            
            [PELBETORAttribute(vdata_type = v_Data_type.Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
            public Nullable<decimal> kh7 { get; set; }
            
            [PELBETORAttribute(vdata_type = v_Data_type.Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
            public Nullable<decimal> kh8 { get; set; }
            
            [PELBETORAttribute(vdata_type = v_Data_type.Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
            public Nullable<decimal> kh9 { get; set; }
            
            [PELBETORAttribute(vdata_type = v_Data_type.Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
            public Nullable<decimal> kh10 { get; set; }
            
            [PELBETORAttribute(vdata_type = v_Data_type.Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
            public Nullable<decimal> kh11 { get; set; }
            
            [PELBETORAttribute(vdata_type = v_Data_type.Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
            public Nullable<decimal> kh12 { get; set; }
            
            [PELBETORAttribute(vdata_type = v_Data_type.Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
            public Nullable<decimal> kh13 { get; set; }
            
            [PELBETORAttribute(vdata_type = v_Data_type.Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
            public Nullable<decimal> kh14 { get; set; }
            
            [PELBETORAttribute(vdata_type = v_Data_type.Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
            public Nullable<decimal> kh15 { get; set; }
            
            [PELBETORAttribute(vdata_type = v_Data_type.Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
            public Nullable<decimal> kh16 { get; set; }
            
            [PELBETORAttribute(vdata_type = v_Data_type.Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
            public Nullable<decimal> kh17 { get; set; }
            
            [PELBETORAttribute(vdata_type = v_Data_type.Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
            public Nullable<decimal> kh18 { get; set; }
            
            [PELBETORAttribute(vdata_type = v_Data_type.Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
            public Nullable<decimal> kh19 { get; set; }
            
            [PELBETORAttribute(vdata_type = v_Data_type.Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
            public Nullable<decimal> kh20 { get; set; }
            
            [PELBETORAttribute(vdata_type = v_Data_type.Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
            public Nullable<decimal> kh21 { get; set; }
            
            [PELBETORAttribute(vdata_type = v_Data_type.Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
            public Nullable<decimal> kh22 { get; set; }
            
            [PELBETORAttribute(vdata_type = v_Data_type.Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
            public Nullable<decimal> kh23 { get; set; }
            
            [PELBETORAttribute(vdata_type = v_Data_type.Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
            public Nullable<decimal> kh24 { get; set; }
            
            [PELBETORAttribute(vdata_type = v_Data_type.Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
            public Nullable<decimal> kh25 { get; set; }
            
            [PELBETORAttribute(vdata_type = v_Data_type.Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
            public Nullable<decimal> kh26 { get; set; }
            
            [PELBETORAttribute(vdata_type = v_Data_type.Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
            public Nullable<decimal> kh27 { get; set; }
            
            [PELBETORAttribute(vdata_type = v_Data_type.Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
            public Nullable<decimal> kh28 { get; set; }
            
            [PELBETORAttribute(vdata_type = v_Data_type.Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
            public Nullable<decimal> kh29 { get; set; }
            
            [PELBETORAttribute(vdata_type = v_Data_type.Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
            public Nullable<decimal> kh30 { get; set; }
            
            [PELBETORAttribute(vdata_type = v_Data_type.Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
            public Nullable<decimal> kh31 { get; set; }
            
            [PELBETORAttribute(vdata_type = v_Data_type.Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
            public Nullable<decimal> kh32 { get; set; }
            
            [PELBETORAttribute(vdata_type = v_Data_type.Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
            public Nullable<decimal> kh33 { get; set; }
            
            [PELBETORAttribute(vdata_type = v_Data_type.Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
            public Nullable<decimal> kh34 { get; set; }
            
            /// <summary>
            /// Last of the kh run; the properties after it are not numbered and belong to neither
            /// run.
            /// </summary>
            [PELBETORAttribute(vdata_type = v_Data_type.Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
            public Nullable<decimal> kh35 { get; set; }
            
            /// <summary>
            /// Same 4,2 shape as the slots, so it also tops out at 99.99. It is a stored value, not
            /// a computed one: setting dv1 or kh1 leaves tong unchanged, so it can disagree with
            /// the slots unless the caller updates it as well.
            /// </summary>
            [PELBETORAttribute(vdata_type = v_Data_type.Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
            public Nullable<decimal> tong { get; set; }
            
            /// <summary>
            /// A number, not a code: unlike madv and madvcha it is Numeric 4,2, and no property
            /// here derives it from the dv slots.
            /// </summary>
            [PELBETORAttribute(vdata_type = v_Data_type.Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
            public Nullable<decimal> donvi { get; set; }
            
            /// <summary>
            /// Also Numeric 4,2 and set on its own, like donvi and tong, so any agreement with kh1
            /// to kh35 rests on the code that fills the object.
            /// </summary>
            [PELBETORAttribute(vdata_type = v_Data_type.Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
            public Nullable<decimal> khachhang { get; set; }
            
            /// <summary>
            /// The only property here with scale 0, at precision 32, so it holds whole numbers
            /// only: 42 matches the declaration, 42.5 does not. It is Nullable like the rest, so a
            /// new instance has no id until one is assigned.
            /// </summary>
            [PELBETORAttribute(vdata_type = v_Data_type.Numeric, numeric_precision_option = 32, numeric_scale_option = 0)]
            public Nullable<decimal> id { get; set; }
            
            /// <summary>
            /// Another independent 4,2 value; apart from the shared name stem, nothing ties it to
            /// donvi.
            /// </summary>
            [PELBETORAttribute(vdata_type = v_Data_type.Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
            public Nullable<decimal> donvi_ngaythuong { get; set; }
            
            /// <summary>
            /// A 20-character code like madv. The class lets madvcha be null, empty or equal to
            /// madv, so any hierarchy between the two is not enforced here.
            /// </summary>
            [PELBETORAttribute(vdata_type = v_Data_type.Character, character_maximum_length_option = 20)]
            public string madvcha { get; set; }
            
        }
}
