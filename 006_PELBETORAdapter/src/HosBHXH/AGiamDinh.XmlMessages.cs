/*
 * Assembles the outgoing insurance-assessment messages from the summary record TONG_HOP and its
 * detail lists. The GIAMDINHHS getter rebuilds an envelope on every read, packing up to five
 * base64-encoded XML files, and XML917 serializes that envelope. XMLM0001 and XMLM0002 wrap
 * serialized records in a hand-built Data/Header/Body text frame. GetChuKyByTaikhoan reads a staff
 * signature image by account. CheckBA_NOI_TRUMissingXmlInPsxml inserts missing inpatient rows into
 * psxml for a date range, and Print01Finished regenerates the XML and then saves it.
 */
using System;
using System.Collections.Generic;
using PELBETOR.Common;
using PELBETOR.Common.Gas;
using PELBETOR.Entity;
using PELBETOR.Entity.Enum;
using PELBETOR.Entity.Enum.BHXH;
using PELBETOR.Adapter.Common;
using PELBETOR.Entity.HosBHXH.EGiamDinh;
using PELBETOR.Entity.HosBHXH;
using PELBETOR.ClsPostgres;

namespace PELBETOR.Adapter.HosBHXH
{
    public partial class AGiamDinh
    {
        /// <summary>
        /// On the first read, or after null is assigned, the getter creates an empty container with
        /// an empty list, so callers can add items without a null check. If a container is assigned
        /// with a null list, that null list is kept.
        /// </summary>
        public DSACH_CHI_TIET_CLS DSACH_CHI_TIET_CLS
        {
            get
            {
                if (this.m_DSACH_CHI_TIET_CLS.IsNull())
                {
                    this.m_DSACH_CHI_TIET_CLS = new DSACH_CHI_TIET_CLS();
                    this.m_DSACH_CHI_TIET_CLS.CHI_TIET_CLS = new List<CHI_TIET_CLS>();
                }

                return this.m_DSACH_CHI_TIET_CLS;
            }
            set
            {
                this.m_DSACH_CHI_TIET_CLS = value;
            }
        }
        /// <summary>
        /// Uses the same lazy creation as DSACH_CHI_TIET_CLS: reading the property creates an empty
        /// container and list when the field is null.
        /// </summary>
        public DSACH_CHI_TIET_DIEN_BIEN_BENH DSACH_CHI_TIET_DIEN_BIEN_BENH
        {
            get
            {
                if (this.m_DSACH_CHI_TIET_DIEN_BIEN_BENH.IsNull())
                {
                    this.m_DSACH_CHI_TIET_DIEN_BIEN_BENH = new DSACH_CHI_TIET_DIEN_BIEN_BENH();
                    this.m_DSACH_CHI_TIET_DIEN_BIEN_BENH.CHI_TIET_DIEN_BIEN_BENH = new List<CHI_TIET_DIEN_BIEN_BENH>();
                }

                return this.m_DSACH_CHI_TIET_DIEN_BIEN_BENH;
            }
            set
            {
                this.m_DSACH_CHI_TIET_DIEN_BIEN_BENH = value;
            }
        }
        
