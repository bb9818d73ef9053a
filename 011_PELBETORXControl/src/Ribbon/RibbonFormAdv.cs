/*
 * Attaches an extended ribbon to a RibbonForm and drives its popups: feedback and version editors
 * on the ribbon, a release-note button, and one shared flyout panel for messages and version
 * lists. Each constructor runs InitializeComponent, InitializeControls and InitializeEvents in
 * that order. At runtime, assigning OwerForm registers the release file for change checks and
 * hooks the form's Shown event to ShowNotifications. That method loads version lists on a
 * background worker, drops the ids the user already confirmed, and pops up the flyout;
 * CheckModifiedTimes shows a beak message over a ribbon item when a tracked file reports a change.
 * Every show call closes the single ribFlyoutPanel, rebuilds it and marshals to the UI thread when
 * needed.
 */
using Roo.Exe;

using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using PELBETOR.CtrlDev;
using PELBETOR.Entity;
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using PELBETOR.Common;
using Roo.Exe.InGdrive;
using DevExpress.XtraBars.Ribbon;
using DevExpress.Utils;
using DevExpress.XtraEditors.ButtonPanel;
using PELBETOR.Common.Gas;
using PELBETOR.Resources;


namespace PELBETOR.XControl.Ribbon
{
    public partial class RibbonFormAdv : Component
    {
        /// <summary>
        /// Cached user name. Empty means not yet loaded, and the User getter fills it on first read
        /// outside the designer.
        /// </summary>
        private String fUser = "";
        private String fMabvbh = "";
        private ViewVersionInfoEntity eViewVersionInfoEntity;
        /// <summary>
        /// Interval used by ShowNotifications, in minutes; it is multiplied by 60 there, so the
        /// default 3 gives a 180-second wait.
        /// </summary>
        private int fMinutesLoopCheck = 3;
        /// <summary>
        /// Kept in step by the flyout's Shown and Hidden handlers; CheckModifiedTimes does nothing
        /// while it is true.
        /// </summary>
        private bool fRibFlayoutPanelIsShown = false;
        /// <summary>
        /// At runtime the OwerForm setter fills this once; in the designer the getter can fill it
        /// from the designer host.
        /// </summary>
        private RibbonForm fOwerForm = null;
        /// <summary>
        /// Created on the first runtime OwerForm assignment. It maps a ribbon item kind to the file
        /// entity that CheckModifiedTimes polls.
        /// </summary>
        private Dictionary<KindBar, ModifiedGFileEntity> DicIdFileNotifications = null;
        public RibbonAdv RibbonAdv;


        /// <summary>
        /// The order matters: InitializeControls uses the ribbon and popup controls that
        /// InitializeComponent creates, and InitializeEvents subscribes to those same objects.
        /// </summary>
        public RibbonFormAdv()
        {
            InitializeComponent();
            InitializeControls();
            InitializeEvents();
        }

        /// <summary>
        /// Adding itself to the container lets the container dispose this component along with the
        /// others it holds.
        /// </summary>
        public RibbonFormAdv(System.ComponentModel.IContainer container)
        {
            //
            // Required for Windows Forms Component Designer support
            //
            container.Add(this);
            InitializeComponent();
            InitializeControls();
            InitializeEvents();

        }

        #region Control
        /// <summary>
        /// Docks the control to Fill and sizes the container from the control's current size plus
        /// 20 pixels of height, so a 685x313 control gives a 685x333 container.
        /// </summary>
        void SetControlToPopupContainerControl(Control control, PopupContainerControl popupContainerControl)
        {

            control.Dock = DockStyle.Fill;
            popupContainerControl.Size = new Size(control.Width, control.Height + 20);
            popupContainerControl.Controls.Add(control);
        }

        /// <summary>
        /// The control must sit inside the container before the repository item opens it, so the
        /// container is filled first and then assigned as the popup.
        /// </summary>
        void SetRepPopupControlTo(RepositoryItemPopupContainerEdit repContainer, Control control, PopupContainerControl popupContainerControl)
        {
            SetControlToPopupContainerControl(control, popupContainerControl);
            repContainer.PopupControl = popupContainerControl;

        }

