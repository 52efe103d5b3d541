/*
 * Keeps a hidden WebBrowser on a forum search results page, scrapes each topic row from its raw
 * HTML into listView1, and alerts with a tray icon and toast when the top topic is unread and not
 * yet notified. Any page the browser lands on other than the search or login page is redirected to
 * the search page; when that page completes, the mail count is read, the load is counted toward an
 * update check, and setList rebuilds the list if resetList found a change. resetList runs on a
 * one-minute timer, on window activation and from the menus, comparing the top topic of the loaded
 * page with the first row. All grab methods search DocumentText from the shared character offset
 * currentPos, several of them move it, and the per-topic string grabs return the text null when
 * their marker is missing, so they are called in a fixed order per topic. A separate countdown
 * stops the timer after ten minutes of active-window time, and every 25 completed loads
 * programDate is compared with the date on an update page.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using System.Net;
using System.IO;
using System.Drawing;
using System.ComponentModel;
using System.Diagnostics;

namespace Last_Posts
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Build date of this program; updateNeeded reports an update only when the date on the
        /// update page is later than this.
        /// </summary>
        private DateTime programDate = new DateTime(2009, 04, 25);
        /// <summary>
        /// Shared store for the site address, login and update URLs, last notified post, update
        /// flag and refresh counter; read in the constructor and written back by resetList,
        /// askVisitUpdate and FormClosing.
        /// </summary>
        private Class_Settings settings = new Class_Settings();
        /// <summary>
        /// Resource lookup for this form, used by systrayIcon to swap the tray icon.
        /// </summary>
        private ComponentResourceManager resources = new ComponentResourceManager(typeof(Form1));
        /*STRING VARIABLES*/
            private string Url;
            /// <summary>
            /// Starts as null text and is replaced by grabUsername each time setList runs.
            /// </summary>
            private string UserName = "null";
            /// <summary>
            /// Value of search_id in the search page address; the default matches the Your Posts
            /// item checked in the designer, and setView changes it.
            /// </summary>
            private string searchURL = "egosearch";
            /*POST VARIABLES*/
                private string postname = "";
                /// <summary>
                /// These fields hold the first topic read by resetList, so a later call with an
                /// empty list still sees the previous values; postname starts empty, which
                /// suppresses the toast until a topic has been read.
                /// </summary>
                private string postcount;
                private string postlinkPosterProfile;
                private string postLink;
                private string postviews;
                private string postowner;
                private string postlast;
        /// <summary>
        /// Passed to openBrowser and Toast; true opens links in a BrowseWindow instead of the
        /// system handler.
        /// </summary>
        private bool internalBrowser = true;
        /// <summary>
        /// Starts true so the first completed search page fills the list; resetList clears it when
        /// the top row still matches the page.
        /// </summary>
        private bool needsReset = true;
        /// <summary>
        /// Stays false until setList has run once, so Logout and Login are refused while the first
        /// page is loading.
        /// </summary>
        private bool canLogout;
        private bool needsUpdate;
        private bool read;
        /// <summary>
        /// Character offset into webBrowser1.DocumentText shared by every grab method; each search
        /// starts here and several calls move it, so the grabs run in a fixed order per topic and
        /// the offset is rewound to 0 before a new pass.
        /// </summary>
        private int currentPos;
        /// <summary>
        /// Count of setList loop passes, shown on the progress bar and stored in a column with no
        /// header; resetList sets it back to 0.
        /// </summary>
        private int percentDone;
        /// <summary>
        /// Completed search-page loads since the last update check; valuateRefresh queries the
        /// update site when it reaches 25.
        /// </summary>
        private int refreshes;
        /// <summary>
        /// Seconds of active-window time left before automatic refresh stops; sleepTimer ticks
        /// every 1000 ms, so 600 is ten minutes.
        /// </summary>
        private int timeTillSleepActivated = 600;
        private void MakeWindow(Form window)
        {
            window.StartPosition = FormStartPosition.CenterScreen;
            window.Show();
        }
        /// <summary>
        /// Centres the window; with DisableLowerWindows true it is shown modally and this call
        /// returns only after it closes, otherwise it returns at once.
        /// </summary>
        private void MakeWindow(Form window, bool DisableLowerWindows)
        {
            window.StartPosition = FormStartPosition.CenterScreen;

            if (DisableLowerWindows)
                window.ShowDialog();
            else
                window.Show();
        }
        private void MakeWindow(Form window, bool TaskBar, bool alwaysTop, bool DisableLowerWindows)
        {
            if (TaskBar)
                window.ShowInTaskbar = true;
            else
                window.ShowInTaskbar = false;

            if (alwaysTop)
                window.TopMost = true;

            MakeWindow(window, DisableLowerWindows);
        }
        private void MakeWindow(Form window, bool TaskBar, bool alwaysTop, bool DisableLowerWindows, bool manual, int xCord, int yCord)
        {
            if (manual)
            {
                window.StartPosition = FormStartPosition.Manual;
                window.Location = new Point(xCord, yCord);
            }
            else
            {
                window.StartPosition = FormStartPosition.CenterScreen;
            }
            MakeWindow(window, TaskBar, alwaysTop, DisableLowerWindows);
        }
        public Form1()
        {
            InitializeComponent();
            // Setting Url starts loading the site root; webBrowser1_Navigated then redirects to
            // the search page, because the root is neither the search nor the login page.
            webBrowser1.Url = new Uri(settings.site);
            Url = settings.site;
            
            // Restores the counter saved in FormClosing, so the 25-load update cadence spans
            // program runs; askVisitUpdate below resets it to 0 when the update site answers.
            refreshes = settings.refreshes;
            askVisitUpdate(true, false);
            // askVisitUpdate stores its answer in settings.dated and leaves it untouched when the
            // site is unreachable, so this picks up either the fresh or the previous result.
            needsUpdate = settings.dated;

            // Login runs in a modal window before the constructor returns, so the main form only
            // appears after that window is closed.
            Form c = new LoginWindow(Url + settings.loginUrl);
            MakeWindow(c,true);
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            Url = settings.site;

            webBrowser1.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(
            webBrowser1_DocumentCompleted);
                        
        }
        /// <summary>
        /// Acts only on the search page for the current view: updates the mail link, counts the
        /// load toward the update check and rebuilds the list when resetList found a change. Other
        /// pages just hide the loading label, and Navigated sends them back to the search page.
        /// </summary>
        private void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            LabelLoading.Visible = false;
            string CurURL = webBrowser1.Document.Url.ToString();
            if (CurURL.Equals(Url + "search.php?search_id="+ searchURL))
            {
                checkMail();
                valuateRefresh();
                if(needsReset)setList();
               
            }
        }

        /// <summary>
        /// Keeps the hidden browser pinned to the search page: any page other than the current
        /// search page or the login page, such as the site root, the logout page or the mark-read
        /// page, triggers a navigation back to it.
        /// </summary>
        private void webBrowser1_Navigated(object sender, WebBrowserNavigatedEventArgs e)
        {

            string CurURL = webBrowser1.Document.Url.ToString();
            if (!CurURL.Equals(Url + "search.php?search_id="+ searchURL) & !CurURL.Equals(Url + "ucp.php?mode=login"))
            {
                webBrowser1.Url = new Uri(Url + "search.php?search_id="+ searchURL);
            }

        }
        /// <summary>
        /// The label stays up until DocumentCompleted or setList hides it.
        /// </summary>
        private void webBrowser1_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            LabelLoading.Visible = true;
        }

        /// <summary>
        /// Reports whether the next topic after currentPos is read: it takes the attribute text
        /// from the topictitle class up to the closing &gt;, and returns false if that text
        /// contains unread. A cursor past the end or no marker left also yields false, so setList
        /// leaves such a row unchecked. The cursor moves forward by the length of that attribute
        /// text.
        /// </summary>
        public bool grabRead()
        {
            string src;
            int iStart;
            src = webBrowser1.DocumentText;


            try
            {
                src = src.Remove(0, currentPos);
            }
            catch
            {
                return false;
            }

            iStart = src.IndexOf("class=\"topictitle");
            try
            {
                src = src.Remove(0, iStart);
            }
            catch
            {
                return false;
            }
            iStart = src.IndexOf(">");
            string result = src.Substring(0, iStart);

            currentPos = currentPos + iStart;
            // A result above 0 is enough because the text begins with the class marker itself, so
            // unread can never sit at index 0.
            if (result.IndexOf("unread") > 0)
                return false;
            else
                return true;
        }
        /// <summary>
        /// Returns the title of the next topic after currentPos and moves the cursor to that
        /// topic's topictitle marker. The title is what lies between the first &gt; and the first
        /// &lt; after the marker: for class="topictitle"&gt;Hello&lt;/a&gt; the &gt; is at 18 and
        /// the &lt; at 24, giving Substring(19, 5), which is Hello. Returns the text null when no
        /// marker is left, which ends setList's loop.
        /// </summary>
        public string grabPostname()
        {
            string src;
            int iStart, iEnd;
                src = webBrowser1.DocumentText;


                try
                {
                    src = src.Remove(0, currentPos);
                }
                catch
                {
                    return "null";
                }

                iStart = src.IndexOf("class=\"topictitle");

                currentPos = currentPos + iStart;

                try
                {
                    src = src.Remove(0, iStart);
                }
                catch
                {
                    return "null";
                }

                iStart = src.IndexOf(">");
                iEnd = src.IndexOf("<");
                src = src.Substring(iStart + 1, iEnd - iStart-1);
                return src;
        }
        /// <summary>
        /// Reads the href of the next anchor after currentPos without moving the cursor: it cuts
        /// from the quote after href to the next " class=, then keeps the text after its first
        /// character up to the first quote left in it, so attributes between href and class are
        /// dropped. The second cut needs a quote inside the first extract; returns null when no
        /// anchor follows the cursor.
        /// </summary>
        public string grabPostPosterProfile()
        {
            string src;
            int iStart, iEnd;
                src = webBrowser1.DocumentText;


                try
                {
                    src = src.Remove(0, currentPos);
                }
                catch
                {
                    return "null";
                }

                iStart = src.IndexOf("<a href=\"");

                try
                {
                    src = src.Remove(0, iStart);
                }
                catch
                {
                    return "null";
                }

                iStart = src.IndexOf("\"");
                iEnd = src.IndexOf("\" class=");
                src = src.Substring(iStart + 1, iEnd - iStart - 1);
                src = src.Substring(1, src.IndexOf("\"") - 1);
                return src;
        }
        public string grabPostLink()
        {
            string src;
            int iStart, iEnd;
                src = webBrowser1.DocumentText;


                try
                {
                    src = src.Remove(0, currentPos);
                }
                catch
                {
                    return "null";
                }

                iStart = src.IndexOf("href=\"./viewtopic");

                try
                {
                    src = src.Remove(0, iStart);
                }
                catch
                {
                    return "null";
                }

                iStart = src.IndexOf("\"");
                iEnd = src.IndexOf("\" class=");
                src = src.Substring(iStart + 1, iEnd - iStart - 1);
                src = src.Substring(1, src.IndexOf("\"") - 1);
                return src;
        }
        /// <summary>
        /// Returns the text inside the next element whose class begins with posts, between its
        /// first &gt; and first &lt;. The trimmed text never holds &lt;, so the term added to the
        /// cursor is -1 and the cursor ends one character before where it started.
        /// </summary>
        public string grabPostcount()
        {
            string src;

        
            int iStart, iEnd;
                src = webBrowser1.DocumentText;


                try
                {
                    src = src.Remove(0, currentPos);
                }
                catch
                {
                    return "null";
                }

                iStart = src.IndexOf("class=\"posts");

                try
                {
                    src = src.Remove(0, iStart);
                }
                catch
                {
                    return "null";
                }
                iEnd = src.IndexOf(">");
                src = src.Substring(iEnd + 1, src.IndexOf("<") - iEnd-1);
                currentPos = currentPos + src.IndexOf("<");
                return src;
        }
        /// <summary>
        /// Same extraction for the next views class; the cursor likewise ends one character before
        /// where it started.
        /// </summary>
        public string grabViews()
        {
            string src;

            
            int iStart, iEnd;
                src = webBrowser1.DocumentText;


                try
                {
                    src = src.Remove(0, currentPos);
                }
                catch
                {
                    return "null";
                }

                iStart = src.IndexOf("class=\"views");

                try
                {
                    src = src.Remove(0, iStart);
                }
                catch
                {
                    return "null";
                }
                iEnd = src.IndexOf(">");
                src = src.Substring(iEnd + 1, src.IndexOf("<") - iEnd - 1);
                currentPos = currentPos + src.IndexOf("<");
                return src;
        }
        /// <summary>
        /// Returns the link text of the next memberlist anchor after currentPos, the topic starter.
        /// The cursor moves by the anchor's offset plus the distance to its &gt;, minus 1 because
        /// the name holds no &lt;, landing one character before that &gt;; this puts it past the
        /// anchor's href, so grabLastposter, which searches for the same marker, reaches the next
        /// member link.
        /// </summary>
        public string grabPoster()
        {
            string src;

            
            int iStart, iEnd;
                src = webBrowser1.DocumentText;


                try
                {
                    src = src.Remove(0, currentPos);
                }
                catch
                {
                    return "null";
                }

                iStart = src.IndexOf("href=\"./memberlist.");

                try
                {
                    src = src.Remove(0, iStart);
                }
                catch
                {
                    return "null";
                }   
                iEnd = src.IndexOf(">");
                src = src.Substring(iEnd + 1, src.IndexOf("<") - iEnd-1);
                currentPos = currentPos + iStart + iEnd + src.IndexOf("<");
                return src;
        }
        /// <summary>
        /// Returns the name in the next memberlist anchor after the one grabPoster passed; like
        /// grabPostcount, it leaves the cursor one character back.
        /// </summary>
        public string grabLastposter()
        {
            string src;

            
            int iStart, iEnd;
                src = webBrowser1.DocumentText;


                try
                {
                    src = src.Remove(0, currentPos);
                }
                catch
                {
                    return "null";
                }

                iStart = src.IndexOf("href=\"./memberlist.");

                try
                {
                    src = src.Remove(0, iStart);
                }
                catch
                {
                    return "null";
                }   
                iEnd = src.IndexOf(">");
                src = src.Substring(iEnd + 1, src.IndexOf("<") - iEnd - 1);
                currentPos = currentPos + src.IndexOf("<");
                return src;

        }
        /// <summary>
        /// Returns the logout link's address with entities still encoded and without its leading
        /// ./; the first dot after the cut is the one in ./, so for &lt;a
        /// href="./ucp.php?mode=logout" title="Logout [ Admin ]"&gt; the result is
        /// ucp.php?mode=logout. Returns null when the page has no logout link, as when signed out.
        /// </summary>
        public string grabLogout()
        {

            string src = webBrowser1.DocumentText;
            int x = src.IndexOf("<a href=\"./ucp.php?mode=logout");
            try
            {
                src = src.Remove(0, x);
            }
            catch
            {
                return "null";
            }
            int i = src.IndexOf(".");
            src = src.Substring(i + 2, src.IndexOf("\" title=\"Logout ") - i - 2);
            
            return src;
        }
        /// <summary>
        /// Takes the name from the logout link's title: for title="Logout [ Admin ]" the text
        /// between [ and ] is Admin. Without that title the page is read as signed out and Sign In!
        /// is returned for the greeting.
        /// </summary>
        public string grabUsername()
        {
            string src = webBrowser1.DocumentText;
            int x = src.IndexOf("title=\"Logout [ ");
            try
            {
                src = src.Remove(0, x);
            }
            catch
            {
                return "Sign In!";
            }
            int i = src.IndexOf("[ ");
            src = src.Substring(i + 2, src.IndexOf(" ]") - i - 2);
            return src;
        }
        /// <summary>
        /// Counts unread private messages from the inbox link. The plain style is tried first; if
        /// its closing text is absent the highlighted style is tried, whose end marker " new
        /// message" also matches the plural. For &lt;strong&gt;3&lt;/strong&gt; new
        /// messages&lt;/a&gt;) the number between the markers is 3. No start marker means no such
        /// link and gives 0; a non-numeric cut makes Convert.ToInt32 throw.
        /// </summary>
        public int grabMail()
        {
            string src = webBrowser1.DocumentText;

            int StartI,EndI;
            //normal style link
            string str ="(<a href=\"./ucp.php?i=pm&amp;folder=inbox\"><strong>";
            string end = "</strong> new messages</a>)";
            StartI = src.IndexOf(str);
            EndI = src.IndexOf(end);
            if (EndI == -1)
            {
                //hilighted link
                str = "(<a href=\"./ucp.php?i=pm&amp;folder=inbox\"><strong style=\"color:#FF0000;\">";
                end = " new message";
                StartI = src.IndexOf(str);
                EndI = src.IndexOf(end);
            }
            //no mail link: signed out
            if (StartI == -1)
                return 0;

            return Convert.ToInt32(src.Substring(StartI + str.Length, EndI-StartI-str.Length));
        }
        /// <summary>
        /// Decodes only &amp;amp;, &amp;quot;, &amp;lt; and &amp;gt; in scraped text; other
        /// entities, such as numeric ones, stay as they are. The text null passes through
        /// unchanged, so the end marker survives decoding.
        /// </summary>
        public string convertHtml(string Html)
        {

            Html = Html.Replace("&amp;","&");
            Html = Html.Replace("&quot;", "\"");
            Html = Html.Replace("&lt;","<");
            Html = Html.Replace("&gt;",">");
            return Html;
        }
        private string Isolate(string mainString, string leftString, string rightString)
        {
            int iStart = mainString.IndexOf(leftString);
            mainString = mainString.Substring(iStart + leftString.Length, mainString.IndexOf(rightString) - iStart - leftString.Length);
            return mainString;
        }
        private string Isolate(string mainString, string leftString, string rightString,bool addToCurrentPos)
        {
            int iStart = mainString.IndexOf(leftString);
            mainString = mainString.Substring(iStart + leftString.Length, mainString.IndexOf(rightString) - iStart - leftString.Length);
            if(addToCurrentPos)
                currentPos = currentPos + iStart + mainString.IndexOf(rightString);
            else
                currentPos = currentPos + mainString.IndexOf(rightString);

            return mainString;
        }
        private string trimSource(string source,string trimTo,bool addToCurrentPos)
        {
            int iStart = source.IndexOf(trimTo);
            try
            {
                source = source.Remove(0, iStart);
            }
            catch
            {
                return "null";
            }
            if (addToCurrentPos)
                currentPos = currentPos + iStart;
            return source;
        }
        /// <summary>
        /// Downloads a page synchronously on the calling thread, so the form waits for it, and
        /// joins its lines with no line breaks; a failed request surfaces as WebException from
        /// GetResponse, which both callers of getSiteVersion catch.
        /// </summary>
        private string GrabSource(string site)
        {
            HttpWebRequest httpWReq = (HttpWebRequest)WebRequest.Create(site);
            HttpWebResponse httpWResp = (HttpWebResponse)httpWReq.GetResponse();

            StreamReader reader = new StreamReader(httpWResp.GetResponseStream());
            string thePage = reader.ReadLine();
            string source = "null";
            while (thePage != null)
            {
                source += thePage;
                thePage = reader.ReadLine();
            }
            reader.Close();
            httpWResp.Close();
            return source;
        }
        /// <summary>
        /// Maps three-letter English month abbreviations, case-sensitive, to 1 through 12; anything
        /// else gives 0, which the DateTime constructor in updateNeeded rejects with
        /// ArgumentOutOfRangeException.
        /// </summary>
        private int convertMonthToNum(string month)
        {
            switch(month)
            {
                case "Jan":
                    return 1;
                case "Feb":
                    return 2;
                case "Mar":
                    return 3;
                case "Apr":
                    return 4;
                case "May":
                    return 5;
                case "Jun":
                    return 6;
                case "Jul":
                    return 7;
                case "Aug":
                    return 8;
                case "Sep":
                    return 9;
                case "Oct":
                    return 10;
                case "Nov":
                    return 11;
                case "Dec":
                    return 12;
                default:
                    return 0;
            }
        }
        /// <summary>
        /// Opens a link in this program's BrowseWindow or, through Process.Start, with the system's
        /// default handler for the address.
        /// </summary>
        private void openBrowser(string _url,bool _internal)
        {
            if (_internal)
               new BrowseWindow(_url).Show();
            else
                Process.Start(_url);
        }
        public bool checkList()
        {
                return true;

        }
        /// <summary>
        /// Re-requests the search page and, from the document currently loaded, decides whether the
        /// list must be rebuilt and whether to notify. Navigate is asynchronous, so the grab calls
        /// below still read the previous document; when the new one completes, DocumentCompleted
        /// calls setList if needsReset is set.
        /// </summary>
        public void resetList()
        {
            webBrowser1.Navigate(Url + "search.php?search_id="+ searchURL);
            currentPos = 0;
            percentDone = 0;
            // With an empty list there is no row to compare against, so needsReset keeps its value
            // and the post fields keep those from the previous call.
            if (listView1.Items.Count > 0)
            {
                // These calls run in this order because each starts from the cursor the previous
                // ones left.
                postname = convertHtml(grabPostname());
                postcount = grabPostcount();
                postlinkPosterProfile = convertHtml(grabPostPosterProfile());
                postLink = convertHtml(grabPostLink());
                read = grabRead();
                postviews = grabViews();
                postowner = convertHtml(grabPoster());
                postlast = grabLastposter();

                // A top row unchanged in both title and post count means nothing new arrived; for
                // example, Hello with count 4 on both sides skips the rebuild, while count 5 on
                // the page forces it.
                if (postname == listView1.Items[0].SubItems[0].Text && postcount == listView1.Items[0].SubItems[1].Text)
                    needsReset = false;
                else
                    needsReset = true;
                // Rewinds the cursor so setList scans the page from the start.
                currentPos = 0;

            }


            
          
            // Notifies once per topic state: lastPost stores title|count, so the same unread topic
            // with the same count does not toast again, while a new reply changes the count and
            // does. An empty title (nothing read yet) or null (no topic found) never notifies.
            if ((settings.lastPost != postname+"|"+postcount) && read == false && postname != "" && postname != "null")
            {
                systrayIcon(true);
                Toast x = new Toast(postlast, postname, "http://" + webBrowser1.Url.Host + postLink,internalBrowser);
                x.Show();
                settings.lastPost = (postname + "|" + postcount);
            }
            else
            {
                systrayIcon(false);
            }

            // Clearing here lets the next DocumentCompleted refill the list from scratch.
            if (needsReset)
                listView1.Items.Clear();
            
        }
        /// <summary>
        /// Fills the list from the loaded search page, one row per topic, until grabPostname finds
        /// no further topic. It relies on currentPos having been rewound by resetList or still
        /// being 0 at startup, and it marks the first load as done by allowing Logout.
        /// </summary>
        public void setList()
        {
            
            canLogout = true;
            UserName = grabUsername();
            toolStripLabel1.Text = "Hello, " + UserName;
            LabelLoading.Visible = true;
            string poststr = "non!";
            
           
                while (poststr != "null")
                {
                    poststr = convertHtml(grabPostname());
           
                    if (poststr != "null")
                    {
                        //Update The Text
                        string postLink, postLinkPosterProfile;
                            // Column order matters: SubItems index 5 holds the topic link read by
                            // listView1_Click and index 6 the loop count, and neither has a
                            // header, so both stay hidden.
                            ListViewItem lItem = new ListViewItem(poststr, 0);
                            postLinkPosterProfile = convertHtml(grabPostPosterProfile());
                            postLink = convertHtml(grabPostLink());
                            // A checked box marks a read topic, matching the [Read] label in the
                            // first column header.
                            lItem.Checked = grabRead();
                            lItem.SubItems.Add(grabPostcount());
                            lItem.SubItems.Add(grabViews());
                            lItem.SubItems.Add(convertHtml(grabPoster()));
                            lItem.SubItems.Add(convertHtml(grabLastposter()));
                            lItem.SubItems.Add(postLink);
                            lItem.SubItems.Add(percentDone.ToString());

                            listView1.Items.AddRange(new ListViewItem[] { lItem });
                    }
                    LabelLoading.Visible = false;
                    percentDone++;
                    // The bar's Maximum is 26 in the designer; the final pass that finds no topic
                    // is counted too.
                    toolStripProgressBar1.Value = percentDone;
                }
            
        }

        #region " USER CONTROL EVENTS "
        /// <summary>
        /// With one-click activation and hover selection set in the designer, the row under the
        /// pointer is the selected one; its hidden link column is appended to the host to open the
        /// topic.
        /// </summary>
        private void listView1_Click(object sender, EventArgs e)
        {
            openBrowser("http://" + webBrowser1.Url.Host + listView1.SelectedItems[0].SubItems[5].Text,internalBrowser);

        }
        private void logoutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //Check First
            if (canLogout)
            {
                if (logoutToolStripMenuItem.Text == "Logout")
                {
                    // The scraped path is decoded and appended to the site address; the logout
                    // page is not the search page, so Navigated returns the browser to the search
                    // page afterwards.
                    webBrowser1.Navigate(settings.site + convertHtml(grabLogout()));
                    logoutToolStripMenuItem.Text = "Login";
                    toolStripLabel1.Text = "Hello, " + "Sign In!" + " -->";
                }
                else
                {
                    // Login runs modally; the menu text flips back to Logout once that window
                    // closes.
                    Form c = new LoginWindow(Url + "ucp.php?mode=login");
                    MakeWindow(c, true);
                    logoutToolStripMenuItem.Text = "Logout";
                }
            }
            else
            {
                MessageBox.Show("You must finish loading first.");
            }
                
        }
        private void forceGrabITToolStripMenuItem_Click(object sender, EventArgs e)
        {
            resetList();
        }
        private void configureToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form config = new Settings_and_Config();
            MakeWindow(config, true);
        }
        private void markEverythingReadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Navigated redirects back to the search page after this request, so the list page is
            // loaded again.
            webBrowser1.Navigate(Url + "index.php?mark=forums");
        }
        private void checkForUpdateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Asks to open the download page if outdated and, unlike the startup check, also
            // reports the up-to-date and unreachable results.
            askVisitUpdate(true, true);
        }
        #endregion
        
        #region " SELF EVENTS "
        /// <summary>
        /// Pauses the sleep countdown while the window is inactive; setListTimer keeps running, so
        /// refreshes continue in the background.
        /// </summary>
        private void Form1_Deactivate(object sender, EventArgs e)
        {
            sleepTimer.Enabled = false;
            label1.Visible = false;
        }
        private void setListTimer_Tick(object sender, EventArgs e)
        {
            // Fires every 60000 ms until sleepTimer's countdown disables it.
            resetList();
        }
        /// <summary>
        /// Each activation refreshes at once and restarts both timers; a countdown that ran out is
        /// refilled to 600, otherwise it continues from where deactivation paused it.
        /// </summary>
        private void Form1_Activated(object sender, EventArgs e)
        {
            resetList();
            if (timeTillSleepActivated <= 0)
                timeTillSleepActivated = 600;
            setListTimer.Enabled = true;
            sleepTimer.Enabled = true;
        }
        /// <summary>
        /// Counts down once per second while the window is active; the warning label shows for the
        /// last 60, and at 0 automatic refresh stops until the next activation. The counter keeps
        /// going below 0 until Activated refills it.
        /// </summary>
        private void sleepTimer_Tick(object sender, EventArgs e)
        {
            timeTillSleepActivated --;
            label1.Text = timeTillSleepActivated + " ticks until stanby is activated.";
            
            if (timeTillSleepActivated <= 60)
            {

                label1.Visible = true;
                //Activate Lock System
                if (timeTillSleepActivated <= 0)
                {
                    setListTimer.Enabled = false;
                    label1.Text = "Sleep mode engaged.";
                }

            }
            else
            {
                label1.Visible = false;
            }


        }
        #endregion

        #region " Menu Options "
        private void yourPostsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            setView("egosearch",1);
        }
        private void unansweredPostsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            setView("unanswered",2);
        }
        private void newPostsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            setView("newposts",3);
        }
        private void activeTopicsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            setView("active_topics",4);
        }
        private void resetViewChecks()
        {
            yourPostsToolStripMenuItem.Checked = false;
            unansweredPostsToolStripMenuItem.Checked = false;
            newPostsToolStripMenuItem.Checked = false;
            activeTopicsToolStripMenuItem.Checked = false;

        }
        /// <summary>
        /// Switches the view: sets the search_id used by every page check, checks only the matching
        /// menu item, relabels the drop-down and reloads. Numbers 1 to 4 map to the four items; any
        /// other number leaves all of them unchecked.
        /// </summary>
        private void setView(string _searchUrl,int _menuItem)
        {
            searchURL = _searchUrl;
            resetViewChecks();
            switch (_menuItem)
            {
                case 1:
                    yourPostsToolStripMenuItem.Checked = true;
                    toolStripDropDownButtonView.Text = "Viewing: Your Posts";
                    break;
                case 2:
                    unansweredPostsToolStripMenuItem.Checked = true;
                    toolStripDropDownButtonView.Text = "Viewing: Unanswered Posts";

                    break;
                case 3:
                    newPostsToolStripMenuItem.Checked = true;
                    toolStripDropDownButtonView.Text = "Viewing: New Posts";

                    break;
                case 4:
                    activeTopicsToolStripMenuItem.Checked = true;
                    toolStripDropDownButtonView.Text = "Viewing: Active Topics";

                    break;
            }
            resetList();
        }


        #endregion

        #region " DATES "
        /// <summary>
        /// Returns the text after Last Update: on the update page, up to the next tag and trimmed;
        /// updateNeeded expects it as a month abbreviation, day and year separated by single
        /// spaces.
        /// </summary>
        private string getSiteVersion()
        {

            string src = GrabSource(settings.updateUrl);
            string toIsolate = "Last Update:";
            int iStart = src.IndexOf(toIsolate);
            src = src.Remove(0, iStart + toIsolate.Length);
            int iEnd = src.IndexOf("<");
            src = src.Remove(iEnd);
            src = src.Trim();

            return src;
        }
        /// <summary>
        /// Splits on single spaces, so the input must be exactly month, day and year in that order,
        /// and a double space yields an empty token that Convert.ToInt32 rejects. Returns true only
        /// when the site's date is strictly later than programDate; the same day counts as current.
        /// </summary>
        private bool updateNeeded(string dateToParse)
        {
            string[] tokens = dateToParse.Split(' ');

            string monthT = tokens[0];
            int dayT = Convert.ToInt32(tokens[1]);
            int yearT = Convert.ToInt32(tokens[2]);
            int monthTNum = convertMonthToNum(monthT);

            DateTime siteDate = new DateTime(yearT, monthTNum, dayT);
            if (programDate < siteDate)
                return true;
            return false;
        
        }
        #endregion
 
        #region "NEW TIMERS"
        /// <summary>
        /// Called for each completed search page: every 25th call queries the update site, which
        /// with the one-minute timer is roughly every 25 minutes, plus extra loads from activations
        /// and menu actions. The version label is refreshed from needsUpdate on every call.
        /// </summary>
        private void valuateRefresh()
        {
            refreshes++;
            if (refreshes >= 25)
            {
                try
                {
                    // An unreachable site keeps the previous answer; the counter still resets, so
                    // the next try comes 25 loads later.
                    needsUpdate = updateNeeded(getSiteVersion());
                }
                catch (WebException)
                {
                    //site unreachable: keep the last answer
                }
                refreshes = 0;
            }


            if (needsUpdate)
            {
                linkLabelVersion.Text = "Your Version is: OUTDATED!";
                linkLabelVersion.LinkColor = Color.Red;
            }
            else
            {
                linkLabelVersion.Text = "Your Version is: Uptodate";
                linkLabelVersion.LinkColor = Color.DodgerBlue;
            }
        }
        /// <summary>
        /// ask offers to open the download page when outdated; notify also reports the unreachable
        /// and up-to-date cases. On success it stores the answer in settings.dated and restarts the
        /// refresh counter; when the site cannot be reached, both stay as they were.
        /// </summary>
        private void askVisitUpdate(bool ask, bool notify)
        {
            bool update;
            try
            {
                update = updateNeeded(getSiteVersion());
            }
            catch (WebException)
            {
                //site unreachable: keep the last answer (settings.dated)
                if (notify)
                    MessageBox.Show("The update site could not be reached.");
                return;
            }

            if (update)
            {
                linkLabelVersion.Text = "Your Version is: OUTDATED!";
                linkLabelVersion.LinkColor = Color.Red;
                needsUpdate = true;
                if (ask)
                {
                    DialogResult diag = MessageBox.Show("Your version is outdated. \n Would you like to go to the download page to update your version?"
                        , "Outdated!", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    switch (diag)
                    {
                        case DialogResult.Yes:
                            // This always opens the internal BrowseWindow, independent of
                            // internalBrowser.
                            new BrowseWindow(settings.updateUrl).Show();
                            break;
                        case DialogResult.No:
                            break;
                        default:
                            break;

                    }
                }
                
            }
            else
            {
                if (notify)
                    MessageBox.Show("Your version is uptodate.");
                linkLabelVersion.Text = "Your Version is: Uptodate";
                linkLabelVersion.LinkColor = Color.DodgerBlue;
                needsUpdate = false;
            }
            settings.dated = needsUpdate;
            refreshes = 0;
        }
        private void linkLabelVersion_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            openBrowser(settings.updateUrl, internalBrowser);
        }
        /// <summary>
        /// Shows the unread message count from the loaded page, in red when it is above zero.
        /// </summary>
        private void checkMail()
        {
            int mail = grabMail();
            if(mail>0)
                linkLabelMail.LinkColor = Color.Red;
            else
                linkLabelMail.LinkColor = Color.DodgerBlue;
            linkLabelMail.Text = "Your Mail: "+mail;

        }
        private void linkLabelMail_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            openBrowser(Url + "ucp.php?i=pm&folder=inbox", internalBrowser);
        }
        #endregion
        #region " System Tray Icon "
        /// <summary>
        /// Swaps the tray icon between two resource entries, the first one when resetList has just
        /// notified about an unread topic.
        /// </summary>
        private void systrayIcon(bool unread)
        {
            if(unread)
                notifyIcon1.Icon = (System.Drawing.Icon)resources.GetObject("16fr");
            else
                notifyIcon1.Icon = (System.Drawing.Icon)resources.GetObject("16fg");
        }
        #endregion

        #region " NOTIFY ICON METHODS "
        /// <summary>
        /// Hands the refresh counter back to settings for the next start, and hides the tray icon
        /// so it does not remain after exit.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            settings.refreshes = refreshes;
            notifyIcon1.Visible = false;
        }
        /// <summary>
        /// Minimizing hides the form entirely, leaving only the tray icon; the tray menu's first
        /// item is relabelled so it becomes the way back.
        /// </summary>
        private void Form1_Resize(object sender, EventArgs e)
        {
            if (FormWindowState.Minimized == this.WindowState)
            {
                this.Hide();
                contextMenuStrip1.Items[0].Text = "Show";
            }
        }
        private void notifyIcon1_DoubleClick(object sender, EventArgs e)
        {
            // Show the form when the user double clicks on the notify icon.

                // Set the WindowState to normal if the form is minimized.

                Show();
                contextMenuStrip1.Items[0].Text = "Hide";



                // Activate the form.
                this.WindowState = FormWindowState.Normal;

                // Making the form topmost for a moment brings it in front of other windows;
                // clearing the flag afterwards stops it from staying on top.
                this.TopMost = true;
                this.Focus();

                //activate it
                this.TopMost = false;
            
        }
        /// <summary>
        /// The first item's own text records whether the form is hidden, Show meaning hidden and
        /// Hide meaning visible; Resize and the double-click handler keep it in step.
        /// </summary>
        private void showToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (contextMenuStrip1.Items[0].Text == "Show")
            {
                Show();
                // Set the WindowState to normal if the form is minimized.
                this.WindowState = FormWindowState.Normal;

                // Activate the form.
                this.TopMost = true;
                this.Focus();

                //activate it
                this.TopMost = false;
                contextMenuStrip1.Items[0].Text = "Hide";
            }
            else
            {
                this.Hide();
                contextMenuStrip1.Items[0].Text = "Show";
            }


        }
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Closing runs FormClosing, which saves the counter and removes the tray icon.
            Close();
        }
        #endregion
    }
}
