/*
 * Describes one patient as a benh_nhan XML element for System.Xml.Serialization. Each value lives
 * in a plain property marked XmlIgnore. A paired m_ property writes it out, with a getter that
 * converts it using the PELBETOR.Common helpers, so the XML carries converted text while code
 * works with raw strings and DateTime values. The m_ setters discard their input, so the type only
 * serializes: reading XML back fills none of the XmlIgnore properties. The nested benh_an and
 * ds_lan_kham elements carry the patient's record and visit list, and this element appears
 * repeatedly inside Ds_benh_nhan.
 */
using System;
using System.Text;
using System.Xml.Serialization;
using PELBETOR.Common;

namespace PELBETOR.Entity.Lorrinor.XmlArv
{
    [XmlRoot(ElementName = "benh_nhan")]
    public class Benh_nhan
    {
        [XmlIgnore]
        public string Ma_bn { get; set; }
        /// <summary>
        /// The empty setter is there so XmlSerializer includes this getter, since it only writes
        /// read/write properties. Any value read from XML is dropped rather than stored in Ma_bn.
        /// </summary>
        [XmlElement(ElementName = "ma_bn")]
        public string m_Ma_bn { get => Ma_bn.toVString(); set { } }
        [XmlIgnore]
        public string Ho_ten { get; set; }
        [XmlElement(ElementName = "ho_ten")]
        public string m_Ho_ten { get => Ho_ten.toVString(); set { } }
        [XmlIgnore]
        public DateTime Ngay_sinh { get; set; }
        [XmlElement(ElementName = "ngay_sinh")]
        public string m_Ngay_sinh { get => Ngay_sinh.GetString(); set { } }
        /// <summary>
        /// There is no backing value behind this element. It is computed from Ngay_sinh with the
        /// format "yyyy" each time the object is written, so assigning Ngay_sinh changes both
        /// ngay_sinh and nam_sinh.
        /// </summary>
        [XmlElement(ElementName = "nam_sinh")]
        public string Nam_sinh { get => Ngay_sinh.toStringChuan("yyyy"); set { } }
        [XmlIgnore]
        public string Gioi_tinh { get; set; }
        [XmlElement(ElementName = "gioi_tinh")]
        public string m_Gioi_tinh { get => Gioi_tinh.toVString(); set { } }
        [XmlIgnore]
        public string Cmnd { get; set; }
        [XmlElement(ElementName = "cmnd")]
        public string m_Cmnd { get => Cmnd.toVString(); set { } }
        [XmlIgnore]
        public string Dia_chi { get; set; }
        [XmlElement(ElementName = "dia_chi")]
        public string m_Dia_chi { get => Dia_chi.toVString(); set { } }
        [XmlIgnore]
        public string Ma_tinh_thanh { get; set; }
        /// <summary>
        /// This is an alternative province code that, when filled, replaces Ma_tinh_thanh in the
        /// output.
        /// </summary>
        [XmlIgnore]
        public string Matinh546 { get; set; }
        [XmlElement(ElementName = "ma_tinh_thanh")]
        public string m_Ma_tinh_thanh { get => (Matinh546.IsNotEmpty()) ? Matinh546.toVString() : Ma_tinh_thanh.toVString(); set { } }
        [XmlIgnore]
        public string Ten_tinh_thanh { get; set; }
        [XmlIgnore]
        public string Tentinh546 { get; set; }
        [XmlElement(ElementName = "ten_tinh_thanh")]
        public string m_Ten_tinh_thanh { get => (Tentinh546.IsNotEmpty()) ? Tentinh546.toVString() : Ten_tinh_thanh.toVString(); set { } }
        [XmlIgnore]
        public string Ma_quan_huyen { get; set; }
        [XmlIgnore]
        public string Mahuyen546 { get; set; }
        [XmlElement(ElementName = "ma_quan_huyen")]
        public string m_Ma_quan_huyen { get => (Mahuyen546.IsNotEmpty()) ? Mahuyen546.toVString() : Ma_quan_huyen.toVString(); set { } }
        [XmlIgnore]
        public string Ten_quan_huyen { get; set; }
        [XmlIgnore]
        public string Tenhuyen546 { get; set; }
        [XmlElement(ElementName = "ten_quan_huyen")]
        public string m_Ten_quan_huyen { get => (Tenhuyen546.IsNotEmpty()) ? Tenhuyen546.toVString() : Ten_quan_huyen.toVString(); set { } }
        [XmlIgnore]
        public string Ma_phuong_xa { get; set; }
        [XmlIgnore]
        public string Maxa546 { get; set; }
        [XmlElement(ElementName = "ma_phuong_xa")]
        public string m_Ma_phuong_xa { get => (Maxa546.IsNotEmpty()) ? Maxa546.toVString() : Ma_phuong_xa.toVString(); set { } }
        [XmlIgnore]
        public string Ten_phuong_xa { get; set; }
        [XmlIgnore]
        public string Tenxa546 { get; set; }
        [XmlElement(ElementName = "ten_phuong_xa")]
        public string m_Ten_phuong_xa { get => (Tenxa546.IsNotEmpty()) ? Tenxa546.toVString() : Ten_phuong_xa.toVString(); set { } }
        [XmlIgnore]
        public string Dien_thoai { get; set; }
        [XmlElement(ElementName = "dien_thoai")]
        public string m_Dien_thoai { get => Dien_thoai.toVString(); set { } }
        [XmlIgnore]
        public string Ma_nghe_nghiep { get; set; }
        [XmlElement(ElementName = "ma_nghe_nghiep")]
        public string m_Ma_nghe_nghiep { get => Ma_nghe_nghiep.toVString(); set { } }
        [XmlIgnore]
        public string Ten_nghe_nghiep { get; set; }
        [XmlElement(ElementName = "ten_nghe_nghiep")]
        public string m_Ten_nghe_nghiep { get => Ten_nghe_nghiep.toVString(); set { } }
        [XmlIgnore]
        public string Noi_cong_tac { get; set; }
        [XmlElement(ElementName = "noi_cong_tac")]
        public string m_Noi_cong_tac { get => Noi_cong_tac.toVString(); set { } }
        [XmlIgnore]
        public string Dia_chi_noi_cong_tac { get; set; }
        [XmlElement(ElementName = "dia_chi_noi_cong_tac")]
        public string m_Dia_chi_noi_cong_tac { get => Dia_chi_noi_cong_tac.toVString(); set { } }
        [XmlIgnore]
        public string Ma_dan_toc { get; set; }
        [XmlElement(ElementName = "ma_dan_toc")]
        public string m_Ma_dan_toc { get => Ma_dan_toc.toVString(); set { } }
        [XmlIgnore]
        public string Ten_dan_toc { get; set; }
        [XmlElement(ElementName = "ten_dan_toc")]
        public string m_Ten_dan_toc { get => Ten_dan_toc.toVString(); set { } }
        [XmlIgnore]
        public string Ma_quoc_tich { get; set; }
        [XmlElement(ElementName = "ma_quoc_tich")]
        public string m_Ma_quoc_tich { get => Ma_quoc_tich.toVString(); set { } }
        [XmlIgnore]
        public string Ten_quoc_tich { get; set; }
        [XmlElement(ElementName = "ten_quoc_tich")]
        public string m_Ten_quoc_tich { get => Ten_quoc_tich.toVString(); set { } }

        /// <summary>
        /// Nested objects, unlike the scalar fields, are ordinary read/write properties, so they do
        /// fill during deserialization. A null value is simply left out of the XML.
        /// </summary>
        [XmlElement(ElementName = "benh_an")]
        public Benh_an Benh_an { get; set; }

        /// <summary>
        /// The patient's visits go here as a ds_lan_kham wrapper around repeated lan_kham elements.
        /// </summary>
        [XmlElement(ElementName = "ds_lan_kham")]
        public Ds_lan_kham Ds_lan_kham { get; set; }
    }
}
