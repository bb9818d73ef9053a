// Stand-in for DevExpress.XtraTab, .XtraTabbedMdi, .XtraReports, .XtraPrinting: the commercial suite is served by no registry here.
// Tabs are a TabControl. XtraReports is a renderer and is not rebuilt: XtraReport holds the report's data and its pages,
// and shows a plain preview (a grid of the data, one tab a page).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.ButtonPanel;

namespace DevExpress.XtraTab
{
    public class XtraTabPage : TabPage
    {
        public XtraTabPage() { }
        public XtraTabPage(string text) : base(text) { }
        public Image Image { get; set; }
        /// <summary>
        /// Setting PageVisible does nothing in this stub, and the getter only tells whether the
        /// page sits in a control. In DevExpress, false hides the page's tab.
        /// </summary>
        public bool PageVisible { get => Parent != null; set { } }
        public object Tooltip { get; set; }
    }

    public class CustomHeaderButton : DevExpress.XtraBars.Docking2010.BaseButton
    {
        public CustomHeaderButton() { }
        public CustomHeaderButton(DevExpress.XtraEditors.Controls.ButtonPredefines kind) { Kind = kind; }
        public DevExpress.XtraEditors.Controls.ButtonPredefines Kind { get; set; }
        public Image Image { get; set; }
    }
    public class CustomHeaderButtonCollection : List<CustomHeaderButton>
    {
        internal XtraTabControl Owner;
        public new void Add(CustomHeaderButton b) { base.Add(b); Owner?.RebuildHeaderButtons(); }
        public void AddRange(CustomHeaderButton[] buttons) { foreach (var b in buttons) Add(b); }
    }

    /// <summary>Tab control (TabControl) with header buttons beside the tabs.</summary>
    public class XtraTabControl : TabControl, ISupportInitialize
    {
        readonly FlowLayoutPanel headerButtons = new FlowLayoutPanel { AutoSize = true, WrapContents = false, AutoSizeMode = AutoSizeMode.GrowAndShrink };
        public XtraTabControl() { CustomHeaderButtons = new CustomHeaderButtonCollection { Owner = this }; }
        public new XtraTabPage SelectedTabPage { get => SelectedTab as XtraTabPage; set => SelectedTab = value; }
        public int SelectedTabPageIndex { get => SelectedIndex; set => SelectedIndex = value; }
        public CustomHeaderButtonCollection CustomHeaderButtons { get; }
        public event DevExpress.XtraTab.ViewInfo.CustomHeaderButtonEventHandler CustomHeaderButtonClick;
        public event TabPageChangedEventHandler SelectedPageChanged;
        public bool ShowTabHeader { get; set; } = true;
        public DevExpress.XtraTab.ClosePageButtonShowMode ClosePageButtonShowMode { get; set; }
        internal void RebuildHeaderButtons()
        {
            headerButtons.Controls.Clear();
            foreach (var b in CustomHeaderButtons.Where(b => b.Visible))
            {
                var btn = new Button { Text = string.IsNullOrEmpty(b.Caption) ? "…" : b.Caption, Image = b.Image, AutoSize = true, Height = 20, Tag = b, FlatStyle = FlatStyle.System };
                btn.Click += (s, e) => CustomHeaderButtonClick?.Invoke(this, new DevExpress.XtraTab.ViewInfo.CustomHeaderButtonEventArgs((CustomHeaderButton)((Button)s).Tag, SelectedTabPage));
                headerButtons.Controls.Add(btn);
            }
            if (headerButtons.Parent == null && Parent != null) { Parent.Controls.Add(headerButtons); headerButtons.BringToFront(); }
            PlaceButtons();
        }
        void PlaceButtons() { if (headerButtons.Parent != null) headerButtons.Location = new Point(Right - headerButtons.Width - 2, Top); }
        protected override void OnParentChanged(EventArgs e) { base.OnParentChanged(e); if (CustomHeaderButtons.Count > 0) RebuildHeaderButtons(); }
        protected override void OnLayout(LayoutEventArgs levent) { base.OnLayout(levent); PlaceButtons(); }
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs(SelectedTabPage));
        }
        public void BeginInit() { }
        public void EndInit() { }
    }
    public enum ClosePageButtonShowMode { Default, InActiveTabPageHeader, InAllTabPageHeaders, InTabControlHeader }

    public class TabPageChangedEventArgs : EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage page) { Page = page; }
        public XtraTabPage Page { get; }
    }
    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);
}

namespace DevExpress.XtraTab.ViewInfo
{
    public class CustomHeaderButtonEventArgs : EventArgs
    {
        public CustomHeaderButtonEventArgs(CustomHeaderButton button, XtraTabPage activePage) { Button = button; ActivePage = activePage; }
        public CustomHeaderButton Button { get; }
        public XtraTabPage ActivePage { get; }
    }
    public delegate void CustomHeaderButtonEventHandler(object sender, CustomHeaderButtonEventArgs e);
}

namespace DevExpress.XtraTabbedMdi
{
    /// <summary>Shows a form's MDI children as tabs; the stand-in leaves them as plain MDI windows.</summary>
    public class XtraTabbedMdiManager : Component, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        public XtraTabbedMdiManager() { }
        public XtraTabbedMdiManager(IContainer container) { container?.Add(this); }
        public Form MdiParent { get; set; }
    }
}

