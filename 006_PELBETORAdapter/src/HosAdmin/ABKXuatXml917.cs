/*
 * Builds PostgreSQL queries over psxml rows from the current and xml130 schemas and loads the
 * results into a list of bkxml917 objects for a grid. Each row is joined to patient, inpatient,
 * registration and bang1 total data. loadData filters by the login's report period and record
 * type, unions both schemas and collapses duplicate ma_lk rows. loadDataByDataTableMaLK instead
 * restricts rows to a caller-supplied set of ma_lk values through a session temp table. The
 * constructor must run first, because the query builder reads the stored login.
 */
using PELBETOR.ClsPostgres;
using static PELBETOR.ClsPostgres.CmdOver;
using PELBETOR.Common;
using PELBETOR.Entity;
using PELBETOR.Entity.Common;
using PELBETOR.Entity.HosAdmin;
using current = PELBETOR.Entity.current;
using EBKXuatXml917 = PELBETOR.Entity.HosAdmin.EBKXuatXml917;
using ENVPhauThuat = PELBETOR.Entity.HosAdmin.ENVPhauThuat;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;

namespace PELBETOR.Adapter.HosAdmin
{
    public class ABKXuatXml917
    {
        #region Khởi tạo, tạo cấu trúc, thắc mắc... 
        #region Thuộc tính chung
        #region Sự kiện xử lý
        /// <summary>
        /// Turns a record-type value into its Vietnamese display label. Any value not handled by
        /// the switch gets an empty string.
        /// </summary>
        public static string dg_v_LoaiHoSo(v_LoaiHoSo vLoaiHoSo)
        {
            switch (vLoaiHoSo)
            {
                case v_LoaiHoSo.TatCa: return "Tất cả";
                case v_LoaiHoSo.NgoaiTru: return "Ngoại trú";
                case v_LoaiHoSo.NoiTru: return "Nội trú";
                case v_LoaiHoSo.BANgoaiTru: return "BA Ngoại trú";
            }
            return "";
        }
        #endregion

        #region Khai báo khác
        /// <summary>
        /// The constructor replaces this null with a new instance. xFieldsChuyenXml only uses it as
        /// the target of O.OfCol expressions to resolve column names.
        /// </summary>
        public EBKXuatXml917.bkxml917 bkxml917 = null;
        /// <summary>
        /// xSQLAllChuyenXml uses this instance only to resolve the xml917, xmlm0001 and xmlm0002
        /// column names through O.OfCol.
        /// </summary>
        public current.psxml psxml = new current.psxml();
        public current.nkguigiamdinh nkguigiamdinh = new current.nkguigiamdinh();
        public current.psguigiamdinh psguigiamdinh = new current.psguigiamdinh();
        #endregion
        #endregion

        #region Khai báo khởi tạo
        public ELogin login = null;
        /// <summary>
        /// createForceDatabase runs before the three OverData.check calls on the psxml,
        /// nkguigiamdinh and psguigiamdinh types. The stored login is read later by xSQLPsXml to
        /// build its period filter.
        /// </summary>
        public ABKXuatXml917(ELogin login)
        {
            this.login = login;
            this.bkxml917 = new EBKXuatXml917.bkxml917();
            OverData.createForceDatabase();
            OverData.check(typeof(current.psxml));
            OverData.check(typeof(current.nkguigiamdinh));
            OverData.check(typeof(current.psguigiamdinh));
        }
        #endregion

