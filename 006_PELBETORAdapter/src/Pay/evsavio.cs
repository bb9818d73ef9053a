/*
 * Runs card-linked payment operations against an external gateway and keeps local records of them.
 * Most public operations follow the same path: validate the arguments, reset the shared activity
 * record through InitializeStartFunction, build a REQUEST (or one of the SHB_ request objects),
 * send it, and on any code other than success show a warning and return false, null or -1. On
 * success they write to the pay tables (pans, exchanges) through PgConn and patch dmbenhnhan,
 * thuchi, chidinhcls, chungtu or pshdxn through the static CmdPgSQL. The touched rows are kept as
 * JSON in exchanges.hisinfo so that a later reversal can clear their pay_payid. One activity
 * object and the CurrentSuccess properties live on the instance, and every finally block writes
 * the activity through FinishFunction, so one instance should serve one call at a time. The
 * remaining methods are lookups, reports, a reconciliation text builder and print helpers over the
 * same tables.
 */
using Newtonsoft.Json.Linq;
using PELBETOR.Adapter.Common;
using PELBETOR.ClsPostgres;
using PELBETOR.Common;
using PELBETOR.Entity;
using PELBETOR.Entity.Common;
using PELBETOR.Entity.current;
using PELBETOR.PAY.SHB.Apis;
using PELBETOR.PAY.EvsaVio.Hos;
using PELBETOR.PAY.EvsaVio.Hos.Entities;
using PELBETOR.PAY.EvsaVio.Hos.PgTables;
using PELBETOR.SQLPg;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using PgTables = PELBETOR.PAY.EvsaVio.Hos.PgTables;
using Printers = PELBETOR.PAY.EvsaVio.Hos.Printers;

namespace PELBETOR.Adapter.Pay
{
    /// <summary>
    /// Holds the pay connection, the gateway client, an optional login and owner form, and the
    /// mutable per-call state: activity plus the CurrentSuccess results. Nested calls share this
    /// state. YeuCauThucHienGiaoDichNapTien, for example, runs YeuCauXacThucGiaoDichNapTien on the
    /// same instance.
    /// </summary>
    public class evsavio
    {
        #region VARIABLES, PROPERTYS

        /// <summary>
        /// The log record reused by every call on this instance. It starts as null and is created
        /// lazily, and nothing sets it back to null. Each call overwrites ngay, the method info,
        /// exception, requestxml and result, and it also sets transactionid after a success.
        /// </summary>
        PgTables.activity activity { get; set; }
        /// <summary>
        /// Connection for the pay-side tables (activity, pans, exchanges, pansource) and for the
        /// reports that name the pay schema. Updates to HIS tables such as dmbenhnhan and thuchi go
        /// through the static CmdPgSQL instead.
        /// </summary>
        public CmdPgSQLOver PgConn { get; set; } = null;
        /// <summary>
        /// Builds and sends REQUEST messages, maps taikhoanlv to configured user ids, and exposes
        /// the Option used by the reconciliation file builder.
        /// </summary>
        public ApisHos ApisHos { get; set; } = null;

        /// <summary>
        /// Stored through CloneObject when a login is supplied. Its taikhoanlv stamps pans.taikhoan
        /// on mapping and picks the footer user in the reconciliation file. If it is null, both
        /// fall back as those methods describe.
        /// </summary>
        public ELogin Login = null;
        /// <summary>
        /// When set, WarnningResult and SHB_WarnningResult pass it to XMsgBox.Warn as the owner of
        /// the warning. The insufficient-balance warnings are shown without it.
        /// </summary>
        public Form OwnerForm { get; set; } = null;

        #endregion

        #region CONSTRUCTORs

        /// <summary>
        /// Initialize runs before the arguments are stored, so the static options and the
        /// connection are in place even when both arguments are null. With no arguments, C#
        /// overload resolution picks the parameterless constructor below, not this one.
        /// </summary>
        public evsavio(ELogin eLogin = null, Form ownerForm = null)
        {
            // Initialize must come first because it sets PgConn and ApisHos, which every other
            // method relies on.
            Initialize();

            // Login is left null when no login is given. Later code then skips pans.taikhoan and
            // the reconciliation code takes its fallback user.
            if (eLogin.IsNotNull()) Login = eLogin.CloneObject();
            if (ownerForm.IsNotNull()) OwnerForm = ownerForm;
        }

        /// <summary>
        /// Same setup as the other constructor, but with no login or owner form, so warnings are
        /// shown without an owner.
        /// </summary>
        public evsavio()
        {
            Initialize();
        }

        /// <summary>
        /// Sets process-wide static options and the per-instance connection and client. Every new
        /// instance therefore rewrites Option.MabvbhStaticOption and Option.DbOidStaticOption for
        /// the whole process.
        /// </summary>
        void Initialize()
        {
            Option.MabvbhStaticOption = HisSystemObj.mabvbh;
            // Built as the database name, an underscore and the numeric oid. A DbName of "his"
            // with DbOid 4021 gives "his_4021".
            Option.DbOidStaticOption = CmdPgSQL.DbName + "_" + CmdPgSQL.DbOid.toInt64();
            // Taken from CmdOver.pay at construction time. InitializePgTables checks it for null
            // before touching the pay tables.
            PgConn = CmdOver.pay;
            // A new ApisHos is made for each instance, so its configuration is read per instance
            // and not shared.
            ApisHos = new ApisHos();
        }

        #endregion

        #region FUNCTION

        /// <summary>
        /// Prepares the storage this class writes to. The pay database and its four tables are
        /// checked when PgConn exists, and dmbenhnhan is always checked for its pay_pan column. The
        /// mapping, payment and query methods expect these tables to exist, so this has to have run
        /// against the database first.
        /// </summary>
        public void InitializePgTables()
        {
            if (PgConn.IsNotNull())
            {
                // The database must exist before the table checks below can create or alter tables
                // in it.
                PgConn.createForceDatabase();
                // Each PgCheckType call compares one entity type with its table. The four types
                // cover everything the pay-side methods insert into or read from.
                new PgCheckType(PgConn, typeof(activity)).CheckPgTable();
                new PgCheckType(PgConn, typeof(pans)).CheckPgTable();
                new PgCheckType(PgConn, typeof(exchanges)).CheckPgTable();
                new PgCheckType(PgConn, typeof(pansource)).CheckPgTable();
            }

            // Runs outside the PgConn check because it targets the HIS entity dmbenhnhan. It is
            // limited to the pay_pan member, the column that SetDmbenhnhan writes on map and
            // unmap.
            ClsDBStruc.ReCheck(typeof(PELBETOR.Entity.current.dmbenhnhan), O2.OfParaName(currentObj.dmbenhnhan, x => new { pay_pan = x.pay_pan }));
        }

        /// <summary>
        /// Chỉ cảnh báo hiển thị ra, không xử lý logic nghiệp vụ
        /// </summary>
        private void WarnningResult(RESPONSE rESPONSE, v_ProcessingCode processingcodeOfRequest = v_ProcessingCode.KiemTraThongTin)
        {
            // Builds a three-line warning: the operation's processing-code name, then the response
            // code with its description, then the text from GetDescriptionResponseCode. It only
            // displays; the caller still decides what to return.
            StringBuilder sb = new StringBuilder();

            // The request's processing code is the fallback label when the response carries no
            // usable code.
            v_ProcessingCode processingcodeCurrent = processingcodeOfRequest;
            try
            {
                // Parses the response's PROCESSINGCODE and casts it to the enum. If the text is
                // not numeric, the exception is swallowed and the fallback stays. A number with no
                // enum member prints as that number when ToString runs.
                processingcodeCurrent = (v_ProcessingCode)Convert.ToInt32(rESPONSE.PROCESSINGCODE);
            }
            catch { }
            
            // Convert.ToInt32 returns 0 for a null string without throwing, so parsing alone
            // cannot tell a missing code from a real one. This check restores the request's code
            // whenever the response field is empty.
            if (rESPONSE.PROCESSINGCODE.IsEmpty())
            {
                processingcodeCurrent = processingcodeOfRequest;
            }

            // Uses the enum name, so a response code of "00" with a processing code that has a
            // member shows that member's name between the brackets.
            sb.Append("Thực hiện không thành công [" + processingcodeCurrent.ToString() + "].");
            sb.Append(Environment.NewLine);
            sb.Append("[" + rESPONSE.RESPONSECODE + "]. " + rESPONSE.RESPONSEDESCRIPTION);
            sb.Append(Environment.NewLine);
            sb.Append(rESPONSE.GetDescriptionResponseCode());
            // Two branches so the warning is owned by OwnerForm when one was given to the
            // constructor.
            if (OwnerForm.IsNotNull()) XMsgBox.Warn(sb.ToString(), OwnerForm);
            else XMsgBox.Warn(sb.ToString());
        }

        /// <summary>
        /// Resets the shared activity record at the start of an operation. It takes the calling
        /// method and its argument values, and callers pass these in parameter order after new
        /// StackFrame().GetMethod(). Each public operation calls it after its own argument checks,
        /// so an argument error found earlier is logged only if activity already exists.
        /// </summary>
        private void InitializeStartFunction(MethodBase method, params object[] agrsParaValue)
        {
            // The record is created on first use and then kept for the life of the instance, so
            // later calls overwrite its fields.
            if (activity.IsNull()) activity = new PgTables.activity(true);

            // The start stamp comes from PgConn.DATESYS, while FinishFunction sets endTime from
            // DateTime.Now. The two times can come from different clocks.
            activity.ngay = PgConn.DATESYS;
            // Records the method and argument values. GetDicParas below returns them keyed by
            // name, which is why the keys "taikhoanlv" and "transactionid" are looked up.
            activity.SetMethodInfo(method, agrsParaValue);
            // Cleared so that a failure recorded by an earlier call on this instance is not
            // carried into this call's row.
            activity.exception = "";
            Dictionary<string, object> dicParas = activity.GetDicParas();
            if (dicParas.IsNotNullAndAny())
            {
                // Set only when the caller has a taikhoanlv argument. SHB_requestMapping and
                // SHB_doRevertTransaction pass none, so activity.taikhoan keeps whatever it held
                // before.
                if (dicParas.ContainsKey("taikhoanlv")) activity.taikhoan = dicParas["taikhoanlv"]?.ToString() ?? "";
                // Set only when the calling method has a transactionid argument. Otherwise the
                // success path of each operation sets activity.transactionid from the gateway
                // response.
                if (dicParas.ContainsKey("transactionid")) activity.transactionid = dicParas["transactionid"]?.ToString() ?? "";
            }
        }

        /// <summary>
        /// Writes the activity record as a new row. Every public operation calls it from finally,
        /// so a row is written on success, on a warned failure and on an exception alike, provided
        /// activity exists.
        /// </summary>
        private void FinishFunction()
        {
            // Nothing is written when the record was never created. That happens when argument
            // checks throw before InitializeStartFunction on a fresh instance.
            if (activity.IsNotNull())
            {
                activity.endTime = DateTime.Now;
                // A CloneObject copy is inserted, not the live field, which the next call on this
                // instance will overwrite.
                PgTables.activity activityClone = activity.CloneObject();
                string sSQLInsertAllFields = GenerateInsert.CreateSQLInsertAllFields(activityClone);
                // This runs inside the callers' finally blocks. If this insert throws, C# lets
                // that exception replace the one the operation was already throwing.
                PgConn.ExecuteSQL(sSQLInsertAllFields);
            }
        }

        /// <summary>
        /// Records one successful gateway operation in exchanges, mostly from the RESPONSE fields.
        /// The taikhoanlv, hisinfo JSON, user id and nhathuoc flag come from the caller.
        /// YeuCauThucHienGiaoDichNapTien, YeuCauThucHienGiaoDichRutTien, YeuCauThanhToan and
        /// YeuCauDaoGiaoDich call it only after a "00" response.
        /// </summary>
        private void SaveExchanges(string taikhoanlv, RESPONSE rESPONSE, REQUEST rEQUEST = null, string hisinfo = "", string userId = "", short nhathuoc = 0)
        {
            // Amount, transaction id, bill id and request time are taken from the response, so the
            // row stores what the gateway reported and not what was asked. YeuCauDaoGiaoDich
            // overwrites some response fields before calling so that its row carries the request's
            // values.
            PgTables.exchanges exchanges = new PgTables.exchanges()
            {
                pan = rESPONSE.PAN,
                patientid = rESPONSE.PATIENTID,
                processingcode = rESPONSE.PROCESSINGCODE,
                settlementamount = rESPONSE.SETTLEMENTAMOUNT.toDecimalForce0(),
                transactionid = rESPONSE.TRANSACTIONID,
                taikhoan = taikhoanlv,
                ngay = PgConn.DATESYS,
                billid = rESPONSE.BILLID,
                hisinfo = hisinfo,
                UserId = userId,
                bank_trx_id = rESPONSE.BANK_TRX_ID,
                requesttime = rESPONSE.REQUESTTIME,
                nhathuoc = (decimal)nhathuoc
            };
            // Only callers that pass their REQUEST get refundtransactionid.
            // YeuCauThucHienGiaoDichNapTien passes null, so its rows leave that column at the
            // entity default.
            if (rEQUEST.IsNotNull())
            {
                exchanges.refundtransactionid = rEQUEST.REFUNDTRANID;
            }
            // Assigned before the insert, so if the insert throws the property still holds this
            // unsaved row.
            CurrentSuccessexchanges = exchanges;

            // The datetime option passed here differs from the one used for the activity insert;
            // it controls how ngay is written into the generated SQL.
            string sSQLInsertExchanges = GenerateInsert.CreateSQLInsertAllFields(exchanges, v_Datetime.ChuckhongngayphutCT);
            PgConn.ExecuteSQL(sSQLInsertExchanges);
        }

