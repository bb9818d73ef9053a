/*
 * Carries two code strings, both set to empty so that neither starts as null.
 */
namespace PELBETOR.Entity.HosBHXH.EBKChiPhiKCB
{
    public class QuataVo
    {
        public string nhaptoa_manv { get; set; } = "";

        public string join_tenbs_manv { get; set; } = "";

        public QuataVo()
        {
            join_tenbs_manv = "";
            nhaptoa_manv = "";
        }
    }
}
