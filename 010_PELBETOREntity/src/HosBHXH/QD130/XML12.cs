using PELBETOR.Common;
using System.Xml.Serialization;

namespace PELBETOR.Entity.HosBHXH.QD130
{
    /// <summary>
    /// Chi tiêu giấy mời giám định | Mã chi tiêu: XML12
    /// </summary>
    [PELBETORAttributeOfClass(SchemaName = "xml130", TableName = "bang12")]
    [XmlRoot(ElementName = "XML12")]
    public class XML12
    {
        /// <summary>
        /// 1. Người chủ trì hội chẩn | Kiểu: xsd:string(38) | Bắt buộc: Có | Ghi chú: Họ tên Trưởng Ban giám định giấy giới thiệu giám định.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string NGUOI_CHU_TRI { get; set; } = string.Empty;
        /// <summary>
        /// 2. Chức vụ chủ trì hội chẩn | Kiểu: xsd:string(38) | Bắt buộc: Có | Ghi chú: Chức vụ của Trưởng Ban giám định giấy giới thiệu giám định.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string CHUC_VU { get; set; } = string.Empty;
        /// <summary>
        /// 3. Ngày giờ mở hội chẩn | Kiểu: xsd:string | Bắt buộc: Có | Ghi chú: Thời gian bắt đầu mở hội chẩn tiếp nhận giấy giới thiệu giám định (yyyymmddHHmm).
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string NGAY_HOP { get; set; } = string.Empty;
        /// <summary>
        /// 4. Họ và tên | Kiểu: xsd:string | Bắt buộc: Có.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string HO_TEN { get; set; } = string.Empty;
        /// <summary>
        /// 5. Ngày sinh | Kiểu: xsd:string | Bắt buộc: Có | Ghi chú: YYYYMMDD.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string NGAY_SINH { get; set; } = string.Empty;
        /// <summary>
        /// 6. Số căn cước | Kiểu: xsd:string | Bắt buộc: Không.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string SO_CCCD { get; set; } = string.Empty;
        /// <summary>
        /// 7. Ngày cấp căn cước | Kiểu: xsd:string | Bắt buộc: Không | Ghi chú: YYYYMMDD.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string NGAY_CAP_CCCD { get; set; } = string.Empty;
        /// <summary>
        /// 8. Nơi cấp căn cước | Kiểu: xsd:string | Bắt buộc: Không | Ghi chú: Cục Cảnh sát QLHC về TTXH.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string NOI_CAP_CCCD { get; set; } = string.Empty;
        /// <summary>
        /// 9. Địa chỉ | Kiểu: xsd:string | Bắt buộc: Có.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string DIA_CHI { get; set; } = string.Empty;
        /// <summary>
        /// 10. Mã tỉnh cư trú | Kiểu: xsd:string | Bắt buộc: Có | Ghi chú: Mã tỉnh người bệnh cư trú.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string MATINH_CU_TRU { get; set; } = string.Empty;
        /// <summary>
        /// 11. Mã huyện cư trú | Kiểu: xsd:string | Bắt buộc: Có | Ghi chú: Mã huyện người bệnh cư trú.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string MAHUYEN_CU_TRU { get; set; } = string.Empty;
        /// <summary>
        /// 12. Mã xã cư trú | Kiểu: xsd:string | Bắt buộc: Có | Ghi chú: Mã xã người bệnh cư trú (Phụ lục 1B).
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string MAXA_CU_TRU { get; set; } = string.Empty;
        /// <summary>
        /// 13. Mã hồ sơ BHXH | Kiểu: xsd:string | Bắt buộc: Có | Ghi chú: Mã hồ sơ BHXH của người hành nghề.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string MA_BHXH { get; set; } = string.Empty;
        /// <summary>
        /// 14. Mã BHYT | Kiểu: xsd:string | Bắt buộc: Có.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string MA_THE_BHYT { get; set; } = string.Empty;
        /// <summary>
        /// 15. Nghề nghiệp | Kiểu: xsd:string | Bắt buộc: Có | Ghi chú: Mã nghề nghiệp của người bệnh (Phụ lục 2A).
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string NGHE_NGHIEP { get; set; } = string.Empty;
        /// <summary>
        /// 16. Điện thoại | Kiểu: xsd:string | Bắt buộc: Không.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string DIEN_THOAI { get; set; } = string.Empty;
        /// <summary>
        /// 17. Đối tượng khám chữa bệnh | Kiểu: xsd:string | Bắt buộc: Có | Ghi chú: Đối tượng khám chữa bệnh của người bệnh (Phụ lục 2A).
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string MA_DOI_TUONG { get; set; } = string.Empty;
        /// <summary>
        /// 18. Giám định tổng hợp | Kiểu: xsd:string(38) | Bắt buộc: Có | Ghi chú: Giấy mời giám định tổng hợp hoặc giám định chuyên ngành hoặc giám định bổ sung (Phụ lục 2A).
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string KHAM_GIAM_DINH { get; set; } = string.Empty;
        /// <summary>
        /// 19. Biên bản GĐ cũ | Kiểu: xsd:string | Bắt buộc: Có.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string SO_BIEN_BAN { get; set; } = string.Empty;
        /// <summary>
        /// 20. Tỷ lệ TTCT cũ | Kiểu: xsd:string | Bắt buộc: Có.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string TYLE_TTCT_CU { get; set; } = string.Empty;
        /// <summary>
        /// 21. Đang hưởng chế độ | Kiểu: xsd:string | Bắt buộc: Có | Ghi chú: Loại đang hưởng chế độ BHXH (Phụ lục 2D): Hưu, Mất sức, TNLĐ-BNN.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string DANG_HUONG_CHE_DO { get; set; } = string.Empty;
        /// <summary>
        /// 22. Ngày chứng từ | Kiểu: xsd:string | Bắt buộc: Không | Ghi chú: Ngày ghi trong chứng từ (YYYYMMDD).
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string NGAY_CHUNG_TU { get; set; } = string.Empty;
        /// <summary>
        /// 23. Số giấy giới thiệu | Kiểu: xsd:string | Bắt buộc: Không | Ghi chú: Số giấy giới thiệu (theo Mẫu C3/HD-130).
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string SO_GIAY_GIOI_THIEU { get; set; } = string.Empty;
        /// <summary>
        /// 24. Ngày đề nghị | Kiểu: xsd:string | Bắt buộc: Không | Ghi chú: Ngày đề nghị khám giám định (YYYYMMDD).
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string NGAY_DE_NGHI { get; set; } = string.Empty;
        /// <summary>
        /// 25. Mã đơn vị | Kiểu: xsd:string | Bắt buộc: Có | Ghi chú: Mã đơn vị người bệnh công tác.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string MA_DONVI { get; set; } = string.Empty;
        /// <summary>
        /// 26. Giới thiệu của | Kiểu: xsd:string | Bắt buộc: Có.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string GIOI_THIEU_CUA { get; set; } = string.Empty;
        /// <summary>
        /// 27. Kết quả khám | Kiểu: xsd:string | Bắt buộc: Có | Ghi chú: Tóm tắt kết quả khám bao gồm các chẩn đoán theo Mã ICD-10.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string KET_QUA_KHAM { get; set; } = string.Empty;
        /// <summary>
        /// 28. Số văn bản cơ sơ sở | Kiểu: xsd:string | Bắt buộc: Không | Ghi chú: Số văn bản mà cơ quan BHXH dùng khi Người bệnh khởi kiện.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string SO_VAN_BAN_CAN_CU { get; set; } = string.Empty;
        /// <summary>
        /// 29. Tỷ lệ TTCT mới | Kiểu: xsd:string | Bắt buộc: Có.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string TYLE_TTCT_MOI { get; set; } = string.Empty;
        /// <summary>
        /// 30. Tổng tỷ lệ TTCT | Kiểu: xsd:string | Bắt buộc: Có.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string TONG_TYLE_TTCT { get; set; } = string.Empty;
        /// <summary>
        /// 31. Dạng khuyết tật | Kiểu: xsd:string | Bắt buộc: Không | Ghi chú: Dạng khuyết tật (Phụ lục 2D).
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string DANG_KHUYETTAT { get; set; } = string.Empty;
        /// <summary>
        /// 32. Mức độ khuyết tật | Kiểu: xsd:string | Bắt buộc: Không | Ghi chú: Mức độ khuyết tật (Phụ lục 2D).
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string MUC_DO_KHUYETTAT { get; set; } = string.Empty;
        /// <summary>
        /// 33. Đề nghị | Kiểu: xsd:string | Bắt buộc: Có | Ghi chú: Đề nghị GĐYK thuộc phạm vi giám định (đề nghị đến cơ sở giám định số ...).
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string DE_NGHI { get; set; } = string.Empty;
        /// <summary>
        /// 34. Mã sở y tế | Kiểu: xsd:string | Bắt buộc: Có | Ghi chú: Mã cơ sở giám định xác định (Phụ lục 1A).
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string DUOC_XACDINH { get; set; } = string.Empty;
        /// <summary>
        /// 35. Dự phòng | Kiểu: xsd:string | Bắt buộc: Không.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string DU_PHONG { get; set; } = string.Empty;
        /// <summary>
        /// Local patient key for the assessment invitation. XmlIgnore keeps it out of the XML12
        /// element, while the column attribute keeps it in bang12. The "" default avoids null on
        /// new instances.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        [XmlIgnore]
        public string mabn { get; set; } = "";
        /// <summary>
        /// Local visit key for the assessment invitation. It is persisted but never serialized.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        [XmlIgnore]
        public string makb { get; set; } = "";
        /// <summary>
        /// The dossier's MA_LK, kept on the row (not in the XML12 file), by which SaveXML130 replaces
        /// the rows of every bang.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        [XmlIgnore]
        public string ma_lk { get; set; } = "";
    }

}
