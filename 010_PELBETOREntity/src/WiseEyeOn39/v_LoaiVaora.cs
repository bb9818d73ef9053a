/*
 * VaoTre is 0, RaSom 1, Vang 2 and Binhthuong 3. The default is VaoTre.
 */
namespace PELBETOR.Entity.WiseEyeOn39
{
    public enum v_LoaiVaora
    {
        VaoTre,
        RaSom,
        Vang,
        Binhthuong
    }
}
