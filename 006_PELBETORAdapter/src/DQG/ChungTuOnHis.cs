/*
 * Builds drug-interchange documents for one voucher from the HIS PostgreSQL tables, sends or
 * deletes them through a portal client, and records every exchange. The voucher is identified by
 * the year, month, invoice date, patient, department, invoice number and movement type held in
 * InputHis. Lazily cached properties load the options, logins, portal clients, voucher row, buyer
 * row and line-item table once per instance, and the Get*, Send*, Delete* and history methods all
 * share them. A send follows a fixed order: build the document, start the history record, validate
 * the line items, call the portal, and save the history in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using PELBETOR.ClsPostgres;
using PELBETOR.Common;
using PELBETOR.Common.Gas;
using PELBETOR.Entity.DQG;
using PELBETOR.Adapter.Common;
using PELBETOR.Entity.current;
using PELBETOR.SQLPg;

namespace PELBETOR.Adapter.DQG
{
    /// <summary>
    /// *Xử lý chứng từ trên HIS
    /// </summary>
    public class ChungTuOnHis
    {
        #region Fields
        /// <summary>
        /// Cached option object, loaded on first use by the Option property; the login and portal
        /// properties below all read through it.
        /// </summary>
        Option fOption = null;
        /// <summary>
        /// *Tài khoản thuộc biland_dc46a62211421971 - Bệnh viện
        /// </summary>
        Login fLoginBenhvien = null;
        /// <summary>
        /// *Tài khoản thuộc biland_dc46a62211421971 - Nhà thuốc
        /// </summary>
        Login fLoginNhathuoc = null;
        /// <summary>
        /// *Cấu hình kết nối lên biland_dc46a62211421971 - Bệnh viện 
        /// </summary>
        OnPortal fOnPortalBenhvien = null;
        /// <summary>
        /// *Cấu hình kết nối lên biland_dc46a62211421971 - Nhà thuốc
        /// </summary>
        OnPortal fOnPortalNhathuoc = null;
        /// <summary>
        /// *Dữ liệu đầu vào
        /// </summary>
        public InputsHis InputHis { get; set; } = new InputsHis();
        /// <summary>
        /// History
        /// </summary>
        historyws historyWs = null;
        /// <summary>
        /// *Kết quả đẩy dữ liệu
        /// </summary>
        ResponseResult resultSend = null;
        /// <summary>
        /// *Danh sách mã thuốc quốc gia được random
        /// </summary>
        List<string> DsMaduocquocgiaRandom = null;
        /// <summary>
        /// *Dòng bệnh nhân
        /// </summary>
        DataRow fDataRowBenhnhan = null;
        /// <summary>
        /// *Không chuyển mã phần này => Tìm dòng Chungtu
        /// </summary>
        readonly string fSQLKhole = "";
        /// <summary>
        /// *Dòng chứng từ
        /// </summary>
        DataRow fDataRowChungtu = null;
        /// <summary>
        /// *Bảng kê
        /// </summary>
        DataTable fDataTablePshdxn = null;
        /// <summary>
        /// *Danh sách kiểm tra mã dược quốc gia của bảng kê
        /// </summary>
        List<CheckMaDQG> checkMaDQGs = null;
        #endregion

        #region Constructors
        /// <summary>
        /// *Kiểu tạo phải tạo biến phía dưới thì mới chạy
        /// <para>Ex:ChungTuOnHis chungTuOnHis = new ChungTuOnHis() { InputHis...}</para>
        /// </summary>
        public ChungTuOnHis()
        {
            // The property initializer already creates an InputsHis; this assignment replaces it
            // with another empty instance, so callers fill the fields through the object
            // initializer as the summary shows.
            InputHis = new InputsHis();
        }

        /// <summary>
        /// *Khởi tạo đối tượng ChungTuOnHis với các tham số đầu vào
        /// </summary>
        /// <param name="namkt"></param>
        /// <param name="thangkt"></param>
        /// <param name="ngayhd"></param>
        /// <param name="mabn"></param>
        /// <param name="makb"></param>
        /// <param name="sohd"></param>
        /// <param name="loaixn"></param>
        /// <param name="vlienthong"></param>
        public ChungTuOnHis(string namkt, string thangkt, DateTime ngayhd, string mabn, string makb, string sohd, string loaixn, v_Lienthong vlienthong)
        {
            // Every voucher key is copied into a new InputsHis, and the pass-through properties
            // below read from it.
            InputHis = new InputsHis(namkt, thangkt, ngayhd, mabn, makb, sohd, loaixn, vlienthong);
        }

        /// <summary>
        /// *Khởi tạo đối tượng ChungTuOnHis với đối tượng InputHis;
        /// </summary>
        /// <param name="inputsHis">Đối tượng đầu vào InputHis</param>
        public ChungTuOnHis(InputsHis inputsHis)
        {
            // The caller's object is kept by reference, so later changes to it are visible through
            // Namkt, Mabn and the other key properties.
            InputHis = inputsHis;
        }

        #endregion

        #region Properties
        /// <summary>
        /// *Chỉ gọi vào 1 lần Option
        /// </summary>
        public Option Option
        {
            get
            {
                // The options are fetched from HisObj once per instance and then reused by every
                // login, portal and pricing lookup.
                if (this.fOption.IsNull())
                {
                    fOption = HisObj.GetOptionDQG();
                }
                return fOption;
            }
        }

        /// <summary>
        /// *Chỉ gọi vào 1 lần LoginBenhvien
        /// </summary>
        public Login LoginBenhvien
        {
            get
            {
                // The hospital login is taken from the cached options; prescriptions are built and
                // sent under this account.
                if (fLoginBenhvien.IsNull()) fLoginBenhvien = Option.LoginBenhvien;
                return fLoginBenhvien;
            }
        }

        /// <summary>
        /// *Chỉ gọi vào 1 lần LoginNhathuoc
        /// </summary>
        public Login LoginNhathuoc
        {
            get
            {
                // The pharmacy login is taken from the cached options; retail invoices, receipts
                // and issue slips use this account.
                if (fLoginNhathuoc.IsNull()) fLoginNhathuoc = Option.LoginNhathuoc;
                return fLoginNhathuoc;
            }
        }

        /// <summary>
        /// *Chỉ gọi vào 1 lần OnPortalBenhvien
        /// </summary>
        public OnPortal OnPortalBenhvien
        {
            get
            {
                // The hospital portal client is built from the hospital login plus the shared
                // options and cached, so every hospital call in this instance uses the same
                // client.
                if (fOnPortalBenhvien.IsNull()) fOnPortalBenhvien = new OnPortal(LoginBenhvien, Option);
                return fOnPortalBenhvien;
            }
        }

        /// <summary>
        /// *Chỉ gọi vào 1 lần OnPortalNhathuoc
        /// </summary>
        public OnPortal OnPortalNhathuoc
        {
            get
            {
                // The pharmacy portal client is built from the pharmacy login and cached, the same
                // way as the hospital client.
                if (fOnPortalNhathuoc.IsNull()) fOnPortalNhathuoc = new OnPortal(LoginNhathuoc, Option);
                return fOnPortalNhathuoc;
            }
        }

        /// <summary>
        /// *Năm kế toán
        /// </summary>
        public string Namkt { get { return InputHis.Namkt; } }

        /// <summary>
        /// *Tháng kế toán
        /// </summary>
        public string Thangkt { get { return InputHis.Thangkt; } }

        /// <summary>
        /// *Ngày hóa đơn
        /// </summary>
        public DateTime Ngayhd { get { return InputHis.Ngayhd; } }

        /// <summary>
        /// *Mã bệnh nhân
        /// </summary>
        public string Mabn { get { return InputHis.Mabn; } }

        /// <summary>
        /// *Mã khoa phòng
        /// </summary>
        public string Makb { get { return InputHis.Makb; } }

        /// <summary>
        /// *Số hóa đơn
        /// </summary>
        public string Sohd { get { return InputHis.Sohd; } }

        /// <summary>
        /// *Loại xuất nhập
        /// </summary>
        public string Loaixn { get { return InputHis.Loaixn; } }

        /// <summary>
        /// *-1:Không Liên thông; 0:Đơn thuốc; 1:Hóa đơn thuốc; 2:Phiếu nhập; 3:Phiếu xuất
        /// </summary>
        public v_Lienthong vLienthong { get { return InputHis.vLienthong; } }

        /// <summary>
        /// *Gán danh sách mã dược quốc gia dùng để random cho hàng hóa chưa có mã
        /// </summary>
        public void SetRandomMaduocquocgia(List<string> dsRandom)
        {
            // The list is read only when the line-item table is first loaded, so it must be set
            // before any Get* or Send* call for the random codes to be applied.
            DsMaduocquocgiaRandom = dsRandom;
        }

        /// <summary>
        /// *Không chuyển mã phần này => Tìm dòng Chungtu
        /// </summary>
        string SQLKhole
        {
            get
            {
                // Because the backing field is declared readonly, the getter builds the warehouse
                // clause from the list on each read instead of storing it.
                if (fSQLKhole.IsEmpty())
                {
                    // The pharmacy warehouse list from HisObj is the default; a non-empty
                    // DmkhocpsCustom replaces it.
                    List<dmkhocp> dsKhocp = HisObj.DsKhocpIsNhathuoc;
                    if (DmkhocpsCustom.IsNotNullAndAny()) dsKhocp = DmkhocpsCustom;
                    // The returned fragment is appended as-is to the end of the voucher and
                    // line-item WHERE clauses, so it has to begin with its own AND-style
                    // connector.
                    return DSChungtuOnHis.CreateSQLKhole(dsKhocp);
                }
                else return fSQLKhole;
            }
        }

        /// <summary>
        /// *Dòng chứng từ
        /// </summary>
        DataRow DataRowChungtu
        {
            get
            {
                // The voucher row is queried once and cached for the life of the instance. Changes
                // to InputHis made after the first read do not refresh it.
                if (fDataRowChungtu.IsNull())
                {
                    string sql = "";
                    // Only the diagnosis codes and texts, the creation time, the prescriber code
                    // and the creating user are read; chuan_sql is a constant empty column.
                    sql += " SELECT maicd, maicdp, kqcdoan, kqcdoanp,giolap,manv, ";
                    sql += "    userin, ngayin, ";
                    sql += "    '' AS chuan_sql ";
                    sql += " FROM current.chungtu ";
                    sql += " WHERE xoa=0 ";
                    // Each key is wrapped in COALESCE so that a NULL column matches an empty input
                    // string instead of never matching.
                    sql += "    AND COALESCE(namkt,'')=" + this.Namkt.toPgVAR() + " ";
                    sql += "    AND COALESCE(thangkt,'')=" + this.Thangkt.toPgVAR() + " ";
                    // The stored date is compared as DD/MM/YYYY text, which ignores the time of
                    // day; the match only succeeds when toStringChuan() yields that same day-first
                    // layout.
                    sql += "    AND TO_CHAR(ngayhd,'DD/MM/YYYY')=" + this.Ngayhd.toStringChuan().toPgVAR() + " ";
                    sql += "    AND COALESCE(mabn,'')=" + this.Mabn.toPgVAR() + " ";
                    sql += "    AND COALESCE(makh,'')=" + this.Makb.toPgVAR() + " ";
                    sql += "    AND COALESCE(sohd,'')=" + this.Sohd.toPgVAR() + " ";
                    // The movement type is compared case-insensitively, so a lower-case code and
                    // an upper-case code select the same voucher.
                    sql += "    AND UPPER(COALESCE(loaixn,''))=UPPER(" + this.Loaixn.toPgVAR() + ") ";
                    sql += this.SQLKhole;
                    // getFirstRow keeps only the first match. Callers check the row for null and
                    // leave the related fields unset when nothing is found.
                    fDataRowChungtu = CmdPgSQL.getFirstRow(sql);
                }
                return fDataRowChungtu;
            }
        }

        /// <summary>
        /// *Dòng bệnh nhân
        /// </summary>
        DataRow DataRowBenhnhan
        {
            get
            {
                // Loaded once and cached, like the voucher row; it supplies name, birth date,
                // gender and address to the prescription and the GPP invoice.
                if (fDataRowBenhnhan.IsNull())
                {
                    string sql = "";

                    // For xbl (retail sale) vouchers the buyer details are stored on the voucher
                    // itself. The columns are aliased to the same names as the patient table, with
                    // an empty holot, so readers handle both sources alike.
                    if (Loaixn.EqualsIgnoreCase("xbl"))
                    {
                        // The row is matched on the same voucher keys as the voucher row, so the
                        // buyer belongs to this invoice.
                        sql += "SELECT '' as holot, tenkhbl as ten, ngaysinhbl as ngaysinh, gioitinhbl as gioitinh, diachibl as diachi FROM current.chungtu WHERE mabn={0} AND loaixn='xbl' AND xoa=0 ".toVFormat(Mabn.toPgVAR());
                        sql += "    AND COALESCE(namkt,'')=" + this.Namkt.toPgVAR() + " ";
                        sql += "    AND COALESCE(thangkt,'')=" + this.Thangkt.toPgVAR() + " ";
                        sql += "    AND TO_CHAR(ngayhd,'DD/MM/YYYY')=" + this.Ngayhd.toStringChuan().toPgVAR() + " ";
                        sql += "    AND COALESCE(makh,'')=" + this.Makb.toPgVAR() + " ";
                        sql += "    AND COALESCE(sohd,'')=" + this.Sohd.toPgVAR() + " ";
                    }
                    else
                    {
                        // For any other movement type the person is looked up in the patient
                        // master by code alone. COALESCE on both sides lets an empty code match a
                        // NULL column.
                        sql += " SELECT holot,ten,ngaysinh,gioitinh,diachi FROM current.dmbenhnhan WHERE COALESCE(mabn,'')=COALESCE(" + this.Mabn.toPgVAR() + ",'') ";
                    }

                    fDataRowBenhnhan = CmdPgSQL.getFirstRow(sql);
                }

                return fDataRowBenhnhan;
            }
        }

        /// <summary>
        /// *Danh sách kho tùy chỉnh, nếu có sẽ thay cho danh sách kho nhà thuốc
        /// </summary>
        public List<dmkhocp> DmkhocpsCustom { get; set; }

        /// <summary>
        /// *Dòng bảng kê
        /// </summary>
        string GetSQLDataTablePshdxn(bool isView = false)
        {
            // Builds the line-item query: quantity, dosage fields, prices, expiry, lot, route and
            // strength, joined to the drug master for the national drug code. The inner join drops
            // items that have no drug-master row. The route comes from a left join, so a missing
            // route yields ''.
            string sql = "";

            sql += " SELECT hd.mahh,hd.soluong,hd.theodon,hd.cachuong,thuoc.mathuoc_duocquocgia, ";
            sql += "    hd.giaban, hd.thanhtien, hd.giavat, ";
            sql += "    COALESCE(hd.handung,'') AS handung, COALESCE(hd.solo,'') AS solo,";
            sql += "    COALESCE(dd.duongdung,'') AS duongdung, COALESCE(thuoc.hamluong,'') AS hamluong, ";
            sql += "    '' AS chuan_sql ";
            sql += " FROM current.pshdxn AS hd ";
            sql += " INNER JOIN current.dmthuoc AS thuoc ";
            sql += "    ON hd.mahh=thuoc.mahh ";
            sql += " LEFT JOIN current.dmduongdung AS dd ";
            sql += "    ON dd.madd=thuoc.madd ";
            sql += " WHERE hd.xoa=0 ";
            sql += "    AND COALESCE(hd.namkt,'')=" + this.Namkt.toPgVAR() + " ";
            sql += "    AND COALESCE(hd.thangkt,'')=" + this.Thangkt.toPgVAR() + " ";
            sql += "    AND TO_CHAR(hd.ngayhd,'DD/MM/YYYY')=" + this.Ngayhd.toStringChuan().toPgVAR() + " ";
            sql += "    AND COALESCE(hd.mabn,'')=" + this.Mabn.toPgVAR() + " ";
            sql += "    AND COALESCE(hd.makh,'')=" + this.Makb.toPgVAR() + " ";
            sql += "    AND COALESCE(hd.sohd,'')=" + this.Sohd.toPgVAR() + " ";
            // Unlike the other filters, loaixn is written without the hd alias. It is matched on
            // the same voucher keys and warehouse clause as DataRowChungtu.
            sql += "    AND UPPER(COALESCE(loaixn,''))=UPPER(" + this.Loaixn.toPgVAR() + ") ";
            sql += this.SQLKhole;
            return sql;
        }
        public DataTable GetViewDataTablePshdxn()
        {
            // Runs the same query on each call, with no caching and no random code filling, so it
            // shows national codes exactly as stored.
            return CmdPgSQL.GetDataTable(this.GetSQLDataTablePshdxn(true));
        }

        /// <summary>
        /// *Bảng kê
        /// </summary>
        DataTable DataTablePshdxn
        {
            get
            {
                // The table and the validation snapshot are rebuilt together; checkMaDQGs is
                // cleared first so that an empty result leaves it null and validation reports that
                // no items were found.
                if (fDataTablePshdxn.IsNull())
                {
                    checkMaDQGs = null;
                    fDataTablePshdxn = CmdPgSQL.GetDataTable(this.GetSQLDataTablePshdxn());
                    if (fDataTablePshdxn.IsRowCountGreater0())
                    {
                        //Gắn mã quốc gia
                        checkMaDQGs = fDataTablePshdxn.ToListByNewtonJson<CheckMaDQG>();
                        var drMaduocquocgias = fDataTablePshdxn.AsEnumerable().Where(r => r["mathuoc_duocquocgia"].toVString().IsEmpty());
                        if (drMaduocquocgias.IsNotNullAndAny() && DsMaduocquocgiaRandom.IsNotNullAndAny())
                        {
                            drMaduocquocgias.ForEachIfNotNull(r =>
                            {
                                // Each item with an empty national code gets its own pick, made by
                                // ordering the list by a fresh GUID and taking the first entry.
                                // Two items may therefore receive the same code.
                                r["mathuoc_duocquocgia"] = DsMaduocquocgiaRandom.OrderBy(s => Guid.NewGuid()).First();
                            });
                            // AcceptChanges commits the filled-in codes to the in-memory table
                            // only; nothing is written back to the database.
                            fDataTablePshdxn.AcceptChanges();
                        }
                    }
                }
                return fDataTablePshdxn;
            }
        }

        /// <summary>
        /// *Tạo số hóa đơn phải là dạng duy nhất với hàm||10ngay_mayxuat số_hđ_chứng_từ => dạng nói trên vẫn xảy ra trường hợp không unique
        /// </summary>
        /// <param name="vSohdDQG"></param>
        public string TaoSohdDQG(v_SohdDQG vSohdDQG)
        {
            // Builds the document code from the voucher keys and drops leading parts until it is
            // at most 45 characters. Example: year 2021, month 10, day 21, patient 00001,
            // department PK1 and invoice 00001 give 20211021-00001-PK1-00001, which is 24
            // characters and is kept whole.
            const int maxlenght = 45;
            //Ngày tháng năm mã huyện khoa phòng số chứng từ bắt đầu ở đây//20211021-00001-PK1-00001
            string ketqua = Namkt + Thangkt + this.Ngayhd.toStringChuan("dd") + "-" + this.Mabn + "-" + Makb + "-" + Sohd;
            // The first fallback drops the patient code, the second drops the year, and the third
            // drops the month as well, leaving only day, department and invoice number.
            if (ketqua.Length > maxlenght) ketqua = Namkt + Thangkt + this.Ngayhd.toStringChuan("dd") + "-" + Makb + "-" + Sohd;
            if (ketqua.Length > maxlenght) ketqua = Thangkt + this.Ngayhd.toStringChuan("dd") + "-" + Makb + "-" + Sohd;
            if (ketqua.Length > maxlenght) ketqua = this.Ngayhd.toStringChuan("dd") + "-" + Makb + "-" + Sohd;

            // The -GPP suffix is appended after the length checks, so a GPP code can be up to four
            // characters longer than 45. It separates the retail invoice code from the
            // prescription code built from the same voucher.
            if (vSohdDQG == v_SohdDQG.Gpp) ketqua += "-GPP";

            // Slashes in any part, for example in an invoice number, become a double dash, so a
            // single slash never appears in the code.
            return ketqua.ReplaceIgnoreCase("/", "--");
        }

        /// <summary>
        /// *Tạo ngày hạn dùng
        /// </summary>
        /// <param name="handungInDB"></param>
        string TaoHandung(string handungInDB)
        {
            // Converts an expiry text into yyyyMMdd. A value such as MM/yyyy, with two parts,
            // becomes the last day of that month. A value such as dd/MM/yyyy, with three parts,
            // becomes that exact day. Text without a slash returns an empty string.
            handungInDB = handungInDB.toVString();
            if (handungInDB.IsNotEmptyOnGas() && handungInDB.ContainsIgnoreCase("/"))
            {
                int yyyy = 0, MM = 0, dd = 0;
                string[] arr = handungInDB.Split('/');
                if (arr.Length == 2)
                {
                    yyyy = arr[1].toInt16();
                    MM = arr[0].toInt16();
                }
                if (arr.Length == 3)
                {
                    yyyy = arr[2].toInt16();
                    MM = arr[1].toInt16();
                    dd = arr[0].toInt16();
                }
                // A zero day means that only month and year were given, which is why the
                // end-of-month date is used instead of building a DateTime with day zero.
                if (dd == 0)
                    return yyyy.getEndDateOfMonth(MM).toStringChuan("yyyyMMdd");
                else
                    return new DateTime(yyyy, MM, dd).toStringChuan("yyyyMMdd");
            }
            else return "";
        }

        /// <summary>
        /// *Khởi tạo StartHistoryWs{ws...} có mô tả phương thức
        /// </summary>
        void StartHistoryWs(MethodBase method, object inputObject)
        {
            // Opens a history record for the calling method and stores the payload both as JSON
            // and as the object, so SaveHistoryWs can inspect its line items later.
            historyWs = new historyws(method);
            historyWs.Start();
            historyWs.inputs = inputObject.ToJsonNewtonSerialize();
            historyWs.chitietInputs = inputObject;
            historyWs.extraErr = "";

            // resultSend is reset so that SaveHistoryWs writes nothing when no result is produced
            // afterwards, for example when a delete call throws before assigning it.
            resultSend = null;
        }

        /// <summary>
        /// *Lưu historyWs.
        /// *Lưu InputHis vào bảng PelbetorDqgSendws
        /// </summary>
        void SaveHistoryWs()
        {
            // History is saved only when a result exists. That includes a validation failure from
            // SetLogCheckDuLieuDauVao, so a blocked send is still logged with its reason.
            if (resultSend.IsNotNull())
            {
                // The national-interchange database connection is checked before the outputs are
                // serialized and the timing is closed.
                HisObj.CheckPgDQG();
                historyWs.outputs = resultSend.ToJsonNewtonSerialize();
                historyWs.End();
                historyWs.extra = InputHis.ToJsonNewtonSerialize();
                // Check lỗi 401 => báo lại là chưa xác thực tài khoản
                if (resultSend.StatusCode == 401)
                    historyWs.extraErr = "Chưa xác thực tài khoản (Kiểm tra lại cấu hình liên thông)";
                else if (resultSend.IsSuccessStatusCode.toBool().IsFasle())
                {
                    // For a failed send, each line item of the document type is checked against
                    // the property names that GetPropertyNameIsNotEmpty returns for its class. An
                    // entry is appended for every empty value, tagged with the drug code and name.
                    if (historyWs.chitietInputs.IsTypeOf<DonThuoc>())
                    {
                        List<ThongTinDonThuoc> thong_tin_don_thuoc = historyWs.chitietInputs.As<DonThuoc>().thong_tin_don_thuoc;
                        if (thong_tin_don_thuoc.IsNotNullAndAny())
                        {
                            List<string> dsProIsNotEmpty = thong_tin_don_thuoc.First().GetType().GetPropertyNameIsNotEmpty();
                            thong_tin_don_thuoc.ForEach(x =>
                            {
                                //Lọc những thuộc tính Loại QD.839 mã 13,16,17,18,19
                                dsProIsNotEmpty.ForEach(proName =>
                                {
                                    if (x.GetValueProperty(proName).toVString().IsEmpty())
                                    {
                                        historyWs.extraErr += $"[{x.ma_thuoc}][{x.ten_thuoc}] => [{proName}] Không thể rỗng;";
                                    }
                                });
                            });
                        }
                    }
                    else if (historyWs.chitietInputs.IsTypeOf<HoadonGPP>())
                    {
                        List<HoaDonChiTiet> hoa_don_chi_tiet = historyWs.chitietInputs.As<HoadonGPP>().hoa_don_chi_tiet;
                        if (hoa_don_chi_tiet.IsNotNullAndAny())
                        {
                            List<string> dsProIsNotEmpty = hoa_don_chi_tiet.First().GetType().GetPropertyNameIsNotEmpty();
                            hoa_don_chi_tiet.ForEach(x =>
                            {
                                //Lọc những thuộc tính Loại QD.839 mã 13,16,17,18,19
                                dsProIsNotEmpty.ForEach(proName =>
                                {
                                    if (x.GetValueProperty(proName).toVString().IsEmpty())
                                    {
                                        historyWs.extraErr += $"[{x.ma_thuoc}][{x.ten_thuoc}] => [{proName}] Không thể rỗng;";
                                    }
                                });
                            });
                        }
                    }
                    else if (historyWs.chitietInputs.IsTypeOf<Phieunhap>())
                    {
                        List<ChiTietPN> chi_tiet = historyWs.chitietInputs.As<Phieunhap>().chi_tiet;
                        if (chi_tiet.IsNotNullAndAny())
                        {
                            List<string> dsProIsNotEmpty = chi_tiet.First().GetType().GetPropertyNameIsNotEmpty();
                            chi_tiet.ForEach(x =>
                            {
                                //Lọc những thuộc tính Loại QD.839 mã 13,16,17,18,19
                                dsProIsNotEmpty.ForEach(proName =>
                                {
                                    if (x.GetValueProperty(proName).toVString().IsEmpty())
                                    {
                                        historyWs.extraErr += $"[{x.ma_thuoc}][{x.ten_thuoc}] => [{proName}] Không thể rỗng;";
                                    }
                                });
                            });
                        }
                    }
                    else if (historyWs.chitietInputs.IsTypeOf<PhieuXuat>())
                    {
                        List<ChiTietPX> chi_tiet = historyWs.chitietInputs.As<PhieuXuat>().chi_tiet;
                        if (chi_tiet.IsNotNullAndAny())
                        {
                            List<string> dsProIsNotEmpty = chi_tiet.First().GetType().GetPropertyNameIsNotEmpty();
                            chi_tiet.ForEach(x =>
                            {
                                //Lọc những thuộc tính Loại QD.839 mã 13,16,17,18,19
                                dsProIsNotEmpty.ForEach(proName =>
                                {
                                    if (x.GetValueProperty(proName).toVString().IsEmpty())
                                    {
                                        historyWs.extraErr += $"[{x.ma_thuoc}][{x.ten_thuoc}] => [{proName}] Không thể rỗng;";
                                    }
                                });
                            });
                        }
                    }
                }

                //Insert history
                HisObj.CheckPgDQG();
                // The history row is inserted for every saved result, whether the send succeeded,
                // failed or was blocked by validation.
                CmdOver.Duocquocgia.ExecuteSQL(
                   historyWs.CreateSQLInsertAllFields()
                    );

                // Chỉ lưu thành công mới insert vào bảng InputHis
                if (resultSend.IsSuccessStatusCode.toBool())
                {
                    // The record to store is built from InputHis and stamped with the history end
                    // time and the JSON payload that was sent.
                    object saveSendObject = InputHis.CreateSaveSendObject();
                    saveSendObject.ForceSetValueProperty("ngaysend", historyWs.dateend);
                    saveSendObject.ForceSetValueProperty("Data", historyWs.chitietInputs.ToJsonNewtonSerialize());

                    //Xóa nếu có trước khi thêm mới, phòng tránh tồn tại cùng 5 key
                    string sql = SQLPg.GenerateDelete.CreateSQLDeleteByFields(saveSendObject, v_Compare.Equal, v_Datetime.ConvertUTC, v_Coalesce.CoalesceProOfObj, InputHis.OfParaName(x => new
                    {
                        x.Sohd,
                        x.Ngayhd,
                        x.Mabn,
                        x.Makb,
                        x.Thangkt,
                        x.Namkt,
                    }));
                    // The insert is added only for CreateAndUpdate. A successful delete leaves the row
                    // removed and adds nothing back.
                    if (resultSend.vSend == v_Send.CreateAndUpdate) sql += GenerateInsert.CreateSQLInsertAllFields(saveSendObject);
                    // The delete and the optional insert are sent in a single ExecuteSQL call.
                    CmdOver.Duocquocgia.ExecuteSQL(sql);
                }
            }
        }

        /// <summary>
        /// *Kiểm tra dữ liệu đầu vào (danh sách hàng hóa và mã dược quốc gia)
        /// </summary>
        void SetLogCheckDuLieuDauVao()
        {
            // Must run after the document is built, because checkMaDQGs is filled only when
            // DataTablePshdxn loads. A null or empty snapshot means no line items, which blocks
            // the send.
            if (this.checkMaDQGs.IsNullOrNotAny())
            {
                resultSend = new ResponseResult() { CheckDuLieuDauVao =  PELBETOR.Entity.DQG.v_ConditionDataInput.TonTai, Mota = "KHÔNG TÌM THẤY DANH SÁCH CHI TIẾT HÀNG HÓA" };
                historyWs.extraErr = resultSend.ToJsonNewtonSerialize(new string[] { nameof(resultSend.CheckDuLieuDauVao), nameof(resultSend.Mota) });
            }
            else
            {
                // In LamTronMa mode, a single item without a stored national code blocks the send,
                // and the snapshot is listed in the message.
                if (Option.VKindSend == V_KindSend.LamTronMa && checkMaDQGs.Where(x => x.mathuoc_duocquocgia.IsEmpty()).Any())
                {
                    resultSend = new ResponseResult() { CheckDuLieuDauVao =  PELBETOR.Entity.DQG.v_ConditionDataInput.TonTai, Mota = $"[Option:{Option.V_KindSendToString(Option.VKindSend)}] CÒN HÀNG HÓA KHÔNG CÓ MÃ DƯỢC QUỐC GIA [{checkMaDQGs.ToJsonNewtonSerialize()}]" };
                    historyWs.extraErr = resultSend.ToJsonNewtonSerialize(new string[] { nameof(resultSend.CheckDuLieuDauVao), nameof(resultSend.Mota) });
                }
                else if (Option.VKindSend == V_KindSend.KhongLamTronMa && !checkMaDQGs.Where(x => x.mathuoc_duocquocgia.IsNotEmpty()).Any())
                {
                    resultSend = new ResponseResult() { CheckDuLieuDauVao =  PELBETOR.Entity.DQG.v_ConditionDataInput.TonTai, Mota = $"[Option:{Option.V_KindSendToString(Option.VKindSend)}] KHÔNG CÓ HÀNG HÓA CÓ MÃ DƯỢC QUỐC GIA [{checkMaDQGs.ToJsonNewtonSerialize()}]" };
                    historyWs.extraErr = resultSend.ToJsonNewtonSerialize(new string[] { nameof(resultSend.CheckDuLieuDauVao), nameof(resultSend.Mota) });
                }
                else
                {
                    // KhongTonTai is the passing state that the Send* methods test for before
                    // calling the portal.
                    resultSend = new ResponseResult() { CheckDuLieuDauVao =  PELBETOR.Entity.DQG.v_ConditionDataInput.KhongTonTai };
                }
            }
        }

        /// <summary>
        /// *Tạo đơn thuốc 
        /// </summary>
        public DonThuoc GetDonthuoc()
        {
            try
            {
                // The prescription code uses the Hsb form of TaoSohdDQG, the same value
                // DeleteDonthuoc sends, so a delete targets the document created here.
                DonThuoc donThuoc = new DonThuoc()
                {
                    ma_don_thuoc_co_so_kcb = this.TaoSohdDQG(v_SohdDQG.Hsb),
                    thong_tin_don_vi = new ThongTinDonVi()
                    {
                        ma_co_so_kcb = LoginBenhvien.thongtindonvi.ma_co_so_kcb,
                        ten_co_so_kcb = LoginBenhvien.thongtindonvi.ten_co_so_kcb,
                    },
                    thong_tin_benh = new ThongTinBenh(),
                    thong_tin_benh_nhan = new ThongTinBenhNhan()
                    {
                        ma_benh_nhan = Mabn
                    },
                    thong_tin_don_thuoc = new List<ThongTinDonThuoc>()
                };

                //Thông tin bệnh
                DataRow drChungtu = DataRowChungtu;
                if (drChungtu.IsNotNull())
                {
                    // Primary and secondary ICD codes are joined by HisObj; a null result becomes
                    // '' and is then limited by ReCheckMabenh. The diagnosis names are joined the
                    // same way but are not shortened.
                    donThuoc.thong_tin_benh.ma_benh = HisObj.JoinChinhVaPhuOfKqcdoanOrMaicd(drChungtu["maicd"].toVString(), drChungtu["maicdp"].toVString()) ?? "";
                    donThuoc.thong_tin_benh.ma_benh = ReCheckMabenh(donThuoc.thong_tin_benh.ma_benh);
                    donThuoc.thong_tin_benh.ten_benh = HisObj.JoinChinhVaPhuOfKqcdoanOrMaicd(drChungtu["kqcdoan"].toVString(), drChungtu["kqcdoanp"].toVString());
                    donThuoc.ngay_ke_don = this.Ngayhd.toStringChuan("yyyyMMdd");
                    // The prescriber's full name is looked up from the staff table using the
                    // voucher's manv.
                    donThuoc.nguoi_ke_don = CmdPgSQL.GetString("SELECT holot||' '||ten FROM current.dmnhanvien WHERE manv=" + drChungtu["manv"].toVString().toPgVAR() + " ");
                }

                //Thông tin bệnh nhân
                DataRow drBN = DataRowBenhnhan;
                if (drBN.IsNotNull())
                {
                    donThuoc.thong_tin_benh_nhan.ho_ten = $"{drBN["holot"]?.ToString()} {drBN["ten"]?.ToString()}";
                    donThuoc.thong_tin_benh_nhan.dia_chi = drBN["diachi"].toVString();
                    decimal GioiTinh = drBN["gioitinh"].toDecimal();
                    // The stored gender is mapped to the interchange codes: 0 becomes 2, 1 becomes
                    // 1, and any other value, including a missing one, becomes 3.
                    if (GioiTinh == 0) donThuoc.thong_tin_benh_nhan.gioi_tinh = 2;
                    else if (GioiTinh == 1) donThuoc.thong_tin_benh_nhan.gioi_tinh = 1;
                    else donThuoc.thong_tin_benh_nhan.gioi_tinh = 3;
                    // Age is computed at the invoice date rather than today, so a resend later
                    // gives the same age.
                    donThuoc.thong_tin_benh_nhan.tuoi = drBN["ngaysinh"].toDateTime().getAge(Ngayhd).toInt16();
                }

                //Chi tiết thuốc
                DataTable dtbk = this.DataTablePshdxn;
                if (dtbk.IsRowCountGreater0())
                {
                    foreach (DataRow drbk in dtbk.Rows)
                    {
                        // Each item is matched to the national drug catalogue by its code, which
                        // may be a random fill-in. Items with no catalogue entry are left out of
                        // the document without any message.
                        dmthuocquocgia dmQuocgia = HisObj.FindDmthuocquocgia(drbk["mathuoc_duocquocgia"].toVString());
                        if (dmQuocgia.IsNotNull())
                        {
                            ThongTinDonThuoc thuoc = new ThongTinDonThuoc(dmQuocgia, drbk["theodon"].toInt64(), drbk["cachuong"].toVString());
                            //Đường dùng
                            string duongdung = drbk["duongdung"].toVString();
                            // An empty route is sent as KXD.
                            thuoc.duong_dung = duongdung.IsEmptyOnGas() ? "KXD" : duongdung;

                            //Hàm lượng, nếu 2 lần hàm lượng vẫn rỗng => "KXD"
                            if (thuoc.ham_luong.Trim().IsEmptyOnGas()) thuoc.ham_luong = drbk["hamluong"].toVString().Trim();
                            if (thuoc.ham_luong.Trim().IsEmptyOnGas() || thuoc.ham_luong.EqualsIgnoreCase("NULL")) thuoc.ham_luong = "KXD";
                            if (thuoc.ham_luong.Trim().IsEmpty())
                            {
                                thuoc.ham_luong = "KXD";
                            }

                            donThuoc.thong_tin_don_thuoc.Add(thuoc);
                        }
                    }
                }

                return donThuoc;
            }
            catch (Exception ex)
            {
                // The exception is logged with this method's details and rethrown; the Send*
                // callers let it pass and still run SaveHistoryWs in their finally block.
                throw ex.LogException(new StackFrame().GetMethod());
            }
        }

        /// <summary>
        /// *Tạo đơn thuốc và gửi liên thông
        /// </summary>
        public ResponseResult SendDonthuoc()
        {
            try
            {
                DonThuoc donthuoc = GetDonthuoc();
                // The history record is started only after the prescription is built, so an
                // exception in GetDonthuoc leaves resultSend as it was for SaveHistoryWs.
                StartHistoryWs(new StackFrame().GetMethod(), donthuoc);
                SetLogCheckDuLieuDauVao();
                // The portal is called only when validation passed and at least one item matched
                // the catalogue. Otherwise the method returns null, and the validation result, if
                // any, is still saved by the finally block.
                if (resultSend.CheckDuLieuDauVao == PELBETOR.Entity.DQG.v_ConditionDataInput.KhongTonTai && donthuoc.IsNotNull() && donthuoc.thong_tin_don_thuoc.IsNotNullAndAny())
                {
                    resultSend = OnPortalBenhvien.CreateAndUpdateDonthuoc(donthuoc.ToJsonNewtonSerialize());
                    return resultSend;
                }

                return null;
            }
            catch (Exception ex)
            {
                throw ex.LogException(new StackFrame().GetMethod());
            }
            finally
            {
                SaveHistoryWs();
            }
        }

        /// <summary>
        /// *Xóa đơn thuốc và gửi liên thông
        /// </summary>
        public ResponseResult DeleteDonthuoc()
        {
            try
            {
                // The delete needs only the generated code, so no voucher or item rows are read.
                string ma_don_thuoc_co_so_kcb = TaoSohdDQG(v_SohdDQG.Hsb);
                StartHistoryWs(new StackFrame().GetMethod(), ma_don_thuoc_co_so_kcb);
                resultSend = OnPortalBenhvien.DeleteDonthuoc(ma_don_thuoc_co_so_kcb);
                return resultSend;
            }
            catch (Exception ex)
            {
                throw ex.LogException(new StackFrame().GetMethod());
            }
            finally
            {
                SaveHistoryWs();
            }
        }

        /// <summary>
        /// *Tạo hóa đơn bán lẻ thuốc 
        /// </summary>
        public HoadonGPP GetHoadonGPP()
        {
            try
            {
                // The GPP invoice has two codes: the prescription code in Hsb form, and the
                // invoice code, which is the same value with -GPP appended.
                HoadonGPP hoadonGpp = new HoadonGPP()
                {
                    hoa_don_chi_tiet = new List<HoaDonChiTiet>(),
                    ma_co_so = LoginNhathuoc.thongtindonvi.ma_co_so_kcb,
                    ma_don_thuoc_quoc_gia = this.TaoSohdDQG(v_SohdDQG.Hsb),
                    ma_hoa_don = this.TaoSohdDQG(v_SohdDQG.Gpp),
                };

                //Thông tin khách hàng
                DataRow drBN = DataRowBenhnhan;
                if (drBN.IsNotNull())
                {
                    hoadonGpp.ho_ten_khach_hang = $"{drBN["holot"]?.ToString()} {drBN["ten"]?.ToString()}";
                }

                //Thông tin chungtu
                DataRow drChungtu = DataRowChungtu;
                if (drChungtu.IsNotNull())
                {
                    // The seller is found by matching the voucher's creating user against staff
                    // account names, without regard to case.
                    hoadonGpp.ho_ten_nguoi_ban = CmdPgSQL.GetString("SELECT holot||' '||ten FROM current.dmnhanvien WHERE UPPER(taikhoan)=UPPER(" + drChungtu["userin"].toVString().toPgVAR() + ") ");
                    hoadonGpp.ngay_ban = this.Ngayhd.toStringChuan("yyyyMMdd");
                }

                //Thông tin chi tiết
                DataTable dtbk = this.DataTablePshdxn;
                if (dtbk.IsRowCountGreater0())
                {
                    if (hoadonGpp.hoa_don_chi_tiet.IsNull()) hoadonGpp.hoa_don_chi_tiet = new List<HoaDonChiTiet>();
                    foreach (DataRow drbk in dtbk.Rows)
                    {
                        dmthuocquocgia dmQuocgia = HisObj.FindDmthuocquocgia(drbk["mathuoc_duocquocgia"].toVString());
                        if (dmQuocgia.IsNotNull())
                        {
                            HoaDonChiTiet hdChitiet = new HoaDonChiTiet()
                            {
                                don_gia = (long)drbk["giaban"].toToInt32(),
                                don_vi_tinh = dmQuocgia.donvitinh,
                                ham_luong = dmQuocgia.hamluong,
                                lieu_dung = drbk["cachuong"].toVString(),
                                ma_thuoc = dmQuocgia.mathuoc,
                                so_dang_ky = dmQuocgia.sodangky,
                                so_luong = drbk["soluong"].toInt64(),
                                ten_thuoc = dmQuocgia.tenthuoc,
                                thanh_tien = (long)drbk["thanhtien"].toToInt32(),
                                so_lo = drbk["solo"].toVString(),
                                ty_le_quy_doi = 1,
                                ngay_san_xuat = null,
                                han_dung = TaoHandung(drbk["handung"].toVString())
                            };
                            //Đường dùng
                            string duongdung = drbk["duongdung"].toVString();
                            hdChitiet.duong_dung = duongdung.IsEmptyOnGas() ? "KXD" : duongdung;

                            //Hàm lượng, nếu 2 lần hàm lượng vẫn rỗng => "KXD"
                            if (hdChitiet.ham_luong.IsEmptyOnGas()) hdChitiet.ham_luong = drbk["hamluong"].toVString();
                            if (hdChitiet.ham_luong.IsEmptyOnGas() || hdChitiet.ham_luong.EqualsIgnoreCase("NULL")) hdChitiet.ham_luong = "KXD";
                            if (hdChitiet.ham_luong.Trim().IsEmpty())
                            {
                                hdChitiet.ham_luong = "KXD";
                            }
                            // When a margin tier yields a lower price, the total is recomputed
                            // from it. For example, a new price of 12000 with a quantity of 3
                            // gives a total of 36000.
                            long model = ReCalDongia(drbk);
                            if (model > -1)
                            {
                                hdChitiet.don_gia = model;
                                hdChitiet.thanh_tien = model * hdChitiet.so_luong;
                            }

                            hoadonGpp.hoa_don_chi_tiet.Add(hdChitiet);
                        }
                    }
                }

                return hoadonGpp;
            }
            catch (Exception ex)
            {
                throw ex.LogException(new StackFrame().GetMethod());
            }
        }

        /// <summary>
        /// *Tạo hóa đơn thuốc và gửi liên thông
        /// </summary>
        public ResponseResult SendHoadonGPP()
        {
            try
            {
                HoadonGPP hoadonGPP = GetHoadonGPP();
                StartHistoryWs(new StackFrame().GetMethod(), hoadonGPP);
                SetLogCheckDuLieuDauVao();
                if (resultSend.CheckDuLieuDauVao == PELBETOR.Entity.DQG.v_ConditionDataInput.KhongTonTai && hoadonGPP.IsNotNull() && hoadonGPP.hoa_don_chi_tiet.IsNotNullAndAny())
                {
                    resultSend = OnPortalNhathuoc.CreateAndUpdateHoadonGPP(hoadonGPP.ToJsonNewtonSerialize());
                    return resultSend;
                }

                return null;
            }
            catch (Exception ex)
            {
                throw ex.LogException(new StackFrame().GetMethod());
            }
            finally
            {
                SaveHistoryWs();
            }
        }

        /// <summary>
        /// *Xóa hóa đơn thuốc và gửi liên thông
        /// </summary>
        public ResponseResult DeleteHoadonGPP()
        {
            try
            {
                StartHistoryWs(new StackFrame().GetMethod(), this.TaoSohdDQG(v_SohdDQG.Gpp));
                resultSend = OnPortalNhathuoc.DeleteHoadonGPP(this.TaoSohdDQG(v_SohdDQG.Gpp));
                return resultSend;
            }
            catch (Exception ex)
            {
                throw ex.LogException(new StackFrame().GetMethod());
            }
            finally
            {
                SaveHistoryWs();
            }
        }

        /// <summary>
        /// *Tạo phiếu nhập 
        /// </summary>
        public Phieunhap GetPhieunhap()
        {
            try
            {
                Phieunhap phieunhap = new Phieunhap()
                {
                    chi_tiet = new List<ChiTietPN>(),
                    ghi_chu = "",
                    loai_phieu_nhap = 1,
                    ma_co_so = LoginNhathuoc.thongtindonvi.ma_co_so_kcb,
                    ma_phieu = this.TaoSohdDQG(v_SohdDQG.Hsb),
                    ngay_nhap = this.Ngayhd.toStringChuan("yyyyMMdd"),
                    ten_co_so_cung_cap = CmdPgSQL.GetString("SELECT tendv FROM current.dmdonvi WHERE madv=" + Makb.toPgVAR() + ""),
                };

                //Chi tiết phiếu nhập
                DataTable dtbk = this.DataTablePshdxn;
                if (dtbk.IsRowCountGreater0())
                {
                    foreach (DataRow drbk in dtbk.Rows)
                    {
                        dmthuocquocgia dmQuocgia = HisObj.FindDmthuocquocgia(drbk["mathuoc_duocquocgia"].toVString());
                        if (dmQuocgia.IsNotNull())
                        {
                            ChiTietPN ct = new ChiTietPN()
                            {
                                don_gia = drbk["giaban"].toInt64(),
                                don_vi_tinh = dmQuocgia.donvitinh,
                                han_dung = this.TaoHandung(drbk["handung"].toVString()),
                                ma_thuoc = dmQuocgia.mathuoc,
                                ngay_san_xuat = "",
                                so_dklh = dmQuocgia.sodangky,
                                so_lo = drbk["solo"].toVString(),
                                so_luong = drbk["soluong"].toInt64(),
                                ten_thuoc = dmQuocgia.tenthuoc
                            };
                            // Only the unit price is replaced here; receipt lines carry no total
                            // to recompute.
                            long model = ReCalDongia(drbk);
                            if (model > -1)
                            {
                                ct.don_gia = model;
                            }

                            phieunhap.chi_tiet.Add(ct);
                        }
                    }
                }

                return phieunhap;
            }
            catch (Exception ex)
            {
                throw ex.LogException(new StackFrame().GetMethod());
            }
        }

        /// <summary>
        /// *Tạo phiếu nhập và gửi liên thông
        /// </summary>
        public ResponseResult SendPhieunhap()
        {
            try
            {
                // Follows the same build, history, validate, send and save sequence as
                // SendDonthuoc, using the pharmacy portal.
                Phieunhap phieunhap = GetPhieunhap();
                StartHistoryWs(new StackFrame().GetMethod(), phieunhap);
                SetLogCheckDuLieuDauVao();
                if (resultSend.CheckDuLieuDauVao == PELBETOR.Entity.DQG.v_ConditionDataInput.KhongTonTai && phieunhap.IsNotNull() && phieunhap.chi_tiet.IsNotNullAndAny())
                {
                    resultSend = OnPortalNhathuoc.CreateAndUpdatePhieunhap(phieunhap.ToJsonNewtonSerialize());
                    return resultSend;
                }

                return null;
            }
            catch (Exception ex)
            {
                throw ex.LogException(new StackFrame().GetMethod());
            }
            finally
            {
                SaveHistoryWs();
            }
        }

        /// <summary>
        /// *Xóa phiếu nhập và gửi liên thông
        /// </summary>
        public ResponseResult DeletePhieunhap()
        {
            try
            {
                // The code is generated twice, once for the history record and once for the call;
                // both calls use the same inputs, so the values are equal.
                StartHistoryWs(new StackFrame().GetMethod(), this.TaoSohdDQG(v_SohdDQG.Hsb));
                resultSend = OnPortalNhathuoc.DeletePhieunhap(this.TaoSohdDQG(v_SohdDQG.Hsb));
                return resultSend;
            }
            catch (Exception ex)
            {
                throw ex.LogException(new StackFrame().GetMethod());
            }
            finally
            {
                SaveHistoryWs();
            }
        }

        /// <summary>
        /// *Tạo phiếu xuất 
        /// </summary>
        public PhieuXuat GetPhieuxuat()
        {
            try
            {
                PhieuXuat phieuxuat = new PhieuXuat()
                {
                    chi_tiet = new List<ChiTietPX>(),
                    ghi_chu = "",
                    ma_co_so = LoginNhathuoc.thongtindonvi.ma_co_so_kcb,
                    ma_phieu = this.TaoSohdDQG(v_SohdDQG.Hsb),
                    ngay_xuat = this.Ngayhd.toStringChuan("yyyyMMdd"),
                };

                // The match is case-sensitive and lower-case only. xth (return of goods) is sent
                // as type 2; every other code, including unlisted ones, is sent as type 3 with its
                // own recipient label.
                switch (Loaixn)
                {
                    case "xhb":
                        phieuxuat.ten_co_so_nhan = "XUẤT HƯ HỎNG";
                        phieuxuat.loai_phieu_xuat = 3;
                        break;
                    case "xkh":
                        phieuxuat.ten_co_so_nhan = "XUẤT KHÁC";
                        phieuxuat.loai_phieu_xuat = 3;
                        break;
                    case "xth":
                        phieuxuat.ten_co_so_nhan = "XUẤT TRẢ HÀNG";
                        phieuxuat.loai_phieu_xuat = 2;
                        break;
                    case "xkp":
                        phieuxuat.ten_co_so_nhan = "XUẤT NỘI BỘ KHOA PHÒNG";
                        phieuxuat.loai_phieu_xuat = 3;
                        break;
                    default:
                        phieuxuat.ten_co_so_nhan = "XUẤT NỘI BỘ";
                        phieuxuat.loai_phieu_xuat = 3;
                        break;
                }

                //Chi tiết phiếu xuất
                DataTable dtbk = this.DataTablePshdxn;
                if (dtbk.IsRowCountGreater0())
                {
                    foreach (DataRow drbk in dtbk.Rows)
                    {
                        dmthuocquocgia dmQuocgia = HisObj.FindDmthuocquocgia(drbk["mathuoc_duocquocgia"].toVString());
                        if (dmQuocgia.IsNotNull())
                        {
                            ChiTietPX ct = new ChiTietPX()
                            {
                                don_gia = drbk["giaban"].toInt64(),
                                don_vi_tinh = dmQuocgia.donvitinh,
                                han_dung = this.TaoHandung(drbk["handung"].toVString()),
                                ma_thuoc = dmQuocgia.mathuoc,
                                ngay_san_xuat = "",
                                so_dklh = dmQuocgia.sodangky,
                                so_lo = drbk["solo"].toVString(),
                                so_luong = drbk["soluong"].toInt64(),
                                ten_thuoc = dmQuocgia.tenthuoc
                            };
                            // As with receipts, only the unit price is replaced when ReCalDongia
                            // returns a lower value.
                            long model = ReCalDongia(drbk);
                            if (model > -1)
                            {
                                ct.don_gia = model;
                            }

                            phieuxuat.chi_tiet.Add(ct);
                        }
                    }
                }

                return phieuxuat;
            }
            catch (Exception ex)
            {
                throw ex.LogException(new StackFrame().GetMethod());
            }
        }

        /// <summary>
        /// *Tạo phiếu xuất và gửi liên thông
        /// </summary>
        public ResponseResult SendPhieuxuat()
        {
            try
            {
                // Follows the same sequence as the other Send* methods, through the pharmacy
                // portal.
                PhieuXuat phieuxuat = GetPhieuxuat();
                StartHistoryWs(new StackFrame().GetMethod(), phieuxuat);
                SetLogCheckDuLieuDauVao();
                if (resultSend.CheckDuLieuDauVao == PELBETOR.Entity.DQG.v_ConditionDataInput.KhongTonTai && phieuxuat.IsNotNull() && phieuxuat.chi_tiet.IsNotNullAndAny())
                {
                    resultSend = OnPortalNhathuoc.CreateAndUpdatePhieuxuat(phieuxuat.ToJsonNewtonSerialize());
                    return resultSend;
                }

                return null;
            }
            catch (Exception ex)
            {
                throw ex.LogException(new StackFrame().GetMethod());
            }
            finally
            {
                SaveHistoryWs();
            }
        }

        /// <summary>
        /// *Xóa Phiếu xuất và gửi liên thông
        /// </summary>
        public ResponseResult DeletePhieuxuat()
        {
            try
            {
                StartHistoryWs(new StackFrame().GetMethod(), this.TaoSohdDQG(v_SohdDQG.Hsb));
                resultSend = OnPortalNhathuoc.DeletePhieuxuat(this.TaoSohdDQG(v_SohdDQG.Hsb));
                return resultSend;
            }
            catch (Exception ex)
            {
                throw ex.LogException(new StackFrame().GetMethod());
            }
            finally
            {
                SaveHistoryWs();
            }
        }

        /// <summary>
        /// *Là kiểu BuilderMethods
        /// </summary>
        public ResponseResult SendByVLienthong()
        {
            // Routes to the Send* method that matches the interchange type from InputHis.
            switch (vLienthong)
            {
                case v_Lienthong.DonThuoc:
                    return SendDonthuoc();
                case v_Lienthong.HoaDonGPP:
                    return SendHoadonGPP();
                case v_Lienthong.PhieuNhap:
                    return SendPhieunhap();
                case v_Lienthong.PhieuXuat:
                    return SendPhieuxuat();
                default:
                    //kiểu trả null => CÓ nghĩa là không thực thi liên thông
                    return null;
            }
        }

        /// <summary>
        /// *Là kiểu BuilderMethods
        /// </summary>
        public ResponseResult DeleteByVLienthong()
        {
            // Routes to the Delete* method that matches the interchange type from InputHis.
            switch (vLienthong)
            {
                case v_Lienthong.DonThuoc:
                    return DeleteDonthuoc();
                case v_Lienthong.HoaDonGPP:
                    return DeleteHoadonGPP();
                case v_Lienthong.PhieuNhap:
                    return DeletePhieunhap();
                case v_Lienthong.PhieuXuat:
                    return DeletePhieuxuat();
                default:
                    //kiểu trả null => CÓ nghĩa là không thực thi liên thông
                    return null;
            }
        }

        /// <summary>
        /// *Tính đơn giá mới
        /// </summary>
        public long ReCalDongia(DataRow dr)
        {
            // Repricing applies only when margin tiers are enabled and configured. It returns -1
            // to mean keep the stored price.
            if (Option.IsUseOptionLoinhuans == true && Option.OptionLoinhuans.IsNotNullAndAny())
            {
                // Tiers are chosen by the VAT-inclusive cost, with both bounds inclusive, and the
                // first matching tier wins.
                var optionlLoinhuans = Option.OptionLoinhuans.Where(x => x.MinGianhap <= dr["giavat"].toDecimalForce0()
                && x.MaxGianhap >= dr["giavat"].toDecimalForce0());
                if (optionlLoinhuans.IsNotNullAndAny())
                {
                    decimal Loinhuan = optionlLoinhuans.First().Loinhuan.toDecimalForce0();
                    // New price = cost × margin / 100 + cost, in whole units. Example: a cost of
                    // 10000 with a 20 percent margin gives 12000.
                    int giaban_new = (int)((dr["giavat"].toDecimalForce0() * Loinhuan) / 100).toToInt32() + dr["giavat"].toToInt32();
                    // The new price is used only if it is strictly lower than the stored selling
                    // price. With a stored 15000, the 12000 is returned; with a stored 11000, the
                    // method returns -1.
                    if (giaban_new < dr["giaban"].toToInt32())
                    {
                        return giaban_new;
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// *Mã trên nhà thuốc không thỏa điều kiện QD.09.2020 14 ký tự
        /// *Từ 05/11 => Chỉ cắt Đơn thuốc thôi
        /// <para>Có thể có dạng J13.3;N92:2 hoặc B25- hoặc B30.2;B34.3 => thỏa độ dài 14 ký tự nhưng lỗi</para>
        /// <para>=> Cắt từ trái qua phải</para>
        /// </summary>
        public string ReCheckMabenh(string mabenh)
        {
            // A null input becomes ''. Codes of up to 14 characters are returned unchanged.
            mabenh = mabenh ?? "";
            if (mabenh.Length > 14)
            {
                //Fix Mã bệnh phải < 14
                if (mabenh.Contains(";"))
                {
                    // With three or more parts, the first two are kept. For example,
                    // B30.2;B34.3;J13.3 becomes B30.2;B34.3. With exactly two parts only the first
                    // is kept, so A12.345;B56.789 (15 characters) becomes A12.345.
                    string[] arrComma = mabenh.Split(';');
                    if (arrComma.Length > 2) return string.Join(";", new string[] { arrComma[0], arrComma[1] });
                    else return arrComma[0];
                }
                else
                {
                    // Without a separator, the code is cut to its leftmost 14 characters.
                    return mabenh.SubStringOnLeft(14);
                }
            }
            else return mabenh;
        }
        #endregion
    }
}
