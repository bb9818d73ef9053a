namespace PELBETOR.Entity.HosMedObj
{
    /// <summary>
    /// Static fields, so every caller shares the same two instances. Full qualification is needed
    /// because this class has the same name as PELBETOR.Entity.HosMed.ETheKho.
    /// </summary>
    public static class ETheKho
    {
        public static PELBETOR.Entity.HosMed.ETheKho.DMHangHoa dmhanghoa = new PELBETOR.Entity.HosMed.ETheKho.DMHangHoa();
        public static PELBETOR.Entity.HosMed.ETheKho.NhapXuat xuatnhap = new PELBETOR.Entity.HosMed.ETheKho.NhapXuat();
    }
}
