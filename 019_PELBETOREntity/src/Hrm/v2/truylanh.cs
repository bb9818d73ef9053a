using PELBETOR;
using PELBETOR.Common;
using System.Data.Common;
namespace PELBETOR.Entity.Hrm.v2
{
    //Truy lãnh BHXH
    //Mẫu biểu: 8.11 Kiểu ngày, không có giờ (10)

    [PELBETORAttributeOfClass(SchemaName = "hrm")]
    public class truylanh
    {
        /// <summary>
        /// This record has no employee or unit column. Its rows are keyed only by month, type and
        /// pay run.
        /// </summary>
        public truylanh()
        {
        }

        //Tháng năm
        //Mẫu biểu: 1.1 Kiểu văn bản (21)

        [PELBETORAttribute(vdata_type = v_Data_type.mdata_varchar, character_maximum_length_option = 7)]
        public string thangnam
        {
            get;
            set;
        }

        //Công thức
        //Mẫu biểu: 1.1 Kiểu văn bản (21)

        [PELBETORAttribute(vdata_type = v_Data_type.mdata_varchar, character_maximum_length_option = 255)]
        public string congthuc
        {
            get;
            set;
        }

        //Mã loại
        //Mẫu biểu: 1.1 Kiểu văn bản (21)

        [PELBETORAttribute(vdata_type = v_Data_type.mdata_varchar, character_maximum_length_option = 20)]
        public string maloai
        {
            get;
            set;
        }

        //ĐotLuong

        [PELBETORAttribute(vdata_type = v_Data_type.mdata_numeric, numeric_precision_option = 1, numeric_scale_option = 0)]
        public decimal? dotluong
        {
            get;
            set;
        }

        //Tiền BHXH Người lao động

        [PELBETORAttribute(vdata_type = v_Data_type.mdata_numeric, numeric_precision_option = 14, numeric_scale_option = 2)]
        public decimal? tienbhxhnv
        {
            // Insurance amounts here keep two decimal places, unlike the whole-unit money columns
            // in the other payroll records.
            get;
            set;
        }

        //Tiền BHYT Người lao động

        [PELBETORAttribute(vdata_type = v_Data_type.mdata_numeric, numeric_precision_option = 14, numeric_scale_option = 2)]
        public decimal? tienbhytnv
        {
            get;
            set;
        }

        //Tiền BHTN Người lao động

        [PELBETORAttribute(vdata_type = v_Data_type.mdata_numeric, numeric_precision_option = 14, numeric_scale_option = 2)]
        public decimal? tienbhtnnv
        {
            get;
            set;
        }
    }
}
