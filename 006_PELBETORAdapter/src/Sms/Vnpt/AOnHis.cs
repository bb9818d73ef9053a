/*
 * Keeps patient SMS records in the PostgreSQL table current.smscenter and sends the pending ones
 * through the VnptWs wrapper. CreateSms and RemoveSms build one SQL batch that writes an audit row
 * to current.nhatky and then inserts, updates or deletes the smscenter row keyed by mabn, makb and
 * masms. SendSMSTheoBN loads unsent rows for one key, builds each message from templates, sends
 * it, and stores the send time and a Smshistory row. The static SendSMSTheoNgay applies
 * SendSMSTheoBN to every row due by date and writes summary history rows. GetDSNeedSms lists ttcon
 * records filtered by this machine's service codes from LoadOption. A constructor must run first
 * because InitClass creates VnptWs, which FindTemplateId and SendSMSTheoBN rely on.
 */
using PELBETOR.Adapter.Common;
using PELBETOR.ClsPostgres;
using PELBETOR.Common;
using PELBETOR.Common.Gas;
using PELBETOR.Entity.Sms;
using PELBETOR.Entity.Sms.Obvolio;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;

namespace PELBETOR.Adapter.Sms.Vnpt
{
    public class AOnHis
    {
        /// <summary>
        /// Cache behind DsSmsmau; it stays null until the property is first read.
        /// </summary>
        private List<Smsmau> dsSmsmau = null;

        public List<Smsmau> DsSmsmau
        {
            get
            {
                // Loads every row of current.smsmau on first read and keeps it for the life of the
                // instance. If the table is empty the list is still empty on the next read, so the
                // query runs again each time.
                if (Lamdba.IsNullOrNotAny(dsSmsmau))
                    dsSmsmau = CmdPgSQL.GetDataTable("SELECT * FROM current.smsmau").ToListByNewtonJson<Smsmau>();

                return dsSmsmau;
            }
        }

        #region VARIABLES

        /// <summary>
        /// Created in InitClass; supplies LstSmsapi to FindTemplateId and does the actual send in
        /// SendSMSTheoBN.
        /// </summary>
        AOnVnptWs VnptWs = null;

        /// <summary>
        /// Supplies the table name for the FROM clause in GetDSNeedSms and the actSms field checked
        /// in InitClass.
        /// </summary>
        public PELBETOR.Entity.current.ttcon Ettcon = new PELBETOR.Entity.current.ttcon();
        public PELBETOR.Entity.current.bnnoitru Ebnnoitru = new PELBETOR.Entity.current.bnnoitru();

        public ESmsSausanh ESmssausanh = new Entity.Sms.ESmsSausanh();

        /// <summary>
        /// Stays null for the parameterless constructor. CreateSmsSausanh then records the running
        /// executable's name as the account instead of Login.taikhoanlv.
        /// </summary>
        public PELBETOR.Entity.Common.ELogin Login = null;

        #endregion

        #region CONTROLLERS

        /// <summary>
        /// Used by SendSMSTheoNgay, which runs without a logged-in user.
        /// </summary>
        public AOnHis()
        {
            Login = null;
            InitClass();
        }

        public AOnHis(PELBETOR.Entity.Common.ELogin login)
        {
            this.Login = login;
            InitClass();
        }

        private void InitClass()
        {
            VnptWs = new AOnVnptWs();

            // Passes the ttcon type together with its actSms field, which GetDSNeedSms filters on.
            ClsDBStruc.Check(typeof(PELBETOR.Entity.current.ttcon), O2.OfParaName<PELBETOR.Entity.current.ttcon>(Ettcon, x => new
            {
                actSms = x.actSms
            }));

            // nhatky is the audit table that CreateSms and RemoveSms insert into.
            ClsDBStruc.Check(typeof(PELBETOR.Entity.current.nhatky));
        }

        #endregion

        #region PROCESS

