/*
 * Names the save a button strip is set to perform: None (0), SaveAsNew (1) or SaveAsEdit (2), and
 * every further member is an alias sharing one of those three values. Because aliases compare
 * equal, a switch can hold only one label per value, and ToString on an aliased value may return
 * any of its names.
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
    public enum BtnSaveEnum
    {
        None,
        SaveAsNew,
        SaveAsEdit,
        // Names the forms of 008 and 017 call: each with the value of the save it names.
        NONE = None,
        XNone = None,
        Default = None,
        Normal = None,
        Esc = None,
        LuuNoRefrestTable = None,
        Insert = SaveAsNew,
        XInsert = SaveAsNew,
        Add = SaveAsNew,
        ADD = SaveAsNew,
        New = SaveAsNew,
        AddNew = SaveAsNew,
        SaveAddNew = SaveAsNew,
        Save = SaveAsNew,
        Saving = SaveAsNew,
        BTN_LUU_THEM = SaveAsNew,
        Update = SaveAsEdit,
        XUpdate = SaveAsEdit,
        Edit = SaveAsEdit,
        EDIT = SaveAsEdit,
        SaveEdit = SaveAsEdit,
        Save_Edit = SaveAsEdit,
        Updating = SaveAsEdit,
        BTN_LUU_SUA = SaveAsEdit
    }

}
