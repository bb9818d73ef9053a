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
    public enum BtnStateEnum
    {
        /// <summary>
        /// Two button states: Xem for viewing and Sua for editing.
        /// </summary>
        Xem,
        Sua
    }
}
