using DevExpress.XtraTab;

namespace PELBETOR.CtrlDev
{
    /// <summary>Nút trên thanh tiêu đề của tab; Tag của nút là tên thành viên.</summary>
    public enum TabCusBtn
    {
        btnRefeshXtraGrid,
        btnOption,
        btnUpdate,
        btnSearch,
        btnDong
    }

    public static class ClsXtraTab
    {
        /// <summary>
        /// Tag holds the member name as a string. Handlers compare it with, for example,
        /// TabCusBtn.btnOption.ToString(), not with the enum value.
        /// </summary>
        static CustomHeaderButton Button(string caption, TabCusBtn tag) => new CustomHeaderButton { Caption = caption, Tag = tag.ToString() };
        /// <summary>
        /// Each read builds a new button, so the same property can be added to several tab
        /// controls.
        /// </summary>
        public static CustomHeaderButton btnRefeshData => Button("Làm mới", TabCusBtn.btnRefeshXtraGrid);
        public static CustomHeaderButton btnOption => Button("Tùy chọn", TabCusBtn.btnOption);
        public static CustomHeaderButton btnUpdate => Button("Cập nhật", TabCusBtn.btnUpdate);
        public static CustomHeaderButton btnSearch => Button("Tìm", TabCusBtn.btnSearch);
        public static CustomHeaderButton btnDong => Button("Đóng", TabCusBtn.btnDong);

        public static void AddCustomButton(XtraTabControl xtraTab, params CustomHeaderButton[] buttons) => xtraTab.CustomHeaderButtons.AddRange(buttons);
    }
}
