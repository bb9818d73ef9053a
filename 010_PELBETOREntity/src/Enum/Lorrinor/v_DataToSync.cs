namespace PELBETOR.Entity.Enum.Lorrinor
{
    /// <summary>
    /// Dữ liệu đồng bộ Lorrinor.
    /// </summary>
    public enum v_DataToSync
    {
        QTDieuTri,
        GDDieuTri,
        BCTheoKyThang
    }

    /// <summary>
    /// Loại gói dữ liệu đồng bộ.
    /// </summary>
    public enum v_PackageType
    {
        KBDSync
    }
}

namespace PELBETOR.Entity.Enum.Lorrinor.LorrinorXmlArv
{
    /// <summary>
    /// Các phần của gói XML ARV.
    /// </summary>
    public enum v_Xml
    {
        Benh_an,
        Benh_nhan,
        Chi_so_hieu_sinh,
        Dot_dieu_tri,
        Dvkt,
        Ket_qua_cls,
        Kham_hiv,
        Lan_kham,
        Thuoc,
        Thuoc_mua_ngoai,
        Tien_su_benh_gd,
        Xu_tri
    }
}
