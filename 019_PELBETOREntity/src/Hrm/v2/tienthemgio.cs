using PELBETOR;
using PELBETOR.Common;
using System.Data.Common;
namespace PELBETOR.Entity.Hrm.v2
{
    //Tiền thêm giờ
    //Mẫu biểu: 10.6 Kiểu số (30)

    [PELBETORAttributeOfClass(SchemaName = "hrm")]
    public class tienthemgio
    {
        /// <summary>
        /// Each row is one employee's overtime pay for one month in one unit. Every column is
        /// nullable, so a value that was never computed reads as null, not as zero.
        /// </summary>
        public tienthemgio()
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
            // The value is capped at 7 characters by the attribute, which fits a month and a
            // four-digit year such as "03/2024". The same cap is used for thangnam in every
            // payroll record here.
            get;
            set;
        }

        //Lương thỏa thuận
        //Mẫu biểu: 1.8. Dữ liệu dạng số (numeric(14,2))

        [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.mdata_numeric, numeric_precision_option = 14, numeric_scale_option = 0)]
        public decimal? luongtt
        {
            // The attribute declares scale 0, so amounts are stored as whole currency units even
            // though the copied template comment says numeric(14,2).
            get;
            set;
        }

        //Ngày công chuẩn
        //Mẫu biểu: 1.8. Dữ liệu dạng số (numeric(14,2))

        [PELBETORAttribute(vdata_type = v_Data_type.mdata_numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? ngaycongchuan
        {
            // The attribute declares precision 4 and scale 2, so the largest value is 99.99. That
            // is a tighter limit than the numeric(14,2) in the template comment.
            get;
            set;
        }

        //Hệ số lương
        //Mẫu biểu: 10.6 Kiểu số (30)

        [PELBETORAttribute(vdata_type = v_Data_type.mdata_numeric, numeric_precision_option = 14, numeric_scale_option = 6)]
        public decimal? heso
        {
            // Coefficients keep six decimal places (precision 14, scale 6), which is finer than
            // the whole-unit money columns they feed.
            get;
            set;
        }

        //Hệ số chức vụ
        //Mẫu biểu: 10.6 Kiểu số (30)

        [PELBETORAttribute(vdata_type = v_Data_type.mdata_numeric, numeric_precision_option = 14, numeric_scale_option = 6)]
        public decimal? chucvu
        {
            get;
            set;
        }

        //Hệ số vượt khung
        //Mẫu biểu: 10.6 Kiểu số (30)

        [PELBETORAttribute(vdata_type = v_Data_type.mdata_numeric, numeric_precision_option = 14, numeric_scale_option = 6)]
        public decimal? vuotkhung
        {
            get;
            set;
        }

        //Công hệ số
        //Mẫu biểu: 10.6 Kiểu số (30)

        [PELBETORAttribute(vdata_type = v_Data_type.mdata_numeric, numeric_precision_option = 14, numeric_scale_option = 6)]
        public decimal? congheso
        {
            get;
            set;
        }

        //Lương tháng
        //Mẫu biểu: 1.8. Dữ liệu dạng số (numeric(14,2))

        [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.mdata_numeric, numeric_precision_option = 14, numeric_scale_option = 0)]
        public decimal? luongthang
        {
            get;
            set;
        }

        //Lương ngày
        //Mẫu biểu: 1.8. Dữ liệu dạng số (numeric(14,2))

        [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.mdata_numeric, numeric_precision_option = 14, numeric_scale_option = 0)]
        public decimal? luongngay
        {
            get;
            set;
        }

        //Lương giờ
        //Mẫu biểu: 1.8. Dữ liệu dạng số (numeric(14,2))

        [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.mdata_numeric, numeric_precision_option = 14, numeric_scale_option = 0)]
        public decimal? luonggio
        {
            get;
            set;
        }

        //Ngày thường
        //Mẫu biểu: 1.8. Dữ liệu dạng số (numeric(14,2))

        [PELBETORAttribute(vdata_type = v_Data_type.mdata_numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? themngaythuong
        {
            // Overtime quantities use precision 4 and scale 2, so each is capped at 99.99.
            get;
            set;
        }

        //Ngày nghỉ
        //Mẫu biểu: 1.8. Dữ liệu dạng số (numeric(14,2))

        [PELBETORAttribute(vdata_type = v_Data_type.mdata_numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? themngaynghi
        {
            get;
            set;
        }

        //Ngày lễ
        //Mẫu biểu: 1.8. Dữ liệu dạng số (numeric(14,2))

        [PELBETORAttribute(vdata_type = v_Data_type.mdata_numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? themngayle
        {
            get;
            set;
        }

        //Thêm
        //Mẫu biểu: 1.8. Dữ liệu dạng số (numeric(14,2))

        [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.mdata_numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? them
        {
            get;
            set;
        }

        //Ngày thường đêm
        //Mẫu biểu: 1.8. Dữ liệu dạng số (numeric(14,2))

        [PELBETORAttribute(vdata_type = v_Data_type.mdata_numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? demngaythuong
        {
            get;
            set;
        }

        //Ngày nghỉ đêm
        //Mẫu biểu: 1.8. Dữ liệu dạng số (numeric(14,2))

        [PELBETORAttribute(vdata_type = v_Data_type.mdata_numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? demngaynghi
        {
            get;
            set;
        }

        //Ngày lễ đêm
        //Mẫu biểu: 1.8. Dữ liệu dạng số (numeric(14,2))

        [PELBETORAttribute(vdata_type = v_Data_type.mdata_numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? demngayle
        {
            get;
            set;
        }

        //Đêm
        //Mẫu biểu: 1.8. Dữ liệu dạng số (numeric(14,2))

        [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.mdata_numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? dem
        {
            get;
            set;
        }

        //Tiền ngày thường
        //Mẫu biểu: 1.8. Dữ liệu dạng số (numeric(14,2))

        [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.mdata_numeric, numeric_precision_option = 14, numeric_scale_option = 0)]
        public decimal? tienngaythuong
        {
            // Money totals have scale 0, so any fractional result must be rounded before it is
            // saved.
            get;
            set;
        }

        //Tiền ngày nghỉ
        //Mẫu biểu: 1.8. Dữ liệu dạng số (numeric(14,2))

        [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.mdata_numeric, numeric_precision_option = 14, numeric_scale_option = 0)]
        public decimal? tienngaynghi
        {
            get;
            set;
        }

        //Tiền ngày lễ
        //Mẫu biểu: 1.8. Dữ liệu dạng số (numeric(14,2))

        [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.mdata_numeric, numeric_precision_option = 14, numeric_scale_option = 0)]
        public decimal? tienngayle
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

        //Ngày nghỉ bù
        //Mẫu biểu: 1.8. Dữ liệu dạng số (numeric(14,2))

        [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.mdata_numeric, numeric_precision_option = 14, numeric_scale_option = 0)]
        public decimal? nghibu
        {
            get;
            set;
        }

        //Tiền ngày nghỉ bù
        //Mẫu biểu: 1.8. Dữ liệu dạng số (numeric(14,2))

        [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.mdata_numeric, numeric_precision_option = 14, numeric_scale_option = 0)]
        public decimal? tiennghibu
        {
            get;
            set;
        }

        //Số tiền thực lãnh
        //Mẫu biểu: 1.8. Dữ liệu dạng số (numeric(14,2))

        [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.mdata_numeric, numeric_precision_option = 14, numeric_scale_option = 0)]
        public decimal? thuclanh
        {
            get;
            set;
        }

        //KSK của đơn vị
        //Mẫu biểu: 1.8. Dữ liệu dạng số (numeric(14,2))

        [PELBETORAttribute(vdata_type = v_Data_type.mdata_numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? kskdonvi
        {
            // The attribute declares precision 4 and scale 2, while the tienksk amount has scale
            // 0.
            get;
            set;
        }

        //KSK của khách hàng
        //Mẫu biểu: 1.8. Dữ liệu dạng số (numeric(14,2))

        [PELBETORAttribute(vdata_type = v_Data_type.mdata_numeric, numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? kskkhachhang
        {
            get;
            set;
        }

        //Tiền khám sức khỏe
        //Mẫu biểu: 1.8. Dữ liệu dạng số (numeric(14,2))

        [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.mdata_numeric, numeric_precision_option = 14, numeric_scale_option = 0)]
        public decimal? tienksk
        {
            get;
            set;
        }

        //Phần trăm
        //Mẫu biểu: 1.8. Dữ liệu dạng số (numeric(14,2))

        [PELBETORAttribute(vdata_type = v_Data_type.mdata_numeric, numeric_precision_option = 14, numeric_scale_option = 2)]
        public decimal? phantram
        {
            // Percentages keep two decimal places, for example 12.50.
            get;
            set;
        }

        //Truy lãnh
        //Mẫu biểu: 10.6 Kiểu số (30)

        [PELBETORAttribute(vdata_type = v_Data_type.mdata_numeric, numeric_precision_option = 1, numeric_scale_option = 0)]
        public decimal? truylanh
        {
            // The attribute declares precision 1 and scale 0, so only a single digit from 0 to 9
            // fits.
            get;
            set;
        }

        //Mã đơn vị cha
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
            // Precision 1 and scale 0 allow only a single digit from 0 to 9. This pay-run number
            // appears in every payroll record so that one month can hold more than one run.
            get;
            set;
        }

    }
}
