using PELBETOR.Common;

namespace PELBETOR.Adapter.HosBHXH
{
    /// <summary>
    /// The BHXH gateway account read by the card check (ACheckTheBHYT2018): current.system congdulieuBHXH.*.
    /// The password goes out MD5-hashed, as guiHoSoGiamDinh sends it.
    /// </summary>
    public static class ACheckTheBHYT
    {
        public static string UserName => HOSSytem.GetThamSo("congdulieuBHXH.taikhoan");

        public static string Password
        {
            get
            {
                var matkhau = HOSSytem.GetThamSo("congdulieuBHXH.matkhau");
                return matkhau.IsEmpty() ? "" : matkhau.toCreateMD5();
            }
        }

        public static string Url => HOSSytem.GetThamSo("congdulieuBHXH.url");
    }
}
