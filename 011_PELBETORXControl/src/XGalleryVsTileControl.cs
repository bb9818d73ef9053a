/*
 * Shows a gallery of main items filtered by two rows of tiles. SetDatasource stores the main,
 * level-1 and level-2 lists, and ShowData builds one gallery group per distinct (id_lv1, id_lv2)
 * pair of the main items, then one tile for each level-1 and level-2 entry those groups use, with
 * a "Tất cả" tile leading each row. Checking a level-1 tile shows only the level-2 tiles whose
 * id_lv1 matches in the level-2 source, and each tile change then calls
 * ChangeGalleryControlVisible, which shows only the gallery groups whose level-2 id belongs to a
 * checked, or otherwise any visible, level-2 tile. Within each tile row, and in the gallery unless
 * multi-select is on, checking one item unchecks the others, and clicking a tile also clears the
 * gallery selection. The selection is read back through the XItemSelected… properties, which
 * return the source object kept in each item's Tag.
 */
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using PELBETOR.Common;
using PELBETOR.Common.Gas;
using DevExpress.XtraBars.Ribbon.Gallery;
using DevExpress.XtraBars.Ribbon;
using System.Linq;
using PELBETOR.Entity;
using System.Drawing;

namespace PELBETOR.XControl
{
    public partial class XGalleryVsTileControl : DevExpress.XtraEditors.XtraUserControl
    {
        #region Khai báo
        /// <summary>
        /// Backing value for XAllowMultiSelectOnGalleryControl; while false, the gallery's
        /// ItemCheckedChanged handler keeps at most one item checked.
        /// </summary>
        bool fXAllowMultiSelectOnGalleryControl { get; set; } = false;
        /// <summary>
        /// Setting this property alone only stores the flag; SetLockSelected also enables or
        /// disables the three inner controls.
        /// </summary>
        public bool XLockedSelected { get; set; } = false;
        /// <summary>
        /// Member names must equal the Name strings the designer gives the two tile controls,
        /// because the tile handler parses the sender's Name into this enum to tell the rows apart;
        /// renaming a control breaks that parse.
        /// </summary>
        private enum v_NameTile
        {
            tileControlLv1,
            tileControlLv2
        }
        #endregion
        #region Khởi tạo một số thuộc tính để thiết lập giao diện
        public XGalleryVsTileControl()
        {
            InitializeComponent();
            // Appearance is set before the handlers are attached, so no handler runs while the
            // gallery is being configured.
            InitializeControl();
            InitializeControlEvent();
        }
        void InitializeControl()
        {
            galleryControl.Gallery.ItemImageLayout = DevExpress.Utils.Drawing.ImageLayoutMode.ZoomInside;
            galleryControl.Gallery.ImageSize = new Size(80, 80);
            galleryControl.Gallery.ShowItemText = true;
            galleryControl.Gallery.ShowGroupCaption = true;
        }
        void InitializeControlEvent()
        {
            galleryControl.Gallery.ItemClick += (sender, e) =>
            {
                // A click toggles the check, so clicking a checked item clears it; the
                // designer-wired galleryControl_Gallery_ItemClick adds nothing to this.
                e.Item.Checked = !e.Item.Checked;
            };
            galleryControl.Gallery.ItemDoubleClick += (sender, e) =>
            {
                // A double click always leaves the item checked, whatever the two single clicks
                // toggled it to.
                e.Item.Checked = true;
            };
            galleryControl.Gallery.ItemCheckedChanged += (sender, e) =>
            {
                // Checked items get a bold caption and unchecked ones a regular one, so the font
                // shows the selection state.
                e.Item.AppearanceCaption.Normal.Font = new Font("Tahoma", 12, e.Item.Checked ? FontStyle.Bold : FontStyle.Regular);
                // Single-select mode: only a newly checked item triggers the clearing, and
                // unchecking the others re-enters this handler with Checked false, which just
                // resets their font, so there is no loop.
                if (e.Item.Checked && !fXAllowMultiSelectOnGalleryControl)
                {
                    if (sender.IsTypeOf2<GalleryControlGallery>())
                    {
                        var galleryGallery = sender.As<GalleryControlGallery>();
                        var ds = galleryGallery.GetCheckedItems();
                        if (ds.IsNotNullAndAny())
                        {
                            // The item that was just checked is excluded so that it stays the only
                            // checked one.
                            var dsUncheded = ds.Where(x => x != e.Item);
                            if (dsUncheded.IsNotNullAndAny())
                            {
                                dsUncheded.ForEachIfNotNull(x =>
                                {
                                    x.Checked = false;
                                });
                            }
                        }
                    }
                }
            };
            AddEventClickTileControl(tileControlLv1);
            AddEventClickTileControl(tileControlLv2);
        }
        void AddEventClickTileControl(DevExpress.XtraEditors.TileControl tileControl)
        {
            tileControl.ItemClick += (sender, e) =>
            {
                // Toggling then calling SetUncheckedAll means any tile click, checking or
                // unchecking, also clears the gallery selection.
                e.Item.Checked = !e.Item.Checked;
                SetUncheckedAll();
            };
            tileControl.ItemCheckedChanged += (sender, e) =>
            {
                // Same single-check rule as the gallery, always applied within one tile row; the
                // unchecked tiles re-enter this handler with Checked false.
                if (e.Item.Checked && sender.IsTypeOf2<TileControl>())
                {
                    var tileControlSender = sender.As<TileControl>();
                    var dsChecked = tileControlSender.GetCheckedItems();
                    if (dsChecked.IsNotNullAndAny())
                    {
                        var dsUncheded = dsChecked.Where(x => x != e.Item);
                        if (dsUncheded.IsNotNullAndAny())
                        {
                            dsUncheded.ForEachIfNotNull(x =>
                            {
                                x.Checked = false;
                            });
                        }
                    }
                }
                // The row is found from the sender's Name, so this code runs for both rows and for
                // both checking and unchecking.
                var vNameTile = O.GetValueProperty(sender, "Name").toVString().ToEnum<v_NameTile>();
                EXGalleryVsTileControl item = null;
                if (e.Item.Tag.IsTypeOf2<EXGalleryVsTileControl>())
                    item = e.Item.Tag.As<EXGalleryVsTileControl>();
                if (item.IsNotNull())
                {
                    // Only level-1 tiles filter the level-2 row; level-2 tiles go straight to the
                    // gallery refresh.
                    if (vNameTile == v_NameTile.tileControlLv1)
                    {
                        var idLevel1 = item.id;
                        // Level-2 ids come from fSourceLv2 as it is at click time, not from the
                        // tiles, so replacing XSourceLv2 without calling SetDatasource changes
                        // this filter.
                        var dsIdOfLevel2 = (from x in fSourceLv2
                                            where x.id_lv1.EqualsIgnoreCase(idLevel1)
                                            select x.id);
                        // Each level-2 tile is unchecked, which fires this handler for the level-2
                        // row and refreshes the gallery from there as well.
                        tileControlLv2.Groups[0].Items.Where(x => x.Tag.IsNotNull() && x.Tag.IsTypeOf2<EXGalleryVsTileControl>()).ForEachIfNotNull(x =>
                        {
                            x.Checked = false;
                            var itemLevel2 = x.Tag.As<EXGalleryVsTileControl>();
                            // Visible when the level-2 id is among the children of the chosen
                            // level-1 id; e.g. level-2 entries A (id_lv1 K1) and B (id_lv1 K2)
                            // with K1 chosen show A and hide B.
                            if (dsIdOfLevel2.Where(y => dsIdOfLevel2.ContainsIgnoreCase(itemLevel2.id)).Any())
                            {
                                x.Visible = true;
                            }
                            else
                            {
                                // Tiles outside the chosen level-1 entry stay visible only when
                                // the chosen tile's id is empty, as for the "Tất cả" tile, which
                                // is built without an id.
                                x.Visible = idLevel1.IsEmpty();
                            }
                        });
                    }
                    // Runs after the level-2 visibility update, because the gallery filter reads
                    // which level-2 tiles are visible.
                    ChangeGalleryControlVisible();
                }
            };
        }
        void ChangeGalleryControlVisible()
        {
            // Gallery groups are filtered only by their level-2 id; the level-1 choice acts
            // through which level-2 tiles are left visible.
            var dsGrpGallery = galleryControl.Gallery.Groups.ToList();
            if (dsGrpGallery.IsNullOrNotAny()) return;
            var dsTile = tileControlLv2.Groups[0].Items.Where(x => x.Tag.IsNotNull() && x.Tag.IsTypeOf2<EXGalleryVsTileControl>() && x.Visible).ToList();
            // If no level-2 tile is visible, the groups keep their current visibility.
            if (dsTile.IsNullOrNotAny()) return;
            var allIdVisible = new List<string>();
            var dsTileChecked = (from x in dsTile where x.Checked select x);
            // Checked level-2 tiles with a non-empty id win; e.g. visible tiles A and B with B
            // checked leave only the groups whose idOfLv2 is B.
            if (dsTileChecked.IsNotNullAndAny())
            {
                allIdVisible = (from x in dsTileChecked where x.Tag.As<EXGalleryVsTileControl>().id.IsNotEmpty() select x.Tag.As<EXGalleryVsTileControl>().id).ToList();
            }
            // When nothing usable is checked, every visible level-2 tile's id is used, so with A
            // and B visible the groups for A and B show.
            if (allIdVisible.IsNullOrNotAny())
            {
                allIdVisible = (from x in dsTile select x.Tag.As<EXGalleryVsTileControl>().id).ToList();
            }
            if (allIdVisible.IsNotNullAndAny())
            {
                var allStringIdVisible = allIdVisible;
                dsGrpGallery.ForEach(x =>
                {
                    // Every group's Tag is read as ETagGalleryItemGroup, which ShowData sets on
                    // each group it creates.
                    x.Visible = allStringIdVisible.ContainsIgnoreCase(x.Tag.As<ETagGalleryItemGroup>().idOfLv2);
                });
            }
        }
        #endregion
        #region Hiển thị
        void ShowData()
        {
            // Null sources become empty lists, so the queries here and in the tile handler never
            // see null.
            if (fSourceLv1.IsNull()) fSourceLv1 = new List<EXGalleryVsTileControl>();
            if (fSourceLv2.IsNull()) fSourceLv2 = new List<EXGalleryVsTileControl>();
            if (fSourceMain.IsNull()) fSourceMain = new List<EXGalleryVsTileControl>();
            // Gallery and both tile rows are emptied on every call, so a data source with no main
            // items leaves all three empty.
            galleryControl.Gallery.Groups.Clear();
            tileControlLv1.Groups.Clear();
            tileControlLv2.Groups.Clear();
            if (fSourceMain.IsNotNullAndAny())
            {
                fSourceMain.ForEach(mainItem =>
                {
                    var tagGroup = new ETagGalleryItemGroup(mainItem.id_lv1, mainItem.id_lv2);
                    // Looks for an existing group with an equal (id_lv1, id_lv2) tag, so main
                    // items sharing a pair go into the same group in source order.
                    var ds = galleryControl.Gallery.Groups.ToList();
                    if (ds.IsNotNullAndAny())
                    {
                        ds = (from x in ds where x.Tag.IsNotNull() && x.Tag.IsTypeOf2<ETagGalleryItemGroup>() && x.Tag.As<ETagGalleryItemGroup>().IsEquals(tagGroup) select x).ToList();
                    }
                    GalleryItemGroup galleryItemGroup = null;
                    if (ds.IsNotNullAndAny())
                        galleryItemGroup = ds.First();
                    if (galleryItemGroup.IsNull())
                    {
                        galleryItemGroup = new GalleryItemGroup();
                        galleryItemGroup.Tag = tagGroup;
                        galleryItemGroup.CaptionAlignment = GalleryItemGroupCaptionAlignment.Bottom;
                        // The caption is the diengiai of the level-2 entry with the same id;
                        // FirstOrNew supplies an object when no entry matches.
                        galleryItemGroup.Caption = fSourceLv2.Where(x => x.id.EqualsIgnoreCase(mainItem.id_lv2)).FirstOrNew().diengiai;
                        galleryControl.Gallery.Groups.Add(galleryItemGroup);
                    }
                    var galleryItem = new GalleryItem();
                    galleryItem.AppearanceCaption.Normal.Font = new Font("Tahoma", 12, FontStyle.Regular);
                    galleryItem.AppearanceCaption.Hovered.Font = new Font("Tahoma", 12, FontStyle.Bold);
                    galleryItem.AppearanceCaption.Pressed.Font = new Font("Tahoma", 12, FontStyle.Bold);
                    // A stored image is used when there are bytes; otherwise an 80×80 image is
                    // produced from the upper-cased id, matching the gallery's ImageSize.
                    if (mainItem.byteImage.IsNotNull() && mainItem.byteImage.Length > 0)
                        galleryItem.Image = mainItem.byteImage.ToBitmap();
                    else
                        galleryItem.Image = mainItem.id.ToUpper().RandomImage(80, 80);
                    galleryItem.Caption = mainItem.diengiai;
                    galleryItem.Value = mainItem.id;
                    // The source object is kept in Tag; the selection properties below read it
                    // back from there.
                    galleryItem.Tag = mainItem;
                    galleryItemGroup.Items.Add(galleryItem);
                });
                // Tiles are built from the group tags only after all groups exist, so only level
                // ids used by some main item get a tile.
                CreateTileLevel2(DsTagGroups);
            }
        }
        List<ETagGalleryItemGroup> DsTagGroups
        {
            get
            {
                // Groups whose Tag is null or another type are skipped; with no groups an empty
                // list is returned.
                if (galleryControl.Gallery.Groups.Count > 0)
                {
                    return (from x in galleryControl.Gallery.Groups where x.Tag.IsNotNull() && x.Tag.IsTypeOf2<ETagGalleryItemGroup>() select x.Tag.As<ETagGalleryItemGroup>()).ToList();
                }
                return new List<ETagGalleryItemGroup>();
            }
        }
        void CreateTileLevel2(List<ETagGalleryItemGroup> dsTagGroups)
        {
            if (dsTagGroups.IsNotNullAndAny())
                dsTagGroups = (from x in dsTagGroups where x.IsNotNull() select x).ToList();
            if (dsTagGroups.IsNotNullAndAny())
            {
                // The "Tất cả" tiles are added first, so each row starts with them, ahead of the
                // source entries.
                AddTileItemToTileControlByOneGroupTatca(tileControlLv1);
                AddTileItemToTileControlByOneGroupTatca(tileControlLv2);
                var dsAddedLv1 = new Dictionary<string, string>();
                var dsAddedLv2 = new Dictionary<string, string>();
                // Source entries are matched whole against the distinct ids, so an id is not
                // taken for another that holds it (K1 inside K10).
                var allStringLv1 = (from x in dsTagGroups select x.idOfLv1).Distinct();
                var allStringLv2 = (from x in dsTagGroups select x.idOfLv2).Distinct();

                // Tiles follow the order of fSourceLv1, not the order of the groups; a level-1 id
                // used by a main item but absent from fSourceLv1 gets no tile.
                var dsItemLv1 = from y in fSourceLv1
                                where allStringLv1.ContainsIgnoreCase(y.id)
                                select y;
                dsItemLv1.ForEachIfNotNull(x =>
                {
                    AddTileItemToTileControlByOneGroup(tileControlLv1, x);
                });

                // Same selection for level 2, taken from fSourceLv2.
                var dsItemLv2 = from y in fSourceLv2
                                where allStringLv2.ContainsIgnoreCase(y.id)
                                select y;
                dsItemLv2.ForEachIfNotNull(x =>
                {
                    AddTileItemToTileControlByOneGroup(tileControlLv2, x);
                });
            }
        }
        void AddTileItemToTileControlByOneGroupTatca(TileControl tileControl)
        {
            // The "Tất cả" tile carries only a caption; its id is left unset, which the level-1
            // filter and the gallery filter rely on.
            AddTileItemToTileControlByOneGroup(tileControl, new EXGalleryVsTileControl() { diengiai = "Tất cả" });
        }
        void AddTileItemToTileControlByOneGroup(TileControl tileControl, EXGalleryVsTileControl objItem)
        {
            // Keeps each tile control at exactly one group: more than one is cleared, none gets a
            // new one, and items always go into Groups[0], which the handlers also read.
            if (tileControl.Groups.Count > 1)
                tileControl.Groups.Clear();
            if (tileControl.Groups.Count == 0) tileControl.Groups.Add(new TileGroup());
            var item = new TileItem();
            item.Tag = objItem;
            // Wide tiles with the caption in the top-left corner; the Tag holds the source object
            // that the tile handlers read.
            item.ItemSize = TileItemSize.Wide;
            var itemElement = new TileItemElement();
            itemElement.Text = objItem.diengiai;
            itemElement.TextAlignment = TileItemContentAlignment.TopLeft;
            item.Elements.Add(itemElement);
            tileControl.Groups[0].Items.Add(item);
        }
        /// <summary>
        /// An empty key shows every group; otherwise a group stays visible only when its Tag's
        /// string form equals the key, ignoring case.
        /// </summary>
        void FilterGalleryGroup(string keyTag)
        {
            if (galleryControl.Gallery.Groups.Count > 0)
            {
                foreach (GalleryItemGroup item in galleryControl.Gallery.Groups)
                {
                    if (keyTag.IsEmpty())
                        item.Visible = true;
                    else
                        item.Visible = item.Tag.toVString().EqualsIgnoreCase(keyTag);
                }
            }
        }
        /// <summary>
        /// Setting these three properties only stores the list; SetDatasource is what rebuilds the
        /// gallery and tiles.
        /// </summary>
        public List<EXGalleryVsTileControl> XSourceLv1 { get { return fSourceLv1; } set { fSourceLv1 = value; } }
        public List<EXGalleryVsTileControl> XSourceLv2 { get { return fSourceLv2; } set { fSourceLv2 = value; } }
        public List<EXGalleryVsTileControl> XSourceMain { get { return fSourceMain; } set { fSourceMain = value; } }
        List<EXGalleryVsTileControl> fSourceLv1 { get; set; }
        List<EXGalleryVsTileControl> fSourceLv2 { get; set; }
        List<EXGalleryVsTileControl> fSourceMain { get; set; }
        /// <summary>
        /// The lists are stored before ShowData runs because ShowData and the tile handlers read
        /// the fields, not the arguments.
        /// </summary>
        public void SetDatasource(List<EXGalleryVsTileControl> sourceMain, List<EXGalleryVsTileControl> sourceLv1, List<EXGalleryVsTileControl> sourceLv2)
        {
            this.fSourceMain = sourceMain;
            this.fSourceLv1 = sourceLv1;
            this.fSourceLv2 = sourceLv2;
            ShowData();
        }
        #endregion
        #region Lấy dữ liệu được chọn
        public bool XAllowMultiSelectOnGalleryControl { get { return this.fXAllowMultiSelectOnGalleryControl; } set { this.fXAllowMultiSelectOnGalleryControl = value; } }
        public List<GalleryItem> XItemSelecteds
        {
            get
            {
                // Returns the checked gallery items; with multi-select off this holds at most one
                // item.
                return galleryControl.Gallery.GetCheckedItems();
            }
        }
        public GalleryItem XItemSelected
        {
            get
            {
                // In multi-select mode this is just the first checked item.
                var ds = XItemSelecteds;
                if (ds.IsNotNullAndAny())
                {
                    return ds.First();
                }
                return null;
            }
        }
        public List<EXGalleryVsTileControl> XGalleryItemSelecteds
        {
            get
            {
                var ds = XItemSelecteds;
                if (ds.IsNotNullAndAny())
                {
                    // Items whose Tag is not an EXGalleryVsTileControl are left out; an empty
                    // list, never null, is returned when nothing qualifies.
                    var ds2 = from x in ds where x.Tag.IsTypeOf2<EXGalleryVsTileControl>() select x.Tag.As<EXGalleryVsTileControl>();
                    if (ds2.IsNotNullAndAny()) return ds2.ToList();
                }
                return new List<EXGalleryVsTileControl>();
            }
        }
        public EXGalleryVsTileControl XGalleryItemSelected
        {
            get
            {
                var item = XGalleryItemSelecteds;
                if (item.IsNotNullAndAny())
                {
                    return item.First();
                }
                return null;
            }
        }
        public T GetXGalleryItemSelected<T>()
        {
            var item = this.XGalleryItemSelected;
            // Reads the tag field of the first selected source object and returns default(T) when
            // there is no selection or that field is null or another type.
            if (item.IsNotNull() && item.tag.IsNotNull() && item.tag.IsTypeOf2<T>())
                return item.tag.As<T>();
            return default(T);
        }
        /// <summary>
        /// Does the same lookup for the item carried by a click event, so it works on the clicked
        /// item rather than on the current check state.
        /// </summary>
        public T GetXGalleryItemByClickEventArgs<T>(GalleryItemClickEventArgs eOfEvent)
        {
            if (eOfEvent.IsNotNull())
            {
                var itemClick = eOfEvent.Item;
                if (itemClick.Tag.IsNotNull() && itemClick.Tag.IsTypeOf2<EXGalleryVsTileControl>())
                {
                    var itemEx = itemClick.Tag.As<EXGalleryVsTileControl>();
                    if (itemEx.tag.IsNotNull() && itemEx.tag.IsTypeOf2<T>())
                        return itemEx.tag.As<T>();
                }
            }
            return default(T);
        }
        public void SetUncheckedAll()
        {
            // Each uncheck fires ItemCheckedChanged, which resets the item's caption font to
            // regular.
            var items = this.XItemSelecteds;
            if (items.IsNotNull())
                items.ForEach(x =>
                {
                    x.Checked = false;
                });
        }
        public void SetLockSelected(bool isLock)
        {
            this.XLockedSelected = isLock;
            // All three inner controls follow one flag, so a locked control takes no tile or
            // gallery clicks.
            tileControlLv1.Enabled = !this.XLockedSelected;
            tileControlLv2.Enabled = !this.XLockedSelected;
            galleryControl.Enabled = !this.XLockedSelected;
        }
        #endregion