        /// <summary>
        /// Treats the code as running in the designer when the current process name starts with
        /// "devenv".
        /// </summary>
        private bool IsDesignMode()
        {
            var processName = Process.GetCurrentProcess().ProcessName;
            return processName.startsWith("devenv");
        }

        /// <summary>
        /// Each hide call has its own try block, so a failure in the beak hide still lets the popup
        /// hide run. Exceptions from both calls are swallowed.
        /// </summary>
        public void CloseFlyoutForce()
        {
            if (ribFlyoutPanel.IsNotNull())
            {
                try
                {
                    ribFlyoutPanel.HideBeakForm(true);
                }
                catch
                {

                }
                try
                {
                    ribFlyoutPanel.HidePopup(true);
                }
                catch
                {

                }
            }
        }        

        /// <summary>
        /// The ribbon is attached here only if OwerForm already resolves; during construction at
        /// runtime fOwerForm is still null, so the OwerForm setter does this instead.
        /// </summary>
        void InitializeControls()
        {
            if (OwerForm.IsNotNull())
            {
                OwerForm.Controls.Add(RibbonAdv);
                OwerForm.Ribbon = RibbonAdv;
            }

            if (!IsDesignMode())
            {
                eViewVersionInfoEntity = new ViewVersionInfoEntity();                
                // Only the feedback and version editors get popup containers here.
                SetRepPopupControlTo(RibbonAdv.addFeedbackBarRep, addFeedbackControl, addFeedbackContainerControl);
                SetRepPopupControlTo(RibbonAdv.viewVersionBarRep, viewVersionControl, viewVersionContainerControl);

                // Gives the version control a back-reference to this component; the copy shown in
                // the flyout keeps the null owner set by the designer code.
                viewVersionControl.RibbonFormAdvOwer = this;

                var kindExeCurrent = Utils.GetV_KindExeByNamespaceMainExe();
                // The release button starts hidden. It becomes visible only when the exe kind is
                // not the default and not 1, and the config holds a non-empty release file id.
                RibbonAdv.viewReleaseBar.Visibility = BarItemVisibility.Never;
                if (kindExeCurrent.IsNotDefault() && !kindExeCurrent.eqInt(1))
                {
                    var idfilegdrieVer = new InMain(kindExeCurrent).GConfig.RooExplorer.F_ReleaseFileInfo.Id;
                    if (idfilegdrieVer.IsNotEmpty())
                    {
                        RibbonAdv.viewReleaseBar.Visibility = BarItemVisibility.Always;
                        // The full open-link built from the file id is stored on the button's Tag.
                        // The click handler opens it, and the OwerForm setter strips the prefix
                        // again to recover the id.
                        RibbonAdv.viewReleaseBarRepButton.Buttons[0].Tag = "https://drive.google.com/open?id=" + idfilegdrieVer;
                    }
                }
            }
        }

        /// <summary>
        /// Handlers are attached only when LicenseManager reports runtime usage, so none of them
        /// fire inside the designer.
        /// </summary>
        void InitializeEvents()
        {
            //RibbonAdv? c# bug có sinh sự kiện lỗi trong quá trình dev                     
            if (LicenseManager.UsageMode == LicenseUsageMode.Runtime)
            {
                RibbonAdv.viewReleaseBarRepButton.ButtonClick += (sender, e) =>
                {
                    // A button with an empty Tag, as when no release file id was configured, opens
                    // nothing.
                    var urlFile = e.Button.Tag.toVString();
                    if (urlFile.IsNotEmpty())
                    {
                        ClsAppRun.OpenLink(urlFile);
                    }
                };

                // Runs before every popup, so the feedback control is initialised with the current
                // user and code each time it opens.
                RibbonAdv.addFeedbackBarRep.BeforePopup += (object sender, EventArgs e) =>
                {
                    addFeedbackControl.InitializeFeedback(User, Mabvbh);
                };

                // Only the button tagged viewVersiondaXemButton records anything: the ids of the
                // versions listed in the flyout are appended to the user's buffer, which
                // LoadVersion uses to leave those versions out later. Every other button just
                // closes the flyout.
                ribFlyoutPanel.ButtonClick += (object sender, FlyoutPanelButtonClickEventArgs e) =>
                {
                    try
                    {
                        var tag = e.Button.Tag.toVString();

                        if (tag.EqualsIgnoreCase("viewVersiondaXemButton"))
                        {

                            var dsVersions = viewVersionControlByFlayout.GetDataSource();
                            if (dsVersions.IsNotNullAndAny())
                            {
                                ClsCall.AppendRooBufferAsListString(KindRooBuffer.ViewVersion, User, dsVersions.Select(x => x.id).ToList());
                            }
                        }

                    }
                    catch (Exception ex)
                    {
                        XMsgBox.Error("Lỗi thao tác", Utils.LogException(ex, "Lỗi thao tác"));
                    }
                    finally
                    {
                        // The finally block closes the flyout after any button click, including
                        // one whose handler failed.
                        CloseFlyoutForce();
                    }
                };

                ribFlyoutPanel.Shown += (object sender, FlyoutPanelEventArgs e) =>
                {
                    fRibFlayoutPanelIsShown = true;
                };
                ribFlyoutPanel.Hidden += (object sender, FlyoutPanelEventArgs e) =>
                {
                    fRibFlayoutPanelIsShown = false;
                };
            }

        }