        /// <summary>
        /// Every read rebuilds the envelope from the current state, so the result reflects the
        /// latest records. The setter discards its value, and the property can only be changed by
        /// changing TONG_HOP and the detail lists.
        /// </summary>
        public GIAMDINHHS GIAMDINHHS
        {
            get
            {
                // When there is no summary record or its total is not positive, the cached field
                // is cleared and the getter returns null.
                if (this.CheckTONGHOP())
                {
                    // An existing envelope object is reused, but every part assigned below is
                    // replaced, so nothing from the previous build survives in those parts.
                    if (this.m_GIAMDINHHS.IsNull()) this.m_GIAMDINHHS = new GIAMDINHHS();

                    this.m_GIAMDINHHS.THONGTINDONVI = new THONGTINDONVI { MACSKCB = this.mabvbh };
                    this.m_GIAMDINHHS.CHUKYDONVI = "";
                    this.m_GIAMDINHHS.THONGTINHOSO = new THONGTINHOSO { };
                    this.m_GIAMDINHHS.THONGTINHOSO.DANHSACHHOSO = new DANHSACHHOSO { };
                    this.m_GIAMDINHHS.THONGTINHOSO.DANHSACHHOSO.HOSO = new HOSO { };
                    this.m_GIAMDINHHS.THONGTINHOSO.DANHSACHHOSO.HOSO.FILEHOSO = new List<FILEHOSO> { };

                    // Runs before any serialization, so any change it makes to the records is
                    // included in the files built below.
                    ChangeXmlMaBenhTenBenh();

                    // Read once per build. Only the exact string "1" lets XML4 and XML5 be
                    // included; any other value, or none, leaves them out.
                    string hisSystemValue_Triggertudongguixml45 = HisSystemObj.FindGiaTriSYSSring("congdulieuBHXH.guitudongxml45");

                    // Iterates i = 1 to 5. Each file is labelled from the index, for example i = 3
                    // gives "XML3", and its content starts empty.
                    for (int i = 1; i < 6; i++)
                    {
                        FILEHOSO fIleHoSo = new FILEHOSO();
                        fIleHoSo.LOAIHOSO = "XML{0}".toVFormat(i);
                        fIleHoSo.NOIDUNGFILE = "";

                        switch (i)
                        {
                            case 1:
                                // For decision Type1 with the NGAY_VAO_NOI_TRU export flag set,
                                // XML1 is serialized with the field list LstField4210_XML1_4h. All
                                // other cases use LstFieldXML1.
                                if (this.quyet_dinh == v_QuyetDinh.Type1)
                                {
                                    if (TONG_HOP.isExportNGAY_VAO_NOI_TRU)
                                    {
                                        fIleHoSo.NOIDUNGFILE = this.TONG_HOP.toSerializeXmlBHXH(false, false, LstField4210_XML1_4h).toBase64();
                                    }
                                    else
                                    {
                                        fIleHoSo.NOIDUNGFILE = this.TONG_HOP.toSerializeXmlBHXH(false, false, LstFieldXML1).toBase64();
                                    }
                                }
                                else
                                    fIleHoSo.NOIDUNGFILE = this.TONG_HOP.toSerializeXmlBHXH(false, false, LstFieldXML1).toBase64();
                                break;
                            case 2:
                                // XML2 is built only when the drug list has at least one item.
                                // With an empty list the content stays "" and the check at the end
                                // of the loop skips the file.
                                if (this.DSACH_CHI_TIET_THUOC.IsNotNull() && this.DSACH_CHI_TIET_THUOC.CHI_TIET_THUOC.IsNotNull() && this.DSACH_CHI_TIET_THUOC.CHI_TIET_THUOC.Count > 0)
                                    fIleHoSo.NOIDUNGFILE = this.DSACH_CHI_TIET_THUOC.toSerializeXmlBHXH(false, false, LstFieldXML2).toBase64();
                                break;
                            case 3:
                                if (this.DSACH_CHI_TIET_DVKT.IsNotNull() && this.DSACH_CHI_TIET_DVKT.CHI_TIET_DVKT.IsNotNull() && this.DSACH_CHI_TIET_DVKT.CHI_TIET_DVKT.Count > 0)
                                    fIleHoSo.NOIDUNGFILE = this.DSACH_CHI_TIET_DVKT.toSerializeXmlBHXH(false, false, LstFieldXML3).toBase64();
                                break;
                            case 4:
                                // XML4 needs both at least one item and the setting equal to "1".
                                // Items alone are not enough.
                                if (this.DSACH_CHI_TIET_CLS.IsNotNull() && this.DSACH_CHI_TIET_CLS.CHI_TIET_CLS.IsNotNull() && (this.DSACH_CHI_TIET_CLS.CHI_TIET_CLS.Count > 0 && hisSystemValue_Triggertudongguixml45 == "1"))
                                    fIleHoSo.NOIDUNGFILE = this.DSACH_CHI_TIET_CLS.toSerializeXmlBHXH(false, false, LstFieldXML4).toBase64();
                                break;
                            case 5:
                                // XML5 follows the same two conditions as XML4, applied to the
                                // progress list.
                                if (this.DSACH_CHI_TIET_DIEN_BIEN_BENH.IsNotNull() && this.DSACH_CHI_TIET_DIEN_BIEN_BENH.CHI_TIET_DIEN_BIEN_BENH.IsNotNull() && (this.DSACH_CHI_TIET_DIEN_BIEN_BENH.CHI_TIET_DIEN_BIEN_BENH.Count > 0 && hisSystemValue_Triggertudongguixml45 == "1"))
                                    fIleHoSo.NOIDUNGFILE = this.DSACH_CHI_TIET_DIEN_BIEN_BENH.toSerializeXmlBHXH(false, false, LstFieldXML5).toBase64();
                                break;
                            default:
                                break;
                        }

                        // Files whose content stayed empty are dropped, so the list holds at most
                        // five entries, in XML1-to-XML5 order.
                        if (fIleHoSo.NOIDUNGFILE.IsNotEmpty())
                            this.m_GIAMDINHHS.THONGTINHOSO.DANHSACHHOSO.HOSO.FILEHOSO.Add(fIleHoSo);
                    }

                    // NGAYLAP takes the first eight characters of NGAY_TTOAN. A non-empty value
                    // shorter than eight characters makes Substring throw.
                    if (this.TONG_HOP.NGAY_TTOAN.IsNotEmpty())
                        this.m_GIAMDINHHS.THONGTINHOSO.NGAYLAP = this.TONG_HOP.NGAY_TTOAN.Substring(0, 8);
                    else
                        this.m_GIAMDINHHS.THONGTINHOSO.NGAYLAP = "";

                    // The envelope always carries exactly one HOSO, so the count is fixed at 1.
                    this.m_GIAMDINHHS.THONGTINHOSO.SOLUONGHOSO = 1;
                }
                else
                {
                    this.m_GIAMDINHHS = null;
                }

                return this.m_GIAMDINHHS;
            }
            set
            {

            }
        }

