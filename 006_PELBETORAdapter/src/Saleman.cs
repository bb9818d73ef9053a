/*
 * Wraps one PostgreSQL command object with what the sales screens read and write: catalogue lists,
 * login, permissions and invoices. Catalogue lists are read through findEntity on first use and
 * kept in private fields. Calling a list's Get method reads it again and replaces the cached list.
 * DangNhap stores the matched employee in Userlogin, and InsertHoadon later reads it to fill the
 * invoice's creator code. Each write method builds all of its statements into one SQL string and
 * sends them in a single ExecuteSQL call, and CheckPgTable runs PgCheckType.CheckPgTable for
 * whichever entity types it is given.
 */
using PELBETOR.ClsPostgres;
using PELBETOR.Common;
using PELBETOR.Common.Gas;
using PELBETOR.Entity;
using PELBETOR.Entity.Saleman;
using PELBETOR.Entity.Saleman.Danhmuc;
using PELBETOR.Entity.Saleman.Phatsinh;
using PELBETOR.SQLPg;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Linq.Expressions;
using PELBETOR.Adapter.Common;

namespace PELBETOR.Adapter
{
    /// <summary>
    /// An instance holds its own caches and Userlogin, so everything that uses the same instance
    /// shares the same lists and login state.
    /// </summary>
    public class Saleman
    {
        #region Entity
        /// <summary>
        /// Each E property below creates an empty entity on its first read and returns that same
        /// object on later reads. Etrangin is the sample object that GetDsTrangin passes when it
        /// picks its columns.
        /// </summary>
        public donvitinh Edonvitinh
        {
            get
            {
                if (fEdonvitinh.IsNull()) { fEdonvitinh = new donvitinh(); }
                return fEdonvitinh;
            }
        }
        public nhanvien Enhanvien
        {
            get
            {
                if (fEnhanvien.IsNull()) { fEnhanvien = new nhanvien(); }
                return fEnhanvien;
            }
        }
        public phanquyen Ephanquyen
        {
            get
            {
                if (fEphanquyen.IsNull()) { fEphanquyen = new phanquyen(); }
                return fEphanquyen;
            }
        }
        public hanghoa Ehanghoa
        {
            get
            {
                if (fEhanghoa.IsNull()) { fEhanghoa = new hanghoa(); }
                return fEhanghoa;
            }
        }
        public loainhanvien Eloainhanvien
        {
            get
            {
                if (fEloainhanvien.IsNull()) { fEloainhanvien = new loainhanvien(); }
                return fEloainhanvien;
            }
        }
        public nganhhang Enganhhang
        {
            get
            {
                if (fEnganhhang.IsNull()) { fEnganhhang = new nganhhang(); }
                return fEnganhhang;
            }
        }
        public nhomhang Enhomhang
        {
            get
            {
                if (fEnhomhang.IsNull()) { fEnhomhang = new nhomhang(); }
                return fEnhomhang;
            }
        }
        public khuvuc Ekhuvuc
        {
            get
            {
                if (fEkhuvuc.IsNull()) { fEkhuvuc = new khuvuc(); }
                return fEkhuvuc;
            }
        }
        public vitri Evitri
        {
            get
            {
                if (fEvitri.IsNull()) { fEvitri = new vitri(); }
                return fEvitri;
            }
        }
        public hoadon Ehoadon
        {
            get
            {
                if (fEhoadon.IsNull()) { fEhoadon = new hoadon(); }
                return fEhoadon;
            }
        }
        public hoadonct Ehoadonct
        {
            get
            {
                if (fEhoadonct.IsNull()) { fEhoadonct = new hoadonct(); }
                return fEhoadonct;
            }
        }
        public trangin Etrangin
        {
            get
            {
                if (fEtrangin.IsNull()) { fEtrangin = new trangin(); }
                return fEtrangin;
            }
        }
        /// <summary>
        /// The list is built once. CheckPgTable walks types in the order given, so passing this
        /// list checks them from loainhanvien through hoadonct.
        /// </summary>
        public List<Type> DsTypes
        {
            get
            {
                if (fDsTypes.IsNull())
                {
                    fDsTypes = new List<Type>
                    {
                        typeof(loainhanvien),
                        typeof(nhanvien),
                        typeof(phanquyen),
                        typeof(donvitinh),
                        typeof(nganhhang),
                        typeof(nhomhang),
                        typeof(hanghoa),
                        typeof(khuvuc),
                        typeof(vitri),
                        typeof(trangin),
                        typeof(hoadon),
                        typeof(hoadonct)
                    };
                }
                return fDsTypes;
            }
        }
        /// <summary>
        /// Each read builds a new PgCheckType for nhanvien and returns true when IsExistsTable is
        /// false, so a missing employee table is what makes this true. Nothing is cached, so every
        /// read asks the database again.
        /// </summary>
        public Boolean IsRunCheckALlTypesAtLogin
        {
            get
            {
                var checker = CreatePgCheckType(typeof(nhanvien));
                return checker.IsExistsTable.IsFasle();
            }
        }
        #endregion Entity

