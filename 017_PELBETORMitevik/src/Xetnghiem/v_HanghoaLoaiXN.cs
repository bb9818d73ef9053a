/*
 * Marks a goods movement for tests as export or import.
 */
namespace PELBETOR.Mitevik.Xetnghiem
{
    public enum v_HanghoaLoaiXN { Export, Import }
}
