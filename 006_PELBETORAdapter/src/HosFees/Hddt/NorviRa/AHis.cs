/*
 * Turns a hospital payment record (thuchi) into an electronic VAT invoice, sends it through
 * APortal to be created, cancelled or downloaded, and writes the outcome back to that record's row
 * in PostgreSQL. HisOption is loaded lazily from a JSON setting and is shared by the constructor
 * and every method, supplying portal credentials, buyer-code mode, invoice serial overrides and
 * the approve-and-sign switch. CreateInv calls ConvertInvoice, which calls CreateInvoiceDetail for
 * each line; on success it stores the portal's JSON reply in resulthddt. DeleteInv and DownloadInv
 * later parse that stored reply to get IdErp, so they do nothing for a record that CreateInv has
 * not completed. LoadHistory reads the transaction history table through the portal's own data
 * connection.
 */
using PELBETOR.Common;
using PELBETOR.Common.Gas;
using PELBETOR.Entity.Common;
using PELBETOR.Entity.current;
using PELBETOR.Entity.HosFees.Hddt;
using PELBETOR.Entity.HosFees.Hddt.NorviRa;
using PELBETOR.Entity.HosFees.Hddt.NorviRa.EHis;
using EHis = PELBETOR.Entity.HosFees.Hddt.NorviRa.EHis;
using PELBETOR.Entity.HosFees.Hddt.NorviRa.EPortal;
using PELBETOR.SQLPg;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using PELBETOR.Adapter.Common;
using PELBETOR.ClsPostgres;


namespace PELBETOR.Adapter.HosFees.Hddt.NorviRa {
    /// <summary>
    /// Xác thực và gọi hóa đơn từ HIS
    /// </summary>
    public class AHis {
        /// <summary>
        /// Selects which amount and reason pair CreateInvoiceDetail copies into a line: the overall
        /// thucthu and lydo, the regular pair, or the service pair.
        /// </summary>
        private enum v_CreateInvoiceDetail {
            thucthu = 0,
            thucthu_thuong = 1,
            thucthu_dichvu = 2
        }

        public EHis.Option HisOption {
            get {
                // The setting is read and deserialized only on first access and then cached in
                // fHisOption. If deserialization yields null, the next access reads the setting
                // again.
                if (this.fHisOption.IsNull())
                {
                    this.fHisOption = Adapter.Common.coderun.getCode(Adapter.Common.coderun.v_coderun.hddt_norvira_option).ToJsonNewtonDeSerialize<EHis.Option>();
                }
                return this.fHisOption;
            }
        }

        /// <summary>
        /// Đối tượng Entity lịch sử giao dịch
        /// </summary>
        public EHis.historyweb EHistoryweb = new EHis.historyweb();

        /// <summary>
        /// Chứa thông tin đăng nhập
        /// </summary>
        public ELogin Login = null;

        /// <summary>
        /// Cổng kết nối đến hệ thống hóa đơn điện tử
        /// </summary>
        public APortal OnPortal = null;

        /// <summary>
        /// Cache behind HisOption. Code inside this class should go through the property, not this
        /// field, so that the setting is loaded first.
        /// </summary>
        private EHis.Option fHisOption = null;


        /// <summary>
        /// Contructor của lớp HIS
        /// </summary>
        /// <param name="login"></param>
        public AHis(ELogin login) {
            // Lấy thông tin tham số đăng nhập
            this.Login = login.CloneObject<ELogin>();

            // Gián kết nối đến công cụ
            this.OnPortal = new APortal(this.Login,
                                        this.HisOption.userName,
                                        this.HisOption.password,
                                        this.HisOption.urlPortal);
            // The token mode is copied from the options after construction, so the portal already
            // holds the user name, password and URL from the same options object.
            this.OnPortal.V_GetToken = this.HisOption.V_GetTokenVat;

            // kiểm tra có sử dụng thông tin lịch sử giao dịch
            if (this.HisOption.sudung)
            {
                // The history storage and table checks, including the structure check for thuchi,
                // run only when the sudung option is set. Otherwise LoadHistory may query a table
                // that was never prepared.
                this.OnPortal.OverData.createForceDatabase();
                this.OnPortal.OverData.check(typeof(EHis.historyweb));
                ClsDBStruc.ReCheck(typeof(PELBETOR.Entity.current.thuchi));
            }
        }


