using PELBETOR.Common;
using System.Xml.Serialization;

namespace PELBETOR.Entity.HosBHXH.QD130
{
    /// <summary>
    /// Chi tiêu Dữ liệu giấy chứng nhận nghỉ việc hưởng BHXH | Mã chi tiêu: CHI_TIEU_DU_LIEU_GIAY_CHUNG_NHAN_NGHI_VIEC_HUONG_BAO_HIEM_XA_HOI
    /// </summary>
    [PELBETORAttributeOfClass(SchemaName = "xml130", TableName = "bang11")]
    [XmlRoot(ElementName = "CHI_TIEU_DU_LIEU_GIAY_CHUNG_NHAN_NGHI_VIEC_HUONG_BAO_HIEM_XA_HOI")]
    public class XML11
    {
        /// <summary>
        /// 1. Mã liên kết | Kiểu: xsd:string(38) | Bắt buộc: Có | Ghi chú: Mã liên kết giữa các bảng XML.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string MA_LK { get; set; } = string.Empty;
        /// <summary>
        /// 2. Số chứng từ | Kiểu: xsd:string(38) | Bắt buộc: Có | Ghi chú: Số chứng chỉ hành nghề của bác sỹ.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string SO_CT { get; set; } = string.Empty;
        /// <summary>
        /// 3. Số seri | Kiểu: xsd:string(38) | Bắt buộc: Có | Ghi chú: Số đợt của giấy chứng nhận nghỉ hưởng BHXH (thuộc trách nhiệm của cơ quan BHXH cung cấp)
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string SO_SERI { get; set; } = string.Empty;
        /// <summary>
        /// 4. Số KCB | Kiểu: xsd:string(38) | Bắt buộc: Có | Ghi chú: Số đợt KCB trong ngày.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string SO_KCB { get; set; } = string.Empty;
        /// <summary>
        /// 5. Đơn vị | Kiểu: xsd:string(38) | Bắt buộc: Có | Ghi chú: Mã cơ quan BHXH cung cấp giấy chứng nhận nghỉ hưởng BHXH.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string DON_VI { get; set; } = string.Empty;
        /// <summary>
        /// 6. Mã BHXH | Kiểu: xsd:string(38) | Bắt buộc: Có.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string MA_BHXH { get; set; } = string.Empty;
        /// <summary>
        /// 7. Mã thẻ BHYT | Kiểu: xsd:string(38) | Bắt buộc: Có.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string MA_THE_BHYT { get; set; } = string.Empty;
        /// <summary>
        /// 8. Chẩn đoán ra viện | Kiểu: xsd:string(38) | Bắt buộc: Có.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string CHAN_DOAN_RV { get; set; } = string.Empty;
        /// <summary>
        /// 9. Phương pháp điều trị | Kiểu: xsd:string(38) | Bắt buộc: Có.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string PP_DIEUTRI { get; set; } = string.Empty;
        /// <summary>
        /// 10. Mã chấm dứt thai | Kiểu: xsd:int(38) | Bắt buộc: Có | Ghi chú: Mã chấm dứt thai theo Bộ Y tế (Phụ lục 2D).
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string MA_DINH_CHI_THAI { get; set; } = string.Empty;
        /// <summary>
        /// 11. Nguyên nhân chấm dứt thai | Kiểu: xsd:int(38) | Bắt buộc: Có | Ghi chú: Nguyên nhân chấm dứt thai theo Bộ Y tế (Phụ lục 2D).
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string NGUYENNHAN_DINHCHI { get; set; } = string.Empty;
        /// <summary>
        /// 12. Tuổi thai | Kiểu: xsd:int(38) | Bắt buộc: Có | Ghi chú: Đơn vị: tháng.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string TUOI_THAI { get; set; } = string.Empty;
        /// <summary>
        /// 13. Số ngày nghỉ BHXH | Kiểu: xsd:int(38) | Bắt buộc: Có | Ghi chú: Số ngày Điều trị, điều dưỡng.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string SO_NGAY_NGHI { get; set; } = string.Empty;
        /// <summary>
        /// 14. Từ ngày | Kiểu: xsd:string | Bắt buộc: Có | Ghi chú: Từ ngày nghỉ hưởng BHXH (Điều trị, điều dưỡng): YYYYMMDD.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string TU_NGAY { get; set; } = string.Empty;
        /// <summary>
        /// 15. Đến ngày | Kiểu: xsd:string | Bắt buộc: Có | Ghi chú: Đến ngày ngày nghỉ hưởng BHXH (Điều trị, điều dưỡng): YYYYMMDD.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string DEN_NGAY { get; set; } = string.Empty;
        /// <summary>
        /// 16. Họ tên cha | Kiểu: xsd:string | Bắt buộc: Có | Ghi chú: Lao động nữ sinh con.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string HO_TEN_CHA { get; set; } = string.Empty;
        /// <summary>
        /// 17. Họ tên mẹ | Kiểu: xsd:string | Bắt buộc: Có | Ghi chú: Lao động nam gửi con.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string HO_TEN_ME { get; set; } = string.Empty;
        /// <summary>
        /// 18. Mã thanh toán dịch vụ | Kiểu: xsd:int(38) | Bắt buộc: Có.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string MA_TTDV { get; set; } = string.Empty;
        /// <summary>
        /// 19. Mã bác sỹ | Kiểu: xsd:string | Bắt buộc: Có.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string MA_BS { get; set; } = string.Empty;
        /// <summary>
        /// 20. Ngày chứng từ | Kiểu: xsd:string | Bắt buộc: Không.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string NGAY_CT { get; set; } = string.Empty;
        /// <summary>
        /// 21. Mã thẻ tạm | Kiểu: xsd:string | Bắt buộc: Không.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string MA_THE_TAM { get; set; } = string.Empty;
        /// <summary>
        /// 22. Mẫu số | Kiểu: xsd:string | Bắt buộc: Không.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string MAU_SO { get; set; } = string.Empty;
        /// <summary>
        /// 23. Dự phòng | Kiểu: xsd:string | Bắt buộc: Không.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string DU_PHONG { get; set; } = string.Empty;
        /// <summary>
        /// Local patient key for the sick-leave certificate. XmlIgnore keeps it out of the
        /// insurer's element, and the column attribute keeps it in bang11. It defaults to "", so it
        /// is never null on a new record.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        [XmlIgnore]
        public string mabn { get; set; } = "";
        /// <summary>
        /// Local visit key for the sick-leave certificate. It is stored with the row but skipped
        /// during XML serialization. Dropping XmlIgnore would emit an element that is not part of
        /// the reported field list.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        [XmlIgnore]
        public string makb { get; set; } = "";
    }
}
