using PELBETOR.Common;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace PELBETOR.Entity.HosBHXH.QD130
{
    /// <summary>
    /// Chi tiêu Chi tiết điều trị bệnh lao | Mã chi tiêu: DSACH_CHITIET_DIEUTRI_BENHLAO/CHITIET_DIEUTRI_BENHLAO
    /// </summary>
    [PELBETORAttributeOfClass(SchemaName = "xml130", TableName = "bang15")]
    [XmlRoot(ElementName = "CHITIET_DIEUTRI_BENHLAO")]
    public class XML15
    {
        /// <summary>
        /// 1. Mã liên kết | Kiểu: xsd:string(38) | Bắt buộc: Có | Ghi chú: Mã liên kết giữa các bảng XML
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string MA_LK { get; set; } = string.Empty;
        /// <summary>
        ///  2. Số thứ tự | Kiểu: xsd:string(38) | Bắt buộc: Có | Ghi chú: Số hồ sơ bệnh án 
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string STT { get; set; } = string.Empty;
        /// <summary>
        /// 3. Mã bệnh nhân | Kiểu: xsd:string(38) | Bắt buộc: Có | Ghi chú: Mã bệnh nhân do cơ sở khám chữa bệnh quy định
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string MA_BN { get; set; } = string.Empty;
        /// <summary>
        /// 4. Họ và tên | Kiểu: xsd:string(38) | Bắt buộc: Có
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string HO_TEN { get; set; } = string.Empty;
        /// <summary>
        /// 5. Số căn cước | Kiểu: xsd:string(38) | Bắt buộc: Không | Ghi chú: Số căn cước của người bệnh
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string SO_CCCD { get; set; } = string.Empty;
        /// <summary>
        /// 6. Phân loại lao người bệnh | Kiểu: xsd:string(38) | Bắt buộc: Có | Ghi chú: 
        ///    1: Lao phổi,
        ///    2: Lao ngoài phổi,
        ///    3: Cả 2.        
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string PHANLOAI_LAO_VITRI { get; set; } = string.Empty;
        /// <summary>
        ///  7. Thể của bệnh | Kiểu: xsd:string(38) | Bắt buộc: Có |  
        ///    1: AFB (-)
        ///    2: AFB (+)
        ///    3: Khái sinh
        ///    4: Khái đàm    
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string PHANLOAI_LAO_TS { get; set; } = string.Empty;
        /// <summary>
        /// 8. Xét nghiệm bệnh đồng nhiễm HIV | Kiểu: xsd:string(38) | Bắt buộc: Có |  Ghi chú: 
        ///    1: Dương tính,
        ///    2: Âm tính,
        ///    3: Chưa xét nghiệm.    
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string PHANLOAI_LAO_HIV { get; set; } = string.Empty;
        /// <summary>
        /// 9. Phân loại bệnh lao kháng thuốc | Kiểu: xsd:string(38) | Bắt buộc: Có | Ghi chú: 
        ///  2: Mắc lao kháng thuốc.
        ///  1: Mắc lao không kháng thuốc.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string PHANLOAI_LAO_VK { get; set; } = string.Empty;
        /// <summary>
        /// 10. Kết quả xét nghiệm chẩn đoán bệnh lao kháng thuốc | Kiểu: xsd:string(38) | Bắt buộc: Có |  Ghi chú: 
        ///  1: Nhạy cảm,
        ///  2: Đa kháng,
        ///  3: Siêu kháng,
        ///  4: Cả 2.    
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string PHANLOAI_LAO_KT { get; set; } = string.Empty;
        /// <summary>
        /// 11. Loại điều trị | Kiểu: xsd:string(38) | Bắt buộc: Có | Ghi chú: 
        ///  0: Đăng ký lại
        ///  1: Điều trị lại (thất bại, vô cùng, bỏ trị)
        ///  2: Mới (chưa từng điều trị &lt;1 tháng)
        ///  3: Chuyển đến
        ///  4: Khác
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string LOAI_DTRI_LAO { get; set; } = string.Empty;
        /// <summary>
        /// 12. Ngày bắt đầu điều trị | Kiểu: xsd:string(38) | Bắt buộc: Có | Ghi chú: Ngày có giấy tờ chuyển điều trị (đối với trường hợp chuyển điều trị). Ngày xét nghiệm AFB (+) (đối với trường hợp đăng ký mới). | Định dạng ngày: YYYYMMDD 
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string NGAYBD_DTRI_LAO { get; set; } = string.Empty;
        /// <summary>
        /// 13. Phác đồ điều trị bệnh lao | Kiểu: xsd:string(38) | Bắt buộc: Có 
        /// 1: 2HRZE/4HR
        /// 2: 2HRZ/4HR
        /// 3: 2HRZE/4H
        /// 4: 2HRZE/6HE
        /// 5: 2HRZES/1HRZE/5HRE
        /// 6: 2HRZE/7HRE
        /// 7: 2HRZS/1HRZ/5HRE/3E
        /// 8: 2HRZES/1HRZE/2HRZ/5HR
        /// 9: Khác
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string PHACDO_DTRI_LAO { get; set; } = string.Empty;
        /// <summary>
        /// 14. Ngày kết thúc | Kiểu: xsd:string(38) | Bắt buộc: Không |  Định dạng ngày: YYYYMMDD
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string NGAYKT_DTRI_LAO { get; set; } = string.Empty;
        /// <summary>
        /// 15. Kết quả điều trị | Kiểu: xsd:string(38)
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string KET_QUA_DTRI_LAO { get; set; } = string.Empty;
        /// <summary>
        /// 16. MÃ CSKCB | Kiểu: xsd:string(38) | Bắt buộc: Có | 
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string MA_CSKCB { get; set; } = string.Empty;
        /// <summary>
        /// 17. Ngày khẳng định HIV | Kiểu: xsd:string(38) | Bắt buộc: Không |  Ghi chú: 
        /// Ngày xét nghiệm dương tính. 
        /// Định dạng ngày: YYYYMMDD 
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string NGAYKD_HIV { get; set; } = string.Empty;
        /// <summary>
        /// 18. Ngày bắt đầu điều trị ARV | Kiểu: xsd:string(38) | Bắt buộc: Không |  Định dạng ngày: YYYYMMDD 
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string BDDT_ARV { get; set; } = string.Empty;
        /// <summary>
        /// 19. Ngày bắt đầu điều trị dự phòng CTX | Kiểu: xsd:string(38) | Bắt buộc: Không | Ghi chú: 
        /// Ngày bắt đầu uống thuốc dự phòng CTX 
        /// Định dạng ngày: YYYYMMDD 
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string NGAY_BAT_DAU_DT_CTX { get; set; } = string.Empty;
        /// <summary>
        /// 20. DỰ PHÒNG | Kiểu: xsd:string(38) | Bắt buộc: Không
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string DU_PHONG { get; set; } = string.Empty;
        /// <summary>
        /// Local patient key. XmlIgnore keeps it out of the insurer's XML, but it keeps the same
        /// column attribute as the reported fields, so it is still mapped to the table row. The ""
        /// default means a new record never holds null here.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        [XmlIgnore]
        public string mabn { get; set; } = "";
        /// <summary>
        /// Local visit key, handled like mabn: it is skipped by XmlSerializer but still carries the
        /// column mapping. Renaming it or dropping XmlIgnore would add a local element to the
        /// insurer's XML.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        [XmlIgnore]
        public string makb { get; set; } = "";
    }

    /// <summary>
    /// Wrapper for a batch of XML15 records. Its element name must match the element name on
    /// CHI_TIEU_DIEUTRI_BENHLAO's property, so the nesting is the same whether this class is
    /// serialized on its own or inside its parent.
    /// </summary>
    [XmlRoot(ElementName = "DSACH_CHITIET_DIEUTRI_BENHLAO")]
    public class DSACH_CHITIET_DIEUTRI_BENHLAO
    {
        /// <summary>
        /// Creating the list here lets callers Add records without a null check. A new, unfilled
        /// wrapper then serializes as an empty element with no children.
        /// </summary>
        public DSACH_CHITIET_DIEUTRI_BENHLAO()
        {
            // If this is set to null, XmlSerializer writes no CHITIET_DIEUTRI_BENHLAO children,
            // and callers that enumerate the list will throw.
            LISTXML15 = new List<XML15>();
        }
        /// <summary>
        /// XmlElement on a List writes each record as a repeated CHITIET_DIEUTRI_BENHLAO child
        /// directly under this element, with no extra collection wrapper. The name overrides
        /// XML15's own XmlRoot name, and the two are the same string.
        /// </summary>
        [XmlElement(ElementName = "CHITIET_DIEUTRI_BENHLAO")]
        public List<XML15> LISTXML15 { get; set; }
    }

    /// <summary>
    /// Outermost element for tuberculosis treatment data. The hierarchy is
    /// CHI_TIEU_DIEUTRI_BENHLAO, then DSACH_CHITIET_DIEUTRI_BENHLAO, then one
    /// CHITIET_DIEUTRI_BENHLAO per record.
    /// </summary>
    [XmlRoot(ElementName = "CHI_TIEU_DIEUTRI_BENHLAO")]
    public class CHI_TIEU_DIEUTRI_BENHLAO
    {
        /// <summary>
        /// Creating the child here means a new root always contains the list element, even when it
        /// holds no records.
        /// </summary>
        public CHI_TIEU_DIEUTRI_BENHLAO()
        {
            // If this is replaced with null, the DSACH_CHITIET_DIEUTRI_BENHLAO element is left out
            // of the output entirely, rather than written as an empty list.
            DSACH_CHITIET_DIEUTRI_BENHLAO = new DSACH_CHITIET_DIEUTRI_BENHLAO();
        }
        /// <summary>
        /// Both the property and its type are named DSACH_CHITIET_DIEUTRI_BENHLAO. Inside this
        /// class that name refers to the property, so the nested type should be reached through its
        /// namespace where needed.
        /// </summary>
        [XmlElement(ElementName = "DSACH_CHITIET_DIEUTRI_BENHLAO")]
        public DSACH_CHITIET_DIEUTRI_BENHLAO DSACH_CHITIET_DIEUTRI_BENHLAO { get; set; }
    }
}
