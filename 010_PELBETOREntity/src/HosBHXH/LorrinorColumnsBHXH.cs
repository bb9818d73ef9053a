using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.lorrinor
{
    /// <summary>Columns of lorrinor.lorrinor_dmnoikhangdinhhiv that the insurance XML6 (AGiamDinh) reads.</summary>
    public partial class lorrinor_dmnoikhangdinhhiv
    {
        /// <summary>The confirming laboratory's code under QĐ 4750 (NOI_XN_KD).</summary>
        [Display(GroupName = "varchar(20)")]
        public string ma4750 { get; set; }
    }

    /// <summary>Columns of lorrinor.lorrinor_dieutriarv that the insurance XML6 (AGiamDinh) reads.</summary>
    public partial class lorrinor_dieutriarv
    {
        /// <summary>The patient kind under QĐ 4750 (MA_LOAI_BN).</summary>
        [Display(GroupName = "varchar(2)")]
        public string loaibenhnhan4750 { get; set; }
    }

    /// <summary>Columns of lorrinor.lorrinor_phacdo that the insurance XML6 (AGiamDinh) reads.</summary>
    public partial class lorrinor_phacdo
    {
        /// <summary>The regimen's code under QĐ 4750 (MA_PHAC_DO_DIEU_TRI_BD …).</summary>
        [Display(GroupName = "varchar(20)")]
        public string ma4750 { get; set; }
    }

    /// <summary>Columns of lorrinor.lorrinor_dmchon that the insurance XML6 (AGiamDinh) reads.</summary>
    public partial class lorrinor_dmchon
    {
        /// <summary>The choice's code under QĐ 4750 (MA_LOAI_BN, MA_LYDO_DTRI …).</summary>
        [Display(GroupName = "varchar(20)")]
        public string ma4750 { get; set; }
    }

    /// <summary>Columns of lorrinor.lorrinor_dmloaibn that the insurance XML6 (AGiamDinh) reads.</summary>
    public partial class lorrinor_dmloaibn
    {
        /// <summary>The patient kind under QĐ 4750 (MA_LOAI_BN).</summary>
        [Display(GroupName = "varchar(20)")]
        public string ma4750 { get; set; }
    }
}