        /// <summary>
        /// Every query and write in this class goes through this object.
        /// </summary>
        public CmdPgSQLOver CmdOver { get; set; }

        public PgCheckType PgChecker { get; set; } = null;

        #region [For Saleman Dev]

        private donvitinh fEdonvitinh = null;
        private nhanvien fEnhanvien = null;
        private phanquyen fEphanquyen = null;
        private hanghoa fEhanghoa = null;
        private loainhanvien fEloainhanvien = null;
        private nganhhang fEnganhhang = null;
        private nhomhang fEnhomhang = null;
        private khuvuc fEkhuvuc = null;
        private vitri fEvitri = null;
        private hoadon fEhoadon = null;
        private hoadonct fEhoadonct = null;
        private trangin fEtrangin = null;
        private List<Type> fDsTypes = null;

        /// <summary>
        /// DangNhap sets this to the matched employee or null. InsertHoadon may fill in its manv
        /// from DsNhanvien.
        /// </summary>
        public nhanvien Userlogin { get; set; } = null;

        #endregion [For Saleman Dev]

        /// <summary>
        /// Passing null falls back to the static CmdOver.Current, so a caller without its own
        /// command object uses the shared one.
        /// </summary>
        public Saleman(CmdPgSQLOver cmdOver)
        {
            if (cmdOver.IsNull()) CmdOver = PELBETOR.ClsPostgres.CmdOver.Current;
            else CmdOver = cmdOver;
        }

        /// <summary>
        /// Each call returns a new checker bound to this instance's CmdOver.
        /// </summary>
        public PgCheckType CreatePgCheckType(Type typeInput)
        {
            return new PgCheckType(this.CmdOver, typeInput);
        }

        public void CheckPgTable(params Type[] typeInput)
        {
            // Null or empty input does nothing. Otherwise ForEachIfNotNull gives each type its own
            // new checker, in the order passed.
            if (typeInput.IsNullOrNotAny()) return;

            typeInput.ForEachIfNotNull(x =>
            {
                var checker = this.CreatePgCheckType(x);
                checker.CheckPgTable();
            });
        }

        #region Danh mục

        private List<donvitinh> fDsdonvitinh = null;
        /// <summary>
        /// The same cache pattern repeats for each catalogue below: the property loads only on its
        /// first read, while the Get method always queries again and overwrites the field. If the
        /// query yields null, the field stays null and the next read queries again.
        /// </summary>
        public List<donvitinh> Dsdonvitinh
        {
            get
            {
                if (fDsdonvitinh.IsNull())
                {
                    GetDsDonvitinh();
                }
                return fDsdonvitinh;
            }
        }

        public List<donvitinh> GetDsDonvitinh()
        {
            fDsdonvitinh = findEntity.FindListBy<donvitinh>(CmdOver, v_Compare.Equals, v_Datetime.DateSystem);
            return fDsdonvitinh;
        }

        private List<nhanvien> fDsNhanvien = null;
        public List<nhanvien> DsNhanvien
        {
            get
            {
                if (fDsNhanvien.IsNull())
                    GetDsNhanvien();

                return fDsNhanvien;
            }
        }

        public List<nhanvien> GetDsNhanvien()
        {
            fDsNhanvien = findEntity.FindListBy<nhanvien>(CmdOver, v_Compare.Equals, v_Datetime.DateSystem);
            return fDsNhanvien;
        }

