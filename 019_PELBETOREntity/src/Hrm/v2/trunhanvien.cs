using PELBETOR;
using PELBETOR.Common;
using System.Data.Common;
namespace PELBETOR.Entity.Hrm.v2
{
    //Thuế thu nhập cá nhân
    //Mẫu biểu: 10.6 Kiểu số (30)

    [PELBETORAttributeOfClass(SchemaName = "hrm")]
    public class trunhanvien
    {
        /// <summary>
        /// Each row is one deduction line for an employee in one month. makhoantru identifies which
        /// deduction applies, so an employee can have several rows in the same month.
        /// </summary>
        public trunhanvien()
        {
        }

        //Mã nhân viên chứng minh thông tin giảm trừ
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

        //Mã người phụ thuộc được giảm trừ
        //Mẫu biểu: 1.1 Kiểu văn bản (21)

        [PELBETORAttribute(vdata_type = v_Data_type.mdata_varchar, character_maximum_length_option = 20)]
        public string makhoantru
        {
            get;
            set;
        }

        //Giá trị
        //Mẫu biểu: 10.6 Kiểu số (30)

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

        //Phần trăm

        [PELBETORAttribute(vdata_type = v_Data_type.mdata_numeric, numeric_precision_option = 14, numeric_scale_option = 2)]
        public decimal? phantram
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

        // chuan cong theo ngay
        [PELBETORAttribute(vdata_type = v_Data_type.mdata_numeric, numeric_precision_option = 6, numeric_scale_option = 2)]
        public decimal? ngayluong
        {
            // The attribute declares precision 6 and scale 2, so the largest value is 9999.99.
            get;
            set;
        }

        // ghichu

        [PELBETORAttribute(vdata_type = v_Data_type.mdata_varchar, character_maximum_length_option = 255)]
        public string ghichu
        {
            get;
            set;
        }

        // công thức

        [PELBETORAttribute(vdata_type = v_Data_type.mdata_varchar, character_maximum_length_option = 255)]
        public string congthuc
        {
            get;
            set;
        }

        // Mức trừ
        [PELBETORAttribute(vdata_type = v_Data_type.mdata_numeric, numeric_precision_option = 14, numeric_scale_option = 0)]
        public decimal? muctru
        {
            get;
            set;
        }
    }
}
