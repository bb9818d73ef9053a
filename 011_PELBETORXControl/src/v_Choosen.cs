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
        FILE_OR_FOLDER
    }
}
