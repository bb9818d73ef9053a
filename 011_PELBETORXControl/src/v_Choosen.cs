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
    /// Whether a chooser accepts files, folders, or either.
    /// </summary>
    [Serializable]
    public enum v_Choosen
    {
        FILE,
        FOLDER,
        FILE_OR_FOLDER,
        // Names the forms of 008 and 017 call: each with the value of the choice it names.
        File = FILE,
        IsFile = FILE,
        FileChoosen = FILE,
        xAPDFOnly = FILE,
        None = FILE,
        No = FILE,
        Default = FILE,
        Folder_Click = FOLDER,
        FileAndFolder = FILE_OR_FOLDER
    }
}