        /// <summary>
        /// Tạo sms.
        /// Nếu đã có thì sửa.
        /// </summary>
        /// <param name="pPhoneNumber"></param>
        /// <param name="pMessage"></param>
        /// <param name="pMaBN"></param>
        /// <param name="pMaKB"></param>
        /// <param name="pNgayGuiBN"></param>
        /// <param name="pTaiKhoan"></param>
        /// <param name="pTenMay"></param>
        /// <param name="pTenModule"></param>
        /// <param name="pContent"></param>
        /// <param name="pMaSMS"></param>
        public void CreateSms(string pPhoneNumber, string pMessage, string pMaBN, string pMaKB, DateTime? pNgayGuiBN
            , string pTaiKhoan, string pTenMay, string pTenModule, string pContent, string pMaSMS)
        {
            try
            {
                string strSQL = "";


                // Looks for an existing row with the same mabn, makb and masms. Each value goes
                // through toPgVAR before being formatted into the SQL text.
                strSQL += " SELECT * FROM current.smscenter ";
                strSQL += " WHERE   mabn={0} ".toVFormat(pMaBN.toPgVAR());
                strSQL += "     AND makb={0} ".toVFormat(pMaKB.toPgVAR());
                strSQL += "     AND masms={0} ".toVFormat(pMaSMS.toPgVAR());
                strSQL += ";";

                DataRow dr = CmdPgSQL.getFirstRow(strSQL);

                Smscenter objSmscenter = null;

                // A row counts as existing only when one came back and its makb is non-empty.
                // Otherwise objSmscenter stays null and the insert path is taken.
                if (dr.IsNotNull() && dr["makb"].toVString().IsNotEmpty())
                    objSmscenter = dr.ToJsonNewtonSerialize().ToJsonNewtonDeSerialize<Smscenter>();

                strSQL = "";


                // The audit action text depends on whether an existing row was found. noidung
                // joins the new message and content with "._.".
                PELBETOR.Entity.current.nhatky nhatky = new Entity.current.nhatky
                {
                    taikhoan = pTaiKhoan,
                    ngaygio = CmdPgSQL.DATESYS,
                    tenmay = pTenMay,
                    tacvu = objSmscenter.IsNull() ? "Tạo tin nhắn khách hàng" : "Chỉnh tin nhắn khách hàng",
                    module = pTenModule,
                    noidung = pMessage + "._." + pContent
                };
                // When editing, appends "==>" and the stored message and content. This read
                // happens before the batch runs, so it captures the old values. For example, new
                // "A"/"B" over stored "X"/"Y" gives "A._.B==>X._.Y".
                if (objSmscenter.IsNotNull()) nhatky.noidung += "==>" + CmdPgSQL.GetString("SELECT message||'._.'||content FROM current.smscenter WHERE mabn={0} AND makb={1} AND masms={2}".toVFormat(
                    pMaBN.toPgVAR(), pMaKB.toPgVAR(), pMaSMS.toPgVAR()));

                // ngaytao reuses the audit timestamp so both rows carry the same time.
                // ngaygui_tongdai is null, so the record is treated as not yet sent by
                // SendSMSTheoBN's "IS NULL" filter.
                Smscenter smscenter = new Smscenter
                {
                    phonenumber = pPhoneNumber,
                    message = pMessage,
                    ngaytao = nhatky.ngaygio,
                    ngaygui_tongdai = null,
                    ngaygui_benhnhan = pNgayGuiBN,
                    mabn = pMaBN,
                    makb = pMaKB,
                    taikhoan = pTaiKhoan,
                    content = pContent,
                    masms = pMaSMS
                };


                // The audit insert is placed first in the same string, so it and the smscenter
                // change go to the database in one ExecuteSQL call.
                strSQL += SQLPg.GenerateInsert.CreateSQLInsertAllFields(nhatky, v_Datetime.DATESYS);

                // The update generator gets two field lists. The first holds the changed message
                // fields. The second holds the key fields mabn, makb and masms, plus
                // ngaygui_tongdai, which is null on this object.
                if (objSmscenter.IsNotNull())
                    strSQL += SQLPg.GenerateUpdate.CreateSQLUpdateOfFieldsByFields(smscenter, v_Compare.Equal, v_Datetime.DATESYS
                        , v_Coalesce.None
                        , O2.OfParaName<Smscenter>(smscenter, x => new
                        {
                            phonenumber = x.phonenumber,
                            message = x.message,
                            ngaytao = x.ngaytao,

                            ngaygui_benhnhan = x.ngaygui_benhnhan,
                            content = x.content
                        })
                        , O2.OfParaName<Smscenter>(smscenter, x => new
                        {
                            mabn = x.mabn,
                            makb = x.makb,
                            masms = x.masms,

                            ngaygui_tongdai = x.ngaygui_tongdai
                        })
                    );
                else
                    strSQL += SQLPg.GenerateInsert.CreateSQLInsertAllFields(smscenter, v_Datetime.DATESYS);

                CmdPgSQL.ExecuteSQL(strSQL);

            }
            catch (Exception ex)
            {
                // Logs the exception with every argument and throws the object LogException
                // returns.
                throw ex.LogException(new StackFrame().GetMethod(), pPhoneNumber, pMessage, pMaBN, pMaKB, pNgayGuiBN
                                    , pTaiKhoan, pTenMay, pTenModule, pContent, pMaSMS);
            }
        }

