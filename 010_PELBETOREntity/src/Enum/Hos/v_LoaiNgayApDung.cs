/*
 * Three members with implicit values 0, 1 and 2, in declaration order.
 */
using PELBETOR.Entity.Enum;
using System;

namespace PELBETOR.Entity.Enum.Hos
{
    [Serializable]
    public enum v_LoaiNgayApDung
    {
        TheoNgayvaovien,

        TheoNgayravien,

        TheoNgaychidinh
    }
}
