using System;

namespace PELBETOR.Entity.HosFees.Hddt
{
    /// <summary>
    /// None is 0 and the default.
    /// </summary>
    [Serializable]
    public enum v_InCode
    {
        None,

        SaveByXFrmHisOption
    }
}