        #region Khai báo SQL
        /// <summary>
        /// Only the FROM table takes the schema argument; the joins always read current.dmbenhnhan,
        /// current.bnnoitru, current.psdangky and xml130.bang1. The psdangky join matches a row in
        /// three cases: maba values are equal, with null treated as ''; or dk.bant is 1 and dk.maba
        /// starts with 'N'; or psxml has no maba while dk has one. One psxml row can therefore
        /// match several registration rows. The trailing '' AS chuan_sql gives both UNION halves in
        /// loadData an identical last column.
        /// </summary>
        public string xSQLPsXml(v_LoaiHoSo vLoaiHoSo, bool boolChuyenXml = false, bool temp_ma_lk = false, string schema = "current")
        {
            try
            {
                string xSQL = "";
                xSQL += " SELECT "
                     + "    psxml.ma_lk, psxml.mabn, psxml.makb, psxml.maba, psxml.mabattconbh2, psxml.loaihosokcb, "
                     + "    psxml.daguibhxh, "
                     + "    psxml.ngay_ttoan, psxml.thang_qt, psxml.nam_qt, "
                     + "    bn.holot, bn.ten, bn.gioitinh, bn.ngaysinh, "
                     + "    COALESCE(nt.ravien,0) AS bnnoitru_ravien, "
                     + "    COALESCE(nt.mathe,'') AS bnnoitru_mathe, "
                     + "    COALESCE(nt.tongtienbh,0) AS bnnoitru_tongtienbh, "
                     + "    COALESCE(dk.dain,0) AS psdangky_dain, "
                     + "    COALESCE(dk.mathe,'') AS psdangky_mathe, "
                     + "    COALESCE(dk.tongtienbh,0) AS psdangky_tongtienbh, "
                     + "    COALESCE(bang1.t_tongchi_bh,0) AS t_tongchi_bh, "
                     + "    COALESCE(bang1.t_tongchi_bv,0) AS t_tongchi_bv, "
                     + "    '' AS chuan_sql "
                     + " FROM " + schema + ".psxml AS psxml "
                     + " LEFT JOIN current.dmbenhnhan AS bn ON bn.mabn = psxml.mabn "
                     + " LEFT JOIN current.bnnoitru AS nt ON psxml.mabn=nt.mabn AND psxml.makb=nt.makb AND COALESCE(psxml.maba,'')=COALESCE(nt.maba,'') "
                     + " LEFT JOIN current.psdangky AS dk ON psxml.mabn=dk.mabn AND psxml.makb=dk.makb AND (COALESCE(psxml.maba,'')=COALESCE(dk.maba,'') OR (COALESCE(dk.bant,0)=1 AND SUBSTRING(dk.maba FROM 1 FOR 1) = 'N') OR (COALESCE(psxml.maba,'')='' AND COALESCE(dk.maba,'')<>'')) "
                     + " LEFT JOIN xml130.bang1 AS bang1 ON psxml.ma_lk=bang1.ma_lk ";

                // In temp-table mode the query returns before any WHERE clause, so no period or
                // record-type filter applies. The temp_ma_lk table must already exist on the same
                // connection that runs this SQL.
                if (temp_ma_lk)
                {
                    xSQL += " INNER JOIN temp_ma_lk AS temp ON COALESCE(psxml.ma_lk,'')=COALESCE(temp.ma_lk,'') AND COALESCE(psxml.ma_lk,'')<>'' ";
                    return xSQL;
                }
                
                // The date condition comes from login.timeBC, built against ngay_ttoan, thang_qt
                // and nam_qt. Rows with a null or empty ma_lk are excluded in every record-type
                // case.
                xSQL += " WHERE {0} ".toVFormat(login.timeBC.xCreateConditionLoaiBC("psxml.ngay_ttoan", "psxml.thang_qt", "psxml.nam_qt"))
                    + " AND COALESCE(psxml.ma_lk,'')<>'' "
                    + "";

                #region Lọc theo loại hồ sơ
                // UPPER on both sides makes the prefix match case-insensitive. Because each
                // pattern is a prefix, 'BA_NGOAI_TRU...' does not match 'NGOAI_TRU%'. In LIKE, '_'
                // matches any single character. TatCa only requires a non-empty loaihosokcb.
                if (vLoaiHoSo == v_LoaiHoSo.NgoaiTru)
                    xSQL += " AND UPPER(psxml.loaihosokcb) LIKE UPPER('NGOAI_TRU%') ";
                else if (vLoaiHoSo == v_LoaiHoSo.NoiTru)
                    xSQL += " AND UPPER(psxml.loaihosokcb) LIKE UPPER('BA_NOI_TRU%') ";
                else if (vLoaiHoSo == v_LoaiHoSo.BANgoaiTru)
                    xSQL += " AND UPPER(psxml.loaihosokcb) LIKE UPPER('BA_NGOAI_TRU%') ";
                else
                    xSQL += " AND UPPER(COALESCE(psxml.loaihosokcb,'')) <> '' ";
                #endregion
                return xSQL;
            }
            catch (Exception ex) { throw ex.newException(new StackTrace().GetFrame(0).GetMethod()); }
        }
        /// <summary>
        /// Returns the ma_lk of every current.psxml row whose xml917, xmlm0001 and xmlm0002 values,
        /// with nulls read as '', concatenate to a non-empty string. For example, null, '' and 'x'
        /// join to 'x', so that row is kept, while null, null and '' is dropped.
        /// </summary>
        public string xSQLAllChuyenXml()
        {
            string xSQL = "";
            xSQL += " SELECT psxml.ma_lk, "
                    + "     '' AS chuan_sql "
                    + " FROM current.psxml AS psxml "
                + " WHERE COALESCE(psxml.{0},'')||COALESCE(psxml.{1},'')||COALESCE(psxml.{2},'') <> '' ".toVFormat(O.OfCol(() => psxml.xml917), O.OfCol(() => psxml.xmlm0001), O.OfCol(() => psxml.xmlm0002))
                + "";
            return xSQL;
        }
        #endregion