        /// <summary>
        /// Xóa sms.
        /// </summary>
        /// <param name="pMaBN"></param>
        /// <param name="pMaKB"></param>
        /// <param name="pTaiKhoan"></param>
        /// <param name="pTenMay"></param>
        /// <param name="pTenModule"></param>
        /// <param name="pMaSms"></param>
        public void RemoveSms(string pMaBN, string pMaKB, string pTaiKhoan, string pTenMay, string pTenModule, string pMaSms)
        {
            try
            {
                // The audit text records only mabn and makb, not the masms being deleted.
                PELBETOR.Entity.current.nhatky nhatky = new PELBETOR.Entity.current.nhatky
                {
                    taikhoan = pTaiKhoan,
                    ngaygio = CmdPgSQL.DATESYS,
                    tenmay = pTenMay,
                    tacvu = "Xóa tin nhắn khách hàng",
                    module = pTenModule,
                    noidung = "Mã bệnh nhân:{0}. Mã khám bệnh: {1}".toVFormat(pMaBN, pMaKB)
                };


                // Only the key fields are filled; the delete is given mabn, makb and masms as its
                // field list.
                Smscenter smscenter = new Smscenter
                {
                    mabn = pMaBN,
                    makb = pMaKB,
                    masms = pMaSms,
                    ngaygui_tongdai = null
                };

                string strSQL = "";

                // The audit insert and the delete are concatenated and run together in one
                // ExecuteSQL call.
                strSQL += SQLPg.GenerateInsert.CreateSQLInsertAllFields(nhatky, v_Datetime.DATESYS);


                strSQL += SQLPg.GenerateDelete.CreateSQLDeleteByFields(smscenter, v_Compare.Equal, v_Datetime.DATESYS
                                    , v_Coalesce.None
                                    , O2.OfParaName<Smscenter>(smscenter, x => new
                                    {
                                        mabn = x.mabn,
                                        makb = x.makb,
                                        masms = x.masms,

                                    })
                                );

                CmdPgSQL.ExecuteSQL(strSQL);
            }
            catch (Exception ex)
            {
                throw ex.LogException(new StackFrame().GetMethod(), pMaBN, pMaKB, pTaiKhoan, pTenMay, pTenModule, pMaSms);
            }
        }

        /// <summary>
        /// Tạo từ sms sausanh.
        /// </summary>
        /// <param name="smsSausanh"></param>
        public void CreateSmsSausanh(PELBETOR.Entity.Sms.ESmsSausanh smsSausanh)
        {
            try
            {
                string taikhoan = "";
                // The account is the login's taikhoanlv when a login was supplied, otherwise the
                // executable name. The executable name is also used for the machine and module
                // arguments.
                if (Login.IsNotNull()) taikhoan = Login.taikhoanlv;
                else taikhoan = ClsAppRun.nameExeRunning;

                // The SMS code is always "05" here, and Ngaytaosms becomes the patient send date
                // ngaygui_benhnhan.
                CreateSms(smsSausanh.Phonenumber, smsSausanh.Noidung, smsSausanh.Mabn, smsSausanh.Makb, smsSausanh.Ngaytaosms
                    , taikhoan, ClsAppRun.nameExeRunning, ClsAppRun.nameExeRunning, smsSausanh.Content, "05");
            }
            catch (Exception ex)
            {
                throw ex.LogException(new StackFrame().GetMethod());
            }
        }

