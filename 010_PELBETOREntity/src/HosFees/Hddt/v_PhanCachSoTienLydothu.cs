/*
 * DauPhay is 0 and DauCham is 1. The third mode is set to 2.
 */
using System;

namespace PELBETOR.Entity.HosFees.Hddt
{
    [Serializable]
    public enum v_PhanCachSoTienLydothu
    {
        DauPhay,

        DauCham,
        PhanCachSoTienHddtIsDauChamDauPhay = 2,
    }
}
