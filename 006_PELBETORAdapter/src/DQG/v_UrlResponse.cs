namespace PELBETOR.Adapter.DQG
{
    /// <summary>
    /// The portal calls that OnPortal.GetRequestUrl maps to their paths.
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
