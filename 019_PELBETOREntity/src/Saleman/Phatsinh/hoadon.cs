/*
 * Defines a header row in the phatsinh schema, keyed by the 20-character sohd. It is tied to a
 * position through idvitri and to an employee through manv, and holds nullable decimal totals and
 * a payment status stored as text. dsHoadonct carries hoadonct rows, each with its own sohd of the
 * same declared length.
 */
using System;
using System.Collections.Generic;
using PELBETOR.Common;

namespace PELBETOR.Entity.Saleman.Phatsinh
{
    [PELBETOR.Common.PELBETORAttributeOfClass(SchemaName = "phatsinh")]
    public class hoadon
    {
        public long oid { get; set; }
        [PELBETOR.Common.PELBETORAttribute(IsEmpty = false,IsPrimaryKey = true, vdata_type = PELBETOR.Common.v_Data_type.v_string,
         character_maximum_length_option = 20, column_default = "", field_description = "Số chứng từ")]
        public string sohd { get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.v_Date, field_description = "Ngày hóa đơn")]
        public DateTime? ngayhd { get; set; }

        [PELBETOR.Common.PELBETORAttribute(IsEmpty = false,vdata_type = PELBETOR.Common.v_Data_type.v_string,
         character_maximum_length_option = 3, column_default = "", field_description = "Mã vị trí", IsForeignKey = true,
         foreignkey_table = "danhmuc.vitri", foreignkey_column = "id", foreignkey_ondelete = false, foreignkey_onupdate = true
         )]
        public string idvitri { get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.v_string, IsEmpty = false,
           character_maximum_length_option = 3, field_description = "Mã nhân viên", IsForeignKey = true,
           foreignkey_table = "danhmuc.nhanvien", foreignkey_column = "manv", foreignkey_ondelete = false, foreignkey_onupdate = true)]
        public string manv { get; set; }

        /// <summary>
        /// Precision 15 and scale 2 allow up to 13 integer digits. Nothing here computes thanhtien
        /// from dsHoadonct, so it holds whatever value is assigned.
        /// </summary>
        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.v_decimal
    , numeric_precision_option = 15, numeric_scale_option = 2, column_default = 0, field_description = "Thành tiền")]
        public Decimal? thanhtien { get; set; }
        
        /// <summary>
        /// Precision 3 with scale 0 limits solanin to whole numbers up to 999.
        /// </summary>
        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.v_decimal
      , numeric_precision_option = 3, numeric_scale_option = 0, column_default = 0, field_description = "Số lần in")]
        public Decimal? solanin { get; set; }
        //Trang thai
        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.v_string,
                                   character_maximum_length_option = 20, field_description = "Trạng thái thanh toán phiếu")]
        public string vThanhtoan { get; set; }

        /// <summary>
        /// vThanhtoan has no initializer, so a new row starts with null text. The getter reports
        /// Lapmoi whenever the conversion throws, and the setter stores the member name, such as
        /// "Dathanhtoan" (11 characters, within the declared 20).
        /// </summary>
        public v_Thanhtoan thanhtoan
        {
            set
            {
                vThanhtoan = value.ToString();
            }
            get
            {
                try
                {
                    return vThanhtoan.ToEnum<v_Thanhtoan>();
                }
                catch
                {
                    return v_Thanhtoan.Lapmoi;
                }
            }
        }

        /// <summary>
        /// Carries no PELBETORAttribute and no initializer, so it is null until a caller assigns a
        /// list.
        /// </summary>
        public  List<hoadonct > dsHoadonct { get; set; }
    }
}
