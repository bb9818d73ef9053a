/*
 * Plain data holders for gallery and tile items, each keyed by a level-one and a level-two
 * identifier, plus a group tag that can be compared with another tag by those two identifiers.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ButtonsPanelControl;
using PELBETOR.Common;
using PELBETOR.Common.Gas;
using DevExpress.XtraBars.Docking2010;
using PELBETOR.Resources;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Mask;

namespace PELBETOR.XControl
{
    public class EXGalleryVsTileControl
    {
        public string id { get; set; } = "";
        public string id_lv1 { get; set; } = "";
        public string id_lv2 { get; set; } = "";
        public string diengiai { get; set; } = "";
        /// <summary>
        /// Raw image bytes for the item; null until a caller supplies an image.
        /// </summary>
        public Byte[] byteImage { get; set; } = null;
        public object tag { get; set; } = null;
    }
    public class ETagGalleryItemGroup
    {
        public string idOfLv1 { get; set; } = "";
        public string idOfLv2 { get; set; } = "";

        public ETagGalleryItemGroup(string main_idlv1, string main_idlv2)
        {

            idOfLv1 = main_idlv1;
            idOfLv2 = main_idlv2;
        }
        /// <summary>
        /// Both identifiers must match, each compared through CommonMethod.EqualsIgnoreCase; a
        /// target that fails IsNotNull gives false instead of an exception.
        /// </summary>
        public bool IsEquals(ETagGalleryItemGroup objTarget)
        {
            if (objTarget.IsNotNull())
            {
                return CommonMethod.EqualsIgnoreCase(objTarget.idOfLv1, idOfLv1) && CommonMethod.EqualsIgnoreCase(objTarget.idOfLv2, idOfLv2);
            }
            return false;
        }
    }
    public class ETagTileControlItem
    {
        public ETagTileControlItem()
        {
        }

        public string IdOfLevel1
        {
            set;
            get;
        }
        public string Id
        {
            get;
            set;
        }
        public string IdOfLevel2 { get; set; }
    }

}
