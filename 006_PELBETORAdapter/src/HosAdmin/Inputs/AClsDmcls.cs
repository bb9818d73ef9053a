/*
 * Manages the clinical service catalogue table current.dmcls. It reads rows with optional tt37,
 * sudung and bhyt filters, builds an empty template table from the table's live column list,
 * proposes new macls codes, and validates an imported DataTable. Column names come from
 * arrColImport, which asks the database and falls back to the fixed _arrColImport list if that
 * query throws; loadFileMau depends on it. AutoMaCLS gets the next database number for a
 * two-letter prefix from GetMaxOfGroupGoodsCLS, then steps past codes already present in the
 * import data. CheckImport stops at the first failing rule, shows a warning and returns false.
 */
using PELBETOR;
using PELBETOR.ClsPostgres;
using PELBETOR.Common;
using PELBETOR.Entity.HosAdmin.Inputs;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using static PELBETOR.ClsPostgres.ClsDBStruc;

namespace PELBETOR.Adapter.HosAdmin.Inputs
{
    /// <summary>
    /// Keeps cached results (column names, loaded rows, property captions) in instance fields, so
    /// each instance holds its own copies.
    /// </summary>
    public class AClsDmcls
    {
        private string[] f_arrColImport = null;
        //Kiểm tra cấu trúc theo thứ tự hiển thị
        public string[] arrColImport
        {
            get
            {
                // The result is cached after the first success. If the column list comes back
                // empty, the field stays null, so the getter returns null and queries again on the
                // next access.
                if (f_arrColImport == null)
                {
                    List<StrucTable> lst;
                    try
                    {
                        lst = ClsDBStruc.GetListColumn("current", "dmcls");
                        if (lst.Any())
                            f_arrColImport = lst.Select(x => x.ColumnName).ToArray();
                    }
                    catch (Exception ex)
                    {
                        XMsgBox.Error("Lỗi thao tác", ex);
                        // When the query fails, the fixed list is used and cached, so later reads
                        // do not retry the database.
                        f_arrColImport = _arrColImport;
                    }
                }
                return f_arrColImport;
            }
        }//end prop

        /// <summary>
        /// CheckImport also uses this list as the set of columns an imported table must contain,
        /// whatever arrColImport returned.
        /// </summary>
        public string[] _arrColImport = new string[]{"macls","tencls" ,"dvt","bhyt" ,"kho" ,"maloai" ,"giabh" ,
                "giadan" ,"giadv" ,"giabh03" ,"giadan03" ,"giadv03" ,"giabh07" ,"giadan07" ,"giadv07"
                ,"ktcao" ,"ldanh" ,"maloaipt","stt_byt", "macls_byt","tyle_tt","macls2","macls_tt37"
                ,"macls_td37","mack", "quyet_dinh_917", "cong_bo_917" ,"ma_gia_917" ,"diengiaicls"
                ,"macls_byt_qd7603"};

        /// <summary>
        /// Filter choices shared by loadData and LoadDmclss; the TATCA member of each enum adds no
        /// condition.
        /// </summary>
        public enum loadTT37
        {
            TATCA,
            TT37,
            NOTTT37
        }

        public enum loadSuDung
        {
            TATCA,
            SUDUNG,
            NGUNGSUDUNG,
            DAXOA
        }
        public enum loadBHYT
        {
            TATCA,
            BHYT,
            KHONGBHYT
        }

