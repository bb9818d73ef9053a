namespace PELBETOR.Entity.HosMed.Enum
{
    /// <summary>
    /// This has the same type name as v_LoaiXN in PELBETOR.Entity.Enum.HosMed and in
    /// PELBETOR.Entity.rr_sale.Common. Without a converter, its values are positional numbers 0 to
    /// 16.
    /// </summary>
    public enum v_LoaiXN
    {
        nkt,
        xkh,
        xbb,
        xbl,
        xth,
        tto,
        xql,
        ntx,
        xkp,
        nkl,
        xhb,
        xtt,
        ntt,
        ndt,
        ttt,
        nkp,
        xtx
    }
}
