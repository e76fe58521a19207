using System;
using System.Windows.Forms;

namespace WBrowser
{
    /// <summary>
    /// The embedded web browser: tabs of browser pages under a bar with back, forward, address,
    /// go and new-tab. The main window puts it on its browser tab; the menus open fixed pages
    /// (the printer maker's wiki, downloads, videos, head settings pages, the slicer's home page)
    /// or any address through NavigateToURL. (Under Mono the WinForms browser has no engine and
    /// shows nothing; the address still goes to the address bar.)
    /// </summary>
    public class WBrowser : Form
    {
        const string MakerSite = "http://printer-maker.example/";

        private TabControl tabs;
        private TextBox addressBox;

        public WBrowser()
        {
            Text = "Browser";
            tabs = new TabControl { Dock = DockStyle.Fill };
            tabs.SelectedIndexChanged += (s, e) => ShowAddress();
            ToolStrip bar = new ToolStrip();
            addressBox = new TextBox { Dock = DockStyle.Top };
            addressBox.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) NavigateToURL(addressBox.Text); };
            bar.Items.Add("◀", null, (s, e) => getCurrentBrowser().GoBack());
            bar.Items.Add("▶", null, (s, e) => getCurrentBrowser().GoForward());
            bar.Items.Add("Go", null, (s, e) => NavigateToURL(addressBox.Text));
            bar.Items.Add("New tab", null, (s, e) => AddTab());
            Controls.Add(tabs);
            Controls.Add(addressBox);
            Controls.Add(bar);
            AddTab();
        }

        WebBrowser AddTab()
        {
            TabPage page = new TabPage("New page");
            WebBrowser browser = new WebBrowser { Dock = DockStyle.Fill, ScriptErrorsSuppressed = true };
            browser.DocumentTitleChanged += (s, e) => page.Text = browser.DocumentTitle;
            browser.Navigated += (s, e) => ShowAddress();
            page.Controls.Add(browser);
            tabs.TabPages.Add(page);
            tabs.SelectedTab = page;
            return browser;
        }

        void ShowAddress()
        {
            WebBrowser browser = getCurrentBrowser();
            if (browser.Url != null) addressBox.Text = browser.Url.ToString();
        }

        /// <summary>The browser of the tab in front.</summary>
        public WebBrowser getCurrentBrowser()
        {
            return (WebBrowser)tabs.SelectedTab.Controls[0];
        }

        /// <summary>Opens url in the tab in front; an address without a scheme gets http://.</summary>
        public void NavigateToURL(string url)
        {
            if (!url.Contains("://") && !url.StartsWith("about:")) url = "http://" + url;
            addressBox.Text = url;
            getCurrentBrowser().Navigate(url);
        }

        public void NavigateToZalnotraWiki() { NavigateToURL(MakerSite + "wiki"); }
        public void NavigateToZalnotraDownloads() { NavigateToURL(MakerSite + "downloads"); }
        public void NavigateToZalnotraVideos() { NavigateToURL(MakerSite + "videos"); }
        public void NavigateToZalnotraTrainingVideos() { NavigateToURL(MakerSite + "videos/training"); }
        public void NavigateToZalnotraMaintainenceVideos() { NavigateToURL(MakerSite + "videos/maintenance"); }
        public void NavigateToHotFLowSettings() { NavigateToURL(MakerSite + "wiki/hot-flow-settings"); }
        public void NavigateToColdFlowSettings() { NavigateToURL(MakerSite + "wiki/cold-flow-settings"); }
        public void NavigateToSlic3rHomePage() { NavigateToURL("https://slic3r.org"); }
    }
}
