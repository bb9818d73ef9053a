/*
 * Moves installer packages into PostgreSQL and back out to client folders. installToDB unpacks a
 * rar/zip, exe or msi step by step until it has the MSI's extracted files, stores each file as a
 * large object, and writes one public.module row per file under the chosen module key. loadClient
 * goes the other way: it compares the running executable's version with the stored one and, when
 * they differ, writes the changed files into a destination folder. checkStruc and checkTable
 * create the database and table on demand, and delModule clears a module before it is reinstalled.
 * ReActiveVersionInfo re-registers files from a VersionInfo and reports progress through the
 * static EventHandler.
 */
using PELBETOR.Common;
using PELBETOR.ClsPostgres;
using Roo.Exe;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.IO;
using PELBETOR.Entity.HosAdmin;

namespace PELBETOR.Adapter.HosAdmin
{
    public static class AInstallModule
    {
        /// <summary>
        /// Raised by ReActiveVersionInfo once per file, with the total count, the file's index and
        /// the file object. While it is null, no progress is reported.
        /// </summary>
        public static EventHandler<EventSteps> EventHandler;
        /// <summary>
        /// Live view of the shared module map, not a copy. The key is the module code and the value
        /// is the run file name. installToDB looks up by key, while loadClient searches the values
        /// to find the key for a running executable.
        /// </summary>
        public static Dictionary<String, String> dicModule
        {
            get
            {
                return PELBETOR.Model.HOSCommon.dicModule;
            }
        }

        /// <summary>
        /// Errors are rethrown through newException together with the current method, as every
        /// wrapper in this class does.
        /// </summary>
        public static Boolean existsDBApp()
        {
            try
            {
                return CmdOver.App.existDatabase;
            }
            catch (Exception ex)
            {
                throw ex.newException(new System.Diagnostics.StackFrame().GetMethod());
            }
        }

        /// <summary>
        /// Forces creation of the application database only when it is missing. Table creation
        /// depends on this running first.
        /// </summary>
        private static void checkDB()
        {
            try
            {
                if (!CmdOver.App.existDatabase)
                {
                    CmdOver.App.createForceDatabase();
                }
            }
            catch (Exception ex)
            {
                throw ex.newException(new System.Diagnostics.StackFrame().GetMethod());
            }
        }

        public static Boolean existsTable()
        {
            try
            {
                // Checks only the "module" table in the "public" schema, which is the only table
                // this class reads or writes.
                return CmdOver.App.existsTable("public", "module");
            }
            catch (Exception ex)
            {
                throw ex.newException(new System.Diagnostics.StackFrame().GetMethod());
            }
        }

        private static void checkTable()
        {
            // The DDL is built up front but run only when the table is missing. The md5 column is
            // already part of the CREATE, so new tables never need the ALTER in checkStruc.
            String sql = "";

            sql += " CREATE TABLE public.module ( ";
            sql += "   module VARCHAR(255) DEFAULT '', ";
            sql += "   name VARCHAR(255) DEFAULT '', ";
            sql += "   folder VARCHAR(255) DEFAULT '', ";
            sql += "   version VARCHAR(255) DEFAULT '', ";
            sql += "   version_file VARCHAR(255) DEFAULT '', ";
            sql += "   noid NUMERIC(20,6) DEFAULT 0, ";
            sql += "   run VARCHAR(255) DEFAULT ''::character varying, ";
            sql += "   md5 VARCHAR(100) DEFAULT ''::character varying ";
            sql += " ); ";
            sql += "  ";
            sql += " COMMENT ON COLUMN public.module.module ";
            sql += " IS 'Module'; ";
            sql += "  ";
            sql += " COMMENT ON COLUMN public.module.name ";
            sql += " IS 'Tên file'; ";
            sql += "  ";
            sql += " COMMENT ON COLUMN public.module.version ";
            sql += " IS 'Phiên bản module'; ";
            sql += "  ";
            sql += " COMMENT ON COLUMN public.module.version_file ";
            sql += " IS 'Phiên bản từng file chi tiết'; ";
            sql += "  ";
            sql += " COMMENT ON COLUMN public.module.noid ";
            sql += " IS 'noid file'; ";
            sql += "  ";
            sql += " COMMENT ON COLUMN public.module.run ";
            sql += " IS 'Tập tin thực thi'; ";

            try
            {
                // The database must exist before the table check can query it.
                checkDB();
                if (!existsTable())
                {
                    CmdOver.App.ExecuteSQL(sql);
                    // Runs only right after the table is created, so it happens once per table
                    // rather than on every check.
                    CmdOver.App.CreateOidTable("public", "module");
                }
            }
            catch (Exception ex)
            {
                throw ex.newException(new System.Diagnostics.StackFrame().GetMethod());
            }
        }

