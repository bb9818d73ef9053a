/*
 * Declares danhgiacongchuc, a row in the hrm schema for one manv and madv. It holds two four-digit
 * whole numbers, canhancham and truongdvcham, a maxeploai text field, a madvcha and a four-digit
 * nam.
 */
namespace PELBETOR.Entity.Hrm.v2
{
    [PELBETOR.Common.PELBETORAttributeOfClass(SchemaName="hrm")]
    public class danhgiacongchuc
    {
        public danhgiacongchuc()
        {}

        [PELBETOR.Common.PELBETORAttribute(vdata_type= PELBETOR.Common.v_Data_type.CHARACTER_VARYING,character_maximum_length_option=20)]
        public string manv{ get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type= PELBETOR.Common.v_Data_type.CHARACTER_VARYING,character_maximum_length_option=20)]
        public string madv{ get; set; }

        /// <summary>
        /// canhancham and truongdvcham are NUMERIC(4,0), which means whole numbers up to 9999 in
        /// magnitude. Each is nullable on its own, so a row can hold one without the other.
        /// </summary>
        [PELBETOR.Common.PELBETORAttribute(vdata_type= PELBETOR.Common.v_Data_type.NUMERIC,numeric_precision_option=4,numeric_scale_option=0)]
        public decimal? canhancham{ get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type= PELBETOR.Common.v_Data_type.NUMERIC,numeric_precision_option=4,numeric_scale_option=0)]
        public decimal? truongdvcham{ get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type= PELBETOR.Common.v_Data_type.CHARACTER_VARYING,character_maximum_length_option=20)]
        public string maxeploai{ get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type= PELBETOR.Common.v_Data_type.CHARACTER_VARYING,character_maximum_length_option=20)]
        public string madvcha{ get; set; }

        /// <summary>
        /// nam has the same NUMERIC(4,0) shape. The class carries nam instead of the 7-character
        /// thangnam that four of the other classes here declare.
        /// </summary>
        [PELBETOR.Common.PELBETORAttribute(vdata_type= PELBETOR.Common.v_Data_type.NUMERIC,numeric_precision_option=4,numeric_scale_option=0)]
        public decimal? nam{ get; set; }
    }
}
