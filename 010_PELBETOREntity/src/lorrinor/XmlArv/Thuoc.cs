using System;
using System.Text;
using System.Xml.Serialization;
using PELBETOR.Common;

namespace PELBETOR.Entity.Lorrinor.XmlArv
{
    /// <summary>
    /// One prescribed drug line with its price and how the cost is split between insurance, the
    /// patient and other sources.
    /// </summary>
    [XmlRoot(ElementName = "thuoc")]
    public class Thuoc
    {
        /// <summary>
        /// Raw values sit in XmlIgnore properties, and a matching m_ property emits the formatted
        /// value under the portal's element name.
        /// </summary>
        [XmlIgnore]
        public string Id { get; set; } //nullable(0,...) N Số nguyên Chuỗi ID hồ sơ (từ STT bệnh viện ghi trên hồ sơ điều trị)
        [XmlElement(ElementName = "id")]
        public string m_Id { get { return Id.toVString(); } set { } }//0.1 N1..15 Chuỗi ID hồ sơ (từ STT bệnh viện ghi trên hồ sơ điều trị), là một phần của mã gửi lên BHXH và là duy nhất trong tháng dữ liệu


        [XmlIgnore]
        public string Ma_lk { get; set; }
        [XmlElement(ElementName = "ma_lk")]
        public string m_Ma_lk { get { return Ma_lk.toVString(); } set { } }

        [XmlIgnore]
        public string Ma_thuoc_bv { get; set; }
        [XmlElement(ElementName = "ma_thuoc_bv")]
        public string m_Ma_thuoc_bv { get { return Ma_thuoc_bv.toVString(); } set { } }//0.2 N1..20 Mã thuốc bệnh viện, là một phần của mã gửi lên BHXH. 
       
        [XmlIgnore]
        public string Ma_thuoc { get; set; }
        [XmlElement(ElementName = "ma_thuoc")]
        public string m_Ma_thuoc { get { return Ma_thuoc.toVString(); } set { } }//0.3 N Chuỗi	
        [XmlIgnore]
        public string Ma_nhom { get; set; }
        [XmlElement(ElementName = "ma_nhom")]
        public string m_Ma_nhom { get { return Ma_nhom.toVString(); } set { } } //0.4 N0..12 Mã nhóm thuốc, mặc định theo quy tắc gán đã xây dựng. Ví dụ: 1 - Kháng sinh
        [XmlIgnore]
        public string Ten_thuoc { get; set; }
        [XmlElement(ElementName = "ten_thuoc")]
        public string m_Ten_thuoc { get { return Ten_thuoc.toVString(); } set { } }//0.5 A1..300 Tên thuốc theo danh mục của BYT ban hành tại thông tư số 19/2014/TT-BYT và quyết định số 3868/QĐ-BYT.
       
        [XmlIgnore]
        public string Don_vi_tinh { get; set; }
        [XmlElement(ElementName = "don_vi_tinh")]
        public string m_Don_vi_tinh { get { return Don_vi_tinh.toVString(); } set { } }////0.6 A1..50 Đơn vị tính theo danh mục của BYT ban hành tại thông tư số 19/2014/TT-BYT
       
        [XmlIgnore]
        public string Ham_luong { get; set; }
        [XmlElement(ElementName = "ham_luong")]
        public string m_Ham_luong { get { return Ham_luong.toVString(); } set { } }//0.7 A1..300 Hàm lượng theo danh mục của BYT ban hành tại thông tư số 19/2014/TT-BYT và quyết định số 3868/QĐ-BYT
      
        [XmlIgnore]
        public string Duong_dung { get; set; }
        [XmlElement(ElementName = "duong_dung")]
        public string m_Duong_dung { get { return Duong_dung.toVString(); } set { } }//0.8 A1..500 Đường dùng theo danh mục của BYT ban hành tại thông tư số 19/2014/TT-BYT và quyết định số 3868/QĐ-BYT
       
        [XmlIgnore]
        public string Lieu_dung { get; set; }
        [XmlElement(ElementName = "lieu_dung")]
        public string m_Lieu_dung { get { return Lieu_dung.toVString(); } set { } }//0.9 A1..400 Liều dùng của thuốc theo chỉ định của bác sỹ
       
        [XmlIgnore]
        public string So_dang_ky { get; set; }
        [XmlElement(ElementName = "so_dang_ky")]
        public string m_So_dang_ky { get { return So_dang_ky.toVString(); } set { } } //0.10 A1..40	Số đăng ký theo danh mục của BYT ban hành tại thông tư số 19/2014/TT-BYT và quyết định số 3868/QĐ-BYT
       
