using System.Collections.Generic;
using System.Linq;

namespace PELBETOR.AppStore.Core
{
    /// <summary>Các kho ứng dụng: mỗi khóa số của PELBETOR.AppStore.config là một kho (số = diễn giải).</summary>
    public class DSDriveInfo
    {
        public string DienGiai { get; set; }
        public int numAppStore { get; set; }

        public static List<DSDriveInfo> DanhSach => ClsAppSettings.ReadConfigAll()
            .Where(x => int.TryParse(x.Key, out _))
            .Select(x => new DSDriveInfo { numAppStore = int.Parse(x.Key), DienGiai = x.Value }).ToList();
    }

    public class KhachHang
    {
        public string mabvbh { get; set; }
        public string tenbv { get; set; }
    }

    /// <summary>Danh sách khách hàng khi không có nguồn nào khác: rỗng (chỉ còn mục mẫu mà XFrmUpload thêm vào).</summary>
    public static class DSKhachHang
    {
        public static List<KhachHang> dsKhachHang => new List<KhachHang>();
    }
}
