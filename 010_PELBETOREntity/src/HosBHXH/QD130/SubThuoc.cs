/*
 * Describes one drug detail row as a class that serves both as a table-mapped entity and as an XML
 * element, and defines two wrapper classes that nest a list of such rows for serialization. Each
 * property carries a PELBETORAttribute tag marking it as a text or number box. A second
 * constructor fills a row from an EGiamDinh.CHI_TIET_THUOC source, one property at a time. When
 * serialized, CHITIEU_CHITIET_THUOC contains DSACH_CHI_TIET_THUOC, which repeats CHI_TIET_THUOC
 * elements.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using PELBETOR.Common;
using System.Xml.Serialization;

namespace PELBETOR.Entity.HosBHXH.QD130
{
    /// <summary>
    /// The same class maps to table "bang2" in schema "xml130" and to the XML root element
    /// CHI_TIET_THUOC, so a change to a property affects both the table mapping and the XML shape.
    /// </summary>
    [PELBETORAttributeOfClass(SchemaName = "xml130", TableName = "bang2")]
    [XmlRootAttribute(ElementName = "CHI_TIET_THUOC")]
    public class CHI_TIET_THUOC
    {
        [PELBETORAttribute(vdata_type = v_Data_type.textBox)]
        public string MA_LK { get; set; } = "";
        [PELBETORAttribute(vdata_type = v_Data_type.numberBox)]
        public decimal STT { get; set; }
        [PELBETORAttribute(vdata_type = v_Data_type.textBox)]
        public string MA_THUOC { get; set; } = "";
        [PELBETORAttribute(vdata_type = v_Data_type.textBox)]
        public string MA_PP_CHEBIEN { get; set; } = "";
        [PELBETORAttribute(vdata_type = v_Data_type.textBox)]
        public string MA_CSKCB_THUOC { get; set; } = "";
        [PELBETORAttribute(vdata_type = v_Data_type.textBox)]
        public string MA_NHOM { get; set; } = "";               
        [PELBETORAttribute(vdata_type = v_Data_type.textBox)]
        public string TEN_THUOC { get; set; } = "";              
        [PELBETORAttribute(vdata_type = v_Data_type.textBox)]
        public string DON_VI_TINH { get; set; } = "";              
        [PELBETORAttribute(vdata_type = v_Data_type.textBox)]
        public string HAM_LUONG { get; set; } = "";              
        [PELBETORAttribute(vdata_type = v_Data_type.textBox)]
        public string DUONG_DUNG { get; set; } = "";               
        [PELBETORAttribute(vdata_type = v_Data_type.textBox)]
        public string DANG_BAO_CHE { get; set; } = "";               
        [PELBETORAttribute(vdata_type = v_Data_type.textBox)]
        public string LIEU_DUNG { get; set; } = "";              
        [PELBETORAttribute(vdata_type = v_Data_type.textBox)]
        public string CACH_DUNG { get; set; } = "";               
        [PELBETORAttribute(vdata_type = v_Data_type.textBox)]
        public string SO_DANG_KY { get; set; } = "";               
        [PELBETORAttribute(vdata_type = v_Data_type.textBox)]
        public string TT_THAU { get; set; } = "";
        [PELBETORAttribute(vdata_type = v_Data_type.textBox)]
        public decimal PHAM_VI { get; set; } = 1;
        [PELBETORAttribute(vdata_type = v_Data_type.numberBox)]
        public string TYLE_TT_BH { get; set; } = "";

        [PELBETORAttribute(vdata_type = v_Data_type.numberBox)]
        public decimal SO_LUONG { get; set; } = 1;

        [PELBETORAttribute(vdata_type = v_Data_type.numberBox)]
        public decimal DON_GIA { get; set; } = 1;

        [PELBETORAttribute(vdata_type = v_Data_type.numberBox)]
        public decimal THANH_TIEN_BV { get; set; } 

        [PELBETORAttribute(vdata_type = v_Data_type.numberBox)]
        public decimal THANH_TIEN_BH { get; set; } 

        [PELBETORAttribute(vdata_type = v_Data_type.numberBox)]
        public decimal T_NGUONKHAC_NSNN { get; set; } 

        [PELBETORAttribute(vdata_type = v_Data_type.numberBox)]
        public decimal T_NGUONKHAC_VTNN { get; set; } 

        [PELBETORAttribute(vdata_type = v_Data_type.numberBox)]
        public decimal T_NGUONKHAC_VTTN { get; set; } 

        [PELBETORAttribute(vdata_type = v_Data_type.numberBox)]
        public decimal T_NGUONKHAC_CL { get; set; } 

        [PELBETORAttribute(vdata_type = v_Data_type.numberBox)]
        public decimal T_NGUONKHAC { get; set; } 

        [PELBETORAttribute(vdata_type = v_Data_type.numberBox)]
        public double MUC_HUONG { get; set; } = 100;

        [PELBETORAttribute(vdata_type = v_Data_type.numberBox)]
        public decimal T_BNTT { get; set; } 

        [PELBETORAttribute(vdata_type = v_Data_type.numberBox)]
        public decimal T_BNCCT { get; set; } 

        [PELBETORAttribute(vdata_type = v_Data_type.numberBox)]
        public decimal T_BHTT { get; set; } 

        [PELBETORAttribute(vdata_type = v_Data_type.textBox)]
        public string MA_KHOA { get; set; } = "";               

        [PELBETORAttribute(vdata_type = v_Data_type.textBox)]
        public string MA_BAC_SI { get; set; } = "";               

        [PELBETORAttribute(vdata_type = v_Data_type.textBox)]
        public string MA_DICH_VU { get; set; } = "";     
        [PELBETORAttribute(vdata_type = v_Data_type.textBox)]
        public string NGAY_YL { get; set; } = "";
        [PELBETORAttribute(vdata_type = v_Data_type.textBox)]
        public string MA_PTTT { get; set; } = "";
        [PELBETORAttribute(vdata_type = v_Data_type.textBox)]
        public string NGUON_CTRA { get; set; } = "";
        [PELBETORAttribute(vdata_type = v_Data_type.textBox)]
        public string VET_THUONG_TP { get; set; } = "";
        [PELBETORAttribute(vdata_type = v_Data_type.textBox)]
        public string DU_PHONG { get; set; } = "";
        [PELBETORAttribute(vdata_type = v_Data_type.textBox)]
        public string NGAY_TH_YL { get; set; } = "";

        /// <summary>
        /// XmlSerializer skips the XmlIgnore properties from here down, both when writing and when
        /// reading, but they still carry the PELBETORAttribute tag.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.textBox)]
        [XmlIgnore]
        public string mabn { get; set; } = "";
        [PELBETORAttribute(vdata_type = v_Data_type.textBox)]
        [XmlIgnore]
        public string makb { get; set; } = "";
        [PELBETORAttribute(vdata_type = v_Data_type.textBox)]
        [XmlIgnore]
        public string mahh { get; set; } = "";
        [PELBETORAttribute(vdata_type = v_Data_type.textBox)]
        [XmlIgnore]
        public string sohd { get; set; } = "";
        [PELBETORAttribute(vdata_type = v_Data_type.numberBox)]
        [XmlIgnore]
        public decimal sdnguonkhac { get; set; } = 0;


        /// <summary>
        /// XmlSerializer needs a public parameterless constructor, and declaring the copying
        /// constructor below removes the implicit one, so this one must stay.
        /// </summary>
        public CHI_TIET_THUOC()
        {
        }

        /// <summary>
        /// Fills this row from the source object; if the IsNotNull check fails, every property
        /// keeps the initial value declared above.
        /// </summary>
        public CHI_TIET_THUOC(EGiamDinh.CHI_TIET_THUOC xml24210)
        {
            if (xml24210.IsNotNull())
            {
                // The property list of this class decides what gets copied. For each listed
                // property, the matching value is read from the source and passed to
                // ForceSetValuePropertyByDefaultValueTypeWhenNull, so adding a property here
                // widens the copy without any change to this loop.
                var list = this.ListProperty(false);
                list.ForEachIfNotNull(x =>
                {
                    object o = xml24210.GetValueProperty(x);
                    this.ForceSetValuePropertyByDefaultValueTypeWhenNull(x, o);
                });

            }

        }
    }


    /// <summary>
    /// Outermost XML element, which holds a single DSACH_CHI_TIET_THUOC child.
    /// </summary>
    [XmlRootAttribute(ElementName = "CHITIEU_CHITIET_THUOC")]
    public class CHITIEU_CHITIET_THUOC
    {
        public CHITIEU_CHITIET_THUOC()
        {
            // Creating the child at construction means a new wrapper can take rows and be
            // serialized at once, without a null check on the nested list.
            DSACH_CHI_TIET_THUOC = new DSACH_CHI_TIET_THUOC();
        }
        [XmlElementAttribute(ElementName = "DSACH_CHI_TIET_THUOC")]
        public DSACH_CHI_TIET_THUOC DSACH_CHI_TIET_THUOC { get; set; }
    }

    [XmlRootAttribute(ElementName = "DSACH_CHI_TIET_THUOC")]
    public class DSACH_CHI_TIET_THUOC
    {
        public DSACH_CHI_TIET_THUOC()
        {
            // The list starts empty rather than null, so callers can Add rows straight away.
            CHI_TIET_THUOC = new List<CHI_TIET_THUOC>();
        }
        /// <summary>
        /// Because XmlElement sits on the list, each row becomes a CHI_TIET_THUOC element placed
        /// directly inside DSACH_CHI_TIET_THUOC, with no extra element wrapping the collection.
        /// </summary>
        [XmlElementAttribute(ElementName = "CHI_TIET_THUOC")]
        public List<CHI_TIET_THUOC> CHI_TIET_THUOC { get; set; }

    }

}
