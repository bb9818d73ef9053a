/*
 * Holds one shared, default-constructed instance of each of eight entity types in public static
 * fields. They are created when the class is first used, and any code in the process can read or
 * replace them.
 */
using PELBETOR.Entity.rr_sale.danhmuc;

namespace PELBETOR.Entity.rr_sale.Common
{
  public static class ObjectSale
  {
    public static donvitinh donvitinh = new donvitinh();
    public static EChonGioitinh EChonGioitinh = new EChonGioitinh();
    public static hanghoa hanghoa = new hanghoa();
    public static nganhhanghoa nganhhanghoa = new nganhhanghoa();
    public static nhacungcap nhacungcap = new nhacungcap();
    public static nhanvien nhanvien = new nhanvien();
    public static nhomhanghoa nhomhanghoa = new nhomhanghoa();
    public static quocgia quocgia = new quocgia();
  }
}