        private List<PELBETOR.Entity.HosAdmin.Inputs.ClsDmcls> _lstDMCLS = null;
        public void loadData(loadTT37 numLoad, loadSuDung numLoadSuDung, loadBHYT numLoaiBHYT)
        {
            // Clearing the field first means the IsNull test below always passes, so every call
            // re-runs the query and replaces lstDMCLS.
            _lstDMCLS = null;
            try
            {
                if (_lstDMCLS.IsNull())
                {
                    _lstDMCLS = new List<PELBETOR.Entity.HosAdmin.Inputs.ClsDmcls>();
                    string zSQL = "";
                    zSQL += " SELECT      dmcls.* ";
                    zSQL += " FROM        current.dmcls AS dmcls ";
                    // The constant true condition lets each optional filter be appended as an AND
                    // clause.
                    zSQL += " WHERE 1 = 1 ";
                    switch (numLoad)
                    {
                        case loadTT37.TT37:
                            // COALESCE treats a null tt37 as 0, so rows with no value count as
                            // NOTTT37; the sudung and bhyt filters below treat null the same way.
                            zSQL += " AND COALESCE(dmcls.tt37,0) = 1 ";
                            break;
                        case loadTT37.NOTTT37:
                            zSQL += " AND COALESCE(dmcls.tt37,0) = 0 ";
                            break;
                    }

                    switch (numLoadSuDung)
                    {
                        case loadSuDung.NGUNGSUDUNG:
                            // sudung values used here: 2 for NGUNGSUDUNG, 1 for SUDUNG, and 0 or
                            // null for DAXOA.
                            zSQL += " AND COALESCE(dmcls.sudung,0) = 2 ";
                            break;
                        case loadSuDung.SUDUNG:
                            zSQL += " AND COALESCE(dmcls.sudung,0) = 1 ";
                            break;
                        case loadSuDung.DAXOA:
                            zSQL += " AND COALESCE(dmcls.sudung,0) = 0 ";
                            break;
                    }

                    switch (numLoaiBHYT)
                    {
                        case loadBHYT.BHYT:
                            zSQL += " AND COALESCE(dmcls.bhyt,0) = 1 ";
                            break;
                        case loadBHYT.KHONGBHYT:
                            zSQL += " AND COALESCE(dmcls.bhyt,0) = 0 ";
                            break;
                    }

                    // Rows are mapped to ClsDmcls. On failure the exception is rethrown with a
                    // message appended, and lstDMCLS keeps the empty list created above.
                    _lstDMCLS = CmdPgSQL.GetDataTable(zSQL).ToList<PELBETOR.Entity.HosAdmin.Inputs.ClsDmcls>();
                }
            }
            catch (Exception ex)
            {
                throw ex.AddString("Lỗi lấy danh mục cận lâm sàng, dịch vụ.");
            }
        }//end load

        /// <summary>
        /// Applies the same filters as loadData but returns the rows as current.dmcls entities
        /// through ToListByNewtonJson instead of storing them in lstDMCLS.
        /// </summary>
        public List<PELBETOR.Entity.current.dmcls> LoadDmclss(loadTT37 numLoad, loadSuDung numLoadSuDung, loadBHYT numLoaiBHYT)
        {
            try
            {
                string zSQL = "";
                zSQL += " SELECT      dmcls.* ";
                zSQL += " FROM        current.dmcls AS dmcls ";
                zSQL += " WHERE 1 = 1 ";
                switch (numLoad)
                {
                    case loadTT37.TT37:
                        zSQL += " AND COALESCE(dmcls.tt37,0) = 1 ";
                        break;
                    case loadTT37.NOTTT37:
                        zSQL += " AND COALESCE(dmcls.tt37,0) = 0 ";
                        break;
                }

                switch (numLoadSuDung)
                {
                    case loadSuDung.NGUNGSUDUNG:
                        zSQL += " AND COALESCE(dmcls.sudung,0) = 2 ";
                        break;
                    case loadSuDung.SUDUNG:
                        zSQL += " AND COALESCE(dmcls.sudung,0) = 1 ";
                        break;
                    case loadSuDung.DAXOA:
                        zSQL += " AND COALESCE(dmcls.sudung,0) = 0 ";
                        break;
                }

                switch (numLoaiBHYT)
                {
                    case loadBHYT.BHYT:
                        zSQL += " AND COALESCE(dmcls.bhyt,0) = 1 ";
                        break;
                    case loadBHYT.KHONGBHYT:
                        zSQL += " AND COALESCE(dmcls.bhyt,0) = 0 ";
                        break;
                }

                return CmdPgSQL.GetDataTable(zSQL).ToListByNewtonJson<PELBETOR.Entity.current.dmcls>();
            }
            catch (Exception ex)
            {
                throw ex.AddString("Lỗi lấy danh mục cận lâm sàng, dịch vụ.");
            }
        }//end load
        public List<PELBETOR.Entity.HosAdmin.Inputs.ClsDmcls> lstDMCLS { get => _lstDMCLS; set => _lstDMCLS = value; }