        #endregion


        #region Properties
        /// <summary>
        /// Lazy getter: it calls ClsCall.GetUser only while the cached value is empty, and in the
        /// designer it returns the cached value untouched.
        /// </summary>
        String User
        {
            get
            {
                if (!IsDesignMode())
                {
                    if (fUser.IsEmpty())
                        fUser = ClsCall.GetUser();
                }
                return fUser;
            }

            set
            {
                fUser = value;
            }
        }

        public String GetUser() => User;

        /// <summary>
        /// Same lazy pattern as User, backed by fMabvbh and ClsCall.GetMabvbh.
        /// </summary>
        String Mabvbh
        {
            get
            {
                if (!IsDesignMode())
                {
                    if (fMabvbh.IsEmpty())
                        fMabvbh = ClsCall.GetMabvbh();
                }
                return fMabvbh;
            }

            set
            {
                fMabvbh = value;
            }
        }

        /// <summary>
        /// Not validated. Zero or a negative value makes ShowNotifications skip the scheduled
        /// reload.
        /// </summary>
        public int MinutesLoopCheck
        {
            get
            {
                return fMinutesLoopCheck;
            }

            set
            {
                fMinutesLoopCheck = value;
            }
        }

        public bool RibFlayoutPanelIsShown
        {
            get => fRibFlayoutPanelIsShown;
        }

        [Category("Component"),
        Description("The Parent Form of the control."),
        DefaultValue(null),
        Browsable(true)]
        public RibbonForm OwerForm
        {
            // In the designer, an unset owner is looked up as the designer host's root component
            // when that root is a RibbonForm.
            get
            {
                if (fOwerForm == null && IsDesignMode())
                {
                    IDesignerHost host = GetService(typeof(IDesignerHost)) as IDesignerHost;
                    if (host != null)
                        fOwerForm = host.RootComponent as RibbonForm;
                }
                return fOwerForm;
            }
            // At runtime a null value throws, and a different form after the first assignment
            // throws. In the designer any value is accepted.
            set
            {
                if (!IsDesignMode())
                {
                    if (value == null)
                        throw new System.InvalidOperationException("The Parent property can not be null.");

                    if (fOwerForm != null && !(fOwerForm == value))
                        throw new InvalidCastException("The Parent property may not be altered after initial assignment.");

                    fOwerForm = value;
                }
                else
                    fOwerForm = value;

                if (fOwerForm.IsNotNull())
                {

                    // Adds the ribbon to the form and makes it the form's Ribbon, the same step
                    // InitializeControls takes when an owner is already known.
                    fOwerForm.Controls.Add(RibbonAdv);
                    fOwerForm.Ribbon = RibbonAdv;

                    if (!IsDesignMode())
                    {
                        if (fOwerForm.IsNotNull())
                        {
                            if (DicIdFileNotifications.IsNull())
                                DicIdFileNotifications = new Dictionary<KindBar, ModifiedGFileEntity>();

                            // Recovers the bare file id by removing the link prefix from the
                            // release button's Tag. If the release button was never configured,
                            // the Tag and the resulting id are empty.
                            var iDFile = RibbonAdv.viewReleaseBarRepButton.Buttons[0].Tag.toVString().ReplaceCaseInsensitive("https://drive.google.com/open?id=", "");
                            var FileIdDriver = new ModifiedGFileEntity(iDFile);

                            // Only the first registration for the release-note kind is kept; later
                            // assignments leave the existing entity in place.
                            if (DicIdFileNotifications.ContainsKey(KindBar.ViewReleaseNote).IsFasle())
                                DicIdFileNotifications.Add(KindBar.ViewReleaseNote, FileIdDriver);

                            // Notifications start only once the owner form is first shown, not
                            // when the owner is assigned.
                            fOwerForm.Shown += (sender, e) =>
                            {
                                ShowNotifications();
                            };
                        }
                            
                    }

                }            
            }
        }

