using PELBETOR.Entity.Enum;
using System;

namespace PELBETOR.Entity.Enum.Hos
{
    /// <summary>
    /// The values 0 to 3 are fixed explicitly, so anything stored or compared as a number depends
    /// on them. Give a new member its own number instead of renumbering these.
    /// </summary>
    [Serializable]
    public enum v_LoaiKCB
    {
        NgoaiTru = 0,

        NoiTru = 1,

        BANgoaiTru = 2,

        TatCa = 3
    }
}