        [XmlIgnore]
        public string Tt_thau { get; set; }
        [XmlElement(ElementName = "tt_thau")]
        public string m_Tt_thau { get { return Tt_thau.toVString(); } set { } } //0.11 A1..15	Số quyết định trúng thầu, để trống trong trường hợp chưa có số QĐ
       
        [XmlIgnore]
        public decimal Pham_vi { get; set; }
        /// <summary>
        /// Emitted with the "n0" format, so the value is rounded to a whole number and, in cultures
        /// that group digits, thousands separators are added. Unlike most wrappers, this setter
        /// parses the incoming string back into Pham_vi.
        /// </summary>
        [XmlElement(ElementName = "pham_vi")]
        public string m_Pham_vi { get { return Pham_vi.toDecimal().ToString("n0"); } set { Pham_vi = value.toDecimal(); } }//0.12 A1..1  Giá trị:  1 - Thuốc kê trong phạm vi được hưởng; 2 - Thuốc kê ngoài phạm vi được hưởng; 3 - Thuốc không có trong danh mục  BHYT
       
        [XmlIgnore]
        public decimal Tyle_tt { get; set; }
        [XmlElement(ElementName = "tyle_tt")]
        public decimal m_Tyle_tt { get { return Tyle_tt.toDecimal(); } set { } }//0.13 N0..3	Tỷ lệ tính theo phạm vi thanh toán của BHYT đối với từng thẻ (theo xml_01).VD:Thuốc trong phạm vi: =tyle_pttt_bh của Phụ lục 1.Thuốc ngoài ptttThuốc trong phạm vi: =tyle_pttt_bh của Phụ lục 1.Thuốc ngoài pttt và được kê ngoài danh mục: =tyle_pttt_bh của Phụ lục 2..

        [XmlIgnore]
        public decimal So_luong { get; set; }
        [XmlElement(ElementName = "so_luong")]
        public decimal m_So_luong { get { return So_luong.toDecimal(); } set { } }//0.14 N

        [XmlIgnore]
        public decimal Don_gia { get; set; }
        [XmlElement(ElementName = "don_gia")]
        public decimal m_Don_gia { get { return Don_gia.toDecimal(); } set { } }//0.15 N Đơn giá thuốc theo quy định tại Phụ lục 1, 2 ban hành theo quyết định số 3868/QĐ-BYT và các quyết định về giá thuốc hoặc giá của Bộ Y tế. 
        /// <summary>
        /// Computed, never stored. Tyle_tt is a percentage, which is why the product is scaled by
        /// 0.01. For example, a unit price of 12000, a quantity of 30 and a rate of 80 give 12000 *
        /// 30 * 80 * 0.01 = 288000. Decimal keeps every fractional digit, and no rounding happens
        /// here.
        /// </summary>
        [XmlElement(ElementName = "thanh_tien")]
        public decimal Thanh_tien { get { return Don_gia.toDecimal() * So_luong.toDecimal() * Tyle_tt.toDecimal() * 0.01M; } set { } }//0.16 N Số nguyên Thành tiền = don_gia*so_luong*tyle_tt (xml2)