        #region Xử lý dữ liệu
        /// <summary>
        /// Filled by loadData or loadDataByDataTableMaLK. It stays null when either method throws,
        /// because both clear it first.
        /// </summary>
        public List<EBKXuatXml917.bkxml917> lstData { get; set; }
        /// <summary>
        /// Lấy dữ liệu
        /// </summary>
        public void loadData(v_LoaiHoSo vLoaiHoSo, bool boolChuyenXml = false)
        {
            try
            {
                // Clearing the list before querying keeps a failed load from leaving the previous
                // results in place. The DELETE that follows permanently removes current.psxml rows
                // whose ngay_ttoan formats as 01/01/0001, before any query reads the table.
                this.lstData = null;

                //Xóa những hồ sơ không có psxml.ngay_ttoan
                CmdPgSQL.ExecuteSQL("DELETE FROM current.psxml WHERE to_char(ngay_ttoan,'DD/MM/YYYY')='01/01/0001'");

                string xSQL = "";
                xSQL += xSQLPsXml(vLoaiHoSo, boolChuyenXml, false, "current");
                // UNION ALL keeps duplicates, so a ma_lk present in both current and xml130
                // produces two rows here; the grouping below merges them.
                xSQL += " UNION ALL ";
                xSQL += xSQLPsXml(vLoaiHoSo, boolChuyenXml, false, "xml130");
                var dtt = CmdPgSQL.GetDataTable(xSQL);
                lstData = dtt.ToList<EBKXuatXml917.bkxml917>();
                // Grouping is skipped when the query returned nothing, and lstData then holds
                // whatever ToList produced.
                if (Lamdba.IsNotNullAndAny(lstData))
                {
                    // Each group reuses its first row and overwrites four fields with the group
                    // maximum. For example, rows with daguibhxh 0 and 1 merge into one row with
                    // daguibhxh 1, while the other fields come from the first row only.
                    lstData = lstData.GroupBy(x => x.ma_lk).Select(grp =>
                    {
                        EBKXuatXml917.bkxml917 objGrp = grp.First();
                        objGrp.daguibhxh = grp.Max(x => x.daguibhxh);
                        objGrp.daguibyt = grp.Max(x => x.daguibyt);
                        objGrp.ngay_ttoan = grp.Max(x => x.ngay_ttoan);
                        objGrp.psdangky_dain = grp.Max(x => x.psdangky_dain);
                        return objGrp;
                    }).ToList();
                }
            }
            catch (Exception ex) { throw ex.newException(new StackTrace().GetFrame(0).GetMethod()); }
        }


