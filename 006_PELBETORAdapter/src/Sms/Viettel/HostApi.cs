/*
 * Sends one SMS either through a bulk web-service client or, for VNPT, as a JSON POST, and records
 * each attempt in an activity log. A constructor taking an ip points the CcApi client at that
 * host's bulkapi endpoint. The public SendSms and SendSmsVNPT unpack an OpViettel into the private
 * SendSms, which picks the transport and returns a result. That private method also fills the
 * instance's activity record, which is kept between calls. Once a send finishes or throws, a copy
 * of that record is inserted and then updated on background workers.
 */
using PELBETOR.Common;
using PELBETOR.WebServices.Roo.Sms.Viettel;
using System.Linq;
using System.Diagnostics;
using PELBETOR.ClsPostgres;
using System;
using System.Windows.Forms;
using System.Web.Services;
using PELBETOR.Common.Gas;
using PELBETOR.Adapter.Common;
using PELBETOR.Adapter.Sms.Vnpt;
using PELBETOR.Entity.Smscenter;
using PELBETOR.Entity.Smscenter.RooDb;
using Roo.Exe;
using PELBETOR.SQLPg;

namespace PELBETOR.Adapter.Sms.Viettel
{
    public class HostApi
    {
        /// <summary>
        /// Created on the first send and kept on the instance, so later sends on the same HostApi
        /// overwrite and reuse one record.
        /// </summary>
        private activity activity { get; set; }
        public bool IsVNPT { get; set; }  = false;
        public HostApi(string ip)
        {
            Ip = ip;
            Port = 8998;
            CreateCcApi();
        }
        public HostApi(string ip, int port)
        {
            Ip = ip;
            Port = port;
            CreateCcApi();
        }
        /// <summary>
        /// Sets IsVNPT to true whatever is passed, and leaves Ip, Port (apart from its default) and
        /// CcApi unset.
        /// </summary>
        public HostApi(bool vnpt)
        {
            IsVNPT = true;
        }

        /// <summary>
        /// Ip máy chủ
        /// </summary>
        public string Ip { get; set; }

        /// <summary>
        /// Port truy cập host api
        /// </summary>
        public int Port { get; set; } = 8998;

        /// <summary>
        /// Xử lý CCApi
        /// </summary>
        public CcApi CcApi { get; set; }

        /// <summary>
        /// Kiểm tra connect
        /// </summary>
        /// <param name="maxSecondsWaits"> Kiểm tra trong vòng bao nhiêu giây</param>
        /// <returns></returns>
        public bool IsOnline(double maxSecondsWaits)
        {
            return ClsExtensionMethodsv2.CheckConnectHost(Ip, Port, maxSecondsWaits);
        }
        public bool IsOnline()
        {
            // Same connectivity check, with a fixed wait of 1 second.
            return ClsExtensionMethodsv2.CheckConnectHost(Ip, Port, 1);
        }
        #region Create
        private string CreateUrl()
        {
            return $"http://{Ip}:{Port}/bulkapi";
        }
        private void CreateCcApi()
        {
            CcApi = new CcApi();
            CcApi.Url = CreateUrl();
            // Set here once. Changing Ip or Port later does not move CcApi to a new URL.
            CcApi.Timeout = 6000;
        }
        private string ValidatePhoneNumber(string phone)
        {
            try
            {
                var phoneV = phone.toVString();
                // Puts the country prefix in front of any number that lacks it. For example,
                // "0912345678" becomes "840912345678".
                if (!phoneV.startsWith("84")) phoneV = "84" + phoneV;

                if (phoneV.startsWith("84"))
                {
                    var newPhone = phoneV.ToCharArray().ToList();
                    // Drops a leading zero that sits just after the prefix, so "840912345678"
                    // becomes "84912345678". If the input is empty it becomes "84", index 2 is out
                    // of range, and the catch returns the input unchanged.
                    if (newPhone[2] == '0')
                    {
                        newPhone.RemoveAt(2);
                    }
                    return new string(newPhone.ToArray());
                }
                else
                {
                    return phone;
                }
            }
            catch (Exception ex)
            {
                // log the exception
                Exception logException = Roo.Exe.Utils.LogException(ex, "", new StackFrame().GetMethod(), phone);
                return phone;
            }
        }

