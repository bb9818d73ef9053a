using System.IO;
using Newtonsoft.Json;

namespace PELBETOR.Common
{
    /// <summary>Lưu / đọc nội dung (JSON) trong tệp cục bộ.</summary>
    public static class LocalStorage
    {
        /// <summary>Nội dung tệp, "" nếu tệp chưa có.</summary>
        public static string ReadForceString(string pathFile)
        {
            return File.Exists(pathFile) ? File.ReadAllText(pathFile) : "";
        }

        /// <summary>Ghi đối tượng dạng JSON vào tệp (tạo thư mục nếu cần).</summary>
        public static void SaveJsonNewtonSerialize(string pathFile, object obj)
        {
            string dir = Path.GetDirectoryName(pathFile);
            if (dir.IsNotEmpty()) Directory.CreateDirectory(dir);
            File.WriteAllText(pathFile, JsonConvert.SerializeObject(obj));
        }
    }
}