        /// <summary>
        /// Makes sure the database and table exist, then tries to add and default the md5 column.
        /// If the column already exists, the ALTER fails and the empty catch swallows it, so the
        /// method can be called repeatedly.
        /// </summary>
        public static void checkStruc()
        {
            checkDB();
            checkTable();

            try
            {
                //md5
                String sql = "";
                sql = "";
                sql += " ALTER TABLE public.module ";
                sql += " ADD COLUMN md5 VARCHAR(100); ";
                sql += " ALTER TABLE public.module ";
                sql += " ALTER COLUMN md5 SET DEFAULT ''; ";
                CmdOver.App.ExecuteSQL(sql);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reads the whole file into memory and stores it as one large object, returning its oid,
        /// which is later written to the noid column. A missing file throws a message that includes
        /// the path.
        /// </summary>
        private static Int32 saveTo(String pathFile)
        {
            if (!File.Exists(pathFile)) throw new Exception("Không tìm thấy tập tin.{0}".toVFormat(pathFile.toVString().AddBothNewLine()));
            try
            {
                using (FileStream fs_src = File.OpenRead(pathFile))
                {
                    byte[] fileBytes = new byte[fs_src.Length];
                    fs_src.Read(fileBytes, 0, (int)fs_src.Length);
                    Int32 noid = CmdOver.App.SaveLargeObject(fileBytes);
                    return noid;
                }
            }
            catch (Exception ex)
            {
                throw ex.newException(new System.Diagnostics.StackFrame().GetMethod());
            }
        }

        /// <summary>
        /// Writes the large object identified by noidString to pathToWriteFile. The data is first
        /// written to a private temp copy, and only then is the target replaced. If the download
        /// fails, the target has already been deleted and is not restored.
        /// </summary>
        private static void loadTo(String pathToWriteFile, String noidString)
        {
            #region Xoa file neu ton tai
            // An existing target is removed before the download. A failed delete is ignored here,
            // but it surfaces later when File.Copy refuses to overwrite.
            if (File.Exists(pathToWriteFile))
            {
                try
                {
                    ClsAppRun.tryDeleteFile(pathToWriteFile);
                }
                catch
                { }
            }
            #endregion

            // The shared temp folder is wiped before use so that leftovers from earlier calls
            // cannot mix in. It is wiped again in finally.
            String tempDir = ClsExtensionMethods.forceCombinePath(Path.GetTempPath(), new string[] { "installToDB", "loadClient" });
            ClsAppRun.deleteDirForce(tempDir);
            // A random 20-character subfolder keeps the original file name, so the temp copy never
            // collides with another file of the same name.
            String filePathToWrite = ClsExtensionMethods.forceCombinePath(tempDir, new string[] { ClsExtensionMethods.RandomString(20), Path.GetFileName(pathToWriteFile) });
            ClsAppRun.createDirForce(Path.GetDirectoryName(filePathToWrite));

            try
            {
                // noid is stored as NUMERIC(20,6), so the text may look like "12345.000000". It
                // goes through toDecimal before Int32 so that this form still parses to 12345.
                File.WriteAllBytes(filePathToWrite, CmdOver.App.GetLargeObject(Convert.ToInt32(noidString.toDecimal())));

                if (File.Exists(pathToWriteFile))
                {
                    try
                    {
                        ClsAppRun.tryDeleteFile(pathToWriteFile);
                    }
                    catch
                    { }
                }
                // Copy does not overwrite. If the target still exists because both deletes failed,
                // this throws and the exception is rewrapped below.
                File.Copy(filePathToWrite, pathToWriteFile);

                try
                {
                    ClsAppRun.tryDeleteFile(filePathToWrite);
                }
                catch
                { }
            }
            catch (Exception ex)
            {
                throw ex.newException(new System.Diagnostics.StackFrame().GetMethod());
            }
            finally
            {
                try
                {
                    ClsAppRun.deleteDirForce(tempDir);
                }
                catch
                { }
            }
        }

        /// <summary>
        /// Both paths are made absolute, stripped of trailing separators and given exactly one,
        /// then prefix-compared without regard to case. For example, base C:\app and path C:\app2\x
        /// give "C:\app\" and "C:\app2\x\", which is not a match. A path equal to the base counts
        /// as inside.
        /// </summary>
        private static Boolean isInsideFolder(String baseFolder, String path)
        {
            Char[] separators = new Char[] { Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar };
            String basePath = Path.GetFullPath(baseFolder).TrimEnd(separators) + Path.DirectorySeparatorChar;
            String fullPath = Path.GetFullPath(path).TrimEnd(separators) + Path.DirectorySeparatorChar;
            return fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Deletes the large object only if pg_largeobject still has a row for that oid, so an
        /// already-removed object does not raise an error.
        /// </summary>
        private static void DelFile(Int32 noid)
        {
            try
            {
                if (CmdOver.App.GetString("SELECT loid FROM pg_largeobject where loid = {0} LIMIT 1;".toVFormat(noid)) != "")
                    CmdOver.App.DeleteLargeObject(noid);
            }
            catch (Exception ex)
            {
                throw ex.newException(new System.Diagnostics.StackFrame().GetMethod());
            }
        }

        /// <summary>
        /// Deletes every row whose module matches case-insensitively. Large objects are removed
        /// only for rows in the returned table, and only when that table has a noid column. A
        /// failing DelFile is skipped so the remaining rows are still processed.
        /// </summary>
        public static void delModule(String moduleString)
        {
            try
            {
                String sql = "";
                sql += " DELETE FROM public.module ";
                sql += " WHERE upper(module) = upper({0}) ".toVFormat(moduleString.toPgVAR());
                DataTable dt = CmdOver.App.ExecuteReturnDataTable(sql);
                if (dt.IsNotNull() && dt.IsRowCountGreater0() && dt.Columns.Contains("noid"))
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        try
                        {
                            DelFile(Convert.ToInt32(dr["noid"].toDecimal()));
                        }
                        catch { }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex.newException(new System.Diagnostics.StackFrame().GetMethod());
            }
        }

        /// <summary>
        /// Extracts through the Windows Shell COM objects, copying each top-level archive item into
        /// folderPath. A missing archive throws FileNotFoundException, and a missing destination is
        /// created first.
        /// </summary>
        public static void UnZip(String zipFile, String folderPath)
        {
            if (!File.Exists(zipFile)) throw new FileNotFoundException();
            if (!Directory.Exists(folderPath)) Directory.CreateDirectory(folderPath);

            Shell32.Shell objShell = new Shell32.Shell();
            Shell32.Folder destinationFolder = objShell.NameSpace(folderPath);
            Shell32.Folder sourceFile = objShell.NameSpace(zipFile);
            foreach (var file in sourceFile.Items())
            {
                destinationFolder.CopyHere(file, 20);
            }
        }

        /// <summary>
        /// Returns false after a warning for an unknown module, a missing file, zero or several
        /// installers, or a missing run file. Returns true once files are stored, and also when the
        /// path has no recognized extension and nothing is unpacked. Each stage may change pathFile
        /// for the next one: archive, then exe, then msi.
        /// </summary>
        public static Boolean installToDB(String pathFile, String moduleString, System.Windows.Forms.Form parentFrom)
        {
            if (!dicModule.ContainsKey(moduleString))
            {
                XMsgBox.Warn("Chưa chọn module cài đặt.", parentFrom);
                return false;
            }

            ClsRarMsi rarMsi = new ClsRarMsi();
            // Each call uses fresh random folders under temp\installToDB\Rar, Msi and Exe.
            String file_temp_extract = ClsExtensionMethods.forceCombinePath(Path.GetTempPath(), new string[] { "installToDB", "Rar", ClsExtensionMethods.RandomString(20) });
            String file_temp_Msi = ClsExtensionMethods.forceCombinePath(Path.GetTempPath(), new string[] { "installToDB", "Msi", ClsExtensionMethods.RandomString(20) });
            String file_temp_Exe = ClsExtensionMethods.forceCombinePath(Path.GetTempPath(), new string[] { "installToDB", "Exe", ClsExtensionMethods.RandomString(20) });
            // GetDirectoryName gives the Rar, Msi and Exe parent folders, so all leftovers from
            // earlier calls are deleted, not just this call's folder.
            ClsAppRun.deleteDirForce(Path.GetDirectoryName(file_temp_extract));
            ClsAppRun.deleteDirForce(Path.GetDirectoryName(file_temp_Msi));
            ClsAppRun.deleteDirForce(Path.GetDirectoryName(file_temp_Exe));

            try
            {
                if (pathFile.IsEmpty() || !ClsAppRun.existsFile(pathFile)) return false;
                // Stage 1 reduces an archive to the single .msi or .exe inside it.
                if (ClsExtensionMethods.endsWithForce(pathFile, ".rar") ||
                    ClsExtensionMethods.endsWith(pathFile, ".zip"))
                {
                    ClsAppRun.createDirForce(file_temp_extract);
                    XWait.waitSet("Đang thực hiện giải nén ...", parentFrom);
                    XWait.waitAddNewLine(pathFile, parentFrom);
                    if (ClsExtensionMethods.endsWithForce(pathFile, ".rar"))
                    {
                        rarMsi.DecompressRar(pathFile, file_temp_extract);                        
                    }
                    else
                    {
                        UnZip(pathFile, file_temp_extract);
                    }

                    var files_extract = Directory.GetFiles(file_temp_extract, "*.*", SearchOption.AllDirectories).ToList();
                    files_extract = files_extract.Where(x => ClsExtensionMethods.endsWithForce(x, ".msi") || ClsExtensionMethods.endsWithForce(x, ".exe")).Select(x => x).ToList();
                    // Exactly one installer is required. For example, an archive holding both
                    // setup.exe and setup.msi gives a count of 2 and stops with a warning.
                    if (files_extract.IsNull() || files_extract.Count() == 0 || files_extract.Count() > 1)
                    {
                        XMsgBox.Warn("Không xác định được tập tin cài đặt.\nVui lòng giải nén rồi chọn lại tập tin cần cài đặt.", parentFrom);
                        return false;
                    }

                    if (files_extract.IsNotNull() && files_extract.Count() == 1)
                        pathFile = files_extract.First();
                }
                // Stage 2 unpacks an exe, whether it was given directly or came from stage 1, and
                // requires exactly one .msi anywhere in the result.
                if (ClsExtensionMethods.endsWithForce(pathFile, ".exe"))
                {
                    ClsAppRun.createDirForce(file_temp_Exe);
                    XWait.waitSet("Đang thực hiện giải nén Exe ...", parentFrom);
                    XWait.waitAddNewLine(Path.GetFileName(pathFile), parentFrom);
                    rarMsi.DecompressExe(pathFile, file_temp_Exe);                    
                    var files_exe = Directory.GetFiles(file_temp_Exe, "*.msi", SearchOption.AllDirectories).ToList();
                    if (files_exe.IsNull() || files_exe.Count() == 0 || files_exe.Count() > 1)
                    {
                        XMsgBox.Warn("Không xác định được tập tin cài đặt.\nVui lòng giải nén rồi chọn lại tập tin cần cài đặt.", parentFrom);
                        return false;
                    }

                    if (files_exe.IsNotNull() && files_exe.Count() == 1)
                        pathFile = files_exe.First();
                }
                // Stage 3 unpacks the msi. This folder then holds the files to be stored.
                if (ClsExtensionMethods.endsWithForce(pathFile, ".msi"))
                {
                    ClsAppRun.createDirForce(file_temp_Msi);
                    XWait.waitSet("Đang thực hiện giải nén Msi ...", parentFrom);
                    XWait.waitAddNewLine(Path.GetFileName(pathFile), parentFrom);
                    rarMsi.DecompressMsi(pathFile, file_temp_Msi);
                }
                // The Msi folder exists only if stage 3 created it, so this check doubles as the
                // signal that there are files to store.
                if (ClsAppRun.existsFolder(file_temp_Msi))
                {
                    var list_files = Directory.GetFiles(file_temp_Msi, "*.*", SearchOption.AllDirectories).ToList();
                    if (list_files.IsNull() || list_files.Count() == 0) return false;
                    String pathInstallModule = "";
                    IEnumerable<String> en_pathInstall = null;

                    // pathInstallModule starts empty, so this exact-name lookup always runs.
                    if (pathInstallModule.IsEmpty())
                    {
                        // First choice is a file whose name equals the module's run file name.
                        en_pathInstall = list_files.Where(x => ClsExtensionMethods.forceEqual(Path.GetFileName(x), dicModule[moduleString])).Select(x => x);
                        if (en_pathInstall.IsNotNullAndAny()) pathInstallModule = en_pathInstall.FirstOrNew();
                    }

                    if (pathInstallModule.IsEmpty())
                    {
                        // The fallback is any full path that contains the run name and ends in
                        // .exe. This also matches a run name that appears only in a folder name.
                        en_pathInstall = list_files.Where(x => x.forceContains(dicModule[moduleString]) && x.ToLower().endsWith(".exe")).Select(x => x);
                        if (en_pathInstall.IsNotNullAndAny()) pathInstallModule = en_pathInstall.FirstOrNew();
                    }
                    
                    if (pathInstallModule.IsEmpty())
                    {
                        XMsgBox.Warn("Không tìm thấy tập tin {0}. Vui lòng chọn đúng tập tin cài đặt.".toVFormat(dicModule[moduleString].ToHTMLBold()), parentFrom);
                        return false;
                    }

                    // The run file's FileVersion becomes the version column of every row.
                    // loadClient compares this value with the client's own executable.
                    String version_App = FileVersionInfo.GetVersionInfo(pathInstallModule).FileVersion;
                    #region xu ly ngon ngu Xml không hiểu ký tự escape '\' mà html và windows đều hiểu
                    // The session setting is changed only when it is not already on. This keeps
                    // backslashes in the inserted folder paths literal.
                    if (CmdOver.App.GetString("SHOW standard_conforming_strings") != "on")
                    {
                        CmdOver.App.ExecuteSQL("SET standard_conforming_strings = on;");
                    }
                    #endregion

                    try
                    {
                        // Old rows are removed before inserting, so the table holds only this
                        // install's files. If a later insert fails, the deleted rows are not
                        // restored.
                        delModule(moduleString);
                        Int32 count = 0;
                        String str_remove = "";
                        XWait.waitSet("Đang chuẩn bị dữ liệu nén Gzip....", parentFrom);

                        #region Tạo Version
                        // When the module maps to no known kind, or the lookup throws, the version
                        // publishing step is skipped and only the file rows are written.
                        V_KindExe kindExe = V_KindExe.KIND_EXE_NONE;
                        try
                        {
                            kindExe = Utils.GetV_KindExeBy(dicModule[moduleString]);
                        }
                        catch
                        {
                            kindExe = V_KindExe.KIND_EXE_NONE;
                        }
                        if (kindExe != V_KindExe.KIND_EXE_NONE)
                        {
                            InMain inMain = new InMain(kindExe);
                            Roo.Exe.InGdrive.VersionInfo versionInfo = new Roo.Exe.InGdrive.VersionInfo()
                            {
                                datecreated = CmdOver.App.DATESYS,
                                featuresContent = "Cập nhật bởi Quản trị hệ thống",
                                isActive = true,
                                version = version_App
                            };
                            // The millisecond timestamp derived from datecreated also serves as
                            // the activation key passed to ActiveKey below.
                            versionInfo.datecreatedUnix = versionInfo.datecreated.toDateTime().CurrentTimeMillis();
                            versionInfo.SaveToPg(inMain.InSyncUpdater.InPgSvrApp, list_files.ToList());
                            inMain.InSyncUpdater.SyncToPgBy(versionInfo);
                            PgActive ins_PgActive = new PgActive(inMain.VKindExe);
                            ins_PgActive.ActiveKey(inMain.InSyncUpdater.InPgSvrApp, versionInfo.datecreatedUnix.toVString());
                        }
                        #endregion

                        XWait.waitSet("Đang cập nhật tập tin lên máy chủ....", parentFrom);
                        // For each extracted file, the code reads its version, relative folder and
                        // MD5, stores its bytes as a large object, and inserts a row.
                        foreach (var f in list_files)
                        {
                            ++count;
                            String fileName = Path.GetFileName(f);
                            String fileName_VersionApp = FileVersionInfo.GetVersionInfo(f).FileVersion;
                            // Removing the temp root and the file name from the full path leaves
                            // the relative folder. For example, root C:\T\Msi\K and file
                            // C:\T\Msi\K\bin\a.dll give "\bin\". Replace removes every occurrence
                            // of the file name in the path, not only the last one.
                            String folderName = f.Replace(file_temp_Msi, "").Replace(fileName, "");
                            String md5Checksum = Utils.GetMD5Checksum(f);

                            String mes = "[{0}/{1}] {2}....".toVFormat(count, list_files.Count(), fileName);
                            // The first file adds a progress line, and each later file replaces
                            // the previous message, so a single line updates, such as "[3/10]
                            // a.dll....".
                            if (count == 1) XWait.waitAddNewLine(mes, parentFrom); else XWait.waitReplace(str_remove, mes);
                            str_remove = mes;

                            // The large object is saved before the row is inserted, so the row's
                            // noid always refers to an existing object.
                            Int32 noid = saveTo(f);

                            #region insert table
                            String sql = "";
                            sql += " INSERT INTO public.module ";
                            sql += "     (module, name, folder, version, version_file, noid, run, md5) ";
                            sql += " VALUES ";
                            // The run column holds the module's mapped run file name, which is the
                            // same for every row of the module.
                            sql += "     ({0},{1},{2},{3},{4},{5},{6},{7}) ".toVFormat(moduleString.toPgVAR(),
                                fileName.toPgVAR(), folderName.toPgVAR(), version_App.toPgVAR(),
                                fileName_VersionApp.toPgVAR(), noid,
                                dicModule[moduleString].toPgVAR(), md5Checksum.toPgVAR());
                            sql += " ;";
                            CmdOver.App.ExecuteSQL(sql);
                            #endregion
                        }
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                System.Reflection.MethodBase ma = (new System.Diagnostics.StackFrame()).GetMethod();
                // The exception gains the declaring type and method name before it propagates.
                throw ex.AddString("Lỗi code [{0}]".toVFormat(ma.DeclaringType.FullName + "." + ma.Name));
            }
            finally
            {
                // The wait dialog is closed, and each temp folder is deleted in its own try, so
                // one failed delete does not stop the others.
                XWait.nowait();

                try
                {
                    Directory.Delete(file_temp_Exe, true);
                }
                catch
                {
                }

                try
                {
                    Directory.Delete(file_temp_extract, true);
                }
                catch
                {
                }
                try
                {
                    Directory.Delete(file_temp_Msi, true);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Returns false when the database or table is missing, when no module matches the path, or
        /// when versions are equal. Otherwise it downloads the changed files and returns true.
        /// </summary>
        public static Boolean loadClient(String pathFileRun, String dirDest)
        {
            #region checkEnv
            if (!existsDBApp()) return false;
            if (!existsTable()) return false;
            #endregion

            try
            {
                String moduleStr_d = "";
                try
                {
                    // The module key is the first entry whose run name appears in the path.
                    // ".vshost.exe" is mapped to ".exe" so that X.vshost.exe matches an entry for
                    // X.exe. A failed lookup leaves the key empty.
                    moduleStr_d = dicModule.Where(x => pathFileRun.Replace(".vshost.exe", ".exe").forceContains(x.Value)).Select(x => x).FirstOrNew().Key;
                }
                catch { }
                if ((moduleStr_d ?? "") == "") return false;

                #region Kiểm tra nếu đúng phiên bản thì thoát
                String sql = "";
                // The executable's own FileVersion is compared with the version stored at install
                // time.
                String r = FileVersionInfo.GetVersionInfo(pathFileRun).FileVersion;
                sql = "";
                sql += " SELECT DISTINCT version FROM public.module ";
                sql += " WHERE UPPER(module) = UPPER({0}) LIMIT 1;".toVFormat(moduleStr_d.toPgVAR());
                String moduleStr = "";
                try
                {
                    // A failed query leaves the stored version empty, so the comparison below
                    // fails and the download goes ahead.
                    moduleStr = CmdOver.App.GetString(sql).toVString();
                }
                catch { }

                // Equal versions mean the client is current, and false signals that nothing was
                // written.
                if (r == moduleStr) return false;
                #endregion

                sql = "";
                sql += " SELECT * FROM public.module ";
                sql += " WHERE   UPPER(module) = UPPER({0}) ".toVFormat(moduleStr_d.toPgVAR());
                // Rows with this one fixed file name are never downloaded.
                sql += "     AND UPPER(name) <> UPPER('LORDELIX.ModuleClient.exe') ";
                sql += " ;";

                DataTable dt = new DataTable();
                try
                {
                    // A failed query leaves an empty table, so the method returns true without
                    // writing anything or setting the completion mark.
                    dt = CmdOver.App.GetDataTable(sql);
                }
                catch { }

                if (dt != null && dt.Rows.Count > 0)
                {
                    String folder_Rt = dirDest;
                    if (!Directory.Exists(folder_Rt)) Directory.CreateDirectory(folder_Rt);

                    foreach (DataRow dr in dt.Rows)
                    {
                        String filePath = "";
                        String name = dr["name"]?.ToString() ?? "";
                        String version_file_name = dr["version_file"]?.ToString() ?? "";
                        String noid = dr["noid"]?.ToString() ?? "";
                        String folder = dr["folder"]?.ToString() ?? "";

                        filePath = ClsExtensionMethods.forceCombinePath(folder_Rt, new string[] { folder, name });
                        // Skips rows whose folder and name resolve outside dirDest, such as a
                        // folder of "..\..\".
                        if (!isInsideFolder(folder_Rt, filePath)) continue;
                        if ((folder ?? "") != "")
                        {
                            if (!isInsideFolder(folder_Rt, ClsExtensionMethods.forceCombinePath(folder_Rt, new string[] { folder }))) continue;
                            // The subfolder must exist before loadTo copies the file into it.
                            ClsExtensionMethods.forceCombineAndCreateFolder(folder_Rt, folder); /*Để tạo trước thư mục*/
                        }

                        Boolean isReWrite = false;
                        #region Kiểm tra phiên bản để tải nhánh
                        if (File.Exists(filePath))
                        {
                            String file_versionOld = "";
                            try
                            {
                                file_versionOld = FileVersionInfo.GetVersionInfo(filePath).FileVersion ?? "";
                            }
                            catch { }

                            if (version_file_name == "" || file_versionOld != version_file_name)
                            {
                                isReWrite = true;
                            }
                        }
                        else
                        {
                            isReWrite = true;
                        }
                        #endregion

                        #region Ghi lại file
                        if (isReWrite)
                        {
                            if (File.Exists(filePath))
                            {
                                try
                                {
                                    File.Delete(filePath);
                                }
                                catch { }
                            }
                            loadTo(filePath, noid);
                        }
                        #endregion
                    }
                    // The download-completed mark is written only when at least one row was
                    // returned.
                    ClsAppRun.WRITE_MARK_DOWNLOAD_COMPLETED(dirDest);
                }

                return true;
            }
            catch (Exception ex)
            {
                System.Reflection.MethodBase ma = (new System.Diagnostics.StackFrame()).GetMethod();
                throw ex.AddString("Lỗi code [{0}]".toVFormat(ma.DeclaringType.FullName + "." + ma.Name));
            }
        }

        #region Goted
        /// <summary>
        /// Kích hoạt lại installModule
        /// </summary>
        /// <param name="installModule"></param>
        /// <param name="versionInfo"></param>
        /// <returns></returns>
        public static Boolean ReActiveVersionInfo(EInstallModule installModule, Roo.Exe.InGdrive.VersionInfo versionInfo)
        {
            // Returns false for a null VersionInfo, a null module, or an empty file list.
            try
            {
                if (versionInfo.IsNull()) return false;
                if (installModule.IsNull()) return false;
                if (versionInfo.files.IsNullOrNotAny()) return false;
                // The InMain is built from the module's kind, and its server connection handles
                // every read and write below.
                InMain ins_InMain = new InMain(installModule.GetKindExe());

                var ls_v_programs = ins_InMain.InSyncUpdater.InPgSvrApp.GetModulesForce(ins_InMain.VKindExe);

                Boolean ok = true;
                // The progress index comes from IndexOf, so it is the position of the first equal
                // entry in the list.
                foreach (var fileInfo in versionInfo.files)
                {
                    #region Hiển thị progess
                    if (EventHandler != null)
                    {
                        EventHandler(null, new EventSteps()
                        {
                            TotalCount = versionInfo.files.Count,
                            IndexStep = versionInfo.files.IndexOf(fileInfo),
                            ObjectStep = fileInfo
                        });
                    }
                    #endregion

                    PgModule ins_PgModule = new PgModule()
                    {
                        name = fileInfo.name,
                        md5 = fileInfo.md5Checksum,
                        module = installModule.Module,
                        run = installModule.TenFile,
                        version = versionInfo.version,
                        version_file = fileInfo.version
                    };

                    #region Kiểm tra tồn tại đã thực hiện làm mới dữ liệu trước đó rồi, thì bỏ qua
                    // A file already recorded with the same name, md5 and run is skipped, so a
                    // repeated call only processes what was missed. A skipped file leaves ok
                    // unchanged.
                    if (!ins_PgModule.IsExistRecordBy(ins_InMain.InSyncUpdater.InPgSvrApp, "name", "md5", "run"))
                    {
                        // The stored object is copied through UnzipLargeObject into a new oid. A
                        // negative result marks a failure.
                        ins_PgModule.noid = ins_InMain.InSyncUpdater.InPgSvrApp.UnzipLargeObject(Convert.ToInt32(fileInfo.noid));
                        if (ins_PgModule.noid < 0)
                        {
                            ok = false;
                        }
                        else
                        {
                            String sql = "";
                            // The old row with the same name and module is deleted and the new one
                            // inserted in a single batch.
                            sql += ins_PgModule.CreateSQLDeleteAllDataBy("name", "module") + ";";
                            sql += ins_PgModule.CreateSQLInsertAllData() + ";";
                            ok = ins_InMain.InSyncUpdater.InPgSvrApp.ExecuteSQLOK(sql);
                        }
                    }
                    #endregion

                    // Processing stops at the first failure. Rows written before that point stay
                    // in place.
                    if (!ok)
                    {
                        break;
                    }
                }

                #region Check
                // After all files succeed, every row with this run name gets the version with "v."
                // removed regardless of case. For example, "V.2.3.1" becomes "2.3.1".
                if (ok)
                {
                    String sql = "";
                    sql += " UPDATE public.module ";
                    sql += " SET version = {0} ".toVFormat(versionInfo.version.ReplaceCaseInsensitive("v.", "").toPgVAR());
                    sql += " WHERE  UPPER(run)=UPPER({0}) ".toVFormat(installModule.TenFile.toPgVAR());
                    ok = ins_InMain.InSyncUpdater.InPgSvrApp.ExecuteSQLOK(sql);
                }
                #endregion

                return ok;
            }
            catch (Exception ex)
            {
                // Any exception is passed to Utils.LogException, and its result is thrown.
                throw Utils.LogException(ex, "", new System.Diagnostics.StackFrame().GetMethod(), null);
            }
        }
        #endregion
    }
}
