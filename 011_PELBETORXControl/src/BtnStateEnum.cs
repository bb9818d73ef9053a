/*
 * Two-state mode of the button strip, Xem (0) and Sua (1), with every other member an alias of one
 * of them. A field left unset holds Xem, the same value the forms' designer code assigns, and a
 * test for a state by any alias matches the same value.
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
    public enum BtnStateEnum
    {
        Xem,
        Sua,
        // Names the forms of 008 and 017 call: each with the value of the state it names.
        Normal = Xem,
        View = Xem,
        Default = Xem,
        ShowButtonEdit = Xem,
        OFF = Xem,
        None = Xem,
        Load = Xem,
        INIT = Xem,
        DoEventCommand = Xem,
        BTN_LUU = Xem,
        AddNewOrEdit_Cancel = Xem,
        NoEdit = Xem,
        Layout = Xem,
        Edit = Sua,
        ON = Sua,
        ADD = Sua,
        Add = Sua,
        Adding = Sua,
        AddNew = Sua,
        Add_New = Sua,
        AddNew_Save = Sua,
        Other = Sua,
        Save = Sua,
        BTN_THEM = Sua
    }
}
