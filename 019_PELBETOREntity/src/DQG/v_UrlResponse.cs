namespace PELBETOR.Entity.DQG
{
    /// <summary>
    /// Yêu cầu gửi lên cổng Dược Quốc Gia (OnPortal.GetRequestUrl gives each one its path).
    /// </summary>
    public enum v_UrlResponse
    {
        GetToken,
        CreateDonthuoc,
        DeleteDonthuoc,
        CreateHoadonGPP,
        DeleteHoadonGPP,
        CreatePhieunhap,
        DeletePhieunhap,
        CreatePhieuxuat,
        DeletePhieuxuat
    }
}
