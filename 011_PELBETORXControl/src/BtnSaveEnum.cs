using System;
#region Introduce Class Extend



#endregion
#pragma warning disable CS0168
#pragma warning disable CS1591
#pragma warning disable CS1587
#pragma warning disable CS0108
namespace PELBETOR.XControl
{
    [Serializable]
    public enum BtnSaveEnum
    {
        /// <summary>
        /// Tells whether a save stored a new record or an edit; None when neither applies.
        /// </summary>
        None,
        SaveAsNew,
        SaveAsEdit
    }

}
