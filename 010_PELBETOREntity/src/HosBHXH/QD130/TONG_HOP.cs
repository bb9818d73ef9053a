/*
 * Holds one summary record of a treatment episode in the QD130 layout. It is mapped to the XML
 * element TONG_HOP and, through PELBETORAttributeOfClass, to table bang1 in schema xml130. Every
 * property pairs a PELBETOR attribute tagging its data kind with an XmlElement naming its tag,
 * except makb and version, which XML ignores. Initializers give each property a non-null starting
 * value, so a record built with the parameterless constructor serializes with empty strings, zero
 * totals and a few fixed defaults. The second constructor fills a record from the EGiamDinh
 * TONG_HOP type by matching property names, and GIAMDINHHS.XML1 produces instances by
 * deserializing base64 file content.
 */
using PELBETOR.Common;
using System.Xml.Serialization;

namespace PELBETOR.Entity.HosBHXH.QD130
{
    /// <summary>
    /// SchemaName and TableName place this type for the PELBETOR mapping. XmlRoot only sets the
    /// element name used when a TONG_HOP is the document root, so the two namings are independent.
    /// </summary>
    [PELBETORAttributeOfClass(SchemaName = "xml130", TableName = "bang1")]
    [XmlRootAttribute(ElementName = "TONG_HOP")]
    public class TONG_HOP
    {
        /// <summary>
        /// The tag text in each XmlElement must match the incoming element name exactly, because
        /// XmlSerializer compares names case-sensitively. An element with different casing is
        /// ignored, and the property keeps its default.
        /// </summary>
        [PELBETOR(vdata_type = v_Data_type.Character)]
        [XmlElementAttribute(ElementName = "MA_LK")]
        public string MA_LK { get; set; } = "";

        /// <summary>
        /// STT starts at 1 rather than 0, so a record that never sets it still carries 1.
        /// </summary>
        [PELBETOR(vdata_type = v_Data_type.Character)]
        [XmlElement(ElementName = "STT")]
        public decimal STT { get; set; } = 1;

        [PELBETOR(vdata_type = v_Data_type.Character)]
        [XmlElement(ElementName = "MA_BN")]
        public string MA_BN { get; set; } = "";

        [PELBETOR(vdata_type = v_Data_type.Character)]
        [XmlElement(ElementName = "HO_TEN")]
        public string HO_TEN { get; set; } = "";

        [PELBETOR(vdata_type = v_Data_type.Character)]
        [XmlElement(ElementName = "SO_CCCD")]
        public string SO_CCCD { get; set; } = "";

        /// <summary>
        /// Dates such as NGAY_SINH are kept as text. This class applies no parsing or format check,
        /// so the format depends entirely on whoever fills the record.
        /// </summary>
        [PELBETOR(vdata_type = v_Data_type.Character)]
        [XmlElement(ElementName = "NGAY_SINH")]
        public string NGAY_SINH { get; set; } = "";

        /// <summary>
        /// GIOI_TINH is numeric with default 1, so an unset record does not come out as 0.
        /// </summary>
        [PELBETOR(vdata_type = v_Data_type.Numeric)]
        [XmlElement(ElementName = "GIOI_TINH")]
        public decimal GIOI_TINH { get; set; } = 1;

        [PELBETOR(vdata_type = v_Data_type.Character)]
        [XmlElement(ElementName = "MA_QUOCTICH")]
        public string MA_QUOCTICH { get; set; } = "";

        [PELBETOR(vdata_type = v_Data_type.Character)]
        [XmlElement(ElementName = "MA_DANTOC")]
        public string MA_DANTOC { get; set; } = "";

        [PELBETOR(vdata_type = v_Data_type.Character)]
        [XmlElement(ElementName = "MA_NGHE_NGHIEP")]
        public string MA_NGHE_NGHIEP { get; set; } = "";

        [PELBETOR(vdata_type = v_Data_type.Character)]
        [XmlElement(ElementName = "DIA_CHI")]
        public string DIA_CHI { get; set; } = "";

        [PELBETOR(vdata_type = v_Data_type.Character)]
        [XmlElement(ElementName = "MATINH_CU_TRU")]
        public string MATINH_CU_TRU { get; set; } = "";

        [PELBETOR(vdata_type = v_Data_type.Character)]
        [XmlElement(ElementName = "MAHUYEN_CU_TRU")]
        public string MAHUYEN_CU_TRU { get; set; } = "";

        [PELBETOR(vdata_type = v_Data_type.Character)]
        [XmlElement(ElementName = "MAXA_CU_TRU")]
        public string MAXA_CU_TRU { get; set; } = "";