        /// <summary>
        /// Returns true only when TONG_HOP exists and T_TONGCHI is above zero. A total of 0 or
        /// below means no envelope is produced.
        /// </summary>
        private bool CheckTONGHOP()
        {
            if (this.TONG_HOP.IsNull())
                return false;
            else
                if (this.TONG_HOP.T_TONGCHI <= 0)
                    return false;
                else
                    return true;
        }
        
        /// <summary>
        /// Returns "" when there is no envelope. GIAMDINHHS is read twice here and each read
        /// rebuilds it, so one call builds the envelope twice and runs ChangeXmlMaBenhTenBenh
        /// twice.
        /// </summary>
        public string XML917
        {
            get
            {
                if (this.GIAMDINHHS.IsNull())
                    return "";
                else
                    return this.GIAMDINHHS.toSerializeXmlBHXH(true, false, null);
            }
        }

        /// <summary>
        /// Returns "" without a summary record. Otherwise it wraps the summary, drug and service
        /// XML in a Data frame whose header carries only the sender code, the CDATA-wrapped name,
        /// version 1.0 and Action_Type 0.
        /// </summary>
        public string XMLM0002
        {
            get
            {
                if (this.TONG_HOP.IsNull())
                    return "";
                else
                {
                    string xml = "";

                    xml = "";
                    xml += " ";
                    xml += "<Data> ";
                    xml += " <Header> ";
                    xml += "      <Message_Version>1.0</Message_Version> ";
                    xml += "      <Sender_Code>" + mabvbh + "</Sender_Code> ";
                    xml += "      <Sender_Name><![CDATA[" + tenbv + "]]></Sender_Name> ";
                    xml += "      <Transaction_Type></Transaction_Type> ";
                    xml += "      <Transaction_Name></Transaction_Name> ";
                    xml += "      <Transaction_Date></Transaction_Date> ";
                    xml += "      <Transaction_ID></Transaction_ID> ";
                    xml += "      <Request_ID></Request_ID> ";
                    xml += "      <Action_Type>0</Action_Type> ";
                    xml += " </Header> ";
                    xml += " <Body> ";

                    string s1;
                    string s2;
                    string s3;

                    s1 = this.TONG_HOP.toSerializeXmlBHXH(false, false, this.LstFieldXML1);
                    // In the summary XML, the span the helper finds between the first "<?xml" and
                    // "?>" is replaced with the opening tags, so CHECKOUT and PHIEUCHUYENTUYEN
                    // come first. The three replacements must stay in this order because each one
                    // opens an element that a later line closes.
                    xml += s1.Replace(s1.getStringBetweenFristWithStartEndString("<?xml", "?>"), "<CHECKOUT><PHIEUCHUYENTUYEN/>");

                    s2 = this.DSACH_CHI_TIET_THUOC.toSerializeXmlBHXH(false, false, this.LstFieldXML2);
                    // The drug list's XML declaration span is replaced by the opening
                    // THONGTINCHITIET tag, so the drug and service lists nest inside it.
                    xml += s2.Replace(s2.getStringBetweenFristWithStartEndString("<?xml", "?>"), "<THONGTINCHITIET>");

                    s3 = this.DSACH_CHI_TIET_DVKT.toSerializeXmlBHXH(false, false, this.LstFieldXML3);
                    // Closes THONGTINCHITIET and CHECKOUT, adding empty progress and CLS elements
                    // whatever the XML4/XML5 setting is. Unlike GIAMDINHHS, no item count is
                    // checked before serializing these lists.
                    xml += s3.Replace(s3.getStringBetweenFristWithStartEndString("<?xml", "?>"), "") + "<DSACH_CHI_TIET_DIEN_BIEN_BENH/><DSACH_CHI_TIET_CLS/></THONGTINCHITIET></CHECKOUT>";
                    xml += " </Body> ";
                    xml += "     <Security>";
                    xml += "     <Signature></Signature> ";
                    xml += "     </Security>";
                    xml += " </Data>";

                    return xml;
                }
                    
            }
        }
        /// <summary>
        /// Returns "" without a summary record. Otherwise it maps the summary into a check-in
        /// record and wraps it in the same Data/Header/Body frame as XMLM0002.
        /// </summary>
        public string XMLM0001
        {
            get
            {
                if (this.TONG_HOP.IsNull())
                    return "";
                else
                {
                    string detailXML = "";

                    // Contact, district, reason-for-visit and five-year-date fields are sent as
                    // "". MA_KCBBD comes from MA_DKBD and SOKHAMBENH comes from MA_BN.
                    Entity.HosBYT.ECheckIn.CHECKIN objCheckIn = new Entity.HosBYT.ECheckIn.CHECKIN
                    {
                        MA_LK = this.TONG_HOP.MA_LK,
                        DEN_NGAY = this.TONG_HOP.GT_THE_DEN,
                        DIA_CHI = this.TONG_HOP.DIA_CHI,
                        GIOI_TINH = this.TONG_HOP.GIOI_TINH.toVString(),
                        HO_TEN = this.TONG_HOP.HO_TEN,
                        LYDODENKHAM = "",
                        MABENHVIEN = this.mabvbh,
                        MATINHQUANHUYEN = "",
                        MA_KCBBD = this.TONG_HOP.MA_DKBD,
                        MA_KHUVUC = this.TONG_HOP.MA_KHUVUC,
                        MA_NOICHUYENDEN = this.TONG_HOP.MA_NOI_CHUYEN,
                        MA_THE = this.TONG_HOP.MA_THE,
                        NAM_SINH = this.TONG_HOP.NGAY_SINH.Substring(0, 4),
                        NGAYDU5NAM = "",
                        NGAYGIOVAO = this.TONG_HOP.NGAY_VAO,
                        NGAY_SINH = this.TONG_HOP.NGAY_SINH,
                        NGUOILIENHE = "",
                        SODIENTHOAI_LH = "",
                        SOKHAMBENH = this.TONG_HOP.MA_BN,
                        TINHTRANGVAOVIEN = this.TONG_HOP.MA_LYDO_VVIEN,
                        TU_NGAY = this.TONG_HOP.GT_THE_TU
                    };

                    // Serialized with the default arguments, unlike the other records, which pass
                    // explicit flags and field lists.
                    var s1 = objCheckIn.toSerializeXmlBHXH();

                    detailXML = "";
                    detailXML += " ";
                    detailXML += "<Data> ";
                    detailXML += " <Header> ";
                    detailXML += "      <Message_Version>1.0</Message_Version> ";
                    detailXML += "      <Sender_Code>" + mabvbh + "</Sender_Code> ";
                    detailXML += "      <Sender_Name><![CDATA[" + tenbv + "]]></Sender_Name> ";
                    detailXML += "      <Transaction_Type></Transaction_Type> ";
                    detailXML += "      <Transaction_Name></Transaction_Name> ";
                    detailXML += "      <Transaction_Date></Transaction_Date> ";
                    detailXML += "      <Transaction_ID></Transaction_ID> ";
                    detailXML += "      <Request_ID></Request_ID> ";
                    detailXML += "      <Action_Type>0</Action_Type> ";
                    detailXML += " </Header> ";
                    detailXML += " <Body> ";
                    // Here the declaration span is replaced with "", leaving only the record's own
                    // element in the Body.
                    detailXML += s1.Replace(s1.getStringBetweenFristWithStartEndString("<?xml", "?>"), "");
                    detailXML += " </Body> ";
                    detailXML += "     <Security>";
                    detailXML += "     <Signature></Signature> ";
                    detailXML += "     </Security>";
                    detailXML += " </Data>";


                    return detailXML;
                }
            }
        }

