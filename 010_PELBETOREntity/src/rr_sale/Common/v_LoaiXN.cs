/*
 * Two members: nhapkho is 0 and xuatkho is 1. The other v_LoaiXN enums number their members
 * differently.
 */
namespace PELBETOR.Entity.rr_sale.Common
{
    public enum v_LoaiXN
    {
        nhapkho,
        xuatkho
    }
}
