/*
 * Holds one row of string fields serialized under the CHI_TIET_CLS XML root, and can be filled
 * from the EGiamDinh class of the same name by copying values property by property.
 */
using PELBETOR.Common;

namespace PELBETOR.Entity.HosBHXH.QD130
{
    [System.Xml.Serialization.XmlRoot(ElementName = "CHI_TIET_CLS")]
    public class CHI_TIET_CLS
    {
        /// <summary>
        /// Every property starts as an empty string rather than null, so fields the source never
        /// sets still serialize as empty values.
        /// </summary>
        public string MA_LK { set; get; } = "";
        public string STT { set; get; } = "";
        public string MA_DICH_VU { set; get; } = "";
        public string MA_CHI_SO { set; get; } = "";
        public string TEN_CHI_SO { set; get; } = "";
        public string GIA_TRI { set; get; } = "";
        public string DON_VI_DO { set; get; } = "";
        public string MO_TA { set; get; } = "";
        public string KET_LUAN { set; get; } = "";
        public string NGAY_KQ { set; get; } = "";
        public string MA_BS_DOC_KQ { set; get; } = "";

        public string DU_PHONG { set; get; } = "";

        public CHI_TIET_CLS()
        {

        }
        public CHI_TIET_CLS(Entity.HosBHXH.EGiamDinh.CHI_TIET_CLS xml44210)
        {
            // When this check fails, nothing is copied and all properties keep their empty-string
            // defaults.
            if (xml44210.IsNotNull())
            {
                var lstProp = O.ListProperty(this, false);
                lstProp.ForEachIfNotNull(x =>
                {
                    // Each property listed for this object is read from the source and written
                    // back onto this instance.
                    this.ForceSetValueProperty(x, xml44210.GetValueProperty(x));
                });
            }
        }
    }
}
