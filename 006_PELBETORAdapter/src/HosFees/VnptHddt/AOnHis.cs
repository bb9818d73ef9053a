/*
 * Links thuchi records to an e-invoice portal reached through AOnPortal. It loads thuchi rows and
 * local Invoice and historyweb rows, publishes an invoice for a thuchi row, downloads the issued
 * document and cancels it again. CreateInv reloads the row from the database, updates the portal
 * customer and converts the row into an Invoice with product lines. It then serializes that
 * invoice to XML, publishes it and, on an "OK:" reply, writes the returned numbers back to thuchi
 * and inserts the invoice and its products on the hddtvnpt connection. DownloadInv,
 * DownloadInvHtml and CancelInv all address the portal with the same fkey, built from mabn, makb,
 * soct and the stored hddtprefixfkey. CancelInv bumps that prefix, so the next publish of the same
 * row uses a new key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using PELBETOR.Adapter.Common;
using PELBETOR.Adapter.HosFees.VnptHddt;
using static PELBETOR.Adapter.HosFees.ApiHddt;
using PELBETOR.Entity.HosFees.VnptHddt;
using System.IO;
using PELBETOR.Common;
using PELBETOR.ClsPostgres;
using PELBETOR.SQLPg;
using PELBETOR.Entity;
using PELBETOR.Entity.current;
using PELBETOR.Entity.HosFees.Hddt;
using EntityHis = PELBETOR.Entity;
using PELBETOR.Common.Gas;

namespace PELBETOR.Adapter.HosFees.VnptHddt
{
    /// <summary>
    /// One instance works for one login. Portal calls and Invoice or historyweb reads go through
    /// OnPortal, while thuchi reads and writes go through CmdPgSQL.
    /// </summary>
    public class AOnHis
    {
        #region Lib
        /// <summary>
        /// Built in the constructor from the same login. LoadHistory and LoadInvoice take their
        /// period filter from OnPortal.login, so replacing this object changes both the portal
        /// target and that filter.
        /// </summary>
        public AOnPortal OnPortal { get; set; }
        #endregion

        #region Entity

        /// <summary>
        /// Read from HisObj on every access, so a changed option applies on the next call without
        /// rebuilding this object.
        /// </summary>
        public OptionHis HisOption { get { return HisObj.OptionOnHisForVNPT; } }
        #endregion

        #region Local variable
        /// <summary>
        /// loadThuChi builds its period condition from this field, while the Load methods use
        /// OnPortal.login. Both refer to the same object unless one of them is reassigned.
        /// </summary>
        public PELBETOR.Entity.Common.ELogin Login = null;
        /// <summary>
        /// eHistoryWeb and eInvoice serve only as templates that supply table and column names to
        /// the Load queries.
        /// </summary>
        public PELBETOR.Entity.HosFees.VnptHddt.historyweb eHistoryWeb = new Entity.HosFees.VnptHddt.historyweb();
        public PELBETOR.Entity.HosFees.VnptHddt.Invoice eInvoice = new Entity.HosFees.VnptHddt.Invoice();
        #endregion


        #region Mapper local variable
        #endregion


        #region Constructors
        public AOnHis(PELBETOR.Entity.Common.ELogin login)
        {
            Login = login;
            // OnPortal must exist before any method runs, because every portal call and every
            // OverData query goes through it.
            OnPortal = new AOnPortal(Login);
        }


        #endregion

        #region Funcs

        #region Load
        /// <summary>
        /// Reads every historyweb row whose datesys falls in the report period that timeBC
        /// describes, through the OverData connection, and maps the rows to entities.
        /// </summary>
        public List<Entity.HosFees.VnptHddt.historyweb> LoadHistory()
        {
            try
            {
                string sql = "";
                sql += " SELECT oid, * FROM " + O.OfTable(eHistoryWeb) + " ";
                // "1=1" lets each further filter be appended with a leading AND.
                sql += " WHERE 1=1 ";
                sql += "     AND " + OnPortal.login.timeBC.xCreateConditionLoaiBC(O2.OfName<Entity.HosFees.VnptHddt.historyweb>(eHistoryWeb, x => x.datesys)) + " ";

                return OnPortal.OverData.GetDataTable(sql).ToListEntity<Entity.HosFees.VnptHddt.historyweb>();
            }
            catch (Exception ex)
            {
                // LogException returns the exception that is rethrown, built from ex and this
                // method's reflection info. Most methods here end this way, and some also pass
                // their inputs.
                throw CommonMethod.LogException(ex, new System.Diagnostics.StackFrame().GetMethod());
            }
        }
        /// <summary>
        /// Same pattern as LoadHistory, but on the Invoice table and filtered by ngayct.
        /// </summary>
        public List<Entity.HosFees.VnptHddt.Invoice> LoadInvoice()
        {
            try
            {
                string sql = "";
                sql += " SELECT oid, * FROM " + O.OfTable(eInvoice) + " ";
                sql += " WHERE 1=1 ";
                sql += "     AND " + OnPortal.login.timeBC.xCreateConditionLoaiBC(O2.OfName<Entity.HosFees.VnptHddt.Invoice>(eInvoice, x => x.ngayct)) + " ";
                return OnPortal.OverData.GetDataTable(sql).ToListEntity<Entity.HosFees.VnptHddt.Invoice>();
            }
            catch (Exception ex)
            {
                throw CommonMethod.LogException(ex, new System.Diagnostics.StackFrame().GetMethod());
            }
        }
        /// <summary>
        /// Returns thuchi rows with the given sync state inside the login's period, checked on
        /// ngayct, thangkt and namkt. Only rows with loai pt, ttu or pttd qualify, and they must be
        /// not deleted, have nhathuoc 0 and an empty soctbltong. A null synchddt counts as 0, so
        /// loadThuChi(0) returns rows that CreateInv has not yet marked with 1.
        /// </summary>
        public List<Entity.current.thuchi> loadThuChi(decimal syncStatus)
        {
            try
            {
                string sql = "";
                sql += " SELECT oid, * FROM " + O.OfTable(currentObj.thuchi) + " ";
                // syncStatus is concatenated as a number. For example, 1 yields
                // "COALESCE(synchddt,0)=1".
                sql += " WHERE   COALESCE(" + O2.OfName<Entity.current.thuchi>(currentObj.thuchi, x => x.synchddt) + ",0)=" + syncStatus + " ";
                sql += "     AND " + Login.timeBC.xCreateConditionLoaiBC(O2.OfName<Entity.current.thuchi>(currentObj.thuchi, x => x.ngayct), O2.OfName<Entity.current.thuchi>(currentObj.thuchi, x => x.thangkt), O2.OfName<Entity.current.thuchi>(currentObj.thuchi, x => x.namkt)) + " ";
                sql += "     AND loai IN ('pt','ttu','pttd') ";
                sql += "     AND COALESCE(xoa,0) = 0 ";
                sql += "     AND COALESCE(nhathuoc,0) = 0 ";
                sql += "     AND COALESCE(soctbltong,'')=''";

                // Rows for status 0 come back sorted by ngayct ascending, while other statuses
                // keep the database's order.
                if (syncStatus == 0)
                    return CmdPgSQL.GetDataTable(sql).ToList<Entity.current.thuchi>().OrderBy(x => x.ngayct).ToList();
                else
                    return CmdPgSQL.GetDataTable(sql).ToList<Entity.current.thuchi>();
            }
            catch (Exception ex)
            {
                throw CommonMethod.LogException(ex, new System.Diagnostics.StackFrame().GetMethod(), syncStatus);
            }
        }

        /// <summary>
        /// Loads the non-deleted thuchi row matching mabn, makb and soct. It returns null when no
        /// row is found or when the row's soct is empty, so callers must handle null.
        /// </summary>
        public EntityHis.current.thuchi FindThuChi(string mabn, string makb, string soct)
        {
            try
            {
                EntityHis.current.thuchi condition = new EntityHis.current.thuchi { mabn = mabn, makb = makb, soct = soct, xoa = 0 };
                var dr = (CmdPgSQL.getFirstRow(SQLPg.GenerateSelect.CreateSQLSelectAllFieldsByFields(condition, v_Compare.Default, v_Datetime.NoDateDB_YearMonthDay, v_Coalesce.None, O2.OfParaName<EntityHis.current.thuchi>(condition, x => new { mabn = x.mabn, makb = x.makb, soct = x.soct, xoa = x.xoa }))));
                if (dr.IsNotNull() && dr["soct"].toVString().IsNotEmpty())
                    return dr.createEntityFromRow<EntityHis.current.thuchi>();
                return null;
            }
            catch (Exception ex)
            {
                throw CommonMethod.LogException(ex, new System.Diagnostics.StackFrame().GetMethod(), mabn, makb, soct);
            }
        }
        /// <summary>
        /// Reads only the hddtprefixfkey column of the matching non-deleted row and converts the
        /// value with toVString.
        /// </summary>
        string FindPrefixFKey(string mabn, string makb, string soct)
        {
            try
            {
                EntityHis.current.thuchi condition = new EntityHis.current.thuchi { mabn = mabn, makb = makb, soct = soct, xoa = 0 };
                var retData = (CmdPgSQL.GetString(SQLPg.GenerateSelect.CreateSQLSelectOfFieldsByFields(condition, v_Compare.Default, v_Datetime.NoDateDB_YearMonthDay, v_Coalesce.None, O2.OfParaName<EntityHis.current.thuchi>(condition, x => new { hddtprefixfkey = x.hddtprefixfkey }), O2.OfParaName<EntityHis.current.thuchi>(condition, x => new { mabn = x.mabn, makb = x.makb, soct = x.soct, xoa = x.xoa }))));
                return retData.toVString();
            }
            catch (Exception ex)
            {
                throw CommonMethod.LogException(ex, new System.Diagnostics.StackFrame().GetMethod());
            }
        }
        /// <summary>
        /// Always re-reads the prefix from the database, unlike the entity-based variant below,
        /// which uses a prefix already present on the entity.
        /// </summary>
        private string CreateFKeyWithCheckPrefixFKey(string mabn, string makb, string soct)
        {
            try
            {
                string storedPrefixFkey = FindPrefixFKey(mabn, makb, soct);
                return RuleHis.CreateFKeyHavePrefix(mabn, makb, soct, storedPrefixFkey);
            }
            catch (Exception ex)
            {
                throw CommonMethod.LogException(ex, new System.Diagnostics.StackFrame().GetMethod());
            }
        }
        /// <summary>
        /// Has a side effect: the passed entity keeps the loaded prefix. In CreateInv the entity
        /// comes from FindThuChi, so the prefix is usually filled already and no extra query runs.
        /// </summary>
        private string CreateFKeyWithCheckPrefixFKeyByThuchi(PELBETOR.Entity.current.thuchi thuchi)
        {
            try
            {
                // The prefix is read from the database only when the entity has none, and is also
                // cached on the entity; the key is the receipt's mabn, makb and soct with it.
                if (thuchi.hddtprefixfkey.IsEmpty())
                {
                    thuchi.hddtprefixfkey = FindPrefixFKey(thuchi.mabn, thuchi.makb, thuchi.soct);
                }
                return RuleHis.CreateFKeyHavePrefix(thuchi);
            }
            catch (Exception ex)
            {
                throw CommonMethod.LogException(ex, new System.Diagnostics.StackFrame().GetMethod());
            }
        }
        /// <summary>
        /// Builds the Invoice for one thuchi row. It fills a missing address and payment method,
        /// chooses the product lines from one of three branches and adds a single fallback line
        /// when none were made. It then sets the customer code, fkey, VAT rate, document date and
        /// serial/pattern from the options.
        /// </summary>
        private PELBETOR.Entity.HosFees.VnptHddt.Invoice ConvertInvoiceByThuchi(PELBETOR.Entity.current.thuchi thuchi, v_DateCreateInvoice v_DateCreateInvoice)
        {
            try
            {
                if (thuchi.IsNull()) throw new Exception("Chưa khởi tạo đối tượng thuchi.");

                // Address fallback order: first dmbenhnhan.diachi by mabn, then diachibl from a
                // paid, non-deleted xbl chungtu row for this mabn and makb. A found address is
                // saved back to the thuchi row, matched on its full key fields, so later calls
                // skip these lookups.
                if (thuchi.diachi.IsEmpty())
                {
                    thuchi.diachi = CmdPgSQL.GetString("SELECT diachi FROM current.dmbenhnhan WHERE mabn={0}".toVFormat(thuchi.mabn.toPgVAR()));
                    if (thuchi.diachi.IsEmpty())
                    {
                        thuchi.diachi = CmdPgSQL.GetString("SELECT diachibl FROM current.chungtu WHERE mabn={0} AND makh={1} AND loaixn='xbl' AND xoa=0 AND dathu=1;"
                           .toVFormat(thuchi.mabn.toPgVAR(), thuchi.makb.toPgVAR()));
                    }

                    if (thuchi.diachi.IsNotEmpty())
                    {
                        CmdPgSQL.ExecuteSQL(
                            GenerateUpdate.CreateSQLUpdateOfFieldsByFields(thuchi, v_Compare.Default, v_Datetime.Default, v_Coalesce.None, O2.OfParaName<Entity.current.thuchi>(thuchi, x => new { diachi = x.diachi }), O2.OfParaName<Entity.current.thuchi>(thuchi, x => new { mabn = x.mabn, soct = x.soct, makb = x.makb, noitru = x.noitru, xoa = x.xoa, sobl = x.sobl, quyen = x.quyen, khct = x.khct, loai = x.loai }))
                            , null);
                    }
                }

                if (thuchi.hinhthucthanhtoan.IsEmpty())
                {
                    // An empty payment method takes the system default stored under
                    // hinhthucthanhtoan_macdinh.
                    thuchi.hinhthucthanhtoan = HisSystemObj.FindGiaTriSYS("hinhthucthanhtoan_macdinh").toVString();
                }

                PELBETOR.Entity.HosFees.VnptHddt.Products products = new PELBETOR.Entity.HosFees.VnptHddt.Products();
                products.Product = new List<PELBETOR.Entity.HosFees.VnptHddt.Product>();
                // When mabvbh equals this literal, lines are split by thucthutp and thucthubh. For
                // example, with thucthutp 50000, thucthubh 30000 and Analyze reasons present, two
                // lines result: 50000 named Analyze_lydo_thuphi and 30000 named
                // Analyze_lydo_dongchitra. If both amounts are 0, one thucthu line named lydo is
                // added instead.
                if (HisSystemObj.mabvbh.forceEqual("92120"))
                {
                    if ((thuchi.Analyze_lydo_thuphi + thuchi.Analyze_lydo_dongchitra).IsNotEmpty())
                    {
                        if (thuchi.thucthutp > 0) products.Product.Add(new PELBETOR.Entity.HosFees.VnptHddt.Product() { Amount = thuchi.thucthutp, ProdName = thuchi.Analyze_lydo_thuphi.AddCDDATA(), ProdPrice = thuchi.thucthutp, ProdQuantity = 1, ProdUnit = "Lần" });
                        if (thuchi.thucthubh > 0) products.Product.Add(new PELBETOR.Entity.HosFees.VnptHddt.Product() { Amount = thuchi.thucthubh, ProdName = thuchi.Analyze_lydo_dongchitra.AddCDDATA(), ProdPrice = thuchi.thucthubh, ProdQuantity = 1, ProdUnit = "Lần" }); ;
                        if (thuchi.thucthutp + thuchi.thucthubh == 0)
                        {
                            products.Product.Add(new PELBETOR.Entity.HosFees.VnptHddt.Product() { Amount = thuchi.thucthu, ProdName = thuchi.lydo.AddCDDATA(), ProdPrice = thuchi.thucthu, ProdQuantity = 1, ProdUnit = "Lần" });
                        }
                    }
                    else if (thuchi.thucthutp + thuchi.thucthubh > 0)
                    {
                        if (thuchi.thucthutp > 0) products.Product.Add(new PELBETOR.Entity.HosFees.VnptHddt.Product() { Amount = thuchi.thucthutp, ProdName = thuchi.lydo_thuong.AddCDDATA(), ProdPrice = thuchi.thucthutp, ProdQuantity = 1, ProdUnit = "Lần" });
                        if (thuchi.thucthubh > 0) products.Product.Add(new PELBETOR.Entity.HosFees.VnptHddt.Product() { Amount = thuchi.thucthubh, ProdName = thuchi.lydo_dichvu.AddCDDATA(), ProdPrice = thuchi.thucthubh, ProdQuantity = 1, ProdUnit = "Lần" });
                    }
                    else
                    {
                        products.Product.Add(new PELBETOR.Entity.HosFees.VnptHddt.Product() { Amount = thuchi.thucthu, ProdName = thuchi.lydo.AddCDDATA(), ProdPrice = thuchi.thucthu, ProdQuantity = 1, ProdUnit = "Lần" });
                    }
                }
                else if (thuchi.nhathuoc == 1 && HisOption.VNhathuocOptionInvoice.toVString().ContainsIgnoreCaseByOr(PELBETOR.Entity.HosFees.Hddt.v_NhathuocOptionInvoice.theo_dongia_khongvat_vat_hoadonbanle.toVString(), PELBETOR.Entity.HosFees.Hddt.v_NhathuocOptionInvoice.matdinh_vat_hoadonbanle.toVString()))
                {
                    string sql = "";
                    sql += " SELECT  hd.mahh, thuoc.tenhh, thuoc.dvt, COALESCE(thuoc.vatnhap,0) AS vatnhap, ";
                    sql += "         SUM(hd.soluong) AS soluong, hd.giaban, SUM(hd.thanhtien) AS thanhtien, ";
                    sql += "         hd.stt, ";
                    sql += "         '' AS chuan_sql ";
                    sql += " FROM current.pshdxn AS hd ";
                    sql += " LEFT JOIN current.dmthuoc AS thuoc ON thuoc.mahh = hd.mahh ";
                    sql += " WHERE COALESCE(hd.xoa,0) = 0 ";
                    sql += "     AND COALESCE(hd.soluong,0)>0  ";
                    sql += "     AND COALESCE(hd.mabn,'') = " + thuchi.mabn.toPgVAR() + " ";
                    sql += "     AND COALESCE(hd.makh,'') = " + thuchi.makb.toPgVAR() + " ";
                    sql += "     AND COALESCE(hd.soctvp,'') = " + thuchi.soct.toPgVAR() + " ";
                    // Grouping by mahh, name, unit, VAT, giaban and stt merges repeated rows of
                    // one item at one price into a single line with the quantities and totals
                    // summed, ordered by stt.
                    sql += " GROUP BY hd.mahh, thuoc.tenhh, thuoc.dvt, COALESCE(thuoc.vatnhap,0), ";
                    sql += "         hd.giaban, hd.stt  ";
                    sql += " ORDER BY hd.stt ";
                    var dt_hh = CmdPgSQL.GetDataTable(sql);
                    if (dt_hh.IsRowCountGreater0())
                    {
                        foreach (DataRow item_hh in dt_hh.Rows)
                        {
                            decimal thanhtien_vat = item_hh["thanhtien"].toDecimal();
                            decimal vatnhap = 0;
                            if (HisOption.VNhathuocOptionInvoice == EntityHis.HosFees.Hddt.v_NhathuocOptionInvoice.theo_dongia_khongvat_vat_hoadonbanle)
                            {
                                vatnhap = HisOption.VNhathuocOptionInvoiceCommonVat.toDecimalForce0();
                            }
                            else
                            {
                                vatnhap = item_hh["vatnhap"].toDecimalForce0();
                            }
                            decimal thanhtien_khongvat = thanhtien_vat / (1 + (0.01).toDecimal() * vatnhap);
                            decimal vat = thanhtien_vat - thanhtien_khongvat;
                            // Amount is the grouped thanhtien, and the quantity and price come
                            // from the summed soluong and giaban. Name and unit are wrapped as
                            // CDATA only when the helper decides they need it.
                            PELBETOR.Entity.HosFees.VnptHddt.Product item = new PELBETOR.Entity.HosFees.VnptHddt.Product() { Amount = item_hh["thanhtien"].toDecimal(), ProdName = item_hh["tenhh"].toVString().AddCDDATAIfNotExistAndNeeds(), ProdPrice = item_hh["giaban"].toDecimal(), ProdQuantity = item_hh["soluong"].toDecimal(), ProdUnit = item_hh["dvt"].toVString().AddCDDATAIfNotExistAndNeeds() };
                            if (products.IsNull()) products = new PELBETOR.Entity.HosFees.VnptHddt.Products();
                            if (products.Product.IsNull()) products.Product = new List<PELBETOR.Entity.HosFees.VnptHddt.Product>();
                            products.Product.Add(item);
                        }
                    }

                }
                else
                {
                    if (thuchi.thucthu_thuong > 0) products.Product.Add(new PELBETOR.Entity.HosFees.VnptHddt.Product() { Amount = thuchi.thucthu_thuong, ProdName = (thuchi.lydo_thuong.IsEmpty() ? thuchi.lydo : thuchi.lydo_thuong).AddCDDATA(), ProdPrice = thuchi.thucthu_thuong, ProdQuantity = 1, ProdUnit = "Lần" });
                    if (thuchi.thucthu_dichvu > 0) products.Product.Add(new PELBETOR.Entity.HosFees.VnptHddt.Product() { Amount = thuchi.thucthu_dichvu, ProdName = (thuchi.lydo_dichvu.IsEmpty() ? thuchi.lydo : thuchi.lydo_dichvu).AddCDDATA(), ProdPrice = thuchi.thucthu_dichvu, ProdQuantity = 1, ProdUnit = "Lần" });
                }

                //Nếu không tồn tại products.Product thì Tạo 1 dòng theo thucthu và lydo.
                if (products.IsNull())
                    products = new PELBETOR.Entity.HosFees.VnptHddt.Products();

                // Also catches a drug query that returned no rows, or all amounts being zero. For
                // example, with thucthu 120000 and no lines, one line results with price 120000,
                // quantity 1 and unit "Lần".
                if (products.Product.IsNullOrNotAny())
                {
                    products.Product = new List<PELBETOR.Entity.HosFees.VnptHddt.Product>();
                    products.Product.Add(new PELBETOR.Entity.HosFees.VnptHddt.Product() { Amount = thuchi.thucthu, ProdName = thuchi.lydo.AddCDDATA(), ProdPrice = thuchi.thucthu, ProdQuantity = 1, ProdUnit = "Lần" });
                }

                // Amount and Total are thucthu_thuong + thucthu_dichvu, while AmountInWords is
                // built from thucthu. pattern and serial start from khct and quyen and may be
                // replaced by the options below.
                PELBETOR.Entity.HosFees.VnptHddt.Invoice invoice = new PELBETOR.Entity.HosFees.VnptHddt.Invoice
                {
                    Amount = thuchi.thucthu_thuong + thuchi.thucthu_dichvu
                ,
                    Total = thuchi.thucthu_thuong + thuchi.thucthu_dichvu
                ,
                    AmountInWords = thuchi.thucthu.ToStringNumberVN()
                ,
                    CusAddress = thuchi.diachi.AddCDDATAIfNotExist()
                ,
                    CusCode = thuchi.mabn
                ,
                    CusName = (thuchi.tendonvibn).AddCDDATAIfNotExist()
                ,
                    CusTaxCode = thuchi.masothue.toVString()
                ,
                    Buyer = thuchi.nguoigiao
                ,
                    Products = products
                ,
                    pattern = thuchi.khct
                ,
                    serial = thuchi.quyen
                ,
                    soct = thuchi.soct
                ,
                    mabn = thuchi.mabn
                ,
                    makb = thuchi.makb
                ,
                    prefixFkey = thuchi.hddtprefixfkey
                ,
                    PaymentMethod = thuchi.hinhthucthanhtoan

                };
                //Gắn lại thông tin người bệnh gửi theo cấu hình từ Portal VNPT.
                switch (HisOption.VSendMabenhnhan)
                {
                    case Entity.HosFees.Hddt.v_SendMabenhnhan.mabn_khambenh:
                        invoice.CusCode = thuchi.makb;
                        break;
                    // mabn_dot_khambenh joins both codes with a dot: mabn "A1" and makb "K7" give
                    // "A1.K7". Options that match no case leave CusCode as mabn.
                    case Entity.HosFees.Hddt.v_SendMabenhnhan.mabn_dot_khambenh:
                        invoice.CusCode = thuchi.mabn + "." + thuchi.makb;
                        break;

                }
                // Extra carries the fkey that DownloadInv, DownloadInvHtml and CancelInv use as
                // the portal key.
                invoice.Extra = CreateFKeyWithCheckPrefixFKeyByThuchi(thuchi);
                // The Vienphi serial option supplies the VAT rate for every row, drug sales
                // included, and an empty setting leaves VATRate unset.
                string vatRate = HisOption.SerialInvVienphi.Vatrate;
                if (vatRate.IsNotEmpty()) invoice.VATRate = (int)vatRate.toInt16();
                // ByDateSYS stamps the database's system date; any other choice keeps the thuchi
                // row's own ngayct.
                if (v_DateCreateInvoice == v_DateCreateInvoice.ByDateSYS)
                    invoice.ngayct = PELBETOR.ClsPostgres.CmdPgSQL.DATESYS;
                else
                    invoice.ngayct = thuchi.ngayct;

                // Configured serial and pattern replace quyen and khct only when both are
                // non-empty. nhathuoc 0 and 1 read separate settings, and other values keep the
                // row's own pair.
                if (thuchi.nhathuoc == 0)
                {
                    string Serial = HisOption.SerialInvVienphi.Serial;
                    string Pattern = HisOption.SerialInvVienphi.Pattern;
                    if (Serial.IsNotEmpty() && Pattern.IsNotEmpty())
                    {
                        invoice.serial = Serial;
                        invoice.pattern = Pattern;
                    }
                }
                else if (thuchi.nhathuoc == 1)
                {
                    string Serial = HisOption.SerialInvNhathuoc.Serial;
                    string Pattern = HisOption.SerialInvNhathuoc.Pattern;
                    if (Serial.IsNotEmpty() && Pattern.IsNotEmpty())
                    {
                        invoice.serial = Serial;
                        invoice.pattern = Pattern;
                    }
                }
                return invoice;
            }
            catch (Exception ex)
            {
                throw CommonMethod.LogException(ex, new System.Diagnostics.StackFrame().GetMethod(), thuchi);
            }
        }
        /// <summary>
        /// Builds the portal customer for the row. Code follows the same VSendMabenhnhan rule as
        /// Invoice.CusCode, so the customer and the invoice carry the same code.
        /// </summary>
        private PELBETOR.Entity.HosFees.VnptHddt.Customer CreateCustomerByThuchi(PELBETOR.Entity.current.thuchi thuchi)
        {
            PELBETOR.Entity.HosFees.VnptHddt.Customer customer = new PELBETOR.Entity.HosFees.VnptHddt.Customer()
            {
                Name = thuchi.nguoigiao
                ,
                Address = thuchi.diachi.AddCDDATAIfNotExist()
                ,
                Code = thuchi.mabn
                ,
                CusType = 0
                ,
                TaxCode = thuchi.masothue.toVString()
            };
            //Gắn lại thông tin người bệnh gửi theo cấu hình từ Portal VNPT.
            switch (HisOption.VSendMabenhnhan)
            {
                case Entity.HosFees.Hddt.v_SendMabenhnhan.mabn_khambenh:
                    customer.Code = thuchi.makb;
                    break;
                case Entity.HosFees.Hddt.v_SendMabenhnhan.mabn_dot_khambenh:
                    customer.Code = thuchi.mabn + "." + thuchi.makb;
                    break;

            }
            return customer;
        }

        /// <summary>
        /// Tạo hóa đơn.
        /// </summary>
        /// <param name="thuchi"></param>
        /// <returns></returns>
        public EntityHis.current.thuchi CreateInv(EntityHis.current.thuchi thuchi, v_DateCreateInvoice v_DateCreateInvoice)
        {
            try
            {
                #region Xác định đối tượng thu chi.
                // These checks only guard the lookup key; the row itself is reloaded next.
                if (thuchi.IsNull()) throw new Exception("Chưa khởi tạo đối tượng [thuchi]");
                if (thuchi.mabn.IsEmpty()) throw new Exception("Mã bệnh nhân không thể rỗng");
                if (thuchi.makb.IsEmpty()) throw new Exception("Mã khám bệnh không thể rỗng");
                if (thuchi.soct.IsEmpty()) throw new Exception("Số chứng từ không thể rỗng");
                #endregion
                // Replaces the caller's object with a fresh database copy, so fields set only in
                // memory are not used. If no non-deleted row matches, FindThuChi returns null and
                // the next calls throw into the catch.
                thuchi = RefeshThuChi(thuchi);

                #region Cập nhật khách hàng
                // The customer is updated before the invoice is published.
                OnPortal.UpdateCus(CreateCustomerByThuchi(thuchi));
                #endregion

                #region Tạo hóa đơn
                PELBETOR.Entity.HosFees.VnptHddt.Invoice invoice = ConvertInvoiceByThuchi(thuchi, v_DateCreateInvoice);
                PELBETOR.Entity.HosFees.VnptHddt.Invoices invoices = new PELBETOR.Entity.HosFees.VnptHddt.Invoices();
                // One Inv wraps the single invoice, and its Key is the fkey that
                // ConvertInvoiceByThuchi put in Extra.
                invoices.Inv.Add(new PELBETOR.Entity.HosFees.VnptHddt.Inv() { Key = invoice.Extra, Invoice = new List<PELBETOR.Entity.HosFees.VnptHddt.Invoice>() { invoice } });
                string SerializeInvoice = invoices.toSerializeXmlBHXH(false, true);
                // Publishing uses the invoice's final pattern and serial. Every reply, error or
                // not, is recorded by excuteSQLHistoryWeb together with the XML that was sent.
                string result = OnPortal.ImportAndPublishInv(SerializeInvoice, invoice.pattern, invoice.serial);
                OnPortal.excuteSQLHistoryWeb(result.toVString(), SerializeInvoice, new System.Diagnostics.StackFrame().GetMethod(), invoice);
                #endregion
                // Only replies starting with "OK:" change anything stored. Other replies return
                // the refreshed row untouched, with synchddt still 0.
                if (result.startsWith("OK:"))
                {
                    // The number after the last underscore becomes sobl, and thuchi gets it padded
                    // to seven digits. For example, "…_45" gives sobl "45" and sobl_hddt
                    // "0000045". Without an underscore past position 0, both stay as they were.
                    if (result.IsNotEmpty() && result.IndexOf("_") > 0)
                    {
                        string sobl = result.Split('_').LastOrNew();
                        invoice.sobl = sobl;
                        thuchi.sobl_hddt = sobl.PadLeft(7, '0');
                    }
                    #region Cập nhật trường synchddt, khct_hddt, quyen_hddt, sobl_hddt trong thuchi
                    string sql = "";
                    thuchi.resulthddt = result;
                    thuchi.khct_hddt = result.getStringBetweenFrist("OK:", ";");
                    thuchi.quyen_hddt = result.getStringBetweenFrist(";", "-");
                    // synchddt 1 removes the row from loadThuChi(0) and makes IsSyncPortal true,
                    // which CancelInv requires. The update is matched on mabn, makb and soct.
                    thuchi.synchddt = 1;
                    thuchi.dain = 1;
                    sql = SQLPg.GenerateUpdate.CreateSQLUpdateOfFieldsByFields(thuchi, v_Compare.Default, v_Datetime.Default, v_Coalesce.None, O2.OfParaName<Entity.current.thuchi>(thuchi, x => new { resulthddt = x.resulthddt, khct_hddt = x.khct_hddt, quyen_hddt = x.quyen_hddt, sobl_hddt = x.sobl_hddt, synchddt = x.synchddt, dain = x.dain }), O2.OfParaName<Entity.current.thuchi>(thuchi, x => new { mabn = x.mabn, makb = x.makb, soct = x.soct }));
                    ClsPostgres.CmdPgSQL.ExecuteSQL(sql);
                    //lưu hóa đơn vào db
                    sql = "";
                    // The invoice insert and all product inserts are concatenated into one batch
                    // for the hddtvnpt connection. Products are stamped with the invoice's mabn,
                    // makb, ngayct and soct first, so CancelInv can delete them by those keys.
                    sql += ClsPostgres.CmdSQL.getCMDInsert(invoice);
                    if (invoice.Products.IsNotNull() && invoice.Products.Product.IsNotNull() && invoice.Products.Product.Count > 0)
                    {
                        foreach (var Product in invoice.Products.Product)
                        {
                            Product.mabn = invoice.mabn;
                            Product.makb = invoice.makb;
                            Product.ngayct = invoice.ngayct;
                            Product.soct = invoice.soct;
                            sql += ClsPostgres.CmdSQL.getCMDInsert(Product);
                        }
                    }
                    //Hoadondientu
                    ClsPostgres.CmdOver.hddtvnpt.ExecuteSQL(sql);
                    #endregion
                }
                // On success the returned object also carries the new invoice fields in memory.
                return thuchi;
            }
            catch (Exception ex)
            {
                throw CommonMethod.LogException(ex, new System.Diagnostics.StackFrame().GetMethod());
            }

        }

        /// <summary>
        /// Rereads the row by mabn, makb and soct. It returns null when none matches.
        /// </summary>
        private PELBETOR.Entity.current.thuchi RefeshThuChi(PELBETOR.Entity.current.thuchi thuchi)
        {
            return FindThuChi(thuchi.mabn, thuchi.makb, thuchi.soct);
        }

        /// <summary>
        /// Returns the issued PDF bytes for a row, or null. The base64 PDF is looked up first in
        /// Invoice.fileToBytes, then fetched from the portal and stored there, and the bytes are
        /// finally read from a disk copy under InvoicePdf named after the fkey.
        /// </summary>
        public byte[] DownloadInv(PELBETOR.Entity.current.thuchi thuchi)
        {
            try
            {
                #region Xác định đối tượng thu chi.
                if (thuchi.IsNull()) throw new Exception("Chưa xác định được thông tin chứng từ cần lấy hóa đơn thuchi NULL");
                // A row missing any of soct, makb or mabn is reloaded by Oid. Without a positive
                // Oid, the error message lists the values that were given.
                if ((thuchi.soct.IsEmpty() || thuchi.makb.IsEmpty() || thuchi.mabn.IsEmpty()))
                {
                    if (thuchi.Oid > 0)
                        thuchi = CmdPgSQL.getFirstRow("SELECT * FROM current.thuchi WHERE oid = {0}".toVFormat(thuchi.Oid)).createEntityFromRow<PELBETOR.Entity.current.thuchi>();
                    else
                    {
                        var strErr = thuchi.Oid.toVString().addBothfixString("Oid")
                                   + thuchi.soct.toVString().addBothfixString("soct")
                                   + thuchi.mabn.toVString().addBothfixString("mabn")
                                   + thuchi.makb.toVString().addBothfixString("makb");
                        throw new Exception("Chưa xác định được thông tin chứng từ cần lấy hóa đơn.\n{0}".toVFormat(strErr.ToHTMLBold()));
                    }
                }
                #endregion

                // A row reloaded by Oid can still lack these keys, and then null is returned.
                if (thuchi.soct.IsNotEmpty() && thuchi.mabn.IsNotEmpty() && thuchi.makb.IsNotEmpty())
                {
                    #region Check Bytes in post
                    string fkey = CreateFKeyWithCheckPrefixFKeyByThuchi(thuchi);
                    string bytesInFilePdf = ClsAppRun.pathDirExeRunning.forceCombineAndCreateFolder("InvoicePdf").forceCombinePath(fkey + ".pdf");
                    Invoice condition = new Invoice { soct = thuchi.soct, mabn = thuchi.mabn, makb = thuchi.makb };
                    string fileToBytes = OnPortal.OverData.GetString(SQLPg.GenerateSelect.CreateSQLSelectOfFieldsByFields(condition, v_Compare.Default, v_Datetime.Default, v_Coalesce.None, O2.OfParaName<Invoice>(condition, x => new { fileToBytes = x.fileToBytes }), O2.OfParaName<Invoice>(condition, x => new { soct = x.soct, mabn = x.mabn, makb = x.makb })));
                    // The portal is asked only when the column is empty. A reply starting with
                    // "ERR" is not stored and leads to a null return.
                    if (fileToBytes.IsEmpty())
                    {
                        string result = OnPortal.downloadInvPDFFkeyNoPay(fkey);
                        if (result.startsWith("ERR").IsFasle())
                        {
                            condition.fileToBytes = result;
                            OnPortal.OverData.ExecuteSQL(GenerateUpdate.CreateSQLUpdateOfFieldsByFields(condition, v_Compare.Default, v_Datetime.Default, v_Coalesce.None, O2.OfParaName<Invoice>(condition, x => new { fileToBytes = x.fileToBytes }), O2.OfParaName<Invoice>(condition, x => new { soct = x.soct, mabn = x.mabn, makb = x.makb })));
                            fileToBytes = condition.fileToBytes;
                        }
                    }
                    if (fileToBytes.IsNotEmpty())
                    {
                        // An existing disk file is kept as it is, even if the column now holds
                        // other data. Base64 is decoded only when the file is first written.
                        if (!ClsAppRun.existsFile(bytesInFilePdf))
                            File.WriteAllBytes(bytesInFilePdf, Convert.FromBase64String(fileToBytes));
                        return File.ReadAllBytes(bytesInFilePdf);
                    }
                    #endregion
                }
                return null;
            }
            catch (Exception ex)
            {
                throw CommonMethod.LogException(ex, new System.Diagnostics.StackFrame().GetMethod(), thuchi);
            }

        }

        /// <summary>
        /// Returns the path of the HTML file under InvoiceHtml named after the fkey, not the HTML
        /// text, or null when nothing could be obtained.
        /// </summary>
        public string DownloadInvHtml(PELBETOR.Entity.current.thuchi thuchi)
        {
            try
            {
                #region Xác định đối tượng thu chi.
                if (thuchi.IsNull()) throw new Exception("Chưa xác định được thông tin chứng từ cần lấy hóa đơn thuchi NULL");
                if ((thuchi.soct.IsEmpty() || thuchi.makb.IsEmpty() || thuchi.mabn.IsEmpty()))
                {
                    if (thuchi.Oid > 0)
                        thuchi = CmdPgSQL.getFirstRow("SELECT * FROM current.thuchi WHERE oid = {0}".toVFormat(thuchi.Oid)).createEntityFromRow<PELBETOR.Entity.current.thuchi>();
                    else
                    {
                        var strErr = thuchi.Oid.toVString().addBothfixString("Oid")
                                   + thuchi.soct.toVString().addBothfixString("soct")
                                   + thuchi.mabn.toVString().addBothfixString("mabn")
                                   + thuchi.makb.toVString().addBothfixString("makb");
                        throw new Exception("Chưa xác định được thông tin chứng từ cần lấy hóa đơn.\n{0}".toVFormat(strErr.ToHTMLBold()));
                    }
                }
                #endregion

                #region Check Fkey in post

                if (thuchi.soct.IsNotEmpty() && thuchi.mabn.IsNotEmpty() && thuchi.makb.IsNotEmpty())
                {
                    #region Check Bytes in post
                    string fkey = CreateFKeyWithCheckPrefixFKeyByThuchi(thuchi);
                    string htmlInFilePdf = ClsAppRun.pathDirExeRunning.forceCombineAndCreateFolder("InvoiceHtml").forceCombinePath(fkey + ".html");
                    string fileToBytes = ClsAppRun.existsFile(htmlInFilePdf) ? File.ReadAllText(htmlInFilePdf) : "";
                    // The HTML is cached only in its file on disk; the fileToBytes column holds
                    // the PDF alone.
                    if (fileToBytes.IsEmpty())
                    {
                        // The portal is asked only when no file exists. A reply starting with
                        // "ERR" is discarded, so nothing is written and null is returned.
                        string result = OnPortal.convertForStoreFkey(fkey);
                        if (result.startsWith("ERR").IsFasle())
                        {
                            fileToBytes = result;
                        }
                    }
                    if (fileToBytes.IsNotEmpty())
                    {
                        if (!ClsAppRun.existsFile(htmlInFilePdf))
                            File.WriteAllText(htmlInFilePdf, (fileToBytes));
                        return htmlInFilePdf;
                    }
                    #endregion
                }
                return null;
                #endregion
            }
            catch (Exception ex)
            {
                throw CommonMethod.LogException(ex, new System.Diagnostics.StackFrame().GetMethod(), thuchi);
            }

        }
        /// <summary>
        /// Cancels only rows with synchddt 1. The payment is first unconfirmed, and the invoice is
        /// cancelled when that reply contains "OK" or "ERR:13". Only a cancel reply containing "OK"
        /// clears the row's invoice fields and deletes the local Invoice and Product rows.
        /// </summary>
        public PELBETOR.Entity.current.thuchi CancelInv(PELBETOR.Entity.current.thuchi thuchi)
        {
            try
            {
                #region Xác định đối tượng thu chi.
                if (thuchi.IsNull()) throw new Exception("Chưa khởi tạo đối tượng thuchi");
                #endregion

                if (thuchi.IsNotNull())
                {
                    if (IsSyncPortal(thuchi))
                    {
                        string fkey = CreateFKeyWithCheckPrefixFKeyByThuchi(thuchi);
                        string result = OnPortal.UnconfirmPaymentFkey(fkey);
                        if (result.forceContains("OK") || result.forceContains("ERR:13"))
                        {
                            string result2 = OnPortal.cancelInv(fkey);
                            if (result2.forceContains("OK"))
                            {
                                thuchi.synchddt = 0;
                                thuchi.khct_hddt = "";
                                thuchi.quyen_hddt = "";
                                thuchi.sobl_hddt = "";
                                thuchi.resulthddt = "";

                                // Raising the prefix, for example from "2" to "3", makes the next
                                // fkey built for this row differ from the cancelled one, so a
                                // later CreateInv publishes under a new key.
                                thuchi.hddtprefixfkey = (thuchi.hddtprefixfkey.toDecimal() + 1).toVString();
                                #region Cập nhật trường synchddt, khct_hddt, quyen_hddt, sobl_hddt trong thuchi
                                string sql = "";
                                // Matched on mabn, makb and soct. dain is not part of this update.
                                sql = SQLPg.GenerateUpdate.CreateSQLUpdateOfFieldsByFields(thuchi, v_Compare.Default, v_Datetime.Default, v_Coalesce.None, O2.OfParaName<Entity.current.thuchi>(thuchi, x => new { resulthddt = x.resulthddt, khct_hddt = x.khct_hddt, quyen_hddt = x.quyen_hddt, sobl_hddt = x.sobl_hddt, synchddt = x.synchddt, hddtprefixfkey = x.hddtprefixfkey }), O2.OfParaName<Entity.current.thuchi>(thuchi, x => new { mabn = x.mabn, makb = x.makb, soct = x.soct }));
                                ClsPostgres.CmdPgSQL.ExecuteSQL(sql);
                                //Xóa thông tin trong Analyze.Invoice do đã hủy hóa đơn bên VNPT.
                                sql = "";
                                // Both deletes are matched on mabn, makb and soct and run as one
                                // batch on hddtvnpt, where CreateInv inserted them.
                                PELBETOR.Entity.HosFees.VnptHddt.Invoice invoice = new PELBETOR.Entity.HosFees.VnptHddt.Invoice() { mabn = thuchi.mabn, makb = thuchi.makb, soct = thuchi.soct };
                                sql += SQLPg.GenerateDelete.CreateSQLDeleteByFields(invoice, v_Compare.Default, v_Datetime.NoDateDB_YearMonthDay, v_Coalesce.None, O2.OfParaName<PELBETOR.Entity.HosFees.VnptHddt.Invoice>(invoice, x => new { mabn = x.mabn, makb = x.makb, soct = x.soct }));
                                PELBETOR.Entity.HosFees.VnptHddt.Product item = new PELBETOR.Entity.HosFees.VnptHddt.Product() { mabn = thuchi.mabn, makb = thuchi.makb, soct = thuchi.soct };
                                sql += SQLPg.GenerateDelete.CreateSQLDeleteByFields(item, v_Compare.Default, v_Datetime.NoDateDB_YearMonthDay, v_Coalesce.None, O2.OfParaName<PELBETOR.Entity.HosFees.VnptHddt.Invoice>(invoice, x => new { mabn = x.mabn, makb = x.makb, soct = x.soct }));
                                ClsPostgres.CmdOver.hddtvnpt.ExecuteSQL(sql);
                                return thuchi;
                                #endregion
                            }
                        }
                    }

                }
                // Reached when the row is not synced or a portal reply lacks "OK". Nothing is
                // written, and the object comes back as passed.
                return thuchi;
            }
            catch (Exception ex)
            {
                throw CommonMethod.LogException(ex, new System.Diagnostics.StackFrame().GetMethod());
            }
        }

        /// <summary>
        /// True only when synchddt equals 1, the value CreateInv sets on success. A null row ends
        /// in the catch.
        /// </summary>
        public bool IsSyncPortal(PELBETOR.Entity.current.thuchi thuchi)
        {
            try
            {
                #region Xác định đối tượng thu chi.
                if (thuchi.IsNull()) throw new Exception("Chưa khởi tạo đối tượng [thuchi].");
                #endregion

                return thuchi.synchddt.Equals(1m);
            }
            catch (Exception ex)
            {
                throw CommonMethod.LogException(ex, new System.Diagnostics.StackFrame().GetMethod(), thuchi);
            }
        }
        #endregion

        #endregion

    }
}
