using System;
#region Introduce Class Extend

#endregion
#pragma warning disable CS0168
#pragma warning disable CS1591
#pragma warning disable CS1587
#pragma warning disable CS0108
namespace PELBETOR.XControl
{
    /// <summary>
    /// Trạng thái hủy
    /// </summary>
    [Serializable]
    public enum BtnCancelEnum
    {
        /// <summary>
        /// None means no cancel is pending; the other two tell whether a new record or an edit was
        /// cancelled.
        /// </summary>
        None,
        CancelByNew,
        CancelByEdit,
        // Names the forms of 008 and 017 give the starting value: no cancel pending.
        NONE = None,
        Default = None,
        Normal = None,
        Cancel = None,
        ThoatForm = None,
        BoQuaNoRefrestTable = None,
        XRollbackPendingChange = None
    }

}
