using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using PELBETOR.Common;

namespace PELBETOR.Entity.current
{
    /// <summary>
    /// Entity cho Bảng e_kippt của PELBETOR
    /// </summary>
    [Category("current")]
    public class ekippt
    {
        /// <summary>
        /// A row is one team member on one procedure, linked to the patient by mabn, makb and maba.
        /// </summary>
        public ekippt() { }

        /// <summary>
        /// oid has no Display attribute, so unlike the other mapped fields it carries no column
        /// type string.
        /// </summary>
        public long oid { get; set; }
        /// <summary>
        /// Path: /KhamBenh/frmNhapPhauThuat
        /// </summary>
        [Display(GroupName = "varchar(20)")]
        public string manv { get; set; }
        /// <summary>
        /// varchar(20) DEFAULT NULL
        ///  Varchar(20)
        ///   Path: /KhamBenh/frmNhapPhauThuat
        /// </summary>
        [Display(GroupName = "varchar(20)")]
        public string loai { get; set; }
        /// <summary>
        /// varchar(50) DEFAULT NULL
        ///  Varchar(50)
        ///   Path: /KhamBenh/frmNhapPhauThuat
        ///    Lấy maloaicoc cấp 1 từ bảng Loaicoc
        /// </summary>
        [Display(GroupName = "varchar(50)")]
        public string id { get; set; }
        /// <summary>
        /// varchar(2) DEFAULT NULL
        ///  Varchar(2)
        /// </summary>
        [Display(GroupName = "varchar(2)")]
        public string thangkt { get; set; }
        /// <summary>
        /// varchar(4) DEFAULT NULL
        ///  Varchar(4)
        /// </summary>
        [Display(GroupName = "varchar(4)")]
        public string namkt { get; set; }
        /// <summary>
        /// varchar(20) DEFAULT NULL
        ///  Varchar(20)
        /// </summary>
        [Display(GroupName = "varchar(20)")]
        public string mabn { get; set; }
        /// <summary>
        /// varchar(20) DEFAULT NULL
        ///  Varchar(20)
        /// </summary>
        [Display(GroupName = "varchar(20)")]
        public string makb { get; set; }
        /// <summary>
        /// varchar(20) DEFAULT NULL
        ///  Varchar(20)
        /// </summary>
        [Display(GroupName = "varchar(20)")]
        public string maba { get; set; }
        /// <summary>
        /// varchar(20) DEFAULT NULL
        ///  Varchar(20)
        ///   Path: /KhamBenh/frmNhapPhauThuat
        /// </summary>
        [Display(GroupName = "varchar(20)")]
        public string maloai { get; set; }
        /// <summary>
        /// numeric(1,0) DEFAULT NULL
        ///  Numeric(1,0)
        ///   Path: /KhamBenh/frmNhapPhauThuat
        /// </summary>
        [Display(GroupName = "numeric(1,0)")]
        public decimal phauthuat { get; set; }
        /// <summary>
        /// numeric(1,0) DEFAULT NULL
        ///  Numeric(1,0)
        ///   Path: /KhamBenh/frmNhapPhauThuat
        /// </summary>
        [Display(GroupName = "numeric(1,0)")]
        public decimal noitru { get; set; }
        /// <summary>
        /// numeric(14,0) DEFAULT '0'
        ///  Numeric(14,0) Default 0
        ///   Path: /KhamBenh/frmNhapPhauThuat
        ///   Dạng tiền
        /// </summary>
        [Display(GroupName = "numeric(14,0)")]
        public decimal tien { get; set; }
        /// <summary>
        /// numeric(1,0) DEFAULT '0'
        ///  Numeric(1,0)
        ///   Path: /KhamBenh/frmNhapPhauThuat
        ///   Giải thích: Nếu là phụ phẫu thuật thì 0 là chính 1 là phụ
        /// </summary>
        [Display(GroupName = "numeric(1,0)")]
        public decimal thaythe { get; set; }
        /// <summary>
        /// numeric(6,2) NOT NULL
        ///  Numeric(6,2) Not Null
        ///   Path: /KhamBenh/frmNhapPhauThuat
        ///   Tỷ lệ %
        /// </summary>
        [Display(GroupName = "numeric(6,2)")]
        public decimal ptphucap { get; set; }
        //Tiền chính của kíp thì bằng tien * ptphucap
        public decimal dm_tienchinh { get; set; }
        /// <summary>
        /// dm_tienphu and dm_tiengiupviec have no Display type, like dm_tienchinh, and sit beside
        /// the catalogue fees for each role.
        /// </summary>
        public decimal dm_tienphu { get; set; }
        /// <summary>
        /// These dm_ values sit next to the mapped columns and have no column type string.
        /// </summary>
        public decimal dm_tiengiupviec { get; set; }

        /// <summary>
        /// Để phân biệt là loại nào cho phù hợp khi hiển thị
        /// 0: Chính
        /// 1: Phụ
        /// 2: Giup việc
        /// </summary>
        public string dm_maloai_dung { get; set; }
        /// <summary>
        /// phauthuat_oid ties the team row to its procedure record by that record's oid.
        /// </summary>
        public long phauthuat_oid { get; set; }
        //Lưu OID của phẫu thuật LẦN NÀO LẤY CHÍNH
        public string kqcdoans { get; set; }
        /// <summary>
        /// ngaygiobd and ketluan_plaintext have no Display type, so they carry no column type
        /// string.
        /// </summary>
        public DateTime ngaygiobd { get; set; }
        /// <summary>
        /// The plain-text conclusion shares its name with the varchar column in pskhamha.
        /// </summary>
        public string ketluan_plaintext { get; set; }
    }
}
