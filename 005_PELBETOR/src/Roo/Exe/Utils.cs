using System;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using PELBETOR.Common;
using PELBETOR.Common.Gas;

namespace Roo.Exe
{
    public static class Utils
    {
        /// <summary>
        /// Ghi lỗi vào log (câu giải thích, hàm, tham số) và trả lại lỗi để throw; có câu giải thích
        /// thì lỗi trả về mang câu đó, lỗi gốc là InnerException.
        /// </summary>
        public static Exception LogException(Exception ex, string message = "", MethodBase method = null, params object[] args)
        {
            var result = message.IsEmpty() ? ex : ex.AddString(message);
            return CommonMethod.LogException(result, method, args);
        }

        /// <summary>MD5 của tệp, dạng hex chữ thường.</summary>
        public static string GetMD5Checksum(string pathFile)
        {
            using (var md5 = MD5.Create())
            using (var stream = File.OpenRead(pathFile))
                return BitConverter.ToString(md5.ComputeHash(stream)).Replace("-", "").ToLowerInvariant();
        }
    }
}
