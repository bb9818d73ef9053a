/*
 * Pulls typed sections out of one combined XML string on demand. For a section N, the xmlNbase64
 * property slices out the text that follows the XMLN type marker up to a closing content tag and
 * strips the opening content tag. The xmlN property base64-decodes that text, and the typed
 * property deserializes the result into its model. Nothing is cached, so each read of a typed
 * property repeats the slicing, decoding and deserializing. Every setter is empty, so assignments
 * are discarded.
 */
using System.Collections.Generic;
using PELBETOR.Common;

namespace PELBETOR.Entity.HosBHXH.EXml917
{
    public class EAnalyzeXml917
    {
        /// <summary>
        /// Only this property holds state. Changing it changes what every derived property returns
        /// on its next read.
        /// </summary>
        public string xml917 { get; set; }
        public EAnalyzeXml917(string xml917)
        {
            this.xml917 = xml917;          
        }
        /// <summary>
        /// If xml917 is null or empty, returns "" at once; otherwise the removal of
        /// "&lt;NOIDUNGFILE&gt;" leaves the text that xml1 decodes.
        /// </summary>
        public string xml1base64
        {
            get
            {
                if (xml917.IsNotEmpty())
                    return xml917
                        .getStringBetweenFrist("<LOAIHOSO>XML1</LOAIHOSO>", "</NOIDUNGFILE>").
                        replaceForce("<NOIDUNGFILE>", "");
                else return "";
            }
        }
        /// <summary>
        /// Any exception thrown during decoding, such as malformed base64, is swallowed here and
        /// turns into "".
        /// </summary>
        public string xml1
        {
            get
            {
                try
                {
                    return xml1base64.fromBase64();
                }
                catch
                {
                    return "";
                }
            }
        }
        /// <summary>
        /// Only the decoding step sits inside a try; an exception from toSerializeModel reaches the
        /// caller. When xml1 is empty, a fresh TONG_HOP is returned with default field values.
        /// </summary>
        public TONG_HOP tong_hop
        {
            get
            {
                if (xml1.IsNotEmpty())
                    return xml1.toSerializeModel<TONG_HOP>();
                else
                    return new TONG_HOP();
            }
        }
        /// <summary>
        /// Same slicing as xml1base64, keyed on the XML2 marker.
        /// </summary>
        public string xml2base64
        {
            get
            {
                if (xml917.IsNotEmpty())
                    return xml917
                        .getStringBetweenFrist("<LOAIHOSO>XML2</LOAIHOSO>", "</NOIDUNGFILE>").
                        replaceForce("<NOIDUNGFILE>", "");
                else return "";
            }
        }
        public string xml2
        {
            get
            {
                try
                {
                    return xml2base64.fromBase64();
                }
                catch
                {
                    return "";
                }
            }
        }
        /// <summary>
        /// The empty setter silently ignores assignment, so the property acts as read-only even
        /// though it looks writable.
        /// </summary>
        public DSACH_CHI_TIET_THUOC dsach_chi_tiet_thuoc
        {
            get
            {
                if (xml2.IsNotEmpty())
                    return xml2.toSerializeModel<DSACH_CHI_TIET_THUOC>();
                else
                    return new DSACH_CHI_TIET_THUOC();
            }
            set
            {

            }
        }
        /// <summary>
        /// Returns the list from a freshly deserialized object, so items added to or removed from
        /// it are lost on the next read.
        /// </summary>
        public List<CHI_TIET_THUOC> chi_tiet_thuoc
        {
            get
            {
                return dsach_chi_tiet_thuoc.CHI_TIET_THUOC;
            }
            set
            {

            }
        }


        /// <summary>
        /// Same slicing, keyed on the XML3 marker.
        /// </summary>
        public string xml3base64
        {
            get
            {
                if (xml917.IsNotEmpty())
                    return xml917
                        .getStringBetweenFrist("<LOAIHOSO>XML3</LOAIHOSO>", "</NOIDUNGFILE>").
                        replaceForce("<NOIDUNGFILE>", "");
                else return "";
            }
        }
        public string xml3
        {
            get
            {
                try
                {
                    return xml3base64.fromBase64();
                }
                catch
                {
                    return "";
                }
            }
        }
        /// <summary>
        /// Deserializes xml3 on each read; when xml3 is empty, returns a new empty model instead.
        /// </summary>
        public DSACH_CHI_TIET_DVKT dsach_chi_tiet_dvkt
        {
            get
            {
                if (xml3.IsNotEmpty())
                    return xml3.toSerializeModel<DSACH_CHI_TIET_DVKT>();
                else
                    return new DSACH_CHI_TIET_DVKT();
            }
            set
            {

            }
        }
        public List<CHI_TIET_DVKT> chi_tiet_dvkt
        {
            get
            {
                return dsach_chi_tiet_dvkt.CHI_TIET_DVKT;
            }
            set
            {

            }
        }

        /// <summary>
        /// Same slicing, keyed on the XML4 marker.
        /// </summary>
        public string xml4base64
        {
            get
            {
                if (xml917.IsNotEmpty())
                    return xml917
                        .getStringBetweenFrist("<LOAIHOSO>XML4</LOAIHOSO>", "</NOIDUNGFILE>").
                        replaceForce("<NOIDUNGFILE>", "");
                else return "";
            }
        }
        public string xml4
        {
            get
            {
                try
                {
                    return xml4base64.fromBase64();
                }
                catch
                {
                    return "";
                }
            }
        }
        public DSACH_CHI_TIET_CLS dsach_chi_tiet_cls
        {
            get
            {
                if (xml4.IsNotEmpty())
                    return xml4.toSerializeModel<DSACH_CHI_TIET_CLS>();
                else
                    return new DSACH_CHI_TIET_CLS();
            }
            set
            {

            }
        }
        /// <summary>
        /// Built from a new deserialization on each read, so changes made to the list do not
        /// persist.
        /// </summary>
        public List<CHI_TIET_CLS> chi_tiet_cls
        {
            get
            {
                return dsach_chi_tiet_cls.CHI_TIET_CLS;
            }
            set
            {

            }
        }

        /// <summary>
        /// Same slicing, keyed on the XML5 marker.
        /// </summary>
        public string xml5base64
        {
            get
            {
                if (xml917.IsNotEmpty())
                    return xml917
                        .getStringBetweenFrist("<LOAIHOSO>XML5</LOAIHOSO>", "</NOIDUNGFILE>").
                        replaceForce("<NOIDUNGFILE>", "");
                else return "";
            }
        }
        public string xml5
        {
            get
            {
                try
                {
                    return xml5base64.fromBase64();
                }
                catch
                {
                    return "";
                }
            }
        }
        public DSACH_CHI_TIET_DIEN_BIEN_BENH dsach_chi_tiet_dien_bien_benh
        {
            get
            {
                if (xml5.IsNotEmpty())
                    return xml5.toSerializeModel<DSACH_CHI_TIET_DIEN_BIEN_BENH>();
                else
                    return new DSACH_CHI_TIET_DIEN_BIEN_BENH();
            }
            set
            {

            }
        }
        /// <summary>
        /// Each read parses xml5 again, and assignment is ignored.
        /// </summary>
        public List<CHI_TIET_DIEN_BIEN_BENH> chi_tiet_dien_bien_benh
        {
            get
            {
                return dsach_chi_tiet_dien_bien_benh.CHI_TIET_DIEN_BIEN_BENH;
            }
            set
            {

            }
        }
    }
}
