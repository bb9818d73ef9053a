/*
 * Shows a list of version-history entries in a grid, grouped by application kind and sorted newest
 * first, inside a group box with two header buttons. A caller passes rows to SetDataSource, which
 * can be called from any thread. The caller must also set the owning ribbon form through
 * SetRibbonFormAdvOwer or the property, or header clicks do nothing. Clicking either header button
 * hides the owner's version bar and closes the enclosing popup; only the button tagged dongYButton
 * first records every listed row id against the owner's user. Setting KindShowControl switches
 * header-button visibility, caption text and caption alignment between the ByUser and ByAuto
 * modes.
 */
namespace PELBETOR.XControl.Ribbon
{
    using PELBETOR.Common;
    using PELBETOR.Common.Gas;
    using PELBETOR.CtrlDev;
    using DevExpress.XtraBars.Docking2010;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Popup;
    using DevExpress.XtraEditors.ButtonsPanelControl;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Views.Grid;
    using Roo.Exe;
    using Roo.Exe.InGdrive;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Forms;
    using static PELBETOR.Common.ClsExtensionMethods;
    using static PELBETOR.Common.Lamdba;

    public class ViewVersionControl : XtraUserControl
    {
        /// <summary>
        /// Owner form used by the header-button handler for the user, the buffer append and hiding
        /// the version bar; while it is null, clicks are ignored.
        /// </summary>
        private RibbonFormAdv fRibbonFormAdvOwer = null;

        [Browsable(true)]
        public RibbonFormAdv RibbonFormAdvOwer
        {
            get { return fRibbonFormAdvOwer; }
            set
            {
                fRibbonFormAdvOwer = value;
            }
        }

        /// <summary>
        /// The field starts as ByUser without going through the setter, so InitializeControls
        /// applies the matching button visibility itself during construction.
        /// </summary>
        private KindShowControl fKindShowControl = KindShowControl.ByUser;
        public KindShowControl KindShowControl
        {
            get { return fKindShowControl; }
            set
            {
                // Stored before SetVisibleCustomButtonGroup runs, because that method reads the
                // property to choose visibility and caption.
                fKindShowControl = value;

                SetVisibleCustomButtonGroup();
            }
        }
        #region Constructor
        public ViewVersionControl()
        {
            // Must run first: InitializeControls and InitializeEvents use the grid and group
            // controls created here.
            InitializeComponent();

            InitializeControls();

            InitializeEvents();
        }

        /// <summary>
        /// Initiative  default  control
        /// </summary>
        void InitializeControls()
        {
            //Khởi tạo View Version
            eViewVersionInfoEntity = new ViewVersionInfoEntity();
            gridVersionInfo.InitGridControl<ViewVersionInfoEntity>();

            groupControl.CustomHeaderButtons.ForEach(x => { if (x.IsTypeOf2<BaseButton>()) x.As<BaseButton>().Visible = (this.KindShowControl == KindShowControl.ByAuto); });

            // Keys are grid field names and values are column captions; "datecreated" is given as
            // a literal rather than through nameof.
            Dictionary<string, string> dicCaptionGrid = new Dictionary<string, string>();
            dicCaptionGrid.Add("datecreated", "Ngày");
            dicCaptionGrid.Add(nameof(eViewVersionInfoEntity.version), "Phiên bản");
            dicCaptionGrid.Add(nameof(eViewVersionInfoEntity.featuresContent), "Nội dung");
            gridVersionInfo.SetVisibleTrueAndReIndexAndChangeCaption(dicCaptionGrid);

            #region GroupRow
            // Rows are grouped by the entity's KindExe value, so each application kind gets its
            // own group.
            gridVersionInfo.AddGroupRow(nameof(eViewVersionInfoEntity.KindExe));
            #endregion

            #region  memo
            gridVersionInfo.AddRepositoryItemMemoEditToGridView(nameof(eViewVersionInfoEntity.featuresContent));
            #endregion

            #region SortColumn
            // Descending order puts the newest entry at the top of each group.
            gridVersionInfo.AddSort("datecreated", DevExpress.Data.ColumnSortOrder.Descending);
            #endregion

            #region SizeColumn

            var colName = gridVersionInfo.GetColumnByFileName("datecreated");
            // The chained assignment sets max, min and width to 110, pinning the date column to
            // that width; the version column below is pinned the same way at 86.
            colName.MaxWidth = colName.MinWidth = colName.Width = 110;
            colName.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;

            var col1 = gridVersionInfo.GetColumnByFileName(nameof(eViewVersionInfoEntity.version));
            col1.MaxWidth = col1.MinWidth = col1.Width = 86;
            col1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;


            #endregion
        }

