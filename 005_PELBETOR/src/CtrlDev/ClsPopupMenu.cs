using DevExpress.XtraBars;
using System.Windows.Forms;

namespace PELBETOR.CtrlDev
{
    /// <summary>Menu bật lên gồm một mục cho mỗi tiêu đề; bấm mục nào thì itemClick nhận mục đó (e.Item.Caption).</summary>
    public class ClsPopupMenu
    {
        public BarManager barManager;
        public PopupMenu popupMenu;

        public ClsPopupMenu(Form form, ItemClickEventHandler itemClick, params string[] captions)
        {
            barManager = new BarManager { Form = form };
            popupMenu = new PopupMenu(barManager);
            foreach (var caption in captions)
            {
                var item = new BarButtonItem(barManager, caption) { Name = "menu" + barManager.Items.Count };
                item.ItemClick += itemClick;
                popupMenu.ItemLinks.Add(item);
            }
        }

        public void ShowMenu() => popupMenu.ShowPopup(Control.MousePosition);
    }
}
