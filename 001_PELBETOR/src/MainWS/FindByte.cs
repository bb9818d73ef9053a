/*
 * Finds a binary file by name and version through three sources (a web service via OnWS, a
 * database via OnDB, and directories on disk) and returns it as an EByte read from disk. The
 * constructor expands the given name into candidate file names, and each lookup tries them in
 * order and stops at the first hit. Files fetched remotely are written to the path
 * CommonLocal.CreatePath gives for that name and version, and a file already at that path is
 * reused. GetEbyte tries the web service, then the database, then disk. The other lookups catch
 * their own errors, log them through ELog and return an empty string or null.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Web.Services;

namespace PELBETOR.MainWS
{
    public class FindByte
    {
        #region Constructor
        public FindByte(string dllName)
        {
            InitName(dllName);
        }
        #endregion Constructor

        #region Thuộc tính

        /// <summary>
        /// Tên tìm kiếm trỏ đến WS, DB hoặc local
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Tên tìm exe
        /// </summary>
        public string NameExe { get; set; }

        /// <summary>
        /// Tên tìm dll
        /// </summary>
        public string NameDll { get; set; }

        public List<string> LstName { get; set; }

        #endregion Thuộc tính

        #region Phương thức Xử lý

        /// <summary>
        /// dllName must not be null. The suffix test ignores case: HosAdmin gives HosAdmin.dll then
        /// HosAdmin.exe, while HosAdmin.dll gives only itself, so a .dll candidate is always tried
        /// before an .exe one.
        /// </summary>
        private void InitName(string dllName)
        {
            Name = dllName;
            if (Name.ToUpper().EndsWith(".dll".ToUpper()))
            {
                NameDll = Name;
                NameExe = "";
            }
            else if (Name.ToUpper().EndsWith(".exe".ToUpper()))
            {
                NameDll = "";
                NameExe = Name;
            }
            else
            {
                NameDll = Name + ".dll";
                NameExe = Name + ".exe";
            }
            LstName = new List<string>();
            if (NameDll != "") LstName.Add(NameDll);
            if (NameExe != "") LstName.Add(NameExe);
        }

        #region Version
        /// <summary>
        /// Lấy chuỗi version từ web services
        /// </summary>
        /// <returns></returns>
        public string GetVersionWS()
        {
            var output = "";
            // Creating the ELog writes the method start lines, and WriteEndMethod below records
            // the result, so each call adds entries to the daily log.
            var eLog = new ELog(new StackFrame().GetMethod());
            try
            {
                foreach (var name in LstName)
                {
                    try
                    {
                        // Appending an empty string turns a null result into an empty string; an
                        // error for one name is ignored so that the next name is tried.
                        output = OnWS.GetValue(OnWS.v_Method.GetVersion, name) + "";
                    }
                    catch { }
                    if ((output ?? "") != "")
                    {
                        break;
                    }
                }
                eLog.WriteEndMethod(output);
                return output;
            }
            catch (Exception ex)
            {
                eLog.WriteException(ex);
                return "";
            }
        }

        /// <summary>
        /// Lấy chuỗi version từ db
        /// </summary>
        /// <returns></returns>
        public string GetVersionDB()
        {
            var output = "";
            var eLog = new ELog(new StackFrame().GetMethod());
            try
            {
                foreach (var name in LstName)
                {
                    try
                    {
                        // A null or empty result moves on to the next name, and the first
                        // non-empty version wins.
                        output = OnDB.getVersionDBOn(name);
                    }
                    catch { }
                    if ((output ?? "") != "")
                    {
                        break;
                    }
                }
                eLog.WriteEndMethod(output);
                return output;
            }
            catch (Exception ex)
            {
                eLog.WriteException(ex);
                return "";
            }
        }

        /// <summary>
        /// Lấy chuỗi version local
        /// </summary>
        /// <returns></returns>
        public string GetVersionLocal()
        {
            var output = "";
            var eLog = new ELog(new StackFrame().GetMethod());
            try
            {
                foreach (var name in LstName)
                {
                    //Vì dịch vụ có thể chạy ở thư mục con nên tìm theo mọi thứ mục
                    if (Directory.Exists(CommonLocal.PathDirBinExeRunning))
                    {
                        // The search is recursive; among files with exactly this name, the most
                        // recently written one supplies the version.
                        var lst = Directory.GetFiles(CommonLocal.PathDirBinExeRunning, name, SearchOption.AllDirectories).ToList();
                        if (lst.Any())
                        {
                            lst = lst.OrderByDescending(x => new FileInfo(x).LastWriteTime).ToList();
                            output = CommonLocal.GetVersionStringFile(lst.First());
                        }
                    }
                    if ((output ?? "") == "")
                    {
                        // The old folder is used only when the running directory yields no
                        // version.
                        if (Directory.Exists(CommonLocal.PathBinPELBETOROld))
                        {
                            var lstPELBETOR = Directory.GetFiles(CommonLocal.PathBinPELBETOROld, name, SearchOption.AllDirectories).ToList();
                            if (lstPELBETOR.Any())
                            {
                                lstPELBETOR = lstPELBETOR.OrderByDescending(x => new FileInfo(x).LastWriteTime).ToList();
                                output = CommonLocal.GetVersionStringFile(lstPELBETOR.First());
                                try
                                {
                                    // The found file is copied to the path for its version.
                                    // File.Copy throws when the target already exists, and that
                                    // error is ignored.
                                    File.Copy(lstPELBETOR.First(), CommonLocal.CreatePath(name, output));
                                }
                                catch { }
                            }
                        }
                    }
                    if ((output ?? "") != "")
                    {
                        break;
                    }
                }
                eLog.WriteEndMethod(output);
                return output;
            }
            catch (Exception ex)
            {
                eLog.WriteException(ex);
                return "";
            }
        }

        #endregion Version

        #region EByte

        /// <summary>
        /// Lấy thông tin EByte trên bộ nhớ
        /// </summary>
        /// <returns></returns>
        public EByte GetEByteWS(string version = "")
        {
            version = version ?? "";
            var eLog = new ELog(new StackFrame().GetMethod(), version);
            try
            {
                EByte output = null;
                foreach (var name in LstName)
                {
                    // The version is fetched once when none is given, then reused for every later
                    // name. It is therefore whatever GetVersionWS found for the first candidate
                    // that answered.
                    if ((version ?? "") == "")
                        version = GetVersionWS();

                    if ((version ?? "") != "")
                    {
                        var path = CommonLocal.CreatePath(name, version);
                        // The sources are tried in this order: an existing file at the cached
                        // path, then bytes from the database written to that path, then an archive
                        // from the web service.
                        if (File.Exists(path))
                        {
                            output = new EByte(path);
                        }
                        else
                        {
                            byte[] value = null;
                            try
                            {
                                value = OnDB.getBytesDBOn(name, version);
                            }
                            catch { }

                            // A non-empty string from CreateFile counts as a successful write. If
                            // the database returned bytes but the write failed, neither branch
                            // runs and the next name is tried.
                            if (value != null && CommonLocal.CreateFile(path, value) != "")
                            {
                                output = new EByte(path);
                            }
                            else if (value == null)
                            {
                                try
                                {
                                    value = (byte[])OnWS.GetValue(OnWS.v_Method.GetAssemblyByZip, name);
                                }
                                catch { }

                                if (value != null)
                                {
                                    // The archive is unzipped into the cached path's folder, and
                                    // the file is then read from that path. If the archive holds
                                    // no file with that name, the read throws, and the outer catch
                                    // logs it and returns null.
                                    ZipHelper.UnzipFromByteArray(value, Path.GetDirectoryName(path));
                                    output = new EByte(path);
                                }
                            }
                        }
                    }
                    if (output != null)
                    {
                        break;
                    }
                }
                eLog.WriteEndMethod(output);
                return output;
            }
            catch (Exception ex)
            {
                eLog.WriteException(ex);
                return null;
            }
        }

        /// <summary>
        /// Lấy thông tin EByte trên bộ nhớ
        /// </summary>
        /// <returns></returns>
        public EByte GetEByteWSForce(string version = "")
        {
            version = version ?? "";
            var eLog = new ELog(new StackFrame().GetMethod(), version);
            try
            {
                EByte output = null;
                foreach (var name in LstName)
                {
                    if ((version ?? "") == "")
                        version = GetVersionWS();

                    if ((version ?? "") != "")
                    {
                        var path = CommonLocal.CreatePath(name, version);
                        if (File.Exists(path))
                        {
                            output = new EByte(path);
                        }
                        else
                        {
                            byte[] value = null;
                            try
                            {
                                value = OnDB.getBytesDBOn(name, version);
                            }
                            catch { }

                            if (value != null && CommonLocal.CreateFile(path, value) != "")
                            {
                                output = new EByte(path);
                            }
                            else if (value == null)
                            {
                                try
                                {
                                    // The only difference from GetEByteWS is this call to
                                    // GetValueForce instead of GetValue.
                                    value = (byte[])OnWS.GetValueForce(OnWS.v_Method.GetAssemblyByZip, name);
                                }
                                catch { }

                                if (value != null)
                                {
                                    ZipHelper.UnzipFromByteArray(value, Path.GetDirectoryName(path));
                                    output = new EByte(path);
                                }
                            }
                        }
                    }
                    if (output != null)
                    {
                        break;
                    }
                }
                eLog.WriteEndMethod(output);
                return output;
            }
            catch (Exception ex)
            {
                eLog.WriteException(ex);
                return null;
            }
        }

        /// <summary>
        /// Lấy thông tin EByte trên Database PELBETOR
        /// </summary>
        /// <returns></returns>
        public EByte GetEByteDB(string version = "")
        {
            version = version ?? "";
            var eLog = new ELog(new StackFrame().GetMethod());
            try
            {
                EByte output = null;
                // Unlike GetEByteWS, the version is resolved once before the loop. With no
                // version, nothing is fetched and null is returned, and there is no web-service
                // fallback here.
                if ((version ?? "") == "")
                {
                    try
                    {
                        version = GetVersionDB();
                    }
                    catch { }
                }

                if (version != "")
                {
                    foreach (var name in LstName)
                    {
                        var path = CommonLocal.CreatePath(name, version);
                        if (File.Exists(path))
                        {
                            output = new EByte(path);
                        }
                        else
                        {
                            byte[] value = null;
                            try
                            {
                                value = OnDB.getBytesDBOn(name, version);
                            }
                            catch { }

                            if (value != null && CommonLocal.CreateFile(path, value) != "")
                            {
                                output = new EByte(path);
                            }
                        }
                        if (output != null)
                        {
                            break;
                        }
                    }
                }
                eLog.WriteEndMethod(output);
                return output;
            }
            catch (Exception ex)
            {
                eLog.WriteException(ex);
                return null;
            }
        }

        /// <summary>
        /// Lấy thông tin EByte local
        /// </summary>
        /// <returns></returns>
        public EByte GetEByteLocal(string version = "")
        {
            EByte output = null;
            var eLog = new ELog(new StackFrame().GetMethod());
            try
            {
                // Nothing is searched when the running bin directory is missing, even if the old
                // folder exists.
                if (Directory.Exists(CommonLocal.PathDirBinExeRunning))
                {
                    foreach (var name in LstName)
                    {
                        var lst = Directory.GetFiles(CommonLocal.PathDirBinExeRunning, name, SearchOption.AllDirectories).ToList();
                        if (lst.Any())
                        {
                            // With a version, only files whose version string matches it exactly
                            // are kept; without one, the newest by last write time is taken.
                            if ((version ?? "") != "") lst = lst.Where(x => CommonLocal.GetVersionStringFile(x) == version).ToList();
                            else lst = lst.OrderByDescending(x => new FileInfo(x).LastWriteTime).ToList();

                            if (lst.Any()) output = new EByte(lst.First());
                        }
                        else
                        {
                            // The old folder is searched only when the running directory has no
                            // file with this name at all. If files exist there but none has the
                            // wanted version, this name yields nothing.
                            if (Directory.Exists(CommonLocal.PathBinPELBETOROld))
                            {
                                var lstPELBETOR = Directory.GetFiles(CommonLocal.PathBinPELBETOROld, name, SearchOption.AllDirectories).Where(x => (version ?? "") == "" || CommonLocal.GetVersionStringFile(x) == version).ToList();
                                if (lstPELBETOR.Any())
                                {
                                    lstPELBETOR = lstPELBETOR.OrderByDescending(x => new FileInfo(x).LastWriteTime).ToList();
                                    var fileVersion = CommonLocal.GetVersionStringFile(lstPELBETOR.First());
                                    try
                                    {
                                        // A copy goes to the cached path for its version, but the
                                        // returned EByte reads the file in the old folder.
                                        File.Copy(lstPELBETOR.First(), CommonLocal.CreatePath(name, fileVersion));
                                    }
                                    catch { }
                                    output = new EByte(lstPELBETOR.First());
                                }
                            }
                        }
                        if (output != null)
                        {
                            break;
                        }
                    }
                }
                eLog.WriteEndMethod(output);
                return output;
            }
            catch (Exception ex)
            {
                eLog.WriteException(ex);
                return null;
            }
        }

        public EByte GetEbyte(string version = "")
        {
            EByte output = null;
            var eLog = new ELog(new StackFrame().GetMethod());
            try
            {
                /// Tìm theo WebServices
                try
                {
                    // The same version, possibly empty, goes to every source, and each later step
                    // runs only when the previous one returned null.
                    output = GetEByteWS(version);
                }
                catch { }

                /// Tìm theo DB
                if (output == null)
                {
                    try
                    {
                        output = GetEByteDB(version);
                    }
                    catch { }

                    /// Tìm theo Local
                    if (output == null)
                    {
                        try
                        {
                            output = GetEByteLocal(version);
                        }
                        catch { }
                    }
                }
                eLog.WriteEndMethod(output);
                return output;
            }
            catch (Exception ex)
            {
                eLog.WriteException(ex);
                throw null;
            }
        }

        #endregion EByte

        #endregion Phương thức Xử lý
    }
}