        Dictionary<KindBar, BarItemLink> dicBarItemLinks = null;

        /// <summary>
        /// Built lazily from the ribbon toolbar's item links, keyed by each item's Tag parsed as a
        /// KindBar. It is rebuilt whenever the dictionary is empty, and two links whose tags parse
        /// to the same kind would make Dictionary.Add throw.
        /// </summary>
        Dictionary<KindBar, BarItemLink> DicBarItemLinks
        {
            get
            {
                if (dicBarItemLinks.IsNullOrNotAny())
                {
                    dicBarItemLinks = new Dictionary<KindBar, BarItemLink>();

                    var viewInfor = RibbonAdv.GetViewInfo();
                    foreach (BarItemLink itemLink in viewInfor.Toolbar.Toolbar.ItemLinks)
                    {
                        dicBarItemLinks.Add(itemLink.Item.Tag.toVString().ToEnum<KindBar>(), itemLink);
                    }
                }
                return dicBarItemLinks;
            }
        }

        /// <summary>
        /// Uses the dictionary indexer, so a kind with no toolbar link throws KeyNotFoundException.
        /// </summary>
        public BarItemLink GetBarItemLink(KindBar kindBarEditItem)
        {
            return DicBarItemLinks[kindBarEditItem];
        }

        public void ShowEditorRibbonBy(KindBar kindBarEditItem, bool isShowBool)
        {
            // The release-note kind is skipped; for any other kind, only the first link is opened
            // or closed, and only when it is an edit item link.
            if (kindBarEditItem == KindBar.ViewReleaseNote) return;

            var barItemLink = GetBarItemLink(kindBarEditItem);
            if (barItemLink.IsNotNull() && barItemLink.Links.IsNotNull() && barItemLink.Links.Count > 0)
            {

                if (barItemLink.Links[0].IsTypeOf2<BarEditItemLink>())
                {
                    var barEditItemLink = barItemLink.Links[0].As<BarEditItemLink>();

                    if (isShowBool)
                        barEditItemLink.ShowEditor();
                    else
                        barEditItemLink.CloseEditor();
                }
            }            
        }

        /// <summary>
        /// Closes any open flyout first so only one is shown, rebuilds the panel around the
        /// message, and anchors the beak form to the ribbon item's screen bounds. Turning off
        /// CloseOnOuterClick keeps it open until a button or a forced close hides it.
        /// </summary>
        private void ShowBreakFormMessageWithoutInvoke(KindBar kindBar, String message)
        {
            var messageControl = new FlayoutMessageControl(message, 0);

            var ribbonBarItemLink = GetBarItemLink(kindBar);

            this.CloseFlyoutForce();

            ribFlyoutPanel = CtrlDev.ClsFlyOutPanel.CreateFlyoutPanelBy(ribFlyoutPanel, messageControl, -1);            
            ribFlyoutPanel.OptionsBeakPanel.CloseOnOuterClick = false;            
            ribFlyoutPanel.OwnerControl = RibbonAdv;            
            ribFlyoutPanel.ShowBeakForm(ribbonBarItemLink.ScreenBounds);
        }

