/*
 * Names a printable report; the single member has value 0.
 */
using PELBETOR.Common;
namespace PELBETOR.Entity.Saleman
{
    public enum v_Trangin
    {
        PELBETOR_XReports_Saleman_XRptPhieuthu
    }
}
