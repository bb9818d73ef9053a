using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using PELBETOR.Common;

namespace PELBETOR.Entity.current
{
    /// <summary>
    /// Entity cho Bảng dm_loaipt của PELBETOR
    /// </summary>
    [Category("current")]
    public class dmloaipt
    {
        /// <summary>
        /// Prices are numeric(14,0), which means whole money amounts with no fractional part.
        /// </summary>
        public dmloaipt() { }

        /// <summary>
        /// varchar(20) NOT NULL
        ///  Varchar(20) Not Null
        /// </summary>
        [Display(GroupName = "varchar(20)")]
        public string maloai { get; set; }
        /// <summary>
        /// varchar(255) DEFAULT NULL
        ///  Varchar(255)
        /// </summary>
        [Display(GroupName = "varchar(255)")]
        public string tenloai { get; set; }
        /// <summary>
        /// numeric(14,0) DEFAULT '0'
        ///  Numeric(14,0) Default 0
        /// </summary>
        [Display(GroupName = "numeric(14,0)")]
        public decimal chinh { get; set; }
        /// <summary>
        /// numeric(14,0) DEFAULT '0'
        ///  Numeric(14,0) Default 0
        /// </summary>
        [Display(GroupName = "numeric(14,0)")]
        public decimal phu { get; set; }
        /// <summary>
        /// numeric(14,0) DEFAULT '0'
        ///  Numeric(14,0) Default 0
        /// </summary>
        [Display(GroupName = "numeric(14,0)")]
        public decimal giupviec { get; set; }
        /// <summary>
        /// varchar(20) DEFAULT NULL
        ///  Varchar(20)
        ///   Path: /KhamBenh/frmDMPhauThuat
        ///   Giải thích: Thẻ, Khám đoàn, BHYT
        /// </summary>
        [Display(GroupName = "varchar(20)")]
        public string loai { get; set; }
        /// <summary>
        /// numeric(14,0) DEFAULT '0'
        ///  Numeric(14,0) Default 0
        /// </summary>
        [Display(GroupName = "numeric(14,0)")]
        public decimal dongia { get; set; }
        /// <summary>
        /// numeric(1,0) DEFAULT NULL
        ///  Numeric(1,0)
        ///   Path: /KhamBenh/frmDMPhauThuat
        ///   Giải thích: 1 Phẫu thuật, ...
        /// </summary>
        [Display(GroupName = "numeric(1,0)")]
        public decimal hinhthuc { get; set; }
        /// <summary>
        /// numeric(2,0) DEFAULT '0'
        ///  Numeric(2,0) Default 0
        /// </summary>
        [Display(GroupName = "numeric(2,0)")]
        public decimal slchinh { get; set; }
        /// <summary>
        /// numeric(2,0) DEFAULT '0'
        ///  Numeric(2,0) Default 0
        /// </summary>
        [Display(GroupName = "numeric(2,0)")]
        public decimal slphu { get; set; }
        /// <summary>
        /// numeric(2,0) DEFAULT '0'
        ///  Numeric(2,0) Default 0
        /// </summary>
        [Display(GroupName = "numeric(2,0)")]
        public decimal slgiupviec { get; set; }
    }
}