        private List<loainhanvien> fDsLoaiNhanvien = null;
        public List<loainhanvien> DsLoaiNhanvien
        {
            get
            {
                if (fDsLoaiNhanvien.IsNull())
                    GetDsLoaiNhanvien();
                return fDsLoaiNhanvien;
            }
        }

        public List<loainhanvien> GetDsLoaiNhanvien()
        {
            fDsLoaiNhanvien = findEntity.FindListBy<loainhanvien>(CmdOver, v_Compare.Equals, v_Datetime.DateSystem);
            return fDsLoaiNhanvien;
        }

        private List<nganhhang> fDsNganhhang = null;
        public List<nganhhang> DsNganhhang
        {
            get
            {
                if (fDsNganhhang.IsNull())
                    GetDsNganhhang();

                return fDsNganhhang;
            }
        }

        public List<nganhhang> GetDsNganhhang()
        {
            fDsNganhhang = findEntity.FindListBy<nganhhang>(CmdOver, v_Compare.Equals, v_Datetime.DateSystem);
            return fDsNganhhang;
        }

        private List<nhomhang> fDsNhomhang = null;
        public List<nhomhang> DsNhomhang
        {
            get
            {
                if (fDsNhomhang.IsNull())
                    GetDsNhomhang();
                return fDsNhomhang;
            }
        }

        public List<nhomhang> GetDsNhomhang()
        {
            fDsNhomhang = findEntity.FindListBy<nhomhang>(CmdOver, v_Compare.Equals, v_Datetime.DateSystem);
            return fDsNhomhang;
        }

        private List<khuvuc> fDsKhuvuc = null;
        public List<khuvuc> DsKhuvuc
        {
            get
            {
                if (fDsKhuvuc.IsNull())
                    GetDsKhuvuc();
                return fDsKhuvuc;
            }
        }

        public List<khuvuc> GetDsKhuvuc()
        {
            fDsKhuvuc = findEntity.FindListBy<khuvuc>(CmdOver, v_Compare.Equals, v_Datetime.DateSystem);
            return fDsKhuvuc;
        }

        private List<vitri> fDsVitri = null;
        public List<vitri> DsVitri
        {
            get
            {
                if (fDsVitri.IsNull())
                    GetDsVitri();

                return fDsVitri;
            }
        }

        public List<vitri> GetDsVitri()
        {
            fDsVitri = findEntity.FindListBy<vitri>(CmdOver, v_Compare.Equals, v_Datetime.DateSystem);
            return fDsVitri;
        }

        private List<trangin> fDsTrangin = null;
        public List<trangin> DsTrangin
        {
            get
            {
                if (fDsTrangin.IsNull())
                    GetDsTrangin();
                return fDsTrangin;
            }
        }

        public List<trangin> GetDsTrangin()
        {
            // Only id, diengiai and jsonoption are requested for the cached print pages. The xml
            // text is read one row at a time by GetXmlTrangin.
            fDsTrangin = findEntity.FindListByOnlyFields<trangin>(CmdOver, O2.OfParaName<trangin>(Etrangin, x => new { x.id, x.diengiai, x.jsonoption }));
            return fDsTrangin;
        }

        public String GetXmlTrangin(trangin trangin)
        {
            // A null argument gives an empty string. Otherwise the row with this id is read, and
            // when nothing matches, FirstOrNew supplies a new trangin whose xml is returned.
            if (trangin.IsNull()) return "";

            var xmlTrangin = findEntity.FindListOf(trangin, CmdOver, v_Compare.Equals, v_Datetime.Null, "id").FirstOrNew();
            return xmlTrangin.xml;
        }

        public trangin GetTrangin(v_Trangin vTrangin)
        {
            // C# enum names cannot contain dots, so v_Trangin members use underscores that are
            // turned back into dots here. A member written X_Y looks up id X.Y.
            trangin tmp = new trangin { id = vTrangin.ToString().Replace("_", ".") };
            var trangin = findEntity.FindListOf(tmp, CmdOver, v_Compare.Equals, v_Datetime.Null, "id").FirstOrNew();
            return trangin;
        }

        /// <summary>
        /// Uses the same underscore-to-dot id mapping as GetTrangin, then reads xml through the
        /// trangin overload.
        /// </summary>
        public String GetXmlTrangin(v_Trangin vTrangin)
        {
            return GetXmlTrangin(new trangin { id = vTrangin.ToString().Replace("_", ".") });
        }

