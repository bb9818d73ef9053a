/*
 * Declares chamcong, a row type in the hrm schema that only holds data. It has three leading text
 * fields (manv, madv, thangnam), thirty-five numbered pairs hs1/n1 through hs35/n35 of a nullable
 * decimal and a string, and a closing madvcha string. Column type and size exist only in the
 * attribute on each property, and the schema only in the class attribute, so anything that maps
 * this type to storage has to read them by reflection. No setter checks a value and every property
 * starts as null, so length and range rules apply only where that metadata is applied.
 */
namespace PELBETOR.Entity.Hrm.v2
{
    /// <summary>
    /// The schema name "hrm" appears only in this attribute, and each sibling class here repeats
    /// the same value, so a schema change has to be made on every one of them.
    /// </summary>
    [PELBETOR.Common.PELBETORAttributeOfClass(SchemaName = "hrm")]
    public class chamcong
    {
        /// <summary>
        /// The empty public parameterless constructor leaves all 74 properties at null. It also
        /// keeps the type usable wherever a parameterless constructor is required, such as under a
        /// generic new() constraint.
        /// </summary>
        public chamcong()
        {
        }

        /// <summary>
        /// manv is declared as varying text of at most 20 characters. A C# string has no such
        /// bound, so a 25-character value passes this setter and meets the limit only where the
        /// declared length is enforced.
        /// </summary>
        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.CHARACTER_VARYING, character_maximum_length_option = 20)]
        public string manv { get; set; }

        /// <summary>
        /// madv has the same 20-character declaration as manv and madvcha, so a value that fits any
        /// one of those three columns fits the other two.
        /// </summary>
        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.CHARACTER_VARYING, character_maximum_length_option = 20)]
        public string madv { get; set; }

        /// <summary>
        /// thangnam allows at most 7 characters, the same width declared for thangnam in
        /// chitietchuyenatm, chuyenatm and congtacphi. Widening it here alone would let this column
        /// hold values that those columns cannot.
        /// </summary>
        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.CHARACTER_VARYING, character_maximum_length_option = 7)]
        public string thangnam { get; set; }

        /// <summary>
        /// hs1 is NUMERIC with precision 4 and scale 2, which in the usual SQL sense means four
        /// digits in total with two after the point, so magnitudes up to 99.99. For example, 7.5 is
        /// held as 7.50, while 100 or 1.234 do not fit the declared shape. A null here means no
        /// value, which is not the same as 0.
        /// </summary>
        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.NUMERIC, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? hs1 { get; set; }

        /// <summary>
        /// n1 is varying text of at most 20 characters and is paired with hs1 by its number. From
        /// here to n35, each hsN repeats the declaration of hs1 and each nN repeats that of n1.
        /// Changing the size of one of them leaves the other 34 of its kind unchanged.
        /// </summary>
        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.CHARACTER_VARYING, character_maximum_length_option = 20)]
        public string n1 { get; set; }

        /// <summary>
        /// The pairs are separate properties, not a collection. To reach pair 2 or pair 30 from a
        /// number, code has to name each property or build the name as text, such as "hs" followed
        /// by the number.
        /// </summary>
        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.NUMERIC, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? hs2 { get; set; }

        /// <summary>
        /// n2 and every later nN can be null independently of the hsN it is paired with, because
        /// nothing in the class ties the two values of a pair together. A row can hold hs2 = 1.50
        /// with n2 null, or the reverse.
        /// </summary>
        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.CHARACTER_VARYING, character_maximum_length_option = 20)]
        public string n2 { get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.NUMERIC, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? hs3 { get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.CHARACTER_VARYING, character_maximum_length_option = 20)]
        public string n3 { get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.NUMERIC, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? hs4 { get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.CHARACTER_VARYING, character_maximum_length_option = 20)]
        public string n4 { get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.NUMERIC, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? hs5 { get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.CHARACTER_VARYING, character_maximum_length_option = 20)]
        public string n5 { get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.NUMERIC, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? hs6 { get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.CHARACTER_VARYING, character_maximum_length_option = 20)]
        public string n6 { get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.NUMERIC, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? hs7 { get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.CHARACTER_VARYING, character_maximum_length_option = 20)]
        public string n7 { get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.NUMERIC, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? hs8 { get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.CHARACTER_VARYING, character_maximum_length_option = 20)]
        public string n8 { get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.NUMERIC, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? hs9 { get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.CHARACTER_VARYING, character_maximum_length_option = 20)]
        public string n9 { get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.NUMERIC, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? hs10 { get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.CHARACTER_VARYING, character_maximum_length_option = 20)]
        public string n10 { get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.NUMERIC, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? hs11 { get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.CHARACTER_VARYING, character_maximum_length_option = 20)]
        public string n11 { get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.NUMERIC, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? hs12 { get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.CHARACTER_VARYING, character_maximum_length_option = 20)]
        public string n12 { get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.NUMERIC, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? hs13 { get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.CHARACTER_VARYING, character_maximum_length_option = 20)]
        public string n13 { get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.NUMERIC, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? hs14 { get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.CHARACTER_VARYING, character_maximum_length_option = 20)]
        public string n14 { get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.NUMERIC, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? hs15 { get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.CHARACTER_VARYING, character_maximum_length_option = 20)]
        public string n15 { get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.NUMERIC, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? hs16 { get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.CHARACTER_VARYING, character_maximum_length_option = 20)]
        public string n16 { get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.NUMERIC, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? hs17 { get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.CHARACTER_VARYING, character_maximum_length_option = 20)]
        public string n17 { get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.NUMERIC, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? hs18 { get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.CHARACTER_VARYING, character_maximum_length_option = 20)]
        public string n18 { get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.NUMERIC, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? hs19 { get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.CHARACTER_VARYING, character_maximum_length_option = 20)]
        public string n19 { get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.NUMERIC, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? hs20 { get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.CHARACTER_VARYING, character_maximum_length_option = 20)]
        public string n20 { get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.NUMERIC, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? hs21 { get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.CHARACTER_VARYING, character_maximum_length_option = 20)]
        public string n21 { get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.NUMERIC, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? hs22 { get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.CHARACTER_VARYING, character_maximum_length_option = 20)]
        public string n22 { get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.NUMERIC, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? hs23 { get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.CHARACTER_VARYING, character_maximum_length_option = 20)]
        public string n23 { get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.NUMERIC, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? hs24 { get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.CHARACTER_VARYING, character_maximum_length_option = 20)]
        public string n24 { get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.NUMERIC, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? hs25 { get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.CHARACTER_VARYING, character_maximum_length_option = 20)]
        public string n25 { get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.NUMERIC, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? hs26 { get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.CHARACTER_VARYING, character_maximum_length_option = 20)]
        public string n26 { get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.NUMERIC, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? hs27 { get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.CHARACTER_VARYING, character_maximum_length_option = 20)]
        public string n27 { get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.NUMERIC, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? hs28 { get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.CHARACTER_VARYING, character_maximum_length_option = 20)]
        public string n28 { get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.NUMERIC, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? hs29 { get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.CHARACTER_VARYING, character_maximum_length_option = 20)]
        public string n29 { get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.NUMERIC, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? hs30 { get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.CHARACTER_VARYING, character_maximum_length_option = 20)]
        public string n30 { get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.NUMERIC, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? hs31 { get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.CHARACTER_VARYING, character_maximum_length_option = 20)]
        public string n31 { get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.NUMERIC, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? hs32 { get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.CHARACTER_VARYING, character_maximum_length_option = 20)]
        public string n32 { get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.NUMERIC, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? hs33 { get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.CHARACTER_VARYING, character_maximum_length_option = 20)]
        public string n33 { get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.NUMERIC, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? hs34 { get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.CHARACTER_VARYING, character_maximum_length_option = 20)]
        public string n34 { get; set; }

        /// <summary>
        /// hs35 is the last numbered decimal. Adding a thirty-sixth pair takes two new properties,
        /// hs36 and n36, each with an attribute matching its kind, because a property without the
        /// attribute carries no declared column type.
        /// </summary>
        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.NUMERIC, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? hs35 { get; set; }

        /// <summary>
        /// n35 closes the numbered run, so the pair numbers run from 1 to 35 with no gaps or
        /// repeats.
        /// </summary>
        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.CHARACTER_VARYING, character_maximum_length_option = 20)]
        public string n35 { get; set; }


        /// <summary>
        /// madvcha comes after the numbered pairs rather than next to madv. It is the only text
        /// property outside the three leading fields and the nN run.
        /// </summary>
        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.CHARACTER_VARYING, character_maximum_length_option = 20)]
        public string madvcha { get; set; }

    }
}
