/*
 * Defines the records of schema xml130, tables bang7, bang5, bang4 and bang3, as classes that
 * XmlSerializer and the project's PELBETOR attributes both read. XmlRoot and XmlElement set the
 * element names, PELBETORAttributeOfClass names the schema and table, and PELBETORAttribute tags
 * each property with a v_Data_type. The bang5, bang4 and bang3 records each have a constructor
 * that builds them from a same-named counterpart in the EGiamDinh namespace by walking a list of
 * property names and copying each value across. Three pairs of wrapper classes group those records
 * for serialization: an outer CHITIEU_* class holds a DSACH_* class, whose list holds the records.
 * Properties marked XmlIgnore stay out of the XML but keep their PELBETORAttribute.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using PELBETOR.Common;
using PELBETOR.Entity.HosBHXH.EGiamDinh;

namespace PELBETOR.Entity.HosBHXH.QD130
{
    /// <summary>
    /// Record for table bang7, serialized as CHI_TIET_DU_LIEU_GIAY_RA_VIEN when it is the root
    /// object. Every property is a string tagged chuoi, including the date-like ones such as
    /// NGAY_VAO and NGAY_RA, so their text passes through unparsed.
    /// </summary>
    [PELBETORAttributeOfClass(SchemaName = "xml130", TableName = "bang7")]
    [XmlRoot(ElementName = "CHI_TIEU_DU_LIEU_GIAY_RA_VIEN")]
    public class XML7
    {
        /// <summary>
        /// Each string property starts as an empty string. XmlSerializer leaves out a null string
        /// member but writes an empty element for "", so a fresh record produces one element for
        /// every field.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.chuoi)]
        public string MA_LK { get; set; } = "";
        [PELBETORAttribute(vdata_type = v_Data_type.chuoi)]
        public string SO_LUU_TRU { get; set; } = "";
        [PELBETORAttribute(vdata_type = v_Data_type.chuoi)]
        public string MA_YTE { get; set; } = "";
        [PELBETORAttribute(vdata_type = v_Data_type.chuoi)]
        public string MA_KHOA_RV { get; set; } = "";
        [PELBETORAttribute(vdata_type = v_Data_type.chuoi)]
        public string NGAY_VAO { get; set; } = "";
        [PELBETORAttribute(vdata_type = v_Data_type.chuoi)]
        public string NGAY_RA { get; set; } = "";
        [PELBETORAttribute(vdata_type = v_Data_type.chuoi)]
        public string MA_DINH_CHI_THAI { get; set; } = "";
        [PELBETORAttribute(vdata_type = v_Data_type.chuoi)]
        public string NGUYENNHAN_DINHCHI { get; set; } = "";
        [PELBETORAttribute(vdata_type = v_Data_type.chuoi)]
        public string THOIGIAN_DINHCHI { get; set; } = "";
        [PELBETORAttribute(vdata_type = v_Data_type.chuoi)]
        public string TUOI_THAI { get; set; } = "";
        [PELBETORAttribute(vdata_type = v_Data_type.chuoi)]
        public string CHAN_DOAN_RV { get; set; } = "";
        [PELBETORAttribute(vdata_type = v_Data_type.chuoi)]
        public string PP_DIEUTRI { get; set; } = "";
        [PELBETORAttribute(vdata_type = v_Data_type.chuoi)]
        public string GHI_CHU { get; set; } = "";
        [PELBETORAttribute(vdata_type = v_Data_type.chuoi)]
        public string MA_TTDV { get; set; } = "";
        [PELBETORAttribute(vdata_type = v_Data_type.chuoi)]
        public string MA_BS { get; set; } = "";
        [PELBETORAttribute(vdata_type = v_Data_type.chuoi)]
        public string TEN_BS { get; set; } = "";
        [PELBETORAttribute(vdata_type = v_Data_type.chuoi)]
        public string NGAY_CT { get; set; } = "";
        [PELBETORAttribute(vdata_type = v_Data_type.chuoi)]
        public string MA_CHA { get; set; } = "";
        [PELBETORAttribute(vdata_type = v_Data_type.chuoi)]
        public string MA_ME { get; set; } = "";
        [PELBETORAttribute(vdata_type = v_Data_type.chuoi)]
        public string MA_THE_TAM { get; set; } = "";
        [PELBETORAttribute(vdata_type = v_Data_type.chuoi)]
        public string HO_TEN_CHA { get; set; } = "";
        [PELBETORAttribute(vdata_type = v_Data_type.chuoi)]
        public string HO_TEN_ME { get; set; } = "";
        [PELBETORAttribute(vdata_type = v_Data_type.chuoi)]
        public string SO_NGAY_NGHI { get; set; } = "";
        [PELBETORAttribute(vdata_type = v_Data_type.chuoi)]
        public string NGOAITRU_TUNGAY { get; set; } = "";
        [PELBETORAttribute(vdata_type = v_Data_type.chuoi)]
        public string NGOAITRU_DENNGAY { get; set; } = "";
        [PELBETORAttribute(vdata_type = v_Data_type.chuoi)]
        public string DU_PHONG { get; set; } = "";
        /// <summary>
        /// XmlIgnore keeps mabn and makb out of the XML in both directions, so deserializing leaves
        /// them at "". They still carry the same PELBETORAttribute as the XML fields.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.chuoi)]
        [XmlIgnore]
        public string mabn { get; set; } = "";
        [PELBETORAttribute(vdata_type = v_Data_type.chuoi)]
        [XmlIgnore]
        public string makb { get; set; } = "";
    }

    /// <summary>
    /// Record for table bang5. Its class name matches the EGiamDinh type it can be built from, so
    /// this file qualifies that type as EGiamDinh.CHI_TIET_DIEN_BIEN_BENH. Inside this namespace,
    /// the bare name resolves to this class first.
    /// </summary>
    [PELBETORAttributeOfClass(SchemaName = "xml130", TableName = "bang5")]
    [XmlRoot(ElementName = "CHI_TIET_DIEN_BIEN_BENH")]
    public class CHI_TIET_DIEN_BIEN_BENH
    {
        [PELBETORAttribute(vdata_type = v_Data_type.chuoi)]
        public string MA_LK { get; set; } = "";
        [PELBETORAttribute(vdata_type = v_Data_type.chuoi)]
        public string STT { get; set; } = "";
        [PELBETORAttribute(vdata_type = v_Data_type.chuoi)]
        public string DIEN_BIEN_LS { get; set; } = "";
        [PELBETORAttribute(vdata_type = v_Data_type.chuoi)]
        public string GIAI_DOAN_BENH { get; set; } = "";
        [PELBETORAttribute(vdata_type = v_Data_type.chuoi)]
        public string HOI_CHAN { get; set; } = "";
        [PELBETORAttribute(vdata_type = v_Data_type.chuoi)]
        public string PHAU_THUAT { get; set; } = "";
        [PELBETORAttribute(vdata_type = v_Data_type.chuoi)]
        public string THOI_DIEM_DBLS { get; set; } = "";
        [PELBETORAttribute(vdata_type = v_Data_type.chuoi)]
        public string NGUOI_THUC_HIEN { get; set; } = "";
        [PELBETORAttribute(vdata_type = v_Data_type.chuoi)]
        public string DU_PHONG { get; set; } = "";

        /// <summary>
        /// Kept out of XML like the other lower-case fields; a deserialized record has "" here
        /// until code sets it.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.chuoi)]
        [XmlIgnore]
        public string mabn { get; set; } = "";

        [PELBETORAttribute(vdata_type = v_Data_type.chuoi)]
        [XmlIgnore]
        public string makb { get; set; } = "";

        /// <summary>
        /// XmlSerializer needs a parameterless constructor, and declaring the converting
        /// constructor below removes the implicit one, so this one has to be written out.
        /// </summary>
        public CHI_TIET_DIEN_BIEN_BENH() { }
        /// <summary>
        /// Builds this record from the matching EGiamDinh record by copying values that share a
        /// property name, so it depends on both classes using the same property names.
        /// </summary>
        public CHI_TIET_DIEN_BIEN_BENH(EGiamDinh.CHI_TIET_DIEN_BIEN_BENH xml54210)
        {
            // With a source that fails IsNotNull, nothing is copied and every property keeps its
            // initializer value of "".
            if (xml54210.IsNotNull())
            {
                // The names come from this object, not from the source, so this class's property
                // set decides which values are looked up. The false argument is passed through
                // unchanged.
                List<string> dsTen = this.ListProperty(false);
                // ForEachIfNotNull visits each name in dsTen. The same lambda pattern appears in
                // the XML4 and CHI_TIET_DVKT constructors.
                dsTen.ForEachIfNotNull(x =>
                {
                    // Reads the source's value under the current name. If dsTen holds
                    // DIEN_BIEN_LS, o is the source's DIEN_BIEN_LS value.
                    var o = xml54210.GetValueProperty(x);
                    // Writes o back under the same name, so the source's DIEN_BIEN_LS ends up in
                    // this record's DIEN_BIEN_LS. The helper receives both the name and the
                    // possibly-null value.
                    this.ForceSetValuePropertyByDefaultValueTypeWhenNull(x, o);
                });
            }
        }

    }

    /// <summary>
    /// Outer wrapper for a list of bang5 records. The constructor creates the inner DSACH object,
    /// so a new instance can take items without a null check.
    /// </summary>
    [XmlRoot(ElementName = "CHITIEU_CHITIET_DIENBIENLAMSANG")]
    public class CHITIEU_CHITIET_DIENBIENLAMSANG
    {
        public CHITIEU_CHITIET_DIENBIENLAMSANG()
        {
            this.DSACH_CHI_TIET_DIEN_BIEN_BENH = new DSACH_CHI_TIET_DIEN_BIEN_BENH();
        }

        /// <summary>
        /// Serializes the inner list holder as a single DSACH_CHI_TIET_DIEN_BIEN_BENH child
        /// element.
        /// </summary>
        [XmlElement(ElementName = "DSACH_CHI_TIET_DIEN_BIEN_BENH")]
        public DSACH_CHI_TIET_DIEN_BIEN_BENH DSACH_CHI_TIET_DIEN_BIEN_BENH { get; set; }
    }

    [XmlRoot(ElementName = "DSACH_CHI_TIET_DIEN_BIEN_BENH")]
    public class DSACH_CHI_TIET_DIEN_BIEN_BENH
    {
        /// <summary>
        /// Creates an empty list so callers can Add to CHI_TIET_DIEN_BIEN_BENH right after
        /// construction.
        /// </summary>
        public DSACH_CHI_TIET_DIEN_BIEN_BENH()
        {
            this.CHI_TIET_DIEN_BIEN_BENH = new List<CHI_TIET_DIEN_BIEN_BENH>();
        }

        /// <summary>
        /// XmlElement on a List writes each item as its own CHI_TIET_DIEN_BIEN_BENH element,
        /// directly inside DSACH_CHI_TIET_DIEN_BIEN_BENH with no extra array element. Two records
        /// give two sibling elements, and an empty list gives no child elements. The item class's
        /// own XmlRoot is not used here.
        /// </summary>
        [XmlElement(ElementName = "CHI_TIET_DIEN_BIEN_BENH")]
        public List<CHI_TIET_DIEN_BIEN_BENH> CHI_TIET_DIEN_BIEN_BENH { get; set; }
    }

    /// <summary>
    /// Record for table bang4, serialized as CHI_TIET_CLS. Its strings start as string.Empty, which
    /// is the same value as the "" used in the other classes.
    /// </summary>
    [PELBETORAttributeOfClass(SchemaName = "xml130", TableName = "bang4")]
    [XmlRoot(ElementName = "CHI_TIET_CLS")]
    public class XML4
    {
        [PELBETORAttribute(vdata_type = v_Data_type.chuoi)]
        public string MA_LK { get; set; } = string.Empty;
        [PELBETORAttribute(vdata_type = v_Data_type.chuoi)]
        public string MA_DICH_VU { get; set; } = string.Empty;
        [PELBETORAttribute(vdata_type = v_Data_type.chuoi)]
        public string MA_CHI_SO { get; set; } = string.Empty;
        [PELBETORAttribute(vdata_type = v_Data_type.chuoi)]
        public string TEN_CHI_SO { get; set; } = string.Empty;
        [PELBETORAttribute(vdata_type = v_Data_type.chuoi)]
        public string GIA_TRI { get; set; } = string.Empty;
        [PELBETORAttribute(vdata_type = v_Data_type.chuoi)]
        public string DON_VI_DO { get; set; } = string.Empty;
        [PELBETORAttribute(vdata_type = v_Data_type.chuoi)]
        public string MO_TA { get; set; } = string.Empty;
        [PELBETORAttribute(vdata_type = v_Data_type.chuoi)]
        public string KET_LUAN { get; set; } = string.Empty;

        [PELBETORAttribute(vdata_type = v_Data_type.chuoi)]
        public string NGAY_KQ { get; set; } = string.Empty;

        [PELBETORAttribute(vdata_type = v_Data_type.chuoi)]
        public string MA_BS_DOC_KQ { get; set; } = string.Empty;

        [PELBETORAttribute(vdata_type = v_Data_type.chuoi)]
        public string DU_PHONG { get; set; } = string.Empty;

        /// <summary>
        /// STT is an int tagged so_nguyen. It starts at 0 and always serializes as a number, unlike
        /// the string-only bang7 and bang5 records.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.so_nguyen)]
        public int STT { get; set; }

        /// <summary>
        /// mabn, makb and macls below are strings kept out of the XML; only the PELBETOR attributes
        /// still cover them.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.chuoi)]
        [XmlIgnore]
        public string mabn { get; set; } = "";

        [PELBETORAttribute(vdata_type = v_Data_type.chuoi)]
        [XmlIgnore]
        public string makb { get; set; } = "";
        [PELBETORAttribute(vdata_type = v_Data_type.chuoi)]
        [XmlIgnore]
        public string macls { get; set; } = "";
        /// <summary>
        /// ngaykcb is the only nullable property here. It starts null, is tagged ngay, and is never
        /// read from or written to XML because of XmlIgnore.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.ngay)]
        [XmlIgnore]
        public DateTime? ngaykcb { get; set; }
        /// <summary>
        /// Parameterless constructor kept for XmlSerializer, as in the bang5 record.
        /// </summary>
        public XML4() { }
        /// <summary>
        /// Same name-by-name copy as the bang5 constructor, reading from EGiamDinh.CHI_TIET_CLS.
        /// Here non-string properties such as STT and ngaykcb can appear among the names, so o need
        /// not be a string.
        /// </summary>
        public XML4(EGiamDinh.CHI_TIET_CLS xml44210)
        {
            if (xml44210.IsNotNull())
            {
                List<string> dsTen = this.ListProperty(false);
                dsTen.ForEachIfNotNull(x =>
                {
                    var o = xml44210.GetValueProperty(x);
                    this.ForceSetValuePropertyByDefaultValueTypeWhenNull(x, o);
                });
            }
        }
    }


    /// <summary>
    /// Outer wrapper for bang4 records, nesting DSACH_CHI_TIET_CLS the same way the bang5 wrapper
    /// nests its list.
    /// </summary>
    [XmlRoot(ElementName = "CHITIEU_CHITIET_DICHVUCANLAMSANG")]
    public class CHITIEU_CHITIET_DICHVUCANLAMSANG
    {
        public CHITIEU_CHITIET_DICHVUCANLAMSANG()
        {
            this.DSACH_CHI_TIET_CLS = new DSACH_CHI_TIET_CLS();
        }

        /// <summary>
        /// Serializes the list holder as one DSACH_CHI_TIET_CLS child element.
        /// </summary>
        [XmlElement(ElementName = "DSACH_CHI_TIET_CLS")]
        public DSACH_CHI_TIET_CLS DSACH_CHI_TIET_CLS { get; set; }
    }

    [XmlRoot(ElementName = "DSACH_CHI_TIET_CLS")]
    public class DSACH_CHI_TIET_CLS
    {
        /// <summary>
        /// Creates an empty list so items can be added right away.
        /// </summary>
        public DSACH_CHI_TIET_CLS()
        {
            this.CHI_TIET_CLS = new List<XML4>();
        }

        /// <summary>
        /// The list's item type is XML4, but XmlElement names each item element CHI_TIET_CLS, which
        /// matches XML4's own XmlRoot name. Each item is written as a repeated sibling with no
        /// array wrapper.
        /// </summary>
        [XmlElement(ElementName = "CHI_TIET_CLS")]
        public List<XML4> CHI_TIET_CLS { get; set; }
    }


    /// <summary>
    /// Record for table bang3, serialized as CHI_TIET_DVKT. Its numeric properties are decimal,
    /// except MUC_HUONG, which is a double. All of them start at 0, so they serialize as a number
    /// even when never set.
    /// </summary>
    [PELBETORAttributeOfClass(SchemaName = "xml130", TableName = "bang3")]
    [XmlRoot(ElementName = "CHI_TIET_DVKT")]
    public class CHI_TIET_DVKT
    {
        [PELBETORAttribute(vdata_type = v_Data_type.chuoi)]
        public string MA_LK { get; set; } = "";
        /// <summary>
        /// STT is decimal here but int in XML4, though both carry the so_nguyen tag; code that
        /// moves STT between the two records must convert the value.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.so_nguyen)]
        public decimal STT { get; set; } = 0;
        [PELBETORAttribute(vdata_type = v_Data_type.chuoi)]
        public string MA_DICH_VU { get; set; } = "";
        [PELBETORAttribute(vdata_type = v_Data_type.chuoi)]
        public string MA_PTTT_QT { get; set; } = "";
        [PELBETORAttribute(vdata_type = v_Data_type.chuoi)]
        public string MA_VAT_TU { get; set; } = "";
        [PELBETORAttribute(vdata_type = v_Data_type.chuoi)]
        public string MA_NHOM { get; set; } = "";
        [PELBETORAttribute(vdata_type = v_Data_type.chuoi)]
        public string GOI_VTYT { get; set; } = "";
        [PELBETORAttribute(vdata_type = v_Data_type.chuoi)]
        public string TEN_VAT_TU { get; set; } = "";
        [PELBETORAttribute(vdata_type = v_Data_type.chuoi)]
        public string TEN_DICH_VU { get; set; } = "";
        [PELBETORAttribute(vdata_type = v_Data_type.chuoi)]
        public string MA_XANG_DAU { get; set; } = "";
        [PELBETORAttribute(vdata_type = v_Data_type.chuoi)]
        public string DON_VI_TINH { get; set; } = "";
        [PELBETORAttribute(vdata_type = v_Data_type.so_nguyen)]
        public decimal PHAM_VI { get; set; } = 0;
        [PELBETORAttribute(vdata_type = v_Data_type.so_nguyen)]
        public decimal SO_LUONG { get; set; } = 0;
        [PELBETORAttribute(vdata_type = v_Data_type.so_nguyen)]
        public decimal DON_GIA_BV { get; set; } = 0;
        [PELBETORAttribute(vdata_type = v_Data_type.so_nguyen)]
        public decimal DON_GIA_BH { get; set; } = 0;
        [PELBETORAttribute(vdata_type = v_Data_type.chuoi)]
        public string TT_THAU { get; set; } = "";
        /// <summary>
        /// TYLE_TT_DV and TYLE_TT_BH are strings, not numbers, so their text passes through as
        /// given.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.chuoi)]
        public string TYLE_TT_DV { get; set; } = "";
        [PELBETORAttribute(vdata_type = v_Data_type.chuoi)]
        public string TYLE_TT_BH { get; set; } = "";
        [PELBETORAttribute(vdata_type = v_Data_type.so_nguyen)]
        public decimal THANH_TIEN_BV { get; set; } = 0;
        [PELBETORAttribute(vdata_type = v_Data_type.so_nguyen)]
        public decimal THANH_TIEN_BH { get; set; } = 0;
        [PELBETORAttribute(vdata_type = v_Data_type.chuoi)]
        public string T_TRANTT { get; set; } = "";
        /// <summary>
        /// MUC_HUONG is the one double in this class; every other numeric property is decimal.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.so_nguyen)]
        public double MUC_HUONG { get; set; } = 0;
        [PELBETORAttribute(vdata_type = v_Data_type.so_nguyen)]
        public decimal T_NGUONKHAC_NSNN { get; set; } = 0;
        [PELBETORAttribute(vdata_type = v_Data_type.so_nguyen)]
        public decimal T_NGUONKHAC_VTNN { get; set; } = 0;
        [PELBETORAttribute(vdata_type = v_Data_type.so_nguyen)]
        public decimal T_NGUONKHAC_VTTN { get; set; } = 0;
        [PELBETORAttribute(vdata_type = v_Data_type.so_nguyen)]
        public decimal T_NGUONKHAC_CL { get; set; } = 0;
        [PELBETORAttribute(vdata_type = v_Data_type.so_nguyen)]
        public decimal T_NGUONKHAC { get; set; } = 0;
        [PELBETORAttribute(vdata_type = v_Data_type.so_nguyen)]
        public decimal T_BNTT { get; set; } = 0;
        [PELBETORAttribute(vdata_type = v_Data_type.so_nguyen)]
        public decimal T_BNCCT { get; set; } = 0;
        [PELBETORAttribute(vdata_type = v_Data_type.so_nguyen)]
        public decimal T_BHTT { get; set; } = 0;
        [PELBETORAttribute(vdata_type = v_Data_type.chuoi)]
        public string MA_KHOA { get; set; } = "";
        [PELBETORAttribute(vdata_type = v_Data_type.chuoi)]
        public string MA_GIUONG { get; set; } = "";
        [PELBETORAttribute(vdata_type = v_Data_type.chuoi)]
        public string MA_BAC_SI { get; set; } = "";
        [PELBETORAttribute(vdata_type = v_Data_type.chuoi)]
        public string NGUOI_THUC_HIEN { get; set; } = "";
        [PELBETORAttribute(vdata_type = v_Data_type.chuoi)]
        public string MA_BENH { get; set; } = "";
        [PELBETORAttribute(vdata_type = v_Data_type.chuoi)]
        public string MA_BENH_YHCT { get; set; } = "";
        [PELBETORAttribute(vdata_type = v_Data_type.chuoi)]
        public string NGAY_YL { get; set; } = "";
        [PELBETORAttribute(vdata_type = v_Data_type.chuoi)]
        public string NGAY_TH_YL { get; set; } = "";
        [PELBETORAttribute(vdata_type = v_Data_type.chuoi)]
        public string NGAY_KQ { get; set; } = "";
        [PELBETORAttribute(vdata_type = v_Data_type.chuoi)]
        public string MA_PTTT { get; set; } = "";
        [PELBETORAttribute(vdata_type = v_Data_type.chuoi)]
        public string VET_THUONG_TP { get; set; } = "";
        [PELBETORAttribute(vdata_type = v_Data_type.chuoi)]
        public string PP_VO_CAM { get; set; } = "";
        [PELBETORAttribute(vdata_type = v_Data_type.chuoi)]
        public string VI_TRI_TH_DVKT { get; set; } = "";
        [PELBETORAttribute(vdata_type = v_Data_type.chuoi)]
        public string MA_MAY { get; set; } = "";
        [PELBETORAttribute(vdata_type = v_Data_type.chuoi)]
        public string MA_HIEU_SP { get; set; } = "";
        [PELBETORAttribute(vdata_type = v_Data_type.chuoi)]
        public string TAI_SU_DUNG { get; set; } = "";
        [PELBETORAttribute(vdata_type = v_Data_type.chuoi)]
        public string DU_PHONG { get; set; } = "";

        /// <summary>
        /// The lower-case properties from here to the end are kept out of the XML. mabn, makb,
        /// mahh, sohd and macls start as "", ngaykcb starts null and sdnguonkhac starts at 0.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.chuoi)]
        [XmlIgnore]
        public string mabn { get; set; } = "";

        [PELBETORAttribute(vdata_type = v_Data_type.chuoi)]
        [XmlIgnore]
        public string makb { get; set; } = "";
        [PELBETORAttribute(vdata_type = v_Data_type.chuoi)]
        [XmlIgnore]
        public string mahh { get; set; } = "";
        [PELBETORAttribute(vdata_type = v_Data_type.chuoi)]
        [XmlIgnore]
        public string sohd { get; set; } = "";
        [PELBETORAttribute(vdata_type = v_Data_type.chuoi)]
        [XmlIgnore]
        public string macls { get; set; } = "";
        /// <summary>
        /// Nullable date tagged ngay, as in XML4; null until code sets it.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.ngay)]
        [XmlIgnore]
        public DateTime? ngaykcb { get; set; }
        /// <summary>
        /// sdnguonkhac is a decimal tagged so_nguyen, like the T_NGUONKHAC_* amounts, but it is
        /// never serialized.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.so_nguyen)]
        [XmlIgnore]
        public decimal sdnguonkhac { get; set; } = 0;
        /// <summary>
        /// Parameterless constructor kept for XmlSerializer alongside the converting constructor.
        /// </summary>
        public CHI_TIET_DVKT() { }
        /// <summary>
        /// Copies from EGiamDinh.CHI_TIET_DVKT by property name in the same way as the other two
        /// converting constructors. A null source leaves the strings at "", the numbers at 0 and
        /// ngaykcb null.
        /// </summary>
        public CHI_TIET_DVKT (EGiamDinh.CHI_TIET_DVKT xml34210)
        {
            if (xml34210.IsNotNull())
            {
                List<string> dsTen = this.ListProperty(false);
                dsTen.ForEachIfNotNull(x =>
                {
                    var o = xml34210.GetValueProperty(x);
                    this.ForceSetValuePropertyByDefaultValueTypeWhenNull(x, o);
                });
            }
        }
    }

    /// <summary>
    /// Outer wrapper for bang3 records; the constructor creates the DSACH_CHI_TIET_DVKT holder so
    /// it is never null on a new instance.
    /// </summary>
    [XmlRoot(ElementName = "CHITIEU_CHITIET_DVKT_VTYT")]
    public class CHITIEU_CHITIET_DVKT_VTYT
    {
        public CHITIEU_CHITIET_DVKT_VTYT()
        {
            this.DSACH_CHI_TIET_DVKT = new DSACH_CHI_TIET_DVKT();
        }

        /// <summary>
        /// Serializes the holder as one DSACH_CHI_TIET_DVKT child element.
        /// </summary>
        [XmlElement(ElementName = "DSACH_CHI_TIET_DVKT")]
        public DSACH_CHI_TIET_DVKT DSACH_CHI_TIET_DVKT { get; set; }
    }

    [XmlRoot(ElementName = "DSACH_CHI_TIET_DVKT")]
    public class DSACH_CHI_TIET_DVKT
    {
        /// <summary>
        /// Creates an empty list so callers can Add records without a null check.
        /// </summary>
        public DSACH_CHI_TIET_DVKT()
        {
            this.CHI_TIET_DVKT = new List<CHI_TIET_DVKT>();
        }

        /// <summary>
        /// Each CHI_TIET_DVKT item is written as a repeated CHI_TIET_DVKT element directly inside
        /// DSACH_CHI_TIET_DVKT, with no separate array element.
        /// </summary>
        [XmlElement(ElementName = "CHI_TIET_DVKT")]
        public List<CHI_TIET_DVKT> CHI_TIET_DVKT { get; set; }
    }
}