        /// <summary>
        /// Gửi tin nhắn cho Vinaphone
        /// </summary>
        /// <param name="pgConn"></param>
        /// <param name="user"></param>
        /// <param name="pass"></param>
        /// <param name="cpCode"></param>
        /// <param name="phone"></param>
        /// <param name="serviceID"></param>
        /// <param name="smsContent"></param>
        /// <returns></returns>
        private PELBETOR.WebServices.Roo.Sms.Viettel.result SendSms(CmdPgSQLOver pgConn, string user, string pass, string cpCode, string phone, string serviceID, string smsContent, SMSDATA sMSDATA = null)
        {
            try
            {
                if (activity.IsNull()) activity = new activity(true);
                // The password is passed as "***" so the logged method arguments never hold it.
                activity.SetMethodInfo(new StackFrame().GetMethod(), null, user, "***", cpCode, phone, serviceID, smsContent);
                // Holds the phone as the caller gave it, before normalisation.
                activity.phone = phone;
                activity.contentSms = smsContent;
                if (pgConn.IsNotNull()) activity.startTime = pgConn.DATESYS;
                phone = ValidatePhoneNumber(phone);
                result retSend = null;
                // The JSON branch needs both IsVNPT and a request body. Otherwise the call falls
                // through to CcApi.wsCpMt.
                if (IsVNPT && sMSDATA.IsNotNull())
                {
                    var url = "http://203.0.113.35:8888/smsbn/api";
                    var opViettel = HisObj.GetOptionSmscenter();
                    // A configured OpVina.APIURL overrides the built-in default endpoint.
                    if (opViettel.IsNotNull() && opViettel.OpVina.IsNotNull() && opViettel.OpVina.APIURL.IsNotEmpty())
                    {
                        url = opViettel.OpVina.APIURL;
                    }
                    var jsonData = sMSDATA.ToJsonNewtonSerialize();
                    var rs = Fetch.Json("POST", url, jsonData);
                    // Wraps the raw reply, the sent JSON and the URL into message. result1 is 1
                    // when the reply contains "success" in any letter case, else 0.
                    retSend = new result { message = new { resultApi = rs, jsonSend = jsonData, postUrl = url }.ToJsonNewtonSerialize(), result1 = rs.ContainsIgnoreCase("success") ? 1 : 0 };
                }
                else
                { 
                    retSend = CcApi.wsCpMt(user, pass, cpCode, "1", phone, phone, serviceID, "bulksms", smsContent, "1");
                }
                activity.result = retSend.ToJsonNewtonSerialize();
                return retSend;
            }
            catch (Exception ex)
            {
                // Saves the error text on the record before rethrowing, so the finally block logs
                // the failed attempt too.
                activity.exception = ex.toVString();
                throw CommonMethod.LogException(ex, new StackFrame().GetMethod(), user, "***", cpCode, phone, serviceID, smsContent);
            }
            finally
            {
                if (activity.IsNotNull())
                {
                    // Each field sits in its own try block, so a failure reading one of them still
                    // lets the other fields and the log writes go ahead.
                    try
                    {
                        activity.PgMabvbh = HisSystemObj.mabvbh;
                    }
                    catch
                    {

                    }
                    try
                    {
                        activity.ngay = pgConn.DATESYS;
                    }
                    catch
                    {

                    }
                    try
                    {
                        // The end time is the database date read after the send, the same value as
                        // ngay.
                        activity.endTime = activity.ngay;
                    }
                    catch
                    {

                    }
                    // The background actions use this copy, so a later send that changes activity
                    // does not change the row being written.
                    activity activityInThread = activity.CloneObject<activity>(); 
                    //thread log
                    ClsBackgroundWorker clsBW = new ClsBackgroundWorker();
                    clsBW.SetActionDoWork(() =>
                    {
                        pgConn.ExecuteSQL(GenerateInsert.CreateSQLInsertAllFields(activityInThread));
                    });
                    clsBW.DoWork();

                    //thread update log

                    ClsBackgroundWorker clsBW1 = new ClsBackgroundWorker();
                    clsBW1.SetActionDoWork(() =>
                    {
                        if (pgConn.IsNotNull())
                        {
                            // Updates the row whose idG matches, setting ngay, phone, contentSms,
                            // clientname, taikhoan and machineName from the copy.
                            pgConn.ExecuteSQL(GenerateUpdate.CreateSQLUpdateOfFieldsByFields(activityInThread, v_Compare.compare_equal, v_Datetime.datetime_plus, v_Coalesce.coalesce_no, O2.OfParaName(activityInThread, x => new { idG = x.idG }), O2.OfParaName(activityInThread, x => new { ngay = x.ngay, phone = x.phone, contentSms = x.contentSms, clientname = x.clientname, taikhoan = x.taikhoan, machineName = x.machineName })));
                        }
                    });
                    clsBW1.DoWork();

                }

            }
        }
        #endregion
        /// <summary>
        /// Gửi tin nhắn viettel
        /// </summary>
        /// <param name="pgConn"></param>
        /// <param name="opViettel"></param>
        /// <param name="phone"></param>
        /// <param name="smsContent"></param>
        /// <returns></returns>
        public result SendSms(CmdPgSQLOver pgConn, Entity.Smscenter.OpViettel opViettel, string phone, string smsContent)
        {
            try
            {
                // No SMSDATA is passed, so this always goes through CcApi.
                return SendSms(pgConn, opViettel.User, opViettel.Pass, opViettel.CPCode, phone, opViettel.ServiceID, smsContent);
            }
            catch (Exception ex)
            {
                throw CommonMethod.LogException(ex, new StackFrame().GetMethod(), opViettel, phone, smsContent);
            }
        }

        /// <summary>
        /// Gửi cho VNPT
        /// </summary>
        /// <param name="pgConn"></param>
        /// <param name="opViettel"></param>
        /// <param name="phone"></param>
        /// <param name="smsContent"></param>
        /// <param name="sMSDATA"></param>
        /// <returns></returns>
        public result SendSmsVNPT(CmdPgSQLOver pgConn, Entity.Smscenter.OpViettel opViettel, string phone, string smsContent, SMSDATA sMSDATA)
        {
            try
            {
                // Passes the request body. It is only used when IsVNPT is true.
                return SendSms(pgConn, opViettel.User, opViettel.Pass, opViettel.CPCode, phone, opViettel.ServiceID, smsContent,sMSDATA);
            }
            catch (Exception ex)
            {
                throw CommonMethod.LogException(ex, new StackFrame().GetMethod(), opViettel, phone, smsContent);
            }
        }
    }
}
