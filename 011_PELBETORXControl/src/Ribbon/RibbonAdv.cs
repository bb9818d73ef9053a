/*
 * Turns a DevExpress ribbon into a compact bar of four icon-only edit items created in
 * InitializeComponent, and swaps in RibbonAdvViewInfo for layout. Each constructor runs
 * InitializeComponent first, because InitializeControlsRibbon reads the item fields it creates.
 */
using System.ComponentModel;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Ribbon.ViewInfo;
namespace PELBETOR.XControl.Ribbon
{
    public partial class RibbonAdv : RibbonControl
    {
        public RibbonAdv()
        {
            InitializeComponent();
            InitializeControlsRibbon();
        }

        public RibbonAdv(IContainer container)
        {
            container.Add(this);

            InitializeComponent();
            InitializeControlsRibbon();
        }

        private void InitializeControlsRibbon()
        {
            AddRibbonBarEditItem(addFeedbackBar);
            AddRibbonBarEditItem(viewVersionBar);
            AddRibbonBarEditItem(viewFeedbackBar);
            AddRibbonBarEditItem(viewReleaseBar);
        }

        private void AddRibbonBarEditItem(DevExpress.XtraBars.BarEditItem barEditItem)
        {
            // Shows only the editor button, then adds the item to the ribbon's items, its quick
            // toolbar and its repository.
            barEditItem.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            Items.Add(barEditItem);
            QuickToolbarItemLinks.Add(barEditItem, true);
            RepositoryItems.Add(barEditItem.Edit);
        }
        protected override RibbonViewInfo CreateViewInfo()
        {
            return new RibbonAdvViewInfo(this);
        }
        public RibbonViewInfo GetViewInfo()
        {
            // Builds a new RibbonAdvViewInfo on every call instead of returning a stored one.
            return CreateViewInfo();
        }
        public RibbonForm GetRibbonForm()
        {
            return RibbonForm;
        }
    }
}
