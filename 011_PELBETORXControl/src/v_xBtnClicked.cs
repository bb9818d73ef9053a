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
    /// Identifies the button clicked on an XButton bar; handlers switch on this value, so renaming
    /// members breaks their cases.
    /// </summary>
    [Serializable]
    public enum v_xBtnClicked
    {
        btnThem,
        btnLuu,
        btnBoqua,
        btnSua,
        btnChon,
        btnXoa,
        btnInChiTiet,
        btnInan,
        btnXem,
        btnLap,
        btnInBTC,
        btnThoat,
        btnExcel,
        btnWord
    }

}