        /// <summary>
        /// Resolves a template id in two steps. First it looks for a VnptWs.LstSmsapi entry whose
        /// tents starts with "templateid" and ends with the string form of the LoaiSMS value of
        /// masms. If that yields "", it falls back to current.smsmau.templateid, matched on masms
        /// case-insensitively.
        /// </summary>
        private string FindTemplateId(string maSms)
        {
            string templateId = "";
            try
            {
                // masms is converted to an integer and cast to LoaiSMS, so "05" becomes the enum
                // value 5. A conversion failure lands in the catch, which prints to the console
                // and clears templateId so the database fallback runs.
                LoaiSMS loaiSms = (LoaiSMS)maSms.toToInt32();
                templateId = VnptWs.LstSmsapi.Where(x => x.tents.startsWith("templateid") && x.tents.endsWith(loaiSms.toVString())).FirstOrNew().giatri;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                templateId = "";
            }
            if (templateId == "")
            {
                templateId = CmdPgSQL.GetString("SELECT templateid FROM current.smsmau WHERE UPPER(masms) = UPPER({0})".toVFormat(maSms.toPgVAR()));
            }
            return templateId;
        }

        /// <summary>
        /// Returns the gateway reply for the last row processed, or "" when no row matched.
        /// </summary>
        public string SendSMSTheoBN(string pMaBN, string pMaKB, string masms, DateTime? ngaygui_benhnhanDate = null)
        {
            string kq_send = "";

            try
            {
                string strSQL = "";


                strSQL += " SELECT * ";
                strSQL += " FROM current.smscenter ";
                strSQL += " WHERE   mabn={0} ".toVFormat(pMaBN.toPgVAR());
                strSQL += "     AND makb={0} ".toVFormat(pMaKB.toPgVAR());
                strSQL += "     AND masms={0} ".toVFormat(masms.toPgVAR());
                // Only rows that have content and have not yet been sent are picked.
                strSQL += "     AND COALESCE(content,'')<>'' ";
                strSQL += "     AND ngaygui_tongdai IS NULL ";

                // The optional date compares only the day part, by formatting both sides as
                // YYYYMMDD.
                if (ngaygui_benhnhanDate.IsNotNull())
                    strSQL += " AND TO_CHAR(ngaygui_benhnhan,'YYYYMMDD')={0} ".toVFormat(ngaygui_benhnhanDate.toStringChuan("yyyyMMdd").toPgVAR());

                List<Smscenter> dst;


                dst = CmdPgSQL.GetDataTable(strSQL)
                    .ToJsonNewtonSerialize().ToJsonNewtonDeSerialize<List<Smscenter>>();


                if (dst.IsNotNullAndAny())
                    dst.ForEach(x =>
                    {
                        // The default text is the stored content. The steps below may replace it
                        // with a filled hospital template or the plain message.
                        string message = x.content;

                        string templateId = FindTemplateId(x.masms);

                        // Fix content nếu là Template bv va co trong DsSmsmau
                        if (DsSmsmau.IsNotNullAndAny())
                        {
                            var lst = DsSmsmau.Where(y => y.masms.EqualsIgnoreCase(x.masms));
                            if (lst.IsNotNullAndAny())
                            {
                                Smsmau smsmau = lst.First();
                                if (smsmau.templatebv.IsNotEmpty())
                                {
                                    message = smsmau.templatebv;
                                    templatebv objTemplatebv = new templatebv(x.content);
                                    DataTable dtTemplatebv = objTemplatebv.CreateDataFields();
                                    if (dtTemplatebv.IsRowCountGreater0())
                                    {
                                        foreach (DataRow r1 in dtTemplatebv.Rows)
                                        {
                                            message = message.ReplaceIgnoreCase("{" + r1["maso"].toVString() + "}", r1["noidung"].toVString());
                                        }
                                    }
                                }
                            }
                        }

                        bool isThuoc7 = false;
                        // When message and content are identical and contain no braces, the plain
                        // message is used and any template result above is discarded.
                        if (x.message == x.content && !x.message.Contains("{") && !x.message.Contains("}"))
                        {
                            message = x.message;
                        }

                        // For masms 01 to 04, and only if the text is still the raw content,
                        // commas become semicolons and isThuoc7 is passed to SendBRN. For example,
                        // "a,b" becomes "a;b".
                        if ("|01|02|03|04".forceContains(x.masms) && message == x.content)
                        {
                            message = message.Replace(",", ";");
                            isThuoc7 = true;
                        }


                        kq_send = VnptWs.SendBRN(x.phonenumber, message, templateId, isThuoc7);

                        // The reply is first parsed as KQ_SEND JSON. If that parse gives an
                        // object, RPLY.ERROR "0" marks the row sent now and any other value clears
                        // the mark. If parsing throws or gives null, the raw reply is compared
                        // with "0-success" or "success" instead.
                        bool shouldUpdate = true;
                        try
                        {
                            KQ_SEND kq = kq_send.ToJsonNewtonDeSerialize<KQ_SEND>();
                            if (kq.IsNotNull())
                            {
                                shouldUpdate = false;
                                if (kq.RPLY.ERROR == "0") x.ngaygui_tongdai = CmdPgSQL.DATESYS;
                                else x.ngaygui_tongdai = null;
                            }
                        }
                        catch { shouldUpdate = true; }

                        if (shouldUpdate)
                        {
                            if (kq_send.forceEqual("0-success") || kq_send.forceEqual("success"))
                                x.ngaygui_tongdai = CmdPgSQL.DATESYS;
                            else x.ngaygui_tongdai = null;
                        }


                        #region update ngaygui_tongdai.
                        strSQL = "";

                        // ngaygui_benhnhan is overwritten with the argument, which is null when no
                        // date was given. Only ngaygui_tongdai is passed in the update's first
                        // field list.
                        x.ngaygui_benhnhan = ngaygui_benhnhanDate;


                        // The update is keyed by mabn, makb and masms, so it covers every row with
                        // that key.
                        strSQL += SQLPg.GenerateUpdate.CreateSQLUpdateOfFieldsByFields(x, v_Compare.Equal, v_Datetime.DATESYS
                                            , v_Coalesce.None
                                            , O2.OfParaName<Smscenter>(x, y => new
                                            {
                                                ngaygui_tongdai = y.ngaygui_tongdai
                                            })
                                            , O2.OfParaName<Smscenter>(x, y => new
                                            {
                                                mabn = y.mabn,
                                                makb = y.makb,
                                                masms = y.masms
                                            })
                                        );


                        if (ngaygui_benhnhanDate.IsNotNull())
                        {
                            // The trailing ";" is removed so the day filter can extend the WHERE
                            // clause, then put back so the history insert can follow in the same
                            // batch.
                            strSQL = strSQL.trimEndForce(";");
                            strSQL += " AND TO_CHAR(ngaygui_benhnhan,'YYYYMMDD')={0}".toVFormat(ngaygui_benhnhanDate.toStringChuan("yyyyMMdd").toPgVAR());
                            strSQL += ";";
                        }
                        #endregion

                        #region Lịch sử gửi tin.
                        // desc_send holds the raw gateway reply. call_send records the sender
                        // settings, template id, contract id (given twice), the final message, a
                        // "***" placeholder and the executable version.
                        Smshistory smshistory = new Smshistory
                        {
                            ngay = CmdPgSQL.DATESYS,
                            makb = x.makb,
                            mabn = x.mabn,
                            desc_send = kq_send,
                            call_send = "SendBRN({0},{1},{2},{3},{4},{5},{6},{7})".toVFormat(VnptWs.Labelid, templateId, VnptWs.Contractid, VnptWs.Contractidtype, VnptWs.Contractid, message, "***", ClsAppRun.VersionMainExe)
                        };

                        strSQL += SQLPg.GenerateInsert.CreateSQLInsertAllFields(smshistory, v_Datetime.DATESYS);
                        #endregion

                        // The update and the history insert run per row. An exception in any row
                        // ends the ForEach, and the rows after it are not sent.
                        CmdPgSQL.ExecuteSQL(strSQL);
                    });

            }
            catch (Exception ex)
            {
                throw ex.LogException(new StackFrame().GetMethod(), pMaBN, pMaKB);
            }


            return kq_send;
        }


