/*
 * Identifies which button of the strip was clicked. There are fourteen button values from 0
 * (btnThem) to 13 (btnWord) and a None of -1, and every remaining member is an alias reusing one
 * of those fifteen values. The forms switch on xBtnClicked with these names. Because aliases
 * compare equal, a switch may hold only one label per value, and ToString or Enum.GetName on an
 * aliased value can return any of its names, so compare values rather than strings.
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
    public enum v_xBtnClicked
    {
        /// <summary>
        /// Being 0, btnThem is what a field of this type holds when nothing assigns it, not None.
        /// </summary>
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
        btnWord,
        // Names the forms of 008 and 017 call, each with the value of the button it names
        // (the XButton reports the button's Name, btnThem...).
        None = -1,
        /// <summary>
        /// Every alias from here through xAll equals None, -1, which lies outside the 0 to 13
        /// button range, so none of them collides with a button value.
        /// </summary>
        NONE = None,
        CtrNone = None,
        xBtnNone = None,
        NoSelected = None,
        defaut = None,
        Default = None,
        AllButton = None,
        xAll = None,
        Them = btnThem,
        them = btnThem,
        Add = btnThem,
        NEW = btnThem,
        xThem = btnThem,
        CtrThem = btnThem,
        BTN_THEM = btnThem,
        xBtnThem = btnThem,
        xThemNhanh = btnThem,
        Xem = btnThem,
        Luu = btnLuu,
        luu = btnLuu,
        Save = btnLuu,
        SAVE = btnLuu,
        xLuu = btnLuu,
        CtrLuu = btnLuu,
        BTN_LUU = btnLuu,
        BoQua = btnBoqua,
        boqua = btnBoqua,
        Cancel = btnBoqua,
        CANCEL = btnBoqua,
        xBoqua = btnBoqua,
        xBoQua = btnBoqua,
        CtrBoQua = btnBoqua,
        BTN_BO_QUA = btnBoqua,
        Datlai = btnBoqua,
        Sua = btnSua,
        sua = btnSua,
        Edit = btnSua,
        Update = btnSua,
        SEDIT = btnSua,
        xSua = btnSua,
        CtrSua = btnSua,
        BTN_SUA = btnSua,
        xBtnSua = btnSua,
        Chon = btnChon,
        ChonHoaDon = btnChon,
        btnChon_Click = btnChon,
        Xoa = btnXoa,
        xoa = btnXoa,
        Delete = btnXoa,
        DELETE = btnXoa,
        xXoa = btnXoa,
        CtrXoa = btnXoa,
        BTN_XOA = btnXoa,
        btnInChiTiet_Click = btnInChiTiet,
        InAn = btnInan,
        InBaoCao = btnInan,
        btnIn_Click = btnInan,
        Tadaydenngay = btnXem,
        XemTruoc = btnXem,
        btnXem_Click = btnXem,
        Lap = btnLap,
        Import = btnLap,
        BTN_DROP_DOWN_CHON = btnLap,
        btnLap_Click = btnLap,
        InBTC = btnInBTC,
        btnInBTC_Click = btnInBTC,
        Thoat = btnThoat,
        thoat = btnThoat,
        Exit = btnThoat,
        ExitForm = btnThoat,
        Close = btnThoat,
        CLOSE = btnThoat,
        Dong = btnThoat,
        xThoat = btnThoat,
        CtrDong = btnThoat,
        BTN_THOAT = btnThoat,
        xBtnThoat = btnThoat,
        btnThoat_Click = btnThoat,
        Excel = btnExcel,
        excel = btnExcel,
        btnExcel_Click = btnExcel,
        /// <summary>
        /// InWord is the only alias of btnWord, 13.
        /// </summary>
        InWord = btnWord
    }

}