        [XmlIgnore]
        public decimal Muc_huong { get; set; }
        [XmlElement(ElementName = "muc_huong")]
        public decimal m_Muc_huong { get { return Muc_huong.toDecimal(); } set { } }//0.17 N Mặc định 80%. Trường hợp thông tuyến trở về: theo quy định 
        [XmlIgnore]
        public decimal T_nguonkhac { get; set; }
        [XmlElement(ElementName = "t_nguonkhac")]
        public decimal m_T_nguonkhac { get { return T_nguonkhac.toDecimal(); } set { } } //0.18 N Số nguyên Số tiền từ nguồn khác (nếu có)
        [XmlIgnore]
        public decimal T_bntt { get; set; }
        [XmlElement(ElementName = "t_bntt")]
        public decimal m_T_bntt { get { return T_bntt.toDecimal(); } set { } } //0.19 N Số nguyên Số người bệnh phải trả trong đó đã bao gồm số tự chi trả trong định mức (nội trú, thanh toán ra viện)
        [XmlIgnore]
        public decimal T_bhtt { get; set; }
        [XmlElement(ElementName = "t_bhtt")]
        public decimal m_T_bhtt { get { return T_bhtt.toDecimal(); } set { } }//0.20 N Số nguyên - t_bhtt không chứa phần nguồn khác, bỏ qua bản cũ chỉ sai bên thu
        [XmlIgnore]
        public decimal T_bncct { get; set; }
        [XmlElement(ElementName = "t_bncct")]
        public decimal m_T_bncct { get { return T_bncct.toDecimal(); } set { } }//0.21 N Số nguyên Số người bệnh cùng chi trả: đồng chi trả, sử dụng DVKT vựợt trần, mua thuốc (nội trú, thanh toán ra viện)
        [XmlIgnore]
        public decimal T_ngoaids { get; set; }
        [XmlElement(ElementName = "t_ngoaids")]
        public decimal m_T_ngoaids { get { return T_ngoaids.toDecimal(); } set { } }//0.22 N Số nguyên Trường hợp thuốc ngoài DS BHYT, trả thì điền T_NGOAIDS = tong_chi
        [XmlIgnore]
        public string Nguon_thuoc { get; set; }
        [XmlElement(ElementName = "nguon_thuoc")]
        public string m_Nguon_thuoc { get { return Nguon_thuoc.toVString(); } set { } } //0.23 N0..100 Cấp phát/BHYT chi trả/NB tự trả
        [XmlIgnore]
        public string Ma_khoa { get; set; }
        [XmlElement(ElementName = "ma_khoa")]
        public string m_Ma_khoa { get { return Ma_khoa.toVString(); } set { } }//0.24 N0..15 Mã khoa (xml3)
        [XmlIgnore]
        public string Ma_bac_si { get; set; }
        [XmlElement(ElementName = "ma_bac_si")]
        public string m_Ma_bac_si { get { return Ma_bac_si.toVString(); } set { } }//0.25 N0..255	Mã bác sĩ (xml3)
        [XmlIgnore]
        public string Ten_bac_si { get; set; }
        [XmlElement(ElementName = "ten_bac_si")]
        public string m_Ten_bac_si { get { return Ten_bac_si.toVString(); } set { } }
        [XmlIgnore]
        public string Ma_benh { get; set; }
        [XmlElement(ElementName = "ma_benh")]
        public string m_Ma_benh { get { return Ma_benh.toVString(); } set { } } //0.27 N0..100 Ghi mã bệnh nhân khi đưuọc kê thuốc (xml3).	
        [XmlIgnore]
        public DateTime Ngay_yl { get; set; }
        [XmlElement(ElementName = "ngay_yl")]
        public string m_Ngay_yl { get { return ClsRule.GetString(Ngay_yl); } set { } }//0.28 N8 YYYYMMDD 
        [XmlIgnore]
        public decimal Ma_pttt { get; set; }
        /// <summary>
        /// Serialized as a whole number string with "n0", the same as Pham_vi, and the setter
        /// parses it back so it survives a round trip.
        /// </summary>
        [XmlElement(ElementName = "ma_pttt")]
        public string m_Ma_pttt { get { return Ma_pttt.toDecimal().ToString("n0"); } set { Ma_pttt = value.toDecimal(); } } //0.29 N Thuốc gây tê, thuốc gây mê sử dung kèm với các dịch vụ kỹ thuật trong Phụ lục 3 có ghi tỷ lệ thanh toán của PTTT thì khai mã quy định trong Phụ lục 3 khi gửi lên cổng BHXH
        /// <summary>
        /// Not sent to the portal; it is only kept in memory alongside the record.
        /// </summary>
        [XmlIgnore]
        public decimal toamuangoai { get; set; }
        /// <summary>
        /// Internal system key, kept out of the XML.
        /// </summary>
        [XmlIgnore]
        public long Oid { get; set; } //Số Sys id 

        /// <summary>The row number the duplicate drug rows are grouped by: the record id.</summary>
        [XmlIgnore]
        public string stt => Id;
        /// <summary>The usage date of an inpatient row, when the query gives one.</summary>
        [XmlIgnore]
        public string noitru_wherein { get; set; }
        /// <summary>The insured share in percent (Tyle_tt).</summary>
        [XmlIgnore]
        public decimal tyle_tt_bh => Tyle_tt;
        /// <summary>The usage date as text (an inpatient row sets it from noitru_wherein): Ngay_yl.</summary>
        [XmlIgnore]
        public string ngay_sd { get => Ngay_yl.toStringTimeChuan(); set => Ngay_yl = value.toDateTime(); }
    }
}