        /// <summary>
        /// Chuyển đổi từ object thuchi sang EPortal.InvoiceVat
        /// </summary>
        /// <param name="thuchi"></param>
        private InvoiceVat ConvertInvoice(thuchi thuchi, ApiHddt.v_DateCreateInvoice v_DateCreateInvoice) {
            try {
                // A null record throws here, and the catch logs and rethrows it. As a result, the
                // null return further down is reached only if IsNotNull disagrees with IsNull.
                if (thuchi.IsNull()) throw new Exception("Chưa khởi tạo đối tượng thuchi.");

                if (thuchi.IsNotNull()) {
                    // When the record has no address, it is looked up first in the patient master
                    // table and then in a paid, undeleted guarantee document of type 'xbl' for the
                    // same patient and visit. A found address is written back to the thuchi row
                    // matched on its key fields. That write happens here, before the portal is
                    // called, so it is kept even if invoice creation later fails.
                    if (thuchi.diachi.IsEmpty())
                    {
                        thuchi.diachi = CmdPgSQL.GetString($"SELECT diachi FROM current.dmbenhnhan WHERE mabn={thuchi.mabn.toPgVAR()}");
                        if (thuchi.diachi.IsEmpty()) 
                        {
                            thuchi.diachi = CmdPgSQL.GetString($"SELECT diachibl FROM current.chungtu WHERE mabn={thuchi.mabn.toPgVAR()} AND makh={thuchi.makb.toPgVAR()} AND loaixn='xbl' AND xoa=0 AND dathu=1;");
                        }   
                        
                        // Nếu có dữ liệu thì cập nhật địa chỉ
                        if(thuchi.diachi.IsNotEmpty()) CmdPgSQL.ExecuteSQL(
                            SQLPg.GenerateUpdate.CreateSQLUpdateOfFieldsByFields(
                            thuchi,
                            conditonFields: O2.OfParaName<thuchi>(thuchi, a => new { a.mabn, a.soct, a.makb, a.noitru, a.xoa, a.sobl, a.quyen, a.khct, a.loai }),
                            selectFields: O2.OfParaName<thuchi>(thuchi, a => new { a.diachi })));
                    }

                    // The empty payment method is filled from the system default value. If that is
                    // also empty, the initializer below falls back to "TM/CK".
                    if (thuchi.hinhthucthanhtoan.IsEmpty())
                    {
                        thuchi.hinhthucthanhtoan = HisSystemObj.FindGiaTriSYS("hinhthucthanhtoan_macdinh").toVString();
                    }

                    // totalAmount and totalPaymentAmount are both thucthu converted to Int32, so
                    // the VAT subtraction that follows always gives zero. The buyer name prefers
                    // the unit name (tendonvibn) and uses the payer (nguoigiao) only when it is
                    // empty. idTransaction is a random string whose length comes from
                    // lenghtKeyInvoice.
                    InvoiceVat norvira = new InvoiceVat {
                        buyerAddressLine = thuchi.diachi,
                        buyerBankAccount = "",
                        buyerBankName = "",
                        buyerCityName = "",
                        buyerCode = thuchi.mabn,
                        buyerCountryCode = "VN",
                        buyerDistrictName = "",
                        buyerEmail = "",
                        buyerFaxNumber = "",
                        buyerFullName = (thuchi.tendonvibn.IsEmpty() ? thuchi.nguoigiao : thuchi.tendonvibn),
                        buyerGroupCode = thuchi.noitru.toVString(),
                        buyerGroupName = ((thuchi.noitru == 0) ? "NGOẠI TRÚ" : "NỘI TRÚ"),
                        buyerLegalName = thuchi.nguoigiao,
                        buyerPhoneNumber = "",
                        buyerPostalCode = "",
                        buyerTaxCode = thuchi.masothue,
                        exchangeRate = 1,
                        currency = "VND",
                        idBuyer = thuchi.mabn,
                        idBuyerGroup = thuchi.mabn,
                        invoiceTypeCode = "01GTKT",
                        note = "",
                        paymentAmountWords = thuchi.thucthu.ToStringNumberVNWithRound(0),
                        paymentMethod = (thuchi.hinhthucthanhtoan.IsNotEmpty() ? thuchi.hinhthucthanhtoan : "TM/CK"),
                        serialNo = thuchi.quyen,
                        templateNo = thuchi.khct,
                        totalAmount = (decimal)thuchi.thucthu.toToInt32(),
                        totalDiscountAmountAfterTax = Convert.ToDecimal(0.0),
                        totalDiscountAmountBeforeTax = Convert.ToDecimal(0.0),
                        totalDiscountPercentAfterTax = Convert.ToDecimal(0.0),
                        userNameCreator = thuchi.taikhoan,
                        totalPaymentAmount = (decimal)thuchi.thucthu.toToInt32(),
                        idTransaction = this.HisOption.lenghtKeyInvoice.RandomString()
                    };
                    // Tính toán lại tổng tiền VAT
                    norvira.totalVatAmount = norvira.totalAmount - norvira.totalPaymentAmount;

                    // Kiểm tra đặc biệt, nếu trên DORLELIO thiết lập gửi mã bệnh nhân từ hệ thống khám bệnh
                    switch (this.HisOption.VSendMabenhnhan) {
                        // buyerCode starts as mabn. v_Khambenh replaces it with makb, and V_MabnKb
                        // joins both: mabn "BN01" with makb "KB9" gives "BN01.KB9". Any other mode
                        // keeps mabn.
                        case v_SendMabenhnhan.v_Khambenh:
                            norvira.buyerCode = thuchi.makb;
                            break;
                        case v_SendMabenhnhan.V_MabnKb:
                            norvira.buyerCode = thuchi.mabn + "." + thuchi.makb;
                            break;
                    }

                    DateTime dt;

                    // ByDateSYS takes the database system date. Any other mode uses the document
                    // date with the time part dropped. The chosen date fills both invoiceDate, as
                    // a yyyy-MM-dd string, and paymentDate.
                    if (v_DateCreateInvoice == ApiHddt.v_DateCreateInvoice.ByDateSYS)
                    {
                        dt = CmdPgSQL.DATESYS;
                    }
                    else
                    {
                        dt = new DateTime(thuchi.ngayct.Year, thuchi.ngayct.Month, thuchi.ngayct.Day);
                    }

                    norvira.invoiceDate = dt.toStringChuan("yyyy-MM-dd");
                    norvira.paymentDate = dt;
                    norvira.invoiceDetails = new List<InvoiceDetail>();

                    // One line is added for each of the regular and service amounts that is above
                    // zero. For example, regular 100000 with service 0 gives one line of 100000.
                    // The line totals are not checked against totalAmount.
                    if (thuchi.thucthu_thuong > 0)
                    {
                        norvira.invoiceDetails.Add(this.CreateInvoiceDetail(thuchi, v_CreateInvoiceDetail.thucthu_thuong));
                    }

                    if (thuchi.thucthu_dichvu > 0)
                    {
                        norvira.invoiceDetails.Add(this.CreateInvoiceDetail(thuchi, v_CreateInvoiceDetail.thucthu_dichvu));
                    }

                    // When neither split amount is positive, a single line carrying the whole
                    // thucthu is used, so the invoice never has an empty detail list.
                    if (norvira.invoiceDetails.Count == 0)
                    {
                        norvira.invoiceDetails.Add(this.CreateInvoiceDetail(thuchi, AHis.v_CreateInvoiceDetail.thucthu));
                    }



                    // The tax breakdown list is sent empty, matching the zero VAT set on every
                    // line.
                    norvira.invoiceTaxBreakdowns = new List<InvoiceTaxBreakdown>();

                    // Receipts with nhathuoc 0 take template, serial and type code from
                    // SerialInvVienphi, but only when all three are filled. Otherwise the values
                    // from khct, quyen and "01GTKT" set above remain.
                    if (thuchi.nhathuoc == 0 && //Chỉ hóa đơn của viện phí
                        this.HisOption.SerialInvVienphi.IsNotNull() &&
                        this.HisOption.SerialInvVienphi.TemplateNo.IsNotEmpty() &&
                        this.HisOption.SerialInvVienphi.SerialNo.IsNotEmpty() &&
                        this.HisOption.SerialInvVienphi.InvoiceTypeCode.IsNotEmpty()) {

                        norvira.templateNo = this.HisOption.SerialInvVienphi.TemplateNo;
                        norvira.serialNo = this.HisOption.SerialInvVienphi.SerialNo;
                        norvira.invoiceTypeCode = this.HisOption.SerialInvVienphi.InvoiceTypeCode;
                    }

                    // The same override for nhathuoc 1 uses SerialInvNhathuoc. Any other nhathuoc
                    // value always keeps the record's own template and serial.
                    if (thuchi.nhathuoc == 1 && //Chỉ hóa đơn của nhà thuốc
                        this.HisOption.SerialInvNhathuoc.IsNotNull() &&
                        this.HisOption.SerialInvNhathuoc.TemplateNo.IsNotEmpty() &&
                        this.HisOption.SerialInvNhathuoc.SerialNo.IsNotEmpty() &&
                        this.HisOption.SerialInvNhathuoc.InvoiceTypeCode.IsNotEmpty()) {

                        norvira.templateNo = this.HisOption.SerialInvNhathuoc.TemplateNo;
                        norvira.serialNo = this.HisOption.SerialInvNhathuoc.SerialNo;
                        norvira.invoiceTypeCode = this.HisOption.SerialInvNhathuoc.InvoiceTypeCode;
                    }

                    // The id concatenates soct, makb, soct again and loai, then strips special
                    // characters, so the same receipt always yields the same base id.
                    norvira.id = (thuchi.soct + thuchi.makb + thuchi.soct + thuchi.loai).RemoveSpecialCharacters();

                    // DeleteInv leaves resulthddt in place. After a cancellation, the earlier
                    // reply therefore still contains this id, and a dot plus three random
                    // characters is appended so the new invoice id differs from the recorded one.
                    if (thuchi.resulthddt.IsNotEmpty() && thuchi.resulthddt.forceContains(norvira.id))
                    {
                        norvira.id = norvira.id + "." + ClsExtensionMethods.RandomString(3);
                    }

                    //==========================================
                    // Trả kết quả về
                    //==========================================
                    return norvira;
                }

                return null;
            } catch (Exception ex) {
                // LogException returns the exception to throw. The record is passed along so it is
                // logged with the error.
                throw CommonMethod.LogException(ex, new StackFrame().GetMethod(), thuchi);
            }
        }


