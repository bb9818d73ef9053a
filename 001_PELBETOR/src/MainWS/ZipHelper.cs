using System.IO;
using System.IO.Compression;

namespace PELBETOR.MainWS
{
    public static class ZipHelper
    {
        /// <summary>
        /// Giải nén tập tin zip (byte[]) vào thư mục, ghi đè tập tin đã có
        /// </summary>
        public static void UnzipFromByteArray(byte[] zip, string dir)
        {
            using (var archive = new ZipArchive(new MemoryStream(zip), ZipArchiveMode.Read))
            {
                foreach (ZipArchiveEntry entry in archive.Entries)
                {
                    string path = Path.Combine(dir, entry.FullName);
                    Directory.CreateDirectory(Path.GetDirectoryName(path));
                    if (entry.Name != "") entry.ExtractToFile(path, true);
                }
            }
        }
    }
}
