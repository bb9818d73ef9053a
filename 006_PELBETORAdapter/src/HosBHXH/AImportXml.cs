/*
 * Imports XML files of records: each HOSO block inside DANHSACHHOSO is wrapped with the file's own
 * header and footer and parsed on its own by EAnalyzeXml917, then turned into rows for dmbenhnhan,
 * psdangky, chidinhcls, chungtu, pshdxn and khambenh. For each record, all insert statements are
 * joined into one SQL string and run with a single ExecuteSQL call. Catalogue lists (units, rooms,
 * staff, service items and others) are read from the database on first use and cached for the life
 * of the instance. Separate public methods load back imported rows whose key ends with a given
 * suffix, add placeholder child rows under parent test items, and delete every row of one key.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;

using System.Diagnostics;
using System.Windows.Forms;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using PELBETOR.Common;
using PELBETOR.ClsPostgres;
using PELBETOR.Adapter.Common;

using PELBETOR.Entity;
using PELBETOR.Entity.Common;
using PELBETOR.Entity.HosBHXH;
using PELBETOR.Entity.HosBHXH.EXml917;
using PELBETOR.Entity.HosAdmin.EImportTPXls;
using PELBETOR.Entity.current;

namespace PELBETOR.Adapter.HosBHXH
{
    /// <summary>
    /// Every lazy catalogue below is cached per instance, so a catalogue change made after the
    /// first read is only seen by a new AImportXml.
    /// </summary>
    public class AImportXml
    {
        /// <summary>
        /// On first read the full dmdonvi table is fetched via findEntity.findList and stored in
        /// the backing field; later reads return that same list, and a null result is fetched again
        /// on the next read.
        /// </summary>
        public List<dmdonvi> dmdonvi => m_dmdonvi.IsNull() ? m_dmdonvi = findEntity.findList<dmdonvi>() : m_dmdonvi;
        private List<dmdonvi> m_dmdonvi = null;

        public List<dmphong> dmphong => m_dmphong.IsNull() ? m_dmphong = findEntity.findList<dmphong>() : m_dmphong;
        private List<dmphong> m_dmphong = null;

        public List<dmnhanvien> dmnhanvien => m_dmnhanvien.IsNull() ? m_dmnhanvien = findEntity.findList<dmnhanvien>() : m_dmnhanvien;
        private List<dmnhanvien> m_dmnhanvien = null;

        public List<dmcls> dmcls => m_dmcls.IsNull() ? m_dmcls = findEntity.findList<dmcls>() : m_dmcls;
        private List<dmcls> m_dmcls = null;

        public List<dmchucai> dmchucai => m_dmchucai.IsNull() ? m_dmchucai = findEntity.findList<dmchucai>() : m_dmchucai;
        private List<dmchucai> m_dmchucai = null;

        /// <summary>
        /// Derived from the cached dmcls list, so reading it first loads dmcls; it keeps rows whose
        /// kho equals "XN" under forceEqual and whose tt37 equals 1.
        /// </summary>
        public List<dmcls> dmclsXN => m_dmclsXN.IsNull() ? m_dmclsXN = dmcls.Where(x => x.kho.forceEqual("XN") && x.tt37.Equals(1)).ToList() : m_dmclsXN;
        private List<dmcls> m_dmclsXN = null;

        /// <summary>
        /// Groups the dmclsXN rows that have a non-empty macha by that value, so dicXNCha[code]
        /// lists every child item of the parent code; for example two rows with macha "A" both end
        /// up in dicXNCha["A"].
        /// </summary>
        public Dictionary<string, List<dmcls>> dicXNCha =>
            m_dicXNCha.IsNull() ? m_dicXNCha = dmclsXN
            .Where(x=> x.macha.IsNotEmpty())
            .GroupBy(x=> x.macha)
            .ToDictionary(grp=>grp.Key, grp=> grp.ToList()) : m_dicXNCha;
        private Dictionary<string, List<dmcls>> m_dicXNCha = null;

        /// <summary>
        /// Resolved in two steps: the first dmdoituongkhocp row with madt "01" and noitru 0 gives a
        /// khocp code, then the first dmkhocp row with that khocp is cached; FirstOrNew is used at
        /// both steps, so a missing row yields FirstOrNew's result instead of an exception.
        /// </summary>
        public dmkhocp dmkhocp
        {
            get
            {
                if (m_dmkhocp.IsNull())
                {
                    var xDoituongkhocp = new dmdoituongkhocp() { madt = "01", noitru = 0 };
                    string khocp = findEntity.findListBy(xDoituongkhocp, default(v_Compare), default(v_Datetime)
                        , xDoituongkhocp.OfParaName(x => new { x.madt, x.noitru })).FirstOrNew().khocp;
                    m_dmkhocp = findEntity.findListBy<dmkhocp>(currentObj.dmkhocp.OfName(x => x.khocp), khocp).FirstOrNew();
                }
                return m_dmkhocp;
            }
        }
        /// <summary>
        /// Public backing field; setting it to null makes the next read of dmkhocp run both lookups
        /// again.
        /// </summary>
        public dmkhocp m_dmkhocp = null;

        public pstonkho pstonkho => m_pstonkho.IsNull() ? m_pstonkho = null : m_pstonkho;
        public pstonkho m_pstonkho = null;

        public List<dmicd> lstDmICD =>
            m_lstDmICD.IsNull() ? m_lstDmICD = findEntity.findList<dmicd>()
            : m_lstDmICD;
        public List<dmicd> m_lstDmICD = null;




        /// <summary>
        /// Supplies parentForm for every warning box, taikhoanlv for chungtu.taikhoan and timeBC
        /// for the period filter of the loaded queries.
        /// </summary>
        public ELogin login = null;

        /// <summary>
        /// These five lists stay null until loadDataImported fills them, and each call replaces
        /// them with fresh query results.
        /// </summary>
        public List<psdangky> lstPsdangky = null;
        public List<khambenh> lstKhambenh = null;
        public List<chidinhcls> lstChidinhcls = null;
        public List<chungtu> lstChungTu = null;
        public List<pshdxn> lstPshdxn = null;
        /// <summary>
        /// Filled by loadChidinhclsConImported; after that call it holds either the parent rows
        /// that gained child rows or, when no parent row matched, all loaded rows.
        /// </summary>
        public List<chidinhclsCon> lstChidinhclsCon = null;

        /// <summary>
        /// Eight-digit year-month-day text, used for the card validity dates GT_THE_TU and
        /// GT_THE_DEN and for a full NGAY_SINH.
        /// </summary>
        public string dateFormat_mathe = "yyyyMMdd";
        /// <summary>
        /// Twelve-digit year-month-day-hour-minute text, used for NGAY_VAO, NGAY_RA and every
        /// NGAY_YL.
        /// </summary>
        public string dateFormat_ngay = "yyyyMMddHHmm";

        /// <summary>
        /// The given login is kept for later message boxes and queries.
        /// </summary>
        public AImportXml(ELogin login)
        {
            this.login = login;
            // Passes the dmbenhnhan type with its maxa546, mahuyen546 and matinh546 column names
            // to ClsDBStruc.Check once, when the instance is built.
            ClsDBStruc.Check(typeof(dmbenhnhan), currentObj.dmbenhnhan.OfParaName(x => new { x.maxa546, x.mahuyen546, x.matinh546 }));
        }

        /// <summary>
        /// Builds the stock query: pstonkho rows joined to dmthuoc by mahh, where the drug's
        /// mahh_byt or ma_hoat_chat equals the given code and its sodk equals the given number or
        /// its tenhh matches the name ignoring case; rows with xoa null count as 0.
        /// </summary>
        private string xSQLPstonkho(string mahh_byt, string sodk, string tenhh, string namkt, string thangkt)
        {
            string sSQL = "";

            sSQL += " SELECT tk.oid, tk.*, dm.mahh_byt ";
            sSQL += " FROM current.pstonkho AS tk ";
            sSQL += " INNER JOIN current.dmthuoc AS dm ";
            sSQL += "      ON dm.mahh = tk.mahh ";
            sSQL += "     AND (dm.mahh_byt={0} OR dm.ma_hoat_chat={0}) ".toVFormat(mahh_byt.toPgVAR(), sodk.toPgVAR());
            sSQL += "     AND (dm.sodk={0} OR UPPER(dm.tenhh)=UPPER({1})) ".toVFormat(sodk.toPgVAR(), tenhh.toPgVAR());
            sSQL += " WHERE COALESCE(tk.xoa,0)=0".toVFormat(mahh_byt.toPgVAR());
            // The period is compared as joined text, so namkt followed by thangkt must match the
            // stored columns character for character, including any zero padding of the month.
            sSQL += "     AND tk.namkt||tk.thangkt={0} ".toVFormat((namkt + thangkt).toPgVAR());

            return sSQL;
        }

        /// <summary>
        /// Runs the stock query and maps each row to pstonkho; the caller treats an empty result as
        /// a drug that cannot be matched to stock.
        /// </summary>
        private List<pstonkho> GetPstonkho(string mahh_byt, string sodk, string tenhh, string namkt, string thangkt)
        {
            return ClsPostgres.CmdPgSQL.GetDataTable(xSQLPstonkho(mahh_byt, sodk, tenhh, namkt, thangkt)).ToList<pstonkho>();
        }


        /// <summary>
        /// Maps a department code from the XML to madv by the first dmdonvi row whose
        /// ma_khoa_cv2348 matches under forceEqual; with no match the madv of FirstOrNew's result
        /// is returned.
        /// </summary>
        private string GetMaDV(string ma_khoa_cv2348)
        {
            return dmdonvi.Where(x => x.ma_khoa_cv2348.forceEqual(ma_khoa_cv2348)).FirstOrNew().madv;
        }

        /// <summary>
        /// Among rooms of that unit with xoa equal to 0, sorted by maphong ascending, returns the
        /// first one; for rooms "P2", "P1" it returns "P1".
        /// </summary>
        private string GetMaPhongFirst(string ma_khoa_cv2348)
        {
            string madv = GetMaDV(ma_khoa_cv2348);

            return dmphong.Where(x => x.madv.forceEqual(madv) && x.xoa == 0)
                .OrderBy(x => x.maphong).FirstOrNew().maphong;
        }

        /// <summary>
        /// Same filter and order as GetMaPhongFirst but takes the second room through secondOrNew;
        /// for rooms "P1", "P2" it returns "P2", used when the first room already belongs to an
        /// earlier chungtu of the same record.
        /// </summary>
        private string GetMaPhongSecond(string ma_khoa_cv2348)
        {
            string madv = GetMaDV(ma_khoa_cv2348);

            return dmphong.Where(x => x.madv.forceEqual(madv) && x.xoa == 0)
                .OrderBy(x => x.maphong).secondOrNew().maphong;
        }



        /// <summary>
        /// Với [multiXmlBool=true] có nghĩa là nhiều xml được chọn từ giao diện
        /// Khi đó nếu có lỗi hay vướng nếu có thể sẽ tự thoát popup chạy qua tiếp xml tiếp theo
        /// </summary>
        public Dictionary<string, string> Imports(string pathXml, bool multiXmlBool, decimal luongtt, decimal tienthu)
        {
            try
            {
                // An empty path or a missing file throws here, and the catch below wraps it with
                // newException together with the method and path.
                if (pathXml.IsEmpty() || ClsAppRun.existsFile(pathXml).IsFasle())
                    throw new Exception("Không tìm thấy tập tin xml");

                string fileText = File.ReadAllText(pathXml);

                if (fileText.IsNotEmpty())
                {
                    // Keeps the text before the first DANHSACHHOSO and after its closing tag up to
                    // GIAMDINHHS, with the boundary tags appended back, so each HOSO can be
                    // rebuilt into a complete document.
                    string cmTopXml = fileText.getStringBetweenFrist("<?xml", "<DANHSACHHOSO>") + "<DANHSACHHOSO>";
                    string cmBotXml = fileText.getStringBetweenFrist("</DANHSACHHOSO>", "</GIAMDINHHS>") + "</GIAMDINHHS>";

                    // Every HOSO body in the file, in file order; with none, the loop does not run
                    // and null is returned.
                    List<string> lHoso = fileText.getStringBetween("<HOSO>", "</HOSO>");

                    Dictionary<string, string> dr = null;

                    foreach (string fItem in lHoso)
                    {
                        // Each record is parsed as its own document of header, one HOSO and
                        // footer, so EAnalyzeXml917 only ever sees one record.
                        EAnalyzeXml917 xml = new EAnalyzeXml917(cmTopXml + "<HOSO>" + fItem + "</HOSO>" + cmBotXml);

                        // With more than one HOSO the auto-closing warnings are forced on, so one
                        // rejected record does not stop the loop waiting for the user.
                        if (lHoso.Count == 1)
                            dr = ImportsEAnalyzeXml917(xml, multiXmlBool, luongtt, tienthu);
                        else
                            dr = ImportsEAnalyzeXml917(xml, true, luongtt, tienthu);
                    }

                    // dr is overwritten on each pass, so only the last record's result comes back:
                    // a unit code on success or null when that last record was rejected, whatever
                    // happened to earlier records.
                    return dr;
                }
                else return null;
            }
            catch (Exception ex)
            {
                throw ex.newException(new StackFrame().GetMethod(), pathXml);
            }
        }


        /// <summary>
        /// Checks one parsed record, builds all its rows in memory and inserts them in one batch;
        /// any rejection shows a warning and returns null before any SQL runs.
        /// </summary>
        private Dictionary<string, string> ImportsEAnalyzeXml917(EAnalyzeXml917 xml, bool multiXmlBool, decimal luongtt, decimal tienthu)
        {
            try
            {
                string mahosobn = "";

                // Fixed value 1, written to both dain and loaitoa of every chungtu built below.
                decimal xLuongQD = 1;

                // Only records with MA_LOAI_KCB equal to 1 go on; any other value gives a warning
                // and a null result.
                if (xml.tong_hop.MA_LOAI_KCB != 1)
                {
                    string msg = "Đây không phải hồ sơ khám ngoại trú [MA_LOAI_KCB={0}]. Vui lòng kiểm tra lại.".toVFormat(xml.tong_hop.MA_LOAI_KCB);
                    if (multiXmlBool) XMsgBox.WarnAutoQuit(msg, 3, login.parentForm);
                    else XMsgBox.Warn(msg, login.parentForm);

                    return null;
                }
                
                // The fifth underscore-separated part of MA_LK becomes the key with ".xml"
                // appended; for "a_b_c_d_123" the key is "123.xml", and with fewer than five parts
                // the key stays empty and the record is rejected below.
                var xMaLK = xml.tong_hop.MA_LK.Split('_');

                if (xMaLK.IsNotNull() && xMaLK.Length >= 5)
                {
                    mahosobn = xMaLK[4] + ".xml";
                }

                if (mahosobn.IsEmpty())
                {
                    string msg = "Không tìm thấy mã  khám bệnh trong mã liên kết [{0}].".toVFormat(xml.tong_hop.MA_LK.ToHTMLBold());
                    if (multiXmlBool) XMsgBox.WarnAutoQuit(msg, 3, login.parentForm);
                    else XMsgBox.Warn(msg, login.parentForm);

                    return null;
                }

                // Looks for the key both with and without the ".xml" ending, so a record already
                // entered in either form is found.
                var makbChk = ClsPostgres.CmdPgSQL.getFirstRow("SELECT makb, ngaydk, madv, maphong FROM current.psdangky WHERE (makb={0} OR makb={1}) LIMIT 1;"
                        .toVFormat(mahosobn.toPgVAR(), mahosobn.Replace(".xml", "").toPgVAR()));

                // Blocks the import only when the found row has a non-empty madv; the warning
                // shows its makb, madv, maphong and ngaydk.
                if (makbChk.IsNotNull() && makbChk["madv"].toVString().IsNotEmpty())
                {
                    string msg = "Mã khám bệnh {0} đã tồn tại trong dữ liệu [madv:{1},maphong:{2},ngaydk:{3}].\nVui lòng kiểm tra lại."
                        .toVFormat(makbChk["makb"].toVString().ToHTMLBold(), makbChk["madv"].toVString().ToHTMLBold()
                        , makbChk["maphong"].toVString().ToHTMLBold(), makbChk["ngaydk"].toDateTime().toStringChuan().ToHTMLBold());

                    if (multiXmlBool) XMsgBox.WarnAutoQuit(msg, 3, login.parentForm);
                    else XMsgBox.Warn(msg, login.parentForm);

                    return null;
                }


                dmbenhnhan xdmbenhnhan = null;
                // A patient row is built only when MA_BN is not yet in dmbenhnhan; otherwise
                // xdmbenhnhan stays null and no dmbenhnhan insert is added.
                if (ClsPostgres.CmdPgSQL.GetString("SELECT mabn FROM current.dmbenhnhan WHERE mabn={0}".toVFormat(xml.tong_hop.MA_BN.toPgVAR())).IsEmpty())
                {
                    string xHolot = "", xTen = "";
                    //Tách họ tên bệnh nhân
                    string[] arHoTen = xml.tong_hop.HO_TEN.trimStartEndForce(" ").Split(' ');
                    // The last space-separated word becomes ten and holot is the full name with
                    // that word removed; for "A B C" ten is "C" and holot "A B", and Replace drops
                    // every occurrence of that word.
                    if (arHoTen.IsNotNull() && arHoTen.Count() > 0)
                    {
                        xTen = arHoTen[arHoTen.Count() - 1];
                        xHolot = xml.tong_hop.HO_TEN.trimStartEndForce(" ").Replace(xTen, "");
                    }

                    // GIOI_TINH 2 is stored as gioitinh 0 and any other value as 1.
                    xdmbenhnhan = new dmbenhnhan()
                    {
                        mabn = xml.tong_hop.MA_BN,
                        holot = xHolot.trimStartEndForce(" "),
                        ten = xTen.trimStartEndForce(" "),
                        gioitinh = Convert.ToDecimal(xml.tong_hop.GIOI_TINH == 2 ? 0 : 1),
                        diachi = xml.tong_hop.DIA_CHI
                    };
                    // A four-character NGAY_SINH is a year only and becomes the first of January
                    // of that year; anything else is read as an eight-digit date.
                    if (xml.tong_hop.NGAY_SINH.Length == 4)
                        xdmbenhnhan.ngaysinh = "01/01/{0}".toVFormat(xml.tong_hop.NGAY_SINH).toDateTime("dd/MM/yyyy");
                    else xdmbenhnhan.ngaysinh = xml.tong_hop.NGAY_SINH.toDateTime(dateFormat_mathe);
                }


                // macc is the first two characters of MA_THE; madt is "03" for cards starting with
                // "TE" and "01" otherwise; tuyen is 1 only when MA_LYDO_VVIEN is "3"; ptthu is 100
                // minus MUC_HUONG, so 80 gives 20; namsinh flags a year-only birth date; madv and
                // maphong come from MA_KHOA.
                psdangky xpsdangky = new psdangky()
                {
                    mabn = xml.tong_hop.MA_BN,
                    makb = mahosobn,
                    mathe = xml.tong_hop.MA_THE,
                    ngaybd = xml.tong_hop.GT_THE_TU.toDateTime(dateFormat_mathe),
                    ngaykt = xml.tong_hop.GT_THE_DEN.toDateTime(dateFormat_mathe),
                    mabvdk = xml.tong_hop.MA_DKBD,
                    mabvkb = xml.tong_hop.MA_CSKCB,
                    macc = xml.tong_hop.MA_THE.Substring(0, 2),
                    madt = xml.tong_hop.MA_THE.StartsWith("TE") ? "03" : "01",
                    ngaydk = xml.tong_hop.NGAY_VAO.toDateTime(dateFormat_ngay),
                    thangkt = xml.tong_hop.THANG_QT,
                    namkt = xml.tong_hop.NAM_QT,
                    tuyen = xml.tong_hop.MA_LYDO_VVIEN == "3" ? 1 : 0,
                    themoi = 1,
                    cothe = 1,
                    luongtt = luongtt,
                    tienthu = tienthu,
                    madv = GetMaDV(xml.tong_hop.MA_KHOA),
                    maphong = GetMaPhongFirst(xml.tong_hop.MA_KHOA),
                    ttkham = 1,
                    manoigt = xml.tong_hop.MA_NOI_CHUYEN,
                    dvttuoi = 1,
                    ptthu = (100.toDouble() - xml.tong_hop.MUC_HUONG).toDecimal(),
                    maicd = xml.tong_hop.MA_BENH,
                    maicdp = xml.tong_hop.MA_BENHKHAC,
                    kqcdoan = xml.tong_hop.TEN_BENH,
                    thang_qt = xml.tong_hop.THANG_QT,
                    nam_qt = xml.tong_hop.NAM_QT,
                    tinhtrang = 0,
                    ngayinphieu = xml.tong_hop.NGAY_RA.toDateTime(dateFormat_ngay),
                    namsinh = xml.tong_hop.NGAY_SINH.Length == 4 ? 1 : 0,
                    bant = 0,
                    dain = 1,
                };
                // The printing unit is the same unit resolved from MA_KHOA.
                xpsdangky.madv_inphieu = xpsdangky.madv;

                // The first two characters and the third character of the card code select a
                // dmchucai row; card "XY3..." gives macc "XY" and maql "3". A code shorter than
                // three characters makes Substring throw, and the catch rethrows.
                string macc = xpsdangky.mathe.Substring(0, 2);
                string maql = xpsdangky.mathe.Substring(2, 1);
                var qry = dmchucai.Where(x => x.macc == macc && x.maql == maql);
                // When a dmchucai row matches, its ptthu replaces the value derived from
                // MUC_HUONG.
                if (qry.IsNotNullAndAny())
                {
                    xpsdangky.ptthu = qry.First().ptthu;
                }

                // A year-only birth date gives registration year minus birth year; a full date
                // gives getAge measured at ngaydk.
                if (xml.tong_hop.NGAY_SINH.Length == 4)
                    xpsdangky.tuoi = xpsdangky.ngaydk.Year.toDecimal() - xml.tong_hop.NGAY_SINH.toDecimal();
                else xpsdangky.tuoi = xml.tong_hop.NGAY_SINH.toDateTime(dateFormat_mathe).getAge(xpsdangky.ngaydk);
                // An age of 0 is stored as 1.
                if (xpsdangky.tuoi == 0) xpsdangky.tuoi = 1;

                // Collects one khambenh per madv and maphong pair, first from service rows and
                // then from prescription groups, and is deduplicated again before insert.
                var lstKhamBenhFind = new List<khambenh>();

                List<chidinhcls> lstChiDinhClsFind = null;
                // Service rows are only handled when CHI_TIET_DVKT exists and has at least one
                // entry.
                if (xml.dsach_chi_tiet_dvkt.IsNotNull() && xml.dsach_chi_tiet_dvkt.CHI_TIET_DVKT.IsNotNull() && xml.dsach_chi_tiet_dvkt.CHI_TIET_DVKT.Count > 0)
                {
                    lstChiDinhClsFind = new List<chidinhcls>();

                    // Rows without MA_VAT_TU are services; macls is the first dmcls row whose
                    // macls_byt matches MA_DICH_VU and whose tt37 is 1, or empty when none
                    // matches.
                    xml.dsach_chi_tiet_dvkt.CHI_TIET_DVKT.Where(x => x.MA_VAT_TU.IsEmpty()).ForEachIfNotNull(x =>
                    {
                        var qryX = dmcls.Where(y => y.macls_byt.forceEqual(x.MA_DICH_VU) && y.tt37.toDecimalForce0() == 1);
                        string macls = "";
                        if (qryX.IsNotNullAndAny()) macls = qryX.First().macls;

                        // dongia and giabh are the payable share DON_GIA × TYLE_TT × 0.01, while
                        // giabhdm keeps the full price; DON_GIA 100000 with TYLE_TT 50 gives
                        // 50000. kqcdoan is read from dmicd for each row's MA_BENH.
                        var xChidinhcls = new chidinhcls()
                        {
                            mabn = xpsdangky.mabn,
                            makb = xpsdangky.makb,
                            macls = macls,
                            dongia = x.DON_GIA * x.TYLE_TT * 0.01M,
                            soluong = x.SO_LUONG,
                            giabhdm = x.DON_GIA,
                            giabh = x.DON_GIA * x.TYLE_TT * 0.01M,
                            tile = x.TYLE_TT,
                            madv = GetMaDV(x.MA_KHOA),
                            maphong = GetMaPhongFirst(x.MA_KHOA),
                            ngaykcb = x.NGAY_YL.toDateTime(dateFormat_ngay),
                            manv = dmnhanvien.Where(y => y.macc_hanhnghe_cv2348.forceEqual(x.MA_BAC_SI)).FirstOrNew().manv,
                            madt = xpsdangky.madt,
                            thangkt = xpsdangky.thangkt,
                            namkt = xpsdangky.namkt,
                            bhyt = 1,
                            maicd = x.MA_BENH,
                            kqcdoan = ClsPostgres.CmdPgSQL.GetString("SELECT tenviet FROM current.dmicd WHERE maicd={0}".toVFormat(x.MA_BENH.toPgVAR())),
                            dain = 1,
                            loaixn = "", soctvp = "", soctvphd = "", soctvpcl = "",
                            thang_qt = xpsdangky.thang_qt,
                            nam_qt = xpsdangky.nam_qt,
                            bant = 0,
                            mathe = xpsdangky.mathe
                        };
                        // Order and result time both take the NGAY_YL time, and thanhtien is
                        // dongia × soluong, so 50000 × 2 gives 100000.
                        xChidinhcls.ngaycd = xChidinhcls.ngaykcb;
                        xChidinhcls.giocls = xChidinhcls.ngaykcb;
                        xChidinhcls.thanhtien = xChidinhcls.dongia * xChidinhcls.soluong;

                        // The khambenh check below runs after this add and only creates a row for
                        // a room not yet seen.
                        lstChiDinhClsFind.Add(xChidinhcls);

                        //Gán Icd cho từng phòng
                        if (lstKhamBenhFind.Count == 0
                            || lstKhamBenhFind.Where(y => y.madv.forceEqual(xChidinhcls.madv) && y.maphong.forceEqual(xChidinhcls.maphong)).Any().IsFasle())
                        {
                            // The first service in a madv and maphong pair creates that room's
                            // khambenh with the service's time, staff and diagnosis; later
                            // services in the same room add nothing.
                            var xKhamBenh = new khambenh()
                            {
                                mabn = xpsdangky.mabn,
                                makb = xpsdangky.makb,
                                ngaykcb = xChidinhcls.ngaykcb,
                                maicd = xChidinhcls.maicd.toVString().IsEmpty() ? null : xChidinhcls.maicd,
                                kqcdoan = xChidinhcls.kqcdoan,
                                thangkt = xpsdangky.thangkt,
                                namkt = xpsdangky.namkt,
                                dakham = 3,
                                madv = xChidinhcls.madv,
                                maphong = xChidinhcls.maphong,
                                manv = xChidinhcls.manv,
                                //khu buồng
                                maxt = "01",
                                mapl = "01",
                                tinhtrang = 1,
                                dain = 1
                            };
                            // A code list such as "A;B;C" is split so maicd gets "A" and maicdp
                            // the rest with the outer separators trimmed, "B;C".
                            if (xKhamBenh.maicd.IsNotEmpty() && xKhamBenh.maicd.Contains(";"))
                            {
                                string maicd = xKhamBenh.maicd;
                                xKhamBenh.maicd = maicd.split(";")[0];
                                xKhamBenh.maicdp = maicd.replaceForce(xKhamBenh.maicd, "").trimStartEndForce(";");
                            }

                            lstKhamBenhFind.Add(xKhamBenh);

                        }
                    });

                    // Rows with MA_VAT_TU are copied into the drug list, creating it when absent,
                    // so they go through the stock lookup as drugs; SO_DANG_KY is left empty, so
                    // their stock match relies on code and name.
                    xml.dsach_chi_tiet_dvkt.CHI_TIET_DVKT.Where(x => x.MA_VAT_TU.IsNotEmpty()).ForEachIfNotNull(x =>
                    {
                        if (xml.dsach_chi_tiet_thuoc.IsNull()) xml.dsach_chi_tiet_thuoc = new DSACH_CHI_TIET_THUOC();
                        if (xml.dsach_chi_tiet_thuoc.CHI_TIET_THUOC.IsNull()) xml.dsach_chi_tiet_thuoc.CHI_TIET_THUOC = new List<CHI_TIET_THUOC>();
                        xml.dsach_chi_tiet_thuoc.CHI_TIET_THUOC.Add(new CHI_TIET_THUOC()
                        {
                            DON_GIA = x.DON_GIA,
                            DON_VI_TINH = x.DON_VI_TINH,
                            DUONG_DUNG = "",
                            HAM_LUONG = "",
                            LIEU_DUNG = "",
                            MA_BAC_SI = x.MA_BAC_SI,
                            MA_BENH = x.MA_BENH,
                            MA_KHOA = x.MA_KHOA,
                            MA_LK = x.MA_LK,
                            MA_NHOM = x.MA_NHOM,
                            MA_PTTT = x.MA_PTTT,
                            MA_THUOC = x.MA_VAT_TU,
                            NGAY_YL = x.NGAY_YL,
                            SO_DANG_KY = "",
                            SO_LUONG = x.SO_LUONG,
                            STT = x.STT,
                            TEN_THUOC = x.TEN_DICH_VU,
                            THANH_TIEN = x.THANH_TIEN,
                            TYLE_TT = x.TYLE_TT
                        });
                    });
                }



                //Nếu không có chi tiết thuốc vẫn phải cập nhật khambenh
                List<pshdxn> lstPshdxnFindLoaiXN = null;
                // Both lists stay null when there are no drug rows, and the insert step then skips
                // chungtu and pshdxn.
                List<chungtu> lstCtFindLoaiXN = null;
                // Set once any drug row has no stock match; it cancels every chungtu and pshdxn of
                // this record, not only that group.
                bool isHdPhongXN_PCancel = false;
                if (xml.dsach_chi_tiet_thuoc.IsNotNull() && xml.dsach_chi_tiet_thuoc.CHI_TIET_THUOC.IsNotNull() && xml.dsach_chi_tiet_thuoc.CHI_TIET_THUOC.Count > 0)
                {
                    // Reads the cached dmkhocp once so its khocp can filter stock rows in the
                    // loop.
                    dmkhocp xdmkhocp = dmkhocp;

                    // Drug rows are grouped by MA_BAC_SI, and each group becomes one chungtu with
                    // one pshdxn per row.
                    var chiTietThuoc_ByOrderDepartment = xml.dsach_chi_tiet_thuoc.CHI_TIET_THUOC.GroupBy(x => x.MA_BAC_SI)
                        .ToDictionary(grp => grp.Key, grp => grp.ToList());
                    if (chiTietThuoc_ByOrderDepartment.IsNotNull()
                        && chiTietThuoc_ByOrderDepartment.Any())
                    {
                        lstCtFindLoaiXN = new List<chungtu>();
                        lstPshdxnFindLoaiXN = new List<pshdxn>();

                        foreach (var pair in chiTietThuoc_ByOrderDepartment)
                        {
                            // A cancellation inside the inner loop only breaks that loop, so this
                            // check stops the remaining groups.
                            if (isHdPhongXN_PCancel) break;

                            // sohd is the record key, a dot and two random characters; key
                            // "123.xml" gives something like "123.xml.ab".
                            string sohd = "{0}.{1}".toVFormat(mahosobn, ClsExtensionMethods.RandomString(2));

                            // Date, diagnosis and staff come from the group's first row, and
                            // thanhtien sums SO_LUONG × DON_GIA, so rows 2 × 10000 and 1 × 5000
                            // give 25000. When an earlier chungtu already took the first room of
                            // the unit, the second room is used.
                            var xChungtu = new chungtu()
                            {
                                sohd = sohd,
                                ngayhd = pair.Value.First().NGAY_YL.toDateTime(dateFormat_ngay),
                                mabn = xpsdangky.mabn,
                                makh = xpsdangky.makb,
                                khochan = dmkhocp.khocpc,
                                khole = dmkhocp.khocp,
                                maicd = pair.Value.First().MA_BENH,
                                kqcdoan = ClsPostgres.CmdPgSQL.GetString("SELECT tenviet FROM current.dmicd WHERE maicd={0}".toVFormat(pair.Value.First().MA_BENH.toPgVAR())),
                                thangkt = xpsdangky.thangkt,
                                namkt = xpsdangky.namkt,
                                xoa = 0,
                                madt = xpsdangky.madt,
                                manv = dmnhanvien.Where(x=>x.macc_hanhnghe_cv2348.forceEqual(pair.Value.First().MA_BAC_SI)).FirstOrNew().manv,
                                taikhoan = login.taikhoanlv,
                                dain = xLuongQD,
                                loaixn = "xbb",
                                mathe = xpsdangky.mathe,
                                madv = GetMaDV(pair.Value.First().MA_KHOA),
                                maphong = lstCtFindLoaiXN.Where(y=>y.maphong.forceEqual(GetMaPhongFirst(pair.Value.First().MA_KHOA))).Any()
                                    ? GetMaPhongSecond(pair.Value.First().MA_KHOA) : GetMaPhongFirst(pair.Value.First().MA_KHOA),//Để trách phòng bị trùng colmn key
                                toatutruc = 0,
                                tenmay = ClsAppRun.tenMayWindow,
                                tientvat = pair.Value.Sum(x => (x.SO_LUONG * x.DON_GIA)),
                                thanhtien = pair.Value.Sum(x => (x.SO_LUONG * x.DON_GIA)),
                                loaitoa = xLuongQD,
                                ngayin = xml.tong_hop.NGAY_RA.toDateTime(dateFormat_ngay),
                                ngayuong = xml.tong_hop.SO_NGAY_DTRI.toDecimal(),//Tạm gán số ngày điều trị
                                kyhieu = "",
                                tutruc = "",
                                kho = dmkhocp.khocp,
                                maba = "",
                                thang_qt = xpsdangky.thang_qt,
                                nam_qt = xpsdangky.nam_qt,
                                bant = 0,
                                toaxv = 0,
                                vat = 0,
                            };

                            // Same split as for khambenh: the first code stays in maicd and the
                            // rest goes to maicdp.
                            if (xChungtu.maicd.IsNotEmpty() && xChungtu.maicd.Contains(";"))
                            {
                                string maicd = xChungtu.maicd;
                                xChungtu.maicd = maicd.split(";")[0];
                                xChungtu.maicdp = maicd.replaceForce(xChungtu.maicd, "").trimStartEndForce(";");
                            }

                            // Creation date and time both equal ngayhd, and the VAT total equals
                            // thanhtien.
                            xChungtu.ngaylap = xChungtu.ngayhd;
                            xChungtu.giolap = xChungtu.ngayhd;
                            xChungtu.tienvat = xChungtu.thanhtien;

                            // Added before its items are matched; a later cancellation drops the
                            // whole list.
                            lstCtFindLoaiXN.Add(xChungtu);

                            //Gán Icd cho từng phòng
                            var lstKhamBenhFind_PhongXN = lstKhamBenhFind.Where(y => y.madv.forceEqual(xChungtu.madv) && y.maphong.forceEqual(xChungtu.maphong));
                            // A room without khambenh gets a new one carrying this sohd; otherwise
                            // every existing khambenh of the room takes this chungtu's sohd, staff
                            // and time.
                            if (lstKhamBenhFind_PhongXN.Any().IsFasle())
                            {
                                var xKhamBenh = new khambenh()
                                {
                                    mabn = xpsdangky.mabn,
                                    makb = xpsdangky.makb,
                                    ngaykcb = xChungtu.ngayhd.toDateTime(),
                                    maicd = xChungtu.maicd.toVString().IsEmpty() ? null : xChungtu.maicd,
                                    kqcdoan = xChungtu.kqcdoan,
                                    thangkt = xpsdangky.thangkt,
                                    namkt = xpsdangky.namkt,
                                    dakham = 3,
                                    madv = xChungtu.madv,
                                    maphong = xChungtu.maphong,
                                    manv = xChungtu.manv,
                                    //khu buồng
                                    maxt = "01",
                                    mapl = "01",
                                    tinhtrang = 1,
                                    dain = 1,
                                    sohd = xChungtu.sohd,
                                    thang_qt = xpsdangky.thang_qt,
                                    nam_qt = xpsdangky.nam_qt,
                                };
                                if (xKhamBenh.maicd.IsNotEmpty() && xKhamBenh.maicd.Contains(";"))
                                {
                                    string maicd = xKhamBenh.maicd;
                                    xKhamBenh.maicd = maicd.split(";")[0];
                                    xKhamBenh.maicdp = maicd.replaceForce(xKhamBenh.maicd, "").trimStartEndForce(";");
                                }

                                lstKhamBenhFind.Add(xKhamBenh);

                            }
                            else
                            {
                                lstKhamBenhFind_PhongXN.ForEachIfNotNull(x =>
                                {
                                    x.sohd = xChungtu.sohd;
                                    x.manv = xChungtu.manv;
                                    x.ngaykcb = xChungtu.ngayhd.toDateTime();
                                });
                            }

                            foreach (var item in pair.Value)
                            {
                                // Stock is searched for the registration's namkt and thangkt
                                // period.
                                var gPstonkho = GetPstonkho(item.MA_THUOC, item.SO_DANG_KY, item.TEN_THUOC, xpsdangky.namkt, xpsdangky.thangkt);
                                //Không tìm thấy mã thuốc hủy cả hóa đơn đi
                                if (gPstonkho.IsNull() || gPstonkho.Count == 0)
                                {
                                    isHdPhongXN_PCancel = true;
                                    break;
                                }

                                // The shared counter is reset here, before each item, and read
                                // once for the stt of the pshdxn built below.
                                ClsExtensionMethods.resetIncreaseNumber(0);

                                if (gPstonkho.IsNotNull() && gPstonkho.Count > 0)
                                {
                                    
                                    // Prefers stock rows in the ward's khocp and then rows whose
                                    // giavat equals DON_GIA; each filter applies only when it
                                    // keeps some rows, and the first remaining row gives solo,
                                    // handung, mahh and visa.
                                    var lgPstonkho = gPstonkho.Where(x => x.khocp.forceEqual(xdmkhocp.khocp));
                                    if (lgPstonkho.Any()) gPstonkho = lgPstonkho.ToList();

                                    //Lọc theo giavat khi có nhiều lô nhập
                                    var lgPstonkho1 = gPstonkho.Where(x => x.giavat.Equals(item.DON_GIA));
                                    if (lgPstonkho1.Any()) gPstonkho = lgPstonkho1.ToList();

                                    // Header fields are copied from the chungtu; the line amount
                                    // is SO_LUONG × DON_GIA and theodon equals soluong.
                                    var xPshdxn = new pshdxn
                                    {
                                        sohd = xChungtu.sohd,
                                        ngayhd = xChungtu.ngayhd.toDateTime(),
                                        mabn = xpsdangky.mabn,
                                        makh = xpsdangky.makb,
                                        ngaylap = xChungtu.ngaylap.toDateTime(),
                                        giolap = xChungtu.giolap.toDateTime(),
                                        khochan = xChungtu.khochan,
                                        khole = xChungtu.khole,
                                        thangkt = xChungtu.thangkt,
                                        namkt = xChungtu.namkt,
                                        xoa = 0,
                                        madt = xChungtu.madt,
                                        taikhoan = xChungtu.taikhoan,
                                        dain = xChungtu.dain.toDecimal(),
                                        loaixn = xChungtu.loaixn,
                                        mathe = xChungtu.mathe,
                                        madv = xChungtu.madv,
                                        maphong = xChungtu.maphong,
                                        toatutruc = xChungtu.toatutruc.toDecimal(),
                                        tenmay = xChungtu.tenmay,
                                        loaitoa = xChungtu.loaitoa.toDecimal(),
                                        ngayin = xChungtu.ngayin.toDateTime(),
                                        kyhieu = "",
                                        tutruc = "",
                                        maba = "",
                                        giaban = item.DON_GIA,
                                        solo = gPstonkho.First().solo,
                                        handung = gPstonkho.First().handung,
                                        soluong = item.SO_LUONG,
                                        theodon = item.SO_LUONG,
                                        thanhtien = item.SO_LUONG * item.DON_GIA,
                                        mahh = gPstonkho.First().mahh,
                                        cachuong = item.LIEU_DUNG,
                                        bhyt = 1,
                                        visa = gPstonkho.First().visa,
                                        stt = ClsExtensionMethods.InCreaseNumber,
                                        soctvp = "",
                                        soctvphd = "",
                                        thang_qt = xpsdangky.thang_qt,
                                        nam_qt = xpsdangky.nam_qt,
                                    };
                                    // Price and amount with VAT equal the price and amount without
                                    // it.
                                    xPshdxn.giavat = xPshdxn.giaban;
                                    xPshdxn.tienvat = xPshdxn.thanhtien;
                                    lstPshdxnFindLoaiXN.Add(xPshdxn);
                                }
                                else
                                {
                                    isHdPhongXN_PCancel = true;
                                    break;
                                }
                            }
                        }
                    }
                }

                if (isHdPhongXN_PCancel)//tìm ko ra thuốc thì hủy đi nhé
                {
                    // Only chungtu and pshdxn are dropped; khambenh rows built or updated above,
                    // with their sohd, are still inserted.
                    lstCtFindLoaiXN = null;
                    lstPshdxnFindLoaiXN = null;
                }

                // All inserts of this record build up here and run in one ExecuteSQL call, in the
                // order patient, registration, services, drug lines, drug headers, rooms.
                string sSQL = "";

                if (xdmbenhnhan.IsNotNull())
                    sSQL += CmdSQL.getCMDInsert(xdmbenhnhan);
                if (xpsdangky.IsNotNull())
                    sSQL += CmdSQL.getCMDInsert(xpsdangky);

                if (lstChiDinhClsFind.IsNotNull() && lstChiDinhClsFind.Count > 0)
                {
                    lstChiDinhClsFind.ForEachIfNotNull(x =>
                    {
                        // Services keep only the first code of a ';' list, without a maicdp.
                        if (x.maicd.IsNotEmpty() && x.maicd.Contains(";"))
                            x.maicd = x.maicd.Split(';')[0];

                        sSQL += CmdSQL.getCMDInsert(x);
                    });
                }

                // chungtu rows are inserted only together with a non-empty pshdxn list.
                if (lstPshdxnFindLoaiXN.IsNotNull() && lstPshdxnFindLoaiXN.Count > 0)
                {
                    lstPshdxnFindLoaiXN.ForEachIfNotNull(x =>
                    {
                        sSQL += CmdSQL.getCMDInsert(x);
                    });

                    lstCtFindLoaiXN.ForEachIfNotNull(x =>
                    {
                        if (x.maicd.IsNotEmpty() && x.maicd.Contains(";"))
                            x.maicd = x.maicd.Split(';')[0];

                        sSQL += CmdSQL.getCMDInsert(x);
                    });
                }

                if (lstKhamBenhFind.IsNotNull() && lstKhamBenhFind.Count > 0)
                {
                    // Keeps the first khambenh for each madv and maphong pair, dropping any later
                    // duplicate.
                    lstKhamBenhFind = lstKhamBenhFind
                        .GroupBy(x => new { x.madv, x.maphong })
                        .Select(grp => grp.First()).ToList();

                    lstKhamBenhFind.ForEachIfNotNull(x =>
                    {
                        sSQL += CmdSQL.getCMDInsert(x);
                    });
                }

                if (sSQL.IsNotEmpty())
                {
                    ClsPostgres.CmdPgSQL.ExecuteSQL(sSQL);
                    // Returns the registration's madv as both key and value.
                    return new Dictionary<string, string>() { { xpsdangky.madv, xpsdangky.madv } };
                }
                else return null;
                
            }
            catch (Exception ex)
            {
                throw ex.newException(new StackFrame().GetMethod(), xml, multiXmlBool);
            }
        }

        /// <summary>
        /// Chooses the date and key columns by type: psdangky uses ngaydk and makb; chungtu and
        /// pshdxn use ngayhd and makh and also select oid; every other type uses ngaykcb and makb.
        /// </summary>
        private string xSQLLoadImported<T>(string endFixOfMakb)
        {
            string fDateColumn = "", fIDColumn = "", fOID = "";

            T xT = O.newOf<T>();

            if (xT.IsTypeOf2<psdangky>())
            {
                fDateColumn = "ngaydk";
                fIDColumn = "makb";
                fOID = "";
            }
            else if (xT.IsTypeOf2<chungtu>() || xT.IsTypeOf2<pshdxn>())
            {
                fDateColumn = "ngayhd";
                fIDColumn = "makh";
                fOID = "oid, ";
            }
            else
            {
                fDateColumn = "ngaykcb";
                fIDColumn = "makb";
                fOID = "";
            }

            string sSQL = "";
            sSQL += " SELECT {0} * FROM {1} ".toVFormat(fOID, xT.OfTable());
            // Leading dots of the suffix are trimmed and one dot added, so "xml" and ".xml" both
            // give LIKE '%.xml'.
            sSQL += " WHERE {0} LIKE {1} ".toVFormat(fIDColumn, ("%." + endFixOfMakb.trimStartForce(".")).toPgVAR());
            // The period condition comes from login.timeBC on the chosen date column and thangkt
            // and namkt.
            sSQL += "     AND {0} ".toVFormat(login.timeBC.xCreateConditionLoaiBC(fDateColumn, "thangkt", "namkt"));

            return sSQL;
        }

        /// <summary>
        /// Loads the imported rows of all five tables for the suffix and the login's period into
        /// the public lists.
        /// </summary>
        public void loadDataImported(string endFixOfMakb)
        {
            try
            {
                lstPsdangky = ClsPostgres.CmdPgSQL.GetDataTable(this.xSQLLoadImported<psdangky>(endFixOfMakb)).ToList<psdangky>();
                lstKhambenh = ClsPostgres.CmdPgSQL.GetDataTable(this.xSQLLoadImported<khambenh>(endFixOfMakb)).ToList<khambenh>();
                lstChidinhcls = ClsPostgres.CmdPgSQL.GetDataTable(this.xSQLLoadImported<chidinhcls>(endFixOfMakb)).ToList<chidinhcls>();
                lstChungTu = ClsPostgres.CmdPgSQL.GetDataTable(this.xSQLLoadImported<chungtu>(endFixOfMakb)).ToList<chungtu>();
                lstPshdxn = ClsPostgres.CmdPgSQL.GetDataTable(this.xSQLLoadImported<pshdxn>(endFixOfMakb)).ToList<pshdxn>();
            }
            catch (Exception ex)
            {
                throw ex.newException(new StackFrame().GetMethod());
            }
        }

        public void loadChidinhclsConImported(string endFixOfMakb)
        {
            try
            {
                // Reads chidinhcls rows with the same suffix and period filter but maps them to
                // chidinhclsCon, which carries a child list.
                lstChidinhclsCon = ClsPostgres.CmdPgSQL.GetDataTable(this.xSQLLoadImported<chidinhcls>(endFixOfMakb)).ToList<chidinhclsCon>();

                // Parent rows are those whose macls is a key of dicXNCha; when there are none,
                // lstChidinhclsCon is left as loaded.
                var qry = lstChidinhclsCon.Where(x => dicXNCha.ContainsKey(x.macls)).ToList();
                if (qry.Any())
                {
                    //Thêm các CLS con còn thiếu cho từng CLS cha
                    qry.ForEachIfNotNull(clscha =>
                    {
                        // Each parent's child list starts empty, so only children missing in the
                        // data are collected.
                        clscha.lstChidinhclsCon = new List<chidinhcls>();
                        if (dicXNCha.ContainsKey(clscha.macls))
                        {
                            var y = dicXNCha[clscha.macls];
                            if (y.Any())
                            {
                                y.ForEachIfNotNull(clscon =>
                                {
                                    // A child counts as present when a loaded row has the parent's
                                    // mabn and makb, the same day by toDecimalDate and the child's
                                    // macls.
                                    var r = lstChidinhclsCon.Where(x =>
                                        x.mabn.forceEqual(clscha.mabn) && x.makb.forceEqual(clscha.makb)
                                        && x.ngaykcb.toDecimalDate() == clscha.ngaykcb.toDecimalDate()
                                        && x.macls.forceEqual(clscon.macls));

                                    if (r.Any().IsFasle())
                                    {
                                        // The missing child is a zero-priced row with soluong 1
                                        // and the parent's unit, room, staff, period and
                                        // diagnosis; stt comes from the child's sttxn, with 0 when
                                        // empty.
                                        chidinhcls chidinhclsTemp = new chidinhcls
                                        {
                                            mabn = clscha.mabn,
                                            makb = clscha.makb,
                                            macls = clscon.macls,
                                            dongia = 0,
                                            soluong = 1,
                                            giabhdm = 0,
                                            giabh = 0,
                                            tile = 0,
                                            madv = clscha.madv,
                                            maphong = clscha.maphong,
                                            ngaykcb = clscha.ngaykcb,
                                            manv = clscha.manv,
                                            madt = clscha.madt,
                                            thangkt = clscha.thangkt,
                                            namkt = clscha.namkt,
                                            bhyt = 1,
                                            maicd = clscha.maicd,
                                            kqcdoan = clscha.kqcdoan,
                                            dain = 1,
                                            loaixn = clscha.loaixn,
                                            soctvp = clscha.soctvp,
                                            soctvphd = clscha.soctvphd,
                                            soctvpcl = clscha.soctvpcl,
                                            thang_qt = clscha.thang_qt,
                                            nam_qt = clscha.nam_qt,
                                            maba = clscha.maba,
                                            bant = clscha.bant,
                                            stt = clscon.sttxn.toDecimalForce0(),
                                        };
                                        chidinhclsTemp.ngaycd = clscha.ngaykcb;
                                        chidinhclsTemp.giocls = clscha.ngaykcb;
                                        chidinhclsTemp.thanhtien = 0;

                                        clscha.lstChidinhclsCon.Add(chidinhclsTemp);
                                    }
                                });
                            }
                        }
                    });
                }

                //Chỉ giữ các CLS cha có CLS con
                if (qry.Any()) lstChidinhclsCon = qry.Where(x => x.lstChidinhclsCon.Any()).ToList();
            }
            catch (Exception ex)
            {
                throw ex.newException(new StackFrame().GetMethod());
            }
        }

        /// <summary>
        /// True only when macls is in dmclsXN and at least one dmclsXN row names it as macha.
        /// </summary>
        private bool IsXetNghiemCha(string macls)
        {
            var qry = dmclsXN.Where(x => x.macls.forceEqual(macls));
            if (qry.Any())
            {
                return dmclsXN.Where(x => x.macha.forceEqual(qry.First().macls)).Any();
            }
            else return false;
        }

        /// <summary>
        /// Deletes one key from psdangky, khambenh and chidinhcls by makb and from chungtu and
        /// pshdxn by makh, in one ExecuteSQL call; dmbenhnhan rows are left in place.
        /// </summary>
        public void deleteMaKB(string makb)
        {
            try
            {
                string sSQL = "";
                sSQL += " delete from current.psdangky where makb = {0};";
                sSQL += " delete from current.khambenh where makb = {0};";
                sSQL += " delete from current.chidinhcls where makb = {0};";
                sSQL += " delete from current.chungtu where makh = {0};";
                sSQL += " delete from current.pshdxn where makh = {0};";

                ClsPostgres.CmdPgSQL.ExecuteSQL(sSQL.toVFormat(makb.toPgVAR()));
            }
            catch (Exception ex)
            {
                throw ex.newException(new StackFrame().GetMethod(), makb);
            }
        }
    }
}
