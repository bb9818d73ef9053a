/*
 * Describes an hrm row carrying an employee code, unit and parent-unit codes, a thangnam period
 * and a dotluong number alongside a long list of nullable decimal amounts. The attributes follow a
 * pattern. Coefficient fields such as heso, chucvu, kiemnhiem, khuvuc and pccongvu use scale 6,
 * their tien-prefixed counterparts use scale 0, and the insurance fields and phantram use scale 2.
 * Totals such as congheso, tongluong, thuclanh and thuclanh_bhxh are plain settable properties:
 * nothing in the class derives them from their parts or keeps them consistent, so whoever fills
 * the row must set each one.
 */
using System;
using PELBETOR.Common;

namespace PELBETOR.Entity.Hrm.v2
{
    /// <summary>
    /// Null and zero differ for every Nullable&lt;decimal&gt; here, so code that sums the amounts
    /// has to decide how to treat unset fields. Read as SQL-style precision and scale, 14 with
    /// scale 6 leaves 8 digits before the point (up to 99999999.999999), 14 with scale 0 allows
    /// whole numbers up to 99999999999999, and dotluong at precision 1, scale 0 fits a single
    /// digit. Same-named fields across these classes do not always match. The property whose
    /// summary matches bac.mabac is named mabc here, and kiemnhiem uses scale 6 here but precision
    /// 1 in bonhiem.
    /// </summary>
    [PELBETORAttributeOfClass(SchemaName = "hrm")]
    public class bangluong
    {
        /// <summary>
        /// Empty constructor: every property, including id, starts null, so a new instance has no
        /// identifier until one is set. Keep a parameterless constructor if another constructor is
        /// added.
        /// </summary>
        public bangluong()
        {
        }


            #region bangluong

            /// <summary>
            /// Id
            /// </summary>	
            [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.number, numeric_precision_option = 32, numeric_scale_option = 0)]
            public Nullable<decimal> id
            { get; set; }