        /// <summary>
        /// Hàm tạo một detail
        /// </summary>
        /// <param name="thuchi"></param>
        /// <returns></returns>
        private InvoiceDetail CreateInvoiceDetail(thuchi thuchi, v_CreateInvoiceDetail vCreateInvoiceDetail)
        {
            try
            {
                // Same null guard as the other entry points. The catch below logs and rethrows it.
                if (thuchi.IsNull()) throw new Exception("Chưa khởi tạo đối tượng thuchi.");

                // The amount and reason come from the pair chosen by the enum. An unknown enum
                // value would leave amount 0 and an empty reason.
                int thucthu = 0;
                string lydo = "";
                switch (vCreateInvoiceDetail)
                {
                    case v_CreateInvoiceDetail.thucthu:
                        thucthu = thuchi.thucthu.toToInt32();
                        lydo = thuchi.lydo;
                        break;

                    case v_CreateInvoiceDetail.thucthu_thuong:
                        thucthu = thuchi.thucthu_thuong.toToInt32();
                        lydo = thuchi.lydo_thuong;
                        break;

                    case v_CreateInvoiceDetail.thucthu_dichvu:
                        thucthu = thuchi.thucthu_dichvu.toToInt32();
                        lydo = thuchi.lydo_dichvu;
                        break;
                }

                // When the chosen split reason is empty, the general lydo is used, so the product
                // name is never left blank while lydo has text.
                if (lydo.IsEmpty()) lydo = thuchi.lydo;

                    // Each line is quantity 1 with unit price equal to the amount and zero VAT.
                    // Every line gets id 1, while productId, idUnit and idProduct are fresh random
                    // three-character strings on each call.
                    InvoiceDetail vatdetail = new InvoiceDetail {
                    amount = thucthu,
                    discountAmountBeforeTax = Convert.ToDecimal(0.0),
                    discountPercentBeforeTax = Convert.ToDecimal(0.0),
                    id = 1,
                    idUnit = ClsExtensionMethods.RandomString(3),
                    note = "",
                    paymentAmount = (decimal)thucthu,
                    productId = ClsExtensionMethods.RandomString(3),
                    productName = lydo,
                    quantity = Convert.ToDecimal(1m),
                    unitName = "Lần",
                    unitPrice = (decimal)thucthu,
                    vatAmount = Convert.ToDecimal(0.0),
                    vatPercent = 0,
                    vatPercentDisplay = "0%",
                    idProduct = ClsExtensionMethods.RandomString(3)
                    
                };

                return vatdetail;

            }
            catch (Exception ex)
            {
                throw CommonMethod.LogException(ex, new StackFrame().GetMethod());
            }
        }


