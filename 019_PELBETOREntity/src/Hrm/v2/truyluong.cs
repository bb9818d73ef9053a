using PELBETOR;
using PELBETOR.Common;
using System;
using System.Data.Common;
namespace PELBETOR.Entity.Hrm.v2
{


    //Truy lương
    //Mẫu biểu: 10.6 Kiểu số (30)

    [PELBETORAttributeOfClass(SchemaName = "hrm")]
    public class truyluong
    {
        /// <summary>
        /// Each row is one employee's salary arrears. It stores the before and after coefficients
        /// for a date range together with the resulting amounts.
        /// </summary>
        public truyluong()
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

        //Lương tt
        //Mẫu biểu: 1.8. Dữ liệu dạng số (numeric(14,2))

        [PELBETORAttribute(vdata_type = v_Data_type.mdata_numeric, numeric_precision_option = 14, numeric_scale_option = 0)]
        public decimal? luongtt
        {
            get;
            set;
        }

        //Hệ số lương trước
        //Mẫu biểu: 1.8. Dữ liệu dạng số (numeric(14,2))

        [PELBETORAttribute(vdata_type = v_Data_type.mdata_numeric, numeric_precision_option = 14, numeric_scale_option = 3)]
        public decimal? hesoluongtruoc
        {
            // Coefficients here keep three decimal places, where tienthemgio keeps six.
            get;
            set;
        }

        //Vượt khung trước
        //Mẫu biểu: 1.8. Dữ liệu dạng số (numeric(14,2))

        [PELBETORAttribute(vdata_type = v_Data_type.mdata_numeric, numeric_precision_option = 14, numeric_scale_option = 3)]
        public decimal? vuotkhungtruoc
        {
            get;
            set;
        }

        //Hệ số lương sau
        //Mẫu biểu: 1.8. Dữ liệu dạng số (numeric(14,2))

        [PELBETORAttribute(vdata_type = v_Data_type.mdata_numeric, numeric_precision_option = 14, numeric_scale_option = 3)]
        public decimal? hesoluongsau
        {
            get;
            set;
        }

        //Vượt khung sau
        //Mẫu biểu: 1.8. Dữ liệu dạng số (numeric(14,2))

        [PELBETORAttribute(vdata_type = v_Data_type.mdata_numeric, numeric_precision_option = 14, numeric_scale_option = 3)]
        public decimal? vuotkhungsau
        {
            get;
            set;
        }

        //Từ ngày

        [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.mdata_date)]
        public DateTime? tungay
        {
            // Both tungay and denngay are nullable, and nothing in this class checks that tungay
            // falls on or before denngay.
            get;
            set;
        }

        //Đến ngày

        [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.mdata_date)]
        public DateTime? denngay
        {
            get;
            set;
        }

        //Tiền truy lương
        //Mẫu biểu: 1.8. Dữ liệu dạng số (numeric(14,2))

        [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.mdata_numeric, numeric_precision_option = 14, numeric_scale_option = 0)]
        public decimal? truyluong_
        {
            // The trailing underscore is there because a C# member cannot share its enclosing
            // class's name.
            get;
            set;
        }

        //Tiền truy vượt khung
        //Mẫu biểu: 1.8. Dữ liệu dạng số (numeric(14,2))

        [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.mdata_numeric, numeric_precision_option = 14, numeric_scale_option = 0)]
        public decimal? truyvuotkhung
        {
            get;
            set;
        }

        //Tiền truy bhxh
        //Mẫu biểu: 1.8. Dữ liệu dạng số (numeric(14,2))

        [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.mdata_numeric, numeric_precision_option = 14, numeric_scale_option = 0)]
        public decimal? trubhxh
        {
            get;
            set;
        }

        //Thực lãnh
        //Mẫu biểu: 1.8. Dữ liệu dạng số (numeric(14,2))

        [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.mdata_numeric, numeric_precision_option = 14, numeric_scale_option = 0)]
        public decimal? thuclanh
        {
            get;
            set;
        }

        //BHXH Nhân viên
        //Mẫu biểu: 1.8. Dữ liệu dạng số (numeric(14,2))

        [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.mdata_numeric, numeric_precision_option = 14, numeric_scale_option = 2)]
        public decimal? bhxhnhanvien
        {
            get;
            set;
        }

        //BHYT Nhân viên
        //Mẫu biểu: 1.8. Dữ liệu dạng số (numeric(14,2))

        [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.mdata_numeric, numeric_precision_option = 14, numeric_scale_option = 2)]
        public decimal? bhytnhanvien
        {
            get;
            set;
        }

        //BHTN Nhân viên
        //Mẫu biểu: 1.8. Dữ liệu dạng số (numeric(14,2))

        [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.mdata_numeric, numeric_precision_option = 14, numeric_scale_option = 2)]
        public decimal? bhtnnhanvien
        {
            get;
            set;
        }

        //Mã Loại
        //Mẫu biểu: 1.1 Kiểu văn bản (21)

        [PELBETORAttribute(vdata_type = v_Data_type.mdata_varchar, character_maximum_length_option = 20)]
        public string maloai
        {
            get;
            set;
        }

        //Ghichu

        [PELBETORAttribute(vdata_type = v_Data_type.mdata_varchar, character_maximum_length_option = 255)]
        public string ghichu
        {
            get;
            set;
        }

        //Số tháng thực hiện

        [PELBETORAttribute(vdata_type = v_Data_type.mdata_numeric, numeric_precision_option = 4, numeric_scale_option = 0)]
        public decimal? sothang
        {
            // Precision 4 and scale 0 give a whole number of months, up to 9999.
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

        //BHXH Nhân viên
        //Mẫu biểu: 1.8. Dữ liệu dạng số (numeric(14,2))

        [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.mdata_numeric, numeric_precision_option = 14, numeric_scale_option = 2)]
        public decimal? tienbhxhnv
        {
            // These columns duplicate the bhxhnhanvien, bhytnhanvien and bhtnnhanvien amounts in
            // name and type.
            get;
            set;
        }

        //BHYT Nhân viên
        //Mẫu biểu: 1.8. Dữ liệu dạng số (numeric(14,2))

        [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.mdata_numeric, numeric_precision_option = 14, numeric_scale_option = 2)]
        public decimal? tienbhytnv
        {
            get;
            set;
        }

        //BHTN Nhân viên
        //Mẫu biểu: 1.8. Dữ liệu dạng số (numeric(14,2))

        [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.mdata_numeric, numeric_precision_option = 14, numeric_scale_option = 2)]
        public decimal? tienbhtnnv
        {
            get;
            set;
        }

        //DoTluong

        [PELBETORAttribute(vdata_type = v_Data_type.mdata_numeric, numeric_precision_option = 1, numeric_scale_option = 0)]
        public decimal? dotluong
        {
            get;
            set;
        }

    }
}
