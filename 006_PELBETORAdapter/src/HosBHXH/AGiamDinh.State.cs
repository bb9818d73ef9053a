/*
 * Holds the working state for assembling one insurance claim record: the patient, visit and record
 * keys, the record type and load mode, the decision format in quyet_dinh, lazily cached settings
 * and ICD codes, and the header and detail objects that later steps fill. The full constructor
 * stores the keys and may switch the record to KCBBanNgay when CheckToaXuatVien passes.
 * loadDataCheckin loads the header into TONG_HOP and then exports it. After a send, guiFinish
 * writes two send-log rows to the OverData database and bumps the send counter on current.psxml.
 * The field-name lists set element order for the 917 and 4210 layouts.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using PELBETOR.Common;
using PELBETOR.Common.Gas;
using PELBETOR.Entity;
using PELBETOR.Entity.Enum;
using PELBETOR.Entity.Enum.BHXH;
using PELBETOR.Adapter.Common;
using PELBETOR.Entity.HosBHXH;
using System.Xml.Serialization;
using PELBETOR.ClsPostgres;
using System.Windows.Forms;
using PELBETOR.Entity.HosBHXH.EGiamDinh;
using PELBETOR.Entity.current;
using System.Reflection;
using PELBETOR.Entity.HosBHXH.QD130;
using static PELBETOR.ClsPostgres.CmdOver;
using PELBETOR.SQL;
using OleDb = System.Data.OleDb;
using DH.ChuKySo;
using Newtonsoft.Json;

namespace PELBETOR.Adapter.HosBHXH
{
    public partial class AGiamDinh
    {

        /// <summary>
        /// TONG_HOP is assigned from onlyLoadtonghop before exportQD130CheckIn runs, and the
        /// export's string is returned unchanged. Any exception is rethrown after AddString tags it
        /// with this method's name.
        /// </summary>
        public string loadDataCheckin()
        {
            try
            {
                TONG_HOP = onlyLoadtonghop();
                return exportQD130CheckIn();
            }
            catch (Exception ex)
            {
                throw (ex).AddString("loadDataCheckin");
            }
        }
        #region loadData()
        /// <summary>
        /// Parameterless entry point that delegates to the overload, passing true.
        /// </summary>
        public void loadData()
        {
            loadData(true);
        }
        #endregion
        /// <summary>
        /// Keys of the record being processed. The full constructor sets them. GetBHYT2TTCon and
        /// DeletePsxml filter on them, and guiFinish copies them into the send log. After the
        /// lightweight constructor they stay null.
        /// </summary>
        public string mabn { get; set; }
        public string makb { get; set; }
        public string maba { get; set; }
        /// <summary>
        /// Fifth key alongside mabn, makb and maba. DeletePsxml matches on it and guiFinish copies
        /// it into psguigiamdinh.
        /// </summary>
        public string mabattconbh2 { get; set; }
        /// <summary>
        /// Can be overwritten to KCBBanNgay by the full constructor. GetBHYT2TTCon returns rows
        /// only for NoiTru.
        /// </summary>
        public v_LoaiHoSoKCB loaiHSKCB { get; set; }
        public v_LoadBenhNhan loaiLoadBN { get; set; }
        /// <summary>
        /// Falls back to ClsAppRun.nameExeRunning in the full constructor when left empty.
        /// </summary>
        public string taikhoanlv { get; set; }
        public bool IsBenhNhanHIVKhamThuong { get; set; } = false;
        /// <summary>
        /// Both constructors overwrite this default with their argument. vLoadDataForDT below is
        /// not set by either constructor and keeps Vienphi unless assigned.
        /// </summary>
        public v_LoadDataFor vLoadDataFor { get; set; } = v_LoadDataFor.Vienphi;
        public v_LoadDataFor vLoadDataForDT { get; set; } = v_LoadDataFor.Vienphi;

        /// <summary>
        /// The empty string marks "not loaded yet". If GetThamSo returns empty, the lookup is
        /// repeated on every read rather than cached.
        /// </summary>
        private string m_mabvbh = "";
        public string mabvbh
        {
            get
            {
                if (m_mabvbh.IsEmpty())
                    m_mabvbh = HOSSytem.GetThamSo("mabvbh");

                return m_mabvbh;
            }
        }

        /// <summary>
        /// Same lazy pattern as mabvbh: the setting is read on first access and re-read while it
        /// stays empty.
        /// </summary>
        private string m_tenbv = "";
        public string tenbv
        {
            get
            {
                if (m_tenbv.IsEmpty())
                    m_tenbv = HOSSytem.GetThamSo("tenbv");

                return m_tenbv;
            }
        }

        /// <summary>
        /// Null marks "not loaded". The table is fetched once, on first access, and reused for the
        /// object's lifetime. Rows with a NULL xoa count as not deleted because of COALESCE. If
        /// GetDataTable returns null, the query runs again on the next read.
        /// </summary>
        private DataTable m_dtMaICD = null;
        public DataTable dtMaICD
        {
            get
            {
                if (m_dtMaICD.IsNull())
                {
                    m_dtMaICD = CmdPgSQL.GetDataTable("SELECT maicd FROM current.dmicd WHERE COALESCE(xoa,0) = 0;");
                }
                return m_dtMaICD;
            }
        }

        /// <summary>
        /// Scans the cached table linearly on each call, comparing each row's maicd to the argument
        /// through forceEqual. Returns false when the table has no rows.
        /// </summary>
        public bool ExistMaICD(string maicd)
        {
            return dtMaICD.AsEnumerable().Where(x => x["maicd"].toVString().forceEqual(maicd)).Any();
        }

        /// <summary>
        /// Reads the shared HisObj.OptionBHXH on every access; nothing is cached here.
        /// </summary>
        private PELBETOR.Entity.HosBHXH.EOptionBHXH optionBHXH
        {
            get
            {
                return PELBETOR.Adapter.Common.HisObj.OptionBHXH;
            }
        }

        /// <summary>
        /// Defaults to QD130. RoundDonGia and GetBHYT2TTCon branch on it.
        /// </summary>
        public v_QuyetDinh quyet_dinh = v_QuyetDinh.QD130;
        /// <summary>
        /// Lightweight constructor. It sets the format, the load mode and the 4210 split mode, and
        /// it resets IsLoadData. It neither sets patient keys nor calls CheckToaXuatVien.
        /// </summary>
        public AGiamDinh(v_LoadDataFor vLoadDataFor, v_QuyetDinh quyet_dinh = v_QuyetDinh.QD130)
        {
            this.quyet_dinh = quyet_dinh;
            IsLoadData = false;
            this.vLoadDataFor = vLoadDataFor;
            vQuyetDinh4210Tachthe = v_QuyetDinh4210Tachthe.Theodinhdang;
        }
        public v_QuyetDinh4210Tachthe vQuyetDinh4210Tachthe { get; set; } = v_QuyetDinh4210Tachthe.Theodinhdang;
        /// <summary>
        /// Stores the keys before CheckToaXuatVien runs, because the check reads mabn, makb and
        /// loaiLoadBN from the fields just assigned.
        /// </summary>
        public AGiamDinh(string pMaBN, string pMaKB, string pMaBA, string pMaBATTConBH2, v_LoaiHoSoKCB pLoaiHSKCB, v_LoadBenhNhan pLoadBN, v_LoadDataFor vLoadDataFor, v_QuyetDinh quyet_dinh = v_QuyetDinh.QD130, string taikhoanlv = "")
        {
            mabn = pMaBN;
            makb = pMaKB;
            maba = pMaBA;
            mabattconbh2 = pMaBATTConBH2;
            loaiHSKCB = pLoaiHSKCB;
            loaiLoadBN = pLoadBN;
            this.vLoadDataFor = vLoadDataFor;
            //Toa xuat vien xem như ngoại trú
            if (CheckToaXuatVien(mabn, makb, loaiLoadBN))
            {
                loaiHSKCB = v_LoaiHoSoKCB.KCBBanNgay;
                maba = makb;
            }
            this.taikhoanlv = taikhoanlv;
            // An empty account name is replaced by the running executable's name, so taikhoanlv is
            // not left empty when that name is non-empty.
            if (this.taikhoanlv.IsEmpty())
                this.taikhoanlv = ClsAppRun.nameExeRunning;

            this.quyet_dinh = quyet_dinh;
            IsLoadData = false;
            vQuyetDinh4210Tachthe = v_QuyetDinh4210Tachthe.Theodinhdang;
        }

        private void checkDBStruc()
        {
        }

        /// <summary>
        /// Builds an SQL string expression that wraps a column in CDATA markers. For example,
        /// addCDDATA("ten_benh") gives '&lt;![CDATA['||ten_benh||']]&gt;'. colName is inserted
        /// verbatim, so it must be a column name or SQL expression, not a quoted value.
        /// </summary>
        private string addCDDATA(string colName)
        {
            return "'<![CDATA['||{0}||']]>'".toVFormat(colName);
        }

        #region decimal RoundDonGia
        /// <summary>
        /// Decimal places for unit prices: 3 under QD3176 and 2 under every other format. For
        /// example, 12.3456 is kept to three places for QD3176 and two otherwise.
        /// </summary>
        public decimal RoundDonGia
        {
            get
            {
                return quyet_dinh == v_QuyetDinh.QD3176 ? 3 : 2;
            }
        }
        #endregion

        #region setStatus()
        /// <summary>
        /// Does nothing for a null control. When called off the UI thread, it marshals through
        /// Invoke, because the control may only be touched on its owning thread. The value written
        /// is "[time]: text" with AddBeginNewLine applied, and null text becomes empty. Any
        /// exception is swallowed, so a status-display failure never stops the caller's work.
        /// </summary>
        private void setStatus(Control statusMemoEdit, string textStatusString)
        {
            if (statusMemoEdit.IsNotNull())
            {
                try
                {
                    if (statusMemoEdit.InvokeRequired)
                        statusMemoEdit.Invoke((MethodInvoker)(() =>
                        {
                            O.ForceSetValueProperty(statusMemoEdit, "EditValue", string.Format("[{0}]: {1}", DateTime.Now.toStringTimeChuan(), textStatusString ?? "").AddBeginNewLine());
                        }));
                    else
                        O.ForceSetValueProperty(statusMemoEdit, "EditValue", string.Format("[{0}]: {1}", DateTime.Now.toStringTimeChuan(), textStatusString ?? "").AddBeginNewLine());
                }
                catch
                {
                }
            }
        } 
        #endregion



        #region guiFinish()
        /// <summary>
        /// Runs after a record has been sent. It returns silently unless nkGuiGD is present and has
        /// a transaction code. TONG_HOP must already be loaded, because MA_LK and the totals are
        /// read from it.
        /// </summary>
        public void guiFinish(bool boolOnService, PELBETOR.Entity.current.nkguigiamdinh nkGuiGD)
        {
            if (nkGuiGD.IsNull())
                return;
            if (nkGuiGD.magiaodich.IsEmpty())
                return;
            try
            {
                Dictionary<string, object> hashValue;
                Dictionary<string, object> hashWhere = null;
                // The counter value is an SQL expression in [{ }] rather than a number. Its
                // COALESCE means a NULL counter counts as 0 before the +1, so the first finished
                // send gives 1.
                hashValue = new Dictionary<string, object>()
                {
                    { "daguibhxh", "[{COALESCE(daguibhxh,0)+1}]" }
                };
                hashWhere = new Dictionary<string, object>()
                {
                    { "ma_lk", TONG_HOP.MA_LK }
                };
                // When current.psxml has no row for this MA_LK, CapNhatPSXML runs first. Without a
                // matching row, the UPDATE built below would change nothing.
                var mlk = CmdPgSQL.GetString(@"SELECT ma_lk FROM current.psxml WHERE ma_lk=" + TONG_HOP.MA_LK.toPgVAR() + ";").toVString();
                if (mlk.IsEmpty())
                {
                    CapNhatPSXML();
                }
                // The update is only built here. It runs last, after the log inserts, so a failed
                // insert leaves the counter unchanged.
                var cmdUpdate = PELBETOR.ClsPostgres.CmdSQL.getCMDUpdate("current.psxml", hashValue, hashWhere);
                // The send logs live on the overdata database, which APsGuiGD makes with their tables.
                new PELBETOR.Adapter.HosAdmin.APsGuiGD(null);

                // Earlier logs for the same MA_LK, newest first. Their count drives solangui: with
                // two earlier rows, this send is numbered 3. A null table gives 0.
                var dataXmls = PELBETOR.ClsPostgres.CmdOver.OverData.GetDataTable("SELECT xml FROM {0} WHERE ma_lk = {1} ORDER BY ngaygui DESC;".toVFormat(PELBETOR.Common.O.OfTable(currentObj.nkguigiamdinh), TONG_HOP.MA_LK.toPgVAR()));
                var nkGuiGD2 = new PELBETOR.Entity.current.psguigiamdinh()
                {
                    solangui = (dataXmls.IsNotNull() ? dataXmls.Rows.Count + 1 : 0).toDecimal(),
                    loaihosokcb = loaiHSKCB.toVString(),
                    maba = maba,
                    mabn = mabn,
                    mabattconbh2 = mabattconbh2,
                    magiaodich = nkGuiGD.magiaodich,
                    makb = makb,
                    ma_lk = TONG_HOP.MA_LK,
                    nam_qt = TONG_HOP.NAM_QT,
                    ngay_ttoan = TONG_HOP.NGAY_TTOAN,
                    thang_qt = TONG_HOP.THANG_QT,
                    t_bhtt = TONG_HOP.T_BHTT,
                    t_bntt = TONG_HOP.T_BNTT,
                    t_thuoc = TONG_HOP.T_THUOC,
                    t_tongchi = TONG_HOP.T_TONGCHI,
                    t_vtyt = TONG_HOP.T_VTYT,
                    khachoso = 0
                };
                // Only the newest stored XML is compared, and only when it is non-empty and
                // deserializes. If its NAM_QT, THANG_QT, NGAY_VAO or NGAY_RA differs from the
                // current header, khachoso becomes 1. Otherwise it stays 0.
                if (dataXmls.IsNotNull() && dataXmls.Rows.Count > 0 && dataXmls.Rows[0]["xml"].toVString().IsNotEmpty())
                {
                    var giamdinhhs = dataXmls.Rows[0]["xml"].toVString().toSerializeModel<PELBETOR.Entity.HosBHXH.EGiamDinh.GIAMDINHHS>();
                    if (giamdinhhs.IsNotNull())
                    {
                        string MA_LK_XML = giamdinhhs.XML1.MA_LK;
                        string[] ss = { "NAM_QT", "THANG_QT", "MA_THE", "NGAY_VAO", "NGAY_RA" };
                        if (giamdinhhs.XML1.NAM_QT != TONG_HOP.NAM_QT
                        || giamdinhhs.XML1.THANG_QT != TONG_HOP.THANG_QT
                        || giamdinhhs.XML1.NGAY_VAO != TONG_HOP.NGAY_VAO
                        || giamdinhhs.XML1.NGAY_RA != TONG_HOP.NGAY_RA
                        )
                        {
                            nkGuiGD2.khachoso = 1;
                        }
                    }
                }
                // Both log rows, the caller's nkGuiGD and the derived psguigiamdinh, are joined
                // with ";" and sent to OverData as one batch.
                var cmdInsert = PELBETOR.ClsPostgres.CmdSQL.getCMDInsert(nkGuiGD) + ";" + (PELBETOR.ClsPostgres.CmdSQL.getCMDInsert(nkGuiGD2));

                PELBETOR.ClsPostgres.CmdOver.OverData.ExecuteSQL(cmdInsert);

                // Every ";" in the update becomes " RETURNING *;". This call uses CmdPgSQL, not
                // OverData, so if it fails the log rows already written stay in place.
                var dataResult = CmdPgSQL.ExecuteReturnDataTable(cmdUpdate.ReplaceIgnoreCase(";", " RETURNING *;"));
            }
            catch (Exception ex)
            {
                // Interactive callers get the exception, tagged with a message. Service callers
                // only log it to the "guiDuLieu_BHXH" file and continue, and a failure while
                // logging is ignored as well.
                if (!boolOnService)
                    throw ex.AddString("Lỗi cập nhật trạng thái gửi BHXH.");
                else
                {
                    try
                    {
                        ex.AddString("Lỗi cập nhật trạng thái gửi BHXH.").toLogFileOfName("guiDuLieu_BHXH");
                    }
                    catch { }
                }
            }
        }
        #endregion

        /// <summary>
        /// Returns rows only for QD3176 inpatient (NoiTru) records and null in every other case, so
        /// callers must handle null. Each row is a card from current.ttcon tied to this mabn, makb
        /// and maba, with loaitt 1 and a non-empty card number. Dates are formatted YYYYMMDD.
        /// MUC_HUONG is 100 minus ptthu, so a ptthu of 20 gives 80. The filter uses xoa = 0 without
        /// COALESCE, so rows with a NULL xoa are excluded here.
        /// </summary>
        private DataTable GetBHYT2TTCon()
        {
            if (quyet_dinh == v_QuyetDinh.QD3176 && loaiHSKCB == PELBETOR.Entity.Enum.BHXH.v_LoaiHoSoKCB.NoiTru)
            {
                string strSQL = "";
                strSQL += " SELECT  ";
                strSQL += "         COALESCE(ttcon.mathe,'') AS MA_THE,";
                strSQL += "         COALESCE(ttcon.mabvdk,'') AS MA_DKBD,";
                strSQL += "         COALESCE(ttcon.dtss,'') AS MA_KHUVUC,";
                strSQL += "         TO_CHAR(ttcon.ngaybd,'YYYYMMDD') AS GT_THE_TU, ";
                strSQL += "         TO_CHAR(ttcon.ngaykt,'YYYYMMDD') AS GT_THE_DEN, ";
                strSQL += "         CAST((100 - ttcon.ptthu) AS decimal) AS MUC_HUONG,";
                strSQL += "         '' AS chuan_sql ";
                strSQL += " FROM current.ttcon AS ttcon ";
                strSQL += " WHERE   ttcon.xoa  = 0 ";
                strSQL += "     AND ttcon.mabnme = " + mabn.toPgVAR();
                strSQL += "     AND ttcon.makbme = " + makb.toPgVAR();
                strSQL += "     AND ttcon.mabame = " + maba.toPgVAR();
                strSQL += "     AND COALESCE(ttcon.mathe,'') <> '' ";
                strSQL += "     AND COALESCE(ttcon.loaitt,0) = 1 ";
                strSQL += " ; ";
                return CmdPgSQL.GetDataTable(strSQL);
            }
            return null;
        }
        /// <summary>
        /// Removes every current.psxml row matching all five keys. The match ignores case, and a
        /// NULL column counts as ''. Errors are logged with this method's frame and rethrown.
        /// </summary>
        private void DeletePsxml()
        {
            try
            {
                var objT = new PELBETOR.Entity.current.psxml();
                string strSQLPsxml = "";
                strSQLPsxml += " DELETE FROM current.psxml ";
                strSQLPsxml += " WHERE  UPPER(COALESCE(loaihosokcb,'')) = UPPER(" + loaiHSKCB.toVString().toPgVAR() + ")";
                strSQLPsxml += "    AND UPPER(COALESCE(mabn,'')) = UPPER(" + mabn.toVString().toPgVAR() + ")";
                strSQLPsxml += "    AND UPPER(COALESCE(makb,'')) = UPPER(" + makb.toVString().toPgVAR() + ")";
                strSQLPsxml += "    AND UPPER(COALESCE(maba,'')) = UPPER(" + maba.toVString().toPgVAR() + ")";
                strSQLPsxml += "    AND UPPER(COALESCE(mabattconbh2,'')) = UPPER(" + mabattconbh2.toVString().toPgVAR() + ")";
                CmdPgSQL.ExecuteSQL(strSQLPsxml);
            }
            catch (Exception ex)
            {
                throw ex.LogException(new System.Diagnostics.StackFrame().GetMethod());
            }
        }
        /// <summary>
        /// Both constructors reset this to false.
        /// </summary>
        public bool IsLoadData = false;
        public PELBETOR.Entity.HosBHXH.EGiamDinh.TONG_HOP Etong_hop = new PELBETOR.Entity.HosBHXH.EGiamDinh.TONG_HOP();
        public PELBETOR.Entity.HosBHXH.EGiamDinh.CHI_TIET_THUOC EChi_tiet_thuoc = new PELBETOR.Entity.HosBHXH.EGiamDinh.CHI_TIET_THUOC();
        public PELBETOR.Entity.HosBHXH.EGiamDinh.CHI_TIET_DVKT EChi_tiet_dvkt = new PELBETOR.Entity.HosBHXH.EGiamDinh.CHI_TIET_DVKT();
        public PELBETOR.Entity.HosBHXH.EGiamDinh.HoSoInfo EHosoInfo = new PELBETOR.Entity.HosBHXH.EGiamDinh.HoSoInfo();
        private PELBETOR.Entity.HosBHXH.EGiamDinh.CHI_TIET_CLS EChi_tiet_cls = new PELBETOR.Entity.HosBHXH.EGiamDinh.CHI_TIET_CLS();
        private PELBETOR.Entity.HosBHXH.EGiamDinh.CHI_TIET_DIEN_BIEN_BENH EChi_tiet_dien_bien_benh = new PELBETOR.Entity.HosBHXH.EGiamDinh.CHI_TIET_DIEN_BIEN_BENH();
        /// <summary>
        /// Starts null and stays null until a load step assigns it.
        /// </summary>
        public PELBETOR.Entity.HosBHXH.EGiamDinh.TONG_HOP m_TONG_HOP = null;
        private PELBETOR.Entity.HosBHXH.EGiamDinh.DSACH_CHI_TIET_THUOC m_DSACH_CHI_TIET_THUOC = null;
        private PELBETOR.Entity.HosBHXH.EGiamDinh.DSACH_CHI_TIET_DVKT m_DSACH_CHI_TIET_DVKT = null;
        private PELBETOR.Entity.HosBHXH.EGiamDinh.DSACH_CHI_TIET_CLS m_DSACH_CHI_TIET_CLS = null;
        private PELBETOR.Entity.HosBHXH.EGiamDinh.DSACH_CHI_TIET_DIEN_BIEN_BENH m_DSACH_CHI_TIET_DIEN_BIEN_BENH = null;
        private PELBETOR.Entity.HosBHXH.EGiamDinh.GIAMDINHHS m_GIAMDINHHS = null;
        /// <summary>
        /// Read from the system settings once per instance, when the object is constructed.
        /// </summary>
        public string SYSTEM_QD3176_NGAYAPDUNG = PELBETOR.Adapter.Common.HisSystemObj.FindGiaTriSYSSring("qd3176.ngayapdung");
        /// <summary>
        /// Null means "not yet decided". True and false hold a decision once one is made.
        /// </summary>
        public bool? isUse3176 = null;
        private PELBETOR.Entity.HosBHXH.EGiamDinh.GIAMDINHHS fGIAMDINHHS4750 = null;
        /// <summary>
        /// Holders for the QD130 XML sections. Each stays null until a load or export step assigns
        /// it.
        /// </summary>
        private PELBETOR.Entity.HosBHXH.QD130.TONG_HOP XML014750 { get; set; } = null;
        private PELBETOR.Entity.HosBHXH.QD130.CHITIEU_CHITIET_THUOC XML024750 { get; set; } = null;
        private PELBETOR.Entity.HosBHXH.QD130.CHITIEU_CHITIET_DVKT_VTYT XML034750 { get; set; } = null;
        private PELBETOR.Entity.HosBHXH.QD130.CHITIEU_CHITIET_DICHVUCANLAMSANG XML044750 { get; set; } = null;
        private PELBETOR.Entity.HosBHXH.QD130.CHITIEU_CHITIET_DIENBIENLAMSANG XML054750 { get; set; } = null;
        private PELBETOR.Entity.HosBHXH.QD130.CHI_TIEU_HO_SO_BENH_AN_CHAM_SOC_VA_DIEU_TRI_HIV_AIDS XML064750 { get; set; } = null;
        private PELBETOR.Entity.HosBHXH.QD130.XML7 XML074750 { get; set; } = null;
        private PELBETOR.Entity.HosBHXH.QD130.XML8 XML084750 { get; set; } = null;
        private PELBETOR.Entity.HosBHXH.QD130.CHI_TIEU_DU_LIEU_GIAY_CHUNG_SINH XML094750 { get; set; } = null;
        private PELBETOR.Entity.HosBHXH.QD130.XML10 XML104750 { get; set; } = null;
        private PELBETOR.Entity.HosBHXH.QD130.XML11 XML114750 { get; set; } = null;
        private PELBETOR.Entity.HosBHXH.QD130.XML12 XML124750 { get; set; } = null;
        private PELBETOR.Entity.HosBHXH.QD130.XML13 XML134750 { get; set; } = null;
        private PELBETOR.Entity.HosBHXH.QD130.XML14 XML144750 { get; set; } = null;
        private PELBETOR.Entity.HosBHXH.QD130.CHI_TIEU_DIEUTRI_BENHLAO XML154750 { get; set; } = null;
        private PELBETOR.Entity.HosBHXH.QD130.Psxml Psxml { get; set; } = null;
        /// <summary>
        /// Signing client from DH.ChuKySo, created with each instance.
        /// </summary>
        public CallAPI KySoXML = new CallAPI();
        List<string> ListFieldCDData = new List<string>() { "HO_TEN", "", "DIA_CHI", "TEN_BENH", "TEN_THUOC", "HAM_LUONG", "TEN_DICH_VU" };

        

        #region Danh sách các trường 917 và 4210
        // XML1
        public List<string> LstField917_XML1 = new List<string>() {
                    "MA_LK",
                    "STT",
                    "MA_BN",
                    "HO_TEN",
                    "NGAY_SINH",
                    "GIOI_TINH",
                    "DIA_CHI",
                    "MA_THE",
                    "MA_DKBD",
                    "GT_THE_TU",
                    "GT_THE_DEN",
                    "TEN_BENH",
                    "MA_BENH",
                    "MA_BENHKHAC",
                    "MA_LYDO_VVIEN",
                    "MA_NOI_CHUYEN",
                    "MA_TAI_NAN",
                    "NGAY_VAO",
                    "NGAY_RA",
                    "SO_NGAY_DTRI",
                    "KET_QUA_DTRI",
                    "TINH_TRANG_RV",
                    "NGAY_TTOAN",
                    "MUC_HUONG",
                    "T_THUOC",
                    "T_VTYT",
                    "T_TONGCHI",
                    "T_BNTT",
                    "T_BHTT",
                    "T_NGUONKHAC",
                    "T_NGOAIDS",
                    "NAM_QT",
                    "THANG_QT",
                    "MA_LOAI_KCB",
                    "MA_KHOA",
                    "MA_CSKCB",
                    "MA_KHUVUC",
                    "MA_PTTT_QT",
                    "CAN_NANG" };

        // XML 2
        public List<string> LstField917_XML2 = new List<string>() {
                    "CHI_TIET_THUOC",
                    "MA_LK",
                    "STT",
                    "MA_THUOC",
                    "MA_NHOM",
                    "TEN_THUOC",
                    "DON_VI_TINH",
                    "HAM_LUONG",
                    "DUONG_DUNG",
                    "LIEU_DUNG",
                    "SO_DANG_KY",
                    "SO_LUONG",
                    "DON_GIA",
                    "TYLE_TT",
                    "THANH_TIEN",
                    "MA_KHOA",
                    "MA_BAC_SI",
                    "MA_BENH",
                    "NGAY_YL",
                    "MA_PTTT",
        };
        // XML 3
        public List<string> LstField917_XML3 = new List<string>() {
                    "CHI_TIET_DVKT",
                    "MA_LK",
                    "STT",
                    "MA_DICH_VU",
                    "MA_VAT_TU",
                    "MA_NHOM",
                    "TEN_DICH_VU",
                    "DON_VI_TINH",
                    "SO_LUONG",
                    "DON_GIA",
                    "TYLE_TT",
                    "THANH_TIEN",
                    "MA_KHOA",
                    "MA_BAC_SI",
                    "MA_BENH",
                    "NGAY_YL",
                    "NGAY_KQ",
                    "MA_PTTT"
        };
        // XML4
        public List<string> LstField917_XML4 = new List<string>() {
                    "CHI_TIET_CLS",
                    "MA_LK",
                    "STT",
                    "MA_DICH_VU",
                    "MA_CHI_SO",
                    "TEN_CHI_SO",
                    "GIA_TRI",
                    "MA_MAY",
                    "MO_TA",
                    "KET_LUAN",
                    "NGAY_KQ"
        };
        // XML5
        public List<string> LstField917_XML5 = new List<string>() {
                    "CHI_TIET_DIEN_BIEN_BENH",
                    "MA_LK",
                    "STT",
                    "DIEN_BIEN",
                    "HOI_CHAN",
                    "PHAU_THUAT",
                    "NGAY_YL"
        };
        /// <summary>
        /// Element order for XML1 under 4210. Compared with the 917 list, it adds MIEN_CUNG_CT and
        /// T_BNCCT and has no MUC_HUONG.
        /// </summary>
        public List<string> LstField4210_XML1 = new List<string>() {
                    "MA_LK",
                    "STT",
                    "MA_BN",
                    "HO_TEN",
                    "NGAY_SINH",
                    "GIOI_TINH",
                    "DIA_CHI",
                    "MA_THE",
                    "MA_DKBD",
                    "GT_THE_TU",
                    "GT_THE_DEN",
                    "MIEN_CUNG_CT",
                    "TEN_BENH",
                    "MA_BENH",
                    "MA_BENHKHAC",
                    "MA_LYDO_VVIEN",
                    "MA_NOI_CHUYEN",
                    "MA_TAI_NAN",
                    "NGAY_VAO",
                    "NGAY_RA",
                    "SO_NGAY_DTRI",
                    "KET_QUA_DTRI",
                    "TINH_TRANG_RV",
                    "NGAY_TTOAN",
                    "T_THUOC",
                    "T_VTYT",
                    "T_TONGCHI",
                    "T_BNTT",
                    "T_BNCCT",
                    "T_BHTT",
                    "T_NGUONKHAC",
                    "T_NGOAIDS",
                    "NAM_QT",
                    "THANG_QT",
                    "MA_LOAI_KCB",
                    "MA_KHOA",
                    "MA_CSKCB",
                    "MA_KHUVUC",
                    "MA_PTTT_QT",
                    "CAN_NANG"
                };
        /// <summary>
        /// Identical to LstField4210_XML1 except for the extra NGAY_VAO_NOI_TRU at the end.
        /// </summary>
        public List<string> LstField4210_XML1_4h = new List<string>() {
                    "MA_LK",
                    "STT",
                    "MA_BN",
                    "HO_TEN",
                    "NGAY_SINH",
                    "GIOI_TINH",
                    "DIA_CHI",
                    "MA_THE",
                    "MA_DKBD",
                    "GT_THE_TU",
                    "GT_THE_DEN",
                    "MIEN_CUNG_CT",
                    "TEN_BENH",
                    "MA_BENH",
                    "MA_BENHKHAC",
                    "MA_LYDO_VVIEN",
                    "MA_NOI_CHUYEN",
                    "MA_TAI_NAN",
                    "NGAY_VAO",
                    "NGAY_RA",
                    "SO_NGAY_DTRI",
                    "KET_QUA_DTRI",
                    "TINH_TRANG_RV",
                    "NGAY_TTOAN",
                    "T_THUOC",
                    "T_VTYT",
                    "T_TONGCHI",
                    "T_BNTT",
                    "T_BNCCT",
                    "T_BHTT",
                    "T_NGUONKHAC",
                    "T_NGOAIDS",
                    "NAM_QT",
                    "THANG_QT",
                    "MA_LOAI_KCB",
                    "MA_KHOA",
                    "MA_CSKCB",
                    "MA_KHUVUC",
                    "MA_PTTT_QT",
                    "CAN_NANG",
                    "NGAY_VAO_NOI_TRU"
                };
        // XML 2
        public List<string> LstField4210_XML2 = new List<string>() {
                    "CHI_TIET_THUOC",
                    "MA_LK",
                    "STT",
                    "MA_THUOC",
                    "MA_NHOM",
                    "TEN_THUOC",
                    "DON_VI_TINH",
                    "HAM_LUONG",
                    "DUONG_DUNG",
                    "LIEU_DUNG",
                    "SO_DANG_KY",
                    "TT_THAU",
                    "PHAM_VI",
                    "SO_LUONG",
                    "DON_GIA",
                    "TYLE_TT",
                    "THANH_TIEN",
                    "MUC_HUONG",
                    "T_NGUONKHAC",
                    "T_BNTT",
                    "T_BHTT",
                    "T_BNCCT",
                    "T_NGOAIDS",
                    "MA_KHOA",
                    "MA_BAC_SI",
                    "MA_BENH",
                    "NGAY_YL",
                    "MA_PTTT"
        };
        // XML 3
        public List<string> LstField4210_XML3 = new List<string>() {
                    "CHI_TIET_DVKT",
                    "MA_LK",
                    "STT",
                    "MA_DICH_VU",
                    "MA_VAT_TU",
                    "MA_NHOM",
                    "GOI_VTYT",
                    "TEN_VAT_TU",
                    "TEN_DICH_VU",
                    "DON_VI_TINH",
                    "PHAM_VI",
                    "SO_LUONG",
                    "DON_GIA",
                    "TT_THAU",
                    "TYLE_TT",
                    "THANH_TIEN",
                    "T_TRANTT",
                    "MUC_HUONG",
                    "T_NGUONKHAC",
                    "T_BNTT",
                    "T_BHTT",
                    "T_BNCCT",
                    "T_NGOAIDS",
                    "MA_KHOA",
                    "MA_GIUONG",
                    "MA_BAC_SI",
                    "MA_BENH",
                    "NGAY_YL",
                    "NGAY_KQ",
                    "MA_PTTT"
        };
        /// <summary>
        /// Its first entry, CHI_TIET_CLS, is the element name rather than a field, as in the XML2,
        /// XML3 and XML5 lists. The entries match the 917 XML4 list exactly.
        /// </summary>
        public List<string> LstField4210_XML4 = new List<string>() {
                    "CHI_TIET_CLS",
                    "MA_LK",
                    "STT",
                    "MA_DICH_VU",
                    "MA_CHI_SO",
                    "TEN_CHI_SO",
                    "GIA_TRI",
                    "MA_MAY",
                    "MO_TA",
                    "KET_LUAN",
                    "NGAY_KQ"
        };
        /// <summary>
        /// Same entries as the 917 XML5 list, with the element name CHI_TIET_DIEN_BIEN_BENH first.
        /// </summary>
        public List<string> LstField4210_XML5 = new List<string>() {
                    "CHI_TIET_DIEN_BIEN_BENH",
                    "MA_LK",
                    "STT",
                    "DIEN_BIEN",
                    "HOI_CHAN",
                    "PHAU_THUAT",
                    "NGAY_YL"
        };
        #endregion

        
        private string fExecutingAssemblyVersion = "";
        
    }

}
