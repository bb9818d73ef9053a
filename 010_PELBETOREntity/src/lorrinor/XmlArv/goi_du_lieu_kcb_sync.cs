/*
 * Builds the goi_du_lieu_kcb package: the ma_cskcb and ten_cskcb header fields and three dates,
 * followed by a du_lieu_cap_nhat update part and a du_lieu_xoa deletion part. Both constructors
 * end in NewChildClass, which creates every section and list. Callers can therefore add items
 * straight into lists such as Du_lieu_cap_nhat.Ds_benh_an.Benh_an without null checks. Header
 * values use the same split of ignored properties and m_ mirrors as the entity classes.
 */
using Newtonsoft.Json;
using PELBETOR.Common;
using PELBETOR.Entity.Lorrinor.Other;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace PELBETOR.Entity.Lorrinor.XmlArv
{
    [XmlRoot(ElementName = "goi_du_lieu_kcb")]
    public class Goi_du_lieu_kcb_sync
    {
        /// <summary>
        /// Header values are set through the second constructor or directly, because deserializing
        /// into the m_ mirrors stores nothing.
        /// </summary>
        [XmlIgnore]
        public string Ma_cskcb { get; set; }
        [XmlElement(ElementName = "ma_cskcb")]
        public string m_Ma_cskcb { get { return Ma_cskcb.toVString(); } set { } }

        [XmlIgnore]
        public string Ten_cskcb { get; set; }
        [XmlElement(ElementName = "ten_cskcb")]
        public string m_Ten_cskcb { get { return Ten_cskcb.toVString(); } set { } }

        /// <summary>
        /// Tu_ngay, Den_ngay and Ngay are DateTime values, so any that are unset reach
        /// ClsRule.GetString as DateTime.MinValue.
        /// </summary>
        [XmlIgnore]
        public System.DateTime Tu_ngay { get; set; }
        [XmlElement(ElementName = "tu_ngay")]
        public string m_Tu_ngay { get { return ClsRule.GetString(Tu_ngay); } set { } }

        [XmlIgnore]
        public System.DateTime Den_ngay { get; set; }
        [XmlElement(ElementName = "den_ngay")]
        public string m_Den_ngay { get { return ClsRule.GetString(Den_ngay); } set { } }

        [XmlIgnore]
        public System.DateTime Ngay { get; set; }
        [XmlElement(ElementName = "ngay")]
        public string m_Ngay { get { return ClsRule.GetString(Ngay); } set { } }

        [XmlElement(ElementName = "du_lieu_cap_nhat")]
        public Du_lieu_cap_nhat Du_lieu_cap_nhat { get; set; }

        [XmlElement(ElementName = "du_lieu_xoa")]
        public Du_lieu_xoa Du_lieu_xoa { get; set; }

        /// <summary>
        /// XmlSerializer needs a parameterless constructor. This one leaves the header unset but
        /// still builds every section.
        /// </summary>
        public Goi_du_lieu_kcb_sync()
        {
            NewChildClass();
        }

        /// <summary>
        /// ngaylv becomes Ngay. These assignments do not depend on NewChildClass, which touches
        /// only the sections.
        /// </summary>
        public Goi_du_lieu_kcb_sync(string ma_cskcb, string ten_cskcb, System.DateTime tuNgay, System.DateTime denNgay,
            System.DateTime ngaylv)
        {
            Ma_cskcb = ma_cskcb;
            Ten_cskcb = ten_cskcb;
            Tu_ngay = tuNgay;
            Den_ngay = denNgay;
            Ngay = ngaylv;

            NewChildClass();
        }

        /// <summary>
        /// Replaces every section with a fresh object and an empty list, so a second call would
        /// discard anything already added. It is private and runs once per constructor.
        /// </summary>
        private void NewChildClass()
        {
            // Each non-null wrapper is written as an element even when its list is empty, so every
            // section appears in the XML.
            this.Du_lieu_cap_nhat = new Du_lieu_cap_nhat();
            this.Du_lieu_cap_nhat.Ds_benh_an = new Ds_benh_an();
            this.Du_lieu_cap_nhat.Ds_benh_an.Benh_an = new List<Benh_an>();
            this.Du_lieu_cap_nhat.Ds_benh_nhan = new Ds_benh_nhan();
            this.Du_lieu_cap_nhat.Ds_benh_nhan.Benh_nhan = new List<Benh_nhan>();
            this.Du_lieu_cap_nhat.Ds_dot_dieu_tri = new Ds_dot_dieu_tri();
            this.Du_lieu_cap_nhat.Ds_dot_dieu_tri.Dot_dieu_tri = new List<Dot_dieu_tri>();
            this.Du_lieu_cap_nhat.Ds_lan_kham = new Ds_lan_kham();
            this.Du_lieu_cap_nhat.Ds_lan_kham.Lan_kham = new List<Lan_kham>();
            this.Du_lieu_cap_nhat.Ds_tien_su_benh_gd = new Ds_tien_su_benh_gd();
            this.Du_lieu_cap_nhat.Ds_tien_su_benh_gd.Tien_su_benh_gd = new List<Tien_su_benh_gd>();
            this.Du_lieu_cap_nhat.Ds_xu_tri = new Ds_xu_tri();
            this.Du_lieu_cap_nhat.Ds_xu_tri.Xu_tri = new List<Xu_tri>();

            // Deletion lists start empty, and each string added becomes one key element under its
            // section.
            this.Du_lieu_xoa = new Du_lieu_xoa();
            this.Du_lieu_xoa.Ds_ma_ba_arv = new Ds_ma_ba_arv();
            this.Du_lieu_xoa.Ds_ma_ba_arv.Ma_ba_arv = new List<string>();
            this.Du_lieu_xoa.Ds_ma_bn = new Ds_ma_bn();
            this.Du_lieu_xoa.Ds_ma_bn.Ma_bn = new List<string>();
            this.Du_lieu_xoa.Ds_ma_dot_dieu_tri = new Ds_ma_dot_dieu_tri();
            this.Du_lieu_xoa.Ds_ma_dot_dieu_tri.Ma_dot_dieu_tri = new List<string>();
            this.Du_lieu_xoa.Ds_ma_lk = new Ds_ma_lk();
            this.Du_lieu_xoa.Ds_ma_lk.Ma_lk = new List<string>();
            this.Du_lieu_xoa.Ds_ma_tien_su_benh_gd = new Ds_ma_tien_su_benh_gd();
            this.Du_lieu_xoa.Ds_ma_tien_su_benh_gd.Id = new List<string>();
            this.Du_lieu_xoa.Ds_ma_xu_tri = new Ds_ma_xu_tri();
            this.Du_lieu_xoa.Ds_ma_xu_tri.Id = new List<string>();

            // Created here so callers can add to it without a null check, even though the list is
            // kept out of the XML.
            DSBenhNhan = new List<BenhNhan>();
        }

        [XmlIgnore]
        public List<PELBETOR.Entity.Lorrinor.Other.BenhNhan> DSBenhNhan { get; set; }
    }
}