            /// <summary>
            /// Mã nhân viên
            /// </summary>	
            [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.vchar, character_maximum_length_option = 20)]
            public string manv
            { get; set; }


            /// <summary>
            /// Mã đơn vị
            /// </summary>	
            [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.vchar, character_maximum_length_option = 20)]
            public string madv
            { get; set; }


            /// <summary>
            /// Tháng năm
            /// </summary>	
            [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.vchar, character_maximum_length_option = 7)]
            public string thangnam
            { get; set; }


            /// <summary>
            /// Mã ngạch
            /// </summary>	
            [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.vchar, character_maximum_length_option = 20)]
            public string mangach
            { get; set; }


            /// <summary>
            /// Lương thỏa thuận
            /// </summary>	
            [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.number, numeric_precision_option = 14, numeric_scale_option = 0)]
            public Nullable<decimal> luongtt
            { get; set; }


            /// <summary>
            /// Hệ số
            /// </summary>	
            [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.number, numeric_precision_option = 14, numeric_scale_option = 6)]
            public Nullable<decimal> heso
            { get; set; }


            /// <summary>
            /// Mức lương
            /// </summary>	
            [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.number, numeric_precision_option = 14, numeric_scale_option = 0)]
            public Nullable<decimal> mucluong
            { get; set; }


            /// <summary>
            /// Lương ngày
            /// </summary>	
            [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.number, numeric_precision_option = 14, numeric_scale_option = 0)]
            public Nullable<decimal> luongngay
            { get; set; }


            /// <summary>
            /// Chức vụ
            /// </summary>	
            [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.number, numeric_precision_option = 14, numeric_scale_option = 6)]
            public Nullable<decimal> chucvu
            { get; set; }


            /// <summary>
            /// Trách nhiệm
            /// </summary>	
            [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.number, numeric_precision_option = 14, numeric_scale_option = 6)]
            public Nullable<decimal> trachnhiem
            { get; set; }


            /// <summary>
            /// Độc hại
            /// </summary>	
            [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.number, numeric_precision_option = 14, numeric_scale_option = 6)]
            public Nullable<decimal> dochai
            { get; set; }


            /// <summary>
            /// Ưu đãi nghề
            /// </summary>	
            [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.number, numeric_precision_option = 14, numeric_scale_option = 6)]
            public Nullable<decimal> uudainghe
            { get; set; }


            /// <summary>
            /// Vượt khung
            /// </summary>	
            [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.number, numeric_precision_option = 14, numeric_scale_option = 6)]
            public Nullable<decimal> vuotkhung
            { get; set; }


            /// <summary>
            /// Cộng hệ số
            /// </summary>	
            [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.number, numeric_precision_option = 14, numeric_scale_option = 6)]
            public Nullable<decimal> congheso
            { get; set; }


            /// <summary>
            /// Tiền chức vụ
            /// </summary>	
            [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.number, numeric_precision_option = 14, numeric_scale_option = 0)]
            public Nullable<decimal> tienchucvu
            { get; set; }


            /// <summary>
            /// Tiền trách nhiệm
            /// </summary>	
            [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.number, numeric_precision_option = 14, numeric_scale_option = 0)]
            public Nullable<decimal> tientrachnhiem
            { get; set; }


            /// <summary>
            /// Tiền độc hại
            /// </summary>	
            [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.number, numeric_precision_option = 14, numeric_scale_option = 0)]
            public Nullable<decimal> tiendochai
            { get; set; }


            /// <summary>
            /// Tiền ưu đãi nghề
            /// </summary>	
            [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.number, numeric_precision_option = 14, numeric_scale_option = 0)]
            public Nullable<decimal> tienuudainghe
            { get; set; }


            /// <summary>
            /// Tiền vượt khung
            /// </summary>	
            [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.number, numeric_precision_option = 14, numeric_scale_option = 0)]
            public Nullable<decimal> tienvuotkhung
            { get; set; }


            /// <summary>
            /// Thành tiền hệ số
            /// </summary>	
            [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.number, numeric_precision_option = 14, numeric_scale_option = 0)]
            public Nullable<decimal> thanhtienheso
            { get; set; }


            /// <summary>
            /// Trực
            /// </summary>	
            [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.number, numeric_precision_option = 14, numeric_scale_option = 0)]
            public Nullable<decimal> truc
            { get; set; }


            /// <summary>
            /// Tiền trực
            /// </summary>	
            [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.number, numeric_precision_option = 14, numeric_scale_option = 0)]
            public Nullable<decimal> tientruc
            { get; set; }


            /// <summary>
            /// Tiền thêm giờ
            /// </summary>	
            [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.number, numeric_precision_option = 14, numeric_scale_option = 0)]
            public Nullable<decimal> tienthemgio
            { get; set; }


            /// <summary>
            /// Phẫu thuật
            /// </summary>	
            [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.number, numeric_precision_option = 14, numeric_scale_option = 0)]
            public Nullable<decimal> phauthuat
            { get; set; }


            /// <summary>
            /// Truy lương
            /// </summary>	
            [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.number, numeric_precision_option = 14, numeric_scale_option = 0)]
            public Nullable<decimal> truyluong
            { get; set; }


            /// <summary>
            /// Tổng lương
            /// </summary>	
            [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.number, numeric_precision_option = 14, numeric_scale_option = 0)]
            public Nullable<decimal> tongluong
            { get; set; }


            /// <summary>
            /// Ngày không lương
            /// </summary>	
            [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.number, numeric_precision_option = 14, numeric_scale_option = 0)]
            public Nullable<decimal> ngaykhongluong
            { get; set; }


            /// <summary>
            /// Tiền ngày không lương
            /// </summary>	
            [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.number, numeric_precision_option = 14, numeric_scale_option = 0)]
            public Nullable<decimal> tienngaykhongluong
            { get; set; }


            /// <summary>
            /// Ngày hưởng bhxh
            /// </summary>	
            [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.number, numeric_precision_option = 14, numeric_scale_option = 0)]
            public Nullable<decimal> ngayhuongbhxh
            { get; set; }


            /// <summary>
            /// Tiền ngày hưởng bhxh
            /// </summary>	
            [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.number, numeric_precision_option = 14, numeric_scale_option = 0)]
            public Nullable<decimal> tienngayhuongbhxh
            { get; set; }


            /// <summary>
            /// Trừ bhxh
            /// </summary>	
            [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.number, numeric_precision_option = 14, numeric_scale_option = 0)]
            public Nullable<decimal> trubhxh
            { get; set; }


            /// <summary>
            /// Trừ khác
            /// </summary>	
            [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.number, numeric_precision_option = 14, numeric_scale_option = 0)]
            public Nullable<decimal> trukhac
            { get; set; }


            /// <summary>
            /// Thực lãnh
            /// </summary>	
            [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.number, numeric_precision_option = 14, numeric_scale_option = 0)]
            public Nullable<decimal> thuclanh
            { get; set; }


            /// <summary>
            /// Loại
            /// </summary>	
            [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.vchar, character_maximum_length_option = 20)]
            public string loai
            { get; set; }


            /// <summary>
            /// Mã văn bằng
            /// </summary>	
            [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.vchar, character_maximum_length_option = 20)]
            public string mavanbang
            { get; set; }


            /// <summary>
            /// Mã bậc
            /// </summary>	
            [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.vchar, character_maximum_length_option = 20)]
            public string mabc
            { get; set; }


            /// <summary>
            /// Tiền điện thoại
            /// </summary>	
            [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.number, numeric_precision_option = 14, numeric_scale_option = 0)]
            public Nullable<decimal> tiendienthoai
            { get; set; }


            /// <summary>
            /// Tiền ăn
            /// </summary>	
            [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.number, numeric_precision_option = 14, numeric_scale_option = 0)]
            public Nullable<decimal> tienan
            { get; set; }


            /// <summary>
            /// Bhxh nhân viên
            /// </summary>	
            [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.number, numeric_precision_option = 14, numeric_scale_option = 2)]
            public Nullable<decimal> bhxhnhanvien
            { get; set; }


            /// <summary>
            /// Bhyt nhân viên
            /// </summary>	
            [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.number, numeric_precision_option = 14, numeric_scale_option = 2)]
            public Nullable<decimal> bhytnhanvien
            { get; set; }


            /// <summary>
            /// Bhtn nhân viên
            /// </summary>	
            [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.number, numeric_precision_option = 14, numeric_scale_option = 2)]
            public Nullable<decimal> bhtnnhanvien
            { get; set; }


            /// <summary>
            /// Phần trăm
            /// </summary>	
            [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.number, numeric_precision_option = 14, numeric_scale_option = 2)]
            public Nullable<decimal> phantram
            { get; set; }


            /// <summary>
            /// Công tác phí
            /// </summary>	
            [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.number, numeric_precision_option = 14, numeric_scale_option = 0)]
            public Nullable<decimal> congtacphi
            { get; set; }


            /// <summary>
            /// Tổng lương bhxh
            /// </summary>	
            [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.number, numeric_precision_option = 14, numeric_scale_option = 0)]
            public Nullable<decimal> tongluong_bhxh
            { get; set; }


            /// <summary>
            /// Thực lĩnh bhxh
            /// </summary>	
            [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.number, numeric_precision_option = 14, numeric_scale_option = 0)]
            public Nullable<decimal> thuclanh_bhxh
            { get; set; }


            /// <summary>
            /// MadonviCha
            /// </summary>	
            [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.vchar, character_maximum_length_option = 20)]
            public string madvcha
            { get; set; }


            /// <summary>
            /// Tiền BHXH NV
            /// </summary>	
            [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.number, numeric_precision_option = 14, numeric_scale_option = 2)]
            public Nullable<decimal> tienbhxhnv
            { get; set; }


            /// <summary>
            /// Tiền BHYT NV
            /// </summary>	
            [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.number, numeric_precision_option = 14, numeric_scale_option = 2)]
            public Nullable<decimal> tienbhytnv
            { get; set; }


            /// <summary>
            /// Tiền BHTN NV
            /// </summary>	
            [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.number, numeric_precision_option = 14, numeric_scale_option = 2)]
            public Nullable<decimal> tienbhtnnv
            { get; set; }


            /// <summary>
            /// Đợt lương
            /// </summary>	
            [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.number, numeric_precision_option = 1, numeric_scale_option = 0)]
            public Nullable<decimal> dotluong
            { get; set; }


            /// <summary>
            /// Kiêm nhiệm
            /// </summary>	
            [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.number, numeric_precision_option = 14, numeric_scale_option = 6)]
            public Nullable<decimal> kiemnhiem
            { get; set; }


            /// <summary>
            /// Tiền kiêm nhiệm
            /// </summary>	
            [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.number, numeric_precision_option = 14, numeric_scale_option = 0)]
            public Nullable<decimal> tienkiemnhiem
            { get; set; }


            /// <summary>
            /// Tiền ABC
            /// </summary>	
            [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.number, numeric_precision_option = 14, numeric_scale_option = 0)]
            public Nullable<decimal> tienabc
            { get; set; }


            /// <summary>
            /// Khu vực
            /// </summary>	
            [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.number, numeric_precision_option = 14, numeric_scale_option = 6)]
            public Nullable<decimal> khuvuc
            { get; set; }


            /// <summary>
            /// Tiền khu vực
            /// </summary>	
            [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.number, numeric_precision_option = 14, numeric_scale_option = 0)]
            public Nullable<decimal> tienkhuvuc
            { get; set; }


            /// <summary>
            /// Phụ cấp khác (không tính)
            /// </summary>	
            [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.number, numeric_precision_option = 14, numeric_scale_option = 0)]
            public Nullable<decimal> phucapkhac
            { get; set; }


            /// <summary>
            /// Tiền phụ cấp công vụ
            /// </summary>	
            [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.number, numeric_precision_option = 14, numeric_scale_option = 0)]
            public Nullable<decimal> tienpccongvu
            { get; set; }


            /// <summary>
            /// Phụ cấp công vụ
            /// </summary>	
            [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.number, numeric_precision_option = 14, numeric_scale_option = 6)]
            public Nullable<decimal> pccongvu
            { get; set; }
        #endregion
     

    }
}