        [PELBETOR(vdata_type = v_Data_type.Character)]
        [XmlElement(ElementName = "DIEN_THOAI")]
        public string DIEN_THOAI { get; set; } = "";

        [PELBETOR(vdata_type = v_Data_type.Character)]
        [XmlElement(ElementName = "MA_THE_BHYT")]
        public string MA_THE_BHYT { get; set; } = "";

        [PELBETOR(vdata_type = v_Data_type.Character)]
        [XmlElement(ElementName = "MA_DKBD")]
        public string MA_DKBD { get; set; } = "";


        /// <summary>
        /// The card validity bounds are strings, and nothing here checks that GT_THE_TU comes
        /// before GT_THE_DEN.
        /// </summary>
        [PELBETOR(vdata_type = v_Data_type.Character)]
        [XmlElement(ElementName = "GT_THE_TU")]
        public string GT_THE_TU { get; set; } = "";

        [PELBETOR(vdata_type = v_Data_type.Character)]
        [XmlElement(ElementName = "GT_THE_DEN")]
        public string GT_THE_DEN { get; set; } = "";

        [PELBETOR(vdata_type = v_Data_type.Character)]
        [XmlElement(ElementName = "NGAY_MIEN_CCT")]
        public string NGAY_MIEN_CCT { get; set; } = "";

        [PELBETOR(vdata_type = v_Data_type.Character)]
        [XmlElement(ElementName = "LY_DO_VV")]
        public string LY_DO_VV { get; set; } = "";

        [PELBETOR(vdata_type = v_Data_type.Character)]
        [XmlElement(ElementName = "LY_DO_VNT")]
        public string LY_DO_VNT { get; set; } = "";
        [PELBETOR(vdata_type = v_Data_type.Character)]
        [XmlElement(ElementName = "MA_LY_DO_VNT")]
        public string MA_LY_DO_VNT { get; set; } = "";

        [PELBETOR(vdata_type = v_Data_type.Character)]
        [XmlElement(ElementName = "CHAN_DOAN_VAO")]
        public string CHAN_DOAN_VAO { get; set; } = "";
        [PELBETOR(vdata_type = v_Data_type.Character)]
        [XmlElement(ElementName = "CHAN_DOAN_RV")]
        public string CHAN_DOAN_RV { get; set; } = "";
        [PELBETOR(vdata_type = v_Data_type.Character)]
        [XmlElement(ElementName = "MA_BENH_CHINH")]
        public string MA_BENH_CHINH { get; set; } = "";
        [PELBETOR(vdata_type = v_Data_type.Character)]
        [XmlElement(ElementName = "MA_BENH_KT")]
        public string MA_BENH_KT { get; set; } = "";
        [PELBETOR(vdata_type = v_Data_type.Character)]
        [XmlElement(ElementName = "MA_BENH_YHCT")]
        public string MA_BENH_YHCT { get; set; } = "";
        [PELBETOR(vdata_type = v_Data_type.Character)]
        [XmlElement(ElementName = "MA_PTTT_QT")]
        public string MA_PTTT_QT { get; set; } = "";
        [PELBETOR(vdata_type = v_Data_type.Character)]
        [XmlElement(ElementName = "MA_DOITUONG_KCB")]
        public string MA_DOITUONG_KCB { get; set; } = "";

        [PELBETOR(vdata_type = v_Data_type.Character)]
        [XmlElement(ElementName = "MA_NOI_DI")]
        public string MA_NOI_DI { get; set; } = "";

        [PELBETOR(vdata_type = v_Data_type.Character)]
        [XmlElement(ElementName = "MA_NOI_DEN")]
        public string MA_NOI_DEN { get; set; } = "";

        [PELBETOR(vdata_type = v_Data_type.Character)]
        [XmlElement(ElementName = "MA_TAI_NAN")]
        public string MA_TAI_NAN { get; set; } = "";

        /// <summary>
        /// RuleEGiamDinh.IsTraiTuyen_By_ThongTuyen_Tuyen3 accepts a NGAY_VAO string and converts it
        /// with toDecimalForce0 before a numeric comparison, so a value checked that way is read as
        /// a number, not as text.
        /// </summary>
        [PELBETOR(vdata_type = v_Data_type.Character)]
        [XmlElement(ElementName = "NGAY_VAO")]
        public string NGAY_VAO { get; set; } = "";
        [PELBETOR(vdata_type = v_Data_type.Character)]
        [XmlElement(ElementName = "NGAY_VAO_NOI_TRU")]
        public string NGAY_VAO_NOI_TRU { get; set; } = "";
        [PELBETOR(vdata_type = v_Data_type.Character)]
        [XmlElement(ElementName = "NGAY_RA")]
        public string NGAY_RA { get; set; } = "";