        private List<PELBETOR.Entity.HosAdmin.Inputs.ClsDmclsDiengiai> _lstDMCLSDienGiai = null;
        public List<PELBETOR.Entity.HosAdmin.Inputs.ClsDmclsDiengiai> lstDMCLSDienGiai
        {
            get
            {
                // Built once, with one entry per public property of ClsDmcls, pairing the results
                // of DisplayAttributeOfName and DisplayAttributeOfDescription for that property.
                if (_lstDMCLSDienGiai.IsNull())
                {
                    _lstDMCLSDienGiai = new List<ClsDmclsDiengiai>();
                    foreach (PropertyInfo item in typeof(PELBETOR.Entity.HosAdmin.Inputs.ClsDmcls).GetProperties())
                    {
                        _lstDMCLSDienGiai.Add(new ClsDmclsDiengiai(item.DisplayAttributeOfName(), item.DisplayAttributeOfDescription()));
                    }
                }
                return _lstDMCLSDienGiai;
            }
            set => _lstDMCLSDienGiai = value;
        }

        //Load dm file mẫu
        public System.Data.DataTable loadFileMau()
        {
            string zSQL = "";
            foreach (string s in arrColImport)
                zSQL += (s + ", ");
            zSQL = zSQL.trimEnd(",");
            //Cấu trúc của file mẫu
            zSQL = " SELECT {0} FROM current.dmcls WHERE 1 = 0 ".toVFormat(zSQL);
            // The WHERE 1 = 0 clause returns no rows, so the table carries only the column
            // structure, in arrColImport order, for use as the import template.
            System.Data.DataTable dt = CmdPgSQL.GetDataTable(zSQL);
            return dt;
        }//end load

        //Khoa Cận lâm sàng
        public System.Data.DataTable loadKhoCLS()
        {
            return CmdPgSQL.GetDataTable("SELECT * FROM current.dmkhocls ORDER BY kho;");
        }//end load

        //Loại cận lâm sàng
        public System.Data.DataTable loadLoaiCLS()
        {
            // CheckImport reads the same dmloaicls and dmloaipt tables to validate MaLoai and
            // MaLoaiPT.
            return CmdPgSQL.GetDataTable("SELECT maloai,tenloai FROM current.dmloaicls ORDER BY maloai;");
        }//end load

        //Loại phẫu thuật
        public System.Data.DataTable loadLoaiPT()
        {
            return CmdPgSQL.GetDataTable("SELECT maloai,tenloai FROM current.dmloaipt ORDER BY maloai;");
        }//end load

        public object GetMaxOfGroupGoodsCLS(int pNumber, string pCriteria)
        {

            int numCount = pNumber + 1;
            // Every non-digit is stripped from '0'||macls before the numeric cast, so XN15 yields
            // 15 and a code with no digits yields 0. Single quotes in pCriteria are doubled before
            // it goes into the LIKE prefix pattern, which is matched against upper-cased macls.
            string zSQL = "select max(regexp_replace('0'||macls, '[^0-9]+', '','g')::numeric) from current.dmcls where upper(macls) like '" + (pCriteria ?? "").Replace("'", "''") + "%';";

            string code = CmdPgSQL.GetString(zSQL);
            // With XN03 and XN15 stored under prefix XN, the query gives 15 and the result is
            // "16". An empty result starts the sequence at "1".
            if (code != "")
            {
                code = (Convert.ToInt32(code) + 1).ToString() ?? "";
            }
            else
            {
                code = (1).ToString() ?? "";
            }
            return code;
        }

