/*
 * Declares chitietchuyenatm, a row type in the hrm schema. For one manv and madv under a dot and
 * thangnam, it holds a set of whole-number amounts, a tong, and the text fields msthue, sotk,
 * manh, ghichusotk and madvcha. It only carries data and attribute metadata. No property is
 * derived from another, so every value, tong included, is whatever was last assigned.
 */
namespace PELBETOR.Entity.Hrm.v2
{
    [PELBETOR.Common.PELBETORAttributeOfClass(SchemaName = "hrm")]
    public class chitietchuyenatm
    {
        public chitietchuyenatm()
        {}

        /// <summary>
        /// dot is NUMERIC(2,0), which means whole numbers of at most two digits, so magnitudes up
        /// to 99. A value such as 2.5 has a fractional part the declaration does not allow. The
        /// declaration matches dot in chuyenatm.
        /// </summary>
        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.NUMERIC, numeric_precision_option = 2, numeric_scale_option = 0)]
        public decimal? dot{ get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.CHARACTER_VARYING, character_maximum_length_option = 7)]
        public string thangnam{ get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.CHARACTER_VARYING, character_maximum_length_option = 20)]
        public string manv{ get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.CHARACTER_VARYING, character_maximum_length_option = 20)]
        public string madv{ get; set; }

        /// <summary>
        /// tientrachnhiem, like each amount below declared NUMERIC with precision 14 and scale 0,
        /// holds whole numbers of up to 14 digits, so magnitudes up to 99,999,999,999,999. A value
        /// such as 1500000.5 has a fraction the column shape has no room for. Because the type is
        /// decimal?, an amount can be missing rather than zero.
        /// </summary>
        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.NUMERIC, numeric_precision_option = 14, numeric_scale_option = 0)]
        public decimal? tientrachnhiem{ get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.NUMERIC, numeric_precision_option = 14, numeric_scale_option = 0)]
        public decimal? tiendochai{ get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.NUMERIC, numeric_precision_option = 14, numeric_scale_option = 0)]
        public decimal? tienuudainghe{ get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.NUMERIC, numeric_precision_option = 14, numeric_scale_option = 0)]
        public decimal? thanhtienheso{ get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.NUMERIC, numeric_precision_option = 14, numeric_scale_option = 0)]
        public decimal? tientruc{ get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.NUMERIC, numeric_precision_option = 14, numeric_scale_option = 0)]
        public decimal? tienthemgio{ get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.NUMERIC, numeric_precision_option = 14, numeric_scale_option = 0)]
        public decimal? phauthuat{ get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.NUMERIC, numeric_precision_option = 14, numeric_scale_option = 0)]
        public decimal? truyluong{ get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.NUMERIC, numeric_precision_option = 14, numeric_scale_option = 0)]
        public decimal? tienngaykhongluong{ get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.NUMERIC, numeric_precision_option = 14, numeric_scale_option = 0)]
        public decimal? tienngayhuongbhxh{ get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.NUMERIC, numeric_precision_option = 14, numeric_scale_option = 0)]
        public decimal? trubhxh{ get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.NUMERIC, numeric_precision_option = 14, numeric_scale_option = 0)]
        public decimal? trukhac{ get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.NUMERIC, numeric_precision_option = 14, numeric_scale_option = 0)]
        public decimal? tiendienthoai{ get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.NUMERIC, numeric_precision_option = 14, numeric_scale_option = 0)]
        public decimal? tienan{ get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.NUMERIC, numeric_precision_option = 14, numeric_scale_option = 0)]
        public decimal? congtacphi{ get; set; }

        /// <summary>
        /// tong is stored exactly as assigned, because the class does not add up the other amounts.
        /// tong and those amounts can disagree unless the code that fills the row keeps them in
        /// step.
        /// </summary>
        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.NUMERIC, numeric_precision_option = 14, numeric_scale_option = 0)]
        public decimal? tong{ get; set; }

        /// <summary>
        /// msthue, sotk and manh are each text of at most 20 characters. Because they are strings,
        /// leading zeros in their values are kept, where a numeric column would drop them.
        /// </summary>
        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.CHARACTER_VARYING, character_maximum_length_option = 20)]
        public string msthue{ get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.CHARACTER_VARYING, character_maximum_length_option = 20)]
        public string sotk{ get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.CHARACTER_VARYING, character_maximum_length_option = 20)]
        public string manh{ get; set; }

        /// <summary>
        /// ghichusotk is the only field in this class sized at 255 characters.
        /// </summary>
        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.CHARACTER_VARYING, character_maximum_length_option = 255)]
        public string ghichusotk{ get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.NUMERIC, numeric_precision_option = 14, numeric_scale_option = 0)]
        public decimal? tienchucvu{ get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.NUMERIC, numeric_precision_option = 14, numeric_scale_option = 0)]
        public decimal? tienvuotkhung{ get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.NUMERIC, numeric_precision_option = 14, numeric_scale_option = 0)]
        public decimal? mucluong{ get; set; }

        /// <summary>
        /// madvcha sits among the amounts but is text of up to 20 characters, the same as madv.
        /// </summary>
        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.CHARACTER_VARYING, character_maximum_length_option = 20)]
        public string madvcha{ get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.NUMERIC, numeric_precision_option = 14, numeric_scale_option = 0)]
        public decimal? tienkiemnhiem{ get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.NUMERIC, numeric_precision_option = 14, numeric_scale_option = 0)]
        public decimal? tienkhuvuc{ get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.NUMERIC, numeric_precision_option = 14, numeric_scale_option = 0)]
        public decimal? tienabc{ get; set; }

        /// <summary>
        /// phucapkhac is the last of the NUMERIC(14,0) amounts. Any new amount needs the same
        /// attribute to keep the declared shape consistent with the others.
        /// </summary>
        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.NUMERIC, numeric_precision_option = 14, numeric_scale_option = 0)]
        public decimal? phucapkhac{ get; set; }
    }
}
