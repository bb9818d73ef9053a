/*
 * Four ribbon bar item kinds, valued 0 to 3 in declared order: AddFeedback, ViewFeedBack,
 * ViewVersion and ViewReleaseNote; a field left unset holds AddFeedback.
 */
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
#region Declare Namespace
#endregion
#pragma warning disable CS0168
#pragma warning disable CS1591
#pragma warning disable CS1587
#pragma warning disable CS0108
namespace PELBETOR.XControl.Ribbon
{ 

    public enum KindBar
    {
        AddFeedback,
        ViewFeedBack,
        ViewVersion,
        ViewReleaseNote

    }

}
