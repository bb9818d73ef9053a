// Stand-in for DevExpress (DevExpress.Utils, .Data, .Utils.*): the commercial suite is served by no registry here.
// Plain Windows Forms underneath; only the types and members that PELBETOR calls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { Default, True, False }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum VertAlignment { Default, Top, Center, Bottom }
    public enum WordWrap { Default, Wrap, NoWrap }
    public enum FormatType { None, Numeric, DateTime, Custom }
    public enum Locations { Default, Left, Top, Right, Bottom }
    public enum GroupElementLocation { Default, BeforeText, AfterText }
    public enum ToolTipIconType { None, Application, Asterisk, Error, Exclamation, Hand, Information, Question, Warning, WindLogo }
    public enum FlyoutPanelButtonPanelLocation { Top, Bottom }

    /// <summary>Format string and kind used to show an editor's or column's value.</summary>
    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = "";
        public string GetDisplayText(object value)
        {
            if (value == null || value == DBNull.Value) return "";
            if (!string.IsNullOrEmpty(FormatString) && value is IFormattable f)
                return FormatString.Contains("{") ? string.Format(FormatString, value) : f.ToString(FormatString, null);
            return value.ToString();
        }
    }

    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseBackColor { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseTextOptions { get; set; }
        public bool UseImage { get; set; }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }
        public WordWrap WordWrap { get; set; }
    }

    /// <summary>A bag of look settings; the stand-in applies Font, colours and alignment to the WinForms control.</summary>
    public class AppearanceObject
    {
        Font font;
        Color foreColor, backColor;
        public event EventHandler Changed;
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
        public Font Font { get => font ?? Control.DefaultFont; set { font = value; Options.UseFont = value != null; Changed?.Invoke(this, EventArgs.Empty); } }
        /// <summary>
        /// Setting ForeColor or BackColor leaves Options untouched in this stub, unlike DevExpress,
        /// which turns on UseForeColor or UseBackColor. Only Font sets its flag here.
        /// </summary>
        public Color ForeColor { get => foreColor; set { foreColor = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public Color BackColor { get => backColor; set { backColor = value; Changed?.Invoke(this, EventArgs.Empty); } }
        /// <summary>
        /// BackColor2 and BorderColor are stored, but ApplyTo never puts them on the control,
        /// unlike DevExpress, which paints with them.
        /// </summary>
        public Color BackColor2 { get; set; }
        public Color BorderColor { get; set; }

        /// <summary>Puts the settings that are in use onto a WinForms control.</summary>
        public void ApplyTo(Control c)
        {
            if (c == null) return;
            if (font != null) c.Font = font;
            if (!foreColor.IsEmpty) c.ForeColor = foreColor;
            if (!backColor.IsEmpty) c.BackColor = backColor;
        }
        public static ContentAlignment ToContent(HorzAlignment h, VertAlignment v)
        {
            int col = h == HorzAlignment.Center ? 1 : h == HorzAlignment.Far ? 2 : 0;
            int row = v == VertAlignment.Top ? 0 : v == VertAlignment.Bottom ? 2 : 1;
            return (ContentAlignment)(1 << (row * 4 + col));
        }
        public static HorizontalAlignment ToHorizontal(HorzAlignment h)
            => h == HorzAlignment.Center ? HorizontalAlignment.Center : h == HorzAlignment.Far ? HorizontalAlignment.Right : HorizontalAlignment.Left;
    }

    public class SerializableAppearanceObject : AppearanceObject { }

    public class KeyShortcut
    {
        public KeyShortcut(Keys key) { Key = key; }
        public Keys Key { get; }
    }

    public class ToolTipController : Component { }

    /// <summary>
    /// Mono's ToolStripControlHost disposes its control from the finalizer, laying out a strip that may be
    /// gone; the stand-in's hosted items are disposed with their owner instead.
    /// </summary>
    static class HostItem
    {
        internal static T Of<T>(T item) where T : ToolStripItem
        {
            if (item is ToolStripControlHost) GC.SuppressFinalize(item);
            return item;
        }
    }

    /// <summary>A button shown on a flyout panel or a peek form.</summary>
    public class PeekFormButton : DevExpress.XtraEditors.ButtonsPanelControl.GroupBoxButton
    {
        public PeekFormButton(string caption, bool useCaption, DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions imageOptions,
            DevExpress.XtraBars.Docking2010.ButtonStyle style, string toolTip, int groupIndex, bool enabled, object superTip,
            bool useImage, bool isChecked, bool visible, object tag, int visibleIndex, bool isLeft)
            : base(caption, useCaption, imageOptions, style, toolTip, groupIndex, enabled, superTip, useImage, isChecked, visible, tag, visibleIndex) { }
    }

    public class FlyoutPanelButtonClickEventArgs : EventArgs
    {
        public FlyoutPanelButtonClickEventArgs(DevExpress.XtraBars.Docking2010.BaseButton button) { Button = button; }
        public DevExpress.XtraBars.Docking2010.BaseButton Button { get; }
    }
    public delegate void FlyoutPanelButtonClickEventHandler(object sender, FlyoutPanelButtonClickEventArgs e);
    public class FlyoutPanelEventArgs : EventArgs { }
    public delegate void FlyoutPanelEventHandler(object sender, FlyoutPanelEventArgs e);

    public class FlyoutPanelOptions { public int VertIndent { get; set; } public int HorzIndent { get; set; } }
    public class FlyoutPanelBeakPanelOptions { public bool CloseOnOuterClick { get; set; } = true; }
    public class FlyoutButtonAppearance
    {
        public AppearanceObject Normal { get; } = new AppearanceObject();
        public AppearanceObject Hovered { get; } = new AppearanceObject();
        public AppearanceObject Pressed { get; } = new AppearanceObject();
    }
    public class FlyoutPanelButtonOptions
    {
        public DevExpress.XtraEditors.ButtonPanel.BaseButtonCollection Buttons { get; } = new DevExpress.XtraEditors.ButtonPanel.BaseButtonCollection();
        public bool ShowButtonPanel { get; set; }
        public FlyoutPanelButtonPanelLocation ButtonPanelLocation { get; set; }
        public ContentAlignment ButtonPanelContentAlignment { get; set; }
        public FlyoutButtonAppearance AppearanceButton { get; } = new FlyoutButtonAppearance();
    }

    /// <summary>A panel that pops up over its owner control (a borderless tool window here), with an optional row of buttons.</summary>
    public class FlyoutPanel : DevExpress.XtraEditors.PanelControl
    {
        Form host;
        FlowLayoutPanel buttonPanel;
        public Control OwnerControl { get; set; }
        public FlyoutPanelOptions Options { get; } = new FlyoutPanelOptions();
        public FlyoutPanelBeakPanelOptions OptionsBeakPanel { get; } = new FlyoutPanelBeakPanelOptions();
        public FlyoutPanelButtonOptions OptionsButtonPanel { get; } = new FlyoutPanelButtonOptions();
        public event FlyoutPanelButtonClickEventHandler ButtonClick;
        public event FlyoutPanelEventHandler Shown;
        public event FlyoutPanelEventHandler Hidden;
        public bool IsPopupOpen => host != null && host.Visible;

        void Open(Point screen)
        {
            if (host == null)
            {
                host = new Form { FormBorderStyle = FormBorderStyle.FixedToolWindow, ShowInTaskbar = false, StartPosition = FormStartPosition.Manual, ControlBox = false };
                Dock = DockStyle.Fill;
                host.Controls.Add(this);
                if (OptionsButtonPanel.ShowButtonPanel)
                {
                    buttonPanel = new FlowLayoutPanel { Dock = OptionsButtonPanel.ButtonPanelLocation == FlyoutPanelButtonPanelLocation.Top ? DockStyle.Top : DockStyle.Bottom, Height = 30, FlowDirection = FlowDirection.RightToLeft };
                    foreach (var b in OptionsButtonPanel.Buttons)
                    {
                        var btn = new Button { Text = b.Properties.Caption, AutoSize = true, Visible = b.Properties.Visible };
                        var pb = b;
                        btn.Click += (s, e) => ButtonClick?.Invoke(this, new FlyoutPanelButtonClickEventArgs(pb as DevExpress.XtraBars.Docking2010.BaseButton));
                        buttonPanel.Controls.Add(btn);
                    }
                    host.Controls.Add(buttonPanel);
                }
                host.Deactivate += (s, e) => { if (OptionsBeakPanel.CloseOnOuterClick) HidePopup(false); };
            }
            host.ClientSize = new Size(Width, Height + (buttonPanel?.Height ?? 0));
            host.Location = screen;
            host.Show(OwnerControl?.FindForm());
            Shown?.Invoke(this, new FlyoutPanelEventArgs());
        }
        /// <summary>
        /// This stub ignores the immediate flag and Options.HorzIndent, and centres the panel over
        /// the owner at VertIndent. In DevExpress, immediate shows the panel without animation.
        /// </summary>
        public void ShowPopup(bool immediate = false)
        {
            var owner = OwnerControl;
            Open(owner != null ? owner.PointToScreen(new Point(Math.Max(0, (owner.Width - Width) / 2), Options.VertIndent)) : Cursor.Position);
        }
        public void HidePopup(bool immediate = false)
        {
            if (host == null || !host.Visible) return;
            host.Hide();
            Hidden?.Invoke(this, new FlyoutPanelEventArgs());
        }
        /// <summary>
        /// A beak form here is the same plain tool window as a popup, with no beak drawn, unlike
        /// DevExpress.
        /// </summary>
        public void ShowBeakForm(Rectangle bounds) => Open(new Point(bounds.Left, bounds.Bottom));
        public void ShowBeakForm(Point location) => Open(location);
        public void HideBeakForm(bool immediate = false) => HidePopup(immediate);
    }
}

namespace DevExpress.Utils.Drawing
{
    public enum ImageLayoutMode { Default, Stretch, ZoomInside, ZoomOutside, MiddleCenter }
}

namespace DevExpress.Utils.Win
{
    public interface IPopupControl
    {
        Control PopupWindow { get; }
    }
}

namespace DevExpress.Utils.Design
{
    /// <summary>Designer image editor named in [Editor] attributes; at run time it is the plain image editor.</summary>
    public class DXImageEditor : System.Drawing.Design.UITypeEditor { }
}

namespace DevExpress.Data
{
    public enum ColumnSortOrder { None, Ascending, Descending }
    public enum SummaryItemType { Sum, Min, Max, Count, Average, Custom, None }
    public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }
}
