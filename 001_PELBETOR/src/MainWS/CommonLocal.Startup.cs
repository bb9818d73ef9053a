/*
 * Shuffles assembly files between the executable's folder and versioned folders under Bin, and
 * sets the process-wide culture and language at start-up. copyRevertDevJanCry backs up matching
 * files from the executable folder into Bin\<name>.v.<version>\ and removes the originals.
 * reCopyRevertDevJanCry goes the other way for files whose names start with a CommonVar.DevJanCry
 * prefix, copying them back only when newer. copyNpgsql fills in missing Npgsql files from an
 * older shared folder or, failing that, from the web service. Most steps log through ELog or
 * swallow errors, so a failure on one file does not stop the rest.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Data;
using System.Data.Common;
using Npgsql;
using System.Globalization;
using System.Reflection;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using System.Resources;
using System.Windows.Threading;
using System.Xml.Serialization;

namespace PELBETOR.MainWS
{
    public static partial class CommonLocal
    {

        #region revert
        /// <summary>
        /// Every step has its own try/catch, so a failing extension, copy or delete is logged and
        /// the loop continues with the next file.
        /// </summary>
        public static void copyRevertDevJanCry()
        {
            try
            {
                List<string> lstFile = new List<string>();
                foreach (string ext in CommonVar.ListExt)
                {
                    try
                    {
                        // Only the top level of the executable folder is searched. Files in Bin
                        // are not touched here.
                        List<string> lstFind = Directory.GetFiles(PathDirExeRunning, string.Format("*.{0}", ext), SearchOption.TopDirectoryOnly).ToList();
                        if (lstFind != null && lstFind.Count > 0) lstFile.AddRange(lstFind.ToArray());
                    }
                    catch (Exception ex)
                    {
                        ELog eLog = new ELog(new StackFrame().GetMethod(), ex);
                    }
                }
                if (lstFile.Any())
                {
                    try
                    {
                        // Keeps files whose names start with none of the DevJanCry prefixes. Those
                        // prefixed files are handled by reCopyRevertDevJanCry instead.
                        lstFile = lstFile.Where(x => !CommonVar.DevJanCry.Where(y => Path.GetFileName(x).StartsWith(y)).Any()).ToList();
                    }
                    catch (Exception ex)
                    {
                        ELog eLog = new ELog(new StackFrame().GetMethod(), ex);
                    }
                }
                if (lstFile.Any())
                {
                    foreach (string pathFileCopy in lstFile)
                    {
                        string nameFileCopy = Path.GetFileName(pathFileCopy);
                        string versionFileCopy = CommonLocal.GetVersionStringFile(pathFileCopy);
                        string pathFileCreate = CommonLocal.CreatePath(nameFileCopy, versionFileCopy);
                        bool isBackup = true;
                        if (!File.Exists(pathFileCreate))
                        {
                            try
                            {
                                Directory.CreateDirectory(Path.GetDirectoryName(pathFileCreate));
                            }
                            catch (Exception ex)
                            {
                                ELog eLog = new ELog(new StackFrame().GetMethod(), ex);
                            }
                            try
                            {
                                // File.Copy without overwrite. A failure clears isBackup so the
                                // original is not deleted below.
                                File.Copy(pathFileCopy, pathFileCreate);
                            }
                            catch (Exception ex)
                            {
                                isBackup = false;
                                ELog eLog = new ELog(new StackFrame().GetMethod(), ex);
                            }
                        }
                        try
                        {
                            string nameFile = Path.GetFileName(pathFileCopy);
                            // Names listed in ListWithOutDelInDirExe are matched
                            // case-insensitively with surrounding spaces trimmed, and those files
                            // are never deleted.
                            if (!CommonVar.ListWithOutDelInDirExe.Where(x => x.ToUpper().TrimEnd().TrimStart() == nameFile.ToUpper().TrimEnd().TrimStart()).Any())
                            {
                                bool isProcessExe = false;
                                if (nameFile.ToUpper().EndsWith("exe".ToUpper()))
                                {
                                    List<Process> processStart = Process.GetProcesses().ToList();
                                    processStart = processStart.Where(x => !(x.ProcessName ?? "").ToUpper().Contains(".vshost".ToUpper())).ToList();
                                    // For .exe files, an upper-cased process name that starts with
                                    // the file name blocks deletion. .vshost processes are ignored
                                    // in this check.
                                    isProcessExe = processStart.Where(x => x.ProcessName.ToUpper().StartsWith(nameFile.ToUpper())).Any();
                                }
                                // The original is removed only after a confirmed or pre-existing
                                // backup and when no matching process was found.
                                if (!isProcessExe && isBackup) File.Delete(pathFileCopy);
                            }
                        }
                        catch (Exception ex)
                        {
                            ELog eLog = new ELog(new StackFrame().GetMethod(), ex);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ELog eLog = new ELog(new StackFrame().GetMethod(), ex);
            }
        }

        public static void reCopyRevertDevJanCry()
        {
            List<string> lstFile = new List<string>();
            foreach (string ext in CommonVar.ListExt)
            {
                try
                {
                    // Searches all subfolders of Bin, so the same file name can turn up in several
                    // versioned folders.
                    List<string> lstFind = Directory.GetFiles(PathDirBinExeRunning, string.Format("*.{0}", ext), SearchOption.AllDirectories).ToList();
                    if (lstFind != null && lstFind.Count > 0) lstFile.AddRange(lstFind.ToArray());
                }
                catch (Exception ex)
                {
                    ELog eLog = new ELog(new StackFrame().GetMethod(), ex);
                }
            }
            if (lstFile.Any())
            {
                try
                {
                    // Keeps only the files whose names start with a DevJanCry prefix.
                    lstFile = lstFile.Where(x => CommonVar.DevJanCry.Where(y => Path.GetFileName(x).StartsWith(y)).Any()).ToList();
                }
                catch (Exception ex)
                {
                    ELog eLog = new ELog(new StackFrame().GetMethod(), ex);
                }
            }
            if (lstFile.Any())
            {
                foreach (string pathFile in lstFile)
                {
                    if (File.Exists(pathFile))
                    {
                        string pathFileCopy = pathFile;
                        string pathFilePast = Path.Combine(PathDirExeRunning, Path.GetFileName(pathFileCopy));
                        bool isCopy = true;
                        if (File.Exists(pathFilePast))
                        {
                            try
                            {
                                string versionFileCopy = GetVersionStringFile(pathFileCopy);
                                string versionFilePast = GetVersionStringFile(pathFilePast);
                                if (new System.Version(versionFileCopy) > new System.Version(versionFilePast)) isCopy = true; else isCopy = false;
                            }
                            catch (Exception ex)
                            {
                                Exception exStack = new Exception(string.Format("new Version({0}) > new Version({1})", pathFileCopy, pathFilePast), ex);
                                ELog eLog = new ELog(new StackFrame().GetMethod(), ex);
                                // When either version string cannot be parsed, for example an
                                // empty one, the file is copied anyway.
                                isCopy = true;
                            }
                        }
                        if (isCopy)
                        {
                            try
                            {
                                File.Copy(pathFileCopy, pathFilePast, true);
                            }
                            catch (Exception ex)
                            {
                                Exception exStack = new Exception(string.Format("CopyFile({0},{1},true)", pathFileCopy, pathFilePast), ex);
                                ELog eLog = new ELog(new StackFrame().GetMethod(), exStack);
                            }
                        }
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// A name that already has a file anywhere under Bin is left alone. Only names missing from
        /// Bin are fetched.
        /// </summary>
        public static void copyNpgsql()
        {
            ELog eLog = new ELog(new StackFrame().GetMethod());
            foreach (string nameNpgsql in CommonVar.LstNpgsql)
            {
                eLog.WriteFormat("nameNpgsql", nameNpgsql);
                List<string> lstFind = Directory.GetFiles(PathDirBinExeRunning, nameNpgsql, SearchOption.AllDirectories).ToList();
                eLog.WriteFormat("lstFind == null", lstFind == null);
                eLog.WriteFormat("lstFind.Count == 0", lstFind.Count == 0);
                if (lstFind == null || lstFind.Count == 0)
                {
                    #region oldNpgsql
                    eLog.WriteFormat("CommonLocal.PathBinPELBETOROld", CommonLocal.PathBinPELBETOROld);
                    // The fallback folder is binPELBETOR under the common application data folder,
                    // and it is searched only if it exists.
                    lstFind = Directory.Exists(CommonLocal.PathBinPELBETOROld) ? Directory.GetFiles(CommonLocal.PathBinPELBETOROld, nameNpgsql, SearchOption.AllDirectories).ToList() : new List<string>();
                    eLog.WriteFormat("lstFind.Any()", lstFind.Any());
                    if (lstFind.Any())
                    {
                        eLog.WriteFormat("lstFind.First()", lstFind.First());
                        eLog.WriteFormat("CommonLocal.CreatePath(nameNpgsql, CommonLocal.GetVersionStringFile(lstFind.First()))", CommonLocal.CreatePath(nameNpgsql, CommonLocal.GetVersionStringFile(lstFind.First())));

                        string pathCreate = CommonLocal.CreatePath(nameNpgsql, CommonLocal.GetVersionStringFile(lstFind.First()));
                        string pathFile = lstFind.First();
                        if (!Directory.Exists(Path.GetDirectoryName(pathCreate))) Directory.CreateDirectory(Path.GetDirectoryName(pathCreate));
                        try
                        {
                            // Copies the first match from the fallback folder into
                            // Bin\<name>.v.<its version>\<name> without overwriting. Errors are
                            // ignored.
                            File.Copy(lstFind.First(), CommonLocal.CreatePath(nameNpgsql, CommonLocal.GetVersionStringFile(lstFind.First())));
                        }
                        catch { }
                    }
                    #endregion
                    else
                    {
                        #region get ws
                        try
                        {
                            // Asks the web service for a version first. Prefixing "" turns a null
                            // result into "", which skips the download.
                            string versionPath = "" + OnWS.GetValueForce(OnWS.v_Method.GetVersion, nameNpgsql);
                            if (versionPath != "")
                            {
                                byte[] bytesZip = null;
                                try
                                {
                                    bytesZip = (byte[])OnWS.GetValue(OnWS.v_Method.GetAssemblyByZip, nameNpgsql);
                                }
                                catch { }
                                if (bytesZip != null)
                                {
                                    string pathDir = CommonLocal.CreatePath(nameNpgsql, versionPath);
                                    // The zip is unpacked into the versioned folder, so its
                                    // entries decide the file names that end up there.
                                    ZipHelper.UnzipFromByteArray(bytesZip, Path.GetDirectoryName(pathDir));
                                }
                            }
                        }
                        catch { }
                        #endregion
                    }
                }
            }
        }

        public static void setDEFAULTSYS()
        {
            setFORMATSYSTEM();
            try
            {
                // The property is read only for whatever its getter does. The result is discarded
                // and any exception is ignored.
                var blnDeprecationResult = RuntimePolicyHelper.LegacyV2RuntimeEnabledSuccessfully;
            }
            catch { }
        }

        public static void SetDEVVietNam()
        {
            EByte eByte = null;

            try
            {
                // Gets the bytes of PELBETOR.dll from the web service. Any failure leaves eByte
                // null and the method does nothing.
                eByte = new FindByte("PELBETOR.dll").GetEByteWS();
            }
            catch { }

            if (eByte != null && eByte.Bytes != null)
            {
                // Loads the assembly from raw bytes, so it has no file location on disk.
                Assembly assembly = Assembly.Load(eByte.Bytes);

                Type typeLanguageDev = assembly.GetType("PELBETOR.CtrlDev.LanguageDev");
                if (typeLanguageDev != null)
                {
                    MethodInfo methodSetVietnam = typeLanguageDev.GetMethod("setVietNam");
                    if (methodSetVietnam != null)
                    {
                        // Invoke with a null target works only for a static method, and GetMethod
                        // by name requires a single public overload. This one takes no arguments.
                        methodSetVietnam.Invoke(null, null);
                    }
                }
            }
        }

        public static void setFORMATSYSTEM()
        {
            // Group sizes {3,2,2} group the integer part as 3 digits, then pairs. For example,
            // 1234567.5 in currency format shows its digits as 12,34,567.500 with 3 decimals.
            int[] lstGroup = new int[] { 3, 2, 2 };
            CultureInfo ci = new CultureInfo("en-US");
            DateTimeFormatInfo dtfi = new DateTimeFormatInfo();
            // Fresh format objects start from invariant defaults, so only the properties set below
            // differ from those defaults, not from en-US.
            NumberFormatInfo nfi = new NumberFormatInfo();
            dtfi.DateSeparator = "/";
            dtfi.LongDatePattern = "dd/MMM/yyyy";
            dtfi.ShortDatePattern = "dd/MM/yyyy";
            dtfi.LongTimePattern = "hh:mm:ss tt";
            dtfi.ShortTimePattern = "hh:mm tt";
            nfi.CurrencyDecimalDigits = 3;
            nfi.CurrencyDecimalSeparator = ".";
            nfi.CurrencyGroupSizes = lstGroup;
            nfi.CurrencyGroupSeparator = ",";
            nfi.PositiveInfinitySymbol = " ";
            ci.DateTimeFormat = dtfi;
            ci.NumberFormat = nfi;
            // The culture is applied to the WinForms application and to the current thread only.
            // Other threads keep their own culture.
            Application.CurrentCulture = ci;
            System.Threading.Thread.CurrentThread.CurrentCulture = ci;
            System.Threading.Thread.CurrentThread.CurrentUICulture = ci;
        }
    }
}
