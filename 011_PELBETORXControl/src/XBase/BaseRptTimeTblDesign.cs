/*
 * Holds one float width setting that starts at 150 or is copied from a table layout panel's first
 * column, and raises a name-only change callback when the width is set; the type converter lets a
 * property grid expand it to edit the width.
 */
using System;
using System.Windows.Forms;

namespace PELBETOR.XControl.XBase
{
    [Serializable]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class BaseRptTimeTblDesign
    {
        #region const
        public delegate void PropertyChangedEventHandler(String propertyname);
        #endregion
        public BaseRptTimeTblDesign() { }
        /// <summary>
        /// With a null panel or no column styles, the width stays at 150.
        /// </summary>
        public BaseRptTimeTblDesign(TableLayoutPanel tableLayoutPanel)
        {
            if (tableLayoutPanel != null && tableLayoutPanel.ColumnStyles.Count > 0)
            {
                fWidthLoaibc = tableLayoutPanel.ColumnStyles[0].Width; ;
            }
        }
        #region Varistion
        private float fWidthLoaibc = 150f;
        #endregion

        #region Event
        public event BaseRptTimeTblDesign.PropertyChangedEventHandler PropertyChanged;
        #endregion

        #region Property
        public float WidthLoaibc
        {
            get { return fWidthLoaibc; }
            set 
            {
                fWidthLoaibc = value;
                // Raises the event on every assignment, even when the value is unchanged.
                if (PropertyChanged != null) PropertyChanged("WidthLoaibc");
            }
        }
        /// <summary>
        /// Returns empty text, so anything that displays this object through ToString shows
        /// nothing.
        /// </summary>
        public override string ToString()
        {
            return "";
        }
        #endregion
    }
}
