/*
 * Declares congtacphi, a row in the hrm schema for one manv, madv and thangnam. It holds the
 * whole-number amounts tien, truylanh and tongtien, a ghichu text of up to 255 characters, a
 * madvcha and a one-digit dotluong, with no logic beyond storing them.
 */
namespace PELBETOR.Entity.Hrm.v2
{
    [PELBETOR.Common.PELBETORAttributeOfClass(SchemaName = "hrm")]
    public class congtacphi
    {
        public congtacphi()
        {}


        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.CHARACTER_VARYING, character_maximum_length_option = 20)]
        public string manv{ get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.CHARACTER_VARYING, character_maximum_length_option = 20)]
        public string madv{ get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.CHARACTER_VARYING, character_maximum_length_option = 7)]
        public string thangnam{ get; set; }

        /// <summary>
        /// tien, truylanh and tongtien are each NUMERIC(14,0), which means whole numbers of up to
        /// 14 digits.
        /// </summary>
        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.NUMERIC, numeric_precision_option = 14, numeric_scale_option = 0)]
        public decimal? tien{ get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.CHARACTER_VARYING, character_maximum_length_option = 20)]
        public string madvcha{ get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.NUMERIC, numeric_precision_option = 14, numeric_scale_option = 0)]
        public decimal? truylanh{ get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.CHARACTER_VARYING, character_maximum_length_option = 255)]
        public string ghichu{ get; set; }

        /// <summary>
        /// tongtien is not computed from tien and truylanh. For example, with tien = 500000 and
        /// truylanh = 100000, tongtien stays null until something assigns it.
        /// </summary>
        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.NUMERIC, numeric_precision_option = 14, numeric_scale_option = 0)]
        public decimal? tongtien{ get; set; }

        /// <summary>
        /// dotluong has the same one-digit declaration as dotluong in chuyenatm.
        /// </summary>
        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.NUMERIC, numeric_precision_option = 1, numeric_scale_option = 0)]
        public decimal? dotluong{ get; set; }
    }
}
