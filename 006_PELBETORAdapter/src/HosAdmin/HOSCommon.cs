using System.Collections.Generic;

namespace PELBETOR.Model
{
    public static class HOSCommon
    {
        /// <summary>
        /// The installable programs (AInstallModule): module name, as the launcher names its programs
        /// (CommonVar.v_NameSpace), to the program's file.
        /// </summary>
        public static Dictionary<string, string> dicModule { get; } = new Dictionary<string, string>
        {
            { "HospitalAdmin", "HospitalAdmin.exe" },
            { "HospitalPrinter", "HospitalPrinter.exe" },
            { "Fees", "Fees.exe" },
            { "PELBETOR_SendData", "PELBETOR.SendData.exe" },
            { "HRM", "HRM.exe" },
            { "HospitalServices", "HospitalServices.exe" },
            { "PELBETOR_HosBackup", "PELBETOR.HosBackup.exe" },
            { "PELBETOR_LorrinorXml", "PELBETOR.LorrinorXml.exe" },
            { "PELBETOR_AutoUpdate", "PELBETOR.AutoUpdate.exe" },
            { "PELBETOR_LorrinorXmlCmd", "PELBETOR.LorrinorXmlCmd.exe" },
        };
    }
}
