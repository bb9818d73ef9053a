/*
 * Three show modes valued 0 to 2: ByUser, ByAuto and ByAutoFlyout; a field left unset holds
 * ByUser.
 */
using System;
#region Declare Namespace

#endregion
#pragma warning disable CS0168
#pragma warning disable CS1591
#pragma warning disable CS1587
#pragma warning disable CS0108
namespace PELBETOR.XControl.Ribbon
{
    [Serializable]
    public enum KindShowControl
    {
        ByUser,
        ByAuto,
        ByAutoFlyout
    }
}
