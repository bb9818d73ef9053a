using System.Xml.Serialization;
using PELBETOR.Common;

namespace PELBETOR.Entity.Lorrinor.XmlArv
{
    /// <summary>
    /// One drug the patient bought outside, with its quantity, number of days and how to take it.
    /// </summary>
    [XmlRoot(ElementName = "thuoc_mua_ngoai")]
    public class Thuoc_mua_ngoai
    {
        /// <summary>
        /// Kept out of the XML; m_Id emits it through toVString under the id element.
        /// </summary>
        [XmlIgnore]
        public string Id { get; set; } //nullable(0,...) N Số nguyên Chuỗi ID hồ sơ (từ STT bệnh viện ghi trên hồ sơ điều trị)
        [XmlElement(ElementName = "id")]
        public string m_Id { get { return Id.toVString(); } set { } }//0.1 N1..15 Chuỗi ID hồ sơ (từ STT bệnh viện ghi trên hồ sơ điều trị), là một phần của mã gửi lên BHXH và là duy nhất trong tháng dữ liệu
       
        [XmlIgnore]
        public string Ma_lk { get; set; }
        [XmlElement(ElementName = "ma_lk")]
        public string m_Ma_lk { get { return Ma_lk.toVString(); } set { } }//0.2 N
       
        [XmlIgnore]
        public string Ten_thuoc { get; set; }
        [XmlElement(ElementName = "ten_thuoc")]
        public string m_Ten_thuoc { get { return Ten_thuoc.toVString(); } set { } } //0.3 A1..300 Tên theo danh mục của BYT ban hành tại thông tư số 19/2014/TT-BYT và quyết định số 3868/QĐ-BYT, trường hợp thuốc ngoài danh mục thì do bệnh viện tự quản lý và khai báo
        [XmlIgnore]
        public decimal So_luong { get; set; }
        [XmlElement(ElementName = "so_luong")]
        public decimal m_So_luong { get { return So_luong.toDecimal(); } set { } }//0.4 N Chuỗi Số lượng thuốc theo Bác sỹ chỉ định
       
        /// <summary>
        /// The number of days is a decimal, and it is written without any rounding or formatting.
        /// </summary>
        [XmlIgnore]
        public decimal So_ngay { get; set; }
        [XmlElement(ElementName = "so_ngay")]
        public decimal m_So_ngay { get { return So_ngay.toDecimal(); } set { } }//0.5 N Chuỗi Số ngày sử dụng theo bác sỹ chỉ định
       
        [XmlIgnore]
        public string Cach_dung { get; set; }
        [XmlElement(ElementName = "cach_dung")]
        public string m_Cach_dung { get { return Cach_dung.toVString(); } set { } }//0.6 N0..300	Cách dùng
        

        /// <summary>
        /// Not sent to the portal; it is only kept in memory alongside the record.
        /// </summary>
        [XmlIgnore]
        public decimal toamuangoai { get; set; }

        /// <summary>The insured share in percent, read from the same drug query as Thuoc; 100 means bought outside.</summary>
        [XmlIgnore]
        public decimal Tyle_tt { get; set; }
        [XmlIgnore]
        public decimal tyle_tt_bh => Tyle_tt;
    }
}
