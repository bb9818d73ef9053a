/*
 * Describes one row of a table in the hrm schema as a plain property bag. No method here reads,
 * computes or validates anything, so every rule lives in the PELBETORAttributeOfClass and
 * PELBETORAttribute markers that other code inspects. Three string columns near the top and
 * madvcha at the end carry character_maximum_length_option limits. All 78 nullable decimal columns
 * share the same numeric precision 4 and scale 2 settings. A caller builds an instance with the
 * empty constructor and sets the properties it needs; since these are auto-properties, values are
 * not checked against the declared sizes when they are assigned.
 */
using PELBETOR.Common;

namespace PELBETOR.Entity.Hrm.v2
{
    /// <summary>
    /// Only the schema name is set on the class marker; no table name or other option is given on
    /// it here.
    /// </summary>
    [PELBETORAttributeOfClass(SchemaName = "hrm")]
    public class themgio
    {
        /// <summary>
        /// The empty constructor leaves every property at its default. The strings and all decimal?
        /// columns start as null, not empty or zero, so a column that was never set reads back as
        /// null from this object.
        /// </summary>
        public themgio() { }
        /// <summary>
        /// Declared as character varying with a 20-character limit. The C# string property still
        /// accepts longer text, so a 21-character value is stopped, if at all, only by the code or
        /// database that honours the attribute.
        /// </summary>
        [PELBETORAttribute(vdata_type =v_Data_type.v_Character_Varying, character_maximum_length_option = 20)]
        public string manv { get; set; }
        /// <summary>
        /// Uses the same 20-character declaration as manv and madvcha. A value that fits one of
        /// these three fits the others, as long as the lengths are changed together.
        /// </summary>
        [PELBETORAttribute(vdata_type =v_Data_type.v_Character_Varying, character_maximum_length_option = 20)]
        public string madv { get; set; }
        /// <summary>
        /// At 7 characters this is the tightest limit in the class; any value of 8 or more
        /// characters exceeds what the attribute declares, even though the property accepts it.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.v_Character_Varying, character_maximum_length_option = 7)]
        public string thangnam { get; set; }
        /// <summary>
        /// Every numeric column from here on declares precision 4 and scale 2. Read as SQL
        /// numeric(4,2), that leaves two digits before the point and two after. So 12.5 is kept as
        /// 12.50 and 99.99 is the largest magnitude, while 100 needs three integer digits and
        /// overflows. The C# decimal? type enforces none of this.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.v_Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? n1 { get; set; }
        /// <summary>
        /// Null and 0 are distinct here: null means no value was set, and 0 is an explicit value.
        /// With C# lifted operators, n1 + n2 is null when either is null. A sum over n1 to n31
        /// therefore becomes null if any one of them is unset, unless the code uses ?? 0 or
        /// GetValueOrDefault.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.v_Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? n2 { get; set; }
        [PELBETORAttribute(vdata_type = v_Data_type.v_Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? n3 { get; set; }
        [PELBETORAttribute(vdata_type = v_Data_type.v_Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? n4 { get; set; }
        [PELBETORAttribute(vdata_type = v_Data_type.v_Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? n5 { get; set; }
        [PELBETORAttribute(vdata_type = v_Data_type.v_Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? n6 { get; set; }
        [PELBETORAttribute(vdata_type = v_Data_type.v_Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? n7 { get; set; }
        [PELBETORAttribute(vdata_type = v_Data_type.v_Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? n8 { get; set; }
        [PELBETORAttribute(vdata_type = v_Data_type.v_Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? n9 { get; set; }
        [PELBETORAttribute(vdata_type = v_Data_type.v_Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? n10 { get; set; }
        [PELBETORAttribute(vdata_type = v_Data_type.v_Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? n11 { get; set; }
        [PELBETORAttribute(vdata_type = v_Data_type.v_Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? n12 { get; set; }
        [PELBETORAttribute(vdata_type = v_Data_type.v_Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? n13 { get; set; }
        [PELBETORAttribute(vdata_type = v_Data_type.v_Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? n14 { get; set; }
        [PELBETORAttribute(vdata_type = v_Data_type.v_Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? n15 { get; set; }
        [PELBETORAttribute(vdata_type = v_Data_type.v_Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? n16 { get; set; }
        [PELBETORAttribute(vdata_type = v_Data_type.v_Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? n17 { get; set; }
        [PELBETORAttribute(vdata_type = v_Data_type.v_Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? n18 { get; set; }
        [PELBETORAttribute(vdata_type = v_Data_type.v_Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? n19 { get; set; }
        [PELBETORAttribute(vdata_type = v_Data_type.v_Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? n20 { get; set; }
        [PELBETORAttribute(vdata_type = v_Data_type.v_Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? n21 { get; set; }
        [PELBETORAttribute(vdata_type = v_Data_type.v_Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? n22 { get; set; }
        [PELBETORAttribute(vdata_type = v_Data_type.v_Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? n23 { get; set; }
        [PELBETORAttribute(vdata_type = v_Data_type.v_Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? n24 { get; set; }
        [PELBETORAttribute(vdata_type = v_Data_type.v_Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? n25 { get; set; }
        [PELBETORAttribute(vdata_type = v_Data_type.v_Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? n26 { get; set; }
        [PELBETORAttribute(vdata_type = v_Data_type.v_Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? n27 { get; set; }
        [PELBETORAttribute(vdata_type = v_Data_type.v_Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? n28 { get; set; }
        [PELBETORAttribute(vdata_type = v_Data_type.v_Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? n29 { get; set; }
        [PELBETORAttribute(vdata_type = v_Data_type.v_Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? n30 { get; set; }
        /// <summary>
        /// n31 closes the contiguous run. A loop that builds names from "n1" to "n31" covers
        /// exactly these 31 properties and misses n32 to n35, which sit further down the class.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.v_Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? n31 { get; set; }
        /// <summary>
        /// them and the three properties after it have the same numeric(4,2) declaration as n1 to
        /// n31. Nothing in this class derives them from those columns, so keeping them consistent
        /// is up to whoever writes the values. Whatever their source, the same 99.99 bound applies.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.v_Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? them { get; set; }
        [PELBETORAttribute(vdata_type = v_Data_type.v_Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? themngaythuong { get; set; }
        [PELBETORAttribute(vdata_type = v_Data_type.v_Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? themngaynghi { get; set; }
        [PELBETORAttribute(vdata_type = v_Data_type.v_Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? themngayle { get; set; }
        /// <summary>
        /// d1 to d31 repeat the n1 to n31 layout with identical attributes. The two runs are
        /// parallel only by name, since no code here links dN to nN.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.v_Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? d1 { get; set; }
        [PELBETORAttribute(vdata_type = v_Data_type.v_Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? d2 { get; set; }
        [PELBETORAttribute(vdata_type = v_Data_type.v_Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? d3 { get; set; }
        [PELBETORAttribute(vdata_type = v_Data_type.v_Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? d4 { get; set; }
        [PELBETORAttribute(vdata_type = v_Data_type.v_Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? d5 { get; set; }
        [PELBETORAttribute(vdata_type = v_Data_type.v_Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? d6 { get; set; }
        [PELBETORAttribute(vdata_type = v_Data_type.v_Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? d7 { get; set; }
        [PELBETORAttribute(vdata_type = v_Data_type.v_Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? d8 { get; set; }
        [PELBETORAttribute(vdata_type = v_Data_type.v_Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? d9 { get; set; }
        [PELBETORAttribute(vdata_type = v_Data_type.v_Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? d10 { get; set; }
        [PELBETORAttribute(vdata_type = v_Data_type.v_Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? d11 { get; set; }
        [PELBETORAttribute(vdata_type = v_Data_type.v_Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? d12 { get; set; }
        [PELBETORAttribute(vdata_type = v_Data_type.v_Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? d13 { get; set; }
        [PELBETORAttribute(vdata_type = v_Data_type.v_Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? d14 { get; set; }
        [PELBETORAttribute(vdata_type = v_Data_type.v_Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? d15 { get; set; }
        [PELBETORAttribute(vdata_type = v_Data_type.v_Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? d16 { get; set; }
        [PELBETORAttribute(vdata_type = v_Data_type.v_Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? d17 { get; set; }
        [PELBETORAttribute(vdata_type = v_Data_type.v_Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? d18 { get; set; }
        [PELBETORAttribute(vdata_type = v_Data_type.v_Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? d19 { get; set; }
        [PELBETORAttribute(vdata_type = v_Data_type.v_Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? d20 { get; set; }
        [PELBETORAttribute(vdata_type = v_Data_type.v_Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? d21 { get; set; }
        [PELBETORAttribute(vdata_type = v_Data_type.v_Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? d22 { get; set; }
        [PELBETORAttribute(vdata_type = v_Data_type.v_Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? d23 { get; set; }
        [PELBETORAttribute(vdata_type = v_Data_type.v_Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? d24 { get; set; }
        [PELBETORAttribute(vdata_type = v_Data_type.v_Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? d25 { get; set; }
        [PELBETORAttribute(vdata_type = v_Data_type.v_Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? d26 { get; set; }
        [PELBETORAttribute(vdata_type = v_Data_type.v_Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? d27 { get; set; }
        [PELBETORAttribute(vdata_type = v_Data_type.v_Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? d28 { get; set; }
        [PELBETORAttribute(vdata_type = v_Data_type.v_Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? d29 { get; set; }
        [PELBETORAttribute(vdata_type = v_Data_type.v_Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? d30 { get; set; }
        [PELBETORAttribute(vdata_type = v_Data_type.v_Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? d31 { get; set; }
        /// <summary>
        /// dem and the three properties after it mirror them and its three followers in name and
        /// declaration. The same null-versus-zero and 99.99 rules hold.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.v_Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? dem { get; set; }
        [PELBETORAttribute(vdata_type = v_Data_type.v_Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? demngaythuong { get; set; }
        [PELBETORAttribute(vdata_type = v_Data_type.v_Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? demngaynghi { get; set; }
        [PELBETORAttribute(vdata_type = v_Data_type.v_Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? demngayle { get; set; }
        /// <summary>
        /// n32 to n35 are declared after the dem group rather than after n31. Code that relies on
        /// declaration order meets them out of numeric sequence. A lookup by name, such as
        /// GetProperty("n" + i) for i from 1 to 35, still finds all of them.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.v_Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? n32 { get; set; }
        [PELBETORAttribute(vdata_type = v_Data_type.v_Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? n33 { get; set; }
        [PELBETORAttribute(vdata_type = v_Data_type.v_Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? n34 { get; set; }
        [PELBETORAttribute(vdata_type = v_Data_type.v_Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? n35 { get; set; }
        /// <summary>
        /// The same holds for d32 to d35. They come after n35, past both full runs and their
        /// four-property groups, not directly after d31.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.v_Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? d32 { get; set; }
        [PELBETORAttribute(vdata_type = v_Data_type.v_Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? d33 { get; set; }
        [PELBETORAttribute(vdata_type = v_Data_type.v_Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? d34 { get; set; }
        [PELBETORAttribute(vdata_type = v_Data_type.v_Numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? d35 { get; set; }
        /// <summary>
        /// The last column reuses the 20-character varying declaration of madv. Nothing in this
        /// class relates the two values, so any link between them is kept outside this type.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.v_Character_Varying, character_maximum_length_option = 20)]
        public string madvcha { get; set; }
    }
}
