using PELBETOR;
using PELBETOR.Common;
using System.Data.Common;
namespace PELBETOR.Entity.Hrm.v2
{
    //Tiền trực
    //Mẫu biểu: 10.6 Kiểu số (30)

    [PELBETORAttributeOfClass(SchemaName = "hrm")]
    public class tientruc
    {
        /// <summary>
        /// Each row is one employee's duty pay for one month. It splits the allowance, the day
        /// count and the money into weekday, day-off and holiday columns.
        /// </summary>
        public tientruc()
        {
        }

        //Mã nhân viên
        //Mẫu biểu: 1.1 Kiểu văn bản (21)

        [PELBETORAttribute(vdata_type = v_Data_type.mdata_varchar, character_maximum_length_option = 20)]
        public string manv
        {
            get;
            set;
        }

        //Mã đơn vị
        //Mẫu biểu: 1.3. Dữ liệu dạng ký tự (varchar(20))

        [PELBETORAttribute(vdata_type = v_Data_type.mdata_varchar, character_maximum_length_option = 20)]
        public string madv
        {
            get;
            set;
        }

        //Tháng năm
        //Mẫu biểu: 1.1 Kiểu văn bản (21)

        [PELBETORAttribute(vdata_type = v_Data_type.mdata_varchar, character_maximum_length_option = 7)]
        public string thangnam
        {
            get;
            set;
        }

        //Phụ cấp ngày thường
        //Mẫu biểu: 1.8. Dữ liệu dạng số (numeric(14,2))

        [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.mdata_numeric, numeric_precision_option = 14, numeric_scale_option = 0)]
        public decimal? phucapngaythuong
        {
            get;
            set;
        }

        //Phụ cấp ngày nghỉ
        //Mẫu biểu: 1.8. Dữ liệu dạng số (numeric(14,2))

        [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.mdata_numeric, numeric_precision_option = 14, numeric_scale_option = 0)]
        public decimal? phucapngaynghi
        {
            get;
            set;
        }

        //Phụ cấp ngày lễ
        //Mẫu biểu: 1.8. Dữ liệu dạng số (numeric(14,2))

        [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.mdata_numeric, numeric_precision_option = 14, numeric_scale_option = 0)]
        public decimal? phucapngayle
        {
            get;
            set;
        }

        //Số ngày ngày thường
        //Mẫu biểu: 1.8. Dữ liệu dạng số (numeric(14,2))

        [PELBETORAttribute(vdata_type = v_Data_type.mdata_numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? trucngaythuong
        {
            // Day counts use precision 4 and scale 2, so each is capped at 99.99, while the money
            // columns have scale 0.
            get;
            set;
        }

        //Số ngày ngày nghỉ
        //Mẫu biểu: 1.8. Dữ liệu dạng số (numeric(14,2))

        [PELBETORAttribute(vdata_type = v_Data_type.mdata_numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? trucngaynghi
        {
            get;
            set;
        }

        //Số ngày ngày lễ
        //Mẫu biểu: 1.8. Dữ liệu dạng số (numeric(14,2))

        [PELBETORAttribute(vdata_type = v_Data_type.mdata_numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? trucngayle
        {
            get;
            set;
        }

        //Trực
        //Mẫu biểu: 1.8. Dữ liệu dạng số (numeric(14,2))

        [PELBETORAttribute(vdata_type = v_Data_type.mdata_numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? truc
        {
            get;
            set;
        }

        //Tiền ngày thường
        //Mẫu biểu: 1.8. Dữ liệu dạng số (numeric(14,2))

        [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.mdata_numeric, numeric_precision_option = 14, numeric_scale_option = 0)]
        public decimal? tientrucngaythuong
        {
            get;
            set;
        }

        //Tiền ngày nghỉ
        //Mẫu biểu: 1.8. Dữ liệu dạng số (numeric(14,2))

        [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.mdata_numeric, numeric_precision_option = 14, numeric_scale_option = 0)]
        public decimal? tientrucngaynghi
        {
            get;
            set;
        }

        //Tiền ngày lễ
        //Mẫu biểu: 1.8. Dữ liệu dạng số (numeric(14,2))

        [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.mdata_numeric, numeric_precision_option = 14, numeric_scale_option = 0)]
        public decimal? tientrucngayle
        {
            get;
            set;
        }

        //Tổng tiền
        //Mẫu biểu: 1.8. Dữ liệu dạng số (numeric(14,2))

        [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.mdata_numeric, numeric_precision_option = 14, numeric_scale_option = 0)]
        public decimal? tongtien
        {
            get;
            set;
        }

        //MaDvCha

        [PELBETORAttribute(vdata_type = v_Data_type.mdata_varchar, character_maximum_length_option = 20)]
        public string madvcha
        {
            get;
            set;
        }

        //Đợt lương
        [PELBETORAttribute(vdata_type = v_Data_type.mdata_numeric, numeric_precision_option = 1, numeric_scale_option = 0)]
        public decimal? dotluong
        {
            get;
            set;
        }

    }
}
