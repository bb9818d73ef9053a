/*
 * Holds a copy of a layout item's text visibility, visibility, control size and caption as
 * editable properties. The constructor that takes a LayoutControlItem copies these four values
 * once, so later edits change only this object. Each setter stores its value and then, if there
 * are subscribers, raises PropertyChanged with the property's name so a listener can apply the
 * change. TextVisible and Text ignore null.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;

using DevExpress.XtraEditors;
using System.Drawing.Imaging;
using DevExpress.XtraLayout;

namespace PELBETOR.XControl.XBase
{
    /// <summary>
    /// ExpandableObjectConverter lets a property grid expand an instance so its four properties can
    /// be edited in place.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class BaseRptTimePropertyControl
    {        
        /// <summary>
        /// 大小
        /// </summary>
        Size fSize;

        /// <summary>
        /// Text可见
        /// </summary>
        bool? fTextVisible = true;

        /// <summary>
        /// Visibility
        /// </summary>
        DevExpress.XtraLayout.Utils.LayoutVisibility fVisibility = new DevExpress.XtraLayout.Utils.LayoutVisibility();
        string fText = "";
        /// <summary>
        /// 基础类
        /// </summary>
        public BaseRptTimePropertyControl()
        {
        }

        public BaseRptTimePropertyControl(LayoutControlItem layoutControlItem)
        {
            fTextVisible = layoutControlItem.TextVisible;
            fVisibility = layoutControlItem.Visibility;
            // Size is read from the hosted control rather than from the layout item, so it holds
            // the control's own dimensions.
            fSize = layoutControlItem.Control.Size;
            fText = layoutControlItem.Text;
        }

        [Browsable(true)]
        public bool? TextVisible
        {
            get { return fTextVisible; }
            set
            {
                // A null assignment is ignored and raises no event, so TextVisible keeps its last
                // true or false value.
                if (value != null)
                {
                    fTextVisible = value;
                    if (PropertyChanged != null) PropertyChanged("TextVisible");
                }
            }
        }
        [Browsable(true)]
        public DevExpress.XtraLayout.Utils.LayoutVisibility Visibility
        {
            get { return fVisibility; }
            set { fVisibility = value; if (PropertyChanged != null) PropertyChanged("Visibility"); }
        }
        [Browsable(true)]
        public Size Size
        {
            get { return fSize; }
            set { fSize = value; if (PropertyChanged != null) PropertyChanged("Size"); }
        }

        [Browsable(true)]
        public string Text
        {
            get { return fText; }
            set
            {
                // As with TextVisible, a null caption leaves the old text in place and raises no
                // event.
                if (value != null)
                {
                    fText = value;
                    if (PropertyChanged != null) PropertyChanged("Text");
                }
            }
        }
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Listeners receive only the property name, not the sender or the new value, so they must
        /// read the current value back from this object.
        /// </summary>
        public delegate void PropertyChangedEventHandler(string propertyname);
    }
}