        #region Copy code của class NgoaiTruXML
        /// <summary>
        /// Matches the account case-insensitively through UPPER on both sides, treats a null
        /// account as "", and doubles single quotes before embedding the value. Any exception from
        /// the query or the image conversion is written to the console and yields null.
        /// </summary>
        public System.Drawing.Bitmap GetChuKyByTaikhoan(string taikhoan)
        {
            try
            {
                string sql = " SELECT chuky FROM current.dmnhanvien WHERE UPPER(taikhoan) = UPPER('" + (taikhoan ?? "").Replace("'", "''") + "') ";

                // GetOneValue returns a single value, and ImageConverter turns the stored bytes
                // into an image that is then cast to Bitmap.
                return (System.Drawing.Bitmap)new System.Drawing.ImageConverter().ConvertFrom(CmdPgSQL.GetOneValue(sql));
            }
            catch (Exception ex)
            {
                System.Console.Write(ex.ToString());
                return null;
            }
        }
        /// <summary>
        /// [Kiem tra benh nhan bi sot xmlbyt]
        /// </summary>
        public void CheckBA_NOI_TRUMissingXmlInPsxml(DateTime tuNgay, DateTime denNgay)
        {
            try
            {
                string sql = "";

                // Inserts one psxml row for each discharged, insured inpatient record in the range
                // that has no BA_NOI_TRU psxml row with the same mabn, maba and makb. Rerunning it
                // therefore does not add duplicates for the same keys.
                sql += " INSERT INTO current.psxml (ma_lk,loaihosokcb,mabn,makb,maba,mabattconbh2,daguibyt,daguibhxh,ngay_ttoan,thang_qt,nam_qt,daguiselnerix) ";
                sql += " SELECT ";
                sql += "  ";
                sql += "     " + xCreateSQLMaLK(v_LoaiHoSoKCB.BA_NOI_TRU, v_LoadBenhNhan.BenhNhanNoiTru) + "";
                // New rows start with both sent flags and daguiselnerix at 0 and mabattconbh2
                // empty. The payment date and the settlement month and year come from the
                // discharge fields.
                sql += "     'BA_NOI_TRU' AS loaihosokcb, nt.mabn,nt.makb,nt.maba,'',0,0,nt.ngayrv,nt.thangrv,nt.namrv,0 ";
                sql += " FROM current.bnnoitru AS nt ";
                sql += " WHERE nt.ngayrv IS NOT NULL ";
                sql += "     AND COALESCE(nt.mathe,'') <> '' ";//bh
                sql += "     AND COALESCE(nt.ptthu,0) <> 100 ";//bh
                sql += "     AND COALESCE(nt.namvien,0)= 1 ";//xuatvien
                sql += "     AND COALESCE(nt.thangrv,'')<>'' AND COALESCE(nt.namrv,'')<>'' ";//thang_qt,nam_qt khac rong
                sql += "     AND NOT EXISTS ( ";
                sql += "         SELECT 1 ";
                sql += "         FROM current.psxml px ";
                sql += "         WHERE px.mabn = nt.mabn ";//mabn
                sql += "           AND px.maba = nt.maba ";//maba
                sql += "           AND px.makb = nt.makb ";//makb
                sql += "           AND px.loaihosokcb = 'BA_NOI_TRU' ";
                sql += "     )";
                // Compares dates as yyyyMMdd strings, which sort the same way as the dates
                // themselves, so both bounds are inclusive by whole day regardless of the time of
                // discharge.
                sql += "     AND TO_CHAR(nt.ngayrv,'YYYYMMDD')>= '" + tuNgay.toStringChuan("yyyyMMdd") + "' ";
                sql += "     AND TO_CHAR(nt.ngayrv,'YYYYMMDD')<= '" + denNgay.toStringChuan("yyyyMMdd") + "' ";

                CmdPgSQL.ExecuteSQL(sql);
            }
            catch (Exception ex)
            {
                // The exception is passed to LogException with this method and then rethrown, so
                // callers still see the failure.
                throw CommonMethod.LogException(ex, new System.Diagnostics.StackFrame().GetMethod());
            }
        }
        #endregion
        /// <summary>
        /// Generates every XML for assessment export and then saves XML130. If generation throws,
        /// the save is skipped and the exception is logged and rethrown.
        /// </summary>
        public void Print01Finished()
        {
            try
            {
                this.genAllXML4750(v_LoadDataFor.XuatGiamDinh);
                this.SaveXML130();
            }
            catch (Exception ex)
            {
                throw CommonMethod.LogException(ex, new System.Diagnostics.StackFrame().GetMethod());
            }
        }
    }
}
