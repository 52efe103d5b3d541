/*
 * Shows a borderless, topmost notice of the latest post in the primary screen's bottom-right
 * corner, 10 pixels in from the working area's edges. Clicking the text opens the link, either in
 * a BrowseWindow or with the system's default handler, and closes the notice; if it is not
 * clicked, the timer closes it after 8 seconds.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace Last_Posts
{
    // A small window near the tray: who posted last in which topic. A click opens the post.
    public partial class Toast : Form
    {
        private string link;
        private bool internalBrowser;

        public Toast(string lastPoster, string topic, string link, bool internalBrowser)
        {
            InitializeComponent();
            this.link = link;
            this.internalBrowser = internalBrowser;
            labelMessage.Text = lastPoster + " posted in:\n" + topic;
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            Location = new Point(area.Right - Width - 10, area.Bottom - Height - 10);
        }

        /// <summary>
        /// Returning true lets the notice appear without taking focus from the window the user is
        /// working in.
        /// </summary>
        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        private void labelMessage_Click(object sender, EventArgs e)
        {
            if (internalBrowser)
                new BrowseWindow(link).Show();
            else
                Process.Start(link);
            Close();
        }

        private void closeTimer_Tick(object sender, EventArgs e)
        {
            Close();
        }
    }
}
