using PELBETOR.Common;
using System.Xml.Serialization;

namespace PELBETOR.Entity.HosBHXH.QD130
{
    /// <summary>
    /// Chi tiêu giấy hẹn khám lại | Mã chi tiêu: CHI_TIEU_GIAYHEN_KHAMLAI
    /// </summary>
    [PELBETORAttributeOfClass(SchemaName = "xml130", TableName = "bang14")]
    [XmlRoot(ElementName = "CHI_TIEU_GIAYHEN_KHAMLAI")]
    public class XML14
    {
        /// <summary>
        /// 1. Mã liên kết | Kiểu: xsd:string(38) | Bắt buộc: Có | Ghi chú: Mã liên kết giữa các bảng XML.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string MA_LK { get; set; } = string.Empty;
        /// <summary>
        /// 2. Số giấy hẹn | Kiểu: xsd:string(38) | Bắt buộc: Có.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string SO_GIAYHEN_KL { get; set; } = string.Empty;
        /// <summary>
        /// 3. Mã cơ sở khám chữa bệnh | Kiểu: xsd:string(38) | Mã cơ sở khám chữa bệnh tạo giấy hẹn khám lại.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string MA_CSKCB { get; set; } = string.Empty;
        /// <summary>
        /// 4. Họ tên | Kiểu: xsd:string(38) | Bắt buộc: Có.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string HO_TEN { get; set; } = string.Empty;
        /// <summary>
        /// 5. Ngày sinh | Kiểu: xsd:string(38) | Bắt buộc: Có.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string NGAY_SINH { get; set; } = string.Empty;
        /// <summary>
        /// 6. Giới tính | Kiểu: xsd:string(38) | Bắt buộc: Có | Ghi chú: 
        /// 1: Nam
        /// 2: Nữ
        /// 3: Khác
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string GIOI_TINH { get; set; } = string.Empty;
        /// <summary>
        /// 7. Địa chỉ | Kiểu: xsd:string(38) | Bắt buộc: Có.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string DIA_CHI { get; set; } = string.Empty;
        /// <summary>
        /// 8. Mã thẻ BHYT | Kiểu: xsd:string(38) | Bắt buộc: Có.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string MA_THE_BHYT { get; set; } = string.Empty;
        /// <summary>
        /// 9. Giá trị thẻ đến | Kiểu: xsd:string(38) | Bắt buộc: Có | Định dạng: YYYYMMDD.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string GT_THE_DEN { get; set; } = string.Empty;
        /// <summary>
        /// 10. Ngày vào | Kiểu: xsd:string(38) | Bắt buộc: Có | Định dạng: YYYYMMDDhhmm.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string NGAY_VAO { get; set; } = string.Empty;
        /// <summary>
        /// 11. Ngày vào nội trú | Kiểu: xsd:string(38) | Bắt buộc: Có | Định dạng: YYYYMMDDhhmm.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string NGAY_VAO_NOI_TRU { get; set; } = string.Empty;
        /// <summary>
        /// 12. Ngày ra | Kiểu: xsd:string(38) | Bắt buộc: Có | Định dạng: YYYYMMDDHHmm.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string NGAY_RA { get; set; } = string.Empty;
        /// <summary>
        /// 13. Ngày hẹn khám lại | Kiểu: xsd:string(38) | Bắt buộc: Có | Định dạng: YYYYMMDD.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string NGAY_HEN_KL { get; set; } = string.Empty;
        /// <summary>
        /// 14. Chẩn đoán ra viện | Kiểu: xsd:string(38) | Bắt buộc: Có.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string CHAN_DOAN_RV { get; set; } = string.Empty;
        /// <summary>
        /// 15. Mã bệnh chính | Kiểu: xsd:string(38) | Bắt buộc: Có | Theo ICD-10.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string MA_BENH_CHINH { get; set; } = string.Empty;
        /// <summary>
        /// 16. Mã bệnh kèm theo | Kiểu: xsd:string(38) | Bắt buộc: Không.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string MA_BENH_KT { get; set; } = string.Empty;
        /// <summary>
        /// 17. Mã bệnh YHCT | Kiểu: xsd:string(38) | Bắt buộc: Không.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string MA_BENH_YHCT { get; set; } = string.Empty;
        /// <summary>
        /// 18. Mã đối tượng khám chữa bệnh | Kiểu: xsd:string(38) | Bắt buộc: Có.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string MA_DOITUONG_KCB { get; set; } = string.Empty;
        /// <summary>
        /// 19. Mã bác sĩ | Kiểu: xsd:string(38) | Bắt buộc: Không | Ghi chú: Bác sĩ khám lại lần đầu.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string MA_BAC_SI { get; set; } = string.Empty;
        /// <summary>
        /// 20. Mã TTDV | Kiểu: xsd:string(38) | Bắt buộc: Có | Ghi chú: Mã thanh toán dịch vụ (Phụ lục 6).
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string MA_TTDV { get; set; } = string.Empty;
        /// <summary>
        /// 21. Ngày giờ tạo giấy hẹn khám lại | Kiểu: xsd:string | Bắt buộc: Có | Định dạng: YYYYMMDDhhmm.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string NGAY_CT { get; set; } = string.Empty;
        /// <summary>
        /// 22. Dự phòng | Kiểu: xsd:string(38) | Bắt buộc: Không.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string DU_PHONG { get; set; } = string.Empty;
        /// <summary>
        /// Local patient key for the follow-up appointment slip. XmlIgnore keeps it out of
        /// CHI_TIEU_GIAYHEN_KHAMLAI, while the column attribute keeps it in the bang14 row. The ""
        /// default keeps it from being null.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        [XmlIgnore]
        public string mabn { get; set; } = "";
        /// <summary>
        /// Local visit key for the follow-up slip. It is stored like the reported columns but never
        /// serialized. Removing XmlIgnore would put a non-schema element into the insurer's XML.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        [XmlIgnore]
        public string makb { get; set; } = "";
    }

}
