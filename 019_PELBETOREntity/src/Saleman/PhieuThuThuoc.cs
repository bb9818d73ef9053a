using PELBETOR.Common;
namespace PELBETOR.Entity.Saleman
{
    public enum v_Nhanvien
    {
        Lamviec,
        Nghiviec
    }
    public enum v_Thanhtoan
    {
        Lapmoi,
        Tamtinh,
        Dathanhtoan
    }
    public enum v_Gioitinh
    {
        Nam,
        Nu
    }
    public enum v_Hieuluc
    {
        Sudung,
        Ngungsudung
    }
    public enum v_Trangin
    {
        PELBETOR_XReports_Saleman_XRptPhieuthu
    }
}
