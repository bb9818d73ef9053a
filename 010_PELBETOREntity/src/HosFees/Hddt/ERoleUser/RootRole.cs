using System.Collections.Generic;
using System.Linq;
using PELBETOR.Common;

namespace PELBETOR.Entity.HosFees.Hddt.ERoleUser
{
    /// <summary>
    /// Phân quyền tài khoản sử dụng hóa đơn điện tử (coderun option_roleuser_hddt, JSON): whether
    /// the end-of-day invoice summary is split by account, and which accounts are admins (see all)
    /// or users (see their own).
    /// </summary>
    public class RootRole
    {
        public v_QTongHopHoaDonCuoiNgay VQTongHopHoaDonCuoiNgay { get; set; } = v_QTongHopHoaDonCuoiNgay.None;
        public List<string> Admins { get; set; } = new List<string>();
        public List<string> Users { get; set; } = new List<string>();

        public bool CheckIsAdmin(string taikhoan)
        {
            return Admins.newIfNull().Any(x => x.forceEqual(taikhoan));
        }

        public bool CheckIsUser(string taikhoan)
        {
            return Users.newIfNull().Any(x => x.forceEqual(taikhoan));
        }
    }
}
