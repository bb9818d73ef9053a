/*
 * Defines a goods row in the danhmuc schema, keyed by a 3-character id. Declared foreign keys link
 * it to donvitinh through iddvt and to nhomhang through idnhom, and it carries an optional price
 * and binary image. Its status text vHieuluc is read and written through the typed hieuluc
 * property, and hoadonct.idhanghoa points back at this id.
 */
using System;
using PELBETOR.Common;

namespace PELBETOR.Entity.Saleman.Danhmuc
{
    /// <summary>
    /// Danh mục hàng hóa
    /// </summary>
    [PELBETOR.Common.PELBETORAttributeOfClass(SchemaName = "danhmuc")]
    public class hanghoa
    {
        /// <summary>
        /// Plain numeric field with no PELBETORAttribute, unlike the declared columns below.
        /// </summary>
        public long oid { get; set; }
        [PELBETOR.Common.PELBETORAttribute(IsEmpty = false, IsPrimaryKey = true,
        vdata_type = PELBETOR.Common.v_Data_type.v_string,
        character_maximum_length_option = 3, column_default = "", field_description = "Mã hàng")]
        public string id { get; set; }

        [PELBETOR.Common.PELBETORAttribute(IsEmpty = false,
        vdata_type = PELBETOR.Common.v_Data_type.v_string,
        character_maximum_length_option = 50, column_default = "", field_description = "Tên hàng hóa")]
        public string diengiai { get; set; }

        [PELBETOR.Common.PELBETORAttribute(IsEmpty = false, IsPrimaryKey = false,
        vdata_type = PELBETOR.Common.v_Data_type.v_string,
        character_maximum_length_option = 3, column_default = "", field_description = "Mã đơn vị tính", IsForeignKey = true,
        foreignkey_ondelete = false, foreignkey_onupdate = true, foreignkey_table = "danhmuc.donvitinh", foreignkey_column = "id"
        )]
        public string iddvt { get; set; }

        /// <summary>
        /// Nullable. Precision 15 and scale 2 allow up to 13 digits before the point and 2 after;
        /// for example, 1234.5 fits as 1234.50.
        /// </summary>
        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.v_decimal
      , numeric_precision_option = 15, numeric_scale_option = 2, column_default = 0, field_description = "Đơn giá")]
        public Decimal? dongia { get; set; }

        [PELBETOR.Common.PELBETORAttribute(IsEmpty = false, IsPrimaryKey = false,
        vdata_type = PELBETOR.Common.v_Data_type.v_string,
        character_maximum_length_option = 3, column_default = "", field_description = "Mã nhóm", IsForeignKey = true,
        foreignkey_ondelete = false, foreignkey_onupdate = true, foreignkey_table = "danhmuc.nhomhang", foreignkey_column = "id"
        )]
        public string idnhom { get; set; }

        [PELBETOR.Common.PELBETORAttribute(IsEmpty = true, vdata_type = PELBETOR.Common.v_Data_type.v_binary, field_description = "Hình ảnh bàn")]
        public byte[] imgage { get; set; }


        //Trang thai
        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.v_string,
                                   character_maximum_length_option = 20, field_description = "Trạng thái hiệu lực")]
        public string vHieuluc { get; set; } 

        /// <summary>
        /// Unlike the sibling catalog classes, vHieuluc has no initializer here, so a fresh
        /// instance holds null until hieuluc or vHieuluc is set. What reading hieuluc then yields
        /// rests on the catch below.
        /// </summary>
        public v_Hieuluc hieuluc
        {
            set
            {
                vHieuluc = value.ToString();
            }
            get
            {
                try
                {
                    return vHieuluc.ToEnum<v_Hieuluc>();
                }
                catch
                {
                    // Fallback when the conversion throws; the stored text is not changed.
                    return v_Hieuluc.Sudung;
                }
            }
        }
    }
}
