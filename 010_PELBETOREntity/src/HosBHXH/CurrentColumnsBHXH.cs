using System;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.current
{
    /// <summary>Columns of current.bnnoitru that the insurance dossier (AGiamDinh) reads.</summary>
    public partial class bnnoitru
    {
        [Display(GroupName = "numeric(1,0)")]
        public decimal bangay { get; set; }
        [Display(GroupName = "text")]
        public string tomtat_kq { get; set; }
    }

    /// <summary>Columns of current.chidinhcls that the insurance dossier (AGiamDinh) reads.</summary>
    public partial class chidinhcls
    {
        [Display(GroupName = "timestamp without time zone")]
        public DateTime? giolaymau { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string mayhct { get; set; }
        [Display(GroupName = "timestamp without time zone")]
        public DateTime? ngaygiolaymau { get; set; }
        [Display(GroupName = "varchar(255)")]
        public string nguoi_thuc_hien { get; set; }
        [Display(GroupName = "varchar(500)")]
        public string tenyhct { get; set; }
        [Display(GroupName = "varchar(50)")]
        public string tinhtranglaymau { get; set; }
    }

    /// <summary>Columns of current.dmbenhnhan that the insurance dossier (AGiamDinh) reads.</summary>
    public partial class dmbenhnhan
    {
        [Display(GroupName = "varchar(20)")]
        public string nhom_mau { get; set; }
    }

    /// <summary>Columns of current.dmdantoc that the insurance dossier (AGiamDinh) reads.</summary>
    public partial class dmdantoc
    {
        [Display(GroupName = "varchar(10)")]
        public string ma4750 { get; set; }
    }

    /// <summary>Columns of current.dmhuyen that the insurance dossier (AGiamDinh) reads.</summary>
    public partial class dmhuyen
    {
        [Display(GroupName = "varchar(10)")]
        public string ma_lienthong { get; set; }
    }

    /// <summary>Columns of current.dmloaicls that the insurance dossier (AGiamDinh) reads.</summary>
    public partial class dmloaicls
    {
        [Display(GroupName = "numeric(10,0)")]
        public decimal sophutthuchienylenh { get; set; }
    }

    /// <summary>Columns of current.dmnghe that the insurance dossier (AGiamDinh) reads.</summary>
    public partial class dmnghe
    {
        [Display(GroupName = "varchar(10)")]
        public string ma4750 { get; set; }
    }

    /// <summary>Columns of current.dmnntn that the insurance dossier (AGiamDinh) reads.</summary>
    public partial class dmnntn
    {
        [Display(GroupName = "varchar(10)")]
        public string ma4750 { get; set; }
    }

    /// <summary>Columns of current.dmppvc that the insurance dossier (AGiamDinh) reads.</summary>
    public partial class dmppvc
    {
        [Display(GroupName = "varchar(10)")]
        public string ma4750 { get; set; }
    }

    /// <summary>Columns of current.dmquocgia that the insurance dossier (AGiamDinh) reads.</summary>
    public partial class dmquocgia
    {
        [Display(GroupName = "varchar(10)")]
        public string ma4750 { get; set; }
    }

    /// <summary>Columns of current.dmthuoc that the insurance dossier (AGiamDinh) reads.</summary>
    public partial class dmthuoc
    {
        [Display(GroupName = "varchar(255)")]
        public string dangbc { get; set; }
        [Display(GroupName = "varchar(255)")]
        public string ma_pp_chebien { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal stent { get; set; }
        [Display(GroupName = "varchar(255)")]
        public string tt_thau4750 { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal viemganc { get; set; }
    }

    /// <summary>Columns of current.dmtinh that the insurance dossier (AGiamDinh) reads.</summary>
    public partial class dmtinh
    {
        [Display(GroupName = "varchar(10)")]
        public string ma_lienthong { get; set; }
    }

    /// <summary>Columns of current.dmxa that the insurance dossier (AGiamDinh) reads.</summary>
    public partial class dmxa
    {
        [Display(GroupName = "varchar(10)")]
        public string ma_lienthong { get; set; }
    }

    /// <summary>Columns of current.dmxutri that the insurance dossier (AGiamDinh) reads.</summary>
    public partial class dmxutri
    {
        [Display(GroupName = "varchar(10)")]
        public string ma4750 { get; set; }
    }

    /// <summary>Columns of current.phauthuat that the insurance dossier (AGiamDinh) reads.</summary>
    public partial class phauthuat
    {
        [Display(GroupName = "varchar(255)")]
        public string mamay { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string mappvc { get; set; }
        [Display(GroupName = "timestamp without time zone")]
        public DateTime? ngaygiobd { get; set; }
        [Display(GroupName = "timestamp without time zone")]
        public DateTime? ngaygiokt { get; set; }
    }

    /// <summary>Columns of current.psdangky that the insurance dossier (AGiamDinh) reads.</summary>
    public partial class psdangky
    {
        [Display(GroupName = "numeric(1,0)")]
        public decimal giayxacnhancutru { get; set; }
        [Display(GroupName = "varchar(10)")]
        public string ket_qua_dtri { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal trangthaichuyentuyen { get; set; }
    }

    /// <summary>Columns of current.pshdxn that the insurance dossier (AGiamDinh) reads.</summary>
    public partial class pshdxn
    {
        [Display(GroupName = "varchar(50)")]
        public string sohdx { get; set; }
    }

    /// <summary>Columns of current.qtdieutri that the insurance dossier (AGiamDinh) reads.</summary>
    public partial class qtdieutri
    {
        [Display(GroupName = "varchar(255)")]
        public string giai_doan_benh { get; set; }
    }

    /// <summary>Columns of current.hoichan that the insurance dossier (AGiamDinh) reads.</summary>
    public partial class hoichan
    {
        /// <summary>The room (outpatient) or progress note the consultation belongs to.</summary>
        [Display(GroupName = "varchar(50)")]
        public string iddienbien { get; set; }
    }

    /// <summary>Columns of current.dmicd that the insurance dossier (AGiamDinh) reads.</summary>
    public partial class dmicd
    {
        [Display(GroupName = "numeric(1,0)")]
        public decimal capchuyenmon { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal xoa { get; set; }
    }

    /// <summary>Columns of current.ttcon that the insurance dossier (AGiamDinh) reads.</summary>
    public partial class ttcon
    {
        [Display(GroupName = "numeric(1,0)")]
        public decimal sinhcon_duoi32tuan { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal sinhcon_phauthuat { get; set; }
        [Display(GroupName = "numeric(2,0)")]
        public decimal lan_sinh { get; set; }
        [Display(GroupName = "varchar(255)")]
        public string hotencha { get; set; }
    }

    /// <summary>Columns of current.nghiom that the insurance dossier (AGiamDinh) reads.</summary>
    public partial class nghiom
    {
        [Display(GroupName = "varchar(20)")]
        public string sobhxh { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string maba { get; set; }
    }

    /// <summary>Columns of current.pssinhthiet that the insurance dossier (AGiamDinh) reads.</summary>
    public partial class pssinhthiet
    {
        [Display(GroupName = "varchar(255)")]
        public string mamay { get; set; }
    }

    /// <summary>Columns of current.pstebaotucung that the insurance dossier (AGiamDinh) reads.</summary>
    public partial class pstebaotucung
    {
        [Display(GroupName = "varchar(255)")]
        public string mamay { get; set; }
    }

    /// <summary>Columns of current.psdom that the insurance dossier (AGiamDinh) reads.</summary>
    public partial class psdom
    {
        [Display(GroupName = "varchar(255)")]
        public string mamay { get; set; }
    }
}
