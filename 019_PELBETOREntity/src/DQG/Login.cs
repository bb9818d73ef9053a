/*
 * Holds the login name, password, base address and unit details for the remote service.
 * CreateFormdataToken packs usr and pwd into a two-entry dictionary keyed "usr" and "pwd".
 */
using PELBETOR.Common;
using System.Collections.Generic;

namespace PELBETOR.Entity.DQG
{
    public class Login
    {
        public string usr { get; set; } = "";
        public string pwd { get; set; } = "";
        public string mainUrl { get; set; } = "";

        /// <summary>
        /// The constructor makes sure thongtindonvi is not null. ConnectByTest replaces all four
        /// values with fixed ones.
        /// </summary>
        public Login() { thongtindonvi = new ThongTinDonVi(); }
        public ThongTinDonVi thongtindonvi { get; set; }
        public void ConnectByTest()
        {
            //https://duocquocgia.com.vn/wp-content/uploads/2022/05/quy-trinh-ca-nhan-2.pdf
            usr = "YOUR_USERNAME"; //tên đăng nhập được cấp quyền
            pwd = "YOUR_PASSWORD"; //mật khẩu
            mainUrl = "http://daotao.duocquocgia.com.vn/";
            thongtindonvi = new ThongTinDonVi
            {
                ma_co_so_kcb = "00-000001",
                ten_co_so_kcb = "Example Pharmacy"
            };
        }
        public Dictionary<string,string> CreateFormdataToken()
        {
            return new Dictionary<string, string>
            {
                { "usr", this.usr },
                { "pwd", this.pwd }
            };
        }

    }
}
