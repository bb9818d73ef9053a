/*
 * When a filter applies, ByClick (0) or ByValueChanged (1); a field left unset holds ByClick.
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
    public enum v_FilterApply
    { 
        ByClick,
        ByValueChanged
    }
}
