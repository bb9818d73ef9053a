using PELBETOR.Common;
using System.Xml.Serialization;

namespace PELBETOR.Entity.HosBHXH.QD130
{
    /// <summary>
    /// Chi tiêu giấy chuyển tuyến | Mã chi tiêu: CHI_TIEU_GIAYCHUYENTUYEN
    /// </summary>
    [PELBETORAttributeOfClass(SchemaName = "xml130", TableName = "bang13")]
    [XmlRoot(ElementName = "CHI_TIEU_GIAYCHUYENTUYEN")]
    public class XML13
    {
        /// <summary>
        /// 1. Mã liên kết | Kiểu: xsd:string(38) | Bắt buộc: Có | Ghi chú: Mã liên kết giữa các bảng XML.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string MA_LK { get; set; } = string.Empty;
        /// <summary>
        /// 2. Số hồ sơ | Kiểu: xsd:string(38) | Bắt buộc: Có | Ghi chú: Số hồ sơ của cơ sở KCB tạo giấy chuyển tuyến.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string SO_HOSO { get; set; } = string.Empty;
        /// <summary>
        /// 3. Số chuyển tuyến | Kiểu: xsd:string(38) | Bắt buộc: Có | Ghi chú: Số chuyển tuyến do cơ sở KCB đi tạo.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string SO_CHUYENTUYEN { get; set; } = string.Empty;
        /// <summary>
        /// 4. Giấy chuyển tuyến | Kiểu: xsd:string(38) | Bắt buộc: Có | Ghi chú: Số giấy chuyển tuyến do đa văn phòng tạo (nếu có).
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string GIAY_CHUYEN_TUYEN { get; set; } = string.Empty;
        /// <summary>
        /// 5. Mã cơ sở khám chữa bệnh | Kiểu: xsd:string(38) | Bắt buộc: Có | Ghi chú: Mã cơ sở khám chữa bệnh tạo giấy chuyển tuyến.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string MA_CSKCB { get; set; } = string.Empty;
        /// <summary>
        /// 6. Mã nơi đi | Kiểu: xsd:string(38) | Bắt buộc: Có | Ghi chú: Mã cơ sở khám chữa bệnh đi trên cổng dữ liệu giám định (Phụ lục 2A).
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string MA_NOI_DI { get; set; } = string.Empty;
        /// <summary>
        /// 7. Mã nơi đến | Kiểu: xsd:string(38) | Bắt buộc: Có | Ghi chú: Mã cơ sở khám chữa bệnh đến trên cổng dữ liệu giám định (Phụ lục 2A).
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string MA_NOI_DEN { get; set; } = string.Empty;
        /// <summary>
        /// 8. Họ tên | Kiểu: xsd:string(38) | Bắt buộc: Có.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string HO_TEN { get; set; } = string.Empty;
        /// <summary>
        /// 9. Ngày sinh | Kiểu: xsd:string(38) | Bắt buộc: Có | Định dạng: YYYYMMDD.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string NGAY_SINH { get; set; } = string.Empty;
        /// <summary>
        /// 10. Mã quốc tịch | Kiểu: xsd:string(38) | Bắt buộc: Có.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string MA_QUOCTICH { get; set; } = string.Empty;
        /// <summary>
        /// 11. Mã dân tộc | Kiểu: xsd:string(38) | Bắt buộc: Có.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string MA_DANTOC { get; set; } = string.Empty;
        /// <summary>
        /// 12. Giới tính | Kiểu: xsd:int(38) | Bắt buộc: Có | Ghi chú: 0: Nữ, 1: Nam, 2: Chưa xác định ngày sinh, không có tháng sinh, năm 1900.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Numeric)]
        public decimal GIOI_TINH { get; set; }
        /// <summary>
        /// 13. Mã nghề nghiệp | Kiểu: xsd:string(38) | Bắt buộc: Có.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string MA_NGHE_NGHIEP { get; set; } = string.Empty;
        /// <summary>
        /// 14. Địa chỉ | Kiểu: xsd:string(38) | Bắt buộc: Có | Ghi chú: Địa chỉ của người bệnh.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string DIA_CHI { get; set; } = string.Empty;
        /// <summary>
        /// 15. Mã thẻ BHYT | Kiểu: xsd:string(38) | Bắt buộc: Có.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string MA_THE_BHYT { get; set; } = string.Empty;
        /// <summary>
        /// 16. Giá trị thẻ đến | Kiểu: xsd:string(38) | Bắt buộc: Có | Ghi chú: Giá trị thẻ BHYT đến của thẻ. | Định dạng: YYYYMMDD.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string GT_THE_DEN { get; set; } = string.Empty;
        /// <summary>
        /// 17. Ngày vào | Kiểu: xsd:string(38) | Bắt buộc: Có | Ghi chú: Ngày vào KHÁM bệnh, chữa bệnh | Định dạng: yyyymmddHHmm.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string NGAY_VAO { get; set; } = string.Empty;
        /// <summary>
        /// 18. Ngày vào nội trú | Kiểu: xsd:string(38) | Bắt buộc: Có | Ghi chú: Trường hợp đi khám ngoại trú, nội trú trùng ngày thì ghi ngày giao dịch điện tử được tạo tại Cổng tiếp nhận dữ liệu của BHXH Việt Nam | Định dạng: YYYYMMDDHHmm.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string NGAY_VAO_NOI_TRU { get; set; } = string.Empty;
        /// <summary>
        /// 19. Ngày ra | Kiểu: xsd:string(38) | Bắt buộc: Có | Ghi chú: Ngày ra khám chữa bệnh hoặc ngày chuyển đi của bệnh nhân nội trú hoặc ngày giao dịch điện tử được tạo tại Cổng tiếp nhận dữ liệu của BHXH Việt Nam | Định dạng: YYYYMMDDHHmm.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string NGAY_RA { get; set; } = string.Empty;
        /// <summary>
        /// 20. Dấu hiệu lâm sàng | Kiểu: xsd:string(38) | Bắt buộc: Không | Ghi chú: Diễn biến bệnh lý, quá trình bệnh lý và tóm tắt các xét nghiệm cận lâm sàng có giá trị trong chẩn đoán hiện tại.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string DAU_HIEU_LS { get; set; } = string.Empty;
        /// <summary>
        /// 21. Chẩn đoán ra viện | Kiểu: xsd:string(38) | Bắt buộc: Có | Ghi chú: Diễn biến bệnh lý, quá trình bệnh lý và tóm tắt các xét nghiệm cận lâm sàng có giá trị trong chẩn đoán hiện tại.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string CHAN_DOAN_RV { get; set; } = string.Empty;
        /// <summary>
        /// 22. Quá trình bệnh lý và tóm tắt quá trình điều trị | Kiểu: xsd:string(38) | Bắt buộc: Không | Ghi chú: Diễn biến bệnh lý, quá trình bệnh lý và tóm tắt các xét nghiệm cận lâm sàng có giá trị trong chẩn đoán hiện tại.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string QT_BENHLY { get; set; } = string.Empty;
        /// <summary>
        /// 23. Tóm tắt kết quả xét nghiệm | Kiểu: xsd:string(38) | Bắt buộc: Không | Ghi chú: Diễn biến bệnh lý, quá trình bệnh lý và tóm tắt các xét nghiệm cận lâm sàng có giá trị trong chẩn đoán hiện tại.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string TOMTAT_KQ { get; set; } = string.Empty;
        /// <summary>
        /// 24. Phương pháp điều trị | Kiểu: xsd:string(38) | Bắt buộc: Không | Ghi chú: Diễn biến bệnh lý, quá trình bệnh lý và tóm tắt các xét nghiệm cận lâm sàng có giá trị trong chẩn đoán hiện tại.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string PP_DIEUTRI { get; set; } = string.Empty;
        /// <summary>
        /// 25. Mã bệnh chính | Kiểu: xsd:string(38) | Bắt buộc: Có | Ghi chú: Mã bệnh chính theo Mã ICD.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string MA_BENH_CHINH { get; set; } = string.Empty;
        /// <summary>
        /// 26. Mã bệnh kèm theo | Kiểu: xsd:string(38) | Bắt buộc: Không | Ghi chú: Mã bệnh kèm theo theo Mã ICD.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string MA_BENH_KT { get; set; } = string.Empty;
        /// <summary>
        /// 27. Mã bệnh YHCT | Kiểu: xsd:string(38) | Bắt buộc: Không | Ghi chú: Mã bệnh khi Khám bệnh, chữa bệnh theo Y học cổ truyền.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string MA_BENH_YHCT { get; set; } = string.Empty;
        /// <summary>
        /// 28. Tên dịch vụ | Kiểu: xsd:string(38) | Bắt buộc: Có | Ghi chú: Tóm tắt các cận lâm sàng có giá trị trong chẩn đoán nếu có.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string TEN_DICH_VU { get; set; } = string.Empty;
        /// <summary>
        /// 29. Tên thuốc | Kiểu: xsd:string(38) | Bắt buộc: Không | Ghi chú: Tên thuốc và hàm lượng của thuốc.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string TEN_THUOC { get; set; } = string.Empty;
        /// <summary>
        /// 30. Phương pháp điều trị | Kiểu: xsd:string(38) | Bắt buộc: Không | Ghi chú: Dùng thuốc / Phẫu thuật / Thủ thuật.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string PP_DIEU_TRI { get; set; } = string.Empty;
        /// <summary>
        /// 31. Mã loại ra viện | Kiểu: xsd:string(38) | Bắt buộc: Có | Ghi chú: Mã phân loại theo Bộ y tế.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string MA_LOAI_RV { get; set; } = string.Empty;
        /// <summary>
        /// 32. Mã lý do chuyển tuyến | Kiểu: xsd:string(38) | Bắt buộc: Có | Ghi chú: Mã phân loại lý do chuyển tuyến theo Bộ Y tế.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string MA_LYDO_CT { get; set; } = string.Empty;
        /// <summary>
        /// 33. Hướng điều trị | Kiểu: xsd:string(38) | Bắt buộc: Có | Ghi chú: Hướng phù hợp (trên, đến, xuống).
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string HUONG_DIEU_TRI { get; set; } = string.Empty;
        /// <summary>
        /// 34. Phương tiện vận chuyển | Kiểu: xsd:string(38) | Bắt buộc: Có | Ghi chú: Phương tiện vận chuyển kèm mã seri xe.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string PHUONGTIEN_VC { get; set; } = string.Empty;
        /// <summary>
        /// 35. Họ tên người hành nghề | Kiểu: xsd:string(38) | Bắt buộc: Có | Ghi chú: Bác sĩ khuyên chuyển tuyến điều trị.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string HOTEN_NGUOI_HT { get; set; } = string.Empty;
        /// <summary>
        /// 36. Chức danh | Kiểu: xsd:string(38) | Bắt buộc: Có | Ghi chú: Chức danh của bác sỹ chuyển tuyến.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string CHUCDANH_NGUOI_HT { get; set; } = string.Empty;
        /// <summary>
        /// 37. Mã người hành nghề | Kiểu: xsd:string(38) | Bắt buộc: Không | Ghi chú: Mã người hành nghề của bác sỹ nếu có.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string MA_BAC_SI { get; set; } = string.Empty;
        /// <summary>
        /// 38. Mã thanh toán dịch vụ | Kiểu: xsd:int(38) | Bắt buộc: Có.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string MA_TTDV { get; set; } = string.Empty;
        /// <summary>
        /// 39. Dự phòng | Kiểu: xsd:string | Bắt buộc: Không.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string DU_PHONG { get; set; } = string.Empty;
        /// <summary>
        /// 40. Mã cơ sở KCB đi | Kiểu: xsd:string(38) | Bắt buộc: Có | Ghi chú: Mã cơ sở khám chữa bệnh tạo giấy chuyển tuyến đi.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string MA_CSKCB_DI { get; set; } = string.Empty;
        /// <summary>
        /// 41. Mã cơ sở KCB đến | Kiểu: xsd:string(38) | Bắt buộc: Có | Ghi chú: Mã cơ sở khám chữa bệnh thực hiện giấy chuyển tuyến đến.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string MA_CSKCB_DEN { get; set; } = string.Empty;
        /// <summary>
        /// 42. Tình trạng bệnh nhân chuyển tuyến | Kiểu: xsd:int(38) | Bắt buộc: Có | Ghi chú: 1: BN đang có cơn cấp cứu, 2: Ngưng tuần hoàn, hô hấp, huyết áp còn cao, 3: Ngoài hai tình trạng trên.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string TINH_TRANG_CT { get; set; } = string.Empty;
        /// <summary>
        /// Local patient key for the referral letter. It is excluded from CHI_TIEU_GIAYCHUYENTUYEN
        /// by XmlIgnore but still mapped to bang13 through the column attribute. It defaults to "",
        /// not null.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        [XmlIgnore]
        public string mabn { get; set; } = "";
        /// <summary>
        /// Local visit key for the referral letter. It is stored with the record but skipped by
        /// XmlSerializer, so the insurer sees only the numbered fields above.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        [XmlIgnore]
        public string makb { get; set; } = "";
    }

}
