/*
 * Builds Goi_du_lieu_kcb packages for patients through loadXmlLorrinor and either returns them as
 * XML or JSON text or writes them to files, compresses them and uploads the archive to a remote
 * folder. loadXml and loadJsonOneBenhNhan return text. LoadAndSyncDrive writes one JSON file per
 * patient, and LoadAndSyncDriveAllInOne_Bo writes one combined file. Both use the same
 * Lorrinor\Temp folder beside the running executable and delete it when they finish.
 * loadDataAndSync queries the patient list and hands it to LoadAndSyncDrive, while
 * loadDataAndSyncOld compares each patient's JSON with the last-sent value and sends through
 * SendXml; loadData only fills lstData.
 */
using PELBETOR.Common;
using PELBETOR.Entity;
using PELBETOR.Entity.Lorrinor.Other;
using PELBETOR.Entity.Lorrinor.XmlArv;
using PELBETOR.Common.Gas;
using PELBETOR.SQLPg;
using PELBETOR.XForms;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using Newtonsoft.Json;
using PELBETOR.ClsPostgres;
using PELBETOR.WebServices;
using PELBETOR.Entity.Enum.Lorrinor;
using PELBETOR.Entity.lorrinor;
using PELBETOR.Adapter.Common;
using PELBETOR.Adapter.DataTransferLib;
namespace PELBETOR.Adapter.Lorrinor
{
    public partial class ALorrinorXml
    {
        /// <summary>
        /// Builds one package covering every patient in the list, serializes it to XML and
        /// post-processes it with replaceXMLSpecial. On failure the exception is logged with the
        /// patient list and the exception returned by LogException is thrown.
        /// </summary>
        public string loadXml(List<BenhNhan> lstBenhNhan, DateTime tuNgay, DateTime denNgay, bool showWaitting = true, Form parentForm = null)
        {
            try
            {
                Goi_du_lieu_kcb o = loadXmlLorrinor(lstBenhNhan, tuNgay, denNgay, showWaitting, parentForm);
                return o.toSerializeXml().replaceXMLSpecial();
            }
            catch (Exception ex)
            {
                throw CommonMethod.LogException(ex, new StackFrame().GetMethod(), lstBenhNhan);
            }
        }
        /// <summary>
        /// Wraps the patient in a one-element list. An inner failure passes through both catch
        /// blocks, so it is logged by each.
        /// </summary>
        public string loadXml(BenhNhan itemBenhNhan, DateTime tuNgay, DateTime denNgay, bool showWaitting = true, Form parentForm = null)
        {
            try
            {
                return loadXml(new List<BenhNhan>() { itemBenhNhan }, tuNgay, denNgay, showWaitting, parentForm);
            }
            catch (Exception ex)
            {
                throw CommonMethod.LogException(ex, new StackFrame().GetMethod(), itemBenhNhan);
            }
        }
        /// <summary>
        /// Same single-patient package as loadXml, but serialized with Newtonsoft to JSON, with no
        /// XML special-character step.
        /// </summary>
        public string loadJsonOneBenhNhan(BenhNhan itemBenhNhan, DateTime tuNgay, DateTime denNgay, bool showWaitting = true, Form parentForm = null)
        {
            try
            {
                Goi_du_lieu_kcb o = loadXmlLorrinor(new List<BenhNhan>() { itemBenhNhan }, tuNgay, denNgay, showWaitting, parentForm);
                return o.ToJsonNewtonSerialize();
            }
            catch (Exception ex)
            {
                throw CommonMethod.LogException(ex, new StackFrame().GetMethod(), itemBenhNhan);
            }
        }
        public void LoadAndSyncDrive(List<BenhNhan> lstBenhNhan, DateTime tuNgay, DateTime denNgay, bool showWaitting = true, Form parentForm = null)
        {
            // The folder is created before the try, so a failure here is not logged by the catch
            // below and the finally does not run.
            var dirTemp = CommonMethod.CombinePath(ClsAppRun.pathDirExeRunning, "Lorrinor\\Temp");
            if (!CommonMethod.ExistsDirectory(dirTemp))
            {
                ClsAppRun.createDirForce(dirTemp);
            }
            try
            {
                // Returning here still runs the finally, so the folder is removed and the wait
                // dialog is closed even when there is nothing to export.
                if (lstBenhNhan.IsNullOrNotAny()) return;
                var dtn = CmdPgSQL.DATESYS.toStringTimeChuan("yyyy-MM-dd HH:mm:ss");
                var mabvbh = HisSystemObj.mabvbh;
                lstBenhNhan.ForEachIfNotNull(itemBenhNhan =>
                {
                    if (showWaitting)
                    {
                        // Progress text uses IndexOf, which returns the first matching element.
                        // For the third of ten patients it shows [3/10].
                        XWait.waitSet("Đang xuất [{0}/{1}]:{2} {3}....".toVFormat(lstBenhNhan.IndexOf(itemBenhNhan) + 1, lstBenhNhan.Count, itemBenhNhan.maba_arv, itemBenhNhan.holot + " " + itemBenhNhan.ten), parentForm);
                    }
                    // Each patient is loaded alone, so every patient with data ends up in its own
                    // JSON file.
                    Goi_du_lieu_kcb o = loadXmlLorrinor(new List<BenhNhan>() { itemBenhNhan }, tuNgay, denNgay, false, parentForm);
                    //Hiệu chỉnh json sắp xếp index tăng dần theo mã dùng Deserialize
                    if (o != null && o.Du_lieu_ban_dau != null && o.Du_lieu_ban_dau.Ds_benh_nhan != null && o.Du_lieu_ban_dau.Ds_benh_nhan.Benh_nhan.IsNotNullAndAny())
                    {
                        // Each drug, service, lab-result and outside-drug list is reordered by the
                        // text of each item's own JSON. Items with the same field values then land
                        // in the same order however they were loaded, so unchanged data gives the
                        // same file text. For example, an item whose JSON begins {"a":"1" sorts
                        // before one beginning {"a":"2".
                        o.Du_lieu_ban_dau.Ds_benh_nhan.Benh_nhan.ForEachIfNotNull(benhnhan =>
                        {
                            //Hiệu chỉnh
                            if (benhnhan.Ds_lan_kham != null && benhnhan.Ds_lan_kham.Lan_kham.IsNotNullAndAny())
                            {
                                benhnhan.Ds_lan_kham.Lan_kham.ForEachIfNotNull(lankham =>
                                {
                                    if (lankham.Ds_thuoc != null && lankham.Ds_thuoc.Thuoc.IsNotNullAndAny()) lankham.Ds_thuoc.Thuoc = lankham.Ds_thuoc.Thuoc.OrderBy(x => x.ToJsonNewtonSerialize()).ToList();
                                    if (lankham.Ds_dvkt != null && lankham.Ds_dvkt.Dvkt.IsNotNullAndAny()) lankham.Ds_dvkt.Dvkt = lankham.Ds_dvkt.Dvkt.OrderBy(x => x.ToJsonNewtonSerialize()).ToList();
                                    if (lankham.Ds_ket_qua_cls != null && lankham.Ds_ket_qua_cls.Ket_qua_cls.IsNotNullAndAny()) lankham.Ds_ket_qua_cls.Ket_qua_cls = lankham.Ds_ket_qua_cls.Ket_qua_cls.OrderBy(x => x.ToJsonNewtonSerialize()).ToList();
                                    if (lankham.Ds_thuoc_mua_ngoai != null && lankham.Ds_thuoc_mua_ngoai.Thuoc_mua_ngoai.IsNotNullAndAny()) lankham.Ds_thuoc_mua_ngoai.Thuoc_mua_ngoai = lankham.Ds_thuoc_mua_ngoai.Thuoc_mua_ngoai.OrderBy(x => x.ToJsonNewtonSerialize()).ToList();
                                });
                            }
                        });
                        // Serialized only after sorting, so the file holds the reordered lists.
                        var json = o.ToJsonNewtonSerialize();
                        // The file name joins mabn, maba_arv and the full name. A "/" would be
                        // read as a path separator, so codes such as "12/3" become
                        // "12-forwardslash-3", and in names "/" becomes "-". All four fields must
                        // be non-null, or Replace throws and the whole run fails.
                        var per = itemBenhNhan.mabn.Replace("/", "-forwardslash-") + "_" + itemBenhNhan.maba_arv.Replace("/", "-forwardslash-") + "_" + itemBenhNhan.holot.Replace("/", "-") + " " + itemBenhNhan.ten.Replace("/", "-") + ".json";
                        var pathFile = CommonMethod.CombinePath(dirTemp, per);
                        // WriteAllText overwrites, so two patients producing the same file name
                        // leave only the later one's JSON.
                        File.WriteAllText(pathFile, json);
                    }
                });
                // The send time comes from the database clock and is taken once, after all files
                // are written, so the archive name and the server path share it.
                var dateSend = CmdPgSQL.DATESYS;
                var tenbv = HisSystemObj.FindGiaTriSYS("tenbv")?.ToString() ?? "";
                // The archive name combines mabvbh, the hospital name with special characters and
                // Vietnamese diacritics removed, and the send time formatted as yyyy-MM-dd-HHmmss.
                string pathToSync = CommonMethod.CombinePath(dirTemp, $"contentJsonLorrinor-{mabvbh}-{tenbv.RemoveSpecialCharacters().RemoveSign4VietnameseString()}{dateSend.toStringChuan("yyyy-MM-dd-HHmmss")}.json.rar");
                new ClsRarMsi().CompressFolder(dirTemp, pathToSync);
                // The server folder includes the full list count, e.g. "(SL: 5)" for five
                // patients, even if some of them produced no file.
                var pathServer = $"/DataSyncLorrinor/{mabvbh}/{dateSend.toStringChuan("yyyy-MM-dd-HH:mm:ss")}(SL: {lstBenhNhan.Count})/DataBV/";
                CommonGas.UploadFileInFolderByUrl(this.UrlUploadFileInFolder, pathServer, pathToSync);
            }
            catch (Exception ex)
            {
                throw CommonMethod.LogException(ex, new StackFrame().GetMethod(), lstBenhNhan);
            }
            finally
            {
                // The delete does not throw, so a cleanup failure cannot replace an exception
                // already being thrown. nowait runs whether or not the wait dialog was shown.
                ClsAppRun.deleteDirForceNoThrow(dirTemp);
                XWait.nowait();
            }
        }
        /// <summary>
        /// Like LoadAndSyncDrive, but appends every patient's JSON as one line of a single file and
        /// compresses only that file.
        /// </summary>
        public void LoadAndSyncDriveAllInOne_Bo(List<BenhNhan> lstBenhNhan, DateTime tuNgay, DateTime denNgay, bool showWaitting = true, Form parentForm = null)
        {
            var dirTemp = CommonMethod.CombinePath(ClsAppRun.pathDirExeRunning, "Lorrinor\\Temp");
            var pathContentXml = "";
            if (!CommonMethod.ExistsDirectory(dirTemp))
            {
                ClsAppRun.createDirForce(dirTemp);
            }
            try
            {
                if (lstBenhNhan.IsNullOrNotAny()) return;
                var dateSend = CmdPgSQL.DATESYS;
                var mabvbh = HisSystemObj.mabvbh;
                var tenbv = HisSystemObj.FindGiaTriSYS("tenbv")?.ToString() ?? "";
                // The path is fixed once before the loop, so every patient's JSON goes into the
                // same file.
                pathContentXml = CommonMethod.CombinePath(dirTemp, $"contentJsonLorrinor-{mabvbh}-{tenbv.RemoveSpecialCharacters().RemoveSign4VietnameseString()}{dateSend.toStringChuan("yyyy-MM-dd-HHmmss")}.json");
                lstBenhNhan.ForEachIfNotNull(itemBenhNhan =>
                {
                    if (showWaitting)
                    {
                        XWait.waitSet("Đang xuất [{0}/{1}]:{2} {3}....".toVFormat(lstBenhNhan.IndexOf(itemBenhNhan) + 1, lstBenhNhan.Count, itemBenhNhan.maba_arv, itemBenhNhan.holot + " " + itemBenhNhan.ten), parentForm);
                    }
                    Goi_du_lieu_kcb o = loadXmlLorrinor(new List<BenhNhan>() { itemBenhNhan }, tuNgay, denNgay, false, parentForm);
                    //Hiệu chỉnh json sắp xếp index tăng dần theo mã dùng Deserialize
                    if (o != null && o.Du_lieu_ban_dau != null && o.Du_lieu_ban_dau.Ds_benh_nhan != null && o.Du_lieu_ban_dau.Ds_benh_nhan.Benh_nhan.IsNotNullAndAny())
                    {
                        o.Du_lieu_ban_dau.Ds_benh_nhan.Benh_nhan.ForEachIfNotNull(benhnhan =>
                        {
                            //Hiệu chỉnh
                            if (benhnhan.Ds_lan_kham != null && benhnhan.Ds_lan_kham.Lan_kham.IsNotNullAndAny())
                            {
                                benhnhan.Ds_lan_kham.Lan_kham.ForEachIfNotNull(lankham =>
                                {
                                    if (lankham.Ds_thuoc != null && lankham.Ds_thuoc.Thuoc.IsNotNullAndAny()) lankham.Ds_thuoc.Thuoc = lankham.Ds_thuoc.Thuoc.OrderBy(x => x.ToJsonNewtonSerialize()).ToList();
                                    if (lankham.Ds_dvkt != null && lankham.Ds_dvkt.Dvkt.IsNotNullAndAny()) lankham.Ds_dvkt.Dvkt = lankham.Ds_dvkt.Dvkt.OrderBy(x => x.ToJsonNewtonSerialize()).ToList();
                                    if (lankham.Ds_ket_qua_cls != null && lankham.Ds_ket_qua_cls.Ket_qua_cls.IsNotNullAndAny()) lankham.Ds_ket_qua_cls.Ket_qua_cls = lankham.Ds_ket_qua_cls.Ket_qua_cls.OrderBy(x => x.ToJsonNewtonSerialize()).ToList();
                                    if (lankham.Ds_thuoc_mua_ngoai != null && lankham.Ds_thuoc_mua_ngoai.Thuoc_mua_ngoai.IsNotNullAndAny()) lankham.Ds_thuoc_mua_ngoai.Thuoc_mua_ngoai = lankham.Ds_thuoc_mua_ngoai.Thuoc_mua_ngoai.OrderBy(x => x.ToJsonNewtonSerialize()).ToList();
                                });
                            }
                        });
                        var json = o.ToJsonNewtonSerialize();
                        // Ensures the file exists before the appending writer opens it.
                        if (!File.Exists(pathContentXml)) { var m = System.IO.File.Create(pathContentXml); m.Close(); }
                        // Opens in append mode with UTF-16 encoding for each patient. WriteLine
                        // places each patient's package on its own line.
                        using (var sw = new StreamWriter(pathContentXml, true, Encoding.Unicode))
                        {
                            sw.WriteLine(json);
                        }
                    }
                });
                var pathOfFileTempName = CommonMethod.GetFileName(pathContentXml);
                string pathToSync = pathContentXml + ".rar";
                var pathServer = $"/DataSyncLorrinor/{mabvbh}/{dateSend.toStringChuan("yyyy-MM-dd-HH:mm:ss")}(SL: {lstBenhNhan.Count})/DataBV/";
                // Only the single content file is compressed, into the same path with ".rar"
                // added.
                new ClsRarMsi().CompressFile(pathContentXml, pathToSync);
                CommonGas.UploadFileInFolderByUrl(this.UrlUploadFileInFolder, pathServer, pathToSync);
            }
            catch (Exception ex)
            {
                throw CommonMethod.LogException(ex, new StackFrame().GetMethod(), lstBenhNhan);
            }
            finally
            {
                ClsAppRun.deleteDirForceNoThrow(dirTemp);
                XWait.nowait();
            }
        }
        /// <summary>
        /// Loads the patient list into lstData. soluongBenhAn is passed to the query builder, with
        /// -1 as its default.
        /// </summary>
        public void loadData(Form parentControl = null, decimal soluongBenhAn = -1)
        {
            try
            {
                // lstData is cleared first, so if the query fails it is left null rather than
                // holding the previous list.
                lstData = null;
                var dt = CmdPgSQL.GetDataTable(xSQLDSBenhNhan(soluongBenhAn));
                lstData = dt.ToList<BenhNhan>();
            }
            catch (Exception ex)
            {
                // Rethrows as a new exception tagged with this method.
                throw ex.newException(new StackFrame().GetMethod());
            }
        }
        /// <summary>
        /// Errors in this method are logged and not rethrown, so callers never see a failure.
        /// </summary>
        public void loadDataAndSyncOld(Form parentControl = null, decimal soluongBenhAn = -1)
        {
            // A fresh folder under the system temp path, named by a new GUID, so runs never share
            // it.
            var dirTemp = CommonMethod.CombinePath(Path.GetTempPath(), Guid.NewGuid().ToString() + "\\");
            if (!CommonMethod.ExistsDirectory(dirTemp))
            {
                ClsAppRun.createDirForce(dirTemp);
            }
            string mailResult = "";
            string contentXml = "";
            try
            {
                var dt = CmdPgSQL.DATESYS;
                var dtsql = CmdPgSQL.GetDataTable(xSQLDSBenhNhan(-1));
                List<BenhNhan> lstVXemBenhAn = dtsql.ToList<BenhNhan>();
                if (lstVXemBenhAn.IsNotNullAndAny())
                {
                    ket_qua ketqua;
                    try
                    {
                        // A failure building the combined XML is only logged, so the per-patient
                        // comparison below still runs.
                        contentXml = this.loadXml(lstVXemBenhAn, HisObj.MinNgayInNgayLV, HisObj.MaxNgayInNgayLV, false, null);
                    }
                    catch (Exception ex)
                    {
                        CommonMethod.LogException(ex, new StackFrame().GetMethod());
                    }

                    lstVXemBenhAn.ForEach(x =>
                    {
                        // Stores the patient's current package as JSON so it can be compared with
                        // what was last sent.
                        x.json_current = this.loadJsonOneBenhNhan(x, HisObj.MinNgayInNgayLV, HisObj.MaxNgayInNgayLV, false, parentControl);

                        lorrinor_sync fhisyncparra = new lorrinor_sync() { mabn = x.mabn, mabenhan = x.maba_arv };
                        // Selects the lastxmlsync field for rows whose mabn and mabenhan match
                        // this patient and keeps it as json_lastsend. GetDiffCurrentVsLastSync
                        // then compares the two values.
                        x.json_lastsend = CmdOver.fhisync.GetString(GenerateSelect.CreateSQLSelectOfFieldsByFields(fhisyncparra, v_Compare.Equals, v_Datetime.NowTime, v_Coalesce.EmptyString, O2.OfParaName(fhisyncparra, y => new { y.lastxmlsync }), O2.OfParaName(fhisyncparra, y => new { y.mabn, y.mabenhan })));
                        x.GetDiffCurrentVsLastSync();
                    });
                    // Builds one sync package from the whole list and sends it.
                    ketqua = SendXml.sendGoidulieuKCBSync(CreateGoidulieuSync(lstVXemBenhAn));

                    // Success requires a non-null result whose ma_ket_qua equals "1", ignoring
                    // case. Any other result sends no mail.
                    if (ketqua.IsNotNull() && CommonMethod.EqualsIgnoreCase(ketqua.ma_ket_qua, "1"))
                    {
                        try
                        {
                            // The subject carries the package type, the sender username, the
                            // hospital name and the database time taken at the start. A mail
                            // failure is only logged.
                            ClsEmail.sendGmailPELBETORHotro(new string[] { "hotro1@mail.example", "hotro2@mail.example" }, "Đồng bộ dữ liệu Lorrinor", v_PackageType.KBDSync.toVString() + " - [" + SendXml.Username + "]" + SendXml.Tenbv + " ngày " + dt.toStringTimeChuan(), mailResult);
                        }
                        catch (Exception ex)
                        {
                            CommonMethod.LogException(ex, new StackFrame().GetMethod());
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                CommonMethod.LogException(ex, new StackFrame().GetMethod());
            }
            finally
            {
                ClsAppRun.deleteDirForce(dirTemp);
            }
        }
        /// <summary>
        /// Always queries the full patient list with -1 and exports it for the working-date range
        /// in HisObj, with no wait dialog. Exceptions from LoadAndSyncDrive are logged here and not
        /// rethrown.
        /// </summary>
        public void loadDataAndSync(Form parentControl = null, decimal soluongBenhAn = -1)
        {
            try
            {
                var dt = CmdPgSQL.DATESYS;
                var dtsql = CmdPgSQL.GetDataTable(xSQLDSBenhNhan(-1));
                List<BenhNhan> lstVXemBenhAn = dtsql.ToList<BenhNhan>();
                if (lstVXemBenhAn.IsNotNullAndAny())
                {
                    LoadAndSyncDrive(lstVXemBenhAn, HisObj.MinNgayInNgayLV, HisObj.MaxNgayInNgayLV, false);
                }
            }
            catch (Exception ex)
            {
                CommonMethod.LogException(ex, new StackFrame().GetMethod());
            }
        }
    }
}