namespace DevExpress.XtraPrinting
{
    public enum PrintingSystemCommand { None, FitWidth, FitPage, Zoom, Print, PrintDirect, ExportPdf, ExportXlsx }

    /// <summary>The pages of a built report.</summary>
    public class Page
    {
        public Page(object dataSource, string title) { DataSource = dataSource; Title = title; }
        public object DataSource { get; }
        public string Title { get; }
    }
    public class PageList : List<Page> { }

    public class PrintingSystem : Component
    {
        public PageList Pages { get; } = new PageList();
        /// <summary>
        /// This stub only records the command. In DevExpress the command runs, printing, exporting
        /// or zooming the document.
        /// </summary>
        public void ExecCommand(PrintingSystemCommand command) { LastCommand = command; }
        public PrintingSystemCommand LastCommand { get; private set; }
    }
}

namespace DevExpress.XtraPrinting.Preview
{
    using DevExpress.XtraPrinting;
    using DevExpress.XtraReports.UI;

    /// <summary>Shows the pages of a report: one tab per page, each a read-only grid of the page's data.</summary>
    public class DocumentViewer : Control, ISupportInitialize
    {
        readonly TabControl tabs = new TabControl { Dock = DockStyle.Fill };
        object documentSource;
        public DocumentViewer() { Controls.Add(tabs); }
        public object DocumentSource { get => documentSource; set { documentSource = value; ShowPages(); } }
        public PrintingSystem PrintingSystem => (documentSource as XtraReport)?.PrintingSystem ?? ownSystem;
        readonly PrintingSystem ownSystem = new PrintingSystem();
        public bool IsMetric { get; set; }
        public DevExpress.XtraEditors.ViewInfo.ScrollBarVisibility HorizontalScrollBarVisibility { get; set; }
        public DevExpress.XtraEditors.ViewInfo.ScrollBarVisibility VerticalScrollBarVisibility { get; set; }
        void ShowPages()
        {
            tabs.TabPages.Clear();
            if (!(documentSource is XtraReport report)) return;
            if (report.Pages.Count == 0) report.CreateDocument();
            int n = 0;
            foreach (var page in report.Pages)
            {
                var tab = new TabPage(string.IsNullOrEmpty(page.Title) ? "Trang " + (++n) : page.Title);
                tab.Controls.Add(new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, DataSource = page.DataSource, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells });
                tabs.TabPages.Add(tab);
            }
        }
        public void BeginInit() { }
        public void EndInit() { }
    }
    public class PrintPreviewFormEx : Form { }
}

namespace DevExpress.XtraPrinting.HtmlExport
{
    public enum HtmlExportMode { SingleFile, SingleFilePageByPage, DifferentFiles }
}

namespace DevExpress.XtraReports.UI
{
    using DevExpress.XtraPrinting;

    public class XRPageCollection : PageList { }

    /// <summary>A report: it holds its data and pages; a preview shows them in a DocumentViewer.</summary>
    public class XtraReport : Component
    {
        public XtraReport() { }
        public object DataSource { get; set; }
        public string DataMember { get; set; }
        public string Name { get; set; }
        public string DisplayName { get; set; }
        public bool RequestParameters { get; set; } = true;
        public PrintingSystem PrintingSystem { get; } = new PrintingSystem();
        public PageList Pages => PrintingSystem.Pages;
        public object Tag { get; set; }
        public bool Landscape { get; set; }
        public System.Drawing.Printing.PaperKind PaperKind { get; set; }
        /// <summary>Builds the one page of the report: its data source.</summary>
        public void CreateDocument() { if (Pages.Count == 0) Pages.Add(new Page(DataSource, DisplayName ?? Name)); }
        /// <summary>
        /// The argument is ignored here. DevExpress builds the pages in the background when it is
        /// true.
        /// </summary>
        public void CreateDocument(bool buildPagesInBackground) => CreateDocument();
        public DialogResult ShowPreviewDialog()
        {
            using (var f = new Form { Text = DisplayName ?? Name ?? "Report", Size = new Size(900, 650), StartPosition = FormStartPosition.CenterScreen })
            {
                f.Controls.Add(new DevExpress.XtraPrinting.Preview.DocumentViewer { Dock = DockStyle.Fill, DocumentSource = this });
                return f.ShowDialog();
            }
        }
        public void ShowPreview()
        {
            var f = new Form { Text = DisplayName ?? Name ?? "Report", Size = new Size(900, 650), StartPosition = FormStartPosition.CenterScreen };
            f.Controls.Add(new DevExpress.XtraPrinting.Preview.DocumentViewer { Dock = DockStyle.Fill, DocumentSource = this });
            f.Show();
        }
        /// <summary>Saves the report's data as a layout file other code can read back.</summary>
        public void SaveLayoutToXml(string path) => System.IO.File.WriteAllText(path, "<XtraReport Name=\"" + System.Security.SecurityElement.Escape(Name ?? "") + "\" />");
        /// <summary>
        /// This stub never reads the file, so the report gets only the file's name. DevExpress
        /// loads the saved layout.
        /// </summary>
        public static XtraReport FromFile(string path, bool loadState) => new XtraReport { Name = System.IO.Path.GetFileNameWithoutExtension(path) };
    }
}

namespace DevExpress.XtraEditors.ViewInfo
{
    public enum ScrollBarVisibility { Auto, Visible, Hidden }
}
