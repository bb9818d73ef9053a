using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using SharpCompress.Archives;
using SharpCompress.Common;

namespace PELBETOR.Common
{
    /// <summary>Nén zip, giải nén rar / exe tự giải nén (SharpCompress) và msi (msiexec /a).</summary>
    public class ClsRarMsi
    {
        public void CompressFolder(string dirSource, string pathZip)
        {
            // The old file is deleted first because CreateFromDirectory throws when the zip
            // already exists.
            ClsAppRun.deleteFileForce(pathZip);
            ZipFile.CreateFromDirectory(dirSource, pathZip);
        }

        public void CompressFile(string pathFile, string pathZip)
        {
            // Create mode also needs the target file to be absent.
            ClsAppRun.deleteFileForce(pathZip);
            using (var zip = ZipFile.Open(pathZip, ZipArchiveMode.Create))
                zip.CreateEntryFromFile(pathFile, Path.GetFileName(pathFile));
        }

        /// <summary>
        /// SharpCompress detects the format from the file, so rar and self-extracting exe take the
        /// same path.
        /// </summary>
        public void DecompressRar(string pathFile, string dirDest) => Extract(pathFile, dirDest);

        public void DecompressExe(string pathFile, string dirDest) => Extract(pathFile, dirDest);

        /// <summary>Cài đặt quản trị (msiexec /a) vào thư mục đích: lấy các tệp của gói msi.</summary>
        public void DecompressMsi(string pathFile, string dirDest)
        {
            ClsAppRun.createDirForce(dirDest);
            // /a makes an administrative install that writes the package's files under TARGETDIR,
            // and /qn shows no UI. The call blocks until msiexec exits.
            using (var p = Process.Start(new ProcessStartInfo("msiexec", $"/a \"{pathFile}\" /qn TARGETDIR=\"{dirDest}\"") { UseShellExecute = false, CreateNoWindow = true }))
                p.WaitForExit();
        }

        private static void Extract(string pathFile, string dirDest)
        {
            ClsAppRun.createDirForce(dirDest);
            using (var archive = ArchiveFactory.Open(pathFile))
                foreach (var entry in archive.Entries)
                    if (!entry.IsDirectory)
                        entry.WriteToDirectory(dirDest, new ExtractionOptions { ExtractFullPath = true, Overwrite = true });
        }
    }
}
