/*
 * Extends the DevExpress ribbon view info so that its minimum height comes only from the caption
 * height.
 */
#region


#endregion

namespace PELBETOR.XControl.Ribbon
{
	public class RibbonAdvViewInfo : DevExpress.XtraBars.Ribbon.ViewInfo.RibbonViewInfo
	{

		public RibbonAdvViewInfo(DevExpress.XtraBars.Ribbon.RibbonControl ribbon) : base(ribbon)
		{
		}
		protected override int CalcMinHeight()
		{
		    // The base minimum-height calculation is not called, so only the caption's height
		    // counts.
		    return base.Caption.CalcCaptionHeight();
		}
	}
}
