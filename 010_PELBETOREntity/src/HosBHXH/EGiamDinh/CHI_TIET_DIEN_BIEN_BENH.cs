/*
 * Holds one progress-note row for the detail XML. The ngaygio setter keeps the NGAY_YL text
 * element in step with a DateTime.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using PELBETOR.Common;

namespace PELBETOR.Entity.HosBHXH.EGiamDinh
{
    [XmlRoot(ElementName = "CHI_TIET_DIEN_BIEN_BENH")]
    public class CHI_TIET_DIEN_BIEN_BENH
    {
        [XmlElement(ElementName = "MA_LK")]
        public string MA_LK { get; set; } = "";
        /// <summary>
        /// STT starts at 1 rather than 0, so a single row needs no explicit numbering.
        /// </summary>
        [XmlElement(ElementName = "STT")]
        public decimal STT { get; set; } = 1;

        [XmlElement(ElementName = "DIEN_BIEN")]
        public string DIEN_BIEN { get; set; } = "";

        [XmlElement(ElementName = "HOI_CHAN")]
        public string HOI_CHAN { get; set; } = "";

        [XmlElement(ElementName = "PHAU_THUAT")]
        public string PHAU_THUAT { get; set; } = "";

        private DateTime fngaygio;
        [XmlElement(ElementName = "NGAY_YL")]
        public string NGAY_YL { get; set; } = "";

        /// <summary>
        /// Writing ngaygio formats NGAY_YL with the yyyyMMddHHmm pattern. Assigning NGAY_YL
        /// directly does not update ngaygio.
        /// </summary>
        public DateTime ngaygio
        {
            get => fngaygio;
            set
            {
                NGAY_YL = value.toStringChuan("yyyyMMddHHmm");
                fngaygio = value;
            }
        }

        public string iddienbien {get;set;}

        public string DIEN_BIEN_LS { get; set; } = "";
        /// <summary>
        /// GIAI_DOAN_BENH and NGUOI_THUC_HIEN have no initializer, so they stay null and are
        /// omitted from the XML until set.
        /// </summary>
        public string GIAI_DOAN_BENH { get; set; }

        public string NGUOI_THUC_HIEN { get; set; }
    }
}
