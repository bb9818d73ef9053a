namespace PELBETOR.Entity.HosFees.Hddt.Viettel
{
    /// <summary>
    /// Cấu hình một trường bổ sung (metadata v2) gửi kèm hóa đơn Viettel: trường nào, lấy từ đâu.
    /// </summary>
    public class Metadatav2Option
    {
        public enum v_Metadatav2_OptionType
        {
            NGAYTHUCHIEN,
            NAMSINH,
            TUOI,
            STATIC_TEXT
        }

        public v_Metadatav2_OptionType Metadatav2OptionType { get; set; }
        public int CustomFieldId { get; set; }
        public string StaticText { get; set; }
        public bool isRequired { get; set; }
        public bool isSeller { get; set; }
        public string keyLabel { get; set; }
        public string keyTag { get; set; }
        public v_valueType valueType { get; set; }
        public v_hisfield v_Hisfield { get; set; }
        public string column_name_in_thuchi { get; set; }
    }
}
