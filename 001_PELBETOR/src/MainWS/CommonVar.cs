/*
 * Works out which of several known programs this assembly is from its manifest module name, and
 * maps that choice to fixed strings: a DLL file name, a full class name, optional form arguments
 * and a list of executable names. CurrentManifestModuleScopeName feeds MyNameSpace, and the four
 * mapping properties switch on MyNameSpace. Both lookups are cached in static fields after the
 * first successful read. The remaining members are fixed lists of extensions and file-name
 * prefixes.
 */
namespace PELBETOR.MainWS
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public static class CommonVar
    {
        /// <summary>
        /// Cache for MyNameSpace. None also means "not resolved yet", so a module name that fails
        /// to parse is parsed again on every read.
        /// </summary>
        private static v_NameSpace v_MyNameSpace = v_NameSpace.None;

        /// <summary>
        /// Member names must match the module scope name with dots turned into underscores,
        /// ignoring case, because MyNameSpace parses that text into this enum.
        /// </summary>
        public enum v_NameSpace
        {
            None = 0,
            HospitalAdmin = 1,
            HospitalPrinter = 2,
            Fees = 3,
            PELBETOR_SendData = 4,
            HRM = 5,
            HospitalServices = 6,
            PELBETOR_HosBackup = 7,
            PELBETOR_LorrinorXml = 8,
            PELBETOR_AutoUpdate = 9,
            PELBETOR_LorrinorXmlCmd = 10,
        }

        /// <summary>
        /// .vshost
        /// </summary>
        public const string VSHost = ".vshost";

        /// <summary>
        /// Tên Namespace Hiện tại
        /// </summary>
        public static v_NameSpace MyNameSpace
        {
            get
            {
                // Example: module PELBETOR.SendData.exe gives scope name PELBETOR.SendData, then
                // PELBETOR_SendData, which parses to value 4. PELBETOR.SendData.vshost becomes
                // PELBETOR_SendData_vshost, which matches no member and leaves None.
                if (v_MyNameSpace == v_NameSpace.None)
                {
                    var tmp = CurrentManifestModuleScopeName.Replace(".", "_");
                    try
                    {
                        // Enum.Parse throws for a name that matches no member, and the catch turns
                        // that into None.
                        v_MyNameSpace = (v_NameSpace)Enum.Parse(typeof(v_NameSpace), tmp, true);
                    }
                    catch
                    {
                        v_MyNameSpace = v_NameSpace.None;
                    }
                }
                return v_MyNameSpace;
            }
        }

        public static string NameDLLMain
        {
            get
            {
                // Keyed by the same enum as FullClassMain. Three members share one DLL name, and
                // None or any unlisted value yields an empty string, so a new enum member needs a
                // case here and in FullClassMain.
                switch (MyNameSpace)
                {
                    case v_NameSpace.HospitalAdmin: { return "HosAdmin.dll"; }
                    case v_NameSpace.HospitalPrinter: { return "HosPrinter.dll"; }
                    case v_NameSpace.Fees: { return "HosFees.dll"; }
                    case v_NameSpace.PELBETOR_SendData: { return "PELBETOR.XForms.dll"; }
                    case v_NameSpace.HRM: { return "HosHrm.dll"; }
                    case v_NameSpace.HospitalServices: { return "HosServices.dll"; }
                    case v_NameSpace.PELBETOR_HosBackup: { return "PELBETOR.PgBackup.dll"; }
                    case v_NameSpace.PELBETOR_LorrinorXml: { return "PELBETOR.XForms.dll"; }
                    case v_NameSpace.PELBETOR_AutoUpdate: { return "PELBETOR.XForms.dll"; }
                    case v_NameSpace.PELBETOR_LorrinorXmlCmd: { return "PELBETOR.Adapter.dll"; }
                    case v_NameSpace.None: { return ""; }
                    default:
                        return "";
                }
            }
        }

        public static string FullClassMain
        {
            get
            {
                // Each class name lines up with the DLL returned by NameDLLMain for the same
                // member. For example, PELBETOR_AutoUpdate pairs PELBETOR.XForms.dll with
                // PELBETOR.XForms.HosAdmin.XFrmAutoUpdate.
                switch (MyNameSpace)
                {
                    case v_NameSpace.HospitalAdmin: { return "HosAdmin.FrmMain"; }
                    case v_NameSpace.HospitalPrinter: { return "HosPrinter.FrmMain"; }
                    case v_NameSpace.Fees: { return "HosFees.Forms.FrmMain_expb"; }
                    case v_NameSpace.PELBETOR_SendData: { return "PELBETOR.XForms.SendData.XFrmSendData"; }
                    case v_NameSpace.HRM: { return "HosHrm.Forms.FrmMain"; }
                    case v_NameSpace.HospitalServices: { return "HosServices.Forms.FrmServices"; }
                    case v_NameSpace.PELBETOR_HosBackup: { return "PELBETOR.PgBackup.Forms.XFrmBackup"; }
                    case v_NameSpace.PELBETOR_LorrinorXml: { return "PELBETOR.XForms.Lorrinor.XFrmSync"; }
                    case v_NameSpace.PELBETOR_AutoUpdate: { return "PELBETOR.XForms.HosAdmin.XFrmAutoUpdate"; }
                    case v_NameSpace.PELBETOR_LorrinorXmlCmd: { return "PELBETOR.Adapter.Lorrinor.ALorrinorXml"; }
                    case v_NameSpace.None: { return ""; }
                    default:
                        return "";
                }
            }
        }

        public static object[] ArgsParaOfForm
        {
            get
            {
                // Only PELBETOR_SendData gets arguments; every other member falls through to null.
                switch (MyNameSpace)
                {
                    case v_NameSpace.PELBETOR_SendData:
                        {
                            // The checks run in this order and are case-sensitive substring tests.
                            // An exe name containing both BYT and SelneRix gets BYT, one
                            // containing neither gets BHXH, and PELBETOR.SendSelneRix.exe yields {
                            // "SelneRix" }.
                            if (CommonLocal.NameExeRunning.Contains("BYT")) return new object[] { "BYT" };
                            if (CommonLocal.NameExeRunning.Contains("SelneRix")) return new object[] { "SelneRix" };
                            return new object[] { "BHXH" };
                        }
                }
                return null;
            }
        }

        public static List<string> ListWithOutDelInDirExe
        {
            get
            {
                // A new list is built on each read, so changing it affects no other caller. The
                // second entry replaces every .exe in the running name, so HospitalAdmin.exe
                // becomes HospitalAdmin.vshost.exe, while a name without .exe produces a duplicate
                // of the first entry.
                var tmp = new List<string> {
                    CommonLocal.NameExeRunning,
                    CommonLocal.NameExeRunning.Replace(".exe", ".vshost.exe")
                };
                if (MyNameSpace == v_NameSpace.PELBETOR_SendData)
                {
                    tmp.Add("HospitalServices.exe");
                    tmp.Add("PELBETOR.SendBHXH.exe");
                    tmp.Add("PELBETOR.SendBYT.exe");
                    tmp.Add("PELBETOR.SendSelneRix.exe");
                }
                if (MyNameSpace == v_NameSpace.PELBETOR_HosBackup)
                {
                    tmp.Add("HospitalAdmin.exe");
                }
                // PELBETOR_LorrinorXml and PELBETOR_LorrinorXmlCmd each add the other's executable
                // name.
                if (MyNameSpace == v_NameSpace.PELBETOR_LorrinorXml)
                {
                    tmp.Add("PELBETOR.LorrinorXmlCmd.exe");
                }
                if (MyNameSpace == v_NameSpace.PELBETOR_LorrinorXmlCmd)
                {
                    tmp.Add("PELBETOR.LorrinorXml.exe");
                }
                return tmp;
            }
        }

        private static List<string> m_ListExt = null;
        public static List<string> ListExt
        {
            get
            {
                // Created on first read, after which the same instance is always returned, so a
                // change made by any caller is seen by all later callers.
                if (m_ListExt == null)
                    m_ListExt = new List<string>
                    {
                        "dll",
                        "exe"
                    };
                return m_ListExt;
            }
        }

        /// <summary>
        /// Public mutable fields holding name prefixes (each ending in a dot) and file names; any
        /// code can change their contents for everyone.
        /// </summary>
        public static List<string> DevJanCry = new List<string> {
            "DevExpress.",
            "CrystalDecisions.",
            "Janus.",
            "PELBETOR.WS."
        };

        public static List<string> LstNpgsql = new List<string> {
            "Npgsql.dll",
            "Mono.Security.dll",
        };

        private static string m_CurrentManifestModuleScopeName = "";
        /// <summary>
        /// Trả về Module.ScopeName
        /// </summary>
        public static string CurrentManifestModuleScopeName
        {
            get
            {
                // Null or empty means "not computed yet". GetExecutingAssembly returns the
                // assembly that holds this class, so the name belongs to it and not necessarily to
                // the process's entry executable. Replace removes .exe and .dll wherever they
                // occur, so HosAdmin.dll becomes HosAdmin.
                if ((m_CurrentManifestModuleScopeName ?? "") == "")
                    m_CurrentManifestModuleScopeName = System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.ScopeName.Replace(".exe", "").Replace(".dll", "");
                return m_CurrentManifestModuleScopeName;
            }
        }
    }
}