        //Lấy mã cận lâm sàng
        public string AutoMaCLS(string pTenCLS, System.Data.DataTable dtDataExcel)
        {
            // When the import table has no rows, no code is proposed and an empty string is
            // returned.
            if (dtDataExcel.IsRowCountGreater0())
            {
                string myValue = "";
                // Padding with 'O' to at least four characters ensures the two-character prefix
                // taken below exists even for very short or empty names.
                pTenCLS = pTenCLS.RemoveSign4VietnameseString().Trim().RemoveSpecialCharacters().Trim().Replace("'", "").Replace(" ", "").ToUpper().PadRight(4, 'O');
                if (pTenCLS != "")
                {
                    // số ký tự lấy của mã mặt hàng cần tạo
                    int numCountChar = 2;
                    string myCriteria = pTenCLS.Substring(0, Convert.ToInt32(numCountChar)).ToUpper();


                    // The prefix is joined to the next database number, padded to two digits; for
                    // example, prefix XQ with a next number of 8 gives XQ08.
                    string nNumAuto = myCriteria.ToUpper() + (this.GetMaxOfGroupGoodsCLS(Convert.ToInt32(numCountChar), myCriteria)?.ToString() ?? "").PadLeft(2, '0');

                    // The loop makes up to 90000 attempts. Whenever the candidate already appears
                    // in the import table's macls column, its trailing number is incremented at
                    // the same width: XQ08 becomes XQ09, then XQ10, and XQ99 becomes XQ100.
                    for (int i = 0; i < 90000; i++)
                    {
                        if (dtDataExcel.Select("macls = '" + nNumAuto + "'").Count() == 0)
                            break;


                        string letters = Regex.Replace(nNumAuto, @"\d+$", ""); //tách chữ
                        string numbers = Regex.Match(nNumAuto, @"\d+$").Value; //tách số
                        int num = int.Parse(numbers) + 1; //tăng số
                        nNumAuto = letters + num.ToString(new string('0', numbers.Length));
                    }

                    myValue = nNumAuto;
                }

                return myValue;
            }
            else
                return "";
        }

        //Lấy mã cận lâm sàng
        public string AutoMaCLS(string pTenCLS, List<PELBETOR.Entity.HosAdmin.Inputs.ClsDmcls> lstImport)
        {
            // Uses the same steps as the DataTable overload but checks against the non-empty MaCLS
            // values of the list; a null or empty list yields an empty string.
            if (lstImport.IsNotNull() && lstImport.Count > 0)
            {
                string myValue = "";
                pTenCLS = pTenCLS.RemoveSign4VietnameseString().Trim().RemoveSpecialCharacters().Trim().Replace("'", "").Replace(" ", "").ToUpper().PadRight(4, 'O');
                if (pTenCLS != "")
                {
                    // số ký tự lấy của mã mặt hàng cần tạo
                    int numCountChar = 2;
                    string myCriteria = pTenCLS.Substring(0, Convert.ToInt32(numCountChar)).ToUpper();


                    string nNumAuto = myCriteria.ToUpper() + (this.GetMaxOfGroupGoodsCLS(Convert.ToInt32(numCountChar), myCriteria)?.ToString() ?? "").PadLeft(2, '0');

                    for (int i = 0; i < 90000; i++)
                    {
                        // The comparison is case-sensitive, and the list of codes is rebuilt on
                        // every attempt.
                        if (!lstImport.Where(x => x.MaCLS.IsNotEmpty()).Select(x => x.MaCLS).ToList().Contains(nNumAuto))
                            break;


                        string letters = Regex.Replace(nNumAuto, @"\d+$", ""); //tách chữ
                        string numbers = Regex.Match(nNumAuto, @"\d+$").Value; //tách số
                        int num = int.Parse(numbers) + 1; //tăng số
                        nNumAuto = letters + num.ToString(new string('0', numbers.Length));
                    }

                    myValue = nNumAuto;
                }

                return myValue;
            }
            else
                return "";
        }

