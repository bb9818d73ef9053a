/*
 * Holds one row for a send call whose content is kept as text in Data. Rows are keyed by Namkt,
 * Thangkt, Mabn, Makb, Sohd, Ngayhd and Loailienthong. The fields come either from empty defaults
 * or from an InputsHis, which supplies every key value except the derived one, plus Loaixn and the
 * link type.
 */
using PELBETOR.Common;
using System;

namespace PELBETOR.Entity.DQG
{
    [PELBETORAttributeOfClass(SchemaName = "duocquocgia")]
    public class sendhoadongpp
    {
        #region pk & khóai ngoai
        [PELBETORAttribute(vdata_type = v_Data_type.nvarchar, IsPrimaryKey = true, character_maximum_length_option = 4, field_description = "Năm KT")]
        public string Namkt { get; set; } = "";
        [PELBETORAttribute(vdata_type = v_Data_type.nvarchar, IsPrimaryKey = true, character_maximum_length_option = 2, field_description = "Tháng KT")]
        public string Thangkt { get; set; } = "";
        [PELBETORAttribute(vdata_type = v_Data_type.nvarchar, IsPrimaryKey = true, character_maximum_length_option = 20, field_description = "Mã bệnh nhân")]
        public string Mabn { get; set; } = "";
        [PELBETORAttribute(vdata_type = v_Data_type.nvarchar, IsPrimaryKey = true, character_maximum_length_option = 20, field_description = "Mã khám bệnh")]
        public string Makb { get; set; } = "";
        [PELBETORAttribute(vdata_type = v_Data_type.nvarchar, IsPrimaryKey = true, character_maximum_length_option = 20, field_description = "Số hóa đơn")]
        public string Sohd { get; set; } = "";
        [PELBETORAttribute(vdata_type = v_Data_type.datetime, IsPrimaryKey = true, field_description = "Ngày hóa đơn")]
        public DateTime Ngayhd { get; set; }
        /// <summary>
        /// Starts as Donthuoc, and the parameterless constructor sets it again. Only the InputsHis
        /// constructor takes a different value.
        /// </summary>
        public v_Lienthong vLienthong { get; set; } = v_Lienthong.Donthuoc;
        [PELBETORAttribute(vdata_type = v_Data_type.nvarchar, IsPrimaryKey = true, character_maximum_length_option = 20, field_description = "Loại liên thông")]
        public string Loailienthong { get { return vLienthong.ToString(); } }
        [PELBETORAttribute(vdata_type = v_Data_type.nvarchar, character_maximum_length_option = 5, field_description = "Loại xuất nhập")]
        public string Loaixn { get; set; } = "";
        [PELBETORAttribute(vdata_type = v_Data_type.datetime, field_description = "Ngày liên thông")]
        public DateTime ngaysend { get; set; }
        #endregion
        [PELBETORAttribute(vdata_type = v_Data_type.ntext, field_description = "Dữ liệu")]
        public string Data { get; set; }
        /// <summary>
        /// Ngayhd is not assigned here, so it keeps default(DateTime), 0001-01-01, although it
        /// belongs to the key.
        /// </summary>
        public sendhoadongpp()
        {
            Namkt = "";
            Thangkt = "";
            Mabn = "";
            Makb = "";
            Sohd = "";
            Loaixn = "";
            vLienthong = v_Lienthong.Donthuoc;
        }

        public sendhoadongpp(InputsHis inputHis)
        {
            // Each string from inputHis is copied with null replaced by empty text. Ngayhd and
            // vLienthong are copied as they are. A null inputHis throws on its first access.
            Namkt = inputHis.Namkt ?? "";
            Thangkt = inputHis.Thangkt ?? "";
            Ngayhd = inputHis.Ngayhd;
            Mabn = inputHis.Mabn ?? "";
            Makb = inputHis.Makb ?? "";
            Sohd = inputHis.Sohd ?? "";
            Loaixn = inputHis.Loaixn ?? "";
            vLienthong = inputHis.vLienthong;
        }
    }
}
