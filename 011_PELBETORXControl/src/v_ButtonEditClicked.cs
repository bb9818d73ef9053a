/*
 * Identifies which of three edit buttons was pressed: btnEdit (0), btnSave (1) or btnCancel (2); a
 * field left unset holds btnEdit.
 */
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
    public enum v_ButtonEditClicked
    {
        btnEdit,
        btnSave,
        btnCancel
    }

}