        [PELBETOR(vdata_type = v_Data_type.Character)]
        [XmlElement(ElementName = "GIAY_CHUYEN_TUYEN")]
        public string GIAY_CHUYEN_TUYEN { get; set; } = "";
        /// <summary>
        /// SO_NGAY_DTRI is a count stored as a string with default "0", so any arithmetic on it
        /// needs a conversion first.
        /// </summary>
        [PELBETOR(vdata_type = v_Data_type.Character)]
        [XmlElement(ElementName = "SO_NGAY_DTRI")]
        public string SO_NGAY_DTRI { get; set; } = "0";

        [PELBETOR(vdata_type = v_Data_type.Character)]
        [XmlElement(ElementName = "PP_DIEU_TRI")]
        public string PP_DIEU_TRI { get; set; } = "";

        /// <summary>
        /// KET_QUA_DTRI defaults to "1", not empty, so records that never set it still report that
        /// code.
        /// </summary>
        [PELBETOR(vdata_type = v_Data_type.Character)]
        [XmlElement(ElementName = "KET_QUA_DTRI")]
        public string KET_QUA_DTRI { get; set; } = "1";

        [PELBETOR(vdata_type = v_Data_type.Character)]
        [XmlElement(ElementName = "MA_LOAI_RV")]
        public string MA_LOAI_RV { get; set; } = "";

        [PELBETOR(vdata_type = v_Data_type.Character)]
        [XmlElement(ElementName = "GHI_CHU")]
        public string GHI_CHU { get; set; } = "";

        [PELBETOR(vdata_type = v_Data_type.Character)]
        [XmlElement(ElementName = "NGAY_TTOAN")]
        public string NGAY_TTOAN { get; set; } = "";
        /// <summary>
        /// The money totals use explicit backing fields initialized to 0. Their accessors add no
        /// logic, so they behave like auto-properties and can be assigned directly.
        /// </summary>
        decimal _T_THUOC = 0;
        [PELBETOR(vdata_type = v_Data_type.Numeric)]
        [XmlElement(ElementName = "T_THUOC")]
        public decimal T_THUOC { get => _T_THUOC; set => _T_THUOC = value; }

        decimal _T_VTYT = 0;
        [PELBETOR(vdata_type = v_Data_type.Numeric)]
        [XmlElement(ElementName = "T_VTYT")]
        public decimal T_VTYT { get => _T_VTYT; set => _T_VTYT = value; }

        decimal _T_TONGCHI_BV = 0;
        [PELBETOR(vdata_type = v_Data_type.Numeric)]
        [XmlElement(ElementName = "T_TONGCHI_BV")]
        public decimal T_TONGCHI_BV { get => _T_TONGCHI_BV; set => _T_TONGCHI_BV = value; }

        decimal _T_TONGCHI_BH = 0;
        [PELBETOR(vdata_type = v_Data_type.Numeric)]
        [XmlElement(ElementName = "T_TONGCHI_BH")]
        public decimal T_TONGCHI_BH { get => _T_TONGCHI_BH; set => _T_TONGCHI_BH = value; }

        decimal _T_BNTT = 0;
        [PELBETOR(vdata_type = v_Data_type.Numeric)]
        [XmlElement(ElementName = "T_BNTT")]
        public decimal T_BNTT { get => _T_BNTT; set => _T_BNTT = value; }

        decimal _T_BNCCT = 0;
        [PELBETOR(vdata_type = v_Data_type.Numeric)]
        [XmlElement(ElementName = "T_BNCCT")]
        public decimal T_BNCCT { get => _T_BNCCT; set => _T_BNCCT = value; }

        decimal _T_BHTT = 0;
        [PELBETOR(vdata_type = v_Data_type.Numeric)]
        [XmlElement(ElementName = "T_BHTT")]
        public decimal T_BHTT { get => _T_BHTT; set => _T_BHTT = value; }
        decimal _T_NGUONKHAC = 0;
        [PELBETOR(vdata_type = v_Data_type.Numeric)]
        [XmlElement(ElementName = "T_NGUONKHAC")]
        public decimal T_NGUONKHAC { get => _T_NGUONKHAC; set => _T_NGUONKHAC = value; }
        decimal _T_BHTT_GDV = 0;
        [PELBETOR(vdata_type = v_Data_type.Numeric)]
        [XmlElement(ElementName = "T_BHTT_GDV")]
        public decimal T_BHTT_GDV { get => _T_BHTT_GDV; set => _T_BHTT_GDV = value; }