        #region Load Data By DataTableMaLK
        /// <summary>
        /// Opens a dedicated Npgsql connection from CmdPgSQL's connection string because a
        /// PostgreSQL temporary table exists only in the session that created it. Creating,
        /// inserting and selecting must all run on this one connection. DROP TABLE IF EXISTS clears
        /// any copy left earlier in the same session.
        /// </summary>
        private DataTable ExecuteQueryAndReturnDataTable(DataTable dtMaLK)
        {
            DataTable dataTable = new DataTable();

            using (Npgsql.NpgsqlConnection conn = new Npgsql.NpgsqlConnection(CmdPgSQL.conn.ConnectionString))
            {
                conn.Open();

                //Table tạm temp_ma_lk
                string createTempTableSQL = @"
                    DROP TABLE IF EXISTS temp_ma_lk; 
                    CREATE TEMPORARY TABLE temp_ma_lk (
                        ma_lk VARCHAR(255) PRIMARY KEY
                    );
                ";

                using (var command = new Npgsql.NpgsqlCommand(createTempTableSQL, conn))
                {
                    command.ExecuteNonQuery(); // Tạo bảng tạm 
                }

                //Đưa dữ liệu từ dtMaLK vào trong temp table
                string insertTempSQL = @"
                    INSERT INTO temp_ma_lk (ma_lk)
                    SELECT UNNEST(@ma_lk)
                    ON CONFLICT (ma_lk) DO NOTHING;
                ";

                using (var command = new Npgsql.NpgsqlCommand(insertTempSQL, conn))
                {
                    // Reads the ma_lk column of every row as a string and sends the values as one
                    // array parameter, which UNNEST expands into rows. ON CONFLICT DO NOTHING
                    // stores a repeated ma_lk once. dtMaLK must contain a ma_lk column.
                    command.Parameters.AddWithValue("ma_lk", dtMaLK.AsEnumerable().Select(row => row["ma_lk"].ToString()).ToArray());
                    command.ExecuteNonQuery(); // Đưa dữ liệu vào bảng tạm
                }

                // TatCa with temp_ma_lk true makes xSQLPsXml return right after the temp-table
                // join, so rows are limited only by the supplied ma_lk values and always come from
                // current.psxml.
                string xSQL = xSQLPsXml(v_LoaiHoSo.TatCa, false, true); // Lệnh để lấy table giống như lstData

                using (var command = new Npgsql.NpgsqlCommand(xSQL, conn))
                using (var dataAdapter = new Npgsql.NpgsqlDataAdapter(command))
                {
                    // Fill runs the select and copies its columns and rows into the new DataTable
                    // before the connection is disposed.
                    dataAdapter.Fill(dataTable); // Thực thi lệnh SQL và đổ dữ liệu vào DataTable
                }
            }

            return dataTable;
        }
        /// <summary>
        /// Loads lstData for an explicit set of ma_lk values. It runs neither the DELETE nor the
        /// ma_lk grouping that loadData performs, so rows are mapped exactly as the query returns
        /// them.
        /// </summary>
        public void loadDataByDataTableMaLK(DataTable dtMaLK)
        {
            try
            {
                this.lstData = null;

                DataTable dtt = ExecuteQueryAndReturnDataTable(dtMaLK);

                lstData = dtt.ToList<EBKXuatXml917.bkxml917>();
            }
            catch (Exception ex) { throw ex.newException(new StackTrace().GetFrame(0).GetMethod()); }
        }
        #endregion
        #endregion

        #region Dữ liệu giao diện
        #region EBKXuatXml917.bkxml917 lưới danh sách
        /// <summary>
        /// Builds a new list on each read, holding the column names of mabn, makb, maba and
        /// loaihosokcb resolved from bkxml917.
        /// </summary>
        public List<string> xFieldsChuyenXml
        {
            get
            {
                List<string> gfds = new List<string>();
                gfds.Add(O.OfCol(() => bkxml917.mabn));
                gfds.Add(O.OfCol(() => bkxml917.makb));
                gfds.Add(O.OfCol(() => bkxml917.maba));
                gfds.Add(O.OfCol(() => bkxml917.loaihosokcb));
                return gfds;
            }
        }
        #endregion

