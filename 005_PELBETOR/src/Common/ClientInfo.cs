using System;
using System.Linq;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;

namespace PELBETOR.Common
{
    public static class ClientInfo
    {
        /// <summary>Mã máy: băm tên máy và địa chỉ MAC đầu tiên, không đổi giữa các lần chạy.</summary>
        public static string GetComputerID()
        {
            string mac = "";
            try
            {
                mac = NetworkInterface.GetAllNetworkInterfaces()
                    .Where(x => x.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                    .Select(x => x.GetPhysicalAddress().ToString()).FirstOrDefault(x => x.IsNotEmpty()) ?? "";
            }
            catch { }
            using (var md5 = MD5.Create())
                return BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(Environment.MachineName + "|" + mac))).Replace("-", "");
        }
    }
}