        /// <summary>
        /// Callers can run off the UI thread, for example from the background worker in
        /// LoadVersion, so the work is marshalled through Invoke when the panel requires it.
        /// </summary>
        public void ShowBreakFormMessage(KindBar kindBar, String message)
        {
            if (ribFlyoutPanel.InvokeRequired)
            {
                ribFlyoutPanel.Invoke((Action)(() =>
                {
                    ShowBreakFormMessageWithoutInvoke(kindBar, message);
                }));
            }
            else
            {
                ShowBreakFormMessageWithoutInvoke(kindBar, message);
            }
        }

        private void ShowPopupMessageWithoutInvoke(String message)
        {
            var ribbonForm = RibbonAdv.GetRibbonForm();

            // The message control gets the ribbon form's width, so the popup spans the form.
            var messageControl = new FlayoutMessageControl(message, ribbonForm.Width);

            this.CloseFlyoutForce();
            ribFlyoutPanel = CtrlDev.ClsFlyOutPanel.CreateFlyoutPanelBy(ribFlyoutPanel, messageControl, 200);
            ribFlyoutPanel.OwnerControl = ribbonForm;
            ribFlyoutPanel.ShowPopup(true);
        }

        private void ShowPopupVersionWithoutInvoke()
        {
            var ribbonForm = RibbonAdv.GetRibbonForm();

            this.CloseFlyoutForce();
            // The panel is rebuilt around the flyout copy of the version control, and then only
            // the version buttons are shown.
            ribFlyoutPanel = CtrlDev.ClsFlyOutPanel.CreateFlyoutPanelBy(ribFlyoutPanel, viewVersionControlByFlayout, 200);
            SetVisibleFlyoutPanelButton(FlypanelButton.viewVersion);
            ribFlyoutPanel.OwnerControl = ribbonForm;
            ribFlyoutPanel.ShowPopup(true);
        }

        public void ShowPopupMessage(String message)
        {
            if (ribFlyoutPanel.InvokeRequired)
            {
                ribFlyoutPanel.Invoke((Action)(() =>
                {
                    ShowPopupMessageWithoutInvoke(message);
                }));
            }
            else
            {
                ShowPopupMessageWithoutInvoke(message);
            }
        }

        void SetVisibleFlyoutPanelButton(FlypanelButton flypanelButton)
        {
            // Each button is matched by a prefix of its Tag. The name viewVersion matches the
            // viewVersiondaXemButton and viewVersionnhacLaiButton tags and hides
            // messagedongYButton; the name message would show only that last button.
            ribFlyoutPanel.OptionsButtonPanel.Buttons.ForEach(button =>
            {
                var butFlayout = button.As<PeekFormButton>();
                if (butFlayout.Tag.toVString().startsWith(flypanelButton.toVString()))
                    butFlayout.Visible = true;
                else
                    butFlayout.Visible = false;
            });
        }

        enum FlypanelButton
        {
            viewVersion,
            message
        }

        public void ShowPopupVersion()
        {
            if (ribFlyoutPanel.InvokeRequired)
            {
                ribFlyoutPanel.Invoke((Action)(() =>
                {
                    ShowPopupVersionWithoutInvoke();
                }));
            }
            else
            {
                ShowPopupVersionWithoutInvoke();
            }
        }

        
        /// <summary>
        /// Kinds 0 and 1 return at once. Kind 2 loads every kind except 0 and 1, and any other kind
        /// loads only itself. Loading runs on a background worker, and ShowPopupVersion marshals
        /// the display back to the UI thread.
        /// </summary>
        public void LoadVersion(V_KindExe kindExe)
        {
            if (kindExe.eqInt(0) || kindExe.eqInt(1))
                return;

            var clsBgworker = new ClsBackgroundWorker();
            clsBgworker.SetActionDoWork(() =>
            {
                List<ViewVersionInfoEntity> dsAllVersions = null;
                if (!kindExe.eqInt(2))
                    dsAllVersions = LoadVersionBy(new List<V_KindExe>() { kindExe });
                else
                {
                    var kindExes = ClsExtensionMethodsv2.ToListEnum<V_KindExe>();                    
                    kindExes = kindExes.Where(x => !x.eqInt(0) && !x.eqInt(1)).ToList();

                    dsAllVersions = LoadVersionBy(kindExes);
                }
                
                if (dsAllVersions.IsNotNullAndAny())
                {
                    // Drops every version whose id the user has already confirmed through the
                    // flyout button, so only unseen versions are shown.
                    var dsOnBuffer = ClsCall.LoadRooBufferAsListString(KindRooBuffer.ViewVersion, User);
                    if(dsOnBuffer.IsNotNullAndAny())
                    {
                        dsAllVersions = dsAllVersions.Where(x => dsOnBuffer.Contains(x.id).IsFasle()).ToList();
                    }
                }

                    
                if (dsAllVersions.IsNotNullAndAny())
                {
                    viewVersionControl.SetDataSource(dsAllVersions);

                    // The flyout control is given its own copy of the list, not the same list
                    // instance as viewVersionControl.
                    var dsVersionsSource = dsAllVersions.ToList();
                    viewVersionControlByFlayout.SetDataSource(dsVersionsSource);

                    ShowPopupVersion();
                }
            });
            clsBgworker.DoWork();
        }