        //Kiểm tra cấu trúc
        public bool CheckImport(System.Data.DataTable dtImport, System.Windows.Forms.Form pParentForm)
        {
            // Checks run in this order and stop at the first failure: no rows, missing columns,
            // empty required fields, numeric ranges, codes repeated in the file, codes already in
            // the database, unknown MaLoai, a MaLoai whose kho differs from Kho, and an unknown
            // MaLoaiPT.
            try
            {
                //Rỗng
                if (dtImport.IsNull() || dtImport.Rows.Count == 0)
                {
                    XMsgBox.Warn("Không có dữ liệu.", pParentForm);
                    return false;
                }

                //Cấu trúc
                List<string> lstColumns = dtImport.ListColumns();
                // Fails when a fallback column is missing from the columns of dtImport (names
                // compared without regard to case, as the rows are read into ClsDmcls).
                List<string> lstDif = this._arrColImport.Where(x => !lstColumns.Contains(x, StringComparer.OrdinalIgnoreCase)).ToList();
                if (lstDif.Any())
                {
                    XMsgBox.Warn(("Không đúng cấu trúc." + "\n" + "Không tìm thấy trường: [{0}]").toVFormat(string.Join(",", lstDif.ToArray()).ToHTMLBold()));
                    return false;
                }

                // Prices must be zero or more, and BHYT, KTCao and LDanh must be 0 or 1; one row
                // breaking any of these fails the whole import.
                Func<PELBETOR.Entity.HosAdmin.Inputs.ClsDmcls, bool> whereCompare = x =>
                x.GiaBH < 0 || x.GiaDan < 0 || x.GiaDV < 0 || x.GiaBH03 < 0 || x.GiaDan03 < 0
                || x.GiaDV03 < 0 || x.GiaBH07 < 0 || x.GiaDan07 < 0 || x.GiaDV07 < 0 || x.BHYT < 0 ||
                x.BHYT > 1 || x.KTCao < 0 || x.KTCao > 1 || x.LDanh < 0 || x.LDanh > 1;

                var lstImport = dtImport.ToList<PELBETOR.Entity.HosAdmin.Inputs.ClsDmcls>();

                //lstImport not empty
                Func<PELBETOR.Entity.HosAdmin.Inputs.ClsDmcls, bool> whereNotEmpty = x => x.MaCLS.IsEmpty() || x.TenCLS.IsEmpty() || x.MaLoai.IsEmpty() || x.Kho.IsEmpty();
                // Rows missing MaCLS, TenCLS, MaLoai or Kho are rejected before the numeric rule
                // runs.
                var lstImportInValid4RequiteColumn = lstImport.Where(whereNotEmpty).ToList();
                if (lstImportInValid4RequiteColumn.Any())
                {
                    XMsgBox.Warn("Mã [MaCLS,TenCLS,DVT,MaLoai] không rỗng.");
                    return false;
                }

                var lstImportNumberInValid = lstImport.Where(whereCompare).ToList();
                if (lstImportNumberInValid.Any())
                {
                    XMsgBox.Warn("Dữ liệu số phải lớn hơn 0 và không rỗng.");
                    return false;
                }

                //Mã bị trùng
                System.Collections.Generic.List<string> lstMaCLS = lstImport.Select(x => x.MaCLS).ToList();
                // Duplicates inside the file are found by exact, case-sensitive grouping, so A01
                // and a01 both pass this check.
                var listDuplicateA = lstMaCLS.GroupBy(x => x).Where(x => x.Count() > 1).Select(x => x.Key);
                if (listDuplicateA.Any())
                {
                    XMsgBox.Warn("Trùng mã cận lâm sàng [MaCLS]." + "{0}".toVFormat(String.Join(",", (listDuplicateA.ToArray()).ToArray()).ToHTMLBold()));
                    return false;
                }

                List<string> lstMaCLSDB = CmdPgSQL.GetDataTable("SELECT UPPER(macls) AS macls FROM current.dmcls").AsEnumerable().Select(row => row.Field<string>("macls")).ToList();
                // Against the database both sides are upper-cased, so a01 in the file clashes with
                // A01 already stored.
                List<string> lstMaCLSImportInValid = lstImport.Where(x => lstMaCLSDB.Contains(x.MaCLS.ToUpper())).Select(x => x.MaCLS).ToList();
                if (lstMaCLSImportInValid.Any())
                {
                    XMsgBox.Warn("Trùng mã cận lâm sàng [MaCLS]." + "{0}".toVFormat(String.Join(",", lstMaCLSImportInValid.ToArray()).ToHTMLBold()));
                    return false;
                }

                //Danh mục Loại
                Dictionary<string, string> dicKhoMaLoai = CmdPgSQL.GetDataTable("SELECT maloai, kho FROM current.dmloaicls").AsEnumerable()
                    .ToDictionary(row => row.Field<string>("maloai"), row => row.Field<string>("kho"));
                // dmloaicls maps each maloai to its kho. A repeated maloai in that table makes
                // ToDictionary throw, and the catch rewraps that exception.
                List<string> lstLoaiNotExist = lstImport.Where(x => !dicKhoMaLoai.ContainsKey(x.MaLoai)).Select(x => x.MaLoai).ToList();
                if (lstLoaiNotExist.Any())
                {
                    XMsgBox.Warn("Sai mã loại cận lâm sàng [MaLoai]." + "{0}".toVFormat(String.Join(",", lstLoaiNotExist.ToArray()).ToHTMLBold()));
                    return false;
                }

                //Danh mục Loại Kho Cận lâm sàng
                lstLoaiNotExist = lstImport.Where(x => dicKhoMaLoai.ContainsKey(x.MaLoai) && dicKhoMaLoai[x.MaLoai] != x.Kho).Select(x => x.MaLoai).ToList();
                // Reuses the map: a known MaLoai must belong to the same kho as the row's Kho, so
                // a type stored under one kho rejects a row that names another.
                if (lstLoaiNotExist.Any())
                {
                    XMsgBox.Warn("Sai mã loại cận lâm sàng [MaLoai]." + "{0}".toVFormat(String.Join(",", lstLoaiNotExist.ToArray()).ToHTMLBold()));
                    return false;
                }

                //Danh mục Loại PT
                List<string> lstMaLoaiPT = CmdPgSQL.GetDataTable("SELECT maloai FROM current.dmloaipt ").AsEnumerable().Select(row => row.Field<string>("maloai")).ToList();
                // Only rows whose Kho is a substring of ".PT.TT.", such as PT or TT, and that have
                // a non-empty MaLoaiPT are checked against dmloaipt.
                List<string> lstMaLoaiPTNotExist = lstImport.Where(x => ".PT.TT.".Contains(x.Kho) && x.MaLoaiPT.IsNotEmpty() && !lstMaLoaiPT.Contains(x.MaLoaiPT)).Select(x => x.MaLoaiPT).ToList();
                if (lstMaLoaiPTNotExist.Any())
                {
                    XMsgBox.Warn("Sai mã loại phẫu thuật, thủ thuật [MaLoaiPT]." + "{0}".toVFormat(String.Join(",", lstMaLoaiPTNotExist.ToArray()).ToHTMLBold()));
                    return false;
                }

                // The success message appears in the same warning box before true is returned.
                XMsgBox.Warn("Đã đúng cấu trúc.");
                return true;
            }
            catch (Exception ex)
            {
                // Any exception, including database errors, is rethrown with a message appended
                // instead of returning false.
                throw ex.AddString("Lỗi kiểm tra cấu trúc.");
            }
        }//end function

        public AClsDmcls()
        {
        }
    }
}