        /// <summary>
        /// Lấy danh sách cần thiết trả về datasource gridview.
        /// </summary>
        public List<PELBETOR.Entity.Sms.ESmsSausanh> GetDSNeedSms(PELBETOR.Entity.Sms.ESmsSausanh smsSausanh, DateTime? dateGetdata)
        {
            try
            {
                // Uses the database server's date unless dateGetdata is given.
                DateTime date_Sys = CmdPgSQL.DATESYS;
                if (dateGetdata.IsNotNull()) date_Sys = dateGetdata.toDateTime();

                string strSQL = "";

                // Column aliases match ESmsSausanh property names so the JSON mapping fills them.
                // The trailing empty chuan_sql column absorbs the comma left by the line before
                // it.
                strSQL += " SELECT  ttcon.{0} AS {1},".toVFormat("mabnme", "Mabn");
                strSQL += "         ttcon.{0} AS {1},".toVFormat("mabame", "Makb");
                strSQL += "         ttcon.{0} AS {1},".toVFormat("ngaysinh", "Ngaysinhbe");
                strSQL += "         ttcon.{0} AS {1},".toVFormat("gioitinh", "Gioitinhbe");
                strSQL += "         ttcon.{0} AS {1},".toVFormat("cannang", "Cannangbe");
                strSQL += "         bn.holot||' '||bn.ten AS {0},".toVFormat("Hoten");
                strSQL += "         bn.ngaysinh AS {0},".toVFormat("Ngaysinh");
                strSQL += "         bn.diachi AS {0},".toVFormat("Diachi");
                strSQL += "         bn.dienthoai AS {0},".toVFormat("Phonenumber");
                strSQL += "     '' AS chuan_sql ";
                strSQL += " FROM {0} AS ttcon ".toVFormat(Ettcon.OfTable());
                strSQL += " INNER JOIN current.bnnoitru AS nt ON nt.mabn=ttcon.mabnme AND nt.maba=ttcon.mabame ";
                strSQL += " LEFT JOIN current.dmbenhnhan AS bn ON bn.mabn=ttcon.mabnme ";
                strSQL += " WHERE 1=1 ";
                // Only ttcon rows whose actSms is null or 0, and (below) whose xoa is 0, are
                // listed.
                strSQL += "     AND COALESCE(ttcon.{0},0) = 0 ".toVFormat("actSms");
                // Without smsSausanh, ngaysinh formatted as DD/MM/YYYY is compared with
                // date_Sys.toStringChuan(). With smsSausanh, the query is limited to its Mabn and
                // Makb instead.
                if (smsSausanh.IsNull())
                    strSQL += "     AND TO_CHAR(ttcon.{0},'DD/MM/YYYY')={1}".toVFormat("ngaysinh", date_Sys.toStringChuan().toPgVAR());
                else strSQL += " AND COALESCE(ttcon.mabnme,'')={0} AND COALESCE(ttcon.mabame,'')={1} ".toVFormat(smsSausanh.Mabn.toPgVAR(), smsSausanh.Makb.toPgVAR());

                strSQL += " AND ttcon.xoa = 0 ";

                var objEOptionSms = LoadOption();
                // Keeps the Madv of LoadOption entries whose Tenmayw equals this machine's window
                // name. If none match, "AND 1=0" makes the query return no rows. Otherwise each
                // code is quoted and joined, so K01 and K02 become 'K01','K02'.
                var dsmadv = objEOptionSms.Chitiets.Where(x => x.Tenmayw.forceEqual(ClsAppRun.tenMayWindow)).Select(x => x.Madv).ToList();
                if (dsmadv.IsNullOrNotAny())
                    strSQL += " AND 1=0 ";
                else strSQL += " AND nt.{0} IN ({1}) ".toVFormat("madv", dsmadv.Select(x => x.addBothfixString("'")).toJoin(","));

                DataTable dt = CmdPgSQL.GetDataTable(strSQL);

                List<PELBETOR.Entity.Sms.ESmsSausanh> dst = new List<PELBETOR.Entity.Sms.ESmsSausanh>();

                dst = dt.ToListByNewtonJson<PELBETOR.Entity.Sms.ESmsSausanh>();


                if (dst.IsNotNullAndAny())
                {
                    // Groups by Mabn, Makb and the contact fields, giving one entry per group.
                    // Soluong is the ttcon row count. Cannangbe, Gioitinhbe and Ngaysinhbe are
                    // comma-joined, with gioitinh 1 shown as "Trai" and any other value as "Gai".
                    // Chitiets is ordered by ngaysinh. Two rows with gioitinh 1 and 0 give Soluong
                    // 2 and "Trai,Gai".
                    dst = dst.GroupBy(x => new { x.Mabn, x.Makb, x.Hoten, x.Ngaysinh, x.Diachi, x.Phonenumber }).Select(grp => new PELBETOR.Entity.Sms.ESmsSausanh()
                    {
                        Mabn = grp.Key.Mabn,
                        Makb = grp.Key.Makb,

                        Hoten = grp.Key.Hoten,
                        Ngaysinh = grp.Key.Ngaysinh,
                        Diachi = grp.Key.Diachi,
                        Phonenumber = grp.Key.Phonenumber,

                        Soluong = grp.Count(),
                        Cannangbe = grp.Select(x => x.Cannangbe).toJoin(","),
                        Gioitinhbe = grp.Select(x => x.Gioitinhbe.toDecimal().Equals(1) ? "Trai" : "Gai").toJoin(","),
                        Ngaysinhbe = grp.Select(x => x.Ngaysinhbe.toDateTime().toStringTimeChuan()).toJoin(","),
                        Chitiets = grp.Select(x => new PELBETOR.Entity.current.ttcon
                        {
                            cannang = x.Cannangbe.toDecimal(),
                            gioitinh = x.Gioitinhbe.toDecimal(),
                            ngaysinh = x.Ngaysinhbe.toDateTime(),
                        }).OrderBy(x => x.ngaysinh).ToList()
                    }).ToList();
                }


                return dst;
            }
            catch (Exception ex)
            {
                throw ex.LogException(new StackFrame().GetMethod());
            }
        }