        /// <summary>
        /// A null or empty input returns null. A failure for one kind is logged and that kind is
        /// skipped; a failure outside the loop is logged and whatever was collected so far is
        /// returned.
        /// </summary>
        List<ViewVersionInfoEntity> LoadVersionBy(List<V_KindExe> kindExes)
        {
            if (kindExes.IsNullOrNotAny()) return null;

            List<ViewVersionInfoEntity> dsAllVersions = null;
            try
            {                                
                dsAllVersions = new List<ViewVersionInfoEntity>();

                // This dictionary goes to the deserializer with each item's JSON. Its KindExe
                // entry is set to the current kind before that kind's items are converted.
                Dictionary<String, object> dicValues = new Dictionary<String, object>();

                dicValues.Add("KindExe", User);


                kindExes.ForEach(kindExe =>
                {
                    try
                    {
                        var inMain = new InMain(kindExe);
                        var dsVersion = inMain.InSyncUpdater.GetContentDsVersionInfo(true);
                        if (dsVersion.IsNotNullAndAny())
                        {
                            if (dicValues.ContainsKey("KindExe").IsFasle())
                                dicValues.Add("KindExe", kindExe);
                            else
                                dicValues["KindExe"] = kindExe;

                            dsVersion.ForEach((x) =>
                            {
                                var verControl = x.ToJsonNewtonSerialize().ToJsonNewtonDeSerializeForceNew<ViewVersionInfoEntity>(dicValues);
                                dsAllVersions.Add(verControl);
                            });
                        }
                    }
                    catch(Exception ex)
                    {
                        Utils.LogException(ex, "Lỗi lấy danh sách phiên bản ["+ kindExe +"]");
                    }
                });

            }
            catch (Exception ex)
            {
                var rs = Utils.LogException(ex);
            }

            return dsAllVersions;

        }



        /// <summary>
        /// Skipped while the flyout is shown. Entries are checked in dictionary order, and the loop
        /// stops after the first file that reports a change, so at most one message appears per
        /// call.
        /// </summary>
        public void CheckModifiedTimes()
        {
            if (DicIdFileNotifications.IsNotNullAndAny())
            {
                foreach (var itemDicIdFileNotifications in DicIdFileNotifications)
                {
                    if (RibFlayoutPanelIsShown.IsFasle())
                    {
                        if (itemDicIdFileNotifications.Value.CheckIsModified(User))
                        {
                            var barItemLink = GetBarItemLink(itemDicIdFileNotifications.Key);
                            ShowBreakFormMessage(itemDicIdFileNotifications.Key, "Đã có cập nhật mới.".ToHTMLBold());
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Loads versions once, schedules one more LoadVersion after MinutesLoopCheck × 60 seconds
        /// when the interval is positive, and then checks tracked files for changes.
        /// </summary>
        public void ShowNotifications()
        {
            if (!IsDesignMode())
            {
                LoadVersion(Utils.GetV_KindExeByNamespaceMainExe());

                if (MinutesLoopCheck > 0)
                {
                    Utils.WaitSecondsForAction(() =>
                    {
                        LoadVersion(Utils.GetV_KindExeByNamespaceMainExe());
                    }, MinutesLoopCheck * 60);
                }

                CheckModifiedTimes();
            }
        }

        #endregion

    }
}