        /// <summary>
        /// (BH) Tạo hóa đơn từ chứng từ his
        /// </summary>
        /// <param name="thuchi"></param>
        public thuchi CreateInv(thuchi thuchi, ApiHddt.v_DateCreateInvoice v_DateCreateInvoice) {
            try {
                if (thuchi.IsNull()) throw new Exception("Chưa khởi tạo đối tượng thuchi.");

                if (thuchi.IsNotNull()) {
                    //====================================
                    // Chuyển dổi thuchi sang hóa đơn
                    //====================================

                    InvoiceVat invVat = this.ConvertInvoice(thuchi, v_DateCreateInvoice);

                    // The portal reply decides everything that follows. A null reply or one that
                    // has not succeeded skips all updates and makes the method return null rather
                    // than throw.
                    ResultOutputCreate ret = this.OnPortal.CreateInv(invVat);
                    if (ret.IsNotNull() && ret.Succeeded.toBool()) {
                        // The template and serial saved are those on invVat after any serial
                        // override in ConvertInvoice, not necessarily the record's own khct and
                        // quyen.
                        thuchi.synchddt = 1; // Đã gửi qua Hddt
                        thuchi.khct_hddt = invVat.templateNo;
                        thuchi.quyen_hddt = invVat.serialNo;
                        thuchi.sobl_hddt = ret.Data.InvoiceNo;
                        // The whole portal reply is kept as JSON. DeleteInv, DownloadInv and the
                        // id check in ConvertInvoice all read it back from resulthddt.
                        thuchi.resulthddt = ret.ToJsonNewtonSerialize();
                        thuchi.ngaysynchddt = CmdPgSQL.DATESYS;

                        // Only the six sync fields are updated, on the row matched by the document
                        // key fields, including xoa and the original book, serial and number.
                        string sql = GenerateUpdate.CreateSQLUpdateOfFieldsByFields(
                        thuchi,
                        selectFields: O2.OfParaName<thuchi>(thuchi, a => new { a.synchddt, a.khct_hddt, a.quyen_hddt, a.sobl_hddt, a.resulthddt, a.ngaysynchddt }),
                        conditonFields: O2.OfParaName<thuchi>(thuchi, a => new { a.soct, a.mabn, a.makb, a.loai, a.xoa, a.khct, a.quyen, a.sobl }));

                        CmdPgSQL.ExecuteSQL(sql);

                        // KIỂM TRA CÓ TÍCH CHỌN KÝ XÉT DUYỆT SAU KHI PHÁT HÀNH LUÔN KHÔNG
                        if (this.HisOption.VApproveAndSignWhenSendInv == 0)
                        {
                            this.OnPortal.ApproveAndSignInvNowaitResponseAsync(ret.Data.IdErp);
                        }

                        


                        return thuchi;
                    }
                }

                // Null tells the caller that no invoice was recorded for this receipt.
                return null;
            } catch (Exception ex) {
                throw CommonMethod.LogException(ex, new StackFrame().GetMethod());
            }
        }


