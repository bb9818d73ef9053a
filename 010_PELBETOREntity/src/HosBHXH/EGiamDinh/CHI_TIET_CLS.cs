/*
 * Holds one paraclinical result line for the detail XML. Properties with an XmlElement name map to
 * the exported elements, and the other public read/write properties carry database columns, which
 * XmlSerializer writes under their own property names.
 */
using System;
using System.Xml.Serialization;
using PELBETOR.Common;

namespace PELBETOR.Entity.HosBHXH.EGiamDinh
{
    [XmlRoot(ElementName = "CHI_TIET_CLS")]
    public class CHI_TIET_CLS
    {
        [XmlElement(ElementName = "MA_LK")]
        public string MA_LK { get; set; } = "";
        [XmlElement(ElementName = "STT")]
        public decimal STT { get; set; }

        [XmlElement(ElementName = "MA_DICH_VU")]
        public string MA_DICH_VU { get; set; } = "";

        [XmlElement(ElementName = "MA_CHI_SO")]
        public string MA_CHI_SO { get; set; } = "";

        [XmlElement(ElementName = "TEN_CHI_SO")]
        public string TEN_CHI_SO { get; set; } = "";

        [XmlElement(ElementName = "GIA_TRI")]
        public string GIA_TRI { get; set; } = "";

        [XmlElement(ElementName = "MA_MAY")]
        public string MA_MAY { get; set; } = "";

        [XmlElement(ElementName = "MO_TA")]
        public string MO_TA { get; set; } = "";

        [XmlElement(ElementName = "KET_LUAN")]
        public string KET_LUAN { get; set; } = "";
        private DateTime fngayxn;
        [XmlElement(ElementName = "NGAY_KQ")]
        public string NGAY_KQ { get; set; } = "";

        /// <summary>
        /// Setting ngayxn also rewrites NGAY_KQ through toStringChuan with the yyyyMMddHHmm
        /// pattern, so the two stay in step. Setting NGAY_KQ directly leaves ngayxn unchanged, and
        /// ngayxn reads as DateTime.MinValue until it is assigned.
        /// </summary>
        public DateTime ngayxn
        {
            get => fngayxn;
            set
            {
                NGAY_KQ = value.toStringChuan("yyyyMMddHHmm");
                fngayxn = value;
            }
        }

        public string dmcls_macls { get; set; } = "";
        public string dmcls_dvt { get; set; } = "";

        public string dmcls_tencls { get; set; } = "";

        public string dmcls_macha { get; set; } = "";

        /// <summary>
        /// Unlike its neighbours, this property has no initializer and starts null, so
        /// XmlSerializer omits its element until a value is set.
        /// </summary>
        public string mamayonhis {get;set;}
        public string pg_manv { get; set; } = "";

        public string dmnhanvien_macc_hanhnghe_cv2348 { get; set; } = "";

        public string pg_ngayyl { get; set; } = "";
        public DateTime? pg_ngaykcb { get; set; }

        [XmlElement(ElementName = "DON_VI_DO")]
        public string DON_VI_DO { get; set; } = "";

        public string pg_nvthuchien { get; set; } = "";

        public string lorrinor { get; set; } = "";
    }
}
