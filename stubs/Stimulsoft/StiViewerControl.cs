// Stand-in for the Stimulsoft report viewer: shows the rendered report as text. The Show* and
// ThumbsPanelEnabled settings of the designer are kept and change nothing.
using System.Windows.Forms;

namespace Stimulsoft.Report.Viewer
{
    public class StiViewerControl : UserControl
    {
        TextBox page = new TextBox();
        StiReport report;

        public StiViewerControl()
        {
            page.Multiline = true;
            page.ReadOnly = true;
            page.ScrollBars = ScrollBars.Both;
            page.Dock = DockStyle.Fill;
            Controls.Add(page);
        }

        public StiReport Report
        {
            get { return report; }
            set
            {
                report = value;
                page.Text = value == null ? "" : value.RenderedText;
            }
        }

        /// <summary>
        /// Setting these has no effect in this stub; in the Stimulsoft viewer they hide or show the
        /// matching toolbar buttons and panels.
        /// </summary>
        public bool ShowBookmarksPanel { get; set; }
        public bool ShowCloseButton { get; set; }
        public bool ShowContextMenu { get; set; }
        public bool ShowEditor { get; set; }
        public bool ShowFind { get; set; }
        public bool ShowHorScrollBar { get; set; }
        public bool ShowNextPage { get; set; }
        public bool ShowOpen { get; set; }
        public bool ShowPageControl { get; set; }
        public bool ShowPageDelete { get; set; }
        public bool ShowPageDesign { get; set; }
        public bool ShowPageNew { get; set; }
        public bool ShowPageSize { get; set; }
        public bool ShowPageViewMode { get; set; }
        public bool ShowStatusBar { get; set; }
        public bool ShowThumbsPanel { get; set; }
        public bool ShowVertScrollBar { get; set; }
        public bool ShowViewModeContinuous { get; set; }
        public bool ShowViewModeMultiplePages { get; set; }
        public bool ShowViewModeSinglePage { get; set; }
        public bool ShowZoom { get; set; }
        public bool ShowZoomMultiplePages { get; set; }
        public bool ShowZoomTwoPages { get; set; }
        public bool ThumbsPanelEnabled { get; set; }

        /// <summary>The text page has no zoom: the whole report is one page.</summary>
        public void SetZoomOnePage()
        {
        }
    }
}