        /// <summary>
        /// (BH) Hủy hóa đơn
        /// </summary>
        /// <param name="thuchi"></param>
        /// <returns></returns>
        public thuchi DeleteInv(thuchi thuchi) {
            try {
                if (thuchi.IsNull()) throw new Exception("Chưa khởi tạo đối tượng thuchi.");

                // Cancellation needs the reply saved by CreateInv. A record without it returns
                // null and is not sent to the portal.
                if (thuchi.resulthddt.IsNotEmpty()) {
                    //=============================
                    // Giải mã chuỗi kết quả
                    //=============================
                    ResultOutputCreate result = thuchi.resulthddt.ToJsonNewtonDeSerialize<ResultOutputCreate>();

                    // IdErp is the portal's own identifier for the invoice. Without it the cancel
                    // request cannot be addressed, so the method falls through to null.
                    if (result.IsNotNull() && result.Data.IsNotNull() && result.Data.IdErp.IsNotEmpty()) {
                        //Gọi công cụ để hủy
                        ResultOutputDelete delete = this.OnPortal.DeleteInv(result.Data.IdErp);

                        //=============================
                        // Cập nhật thuchi
                        //=============================
                        if (delete.IsNotNull() && delete.succeeded) {
                            // The invoice number, template, serial and sync date are cleared, and
                            // synchddt goes back to 0. resulthddt is kept, which lets
                            // ConvertInvoice give a re-issued invoice a different id.
                            thuchi.synchddt = 0;
                            thuchi.khct_hddt = "";
                            thuchi.quyen_hddt = "";
                            thuchi.sobl_hddt = "";
                            thuchi.ngaysynchddt = null;

                            string sql = GenerateUpdate.CreateSQLUpdateOfFieldsByFields(
                            thuchi,
                            selectFields: O2.OfParaName<thuchi>(thuchi, a => new { a.synchddt, a.khct_hddt, a.quyen_hddt, a.sobl_hddt, a.ngaysynchddt }),
                            conditonFields: O2.OfParaName<thuchi>(thuchi, a => new { a.soct, a.mabn, a.makb, a.loai, a.xoa, a.khct, a.quyen, a.sobl }));

                            CmdPgSQL.ExecuteSQL(sql);


                            return thuchi;
                        }
                    }
                }

                // Null covers a missing stored reply, a reply without IdErp, and a cancellation
                // the portal did not confirm.
                return null;
            } catch (Exception ex) {
                throw CommonMethod.LogException(ex, new StackFrame().GetMethod());
            }
        }