        #region Tiêu đề cột, thanh nhóm
        /// <summary>
        /// Column bindings come from Ekippt property names, not from bkxml917. objName exists only
        /// so O.nameOf can resolve those names. A band whose single entry has an empty caption
        /// shows one column under the band title. The two nine-column bands pair previous-run
        /// fields (the _LanTruoc names) with current-run fields in the same order.
        /// </summary>
        public void toBandView(Control pParentControl, object objDataSource)
        {
            ENVPhauThuat.Ekippt objName = new ENVPhauThuat.Ekippt();
            PELBETOR.CtrlDev.PELBETORBandedGridView gridBand = new PELBETOR.CtrlDev.PELBETORBandedGridView(objDataSource);
            gridBand.AddGridBand("Mã NV", new List<string>[] {
                    new List<string>() {
                        "",
                         O.nameOf(() => objName.manv)
                    }
                });
            gridBand.AddGridBand("Họ tên", new List<string>[] {
                    new List<string>() {
                        "",
                         O.nameOf(() => objName.hotennv)
                    }
                });

            gridBand.AddGridBand("LẦN THỰC HIỆN TRƯỚC", new List<string>[] {
                    new List<string>() {
                        "Mã CLS",
                        O.nameOf(() => objName.macls_LanTruoc)
                    },
                    new List<string>() {
                        "Tên CLS",
                        O.nameOf(() => objName.tencls_LanTruoc)
                    },
                    new List<string>() {
                        "Mã BN",
                        O.nameOf(() => objName.mabn_LanTruoc)
                    },
                    new List<string>() {
                        "Mã KB",
                        O.nameOf(() => objName.makb_LanTruoc)
                    },
                    new List<string>() {
                        "Mã BA",
                        O.nameOf(() => objName.maba_LanTruoc)
                    },
                    new List<string>() {
                        "Bệnh nhân",
                        O.nameOf(() => objName.hotenbn_LanTruoc)
                    },
                    new List<string>() {
                        "Giờ BĐ",
                        O.nameOf(() => objName.ngaygiobd_LanTruoc)
                    },
                    new List<string>() {
                        "Giờ KT",
                        O.nameOf(() => objName.ngaygiokt_LanTruoc)
                    },
                    new List<string>() {
                        "Ngày sinh con",
                        O.nameOf(() => objName.ngaysinh_LanTruoc)
                    }
                });
            gridBand.AddGridBand("THỰC HIỆN HIỆN TẠI", new List<string>[] {
                    new List<string>() {
                        "Mã CLS",
                        O.nameOf(() => objName.macls)
                    },
                    new List<string>() {
                        "Tên CLS",
                        O.nameOf(() => objName.tencls)
                    },
                    new List<string>() {
                        "Mã BN",
                        O.nameOf(() => objName.mabn)
                    },
                    new List<string>() {
                        "Mã KB",
                        O.nameOf(() => objName.makb)
                    },
                    new List<string>() {
                        "Mã BA",
                        O.nameOf(() => objName.maba)
                    },
                    new List<string>() {
                        "Bệnh nhân",
                        O.nameOf(() => objName.hotenbn)
                    },
                    new List<string>() {
                        "Giờ BĐ",
                        O.nameOf(() => objName.ngaygiobd)
                    },
                    new List<string>() {
                        "Giờ KT",
                        O.nameOf(() => objName.ngaygiokt)
                    },
                    new List<string>() {
                        "Ngày sinh con",
                        O.nameOf(() => objName.ngaysinh)
                    }
                });
            gridBand.AddGridBand("Số phút cách nhau", new List<string>[] {
                    new List<string>() {
                        "",
                        O.nameOf(() => objName.sophut)
                    }
                });
            gridBand.AddGridBand("Trùng bệnh nhân", new List<string>[] {
                    new List<string>() {
                        "",
                        O.nameOf(() => objName.cungbenhnhan)
                    }
                });
            // The grid is built completely before showTo places it in the parent control.
            gridBand.showTo(pParentControl);

        }
        #endregion
        #endregion
        #endregion Khởi tạo, tạo cấu trúc, thắc mắc...

        #region Enums VALUE
        #region v_LoaiHoSo
        /// <summary>
        /// Both dg_v_LoaiHoSo and the record-type filter in xSQLPsXml branch on these values.
        /// </summary>
        public enum v_LoaiHoSo
        {
            TatCa,
            NgoaiTru,
            NoiTru,
            BANgoaiTru,
        }
        #endregion
        #endregion
    }

}
