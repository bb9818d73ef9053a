/*
 * Names the default list kinds used by the dental lookup tables.
 */
namespace PELBETOR.Mitevik.Dental.Class
{
    public enum v_DMDefault
    {
        noiguimau, dmbacsi_chidinh, dmbacsi_thuchien, vitrilaymau, chandoan, loaimau, dmbacsi_kiemtra

    }


}