        /// <summary>
        /// Hàm tải XMLInvoice trả về byte
        /// </summary>
        /// <param name="thuchi"></param>
        /// <returns></returns>
        public byte[] DownloadInv(thuchi thuchi) {
            try {
                if (thuchi.IsNull()) throw new Exception("Chưa khởi tạo đối tượng thuchi.");

                // As with DeleteInv, the invoice is located through the IdErp inside the reply
                // stored by CreateInv.
                if (thuchi.resulthddt.IsNotEmpty()) {
                    //=============================
                    // Giải mã chuỗi kết quả
                    //=============================
                    ResultOutputCreate result = thuchi.resulthddt.ToJsonNewtonDeSerialize<ResultOutputCreate>();

                    if (result.IsNotNull() && result.Data.IsNotNull() && result.Data.IdErp.IsNotEmpty()) {
                        //Gọi công cụ để tải
                        ResultOutputDownload delete = this.OnPortal.DownloadInv(result.Data.IdErp);

                        // DataDownload is Base64 text decoded into raw bytes. Text that is not
                        // valid Base64 throws in Convert.FromBase64String, and the catch logs and
                        // rethrows it.
                        if (delete.IsNotNull() && delete.Data.IsNotNull()) {
                            Byte[] bytes = Convert.FromBase64String(delete.Data.DataDownload);

                            return bytes;
                        }
                    }
                }

                // Null means either that nothing was stored for this record or that the portal
                // returned no data.
                return null;
            } catch (Exception ex) {
                throw CommonMethod.LogException(ex, new StackFrame().GetMethod());
            }
        }

        /// <summary>
        /// Hàm tiến hành load lịch sử giao dịch
        /// </summary>
        public List<EHis.historyweb> LoadHistory() {
            // The query selects oid with every column. WHERE 1=1 lets the date condition be
            // appended with a leading AND.
            try {
                string sql = "";

                // Hiển thị lại dữ liệu
                sql += $" SELECT oid, * FROM {O.OfTable(this.EHistoryweb)} ";
                sql += " WHERE 1=1 ";
                // The date filter on datesys is built from the report time setting in the portal's
                // login, not from this.Login.
                sql += "     AND " + this.OnPortal.Login.timeBC.xCreateConditionLoaiBC(O2.OfName(this.EHistoryweb, a => a.datesys)) + " ";

               // The query runs on the portal's OverData connection rather than CmdPgSQL, and the
               // rows are mapped onto historyweb objects.
               return ClsList.ToListEntity<EHis.historyweb>(this.OnPortal.OverData.GetDataTable(sql));
            } catch (Exception ex) {
                throw CommonMethod.LogException(ex, new StackFrame().GetMethod());
            }
        }
    }
}
