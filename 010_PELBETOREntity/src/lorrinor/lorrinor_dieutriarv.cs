/*
 * Holds one treatment record as nullable properties, so each unset date or number reads null
 * rather than a default. It mixes identifiers, code and name pairs, dates, one-digit flags, vital
 * signs held as small numerics, lab values held as text, and contact details. GroupName strings
 * carry the SQL column type for each property except oid.
 */
using System;
using Newtonsoft.Json;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.lorrinor
{
    [Category("lorrinor")]
    public partial class lorrinor_dieutriarv
    {
        public lorrinor_dieutriarv() { }
        
        /// <summary>
        /// No Display attribute, so oid has no column type text, unlike the other properties.
        /// </summary>
        public long? oid { get; set; }
        
        /// <summary>
        /// bigint maps to a nullable long, so the full bigint range fits.
        /// </summary>
        [Display(GroupName = "bigint")]
        public long? id { get; set; }

        
        [Display(GroupName = "varchar (20)")]
        public string mabn { get; set; }

        
        [Display(GroupName = "varchar (20)")]
        public string mabenhan { get; set; }

        
        /// <summary>
        /// Code and name pairs such as manoigt and tennoigt, maphacdobandau and tenphacdobandau, or
        /// mabvkb and tenbvkb are separate strings; changing a code does not update its name.
        /// </summary>
        [Display(GroupName = "varchar (2)")]
        public string loainoigt { get; set; }

        
        [Display(GroupName = "varchar (20)")]
        public string manoigt { get; set; }

        
        [Display(GroupName = "varchar (100)")]
        public string tennoigt { get; set; }

        
        /// <summary>
        /// numeric(1,0) holds -9 to 9; null means unset and is distinct from 0.
        /// </summary>
        [Display(GroupName = "numeric(1,0)")]
        public decimal? nhiemhiv { get; set; }

        
        [Display(GroupName = "date")]
        public DateTime? ngaykhangdinhhiv { get; set; }

        
        [Display(GroupName = "varchar (255)")]
        public string noikhangdinhhiv { get; set; }

        
        /// <summary>
        /// Date columns drop the time part, while ngaycuoitaikham, ngaylamhoso, ngaybatdaudt,
        /// ngaydangky and ngayketthucdt are timestamps that keep it.
        /// </summary>
        [Display(GroupName = "date")]
        public DateTime? ngaykhoilieuarv { get; set; }

        
        [Display(GroupName = "varchar (50)")]
        public string maphacdobandau { get; set; }

        
        [Display(GroupName = "date")]
        public DateTime? ngayphacdodau { get; set; }

        
        [Display(GroupName = "varchar (255)")]
        public string tenphacdobandau { get; set; }

        
        [Display(GroupName = "date")]
        public DateTime? ngaygioithieu { get; set; }

        
        [Display(GroupName = "date")]
        public DateTime? ngaymat { get; set; }

        
        [Display(GroupName = "timestamp without time zone")]
        public DateTime? ngaycuoitaikham { get; set; }

        
        /// <summary>
        /// Although the name matches the lorrinor_dieutritaixa record, this column is a date.
        /// </summary>
        [Display(GroupName = "date")]
        public DateTime? dieutritaixa { get; set; }

        
        /// <summary>
        /// Two-character text, while lorrinor_dmloaibn.id is a nullable decimal, so matching the
        /// two needs a conversion.
        /// </summary>
        [Display(GroupName = "varchar (2)")]
        public string loaibenhnhan { get; set; }

        
        [Display(GroupName = "varchar (100)")]
        public string tenloaibenhnhan { get; set; }

        
        [Display(GroupName = "timestamp without time zone")]
        public DateTime? ngaylamhoso { get; set; }

        
        [Display(GroupName = "timestamp without time zone")]
        public DateTime? ngaybatdaudt { get; set; }

        
        /// <summary>
        /// Limited to 7 characters by its column type; no length check happens here.
        /// </summary>
        [Display(GroupName = "varchar (7)")]
        public string maphuongxa { get; set; }

        
        /// <summary>
        /// Allows 14 characters, fewer than the 20 allowed for mabn.
        /// </summary>
        [Display(GroupName = "varchar (14)")]
        public string mabnchuyenden { get; set; }

        
        [Display(GroupName = "varchar (100)")]
        public string phacdochuyenden { get; set; }

        
        /// <summary>
        /// tiensupcrlan1, tiensupcrlan2, pcrlan1 and pcrlan2 are one-digit nullable numerics;
        /// pcrlan1 and pcrlan2 pair with the dates ngaypcrlan1 and ngaypcrlan2.
        /// </summary>
        [Display(GroupName = "numeric(1,0)")]
        public decimal? tiensupcrlan1 { get; set; }

        
        [Display(GroupName = "numeric(1,0)")]
        public decimal? tiensupcrlan2 { get; set; }

        
        /// <summary>
        /// tiensudungthuoc (20 characters) and tiensudiungthuoc (500 characters) are separate
        /// properties; setting one leaves the other unchanged.
        /// </summary>
        [Display(GroupName = "varchar (20)")]
        public string tiensudungthuoc { get; set; }

        
        [Display(GroupName = "varchar (500)")]
        public string thoigianphacdo { get; set; }

        
        [Display(GroupName = "varchar (500)")]
        public string tiensudiungthuoc { get; set; }

        
        [Display(GroupName = "varchar (500)")]
        public string tiensunuoiduong { get; set; }

        
        [Display(GroupName = "numeric(1,0)")]
        public decimal? pcrlan1 { get; set; }

        
        [Display(GroupName = "numeric(1,0)")]
        public decimal? pcrlan2 { get; set; }

        
        [Display(GroupName = "date")]
        public DateTime? ngaypcrlan1 { get; set; }

        
        [Display(GroupName = "date")]
        public DateTime? ngaypcrlan2 { get; set; }

        
        [Display(GroupName = "varchar (20)")]
        public string makb { get; set; }

        
        /// <summary>
        /// Held as text up to 20 characters, so paired readings are stored as entered, with no
        /// parsing.
        /// </summary>
        [Display(GroupName = "varchar (20)")]
        public string huyetap { get; set; }

        
        /// <summary>
        /// numeric(4,1) holds values up to 999.9 with one decimal, so 37.5 fits exactly and 37.55
        /// cannot be kept at full precision.
        /// </summary>
        [Display(GroupName = "numeric(4,1)")]
        public decimal? nhietdo { get; set; }

        
        /// <summary>
        /// numeric(4,0) holds whole numbers up to 9999.
        /// </summary>
        [Display(GroupName = "numeric(4,0)")]
        public decimal? mach { get; set; }

        
        [Display(GroupName = "numeric(4,1)")]
        public decimal? nhiptho { get; set; }

        
        /// <summary>
        /// numeric(4,2) allows two digits before the point, so 1.65 fits and 165 does not.
        /// </summary>
        [Display(GroupName = "numeric(4,2)")]
        public decimal? chieucao { get; set; }

        
        [Display(GroupName = "numeric(4,1)")]
        public decimal? cannang { get; set; }

        
        [Display(GroupName = "varchar (255)")]
        public string hotenqh { get; set; }

        
        [Display(GroupName = "varchar (255)")]
        public string diachiqh { get; set; }

        
        [Display(GroupName = "varchar (2)")]
        public string nhantu { get; set; }

        
        [Display(GroupName = "varchar (20)")]
        public string madv { get; set; }

        
        [Display(GroupName = "varchar (20)")]
        public string maicdtd { get; set; }

        
        [Display(GroupName = "varchar (20)")]
        public string maicd { get; set; }

        
        [Display(GroupName = "varchar")]
        public string trieuchung { get; set; }

        
        /// <summary>
        /// Two-character text, the same shape as lorrinor_dmchon.id.
        /// </summary>
        [Display(GroupName = "varchar (2)")]
        public string id_quanhe { get; set; }

        
        /// <summary>
        /// cd4, hb, alt, hbsag, creatinin and tlvirrus are strings, so results are stored as
        /// entered, with no numeric parsing.
        /// </summary>
        [Display(GroupName = "varchar (255)")]
        public string cd4 { get; set; }

        
        [Display(GroupName = "varchar (50)")]
        public string hb { get; set; }

        
        [Display(GroupName = "varchar (50)")]
        public string alt { get; set; }

        
        [Display(GroupName = "varchar (50)")]
        public string hbsag { get; set; }

        
        [Display(GroupName = "varchar (50)")]
        public string creatinin { get; set; }

        
        [Display(GroupName = "varchar (50)")]
        public string tlvirrus { get; set; }

        
        [Display(GroupName = "varchar (20)")]
        public string mabvkb { get; set; }

        
        [Display(GroupName = "varchar (255)")]
        public string tenbvkb { get; set; }

        
        /// <summary>
        /// Matches lorrinor_dmnoikhangdinhhiv.manoikhangdinhhiv as varchar (20); noikhangdinhhiv is
        /// separate free text of up to 255 characters.
        /// </summary>
        [Display(GroupName = "varchar (20)")]
        public string manoikhangdinhhiv { get; set; }

        
        [Display(GroupName = "date")]
        public DateTime? ngaycd4 { get; set; }

        
        [Display(GroupName = "timestamp without time zone")]
        public DateTime? ngaydangky { get; set; }

        
        [Display(GroupName = "timestamp without time zone")]
        public DateTime? ngayketthucdt { get; set; }
    }
}