        /// <summary>
        /// X? l? s? ki?n cho các control
        /// </summary>
        void InitializeEvents()
        {
            groupControl.CustomButtonClick += (sender, e) =>
            {
                // Without an owner there is no user to record against and no bar to hide, so the
                // whole click is skipped.
                if (this.RibbonFormAdvOwer.IsNotNull())
                {
                    // The tag is compared case-insensitively; the other button (tag boQuaButton)
                    // skips recording but still hides the bar and closes the popup.
                    if (e.Button.Properties.Tag.toVString().EqualsIgnoreCase("dongYButton"))
                    {
                        List<ViewVersionInfoEntity> dataSourceVersion = gridVersionInfo.DataSource<ViewVersionInfoEntity>();

                        // A null or empty grid list records nothing.
                        if(dataSourceVersion.IsNotNullAndAny())
                        {
                            // Sends the ids of all rows in the grid, not just selected ones,
                            // together with the owner's user.
                            ClsCall.AppendRooBufferAsListString(KindRooBuffer.ViewVersion, RibbonFormAdvOwer.GetUser(), dataSourceVersion.Select(x => x.id).ToList());
                        }
                    }

                    // Kept in its own try block so an exception here does not stop the popup from
                    // closing below.
                    try
                    {
                        this.RibbonFormAdvOwer.ShowEditorRibbonBy(KindBar.ViewVersion, false);
                    }
                    catch { }

                    try
                    {
                        // Expects this control to sit two parent levels below a
                        // PopupContainerForm; any other nesting throws, and the exception is
                        // swallowed.
                        this.Parent.Parent.As<PopupContainerForm>().ClosePopup();
                    }
                    catch  {       }
                }

            };
        }

        /// <summary>
        /// X? l? khi có thay d?i KindShowControl (Invoke)
        /// </summary>
        void SetVisibleCustomButtonGroup()
        {
            // Skips the update at design time, when the designer sets the property on a control
            // that is not running.
            if (LicenseManager.UsageMode == LicenseUsageMode.Runtime)
            {
                this.groupControl.SetInvokeAction(() =>
                {
                    groupControl.CustomHeaderButtons.ForEach(x => { if (x.IsTypeOf2<GroupBoxButton>()) x.As<GroupBoxButton>().Visible = (this.KindShowControl == KindShowControl.ByAuto); });

                    // ByUser shows the caption left-aligned, while ByAuto shows a different
                    // caption centered.
                    if (this.KindShowControl == KindShowControl.ByUser)
                    {
                        this.groupControl.Text = "Thông tin phiên bản mới";
                        groupControl.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
                    }
                    else
                    {
                        this.groupControl.Text = "Thông báo có phiên bản mới";
                        groupControl.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                    }
                });
            }
        }
        #endregion

        #region method public

        /// <summary>
        /// Hi?n th? D? li?u ? GridControl
        /// </summary>
        /// <param name="dataSourceViewVersions"></param>
        public void SetDataSource(List<ViewVersionInfoEntity> dataSourceViewVersions)
        {
            // Called from a non-UI thread, the update is marshalled onto the grid's thread; both
            // branches do the same three steps in the same order.
            if (this.gridVersionInfo.InvokeRequired)
            {
                this.gridVersionInfo.Invoke(new Action(() =>
                {
                    this.gridVersionInfo.ChangeDataSource(dataSourceViewVersions);
                    // Groups are expanded after the data is swapped in, because the new rows form
                    // new groups that would otherwise start collapsed.
                    this.gridVersionInfoView.ExpandAllGroups();
                    this.gridVersionInfo.BestFixColumn();
                }));
            }
            else
            {
                this.gridVersionInfo.ChangeDataSource(dataSourceViewVersions);
                this.gridVersionInfoView.ExpandAllGroups();
                this.gridVersionInfo.BestFixColumn();
            }

        }