        #region Các Control
        /// <summary>
        /// The setters here replace only the field; the handlers attached in the constructor and
        /// the designer layout stay on the controls created there.
        /// </summary>
        public DevExpress.XtraEditors.GroupControl XGrpLv1 { get { return grp_level1; } set { grp_level1 = value; } }
        public DevExpress.XtraEditors.GroupControl XGrpLv2 { get { return grp_level2; } set { grp_level2 = value; } }

        public string XGrpLv1Caption { get { return grp_level1.Text; } set { grp_level1.Text = value; } }
        public string XGrpLv2Caption { get { return grp_level2.Text; } set { grp_level2.Text = value; } }

        public bool XGrpLv1Visible { get { return grp_level1.Visible; } set { grp_level1.Visible = value; } }
        public bool XGrpLv2Visible { get { return grp_level2.Visible; } set { grp_level2.Visible = value; } }

        public DevExpress.XtraBars.Ribbon.GalleryControl XGalleryControl { get { return galleryControl; } set { galleryControl = value; } }
        public DevExpress.XtraEditors.TileControl XTileLv1 { get { return tileControlLv1; } set { tileControlLv1 = value; } }
        public DevExpress.XtraEditors.TileControl XTileLv2 { get { return tileControlLv2; } set { tileControlLv2 = value; } }
        #endregion
        /// <summary>
        /// Attached by the designer; check toggling on click is handled by the handler added in
        /// InitializeControlEvent.
        /// </summary>
        private void galleryControl_Gallery_ItemClick(object sender, GalleryItemClickEventArgs e)
        {

        }
    }
}
