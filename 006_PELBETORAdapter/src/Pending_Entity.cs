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