        private List<hanghoa> fDsHanghoa = null;
        public List<hanghoa> DsHanghoa
        {
            get
            {
                if (fDsHanghoa.IsNull()) GetDsHanghoa();
                return fDsHanghoa;
            }
        }

        public List<hanghoa> GetDsHanghoa()
        {
            fDsHanghoa = findEntity.FindListBy<hanghoa>(CmdOver, v_Compare.Equals, v_Datetime.DateSystem);
            return fDsHanghoa;
        }
        #endregion Danh mục

        #region Hệ thống

        /// <summary>
        /// Đăng nhập: tìm nhân viên có tài khoản (không phân biệt hoa thường) và mật khẩu (MD5) này.
        /// Userlogin là người đó, hoặc null.
        /// </summary>
        public nhanvien DangNhap(String taikhoan, String matkhau)
        {
            try
            {
                // Both values are passed as parameters rather than joined into the SQL. The stored
                // matkhau must hold PostgreSQL's md5 hex digest of the password for the comparison
                // to succeed. LIMIT 1 keeps a single row if several accounts match.
                var dt = CmdOver.GetDataTable("SELECT * FROM danhmuc.nhanvien WHERE LOWER(taikhoan) = LOWER(@taikhoan) AND matkhau = md5(@matkhau) LIMIT 1;",
                    new System.Collections.Hashtable { { "@taikhoan", taikhoan.toVString() }, { "@matkhau", matkhau.toVString() } });
                // A failed match overwrites any earlier Userlogin with null, so a wrong attempt
                // also clears the previously logged-in user.
                Userlogin = dt.IsRowCountGreater0() ? dt.ToListByNewtonJson<nhanvien>().First() : null;
                return Userlogin;
            }
            catch (Exception ex)
            {
                // LogException returns the exception that is thrown here. The account name is
                // passed along with it and the password is not.
                throw CommonMethod.LogException(ex, new StackFrame().GetMethod(), taikhoan);
            }
        }

        /// <summary>
        /// Lấy danh sách phân quyền
        /// </summary>
        /// <returns></returns>
        public List<phanquyen> GetDSPhanquyen()
        {
            try
            {
                var dsPhanquyen = findEntity.FindListBy<phanquyen>(CmdOver, v_Compare.Equals, v_Datetime.DateSystem);
                // Callers get an empty list instead of null when nothing is found.
                return dsPhanquyen.IsNull() ? new List<phanquyen>() : dsPhanquyen;
            }
            catch (Exception ex)
            {
                throw CommonMethod.LogException(ex, new StackFrame().GetMethod());
            }
        }

        public List<phanquyen> GetDSPhanquyenBy(String taikhoan, String manv)
        {
            try
            {
                var pq = new phanquyen { taikhoan = taikhoan, manv = manv };
                // Rows must match the sample on both taikhoan and manv.
                var dsPhanquyen = findEntity.FindListOf(pq, CmdOver, v_Compare.Equals, v_Datetime.Null, O2.OfParaName<phanquyen>(pq, x => new { x.taikhoan, x.manv }));
                return dsPhanquyen.IsNull() ? new List<phanquyen>() : dsPhanquyen;
            }
            catch (Exception ex)
            {
                throw CommonMethod.LogException(ex, new StackFrame().GetMethod());
            }
        }

        /// <summary>
        /// Hàm lưu phân quyền người dùng
        /// </summary>
        /// <param name="dsPhanquyen"></param>
        public void SavePhanQuyen(List<phanquyen> dsPhanquyen)
        {
            try
            {
                // The delete uses only the first item's taikhoan and manv, so the list must hold
                // one user's permissions. That user's old rows are removed, then every item is
                // inserted, all in one batch. For example, saving three rows for one account
                // deletes its old rows and leaves exactly those three.
                if (dsPhanquyen.IsNullOrNotAny()) return;

                var sSQL = "";
                sSQL += GenerateDelete.CreateSQLDeleteByFields(dsPhanquyen.First(), v_Compare.Equals, v_Datetime.DateSystem, v_Coalesce.None, O2.OfParaName<phanquyen>(dsPhanquyen.First(), x => new { x.taikhoan, x.manv }));
                sSQL += ";";
                dsPhanquyen.ForEach(x =>
                {
                    sSQL += GenerateInsert.CreateSQLInsertAllFields(x, v_Datetime.DateSystem).AddEnd(";");
                });

                CmdOver.ExecuteSQL(sSQL, null);
            }
            catch (Exception ex)
            {
                // Unlike the other methods, this one does not call LogException. It adds a message
                // to the exception and throws the result.
                throw ex.AddString("Lỗi lưu phân quyền người dùng.");
            }
        }
        #endregion Hệ thống

