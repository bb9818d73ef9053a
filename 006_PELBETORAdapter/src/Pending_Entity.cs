// Pending_Entity: entity classes and enums that the Adapter calls and the entity branch lacks.
// They belong to PELBETOR.Entity (entity developer); the lead moves them there.
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace PELBETOR.Entity.current
{
    /// <summary>current.dmloaicls: kinds of test (HisObj.Dmloaicls, AClsTheoICD).</summary>
    [Category("current")]
    public class dmloaicls
    {
        [Display(GroupName = "varchar(20)")]
        public string maloai { get; set; }
        [Display(GroupName = "varchar(200)")]
        public string tenloai { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string kho { get; set; }
    }

    /// <summary>current.dmkhocls: test departments (HisObj.Dmkhocls, AClsTheoICD).</summary>
    [Category("current")]
    public class dmkhocls
    {
        [Display(GroupName = "varchar(20)")]
        public string kho { get; set; }
        [Display(GroupName = "varchar(200)")]
        public string diengiai { get; set; }
    }

    /// <summary>current.dmquocgia: countries (StaticHos.dicdmquocgia, commonStatic.dg_tenquocgia).</summary>
    [Category("current")]
    public class dmquocgia
    {
        [Display(GroupName = "varchar(20)")]
        public string maqg { get; set; }
        [Display(GroupName = "varchar(200)")]
        public string tenqg { get; set; }
    }
}

namespace PELBETOR.Entity.BADT
{
    /// <summary>Options of the electronic medical record (coderun badt); the raw JSON is kept beside them.</summary>
    public class Option
    {
        [JsonIgnore]
        public string RawJson { get; set; }
    }
}

namespace PELBETOR.Entity.Enum.Hos
{
    /// <summary>What a send run picks from xml130.psxml (SendData.xmlToSend.getPsXML).</summary>
    public enum v_Gui
    {
        Checkin,
        Data
    }
}

namespace PELBETOR.Entity.HosFees.Hddt.ERoleUser
{
    /// <summary>
    /// Who may see which invoices in the end-of-day summary (coderun option_roleuser_hddt; AHoaDonTong).
    /// </summary>
    public class RootRole
    {
        public v_QTongHopHoaDonCuoiNgay VQTongHopHoaDonCuoiNgay { get; set; } = v_QTongHopHoaDonCuoiNgay.None;
        public System.Collections.Generic.List<string> Admins { get; set; } = new System.Collections.Generic.List<string>();
        public System.Collections.Generic.List<string> Users { get; set; } = new System.Collections.Generic.List<string>();

        public bool CheckIsAdmin(string taikhoan)
        {
            return Admins != null && Admins.Exists(x => string.Equals(x, taikhoan, System.StringComparison.OrdinalIgnoreCase));
        }

        public bool CheckIsUser(string taikhoan)
        {
            return Users != null && Users.Exists(x => string.Equals(x, taikhoan, System.StringComparison.OrdinalIgnoreCase));
        }
    }
}

namespace PELBETOR.Common
{
    using PELBETOR.Entity.Common;

    public static class PendingEntityAdapter
    {
        /// <summary>The report-period condition on a date column alone (no month/year columns), as InCenter and AGiolamviec call it.</summary>
        public static string xCreateConditionLoaiBC(this ETimeBC timeBC, string colNgayBC)
        {
            return timeBC.xCreateConditionLoaiBC(colNgayBC, "", "");
        }

        /// <summary>Marks a DQG call's start now (ChungTuOnHis calls it with no time).</summary>
        public static void Start(this PELBETOR.Entity.DQG.historyws historyws) => historyws.Start(null);

        /// <summary>Marks a DQG call's end now.</summary>
        public static void End(this PELBETOR.Entity.DQG.historyws historyws) => historyws.End(null);
    }
}

namespace PELBETOR.Entity.current
{
    /// <summary>
    /// A claim sent to the health ministry portal, logged on the OverData database (AGiamDinh writes it,
    /// APsGuiBYT lists it by send date).
    /// </summary>
    [Category("current")]
    public class psguibyt
    {
        [Display(GroupName = "timestamp without time zone")]
        public System.DateTime ngaygui { get; set; }
        [Display(GroupName = "varchar(100)")]
        public string ma_lk { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string mabn { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string makb { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string maba { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string mabattconbh2 { get; set; }
        [Display(GroupName = "varchar(50)")]
        public string loaihosokcb { get; set; }
        [Display(GroupName = "varchar(50)")]
        public string loaithongdiep { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string ngay_ttoan { get; set; }
        [Display(GroupName = "varchar(2)")]
        public string thang_qt { get; set; }
        [Display(GroupName = "varchar(4)")]
        public string nam_qt { get; set; }
        [Display(GroupName = "numeric(18,2)")]
        public decimal t_tongchi { get; set; }
        [Display(GroupName = "numeric(18,2)")]
        public decimal t_bhtt { get; set; }
        [Display(GroupName = "numeric(18,2)")]
        public decimal t_bntt { get; set; }
        [Display(GroupName = "numeric(18,2)")]
        public decimal t_thuoc { get; set; }
        [Display(GroupName = "numeric(18,2)")]
        public decimal t_vtyt { get; set; }
        [Display(GroupName = "varchar(100)")]
        public string Transaction_ID { get; set; }
        [Display(GroupName = "text")]
        public string Error_Message { get; set; }
        [Display(GroupName = "text")]
        public string xml { get; set; }
    }
}
