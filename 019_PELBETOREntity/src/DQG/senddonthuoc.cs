/*
 * Holds one row for the senddonthuoc call, with its payload text kept in Data. A row is identified
 * by seven key fields: Namkt, Thangkt, Mabn, Makb, Sohd, Ngayhd and Loailienthong. A row is built
 * either empty or from an InputsHis, which supplies the key values, Loaixn and the link type.
 */
using PELBETOR.Common;
using System;

namespace PELBETOR.Entity.DQG
{
    /// <summary>
    /// ws.duocquocgia.senddonthuoc
    /// </summary>
    [PELBETORAttributeOfClass(SchemaName = "duocquocgia")]
    public class senddonthuoc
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
        /// Defaults to Donthuoc both here and in the parameterless constructor. The InputsHis
        /// constructor replaces it with the caller's value.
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
        /// Ngayhd is not set here and keeps default(DateTime), 0001-01-01, even though it is part
        /// of the key.
        /// </summary>
        public senddonthuoc()
        {
            Namkt = "";
            Thangkt = "";
            Mabn = "";
            Makb = "";
            Sohd = "";
            Loaixn = "";
            vLienthong = v_Lienthong.Donthuoc;
        }

        public senddonthuoc(InputsHis inputHis)
        {
            // Null strings from inputHis become empty strings, so these key fields are not left
            // null. A null inputHis throws on this line.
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
