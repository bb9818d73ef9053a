using System;
using PELBETOR.Common;

namespace PELBETOR.Entity.Hrm.v2
{
    /// <summary>
    /// PELBETOR.Entity.Hrm.v2.daotao
    /// </summary>
    [PELBETORAttributeOfClass(SchemaName = "hrm")]
    public class daotao
    {
        public daotao() { }
        /// <summary>
        /// 
        /// Bảng: daotao
        /// Mã đào tạo
        /// COLUMNNAME: madt
        /// DataType: varchar
        /// Khóa chính: False
        /// Cho phép NULL: True
        /// Độ dài: 20
        /// </summary>
        [PELBETORAttribute(
            vdata_type = v_Data_type.v_varchar,
            character_maximum_length_option = 20)]
        public String    madt { get; set; }
        /// <summary>
        /// 
        /// Bảng: daotao
        /// Đợt (Năm) đào tạo
        /// COLUMNNAME: nam
        /// DataType: decimal
        /// Khóa chính: False
        /// Cho phép NULL: True
        /// Độ dài: 4
        /// </summary>
        [PELBETORAttribute(
            vdata_type = v_Data_type.v_decimal,
            numeric_precision_option = 4,
            numeric_scale_option = 0)]
        public Decimal?   nam { get; set; }
        /// <summary>
        /// 
        /// Bảng: daotao
        /// Ngày bắt đầu đào tạo
        /// COLUMNNAME: ngaybd
        /// DataType: datetime
        /// Khóa chính: False
        /// Cho phép NULL: True
        /// </summary>
        [PELBETORAttribute(
            vdata_type = v_Data_type.v_datetime)]
        public DateTime? ngaybd { get; set; }
        /// <summary>
        /// 
        /// Bảng: daotao
        /// Ngày kết thúc đào tạo
        /// COLUMNNAME: ngaykt
        /// DataType: datetime
        /// Khóa chính: False
        /// Cho phép NULL: True
        /// </summary>
        [PELBETORAttribute(
            vdata_type = v_Data_type.v_datetime)]
        public DateTime? ngaykt { get; set; }
        /// <summary>
        /// 
        /// Bảng: daotao
        /// Kiểu đào tạo (Trong nước hay Ngoài nước)
        /// COLUMNNAME: nuocngoai
        /// DataType: decimal
        /// Khóa chính: False
        /// Cho phép NULL: True
        /// Độ dài: 1
        /// </summary>
        [PELBETORAttribute(
            vdata_type = v_Data_type.v_decimal,
            numeric_precision_option = 1,
            numeric_scale_option = 0)]
        public Decimal?   nuocngoai { get; set; }
        /// <summary>
        /// 
        /// Bảng: daotao
        /// Mã nội dung đào tạo
        /// COLUMNNAME: manoidung
        /// DataType: varchar
        /// Khóa chính: False
        /// Cho phép NULL: True
        /// Độ dài: 20
        /// </summary>
        [PELBETORAttribute(
            vdata_type = v_Data_type.v_varchar,
            character_maximum_length_option = 20)]
        public String    manoidung { get; set; }
        /// <summary>
        /// 
        /// Bảng: daotao
        /// Địa điểm đào tạo 
        /// COLUMNNAME: mack
        /// DataType: varchar
        /// Khóa chính: False
        /// Cho phép NULL: True
        /// Độ dài: 20
        /// </summary>
        [PELBETORAttribute(
            vdata_type = v_Data_type.v_varchar,
            character_maximum_length_option = 20)]
        public String    mack { get; set; }
        /// <summary>
        /// 
        /// Bảng: daotao
        /// Nội dung đào tạo
        /// COLUMNNAME: noidung
        /// DataType: varchar
        /// Khóa chính: False
        /// Cho phép NULL: True
        /// Độ dài: 255
        /// </summary>
        [PELBETORAttribute(
            vdata_type = v_Data_type.v_varchar,
            character_maximum_length_option = 255)]
        public String    noidung { get; set; }
        /// <summary>
        /// 
        /// Bảng: daotao
        /// Nơi đào tạo (Trường đào tạo)
        /// COLUMNNAME: noidaotao
        /// DataType: varchar
        /// Khóa chính: False
        /// Cho phép NULL: True
        /// Độ dài: 255
        /// </summary>
        [PELBETORAttribute(
            vdata_type = v_Data_type.v_varchar,
            character_maximum_length_option = 255)]
        public String    noidaotao { get; set; }
        /// <summary>
        /// 
        /// Bảng: daotao
        /// Mã hình thức đào tạo
        /// COLUMNNAME: maht
        /// DataType: varchar
        /// Khóa chính: False
        /// Cho phép NULL: True
        /// Độ dài: 20
        /// </summary>
        [PELBETORAttribute(
            vdata_type = v_Data_type.v_varchar,
            character_maximum_length_option = 20)]
        public String    maht { get; set; }
        /// <summary>
        /// 
        /// Bảng: daotao
        /// Kinh phí đã thanh toán
        /// COLUMNNAME: kinhphi
        /// DataType: decimal
        /// Khóa chính: False
        /// Cho phép NULL: True
        /// Độ dài: 14
        /// </summary>
        [PELBETORAttribute(
            vdata_type = v_Data_type.v_decimal,
            numeric_precision_option = 14,
            numeric_scale_option = 0)]
        public Decimal?   kinhphi { get; set; }
        /// <summary>
        /// 
        /// Bảng: daotao
        /// Mã cán bộ được đào tạo
        /// COLUMNNAME: mact
        /// DataType: varchar
        /// Khóa chính: False
        /// Cho phép NULL: True
        /// Độ dài: 20
        /// </summary>
        [PELBETORAttribute(
            vdata_type = v_Data_type.v_varchar,
            character_maximum_length_option = 20)]
        public String    mact { get; set; }
        /// <summary>
        /// 
        /// Bảng: daotao
        /// Mã đơn vị quản lý nhà nước
        /// COLUMNNAME: maql
        /// DataType: varchar
        /// Khóa chính: False
        /// Cho phép NULL: True
        /// Độ dài: 20
        /// </summary>
        [PELBETORAttribute(
            vdata_type = v_Data_type.v_varchar,
            character_maximum_length_option = 20)]
        public String    maql { get; set; }
        /// <summary>
        /// 
        /// Bảng: daotao
        /// Mã thời hạn đào tạo
        /// COLUMNNAME: matd
        /// DataType: varchar
        /// Khóa chính: False
        /// Cho phép NULL: True
        /// Độ dài: 20
        /// </summary>
        [PELBETORAttribute(
            vdata_type = v_Data_type.v_varchar,
            character_maximum_length_option = 20)]
        public String    matd { get; set; }
        /// <summary>
        /// 
        /// Bảng: daotao
        /// Mã trạng thái đào tạo
        /// COLUMNNAME: math
        /// DataType: varchar
        /// Khóa chính: False
        /// Cho phép NULL: True
        /// Độ dài: 20
        /// </summary>
        [PELBETORAttribute(
            vdata_type = v_Data_type.v_varchar,
            character_maximum_length_option = 20)]
        public String    math { get; set; }
        /// <summary>
        /// 
        /// Bảng: daotao
        /// id
        /// COLUMNNAME: id
        /// DataType: int
        /// Khóa chính: False
        /// Cho phép NULL: True
        /// Độ dài: 32
        /// </summary>
        [PELBETORAttribute(
            vdata_type = v_Data_type.v_decimal,
            numeric_precision_option = 32,
            numeric_scale_option = 0)]
        public Decimal?   id { get; set; }
        /// <summary>
        /// 
        /// Bảng: daotao
        /// Mã hệ đào tạo
        /// COLUMNNAME: mahe
        /// DataType: varchar
        /// Khóa chính: False
        /// Cho phép NULL: True
        /// Độ dài: 20
        /// </summary>
        [PELBETORAttribute(
            vdata_type = v_Data_type.v_varchar,
            character_maximum_length_option = 20)]
        public String    mahe { get; set; }
        /// <summary>
        /// 
        /// Bảng: daotao
        /// Ghi chú
        /// COLUMNNAME: trangthai
        /// DataType: nvarchar
        /// Khóa chính: False
        /// Cho phép NULL: True
        /// Độ dài: 20
        /// </summary>
        [PELBETORAttribute(
            vdata_type = v_Data_type.v_varchar,
            character_maximum_length_option = 20)]
        public String    trangthai { get; set; }
    }
}