        /// <summary>
        /// L?y danh sách c?a gridview
        /// </summary>
        /// <returns></returns>
        public List<ViewVersionInfoEntity> GetDataSource()
        {
            // Returns the rows currently bound to the grid, as typed entities.
            return this.gridVersionInfo.DataSource<ViewVersionInfoEntity>();
        }
        /// <summary>
        ///  Thi?t l?p RibbonFormAdv ngu?i g?i 
        /// </summary>
        /// <param name="ribFormOwer"></param>
        public void SetRibbonFormAdvOwer(RibbonFormAdv ribFormOwer) => this.RibbonFormAdvOwer = ribFormOwer;
        #endregion

        #region Using
        private DevExpress.XtraGrid.GridControl gridVersionInfo;
        private DevExpress.XtraGrid.Views.Grid.GridView gridVersionInfoView;
        private DevExpress.XtraEditors.GroupControl groupControl;
        private ViewVersionInfoEntity eViewVersionInfoEntity;
        private System.ComponentModel.IContainer components = null;
        #endregion
        #region Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only components created through the designer container are disposed here; child
            // controls are released by the base Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewVersionControl));
            DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions buttonImageOptions1 = new DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions();
            DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions buttonImageOptions2 = new DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions();
            this.gridVersionInfo = new DevExpress.XtraGrid.GridControl();
            this.gridVersionInfoView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.groupControl = new DevExpress.XtraEditors.GroupControl();
            ((System.ComponentModel.ISupportInitialize)(this.gridVersionInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridVersionInfoView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl)).BeginInit();
            this.groupControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridVersionInfo
            // 
            this.gridVersionInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridVersionInfo.Location = new System.Drawing.Point(2, 29);
            this.gridVersionInfo.MainView = this.gridVersionInfoView;
            this.gridVersionInfo.Name = "gridVersionInfo";
            this.gridVersionInfo.Size = new System.Drawing.Size(733, 348);
            this.gridVersionInfo.TabIndex = 0;
            this.gridVersionInfo.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridVersionInfoView});
            // 
            // gridVersionInfoView
            // 
            this.gridVersionInfoView.GridControl = this.gridVersionInfo;
            this.gridVersionInfoView.Name = "gridVersionInfoView";
            this.gridVersionInfoView.OptionsView.ShowGroupPanel = false;
            // 
            // groupControl
            // 
            this.groupControl.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupControl.AppearanceCaption.Options.UseFont = true;
            this.groupControl.AutoSize = true;
            this.groupControl.CaptionImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("groupControl.CaptionImageOptions.Image")));
            this.groupControl.Controls.Add(this.gridVersionInfo);
            buttonImageOptions1.Image = ((System.Drawing.Image)(resources.GetObject("buttonImageOptions1.Image")));
            buttonImageOptions2.Image = ((System.Drawing.Image)(resources.GetObject("buttonImageOptions2.Image")));
            this.groupControl.CustomHeaderButtons.AddRange(new DevExpress.XtraEditors.ButtonPanel.IBaseButton[] {
            new DevExpress.XtraEditors.ButtonsPanelControl.GroupBoxButton("Đồng ý", true, buttonImageOptions1, DevExpress.XtraBars.Docking2010.ButtonStyle.PushButton, "Xác nhận đã nhận được thông tin", -1, true, null, true, false, true, "dongYButton", -1),
            new DevExpress.XtraEditors.ButtonsPanelControl.GroupBoxButton("Nhắc tôi sau", true, buttonImageOptions2, DevExpress.XtraBars.Docking2010.ButtonStyle.PushButton, "Hiển lại thông tin cho tôi sau đó", -1, true, null, true, false, true, "boQuaButton", -1)});
            this.groupControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl.Location = new System.Drawing.Point(0, 0);
            this.groupControl.Name = "groupControl";
            this.groupControl.Size = new System.Drawing.Size(737, 379);
            this.groupControl.TabIndex = 1;
            this.groupControl.Text = "Thông tin phiên bản mới";
            // 
            // ViewVersionControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupControl);
            this.Name = "ViewVersionControl";
            this.Size = new System.Drawing.Size(737, 379);
            ((System.ComponentModel.ISupportInitialize)(this.gridVersionInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridVersionInfoView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl)).EndInit();
            this.groupControl.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        #endregion
    }
}