        #region Phát sinh
        /// <summary>
        /// Lấy danh sách hóa đơn
        /// </summary>
        /// <returns></returns>
        public List<hoadon> GetDsHoadon(hoadon hoadon, params String[] byPropertyName)
        {
            try
            {
                // A null sample or an empty list of property names returns an empty list without
                // querying, so a call with no filter fields never reads the whole table.
                var dsHoadon = new List<hoadon>();
                if (hoadon.IsNull()) return dsHoadon;
                if (byPropertyName.IsNullOrNotAny()) return dsHoadon;

                // Each named property of the sample is compared for equality. For example, passing
                // "sohd" finds the invoices with the sample's number.
                dsHoadon = findEntity.FindListOf(hoadon, CmdOver, v_Compare.Equals, v_Datetime.Null, byPropertyName);
                return dsHoadon;
            }
            catch (Exception ex)
            {
                throw CommonMethod.LogException(ex, new StackFrame().GetMethod());
            }
        }

        /// <summary>
        /// Lấy danh sách chi tiết hóa đơn
        /// </summary>
        /// <returns></returns>
        public List<hoadonct> GetDsHoadonct(hoadon hoadon)
        {
            try
            {
                var dsHoadonCT = new List<hoadonct>();
                if (hoadon.IsNull()) return dsHoadonCT;

                // Detail rows are linked to their header only by sohd, so the sample carries just
                // that value.
                var hoadonCT = new hoadonct { sohd = hoadon.sohd };

                // A null result skips the naming step. The lookup below loads DsHanghoa on first
                // use, and a line whose idhanghoa is not in the catalogue gets the diengiai of a
                // new hanghoa.
                dsHoadonCT = findEntity.FindListOf(hoadonCT, CmdOver, v_Compare.Equals, v_Datetime.Null, O2.OfParaName(hoadonCT, x => x.sohd));
                // diengiai has no column: each line takes its goods name from the catalogue, for the grid and the print.
                dsHoadonCT?.ForEach(x => x.diengiai = DsHanghoa.Where(h => h.id == x.idhanghoa).FirstOrNew().diengiai);
                return dsHoadonCT;
            }
            catch (Exception ex)
            {
                throw CommonMethod.LogException(ex, new StackFrame().GetMethod());
            }
        }