        /// <summary>
        /// Load option smsclient.
        /// </summary>
        /// <returns></returns>
        public EOptionSmsClient LoadOption()
        {
            try
            {
                EOptionSmsClient eOption = null;

                try
                {
                    // Reads the option_smsclient_obvolio code value and deserializes it. Any
                    // failure is ignored and handled by the null checks below.
                    eOption = coderun.getCode(coderun.v_coderun.option_smsclient_obvolio).ToJsonNewtonDeSerialize<EOptionSmsClient>();
                }
                catch { }

                if (eOption.IsNull()) eOption = new EOptionSmsClient();

                // Chitiets is always non-null on return, so GetDSNeedSms can query it without a
                // null check.
                if (eOption.Chitiets.IsNull()) eOption.Chitiets = new List<EOptionSmsChitiet>();

                return eOption;
            }
            catch (Exception ex)
            {
                throw ex.LogException(new StackFrame().GetMethod());
            }
        }



        #endregion

        #region FUNCTION

        public static templatebv CreateTemplatebvByMaso(string masms)
        {
            // Reads content from a smscenter row whose masms matches case-insensitively. With
            // LIMIT 1 and no ORDER BY, any one matching row may be used.
            string noidung = CmdPgSQL.GetString("SELECT content FROM current.smscenter WHERE UPPER(masms) = UPPER({0}) LIMIT 1".toVFormat(masms.toPgVAR()));
            return new templatebv(noidung);
        }