        /// <summary>
        /// NAM_QT and THANG_QT are kept as strings, so comparing or sorting them by period needs a
        /// conversion, since text order differs from number order for unpadded values.
        /// </summary>
        [PELBETOR(vdata_type = v_Data_type.Character)]
        [XmlElement(ElementName = "NAM_QT")]
        public string NAM_QT { get; set; } = "";

        [PELBETOR(vdata_type = v_Data_type.Character)]
        [XmlElement(ElementName = "THANG_QT")]
        public string THANG_QT { get; set; } = "";

        [PELBETOR(vdata_type = v_Data_type.Character)]
        [XmlElement(ElementName = "MA_LOAI_KCB")]
        public string MA_LOAI_KCB { get; set; } = "";

        [PELBETOR(vdata_type = v_Data_type.Character)]
        [XmlElement(ElementName = "MA_KHOA")]
        public string MA_KHOA { get; set; } = "";

        [PELBETOR(vdata_type = v_Data_type.Character)]
        [XmlElement(ElementName = "MA_CSKCB")]
        public string MA_CSKCB { get; set; } = "";

        [PELBETOR(vdata_type = v_Data_type.Character)]
        [XmlElement(ElementName = "MA_KHUVUC")]
        public string MA_KHUVUC { get; set; } = "";

        [PELBETOR(vdata_type = v_Data_type.Character)]
        [XmlElement(ElementName = "CAN_NANG")]
        public string CAN_NANG { get; set; } = "";

        [PELBETOR(vdata_type = v_Data_type.Character)]
        [XmlElement(ElementName = "CAN_NANG_CON")]
        public string CAN_NANG_CON { get; set; } = "";

        [PELBETOR(vdata_type = v_Data_type.Character)]
        [XmlElement(ElementName = "NAM_NAM_LIEN_TUC")]
        public string NAM_NAM_LIEN_TUC { get; set; } = "";

        [PELBETOR(vdata_type = v_Data_type.Character)]
        [XmlElement(ElementName = "NGAY_TAI_KHAM")]
        public string NGAY_TAI_KHAM { get; set; } = "";

        [PELBETOR(vdata_type = v_Data_type.Character)]
        [XmlElement(ElementName = "MA_HSBA")]
        public string MA_HSBA { get; set; } = "";

        [PELBETOR(vdata_type = v_Data_type.Character)]
        [XmlElement(ElementName = "MA_TTDV")]
        public string MA_TTDV { get; set; } = "";

        [PELBETOR(vdata_type = v_Data_type.Character)]
        [XmlElement(ElementName = "DU_PHONG")]
        public string DU_PHONG { get; set; } = "";

        [PELBETOR(vdata_type = v_Data_type.Character)]
        [XmlElement(ElementName = "NHOM_MAU")]
        public string NHOM_MAU { get; set; } = "";
        /// <summary>
        /// makb and version are skipped by XmlSerializer in both directions. A deserialized record
        /// leaves them at "" and a serialized one omits them, while they still carry the PELBETOR
        /// tag like the other fields.
        /// </summary>
        [PELBETOR(vdata_type = v_Data_type.Character)]
        [XmlIgnore]
        public string makb { get; set; } = "";

        [PELBETOR(vdata_type = v_Data_type.Character)]
        [XmlIgnore]
        public string version { get; set; } = "";


        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to create instances, and
        /// GIAMDINHHS.XML1 also calls it for its empty fallback. The initializers above supply
        /// every starting value.
        /// </summary>
        public TONG_HOP()
        {

        }
        /// <summary>
        /// Copies a record from the EGiamDinh TONG_HOP type by name: for each property of this
        /// class, the same-named value on the source is read and written here. A null source leaves
        /// every initializer default untouched.
        /// </summary>
        public TONG_HOP(EGiamDinh.TONG_HOP xml4210)
        {
            if (xml4210.IsNotNull())
            {
                // The property list comes from this class, not from the source, so only names that
                // exist here are copied. What happens for a name the source lacks depends on
                // GetValueProperty.
                var props = this.ListProperty();
                props.ForEachIfNotNull(x =>
                {
                    var value = xml4210.GetValueProperty(x);
                    // The value arrives as whatever GetValueProperty returns and is written to the
                    // property x through ForceSetValuePropertyByDefaultValueTypeWhenNull rather
                    // than by direct assignment. Every property of this class is either string or
                    // decimal.
                    this.ForceSetValuePropertyByDefaultValueTypeWhenNull(x, value);
                });
            }
        }
    }
}