        #region Insert, delete, update hóa đơn
        /// <summary>
        /// Thêm hóa đơn
        /// </summary>
        /// <returns></returns>
        public hoadon InsertHoadon(vitri vitri, nhanvien nhanvien, List<hoadonct> dsHoadonct)
        {
            // A missing position or an empty detail list returns null and writes nothing, so
            // callers must check the result.
            if (vitri.IsNull()) return null;
            if (dsHoadonct.IsNullOrNotAny()) return null;

            try
            {
                // Userlogin can arrive without manv. It is filled from the employee list by
                // matching taikhoan without regard to case, and the value stays on Userlogin for
                // later invoices.
                if (Userlogin.IsNotNull() && Userlogin.manv.IsEmpty())
                {
                    Userlogin.manv = DsNhanvien.Where(x => x.taikhoan.EqualsIgnoreCase(Userlogin.taikhoan)).FirstOrNew().manv;
                }
                // thanhtien is the sum of quantity times unit price: lines of 2 × 15000 and 1 ×
                // 20000 give 50000. The invoice number is a random ten-character string, and
                // ngayhd takes the command object's DATESYS.
                var addHoadon = new hoadon
                {
                    idvitri = vitri.id,
                    manv = Userlogin?.manv, // manv người tạo phiếu
                    ngayhd = CmdOver.DATESYS,
                    thanhtien = dsHoadonct.Sum(x => x.soluong * x.dongia),
                    sohd = ClsExtensionMethods.RandomString(10),
                    dsHoadonct = dsHoadonct
                };
                // manv is chosen in this order: an explicit nhanvien with a code wins, then the
                // logged-in user's code, then the first employee in DsNhanvien. With no employees
                // at all, it keeps whatever a new nhanvien holds.
                if (nhanvien.IsNotNull() && nhanvien.manv.IsNotEmpty()) addHoadon.manv = nhanvien.manv;
                if (addHoadon.manv.IsEmpty()) addHoadon.manv = DsNhanvien.FirstOrNew().manv; // Nếu chưa có nhân viên thì lấy người đầu tiên

                var sSQL = "";
                sSQL += GenerateInsert.CreateSQLInsertAllFields(addHoadon, v_Datetime.DateSystem);
                // Each detail line gets the new sohd before its insert is generated. This links
                // the line to the header and also changes the caller's objects in place.
                dsHoadonct.ForEach(x =>
                {
                    x.sohd = addHoadon.sohd;
                    sSQL += GenerateInsert.CreateSQLInsertAllFields(x, v_Datetime.DateSystem);
                });
                if (sSQL.IsNotEmpty()) CmdOver.ExecuteSQL(sSQL, null);

                // The returned header carries the detail list, with every line now stamped with
                // its sohd.
                return addHoadon;
            }
            catch (Exception ex)
            {
                throw CommonMethod.LogException(ex, new StackFrame().GetMethod());
            }
        }

        /// <summary>
        /// Xóa hóa đơn
        /// </summary>
        /// <returns></returns>
        public void DeleteHoadon(hoadon hoadon)
        {
            if (hoadon.IsNull()) return;

            try
            {
                var sSQL = "";
                // The header is deleted by its oid and its details by sohd, so both must be set on
                // the invoice that is passed in.
                sSQL += GenerateDelete.CreateSQLDeleteByOid(hoadon);

                var hoadonCT = new hoadonct { sohd = hoadon.sohd };
                sSQL += GenerateDelete.CreateSQLDeleteByFields(hoadonCT, v_Compare.Equals, v_Datetime.Null, v_Coalesce.None, O2.OfParaName<hoadonct>(hoadonCT, x => new { x.sohd }));

                if (sSQL.IsNotEmpty()) CmdOver.ExecuteSQL(sSQL, null);
            }
            catch (Exception ex)
            {
                throw CommonMethod.LogException(ex, new StackFrame().GetMethod());
            }
        }

        /// <summary>
        /// Cập nhật hóa đơn
        /// </summary>
        /// <returns></returns>
        public void UpdateHoadon(hoadon hoadon)
        {
            if (hoadon.IsNull()) return;
            // Details are replaced as a whole set below, so an empty list would leave the invoice
            // with no lines. The method throws before any SQL runs.
            if (hoadon.dsHoadonct.IsNullOrNotAny()) throw new Exception("Chưa có chi tiết hóa đơn.");

            try
            {
                var sSQL = "";
                // The header is updated by oid. Then every detail row for this sohd is deleted and
                // the current list is inserted, so edited, added and removed lines are all handled
                // by replacing the set.
                sSQL += GenerateUpdate.CreateSQLUpdateAllFieldsByOid(hoadon, v_Datetime.DateSystem);

                var hoadonCT = new hoadonct { sohd = hoadon.sohd };
                sSQL += GenerateDelete.CreateSQLDeleteByFields(hoadonCT, v_Compare.Equals, v_Datetime.Null, v_Coalesce.None, O2.OfParaName<hoadonct>(hoadonCT, x => new { x.sohd }));
                // Lines are inserted exactly as given, so each one must already carry this
                // invoice's sohd to stay linked to it.
                hoadon.dsHoadonct.ForEach(x => sSQL += GenerateInsert.CreateSQLInsertAllFields(x, v_Datetime.DateSystem));

                if (sSQL.IsNotEmpty()) CmdOver.ExecuteSQL(sSQL, null);
            }
            catch (Exception ex)
            {
                throw CommonMethod.LogException(ex, new StackFrame().GetMethod());
            }

        }
        #endregion Insert, delete, update hóa đơn
        #endregion Phát sinh


    }
}