        #endregion

        public static void SendSMSTheoNgay()
        {
            try
            {
                // A fresh instance without a login, so the constructor's InitClass still prepares
                // VnptWs.
                AOnHis objSend = new AOnHis();
                DateTime dtSys = CmdPgSQL.DATESYS;
                string strSQL = "";


                strSQL += " SELECT * ";
                strSQL += " FROM current.smscenter ";
                strSQL += " WHERE   1=1 ";
                strSQL += "     AND COALESCE(content,'')<>'' ";
                strSQL += "     AND ngaygui_tongdai IS NULL ";
                strSQL += "     AND ( ";
                // AND binds tighter than OR, so each branch pairs its own date with its own masms
                // prefix. On server day D this selects rows due on D+1 whose masms does not start
                // with "ivf", and rows due on D whose masms does.
                strSQL += "         TO_CHAR(ngaygui_benhnhan,'YYYYMMDD')={0} AND masms NOT LIKE 'ivf%' ".toVFormat(dtSys.AddDays(1).toStringChuan("yyyyMMdd").toPgVAR());
                strSQL += "         OR ";
                strSQL += "         TO_CHAR(ngaygui_benhnhan,'YYYYMMDD')={0} AND masms LIKE 'ivf%' ".toVFormat(dtSys.toStringChuan("yyyyMMdd").toPgVAR());
                strSQL += "         ) ";
                List<Smscenter> matrix = CmdPgSQL.GetDataTable(strSQL).ToListByNewtonJson<Smscenter>();
                List<Smscenter> lstSuccess = null;
                List<Smscenter> lstUnSuccess = null;
                if (matrix.IsNotNullAndAny())
                {
                    lstSuccess = new List<Smscenter>();
                    lstUnSuccess = new List<Smscenter>();
                    matrix.ForEach(x =>
                    {
                        string kq_send = "";
                        try
                        {
                            // Chi gửi đến những bệnh nhân chưa gửi.
                            kq_send = objSend.SendSMSTheoBN(x.mabn, x.makb, x.masms, x.ngaygui_benhnhan);
                        }
                        catch (Exception ex)
                        {
                            // The exception text is appended to content in memory only, so it
                            // shows up in the summary row written below.
                            x.content += "[Exception:" + ex.Message + "]";
                        }

                        // A row counts as successful only when the reply equals "0-success". Any
                        // other reply, including "" after an exception, puts it on the
                        // unsuccessful list.
                        if (kq_send.forceEqual("0-success")) lstSuccess.Add(x);
                        else lstUnSuccess.Add(x);
                    });
                }

                // Both lists are null only when the query returned no rows. In that case a single
                // history row with a fixed text and empty keys is written.
                if (lstSuccess.IsNull() && lstUnSuccess.IsNull())
                {
                    Smshistory smshistory = new Smshistory
                    {
                        ngay = CmdPgSQL.DATESYS,
                        desc_send = "KHÔNG CÓ TIN NHẮN ĐƯỢC TẠO",
                        call_send = "",
                        mabn = "",
                        makb = ""
                    };

                    CmdPgSQL.ExecuteSQL(SQLPg.GenerateInsert.CreateSQLInsertAllFields(smshistory, v_Datetime.DATESYS));
                }
                else
                {
                    if (lstSuccess.IsNotNullAndAny())
                    {
                        // The summary row lists one "masms(phone:content)" line per patient and
                        // newline-joined mabn and makb values.
                        Smshistory smshistory = new Smshistory
                        {
                            ngay = CmdPgSQL.DATESYS,
                            desc_send = "GỬI THÀNH CÔNG {0} BỆNH NHÂN".toVFormat(lstSuccess.Count),
                            call_send = lstSuccess.Select(x => "{0}({1}:{2})".toVFormat(x.masms, x.phonenumber, x.content)).toJoin("\n"),
                            mabn = lstSuccess.Select(x => x.mabn).toJoin("\n"),
                            makb = lstSuccess.Select(x => x.makb).toJoin("\n")
                        };

                        CmdPgSQL.ExecuteSQL(SQLPg.GenerateInsert.CreateSQLInsertAllFields(smshistory, v_Datetime.DATESYS));
                    }

                    if (lstUnSuccess.IsNotNullAndAny())
                    {
                        Smshistory smshistory = new Smshistory
                        {
                            ngay = CmdPgSQL.DATESYS,
                            desc_send = "GỬI KHÔNG THÀNH CÔNG {0} BỆNH NHÂN".toVFormat(lstUnSuccess.Count),
                            call_send = lstUnSuccess.Select(x => "{0}({1}:{2})".toVFormat(x.masms, x.phonenumber, x.content)).toJoin("\n"),
                            mabn = lstUnSuccess.Select(x => x.mabn).toJoin("\n"),
                            makb = lstUnSuccess.Select(x => x.makb).toJoin("\n")
                        };

                        CmdPgSQL.ExecuteSQL(SQLPg.GenerateInsert.CreateSQLInsertAllFields(smshistory, v_Datetime.DATESYS));
                    }

                }
            }
            catch (Exception ex)
            {
                // Errors are written to the log file and not rethrown, so the caller of this job
                // never sees a failure.
                ex.ToString().toLogFile();
            }
        }
    }
}
