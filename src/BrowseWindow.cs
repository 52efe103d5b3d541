using System.Windows.Forms;

namespace Last_Posts
{
    // A window whose browser fills it and opens one address: a topic, the inbox, the release page.
    public partial class BrowseWindow : Form
    {
        public BrowseWindow(string url)
        {
            InitializeComponent();
            webBrowser1.Navigate(url);
        }
    }
}
