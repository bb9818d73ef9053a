using System;
using System.IO;
namespace PELBETOR.MainWS
{
    /// <summary>
    /// Thông tin Byte dll và pdb
    /// </summary>
    public class EByte
    {
        #region Constructor
        /// <summary>
        /// Reads the whole file into memory at once, so a missing or locked file throws here. Bytes
        /// is ScriptIgnore, so JSON logs of an EByte show only Version and Path.
        /// </summary>
        public EByte(string pathFile)
        {
            Bytes = File.ReadAllBytes(pathFile);
            Path = pathFile;
            Version = CommonLocal.GetVersionStringFile(pathFile);
        }
        #endregion
        #region Thông tin
        /// <summary>
        /// Phiên bản
        /// </summary>
        public string Version { get; set; }

        /// <summary>
        /// Đường dẫn
        /// </summary>
        public string Path { get; set; }

        /// <summary>
        /// byte nhị phân
        /// </summary>
        [System.Web.Script.Serialization.ScriptIgnore]
        public byte[] Bytes { get; set; }
        #endregion
    }
}
