using System.Windows.Forms;
using DevExpress.XtraBars;

namespace PELBETOR.CtrlDev
{
    // Pending: core (PELBETOR.CtrlDev, also called by 008 and 015). Remove when core has it.
    /// <summary>A popup menu with one item per caption; a click goes to the handler.</summary>
    public class ClsPopupMenu
    {
        public PopupMenu popupMenu { get; } = new PopupMenu();

        public ClsPopupMenu(Form form, ItemClickEventHandler itemClick, params string[] captions)
        {
            foreach (var caption in captions)
            {
                var item = new BarButtonItem { Caption = caption, Name = caption };
                item.ItemClick += itemClick;
                popupMenu.ItemLinks.Add(item);
            }
        }
    }
}