        /// <summary>
        /// Sets or clears dmbenhnhan.pay_pan for the row whose mabn matches. Callers pass the card
        /// number when mapping and an empty string when unmapping. It uses CmdPgSQL, so it writes
        /// separately from the pay-side inserts and deletes on PgConn.
        /// </summary>
        private void SetDmbenhnhan(string pan, string mabn)
        {
            try
            {
                dmbenhnhan dmbenhnhan = new dmbenhnhan() { pay_pan = pan, mabn = mabn };
                // Builds an UPDATE that sets only pay_pan and filters only on mabn, so the other
                // members of the throwaway dmbenhnhan object do not reach the SQL.
                string sql = GenerateUpdate.CreateSQLUpdateOfFieldsByFields(dmbenhnhan, v_Compare.EqualTo, v_Datetime.ChuyentatCatphay, v_Coalesce.Nochange
                    , paraName_inWhere: new[] { "mabn" }, paraName_inBody: new[] { "pay_pan" });
                // If this throws after a pans insert or delete has already run, that pay-side
                // change stays, because the two statements are issued separately.
                CmdPgSQL.ExecuteSQL(sql);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Set only by YeuCauThucHienGiaoDichNapTien and YeuCauThanhToan, as the last step of a
        /// success. Those two and SHB_requestPayment clear it at the start, so after them it is
        /// null unless the call fully succeeded.
        /// </summary>
        public RESPONSE CurrentSuccessRESPONSE { get; set; }
        /// <summary>
        /// Set by SaveExchanges and SHB_SaveExchanges. Withdrawal and reversal methods write it
        /// without clearing it first, so after a failed call of theirs it may still hold an earlier
        /// row.
        /// </summary>
        public exchanges CurrentSuccessexchanges { get; set; }

        #endregion

        #region METHOD

        /// <summary>
        /// Dùng định dạng yyyyMMddHHmmss <br/>
        /// HH là 24 giờ
        /// </summary>
        public string CreateREQUESTTIME()
        {
            // Formats the current time in 24-hour form. A DATESYS time of 14:05:09 ends the string
            // in 140509, with year, month and day in front. Each operation calls it just before
            // logging so that the request time appears in the logged XML.
            return PgConn.DATESYS.ToString("yyyyMMddHHmmss");
        }

        /// <summary>
        /// Thẻ BIN xác thực (Mã 222222) <br/>
        /// Phương thức thực hiện thanh toán thử + mã hóa thẻ, và cập nhật các thông tin tên bệnh nhân, tài khoản, ngày PH thẻ, cmt, sđt.
        /// </summary>
        public bool MapTheVaKhongThanhToan(string taikhoanlv, string pan, string mabn
            , string hotenbenhnhan = ""
            , string sotaikhoan = ""
            , string ngayphathanhthe = ""
            , string socmnd = ""
            , string sodienthoai = ""
            , string OTP = ""
            )
        {
            // A failed check throws and is handled by the catch below, which records the exception
            // and rethrows. The finally still writes the activity row if one exists.
            try
            {
                // Checks run in order: pan, mabn, then taikhoanlv. Activity is created between
                // them, so an empty taikhoanlv is logged with its exception, while an empty pan or
                // mabn on a fresh instance leaves no row.
                if (pan.IsEmpty()) throw new Exception("Số thẻ [pan] không thể rỗng.");
                if (mabn.IsEmpty()) throw new Exception("Mã bệnh nhân [mabn] không thể rỗng.");
                if (activity.IsNull()) activity = new PgTables.activity(true);
                if (taikhoanlv.IsEmpty()) throw new Exception("Tài khoản làm việc [taikhoanlv] không thể rỗng.");

                // The name is passed through toVString and RemoveSign4VietnameseString once. The
                // same stripped value is logged, sent in ACCTNAME and stored in the pans row.
                hotenbenhnhan = hotenbenhnhan.toVString().RemoveSign4VietnameseString();
                // The current method and its arguments are logged. OTP is not among the logged
                // values.
                InitializeStartFunction(new StackFrame().GetMethod(), taikhoanlv, pan, mabn
                    , hotenbenhnhan
                    , sotaikhoan
                    , ngayphathanhthe
                    , socmnd
                    , sodienthoai
                    );
                // A mapping request built entirely from the caller's inputs. The processing code
                // set by the constructor tells the gateway which operation this is.
                REQUEST rEQUEST = new REQUEST(v_ProcessingCode.MapTheVaKhongThanhToan)
                {
                    PAN = pan,
                    PATIENTID = mabn,
                    ACCTNAME = hotenbenhnhan,
                    ACCTNO = sotaikhoan,
                    ISSUEDATE = ngayphathanhthe,
                    IDENTIFYCARDNO = socmnd,
                    PHONENUMBER = sodienthoai,
                };
                // Zero amount: this request maps the card and charges nothing.
                rEQUEST.SETTLEMENTAMOUNT = 0;

                // ADDITION1 is set to "Y" only in this request type; no other operation here sets
                // it on the request.
                rEQUEST.ADDITION1 = "Y";
                // Set before SerializeToXml so that the logged request XML includes the time.
                rEQUEST.REQUESTTIME = CreateREQUESTTIME();                
                // The plain REQUEST XML is logged. YeuCauThanhToan and YeuCauDaoGiaoDich instead
                // log the wrapped MESSAGEREQUEST they actually send.
                activity.requestxml = rEQUEST.SerializeToXml();

                // Sent with the 1900 message type, as in HuyMapThe. The inquiry, deposit and
                // withdrawal methods use the overload without a message type.
                RESPONSE resultSendData = ApisHos.sendRequest(rEQUEST, v_MTI.PaymentMessages_1900);
                // The response is logged as JSON. GetRESPONSEByTransactionidFromActivity later
                // parses these result strings back into RESPONSE objects.
                activity.result = resultSendData.ToJsonNewtonSerialize();

                // Only "00" counts as success. Any other code shows a warning and returns false,
                // and no pans or dmbenhnhan change is made.
                if (resultSendData.RESPONSECODE != "00")
                {
                    // The request's processing code is converted to the enum so that
                    // WarnningResult can fall back to it when the response has none.
                    WarnningResult(resultSendData, rEQUEST.PROCESSINGCODE.ToEnum<v_ProcessingCode>());
                    return false;
                }

                // The pans row is built from the caller's inputs, not from the response, so it
                // stores exactly what was sent.
                pans pans = new pans(pan, mabn, hotenbenhnhan, sotaikhoan, ngayphathanhthe, socmnd, sodienthoai);
                // taikhoan comes from the constructor's Login, not from the taikhoanlv argument.
                // Without a Login, that column keeps whatever the pans constructor gives it.
                pans.ngaymapthe = PgConn.DATESYS;                
                if (Login.IsNotNull()) pans.taikhoan = Login.taikhoanlv;

                // A plain insert with no delete first. SHB_requestMapping, by contrast, deletes
                // any existing row for the same pan and patientid before inserting.
                string sSQL_Pansource = GenerateInsert.CreateSQLInsertAllFields(pans);
                PgConn.ExecuteSQL(sSQL_Pansource);

                // Runs after the pans insert. If it throws, the pans row already written stays and
                // the exception is logged and rethrown.
                SetDmbenhnhan(pan, mabn);

                // The gateway's transaction id is stored only on success. On failure, the id stays
                // as InitializeStartFunction left it.
                activity.transactionid = resultSendData.TRANSACTIONID;
                return true;
            }
            catch (Exception ex)
            {
                // The full exception text goes into the log row that FinishFunction writes in the
                // finally block below.
                if (activity.IsNotNull()) activity.exception = ex.ToString();
                throw ex;
            }
            finally { FinishFunction(); }
        }

        /// <summary>
        /// Thẻ BIN xác thực (Mã 888888) <br/>
        /// Phương thức hủy gán thẻ với bệnh nhân.
        /// </summary>
        public bool HuyMapThe(string taikhoanlv, string pan, string mabn
            , string hotenbenhnhan = ""
            , string sotaikhoan = ""
            , string ngayphathanhthe = ""
            , string socmnd = ""
            , string sodienthoai = ""
            , string OTP = ""
            )
        {
            try
            {
                // Unlike MapTheVaKhongThanhToan, this does not create activity before checking. On
                // a fresh instance, an argument error here leaves no log row.
                if (pan.IsEmpty()) throw new Exception("Số thẻ [pan] không thể rỗng.");
                if (mabn.IsEmpty()) throw new Exception("Mã bệnh nhân [mabn] không thể rỗng.");
                if (taikhoanlv.IsEmpty()) throw new Exception("Tài khoản làm việc [taikhoanlv] không thể rỗng.");

                // The name is stripped the same way as in mapping, although after a success only
                // pan and mabn are used locally.
                hotenbenhnhan = hotenbenhnhan.toVString().RemoveSign4VietnameseString();
                InitializeStartFunction(new StackFrame().GetMethod(), taikhoanlv, pan, mabn
                    , hotenbenhnhan
                    , sotaikhoan
                    , ngayphathanhthe
                    , socmnd
                    , sodienthoai
                    );
                // Built like the mapping request but with the unmapping processing code, and with
                // the zero amount set inside the initializer.
                REQUEST rEQUEST = new REQUEST(v_ProcessingCode.HuyPanMap)
                {
                    PAN = pan,
                    PATIENTID = mabn,
                    ACCTNAME = hotenbenhnhan,
                    ACCTNO = sotaikhoan,
                    ISSUEDATE = ngayphathanhthe,
                    IDENTIFYCARDNO = socmnd,
                    PHONENUMBER = sodienthoai,

                    SETTLEMENTAMOUNT = 0
                };
                rEQUEST.REQUESTTIME = CreateREQUESTTIME();
                activity.requestxml = rEQUEST.SerializeToXml();

                // Sent with the 1900 message type, as in MapTheVaKhongThanhToan.
                RESPONSE resultSendData = ApisHos.sendRequest(rEQUEST, v_MTI.PaymentMessages_1900);
                activity.result = resultSendData.ToJsonNewtonSerialize();

                if (resultSendData.RESPONSECODE != "00")
                {
                    WarnningResult(resultSendData, rEQUEST.PROCESSINGCODE.ToEnum<v_ProcessingCode>());
                    return false;
                }

                // This pans object is only a probe. The delete filters on pan and patientid alone,
                // so the other constructor arguments do not affect which rows are removed.
                pans pans = new pans(pan, mabn, hotenbenhnhan, sotaikhoan, ngayphathanhthe, socmnd, sodienthoai);
                // Removes every pans row for this pan and patientid pair, whether or not it has an
                // sbh_token.
                PgConn.ExecuteSQL(GenerateDelete.CreateSQLDeleteByFields(pans, paraName_inWhere: new[] { "pan", "patientid" }));

                // An empty pan clears dmbenhnhan.pay_pan for this mabn, the reverse of the mapping
                // step.
                SetDmbenhnhan("", mabn);

                activity.transactionid = resultSendData.TRANSACTIONID;
                return true;
            }
            catch (Exception ex)
            {
                if (activity.IsNotNull()) activity.exception = ex.ToString();
                throw ex;
            }
            finally { FinishFunction(); }
        }
        
        /// <summary>
        /// Thẻ BIN xác thực (Mã 222222) <br/>
        /// Phương thức thực hiện thanh toán thử + mã hóa thẻ, và cập nhật các thông tin tên bệnh nhân, tài khoản, ngày PH thẻ, cmt, sđt.
        /// </summary>
        public bool MapTheVaKhongThanhToanByPans(string taikhoanlv, pans pans, string OTP = "")
        {
            // Unpacks the pans fields into the positional arguments of MapTheVaKhongThanhToan. If
            // pans is null, this fails here, before any activity record is touched.
            try
            {
                // patientid is passed as mabn, and the account, issue-date, id-card and phone
                // fields follow in the target's parameter order.
                return MapTheVaKhongThanhToan(taikhoanlv, pans.pan, pans.patientid, pans.acctname, pans.acctno, pans.issuedate, pans.identifycardno, pans.phonenumber, OTP);
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        /// <summary>
        /// Thẻ BIN xác thực (Mã 888888) <br/>
        /// Phương thức hủy gán thẻ với bệnh nhân.
        /// </summary>
        public bool HuyMapTheByPans(string taikhoanlv, pans pans, string OTP = "")
        {
            // Same unpacking as MapTheVaKhongThanhToanByPans, but it forwards to HuyMapThe.
            try
            {
                // The delete inside HuyMapThe uses only pans.pan and pans.patientid; the other
                // fields reach only the request and the log.
                return HuyMapThe(taikhoanlv, pans.pan, pans.patientid, pans.acctname, pans.acctno, pans.issuedate, pans.identifycardno, pans.phonenumber, OTP);
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }
        
        /// <summary>
        /// CHỈ dùng kiểm tra số tiền đang chờ đóng các viện phí/tạm ứng <br/>
        /// Thẻ BIN xác thực (Mã 333333)
        /// </summary>
        public long? KiemTraThongTin(string taikhoanlv, string pan, string mabn
            , long settlementAmount = 0
            , string hotenbenhnhan = ""
            , string sotaikhoan = ""
            , string ngayphathanhthe = ""
            , string socmnd = ""
            , string sodienthoai = ""
            , string OTP = ""
            )
        {
            // The checks match the mapping methods. settlementAmount is not checked, so the
            // default 0 is sent as is.
            try
            {
                if (pan.IsEmpty()) throw new Exception("Số thẻ [pan] không thể rỗng.");
                if (mabn.IsEmpty()) throw new Exception("Mã bệnh nhân [mabn] không thể rỗng.");
                if (taikhoanlv.IsEmpty()) throw new Exception("Tài khoản làm việc [taikhoanlv] không thể rỗng.");

                hotenbenhnhan = hotenbenhnhan.toVString().RemoveSign4VietnameseString();
                InitializeStartFunction(new StackFrame().GetMethod(), taikhoanlv, pan, mabn
                    , hotenbenhnhan
                    , sotaikhoan
                    , ngayphathanhthe
                    , socmnd
                    , sodienthoai
                    );
                // The caller's amount is cast to decimal for the request. A default call sends 0.
                REQUEST rEQUEST = new REQUEST(v_ProcessingCode.KiemTraThongTin)
                {
                    PAN = pan,
                    PATIENTID = mabn,
                    ACCTNAME = hotenbenhnhan,
                    ACCTNO = sotaikhoan,
                    ISSUEDATE = ngayphathanhthe,
                    IDENTIFYCARDNO = socmnd,
                    PHONENUMBER = sodienthoai,
                    SETTLEMENTAMOUNT = (decimal)settlementAmount
                };
                rEQUEST.REQUESTTIME = CreateREQUESTTIME();
                activity.requestxml = rEQUEST.SerializeToXml();

                // Uses the sendRequest overload without a message type.
                RESPONSE rESPONSE = ApisHos.sendRequest(rEQUEST);
                activity.result = rESPONSE.ToJsonNewtonSerialize();

                // Returns -1 on a gateway failure so that callers can tell it apart from a zero
                // amount. The long? result is never null on the paths shown here; an error throws
                // instead.
                if (rESPONSE.RESPONSECODE != "00")
                {
                    WarnningResult(rESPONSE, rEQUEST.PROCESSINGCODE.ToEnum<v_ProcessingCode>());
                    return -1;
                }
                
                activity.transactionid = rESPONSE.TRANSACTIONID;
                // The amount comes from ADDITION1. Convert.ToInt64 on a decimal rounds half to
                // even, so 1500.5 becomes 1500 and 1501.5 becomes 1502.
                return System.Convert.ToInt64(rESPONSE.ADDITION1.toDecimalForce0());
            }
            catch (Exception ex)
            {
                if (activity.IsNotNull()) activity.exception = ex.ToString();
                throw ex;
            }
            finally { FinishFunction(); }
        }

        /// <summary>
        /// CHỈ dùng kiểm tra số tiền đang chờ đóng các viện phí/tạm ứng <br/>
        /// Thẻ BIN xác thực (Mã 333333)
        /// </summary>
        public long? KiemTraThongTinByPans(string taikhoanlv, pans pans, long settlementAmount = 0, string OTP = "")
        {
            // Inserts settlementAmount right after patientid to match the parameter order of
            // KiemTraThongTin; the remaining pans fields follow.
            try
            {
                return KiemTraThongTin(taikhoanlv, pans.pan, pans.patientid, settlementAmount, pans.acctname, pans.acctno, pans.issuedate, pans.identifycardno, pans.phonenumber, OTP);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// (Mã 777771) <br/>
        /// Phương thức thực hiện thu tiền thủ công<br/>
        /// Thanh toán tới tài khoản quỹ khoa phòng
        /// </summary>
        public bool YeuCauThucHienGiaoDichNapTien(string taikhoanlv, string pan, string mabn,
            long settlementAmount
            , string hotenbenhnhan = ""
            , string sotaikhoan = ""
            , string ngayphathanhthe = ""
            , string socmnd = ""
            , string sodienthoai = ""
            , string OTP = ""
            )
        {
            // A two-step deposit. It first sends the verification request through
            // YeuCauXacThucGiaoDichNapTien, then sends the TuNhap request carrying that response's
            // ADDITION3, then records the exchange. A null verification result stops the deposit
            // with false.
            try
            {
                // Cleared first so that after any failure both properties read null, unless
                // SaveExchanges was reached and its insert then threw.
                CurrentSuccessRESPONSE = null;
                CurrentSuccessexchanges = null;

                if (pan.IsEmpty()) throw new Exception("Số thẻ [pan] không thể rỗng.");
                if (mabn.IsEmpty()) throw new Exception("Mã bệnh nhân [mabn] không thể rỗng.");
                // Amounts of zero or below are rejected before the gateway or the user-id map is
                // consulted.
                if (settlementAmount <= 0) throw new Exception("Số tiền [settlementAmount] phải lớn hơn 0.");
                if (taikhoanlv.IsEmpty()) throw new Exception("Tài khoản làm việc [taikhoanlv] không thể rỗng.");
                // taikhoanlv must map to a configured user id. The id travels in ADDITION2 and is
                // saved as exchanges.UserId.
                string userid = ApisHos.mapUserId(taikhoanlv);
                if (userid.IsEmpty()) throw new Exception("Không tìm thấy tài khoản làm việc [" + taikhoanlv + "] trong cấu hình UserIds");

                hotenbenhnhan = hotenbenhnhan.toVString().RemoveSign4VietnameseString();
                // The nested verification call below runs InitializeStartFunction and
                // FinishFunction on the same activity object. The log therefore gets a row for the
                // verification step, and requestxml, result and transactionid are replaced again
                // below.
                InitializeStartFunction(new StackFrame().GetMethod(), taikhoanlv, pan, mabn
                    , hotenbenhnhan
                    , sotaikhoan
                    , ngayphathanhthe
                    , socmnd
                    , sodienthoai
                    );

                // OTP is passed as empty to the verification step. If the nested call throws, it
                // writes its own row, and the catch here records the exception again, so the
                // finally writes a second row.
                RESPONSE rESPONSEXacThucGiaoDich = YeuCauXacThucGiaoDichNapTien(taikhoanlv, pan, mabn, settlementAmount, hotenbenhnhan, sotaikhoan, ngayphathanhthe, socmnd, sodienthoai, "");
                // The verification method has already shown its warning when it returns null, so
                // this returns false without another message.
                if (rESPONSEXacThucGiaoDich.IsNull())
                {
                    return false;
                }

                //Thanh toán thực
                REQUEST rEQUEST = new REQUEST(v_ProcessingCode.TuNhap)
                {
                    PAN = pan,
                    PATIENTID = mabn,
                    ACCTNAME = hotenbenhnhan,
                    ACCTNO = sotaikhoan,
                    ISSUEDATE = ngayphathanhthe,
                    IDENTIFYCARDNO = socmnd,
                    PHONENUMBER = sodienthoai,
                    SETTLEMENTAMOUNT = (decimal)settlementAmount,

                    ADDITION2 = userid,
                };
                // The request time is taken after the verification round trip, so it can be later
                // than the time sent in the verification request.
                rEQUEST.REQUESTTIME = CreateREQUESTTIME();
                // ADDITION3 from the verification response links this request to that step. It is
                // copied only when present.
                if (rESPONSEXacThucGiaoDich.ADDITION3.IsNotEmpty())
                {
                    rEQUEST.ADDITION3 = rESPONSEXacThucGiaoDich.ADDITION3;
                }

                activity.requestxml = rEQUEST.SerializeToXml();
                // Sent with the overload that takes no message type, like the verification
                // request.
                RESPONSE resultPay = ApisHos.sendRequest(rEQUEST);
                activity.result = resultPay.ToJsonNewtonSerialize();

                if (resultPay.RESPONSECODE != "00")
                {
                    WarnningResult(resultPay, rEQUEST.PROCESSINGCODE.ToEnum<v_ProcessingCode>());
                    return false;
                }

                // No REQUEST is passed, so refundtransactionid is not set. The mapped userid is
                // saved as UserId.
                SaveExchanges(taikhoanlv, resultPay, null, "", userid);

                activity.transactionid = resultPay.TRANSACTIONID;
                // Set only after the exchange row has been written, so a non-null value means the
                // whole deposit completed.
                CurrentSuccessRESPONSE = resultPay;
                return true;
            }
            catch (Exception ex)
            {
                if (activity.IsNotNull()) activity.exception = ex.ToString();
                throw ex;
            }
            finally { FinishFunction(); }
        }
        
        /// <summary>
        /// Yêu cầu xác thực GDTT (Mã 555551) tới tài khoản quỹ khoa phòng <br/>
        /// </summary>
        public RESPONSE YeuCauXacThucGiaoDichNapTien(string taikhoanlv, string pan, string mabn,
            long settlementAmount
            , string hotenbenhnhan = ""
            , string sotaikhoan = ""
            , string ngayphathanhthe = ""
            , string socmnd = ""
            , string sodienthoai = ""
            , string OTP = ""
            )
        {
            // The verification step of a deposit. It returns the gateway response, whose ADDITION3
            // YeuCauThucHienGiaoDichNapTien forwards, or null after a warning. Called directly, it
            // writes one activity row and no exchange.
            try
            {
                if (pan.IsEmpty()) throw new Exception("Số thẻ [pan] không thể rỗng.");
                if (mabn.IsEmpty()) throw new Exception("Mã bệnh nhân [mabn] không thể rỗng.");
                if (settlementAmount <= 0) throw new Exception("Số tiền [settlementAmount] phải lớn hơn 0.");
                if (taikhoanlv.IsEmpty()) throw new Exception("Tài khoản làm việc [taikhoanlv] không thể rỗng.");
                // Maps taikhoanlv the same way the deposit does, so both steps fail the same way
                // on an unknown account.
                string userid = ApisHos.mapUserId(taikhoanlv);
                if (userid.IsEmpty()) throw new Exception("Không tìm thấy tài khoản làm việc [" + taikhoanlv + "] trong cấu hình UserIds");

                hotenbenhnhan = hotenbenhnhan.toVString().RemoveSign4VietnameseString();
                InitializeStartFunction(new StackFrame().GetMethod(), taikhoanlv, pan, mabn
                    , hotenbenhnhan
                    , sotaikhoan
                    , ngayphathanhthe
                    , socmnd
                    , sodienthoai
                    );

                //Yêu cầu xác thực GDTT (Mã 555551) tới tài khoản quỹ khoa phòng
                REQUEST rEQUEST = new REQUEST(v_ProcessingCode.XacMinhGiaoDich)
                {
                    PAN = pan,
                    PATIENTID = mabn,
                    ACCTNAME = hotenbenhnhan,
                    ACCTNO = sotaikhoan,
                    ISSUEDATE = ngayphathanhthe,
                    IDENTIFYCARDNO = socmnd,
                    PHONENUMBER = sodienthoai,
                    SETTLEMENTAMOUNT = (decimal)settlementAmount,

                    ADDITION2 = userid,
                };
                // Set before the request is logged and sent, like the other operations.
                rEQUEST.REQUESTTIME = CreateREQUESTTIME();
                activity.requestxml = rEQUEST.SerializeToXml();
                RESPONSE result = ApisHos.sendRequest(rEQUEST);
                activity.result = result.ToJsonNewtonSerialize();

                if (result.RESPONSECODE != "00")
                {
                    WarnningResult(result, rEQUEST.PROCESSINGCODE.ToEnum<v_ProcessingCode>());
                    // Null, not an exception, signals a rejected verification.
                    // YeuCauThucHienGiaoDichNapTien relies on this to stop without sending the
                    // deposit.
                    return null;
                }
                
                activity.transactionid = result.TRANSACTIONID;
                // On success the whole response is returned, so callers can read fields such as
                // ADDITION3 from it.
                return result;
            }
            catch (Exception ex)
            {
                if (activity.IsNotNull()) activity.exception = ex.ToString();
                throw ex;
            }
            finally { FinishFunction(); }
        }

        /// <summary>
        /// (Mã 777771) <br/>
        /// Phương thức thực hiện thu tiền thủ công<br/>
        /// Thanh toán tới tài khoản quỹ khoa phòng
        /// </summary>
        public bool YeuCauThucHienGiaoDichNapTienByPans(string taikhoanlv, pans pans, long settlementAmount, string OTP = "")
        {
            // Forwards the pans fields and amount to YeuCauThucHienGiaoDichNapTien, which runs
            // both the verification and the deposit steps.
            try
            {
                return YeuCauThucHienGiaoDichNapTien(taikhoanlv, pans.pan, pans.patientid, settlementAmount, pans.acctname, pans.acctno, pans.issuedate, pans.identifycardno, pans.phonenumber, OTP);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Yêu cầu xác thực GDTT (Mã 555551) tới tài khoản quỹ khoa phòng
        /// </summary>
        public RESPONSE YeuCauXacThucGiaoDichNapTienByPans(string taikhoanlv, pans pans, long settlementAmount, string OTP = "")
        {
            try
            {
                // Forwards to YeuCauXacThucGiaoDichNapTien. The returned RESPONSE is null when the
                // gateway rejected the verification.
                return YeuCauXacThucGiaoDichNapTien(taikhoanlv, pans.pan, pans.patientid, settlementAmount, pans.acctname, pans.acctno, pans.issuedate, pans.identifycardno, pans.phonenumber, OTP);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Thẻ BIN xác thực (Mã 777772) <br/>
        /// Phương thức thực hiện rút tiền <br/>
        /// Thanh toán rút từ tài khoản quỹ khoa phòng
        /// </summary>
        public bool YeuCauThucHienGiaoDichRutTien(string taikhoanlv, string pan, string mabn,
            long settlementAmount
            , string hotenbenhnhan = ""
            , string sotaikhoan = ""
            , string ngayphathanhthe = ""
            , string socmnd = ""
            , string sodienthoai = ""
            , string OTP = ""
            )
        {
            // Sends the withdrawal request with the mapped user id. On "00" it records an exchange
            // that carries this REQUEST. CurrentSuccessRESPONSE and CurrentSuccessexchanges are
            // not cleared first.
            try
            {
                if (pan.IsEmpty()) throw new Exception("Số thẻ [pan] không thể rỗng.");
                if (mabn.IsEmpty()) throw new Exception("Mã bệnh nhân [mabn] không thể rỗng.");
                if (settlementAmount <= 0) throw new Exception("Số tiền [settlementAmount] phải lớn hơn 0.");
                if (taikhoanlv.IsEmpty()) throw new Exception("Tài khoản làm việc [taikhoanlv] không thể rỗng.");
                string userid = ApisHos.mapUserId(taikhoanlv);
                if (userid.IsEmpty()) throw new Exception("Không tìm thấy tài khoản làm việc [" + taikhoanlv + "] trong cấu hình UserIds");

                hotenbenhnhan = hotenbenhnhan.toVString().RemoveSign4VietnameseString();
                InitializeStartFunction(new StackFrame().GetMethod(), taikhoanlv, pan, mabn
                    , hotenbenhnhan
                    , sotaikhoan
                    , ngayphathanhthe
                    , socmnd
                    , sodienthoai
                    );
                // Carries the amount and the mapped userid in ADDITION2, like the deposit request.
                REQUEST rEQUEST = new REQUEST(v_ProcessingCode.ThuCongYeuCauRutToanBo)
                {
                    PAN = pan,
                    PATIENTID = mabn,
                    ACCTNAME = hotenbenhnhan,
                    ACCTNO = sotaikhoan,
                    ISSUEDATE = ngayphathanhthe,
                    IDENTIFYCARDNO = socmnd,
                    PHONENUMBER = sodienthoai,
                    SETTLEMENTAMOUNT = (decimal)settlementAmount,
                    ADDITION2 = userid,
                };
                // Here ADDITION3 comes straight from the OTP argument.
                // YeuCauXacThucGiaoDichRutTien returns only a bool, so any such value has to reach
                // this method through OTP.
                if (OTP.IsNotEmpty())
                {
                    rEQUEST.ADDITION3 = OTP;
                }
                rEQUEST.REQUESTTIME = CreateREQUESTTIME();
                activity.requestxml = rEQUEST.SerializeToXml();
                RESPONSE resultSendData = ApisHos.sendRequest(rEQUEST);
                activity.result = resultSendData.ToJsonNewtonSerialize();

                if (resultSendData.RESPONSECODE != "00")
                {
                    WarnningResult(resultSendData, rEQUEST.PROCESSINGCODE.ToEnum<v_ProcessingCode>());
                    return false;
                }

                // The request is passed so that SaveExchanges stores its REFUNDTRANID, which this
                // method never sets. No user id is passed, so UserId is saved empty.
                SaveExchanges(taikhoanlv, resultSendData, rEQUEST);

                // Stored after the exchange insert, so an insert failure leaves transactionid
                // unset in the log row.
                activity.transactionid = resultSendData.TRANSACTIONID;
                return true;
            }
            catch (Exception ex)
            {
                if (activity.IsNotNull()) activity.exception = ex.ToString();
                throw ex;
            }
            finally { FinishFunction(); }
        }

        /// <summary>
        /// Thẻ BIN xác thực (Mã 555552) <br/>
        /// Phương thức thực hiện rút tiền <br/>
        /// Thanh toán rút từ tài khoản quỹ khoa phòng
        /// </summary>
        public bool YeuCauXacThucGiaoDichRutTien(string taikhoanlv, string pan, string mabn,
            long settlementAmount
            , string hotenbenhnhan = ""
            , string sotaikhoan = ""
            , string ngayphathanhthe = ""
            , string socmnd = ""
            , string sodienthoai = ""
            , string OTP = ""
            )
        {
            // The verification step for withdrawals. It sends the request and returns true on
            // "00", and it writes only the activity row: no exchange and no HIS change.
            try
            {
                if (pan.IsEmpty()) throw new Exception("Số thẻ [pan] không thể rỗng.");
                if (mabn.IsEmpty()) throw new Exception("Mã bệnh nhân [mabn] không thể rỗng.");
                if (settlementAmount <= 0) throw new Exception("Số tiền [settlementAmount] phải lớn hơn 0.");
                if (taikhoanlv.IsEmpty()) throw new Exception("Tài khoản làm việc [taikhoanlv] không thể rỗng.");
                string userid = ApisHos.mapUserId(taikhoanlv);
                if (userid.IsEmpty()) throw new Exception("Không tìm thấy tài khoản làm việc [" + taikhoanlv + "] trong cấu hình UserIds");

                hotenbenhnhan = hotenbenhnhan.toVString().RemoveSign4VietnameseString();
                InitializeStartFunction(new StackFrame().GetMethod(), taikhoanlv, pan, mabn
                    , hotenbenhnhan
                    , sotaikhoan
                    , ngayphathanhthe
                    , socmnd
                    , sodienthoai
                    );
                // Uses its own processing code but the same fields as the withdrawal request,
                // including the mapped userid in ADDITION2.
                REQUEST rEQUEST = new REQUEST(v_ProcessingCode.XacMinhGiaoDich_RutTienToanBo)
                {
                    PAN = pan,
                    PATIENTID = mabn,
                    ACCTNAME = hotenbenhnhan,
                    ACCTNO = sotaikhoan,
                    ISSUEDATE = ngayphathanhthe,
                    IDENTIFYCARDNO = socmnd,
                    PHONENUMBER = sodienthoai,
                    SETTLEMENTAMOUNT = (decimal)settlementAmount,

                    ADDITION2 = userid,
                };
                rEQUEST.REQUESTTIME = CreateREQUESTTIME();
                activity.requestxml = rEQUEST.SerializeToXml();
                RESPONSE result = ApisHos.sendRequest(rEQUEST);
                activity.result = result.ToJsonNewtonSerialize();

                if (result.RESPONSECODE != "00")
                {
                    WarnningResult(result, rEQUEST.PROCESSINGCODE.ToEnum<v_ProcessingCode>());
                    // A rejected verification returns false after the warning. No response fields
                    // are handed back to the caller.
                    return false;
                }

                activity.transactionid = result.TRANSACTIONID;
                return true;
            }
            catch (Exception ex)
            {
                if (activity.IsNotNull()) activity.exception = ex.ToString();
                throw ex;
            }
            finally { FinishFunction(); }
        }

        /// <summary>
        /// Thẻ BIN xác thực (Mã 777772) <br/>
        /// Phương thức thực hiện rút tiền <br/>
        /// Thanh toán rút từ tài khoản quỹ khoa phòng
        /// </summary>
        public bool YeuCauThucHienGiaoDichRutTienByPans(string taikhoanlv, pans pans, long settlementAmount, string OTP = "")
        {
            try
            {
                // Forwards the pans fields, amount and OTP to YeuCauThucHienGiaoDichRutTien, where
                // OTP becomes ADDITION3 when it is non-empty.
                return YeuCauThucHienGiaoDichRutTien(taikhoanlv, pans.pan, pans.patientid, settlementAmount, pans.acctname, pans.acctno, pans.issuedate, pans.identifycardno, pans.phonenumber, OTP);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Thẻ BIN xác thực (Mã 555552) <br/>
        /// Phương thức thực hiện rút tiền <br/>
        /// Thanh toán rút từ tài khoản quỹ khoa phòng
        /// </summary>
        public bool YeuCauXacThucGiaoDichRutTienByPans(string taikhoanlv, pans pans, long settlementAmount, string OTP = "")
        {
            try
            {
                // Forwards to YeuCauXacThucGiaoDichRutTien, which returns only whether the gateway
                // accepted the verification.
                return YeuCauXacThucGiaoDichRutTien(taikhoanlv, pans.pan, pans.patientid, settlementAmount, pans.acctname, pans.acctno, pans.issuedate, pans.identifycardno, pans.phonenumber, OTP);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Thẻ BIN xác thực (Mã 666666) <br/>
        /// Phương thức thực hiện thu tiền<br/>
        /// Thanh toán từ thẻ bệnh nhân về tài khoản quỹ khoa phòng
        /// </summary>
        public bool YeuCauThanhToan(string taikhoanlv
            , string pan
            , string mabn
            , long settlementAmount
            , string hotenbenhnhan = ""
            , string sotaikhoan = ""
            , string ngayphathanhthe = ""
            , string socmnd = ""
            , string sodienthoai = ""
            , string OTP = ""

            , List<thuchi> thuchis = null
            , List<chidinhcls> chidinhclss = null
            , List<chungtu> chungtus = null
            , List<pshdxn> pshdxns = null
            )
        {
            // Charges the amount and then ties it to HIS rows. Each supplied thuchi, chidinhcls,
            // chungtu and pshdxn with a non-empty pay_payidUpdateFields gets the gateway's
            // TRANSACTIONID, and its key values go into hisinfo. The exchange row is saved before
            // the HIS updates run. No user-id mapping is required here.
            try
            {
                // Cleared at the start, as in the deposit method, so that callers can test them
                // after a false or an exception.
                CurrentSuccessRESPONSE = null;
                CurrentSuccessexchanges = null;

                if (pan.IsEmpty()) throw new Exception("Số thẻ [pan] không thể rỗng.");
                if (mabn.IsEmpty()) throw new Exception("Mã bệnh nhân [mabn] không thể rỗng.");
                if (settlementAmount <= 0) throw new Exception("Số tiền [settlementAmount] phải lớn hơn 0.");
                if (taikhoanlv.IsEmpty()) throw new Exception("Tài khoản làm việc [taikhoanlv] không thể rỗng.");

                hotenbenhnhan = hotenbenhnhan.toVString().RemoveSign4VietnameseString();
                // The four lists are logged along with the card fields, so the request log shows
                // which rows the payment was meant to cover.
                InitializeStartFunction(new StackFrame().GetMethod(), taikhoanlv, pan, mabn
                    , hotenbenhnhan
                    , sotaikhoan
                    , ngayphathanhthe
                    , socmnd
                    , sodienthoai
                    , thuchis
                    , chidinhclss
                    , chungtus
                    , pshdxns
                    );

                //Thanh toán thực
                REQUEST rEQUEST = new REQUEST(v_ProcessingCode.XacNhanThanhToan)
                {
                    PAN = pan,
                    PATIENTID = mabn,
                    ACCTNAME = hotenbenhnhan,
                    ACCTNO = sotaikhoan,
                    ISSUEDATE = ngayphathanhthe,
                    IDENTIFYCARDNO = socmnd,
                    PHONENUMBER = sodienthoai,
                    SETTLEMENTAMOUNT = (decimal)settlementAmount,
                };
                rEQUEST.REQUESTTIME = CreateREQUESTTIME();
                if (OTP.IsNotEmpty())
                {
                }
                // Wraps the REQUEST in a MESSAGEREQUEST. The serialized wrapper is logged and that
                // same string is what gets sent, so the log holds the exact payload.
                MESSAGEREQUEST messageRequest = ApisHos.createMESSAGE(rEQUEST);
                
                activity.requestxml = messageRequest.SerializeToXml();

                // The string overload of sendRequest is used here, unlike the inquiry, deposit and
                // withdrawal methods, which pass the REQUEST object.
                RESPONSE result = ApisHos.sendRequest(activity.requestxml);
                activity.result = result.ToJsonNewtonSerialize();

                if (result.RESPONSECODE != "00")
                {
                    // Code "05" with a positive ADDITION1 is read as not enough balance, with
                    // ADDITION1 as the available amount. Any other failure gets the generic
                    // warning.
                    if (result.RESPONSECODE == "05" && result.ADDITION1.toDecimalForce0() > 0)
                    {
                        decimal avalBalance = result.ADDITION1.toDecimalForce0();
                        // The shortfall shown to the user. An amount of 500000 with ADDITION1
                        // "320000" gives 180000 to add.
                        decimal avalBalanceAdd = settlementAmount.toDecimal() - avalBalance;

                        // Amounts are formatted with toStringChuan and bolded with ToHTMLBold.
                        // This warning is not tied to OwnerForm.
                        XMsgBox.Warn(
                            "Số dư tài khoản [" + avalBalance.toStringChuan().ToHTMLBold() + "] không đủ để thanh toán số tiền [" + settlementAmount.toDecimal().toStringChuan().ToHTMLBold() + "].\n"
                            + "Số tiền cần nạp thêm vào tài khoản [" + avalBalanceAdd.toStringChuan().ToHTMLBold() + "].\n"
                            + "Vui lòng kiểm tra lại"
                            );
                    }
                    else
                    {
                        WarnningResult(result, rEQUEST.PROCESSINGCODE.ToEnum<v_ProcessingCode>());
                    }
                    return false;
                }

                //Xử lý file sql cập nhật thanh toán
                string sSQL = "";
                // Maps a table name ("thuchi", "chidinhcls", "chungtu", "pshdxn") to one
                // dictionary per updated row. Each dictionary holds that row's
                // pay_payidUpdateFields values plus pay_payid. It is stored as exchanges.hisinfo,
                // and YeuCauDaoGiaoDich reads it back to clear pay_payid.
                Dictionary<string, List<Dictionary<string, object>>> hisinfo = new Dictionary<string, List<Dictionary<string, object>>>();
                #region thuchis
                thuchis.ForEachIfNotNull(thuchi =>
                {
                    // Rows with an empty pay_payidUpdateFields are skipped entirely. They are
                    // neither updated nor recorded in hisinfo.
                    if (thuchi.pay_payidUpdateFields.IsNotNullAndAny())
                    {
                        // pay_payid gets the gateway's transaction id, and thucthu_pay gets the
                        // amount the response reports, not the requested amount.
                        thuchi.pay_payid = result.TRANSACTIONID;
                        thuchi.thucthu_pay = result.SETTLEMENTAMOUNT.toDecimalForce0();
                        // The members named in the anonymous object are the values written.
                        // pay_payidUpdateFields names the columns that pick the row, as the
                        // reversal code also assumes when it rebuilds this update.
                        sSQL += GenerateUpdate.CreateSQLUpdateOfFieldsByFields(thuchi, v_Compare.EqualTo, v_Datetime.ChuckhongngayphutCT, v_Coalesce.Nochange
                            , O2.OfParaName(thuchi, x => new { pay_payid = x.pay_payid, thucthu_pay = x.thucthu_pay }), thuchi.pay_payidUpdateFields.ToArray()) + ";";
                        // Must follow the SQL generation. AddHisinfo appends "pay_payid" to this
                        // same pay_payidUpdateFields list, and run earlier it would make pay_payid
                        // one of the row-selecting columns.
                        AddHisinfo(hisinfo, thuchi, "thuchi", thuchi.pay_payidUpdateFields);
                    }
                });
                #endregion
                #region chidinhclss
                chidinhclss.ForEachIfNotNull(chidinhcls =>
                {
                    if (chidinhcls.pay_payidUpdateFields.IsNotNullAndAny())
                    {
                        chidinhcls.pay_payid = result.TRANSACTIONID;
                        // For chidinhcls no amount is stored; dathu is set to 1 alongside
                        // pay_payid.
                        chidinhcls.dathu = decimal.One;
                        sSQL += GenerateUpdate.CreateSQLUpdateOfFieldsByFields(chidinhcls, v_Compare.EqualTo, v_Datetime.ChuckhongngayphutCT, v_Coalesce.Nochange
                            , O2.OfParaName(chidinhcls, x => new { pay_payid = x.pay_payid, dathu = x.dathu }), chidinhcls.pay_payidUpdateFields.ToArray()) + ";";
                        AddHisinfo(hisinfo, chidinhcls, "chidinhcls", chidinhcls.pay_payidUpdateFields);
                    }
                });
                #endregion
                #region chungtus
                chungtus.ForEachIfNotNull(chungtu =>
                {
                    // i is declared fresh for each chungtu, so dathu always receives 1.
                    int i = 1;
                    if (chungtu.pay_payidUpdateFields.IsNotNullAndAny())
                    {
                        chungtu.pay_payid = result.TRANSACTIONID;
                        chungtu.dathu = i;
                        sSQL += GenerateUpdate.CreateSQLUpdateOfFieldsByFields(chungtu, v_Compare.EqualTo, v_Datetime.ChuckhongngayphutCT, v_Coalesce.Nochange
                            , O2.OfParaName(chungtu, x => new { pay_payid = x.pay_payid, dathu = x.dathu }), chungtu.pay_payidUpdateFields.ToArray()) + ";";
                        AddHisinfo(hisinfo, chungtu, "chungtu", chungtu.pay_payidUpdateFields);
                    }
                });
                #endregion
                #region pshdxns
                pshdxns.ForEachIfNotNull(pshdxn =>
                {
                    if (pshdxn.pay_payidUpdateFields.IsNotNullAndAny())
                    {
                        // pshdxn rows get only pay_payid; no amount or dathu column is set.
                        pshdxn.pay_payid = result.TRANSACTIONID;
                        sSQL += GenerateUpdate.CreateSQLUpdateOfFieldsByFields(pshdxn, v_Compare.EqualTo, v_Datetime.ChuckhongngayphutCT, v_Coalesce.Nochange
                            , O2.OfParaName(pshdxn, x => new { pay_payid = x.pay_payid }), pshdxn.pay_payidUpdateFields.ToArray()) + ";";
                        AddHisinfo(hisinfo, pshdxn, "pshdxn", pshdxn.pay_payidUpdateFields);
                    }
                });
                #endregion
                // nhathuoc becomes 1 only when thuchis and chidinhclss are empty or null and
                // pshdxns has rows; chungtus are not considered. Only pshdxns given gives 1, and
                // pshdxns plus one thuchi gives 0.
                short nhathuoc = 0;
                if (thuchis.IsNullOrNotAny() && chidinhclss.IsNullOrNotAny() && pshdxns.IsNotNullAndAny()) nhathuoc = 1;
                // The exchange row with hisinfo is written before the HIS updates. If those
                // updates throw, the exchange stays recorded and the exception goes to the log.
                SaveExchanges(taikhoanlv, result, rEQUEST, hisinfo.ToJsonNewtonSerialize(), "", nhathuoc);

                // All UPDATE statements were joined with ";" into one string and run in a single
                // ExecuteSQL call on CmdPgSQL.
                if (sSQL.IsNotEmpty())
                {
                    CmdPgSQL.ExecuteSQL(sSQL);
                }
                activity.transactionid = result.TRANSACTIONID;
                // Set last, after both the exchange insert and the HIS updates succeeded.
                CurrentSuccessRESPONSE = result;
                return true;
            }
            catch (Exception ex)
            {
                if (activity.IsNotNull()) activity.exception = ex.ToString();
                throw ex;
            }
            finally { FinishFunction(); }
        }
        
        /// <summary>
        /// Thẻ BIN xác thực (Mã 666666) <br/>
        /// Phương thức thực hiện thu tiền<br/>
        /// Thanh toán từ thẻ bệnh nhân về tài khoản quỹ khoa phòng
        /// </summary>
        public bool YeuCauThanhToanByPans(string taikhoanlv, pans pans, long settlementAmount, string OTP = ""
            , List<thuchi> thuchis = null
            , List<chidinhcls> chidinhclss = null
            , List<chungtu> chungtus = null
            , List<pshdxn> pshdxns = null)
        {
            // Forwards the pans fields, amount, OTP and the four row lists to YeuCauThanhToan in
            // its parameter order.
            try
            {
                return YeuCauThanhToan(taikhoanlv, pans.pan, pans.patientid, settlementAmount, pans.acctname, pans.acctno, pans.issuedate, pans.identifycardno, pans.phonenumber, OTP, thuchis, chidinhclss, chungtus, pshdxns);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Thẻ BIN xác thực (Mã 1400) <br/>
        /// Phương thức thực hiện đảo<br/>
        /// Cần mã giao dịch muốn đảo chiều
        /// </summary>
        public bool YeuCauDaoGiaoDich(string taikhoanlv,
            string pan, string mabn
            , long settlementAmount
            , string hotenbenhnhan = ""
            , string sotaikhoan = ""
            , string ngayphathanhthe = ""
            , string socmnd = ""
            , string sodienthoai = ""
            , string OTP = ""
            , string refundTranId = ""
            )
        {
            try
            {
                // taikhoanlv is not checked here, unlike the other operations. refundTranId must
                // name the transaction being reversed.
                if (pan.IsEmpty()) throw new Exception("Số thẻ [pan] không thể rỗng.");
                if (mabn.IsEmpty()) throw new Exception("Mã bệnh nhân [mabn] không thể rỗng.");
                if (settlementAmount <= 0) throw new Exception("Số tiền [settlementAmount] phải lớn hơn 0.");
                if (refundTranId.IsEmpty()) throw new Exception("Số giao dịch cần đổi [refundTranId] không thể rỗng.");

                hotenbenhnhan = hotenbenhnhan.toVString().RemoveSign4VietnameseString();
                // OTP and refundTranId are logged along with the card fields.
                InitializeStartFunction(new StackFrame().GetMethod(), taikhoanlv, pan, mabn
                    , hotenbenhnhan
                    , sotaikhoan
                    , ngayphathanhthe
                    , socmnd
                    , sodienthoai
                    , OTP
                    , refundTranId
                    );

                //Yêu cầu đổi giao dịch (Mã 1400)
                REQUEST rEQUEST = new REQUEST(v_ProcessingCode.YeuCauDaoGiaoDich)
                {
                    PAN = pan,
                    PATIENTID = mabn,
                    ACCTNAME = hotenbenhnhan,
                    ACCTNO = sotaikhoan,
                    ISSUEDATE = ngayphathanhthe,
                    IDENTIFYCARDNO = socmnd,
                    PHONENUMBER = sodienthoai,
                    SETTLEMENTAMOUNT = (decimal)settlementAmount,

                    REFUNDTRANID = refundTranId
                };
                rEQUEST.REQUESTTIME = CreateREQUESTTIME();
                if (OTP.IsNotEmpty())
                {
                }
                // Wrapped and sent with the 1400 message type, and the logged XML is the same
                // string that is sent.
                MESSAGEREQUEST messageRequest = ApisHos.createMESSAGE(rEQUEST, v_MTI.PaymentMessages_1400);

                activity.requestxml = messageRequest.SerializeToXml();

                RESPONSE result = ApisHos.sendRequest(activity.requestxml, v_MTI.PaymentMessages_1400);
                activity.result = result.ToJsonNewtonSerialize();

                if (result.RESPONSECODE != "00")
                {
                    WarnningResult(result, rEQUEST.PROCESSINGCODE.ToEnum<v_ProcessingCode>());
                    return false;
                }
                // The response is rewritten with the request's processing code, patient, pan and
                // amount, so that the exchange row saved below describes the reversal as
                // requested.
                result.PROCESSINGCODE = rEQUEST.PROCESSINGCODE;
                result.PATIENTID = rEQUEST.PATIENTID;
                result.PAN = rEQUEST.PAN;
                result.SETTLEMENTAMOUNT = rEQUEST.SETTLEMENTAMOUNT;

                #region UPDATE hisinfo
                // Looks for the original exchange by refundTranId, pan and patientid. If there is
                // none, the HIS clearing is skipped but the reversal is still saved.
                exchanges exchanges = new exchanges() { patientid = mabn, pan = pan, transactionid = refundTranId };
                DataTable dt = PgConn.GetDataTable(GenerateSelect.CreateSQLSelectAllFieldsByFields(exchanges, paraName_inWhere: new[] { "transactionid", "pan", "patientid" }));
                if (dt.IsRowCountGreater0())
                {
                    // Only the first matching row is used when several match.
                    exchanges = dt.ToListByNewtonJson<exchanges>().First();
                    if (exchanges.hisinfo.IsNotEmpty())
                    {
                        Dictionary<string, List<Dictionary<string, object>>> dicHisinfo = null;
                        string sSQLClearHisinfo = "";
                        try
                        {
                            // A hisinfo string that does not parse is printed to the console and
                            // leaves dicHisinfo null, so no HIS row is cleared.
                            dicHisinfo = exchanges.hisinfo.ToJsonNewtonDeSerializeForceNew<Dictionary<string, List<Dictionary<string, object>>>>();
                        }
                        catch (Exception ex)
                        {
                            Console.WriteLine(ex);
                        }
                        if (dicHisinfo.IsNotNullAndAny())
                        {
                            #region for each
                            List<pshdxn> pshdxns = null;
                            List<chidinhcls> chidinhclss = null;
                            List<thuchi> thuchis = null;
                            List<chungtu> chungtus = null;
                            // Each known table key is rebuilt into typed entities by
                            // round-tripping its stored row dictionaries through JSON. Keys other
                            // than the four table names are ignored.
                            foreach (var dicItem in dicHisinfo)
                            {
                                if (dicItem.Key == "pshdxn")
                                {
                                    //pshdxns
                                    pshdxns = dicItem.Value.ToJsonNewtonSerialize().ToJsonNewtonDeSerializeForceNew<List<pshdxn>>();
                                    if (pshdxns.IsNotNullAndAny())
                                    {
                                        for (int i = 0; i < pshdxns.Count; i++)
                                        {
                                            // The cleared value to write is an empty pay_payid.
                                            // The row-selecting columns are the stored keys minus
                                            // pay_payid, matched to the entity by list index. A
                                            // stored row {k: 7, pay_payid: "T1"} becomes an update
                                            // that sets pay_payid to empty where k = 7.
                                            pshdxns[i].pay_payid = "";
                                            pshdxns[i].pay_payidUpdateFields = dicItem.Value[i].Keys.ToList().Where(x => x != "pay_payid").ToList();
                                        }
                                    }
                                }
                                else if (dicItem.Key == "chidinhcls")
                                {
                                    //chidinhclss
                                    chidinhclss = dicItem.Value.ToJsonNewtonSerialize().ToJsonNewtonDeSerializeForceNew<List<chidinhcls>>();
                                    if (chidinhclss.IsNotNullAndAny())
                                    {
                                        for (int i = 0; i < chidinhclss.Count; i++)
                                        {
                                            chidinhclss[i].pay_payid = "";
                                            chidinhclss[i].pay_payidUpdateFields = dicItem.Value[i].Keys.ToList().Where(x => x != "pay_payid").ToList();
                                        }
                                    }
                                }
                                else if (dicItem.Key == "chungtu")
                                {
                                    //chungtus
                                    chungtus = dicItem.Value.ToJsonNewtonSerialize().ToJsonNewtonDeSerializeForceNew<List<chungtu>>();
                                    if (chungtus.IsNotNullAndAny())
                                    {
                                        for (int i = 0; i < chungtus.Count; i++)
                                        {
                                            chungtus[i].pay_payid = "";
                                            chungtus[i].pay_payidUpdateFields = dicItem.Value[i].Keys.ToList().Where(x => x != "pay_payid").ToList();
                                        }
                                    }
                                }
                                else if (dicItem.Key == "thuchi")
                                {
                                    //thuchis
                                    thuchis = dicItem.Value.ToJsonNewtonSerialize().ToJsonNewtonDeSerializeForceNew<List<thuchi>>();
                                    if (thuchis.IsNotNullAndAny())
                                    {
                                        for (int i = 0; i < thuchis.Count; i++)
                                        {
                                            thuchis[i].pay_payid = "";
                                            thuchis[i].pay_payidUpdateFields = dicItem.Value[i].Keys.ToList().Where(x => x != "pay_payid").ToList();
                                        }
                                    }
                                }
                            }
                            #endregion
                            #region Update for each
                            // Only pay_payid is written back. The thucthu_pay and dathu values set
                            // during payment are left unchanged by these updates.
                            thuchis.ForEachIfNotNull(thuchi =>
                            {
                                sSQLClearHisinfo += GenerateUpdate.CreateSQLUpdateOfFieldsByFields(thuchi, v_Compare.EqualTo, v_Datetime.ChuckhongngayphutCT, v_Coalesce.Nochange
                                    , O2.OfParaName(thuchi, x => new { pay_payid = x.pay_payid }), thuchi.pay_payidUpdateFields.ToArray()) + ";";
                            });
                            chungtus.ForEachIfNotNull(chungtu =>
                            {
                                sSQLClearHisinfo += GenerateUpdate.CreateSQLUpdateOfFieldsByFields(chungtu, v_Compare.EqualTo, v_Datetime.ChuckhongngayphutCT, v_Coalesce.Nochange
                                    , O2.OfParaName(chungtu, x => new { pay_payid = x.pay_payid }), chungtu.pay_payidUpdateFields.ToArray()) + ";";
                            });
                            chidinhclss.ForEachIfNotNull(chidinhcls =>
                            {
                                sSQLClearHisinfo += GenerateUpdate.CreateSQLUpdateOfFieldsByFields(chidinhcls, v_Compare.EqualTo, v_Datetime.ChuckhongngayphutCT, v_Coalesce.Nochange
                                    , O2.OfParaName(chidinhcls, x => new { pay_payid = x.pay_payid }), chidinhcls.pay_payidUpdateFields.ToArray()) + ";";
                            });
                            pshdxns.ForEachIfNotNull(pshdxn =>
                            {
                                sSQLClearHisinfo += GenerateUpdate.CreateSQLUpdateOfFieldsByFields(pshdxn, v_Compare.EqualTo, v_Datetime.ChuckhongngayphutCT, v_Coalesce.Nochange
                                    , O2.OfParaName(pshdxn, x => new { pay_payid = x.pay_payid }), pshdxn.pay_payidUpdateFields.ToArray()) + ";";
                            });
                            #endregion
                            // Runs as one batch on CmdPgSQL, before the reversal's own exchange
                            // row is saved.
                            if (sSQLClearHisinfo.IsNotEmpty())
                            {
                                CmdPgSQL.ExecuteSQL(sSQLClearHisinfo);
                            }
                        }
                    }
                }
                #endregion
                // The saved row takes the request's TRANSACTIONID and REQUESTTIME, and
                // refundtransactionid comes from refundTranId through the passed REQUEST.
                // GetExchangesByrefundtransactionid finds such rows by that column and
                // processingcode "1400".
                result.TRANSACTIONID = rEQUEST.TRANSACTIONID;
                result.REQUESTTIME = rEQUEST.REQUESTTIME;
                SaveExchanges(taikhoanlv, result, rEQUEST); 

                activity.transactionid = rEQUEST.TRANSACTIONID;
                return true;
            }
            catch (Exception ex)
            {
                if (activity.IsNotNull()) activity.exception = ex.ToString();
                throw ex;
            }
            finally { FinishFunction(); }
        }

        /// <summary>
        /// Thẻ BIN xác thực (Mã 1400) <br/>
        /// Phương thức thực hiện đảo<br/>
        /// Cần mã giao dịch muốn đảo chiều
        /// </summary>
        public bool YeuCauDaoGiaoDichByPans(string taikhoanlv, pans pans, long settlementAmount, string OTP = "", string refundTranId = "")
        {
            try
            {
                // Forwards pans fields, amount, OTP and refundTranId to YeuCauDaoGiaoDich.
                return YeuCauDaoGiaoDich(taikhoanlv, pans.pan, pans.patientid, settlementAmount, pans.acctname, pans.acctno, pans.issuedate, pans.identifycardno, pans.phonenumber, OTP, refundTranId);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #region SHB_METHOD

        /// <summary>
        /// Chỉ dùng nội bộ SHB
        /// </summary>
        private void SHB_WarnningResult(string nameFunc, string jsonSHB)
        {
            // The SHB_ counterpart of WarnningResult. It takes the operation name and the result
            // JSON, and missing errorCode or errorDesc keys show as empty text.
            StringBuilder sb = new StringBuilder();
            
            sb.Append("Thực hiện không thành công [" + nameFunc + "].");
            sb.Append(Environment.NewLine);
            sb.Append("[" + jsonSHB.JSON_GetStringValueOrEmpty("errorCode") + "]. " + jsonSHB.JSON_GetStringValueOrEmpty("errorDesc"));
            sb.Append(Environment.NewLine);
            if (OwnerForm.IsNotNull()) XMsgBox.Warn(sb.ToString(), OwnerForm);
            else XMsgBox.Warn(sb.ToString());
        }

        /// <summary>
        /// Returns the pans row for this pan and patientid only when it has a non-empty sbh_token,
        /// and null otherwise. A row written by MapTheVaKhongThanhToan without a token therefore
        /// counts as unlinked for every SHB_ method.
        /// </summary>
        public pans SHB_GetPanInfoByPan(string pan, string mabn)
        {
            try
            {
                pans pans = new pans() { pan = pan, patientid = mabn };
                DataTable dt = PgConn.GetDataTable(GenerateSelect.CreateSQLSelectAllFieldsByFields(pans, paraName_inWhere: new[] { "pan", "patientid" }));
                if (dt.IsRowCountGreater0())
                {
                    // The first matching row decides. If it has no token, null is returned even
                    // when another row for the same pair has one.
                    pans panResult = dt.ToListByNewtonJson<pans>().First();
                    if (panResult.sbh_token.IsNotEmpty()) return panResult;
                }
                return null;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Builds an exchanges row from explicit arguments instead of a RESPONSE. transactionid
        /// takes bankTranID, requesttime takes bankTranDate, and billid and bank_trx_id are empty.
        /// </summary>
        private void SHB_SaveExchanges(string taikhoanlv, pans pans, string hisinfo = "", string userId = "", short nhathuoc = 0, string processingcode = "", decimal settlementamount = 0, string bankTranID = "", string bankTranDate = "")
        {
            PgTables.exchanges exchanges = new PgTables.exchanges()
            {
                pan = pans.pan,
                patientid = pans.patientid,
                processingcode = processingcode,
                settlementamount = settlementamount,
                transactionid = bankTranID,
                taikhoan = taikhoanlv,
                ngay = PgConn.DATESYS,
                billid = "",
                hisinfo = hisinfo,
                UserId = userId,
                bank_trx_id = "",
                requesttime = bankTranDate,
                nhathuoc = (decimal)nhathuoc
            };

            // Assigned before the insert, as in SaveExchanges, so a failed insert leaves it
            // pointing at the unsaved row.
            CurrentSuccessexchanges = exchanges;

            string sSQLInsertExchanges = GenerateInsert.CreateSQLInsertAllFields(exchanges, v_Datetime.ChuckhongngayphutCT);
            PgConn.ExecuteSQL(sSQLInsertExchanges);
        }

        /// <summary>
        /// (SHB) <br/>
        /// không Mapping thẻ INTERNAL
        /// </summary>
        public bool SHB_requestMapping(
            pans pans
            , string ngaysinhbn = ""
            , string hotenbn = ""
            )
        {
            try
            {
                // These checks run before activity exists. On a fresh instance, an empty pan or
                // patientid leaves no log row.
                if (pans.pan.IsEmpty()) throw new Exception("Số thẻ [pan] không thể rỗng.");
                if (pans.patientid.IsEmpty()) throw new Exception("Mã bệnh nhân [mabn] không thể rỗng.");
                // Created here so that every later failure, including the already-linked check, is
                // written by FinishFunction.
                if (activity.IsNull()) activity = new PgTables.activity(true);
                
                // Refuses a pair that already has a token. A pans row without a token is allowed
                // and is replaced after a successful mapping.
                pans panOld = SHB_GetPanInfoByPan(pans.pan, pans.patientid);
                if (panOld.IsNotNull()) throw new Exception("Số thẻ và mã bệnh nhân đã được gán thành công.");
                // Only toVString is applied here, so acctname keeps its diacritics, unlike the
                // name handling in the non-SHB methods.
                pans.acctname = pans.acctname.toVString();

                // Fetched only when ngaysinhbn or hotenbn is missing, and then only the empty ones
                // are filled. hotenbn is holot and ten joined by a space, and ngaysinhbn is
                // formatted DD/MM/YYYY.
                if (ngaysinhbn.IsEmpty() || hotenbn.IsEmpty())
                {
                    DataRow dtDmdoituongbn = CmdPgSQL.getFirstRow("SELECT TO_CHAR(ngaysinh,'DD/MM/YYYY') AS ngaysinhbn, holot||' '||ten AS hotenbn FROM current.dmbenhnhan WHERE mabn=" + pans.patientid.toVString().toPgVAR());
                    if (dtDmdoituongbn.IsNotNull())
                    {
                        if (ngaysinhbn.IsEmpty()) ngaysinhbn = dtDmdoituongbn["ngaysinhbn"]?.ToString() ?? "";
                        if (hotenbn.IsEmpty()) hotenbn = dtDmdoituongbn["hotenbn"]?.ToString() ?? "";
                    }
                }
                
                // Only the pans object is logged, so activity.taikhoan is not set by
                // InitializeStartFunction for this call.
                InitializeStartFunction(new StackFrame().GetMethod(), pans);
                // Arguments are positional. The fifth and sixth are sent as empty strings, and
                // patientid, hotenbn and ngaysinhbn come last.
                requestMapping requestMapping = new requestMapping(
                    pans.pan,
                    pans.acctno,
                    pans.acctname,
                    pans.issuedate,
                    "",
                    "",
                    pans.phonenumber,
                    pans.identifycardno,
                    pans.patientid,
                    hotenbn,
                    ngaysinhbn
                    );
                activity.requestxml = requestMapping.ToJsonNewtonSerialize();
                requestMappingResult result = requestMapping.SendData();
                activity.result = result.ToJsonNewtonSerialize();

                // Any non-zero errorCode after toToInt32 counts as failure, and the raw result
                // JSON is passed to the warning.
                if (result.errorCode.toToInt32() != 0)
                {
                    SHB_WarnningResult("SHB_requestMapping", result.ToJsonNewtonSerialize());
                    return false;
                }

                pans.ngaymapthe = PgConn.DATESYS;
                // The token from the response is what the later SHB_ payment, inquiry, revert and
                // unlink calls send.
                pans.sbh_token = result.token;
                if (Login.IsNotNull()) pans.taikhoan = Login.taikhoanlv;

                // Delete then insert replaces any existing row for this pan and patientid,
                // including a token-less one, so the pair ends with a single row.
                PgConn.ExecuteSQL(GenerateDelete.CreateSQLDeleteByFields(pans, paraName_inWhere: new[] { "pan", "patientid" }));
                PgConn.ExecuteSQL(GenerateInsert.CreateSQLInsertAllFields(pans));

                // Runs after the pans write; an error here is logged and rethrown with the new
                // pans row already in place.
                SetDmbenhnhan(pans.pan, pans.patientid);

                activity.transactionid = result.bankTranID.ToString();
                return true;
            }
            catch (Exception ex)
            {
                if (activity.IsNotNull()) activity.exception = ex.ToString();
                throw ex;
            }
            finally { FinishFunction(); }
        }

        /// <summary>
        /// (SHB) <br/>
        /// YÊU CẦU THANH TOÁN CART_TOKEN
        /// </summary>
        public bool SHB_requestPayment(string taikhoanlv
            , string pan
            , string mabn
            , long transAmount

            , List<thuchi> thuchis = null
            , List<chidinhcls> chidinhclss = null
            , List<chungtu> chungtus = null
            , List<pshdxn> pshdxns = null
            )
        {
            // Charges through the stored token, then ties the HIS rows to bankTranID the same way
            // YeuCauThanhToan ties them to TRANSACTIONID. CurrentSuccessRESPONSE is cleared but
            // never set here, so it stays null even on success.
            try
            {
                CurrentSuccessRESPONSE = null;
                CurrentSuccessexchanges = null;

                if (pan.IsEmpty()) throw new Exception("Số thẻ [pan] không thể rỗng.");
                if (mabn.IsEmpty()) throw new Exception("Mã bệnh nhân [mabn] không thể rỗng.");
                // taikhoanlv is not checked; it is only logged and stored as exchanges.taikhoan.
                if (transAmount <= 0) throw new Exception("Số tiền [transAmount] phải lớn hơn 0.");

                // Requires a token-bearing pans row, which only SHB_requestMapping writes.
                pans pansOld = SHB_GetPanInfoByPan(pan, mabn);
                if (pansOld.IsNull()) throw new Exception("Số thẻ và mã bệnh nhân CHƯA được gán thành công.");

                InitializeStartFunction(new StackFrame().GetMethod(), taikhoanlv, pan, mabn
                    , thuchis
                    , chidinhclss
                    , chungtus
                    , pshdxns
                    );
                // The amount goes as long.ToString(), which has no separators: 500000 becomes
                // "500000".
                requestPayment requestPayment = new requestPayment(
                    pansOld.sbh_token,
                    transAmount.ToString()
                    );
                
                activity.requestxml = requestPayment.ToJsonNewtonSerialize();
                requestPaymentResult resultPay = requestPayment.SendData();
                activity.result = resultPay.ToJsonNewtonSerialize();

                if (resultPay.errorCode.toDecimal() != 0)
                {
                    // errorCode 51 is read as not enough balance, using avalBalance. With 500000
                    // requested and avalBalance 320000, 180000 is shown as the amount to add.
                    if (resultPay.errorCode.toDecimal() == 51)
                    {
                        decimal avalBalance = resultPay.avalBalance.toDecimalForce0();
                        decimal avalBalanceAdd = transAmount.toDecimal() - avalBalance;

                        XMsgBox.Warn(
                            "Số dư tài khoản [" + avalBalance.toStringChuan().ToHTMLBold() + "] không đủ để thanh toán số tiền [" + transAmount.toDecimal().toStringChuan().ToHTMLBold() + "].\n"
                            + "Số tiền cần nạp thêm vào tài khoản [" + avalBalanceAdd.toStringChuan().ToHTMLBold() + "].\n"
                            + "Vui lòng kiểm tra lại"
                            );
                    }
                    else
                    {
                        // Other failures show the logged result JSON through SHB_WarnningResult.
                        SHB_WarnningResult("SHB_requestPayment", activity.result);
                    }
                    return false;
                }

                //Xử lý file sql cập nhật thanh toán
                string sSQL = "";
                Dictionary<string, List<Dictionary<string, object>>> hisinfo = new Dictionary<string, List<Dictionary<string, object>>>();
                #region thuchis
                thuchis.ForEachIfNotNull(thuchi =>
                {
                    if (thuchi.pay_payidUpdateFields.IsNotNullAndAny())
                    {
                        // The HIS rows get bankTranID and the amount from resultPay.transAmount,
                        // not the requested amount.
                        thuchi.pay_payid = resultPay.bankTranID;
                        thuchi.thucthu_pay = resultPay.transAmount.toDecimalForce0();
                        sSQL += GenerateUpdate.CreateSQLUpdateOfFieldsByFields(thuchi, v_Compare.EqualTo, v_Datetime.ChuckhongngayphutCT, v_Coalesce.Nochange
                            , O2.OfParaName(thuchi, x => new { pay_payid = x.pay_payid, thucthu_pay = x.thucthu_pay }), thuchi.pay_payidUpdateFields.ToArray()) + ";";
                        AddHisinfo(hisinfo, thuchi, "thuchi", thuchi.pay_payidUpdateFields);
                    }
                });
                #endregion
                #region chidinhclss
                chidinhclss.ForEachIfNotNull(chidinhcls =>
                {
                    if (chidinhcls.pay_payidUpdateFields.IsNotNullAndAny())
                    {
                        chidinhcls.pay_payid = resultPay.bankTranID;
                        chidinhcls.dathu = decimal.One;
                        sSQL += GenerateUpdate.CreateSQLUpdateOfFieldsByFields(chidinhcls, v_Compare.EqualTo, v_Datetime.ChuckhongngayphutCT, v_Coalesce.Nochange
                            , O2.OfParaName(chidinhcls, x => new { pay_payid = x.pay_payid, dathu = x.dathu }), chidinhcls.pay_payidUpdateFields.ToArray()) + ";";
                        AddHisinfo(hisinfo, chidinhcls, "chidinhcls", chidinhcls.pay_payidUpdateFields);
                    }
                });
                #endregion
                #region chungtus
                chungtus.ForEachIfNotNull(chungtu =>
                {
                    int i = 1;
                    if (chungtu.pay_payidUpdateFields.IsNotNullAndAny())
                    {
                        chungtu.pay_payid = resultPay.bankTranID;
                        // As in YeuCauThanhToan, i is reset for each chungtu, so dathu is always
                        // 1.
                        chungtu.dathu = i;
                        sSQL += GenerateUpdate.CreateSQLUpdateOfFieldsByFields(chungtu, v_Compare.EqualTo, v_Datetime.ChuckhongngayphutCT, v_Coalesce.Nochange
                            , O2.OfParaName(chungtu, x => new { pay_payid = x.pay_payid, dathu = x.dathu }), chungtu.pay_payidUpdateFields.ToArray()) + ";";
                        AddHisinfo(hisinfo, chungtu, "chungtu", chungtu.pay_payidUpdateFields);
                    }
                });
                #endregion
                #region pshdxns
                pshdxns.ForEachIfNotNull(pshdxn =>
                {
                    if (pshdxn.pay_payidUpdateFields.IsNotNullAndAny())
                    {
                        pshdxn.pay_payid = resultPay.bankTranID;
                        sSQL += GenerateUpdate.CreateSQLUpdateOfFieldsByFields(pshdxn, v_Compare.EqualTo, v_Datetime.ChuckhongngayphutCT, v_Coalesce.Nochange
                            , O2.OfParaName(pshdxn, x => new { pay_payid = x.pay_payid }), pshdxn.pay_payidUpdateFields.ToArray()) + ";";
                        AddHisinfo(hisinfo, pshdxn, "pshdxn", pshdxn.pay_payidUpdateFields);
                    }
                });
                #endregion
                short nhathuoc = 0;
                // Same rule as YeuCauThanhToan: 1 only when pshdxns is the only non-empty list
                // apart from chungtus.
                if (thuchis.IsNullOrNotAny() && chidinhclss.IsNullOrNotAny() && pshdxns.IsNotNullAndAny()) nhathuoc = 1;
                // Saved with the XacNhanThanhToan code as an integer string, the same code
                // YeuCauThanhToan rows carry. GetExchangesReports for that code therefore returns
                // both kinds of payment.
                SHB_SaveExchanges(taikhoanlv, pansOld, hisinfo.ToJsonNewtonSerialize(), "", nhathuoc, ((int)v_ProcessingCode.XacNhanThanhToan).ToString(), resultPay.transAmount.toDecimalForce0(), resultPay.bankTranID, resultPay.bankTranDate);

                // The HIS updates run after the exchange row, in one batch on CmdPgSQL, as in
                // YeuCauThanhToan.
                if (sSQL.IsNotEmpty())
                {
                    CmdPgSQL.ExecuteSQL(sSQL);
                }
                activity.transactionid = resultPay.bankTranID;
                return true;
            }
            catch (Exception ex)
            {
                if (activity.IsNotNull()) activity.exception = ex.ToString();
                throw ex;
            }
            finally { FinishFunction(); }
        }

        /// <summary>
        /// (SHB) <br/>
        /// Lấy thông tin CART_TOKEN
        /// </summary>
        public getTokenInfoResult SHB_KiemTraThongTinByPans(pans pans)
        {
            // Needs a token-bearing pans row, then returns the token-info result as is. Nothing is
            // logged to activity and errorCode is not checked here.
            try
            {
                pans pansOld = SHB_GetPanInfoByPan(pans.pan, pans.patientid);
                if (pansOld.IsNull()) throw new Exception("Số thẻ và mã bệnh nhân CHƯA được gán thành công.");

                getTokenInfo getTokenInfo = new getTokenInfo(pansOld.sbh_token);
                
                return getTokenInfo.SendData();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        
        /// <summary>
        /// (SHB) <br/>
        /// ĐẢO GIAO DỊCH
        /// </summary>
        public bool SHB_doRevertTransaction(pans pans, string bankTranID, decimal transAmount)
        {
            // Reverts a payment through the stored token, clears pay_payid on the HIS rows
            // recorded in the original exchange's hisinfo, and saves a reversal exchange.
            try
            {
                pans panOld = SHB_GetPanInfoByPan(pans.pan, pans.patientid);
                if (panOld.IsNull()) throw new Exception("Số thẻ và mã bệnh nhân CHƯA được gán thành công.");
                // Only bankTranID is logged as an argument, so activity.taikhoan is not set by
                // InitializeStartFunction for this call.
                InitializeStartFunction(new StackFrame().GetMethod(), bankTranID);

                // The token comes from the stored pans row, and bankTranID names the payment to
                // revert.
                doRevertTransaction doRevertTransaction = new doRevertTransaction(
                    panOld.sbh_token,
                    bankTranID
                    );
                activity.requestxml = doRevertTransaction.ToJsonNewtonSerialize();
                doRevertTransactionResult result = doRevertTransaction.SendData();
                activity.result = result.ToJsonNewtonSerialize();

                // Any non-zero errorCode aborts with a warning before any table is touched.
                if (result.errorCode.toDecimal() != 0)
                {
                    SHB_WarnningResult("SHB_doRevertTransaction", activity.result);
                    return false;
                }
                
                #region UPDATE hisinfo
                // The original exchange is looked up with the bankTranID from the revert response,
                // together with the caller's pan and patientid.
                exchanges exchanges = new exchanges() { patientid = pans.patientid, pan = pans.pan, transactionid = result.bankTranID };
                DataTable dt = PgConn.GetDataTable(GenerateSelect.CreateSQLSelectAllFieldsByFields(exchanges, paraName_inWhere: new[] { "transactionid", "pan", "patientid" }));
                if (dt.IsRowCountGreater0())
                {
                    exchanges = dt.ToListByNewtonJson<exchanges>().First();
                    if (exchanges.hisinfo.IsNotEmpty())
                    {
                        Dictionary<string, List<Dictionary<string, object>>> dicHisinfo = null;
                        string sSQLClearHisinfo = "";
                        try
                        {
                            // As in YeuCauDaoGiaoDich, unparsable hisinfo is printed to the
                            // console and no HIS row is cleared.
                            dicHisinfo = exchanges.hisinfo.ToJsonNewtonDeSerializeForceNew<Dictionary<string, List<Dictionary<string, object>>>>();
                        }
                        catch (Exception ex)
                        {
                            Console.WriteLine(ex);
                        }
                        if (dicHisinfo.IsNotNullAndAny())
                        {
                            #region for each
                            List<pshdxn> pshdxns = null;
                            List<chidinhcls> chidinhclss = null;
                            List<thuchi> thuchis = null;
                            List<chungtu> chungtus = null;
                            foreach (var dicItem in dicHisinfo)
                            {
                                if (dicItem.Key == "pshdxn")
                                {
                                    //pshdxns
                                    pshdxns = dicItem.Value.ToJsonNewtonSerialize().ToJsonNewtonDeSerializeForceNew<List<pshdxn>>();
                                    if (pshdxns.IsNotNullAndAny())
                                    {
                                        for (int i = 0; i < pshdxns.Count; i++)
                                        {
                                            pshdxns[i].pay_payid = "";
                                            // The stored keys other than pay_payid become the
                                            // row-selecting columns, paired by index with the
                                            // deserialized entity, and pay_payid is set to empty.
                                            pshdxns[i].pay_payidUpdateFields = dicItem.Value[i].Keys.ToList().Where(x => x != "pay_payid").ToList();
                                        }
                                    }
                                }
                                else if (dicItem.Key == "chidinhcls")
                                {
                                    //chidinhclss
                                    chidinhclss = dicItem.Value.ToJsonNewtonSerialize().ToJsonNewtonDeSerializeForceNew<List<chidinhcls>>();
                                    if (chidinhclss.IsNotNullAndAny())
                                    {
                                        for (int i = 0; i < chidinhclss.Count; i++)
                                        {
                                            chidinhclss[i].pay_payid = "";
                                            chidinhclss[i].pay_payidUpdateFields = dicItem.Value[i].Keys.ToList().Where(x => x != "pay_payid").ToList();
                                        }
                                    }
                                }
                                else if (dicItem.Key == "chungtu")
                                {
                                    //chungtus
                                    chungtus = dicItem.Value.ToJsonNewtonSerialize().ToJsonNewtonDeSerializeForceNew<List<chungtu>>();
                                    if (chungtus.IsNotNullAndAny())
                                    {
                                        for (int i = 0; i < chungtus.Count; i++)
                                        {
                                            chungtus[i].pay_payid = "";
                                            chungtus[i].pay_payidUpdateFields = dicItem.Value[i].Keys.ToList().Where(x => x != "pay_payid").ToList();
                                        }
                                    }
                                }
                                else if (dicItem.Key == "thuchi")
                                {
                                    //thuchis
                                    thuchis = dicItem.Value.ToJsonNewtonSerialize().ToJsonNewtonDeSerializeForceNew<List<thuchi>>();
                                    if (thuchis.IsNotNullAndAny())
                                    {
                                        for (int i = 0; i < thuchis.Count; i++)
                                        {
                                            thuchis[i].pay_payid = "";
                                            thuchis[i].pay_payidUpdateFields = dicItem.Value[i].Keys.ToList().Where(x => x != "pay_payid").ToList();
                                        }
                                    }
                                }
                            }
                            #endregion
                            #region Update for each
                            // Only pay_payid is written back. Amounts and dathu set by the payment
                            // are not changed.
                            thuchis.ForEachIfNotNull(thuchi =>
                            {
                                sSQLClearHisinfo += GenerateUpdate.CreateSQLUpdateOfFieldsByFields(thuchi, v_Compare.EqualTo, v_Datetime.ChuckhongngayphutCT, v_Coalesce.Nochange
                                    , O2.OfParaName(thuchi, x => new { pay_payid = x.pay_payid }), thuchi.pay_payidUpdateFields.ToArray()) + ";";
                            });
                            chungtus.ForEachIfNotNull(chungtu =>
                            {
                                sSQLClearHisinfo += GenerateUpdate.CreateSQLUpdateOfFieldsByFields(chungtu, v_Compare.EqualTo, v_Datetime.ChuckhongngayphutCT, v_Coalesce.Nochange
                                    , O2.OfParaName(chungtu, x => new { pay_payid = x.pay_payid }), chungtu.pay_payidUpdateFields.ToArray()) + ";";
                            });
                            chidinhclss.ForEachIfNotNull(chidinhcls =>
                            {
                                sSQLClearHisinfo += GenerateUpdate.CreateSQLUpdateOfFieldsByFields(chidinhcls, v_Compare.EqualTo, v_Datetime.ChuckhongngayphutCT, v_Coalesce.Nochange
                                    , O2.OfParaName(chidinhcls, x => new { pay_payid = x.pay_payid }), chidinhcls.pay_payidUpdateFields.ToArray()) + ";";
                            });
                            pshdxns.ForEachIfNotNull(pshdxn =>
                            {
                                sSQLClearHisinfo += GenerateUpdate.CreateSQLUpdateOfFieldsByFields(pshdxn, v_Compare.EqualTo, v_Datetime.ChuckhongngayphutCT, v_Coalesce.Nochange
                                    , O2.OfParaName(pshdxn, x => new { pay_payid = x.pay_payid }), pshdxn.pay_payidUpdateFields.ToArray()) + ";";
                            });
                            #endregion
                            if (sSQLClearHisinfo.IsNotEmpty())
                            {
                                CmdPgSQL.ExecuteSQL(sSQLClearHisinfo);
                            }
                        }
                    }
                }
                #endregion
                // Saved with empty taikhoan and hisinfo, the YeuCauDaoGiaoDich code, the caller's
                // transAmount and the response's bankTranID. requesttime is left empty because no
                // bankTranDate is passed.
                SHB_SaveExchanges("", pans, "", "", 0, ((long)v_ProcessingCode.YeuCauDaoGiaoDich).ToString(), transAmount, result.bankTranID);

                activity.transactionid = result.bankTranID;
                return true;
            }
            catch (Exception ex)
            {
                if (activity.IsNotNull()) activity.exception = ex.ToString();
                throw ex;
            }
            finally { FinishFunction(); }
        }
        
        /// <summary>
        /// (SHB) <br/>
        ///  UNMAPPING <br/>
        /// </summary>
        public bool SHB_doUnLinkToken(string taikhoanlv, string pan, string mabn)
        {
            try
            {
                // The arguments are checked before any lookup, and a pair without a token is
                // rejected next.
                if (pan.IsEmpty()) throw new Exception("Số thẻ [pan] không thể rỗng.");
                if (mabn.IsEmpty()) throw new Exception("Mã bệnh nhân [mabn] không thể rỗng.");
                if (taikhoanlv.IsEmpty()) throw new Exception("Tài khoản làm việc [taikhoanlv] không thể rỗng.");

                pans pansOld = SHB_GetPanInfoByPan(pan, mabn);
                if (pansOld.IsNull()) throw new Exception("Số thẻ và mã bệnh nhân CHƯA được gán thành công.");
                InitializeStartFunction(new StackFrame().GetMethod(), taikhoanlv, pan, mabn
                    );
                doUnLinkToken doUnLinkToken = new doUnLinkToken(
                    pansOld.sbh_token
                   );

                activity.requestxml = doUnLinkToken.ToJsonNewtonSerialize();
                // Sends only the stored token; pan and mabn are used locally, for the delete and
                // the dmbenhnhan update.
                doUnLinkTokenResult result = doUnLinkToken.SendData();
                activity.result = result.ToJsonNewtonSerialize();

                // errorCode is parsed with toInt64 here, and any non-zero value fails with a
                // warning.
                if (result.errorCode.toInt64() != 0)
                {
                    SHB_WarnningResult("SHB_doUnLinkToken", activity.result);
                    return false;
                }

                // A probe for the delete. Only pan and patientid filter the rows, so every row for
                // the pair is removed.
                pans pans = new pans(pan, mabn, "", "", "", "", "");
                PgConn.ExecuteSQL(GenerateDelete.CreateSQLDeleteByFields(pans, paraName_inWhere: new[] { "pan", "patientid" }));

                // Clears pay_pan for this mabn. activity.transactionid is not set on this path.
                SetDmbenhnhan("", mabn);
                return true;
            }
            catch (Exception ex)
            {
                if (activity.IsNotNull()) activity.exception = ex.ToString();
                throw ex;
            }
            finally { FinishFunction(); }
        }

        #endregion

        /// <summary>
        /// dbo GetPanInfoByMabn
        /// </summary>
        public pans GetPanInfoByMabn(string mabn)
        {
            // Returns the first pans row for mabn. When none exists it returns the probe object,
            // which has only patientid set, so the result is never null.
            try
            {
                pans pans = new pans(){ patientid = mabn };
                DataTable dt = PgConn.GetDataTable(GenerateSelect.CreateSQLSelectAllFieldsByFields(pans, paraName_inWhere: new[] { "patientid" }));
                if (dt.IsRowCountGreater0())
                {
                    return dt.ToListByNewtonJson<pans>().First();
                }
                // Callers can tell "not found" by the empty pan on the returned probe.
                return pans;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// dbo GetPanInfoByPan
        /// </summary>
        public pans GetPanInfoByPan(string pan)
        {
            // Same lookup as GetPanInfoByMabn, keyed on pan. A miss returns a probe holding only
            // the pan.
            try
            {
                pans pans = new pans() { pan = pan };
                DataTable dt = PgConn.GetDataTable(GenerateSelect.CreateSQLSelectAllFieldsByFields(pans, paraName_inWhere: new[] { "pan" }));
                if (dt.IsRowCountGreater0())
                {
                    return dt.ToListByNewtonJson<pans>().First();
                }
                return pans;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        
        /// <summary>
        /// dbo GetExchanges
        /// </summary>
        public List<exchanges> GetExchanges(string mabn, string pan)
        {
            // All exchanges for the pair, newest first by ngay. It returns an empty list, not
            // null, when none exist.
            try
            {
                List<exchanges> exchangess = new List<exchanges>();
                exchanges exchanges = new exchanges() { patientid = mabn, pan = pan };
                DataTable dt = PgConn.GetDataTable(GenerateSelect.CreateSQLSelectAllFieldsByFields(exchanges, paraName_inWhere: new[] { "patientid", "pan" }));
                if (dt.IsRowCountGreater0())
                {
                    exchangess = dt.ToListByNewtonJson<exchanges>();
                    exchangess = exchangess.OrderByDescending(x => x.ngay).ToList();
                }
                return exchangess;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// dbo GetUserIdByTaikhoanlv
        /// </summary>
        public User GetUserIdByTaikhoanlv(string taikhoanlv)
        {
            // Passes the call straight to ApisHos.
            return ApisHos.GetUserIdByTaikhoanlv(taikhoanlv);
        }

        /// <summary>
        /// Uses reflection to map each public property named in arrPros to its current value. Names
        /// with no matching public property are dropped, and a name listed twice still yields one
        /// entry. For ["k", "pay_payid", "pay_payid"] the result has two keys.
        /// </summary>
        Dictionary<string, object> ToDictionary(object myObj, string[] arrPros)
        {
            return myObj.GetType()
                .GetProperties()
                .Where(x => arrPros.Contains(x.Name))
                .ToDictionary (propInfo => propInfo.Name,
                            propInfo => propInfo.GetValue(myObj, null));
        }

        /// <summary>
        /// Appends one row snapshot under the table key, creating that key's list on first use. The
        /// snapshot holds the named identifying properties plus pay_payid, which is the shape the
        /// reversal methods read back.
        /// </summary>
        private void AddHisinfo(Dictionary<string, List<Dictionary<string, object>>> hisinfo, object objTable, string key, List<string> arrPros)
        {
            if (hisinfo.IsNull()) hisinfo = new Dictionary<string, List<Dictionary<string, object>>>();
            if (!hisinfo.ContainsKey(key))
            {
                hisinfo.Add(key, new List<Dictionary<string, object>>());
            }
            // The caller's own list is extended, so the entity's pay_payidUpdateFields contains
            // "pay_payid" after this call.
            arrPros.Add("pay_payid");
            hisinfo[key].Add(ToDictionary(objTable, arrPros.ToArray()));
        }

        /// <summary>
        /// DanhSachGiaoDichNapTienTheoNgay
        /// </summary>
        public List<exchanges> GetExchangesByDate(DateTime dateTime)
        {
            // Exchanges whose ngay matches the given value under the generator's default
            // comparison, newest first. An empty list is returned when there are none.
            try
            {
                List<exchanges> exchangess = new List<exchanges>();
                exchanges exchanges = new exchanges() { ngay = dateTime };
                DataTable dt = PgConn.GetDataTable(GenerateSelect.CreateSQLSelectAllFieldsByFields(exchanges, paraName_inWhere: new[] { "ngay" }));
                if (dt.IsRowCountGreater0())
                {
                    exchangess = dt.ToListByNewtonJson<exchanges>();
                    exchangess = exchangess.OrderByDescending(x => x.ngay).ToList();
                }
                return exchangess;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// taotep_doichieu
        /// </summary>
        public StringBuilder CreateStringBuilderDoisoatByExchanges(List<exchanges> exchanges)
        {
            // Builds the reconciliation text: a fixed header, one signed row per exchange from
            // DoiSoat, then a footer with the row count and a user name. The rows and the footer
            // are both built with the configured PrivateKeyWhenSendData.
            StringBuilder sbBuilder = new StringBuilder();
            // The column order of this header must match what DoiSoat.GetContentRow emits.
            sbBuilder.AppendLine("RecordType,RcReconcile,CardNumber,CurrencyCode,Amount,Tran_date,BankTranSeq,Tran_id,Refund_Id,MerchentId,Checksum");
            Option optionHis = this.ApisHos.Option;
            
            if (exchanges.IsNotNullAndAny())
            {
                exchanges.ForEach(exchange =>
                {
                    // A null or empty requesttime is filled from the activity log, when exactly
                    // one matching successful response can be found there.
                    if ((exchange.requesttime ?? "") == "")
                    {
                        RESPONSE rESPONSE = GetRESPONSEByTransactionidFromActivity(exchange.transactionid);
                        if (rESPONSE.IsNotNull())
                        {
                            exchange.requesttime = rESPONSE.REQUESTTIME;
                        }
                    }
                    // Each row also gets HOSPITALID from the gateway options.
                    DoiSoat doiSoat = new DoiSoat(exchange, optionHis.HOSPITALID);
                    sbBuilder.AppendLine(doiSoat.GetContentRow(optionHis.OptionUseLeasedline.PrivateKeyWhenSendData, optionHis.HOSPITALID));
                });
            }

            string username = "";
            try
            {
                // When Login is null or the mapping throws, the catch falls back to the first
                // configured UserIds entry. An empty mapping result without an exception stays
                // empty.
                username = ApisHos.mapUserId(Login.taikhoanlv);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                username = optionHis.UserIds.First().UserId;
            }

            DoiSoatRowFooter doiSoatRowFooter = new DoiSoatRowFooter()
            {
                Total_Row_Export = exchanges.Count,
                User_Name = username
            };
            
            sbBuilder.AppendLine(doiSoatRowFooter.GetContentRow(optionHis.OptionUseLeasedline.PrivateKeyWhenSendData));
            
            return sbBuilder;
        }

        /// <summary>
        /// taotep_doichieu
        /// </summary>
        public StringBuilder CreateStringBuilderDoisoat(DateTime dateTimeExport)
        {
            // Loads the day's exchanges through GetExchangesByDate and formats them.
            List<exchanges> exchanges = GetExchangesByDate(dateTimeExport);
            return CreateStringBuilderDoisoatByExchanges(exchanges);
        }

        /// <summary>
        /// NVU_baocao2_KQGiaoDich
        /// </summary>
        public List<exchanges> GetExchangesReports(DateTime tuNgay, DateTime denNgay, v_ProcessingCode v_ProcessingCode)
        {
            // Exchanges for one processing code with ngay between tuNgay and denNgay, both ends
            // inclusive, oldest first. Errors are wrapped by Roo.Exe.Utils.LogException with the
            // arguments and thrown.
            try
            {
                List<exchanges> exchangess = new List<exchanges>();

                string sSQL = "";
                sSQL += " SELECT * FROM pay.exchanges ";
                // The enum's integer value is compared as text, so YeuCauThanhToan and
                // SHB_requestPayment rows, which both store the XacNhanThanhToan code, come back
                // together.
                sSQL += " WHERE processingcode=" + ((int)v_ProcessingCode).toVString().toPgVAR() + " ";
                sSQL += "    AND " + GenerateCommon.CreateSQLCompareOnFieldTimeStamp(tuNgay, "ngay", v_Compare.GreaterThanOrEqualTo);
                sSQL += "    AND " + GenerateCommon.CreateSQLCompareOnFieldTimeStamp(denNgay, "ngay", v_Compare.LessThanOrEqualTo) + " ";

                DataTable dt = PgConn.GetDataTable(sSQL);
                if (dt.IsRowCountGreater0())
                {
                    exchangess = dt.ToListByNewtonJson<exchanges>();
                    exchangess = exchangess.OrderBy(x => x.ngay).ToList();
                }
                return exchangess;
            }
            catch (Exception ex)
            {
                throw Roo.Exe.Utils.LogException(ex, "", new StackFrame().GetMethod(), tuNgay, denNgay, v_ProcessingCode);
            }
        }

        /// <summary>
        /// NVU_baocao_KQGiaoDich
        /// </summary>
        public List<exchanges> GetExchangesByPan(string pan, string mabn, DateTime tuNgay, DateTime denNgay)
        {
            // Exchanges for one pan and patientid pair with ngay in the inclusive range. Unlike
            // the other list queries, no ordering is applied.
            try
            {
                List<exchanges> exchangess = new List<exchanges>();

                string sSQL = "";
                sSQL += " SELECT * FROM pay.exchanges ";
                sSQL += " WHERE  pan=" + pan.toPgVAR() + " ";
                sSQL += "    AND patientid=" + mabn.toPgVAR();
                sSQL += "    AND " + GenerateCommon.CreateSQLCompareOnFieldTimeStamp(tuNgay, "ngay", v_Compare.GreaterThanOrEqualTo);
                sSQL += "    AND " + GenerateCommon.CreateSQLCompareOnFieldTimeStamp(denNgay, "ngay", v_Compare.LessThanOrEqualTo);

                DataTable dt = PgConn.GetDataTable(sSQL);
                if (dt.IsRowCountGreater0())
                {
                    exchangess = dt.ToListByNewtonJson<exchanges>();
                }
                return exchangess;
            }
            catch (Exception ex)
            {
                throw Roo.Exe.Utils.LogException(ex, "", new StackFrame().GetMethod(), tuNgay, denNgay);
            }
        }

        /// <summary>
        /// GetExchangesBytransactionid
        /// </summary>
        public exchanges GetExchangesBytransactionid(string transactionid)
        {
            // Returns the first exchange with this transactionid, or null when there is none.
            try
            {
                List<exchanges> exchangess = new List<exchanges>();
                exchanges exchanges = new exchanges() { transactionid = transactionid };
                DataTable dt = PgConn.GetDataTable(GenerateSelect.CreateSQLSelectAllFieldsByFields(exchanges, paraName_inWhere: new[] { "transactionid" }));
                if (dt.IsRowCountGreater0())
                {
                    exchangess = dt.ToListByNewtonJson<exchanges>();
                    return exchangess.First();
                }
                return null;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// GetExchangesByrefundtransactionid
        /// </summary>
        public exchanges GetExchangesByrefundtransactionid(string refundtransactionid)
        {
            // Returns the first reversal row, processingcode "1400", whose refundtransactionid
            // matches, or null.
            try
            {
                List<exchanges> exchangess = new List<exchanges>();
                exchanges exchanges = new exchanges() { refundtransactionid = refundtransactionid, processingcode = "1400" };
                DataTable dt = PgConn.GetDataTable(GenerateSelect.CreateSQLSelectAllFieldsByFields(exchanges, paraName_inWhere: new[] { "refundtransactionid", "processingcode" }));
                if (dt.IsRowCountGreater0())
                {
                    exchangess = dt.ToListByNewtonJson<exchanges>();
                    return exchangess.First();
                }
                return null;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Lấy result trong bảng activity với result "RESPONSECODE=00 và TRANSACTIONID bàng 
        /// </summary>
        public RESPONSE GetRESPONSEByTransactionidFromActivity(string transactionid)
        {
            // Recovers a successful RESPONSE for a transaction id from the activity log. A strict
            // query is tried first and a looser one second, and a query counts only when it
            // matches exactly one row. The row's result JSON must parse to a RESPONSE with code
            // "00".
            try
            {
                List<string> queries = new List<string>();
                // Strict form: the transactionid column, the result text, an exact TRANSACTIONID
                // element in the request XML, and no recorded exception must all match.
                queries.Add("SELECT * FROM pay.activity " 
                    + " WHERE transactionid=" + transactionid.toVString().toPgVAR()
                    + " AND result LIKE " + ("%" + transactionid + "%").toPgVAR()
                    + " AND requestxml LIKE " + ("%<TRANSACTIONID>" + transactionid + "</TRANSACTIONID>%").toPgVAR()
                    + " AND COALESCE(exception,'')=''");
                // Looser fallback: any error-free activity whose result text contains the id.
                queries.Add("SELECT * FROM pay.activity "
                    + " WHERE result LIKE " + ("%" + transactionid + "%").toPgVAR()
                    + " AND COALESCE(exception,'')=''");

                for (int i = 0; i < queries.Count; i++)
                {
                    DataTable dtResult = PgConn.GetDataTable(queries[i]);
                    // Ambiguity gives nothing. If the strict query finds two rows and the loose
                    // one finds three, the method returns null.
                    if (dtResult.IsRowCountGreater0() && dtResult.Rows.Count == 1)
                    {
                        string sMess = dtResult.Rows[0]["result"]?.ToString()??"";
                        // The result column is the Newtonsoft JSON of a RESPONSE, as written by
                        // the non-SHB operations, so it can be parsed back here.
                        RESPONSE rESPONSE = sMess.ToJsonNewtonDeSerializeForceNew<RESPONSE>();
                        if (rESPONSE.IsNotNull() && rESPONSE.RESPONSECODE == "00")
                        {
                            return rESPONSE;
                        }
                    }
                }
                return null;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #region bao in

        /// <summary>
        /// Bảng biểu chỉ để hiển thị
        /// </summary>
        public void SetPrintInfoTo(Printers.Giaodich giaodich)
        {
            // Fills the print model from HIS tables: address and name from dmbenhnhan by
            // Mabenhnhan, the staff name from dmnhanvien by Taikhoan, and the print time from
            // CmdPgSQL.DATESYS. With no dmbenhnhan row, the address and name keep their old
            // values.
            DataRow dtDmbenhnhan = CmdPgSQL.getFirstRow("SELECT holot,ten,diachi FROM current.dmbenhnhan WHERE mabn=" + giaodich.Mabenhnhan.toVString().toPgVAR());
            if (dtDmbenhnhan.IsNotNull())
            {
                giaodich.Diachibenhnhan = dtDmbenhnhan["diachi"]?.ToString() ?? "";
                // String concatenation treats a null part as empty, so a missing ten yields holot
                // followed by a space.
                giaodich.Hotenbenhnhan = (dtDmbenhnhan["holot"]?.ToString() + " " + dtDmbenhnhan["ten"]?.ToString());
            }
            giaodich.NhanvienGiaodich = CmdPgSQL.GetString("SELECT holot||' '||ten FROM current.dmnhanvien WHERE taikhoan=" + giaodich.Taikhoan.toVString().toPgVAR());
            giaodich.Ngaygioin = CmdPgSQL.DATESYS;
        }

        #endregion

        /// <summary>
        /// DANH_SACH_VISA_THAM_GIA_THANH_TOAN
        /// </summary>
        public bool IsPanInSourcePan(string pan)
        {
            try
            {
                // True when pay.pansource has a row with this pan, judged by GetString returning
                // non-empty text.
                return PgConn.GetString("SELECT pan FROM pay.pansource WHERE pan=" + pan.toPgVAR()).IsNotEmpty();                
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// word_PosThea_RemoteServices
        /// </summary>
        public Dictionary<string, decimal> GetThuchiIsNhathuoc(DateTime tuNgay, DateTime denNgay)
        {
            // Totals for paid thuchi rows flagged nhathuoc, keyed by pay_payid. Deleted rows, rows
            // without a pay_payid and rows with no positive thucthu_pay are excluded, and the date
            // range on ngayct is inclusive.
            try
            {
                List<thuchi> thuchis = new List<thuchi>();

                string sSQL = "";
                sSQL += " SELECT pay_payid,thucthu_pay FROM current.thuchi AS tc ";
                sSQL += " WHERE  COALESCE(tc.xoa,0)=0 AND COALESCE(tc.nhathuoc,0)=1 AND COALESCE(tc.pay_payid,'') <> '' AND COALESCE(tc.thucthu_pay,0)>0 ";
                sSQL += "    AND " + GenerateCommon.CreateSQLCompareOnFieldTimeStamp(tuNgay, "tc.ngayct", v_Compare.GreaterThanOrEqualTo);
                sSQL += "    AND " + GenerateCommon.CreateSQLCompareOnFieldTimeStamp(denNgay, "tc.ngayct", v_Compare.LessThanOrEqualTo);

                DataTable dt = CmdPgSQL.GetDataTable(sSQL);
                if (dt.IsRowCountGreater0())
                {
                    thuchis = dt.ToListByNewtonJson<thuchi>();
                    // One entry per pay_payid, taking the first row's amount, not a sum. Rows T1
                    // at 100000 and T1 at 50000 give a single T1 entry whose amount depends on the
                    // row order the query returns.
                    return thuchis.GroupBy(x => x.pay_payid).ToDictionary(
                        grp => grp.Key,
                        grp => grp.First().thucthu_pay.toDecimalForce0());
                }
                return new Dictionary<string, decimal>();
            }
            catch (Exception ex)
            {
                throw Roo.Exe.Utils.LogException(ex, "", new StackFrame().GetMethod(), tuNgay, denNgay);
            }
        }

        /// <summary>
        /// NVU_ListViSaByPans
        /// </summary>
        public List<pans> GetPans()
        {
            try
            {
                // Loads every pans row through findEntity.FindListBy. An empty list is returned
                // instead of null when nothing is found.
                List<pans> pans = findEntity.FindListBy<pans>(PgConn, v_Compare.EqualTo, v_Datetime.ChuyentatCatphay);
                if (pans.IsNotNullAndAny()) return pans;
                return new List<pans>();
            }
            catch (Exception ex)
            {
                throw Roo.Exe.Utils.LogException(ex, "", new StackFrame().GetMethod());
            }
        }
        #endregion
    }
}
