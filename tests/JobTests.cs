/*
 * Drives Form1 through its menus, links, timers and list as a user would, each test inside Ui.Run.
 * Tests that change forum state post to or fetch from the forum directly, then call Refresh so the
 * list catches up, and check results in the form and on the forum's own pages.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Last_Posts.Tests
{
    // One test a job, through Form1 as Program starts it, on the engine and forum stand-ins.
    public class JobTests
    {
        /// <summary>
        /// Gives the checked state, then the first five subitems, e.g. "read Welcome to the board |
        /// 2 | 42 | alice | bob".
        /// </summary>
        static string Row(ListViewItem item)
        {
            return (item.Checked ? "read " : "unread ") + string.Join(" | ", item.SubItems.Cast<ListViewItem.ListViewSubItem>().Take(5).Select(s => s.Text));
        }

        static Color TrayColour(Running app)
        {
            // Samples a single pixel of the tray icon to tell the red and green states apart.
            return app.Field<NotifyIcon>("notifyIcon1").Icon.ToBitmap().GetPixel(8, 8);
        }

        [Fact]
        public void StartShowsLoginThenTheUsersTopics()
        {
            Ui.Run(app =>
            {
                // At start the login window has been shown and closed, the list holds three rows
                // with only the second unread, and no toast is open yet.
                Assert.Contains("Login", app.Dialogs);
                Assert.Equal(new[] {
                    "read Welcome to the board | 2 | 42 | alice | bob",
                    "unread Can't sign in with \"remember me\" | 1 | 17 | demo | alice",
                    "read Old question about themes | 0 | 9 | demo | demo" },
                    app.List.Items.Cast<ListViewItem>().Select(Row));
                Assert.Equal("Hello, demo", app.Field<ToolStripLabel>("toolStripLabel1").Text);
                Assert.Empty(Application.OpenForms.OfType<Toast>());
            });
        }

        [Fact]
        public void ViewMenuListsEachSearch()
        {
            Ui.Run(app =>
            {
                // Each tuple holds the menu field, the view button's caption and the expected
                // titles joined by commas; the titles may contain quotes and angle brackets.
                foreach (var view in new[] {
                    Tuple.Create("unansweredPostsToolStripMenuItem", "Viewing: Unanswered Posts", "Ideas for <the next> meetup,Old question about themes"),
                    Tuple.Create("newPostsToolStripMenuItem", "Viewing: New Posts", "Can't sign in with \"remember me\",Ideas for <the next> meetup"),
                    Tuple.Create("activeTopicsToolStripMenuItem", "Viewing: Active Topics", "Welcome to the board,Can't sign in with \"remember me\",Ideas for <the next> meetup") })
                {
                    ToolStripMenuItem item = app.Field<ToolStripMenuItem>(view.Item1);
                    // The click loads a page of its own, so it runs under Loading before Refresh
                    // reloads the list.
                    app.Loading(item.PerformClick);
                    app.Refresh();
                    Assert.Equal(view.Item3, string.Join(",", app.List.Items.Cast<ListViewItem>().Select(i => i.Text)));
                    Assert.True(item.Checked);
                    Assert.False(app.Field<ToolStripMenuItem>("yourPostsToolStripMenuItem").Checked);
                    Assert.Equal(view.Item2, app.Field<ToolStripDropDownButton>("toolStripDropDownButtonView").Text);
                }
            });
        }

        [Fact]
        public void NewReplyPopsToastAndTurnsTrayRed()
        {
            Ui.Run(app =>
            {
                // A reply from bob to topic 4, which is the row shown at start as Old question
                // about themes with 0.
                Running.Post("posting.php", "mode=reply&t=4&username=bob&message=Try+the+dark+one");
                app.Refresh();
                app.Refresh();
                Toast toast = app.Opened<Toast>();
                Assert.Equal("bob posted in:\nOld question about themes", toast.Controls[0].Text);
                Assert.Equal(Color.FromArgb(255, 0, 0), TrayColour(app));
                // The saved last post is the title plus the row's second column: the 0 shown at
                // start plus one reply gives "Old question about themes|1".
                Assert.Equal("Old question about themes|1", new Class_Settings().lastPost);

                // Marking the forums read on the forum side turns the tray back to green once the
                // list has refreshed.
                Running.Get("index.php?mark=forums");
                app.Refresh();
                app.Refresh();
                Assert.Equal(Color.FromArgb(0, 128, 0), TrayColour(app));
            });
        }

        [Fact]
        public void ClickOnTopicOpensItsLatestPost()
        {
            Ui.Run(app =>
            {
                // Selecting the first row, Welcome to the board, and raising Click opens a browse
                // window at that topic's latest post.
                app.List.Items[0].Selected = true;
                Running.Click(app.List);
                Assert.Equal("http://localhost/viewtopic.php?f=1&t=1&p=3#p3", Running.Loaded(app.Opened<BrowseWindow>()));
                // The forum's own search page must then report 43 views.
                Assert.Contains("<dd class=\"views\">43</dd>", Running.Get("search.php?search_id=egosearch"));
            });
        }

        [Fact]
        public void ClickOnToastOpensThePost()
        {
            Ui.Run(app =>
            {
                // Alice's reply to topic 1 produces a toast whose label, when clicked, opens that
                // new post.
                Running.Post("posting.php", "mode=reply&t=1&username=alice&message=Hi");
                app.Refresh();
                app.Refresh();
                Running.Click(app.Opened<Toast>().Controls[0]);
                Assert.Equal("http://localhost/viewtopic.php?f=1&t=1&p=8#p8", Running.Loaded(app.Opened<BrowseWindow>()));
            });
        }

        [Fact]
        public void MailCountAndInbox()
        {
            Ui.Run(app =>
            {
                LinkLabel mail = app.Field<LinkLabel>("linkLabelMail");
                // The one unread message at start shows in red; opening the inbox and refreshing
                // brings the count to 0 in DodgerBlue.
                Assert.Equal("Your Mail: 1", mail.Text);
                Assert.Equal(Color.Red, mail.LinkColor);

                Running.ClickLink(mail);
                Assert.Equal("http://localhost/ucp.php?i=pm&folder=inbox", Running.Loaded(app.Opened<BrowseWindow>()));
                app.Refresh();
                Assert.Equal("Your Mail: 0", mail.Text);
                Assert.Equal(Color.DodgerBlue, mail.LinkColor);

                Running.Post("ucp.php?i=pm&mode=compose", "username=bob&subject=One&message=1");
                Running.Post("ucp.php?i=pm&mode=compose", "username=alice&subject=Two&message=2");
                app.Refresh();
                Assert.Equal("Your Mail: 2", mail.Text);
            });
        }

        [Fact]
        public void UpdateCheckAndReleasePage()
        {
            Ui.Run(app =>
            {
                LinkLabel version = app.Field<LinkLabel>("linkLabelVersion");
                // The release page at the default update address makes the program report itself
                // outdated, before the login is answered.
                Assert.Equal(new[] { "Outdated!", "Login" }, app.Dialogs);
                Assert.Equal("Your Version is: OUTDATED!", version.Text);

                app.Field<ToolStripMenuItem>("checkForUpdateToolStripMenuItem").PerformClick();
                Assert.Equal("Outdated!", app.Dialogs.Last());
                Assert.Equal(Color.Red, version.LinkColor);

                Running.ClickLink(version);
                Assert.Equal("http://localhost/projects/lastposts/", Running.Loaded(app.Opened<BrowseWindow>()));
            });

            // The release page can't be reached: the program starts all the same, and says so when asked.
            Ui.Run(app =>
            {
                // Only the login dialog is shown at start; asking for the update check adds one
                // more dialog, whatever its title.
                Assert.Equal(new[] { "Login" }, app.Dialogs);
                app.Field<ToolStripMenuItem>("checkForUpdateToolStripMenuItem").PerformClick();
                Assert.Equal(2, app.Dialogs.Count);
                // Repeated valuateRefresh calls must not throw while the release page is out of
                // reach; an exception would fail the test through Ui.Run.
                for (int refresh = 0; refresh < 25; refresh++)
                    app.Call("valuateRefresh");
            }, "http://localhost:1/projects/lastposts/");
        }

        [Fact]
        public void MarkEverythingAsRead()
        {
            Ui.Run(app =>
            {
                // The egosearch page lists an unread topic before the menu item is clicked, and
                // none after its page has loaded.
                Assert.Contains("unread", Running.Get("search.php?search_id=egosearch"));
                app.Loading(app.Field<ToolStripMenuItem>("markEverythingReadToolStripMenuItem").PerformClick);
                Assert.DoesNotContain("unread", Running.Get("search.php?search_id=egosearch"));
            });
        }

        [Fact]
        public void LogoutThenLogin()
        {
            Ui.Run(app =>
            {
                ToolStripMenuItem logout = app.Field<ToolStripMenuItem>("logoutToolStripMenuItem");
                // Logging out relabels the menu item and the greeting, then the test waits until
                // the forum and the mail count reflect the signed-out state.
                logout.PerformClick();
                Assert.Equal("Login", logout.Text);
                Assert.Equal("Hello, Sign In! -->", app.Field<ToolStripLabel>("toolStripLabel1").Text);
                Ui.WaitFor(() => Running.Get("index.php").Contains("title=\"Login\""));
                Ui.WaitFor(() => app.Field<LinkLabel>("linkLabelMail").Text == "Your Mail: 0");

                // Clicking again shows the login window, which Running closes only after sign-in,
                // so the third entry is "Login" and the board greets demo again.
                logout.PerformClick();
                Assert.Equal(new[] { "Outdated!", "Login", "Login" }, app.Dialogs);
                Assert.Equal("Logout", logout.Text);
                Assert.Contains("title=\"Logout [ demo ]\"", Running.Get("index.php"));
            });
        }

        [Fact]
        public void ConfigureSavesForTheNextStart()
        {
            Ui.Run(app =>
            {
                // OnDialog runs before Answer closes the dialog, so only the configuration window
                // gets new values and a click on Save; Find with false searches direct children
                // only.
                app.OnDialog = dialog =>
                {
                    if (!(dialog is Settings_and_Config))
                        return;
                    dialog.Controls.Find("textBoxSite", false)[0].Text = "http://127.0.0.1/";
                    dialog.Controls.Find("textBoxLoginUrl", false)[0].Text = "ucp.php?mode=login&redirect=index.php";
                    ((Button)dialog.Controls.Find("buttonSave", false)[0]).PerformClick();
                };
                app.Field<ToolStripMenuItem>("configureToolStripMenuItem").PerformClick();
                Class_Settings next = new Class_Settings();
                Assert.Equal("http://127.0.0.1/", next.site);
                Assert.Equal("ucp.php?mode=login&redirect=index.php", next.loginUrl);
            });
        }

        [Fact]
        public void StandbyCountsDownThenStopsRefreshing()
        {
            Ui.Run(app =>
            {
                Label label = app.Field<Label>("label1");
                // 539 ticks leave the countdown hidden. The 540th shows 60 remaining, and 60 more
                // reach sleep mode with the list timer stopped.
                for (int tick = 0; tick < 539; tick++)
                    app.Call("sleepTimer_Tick", null, EventArgs.Empty);
                Assert.False(label.Visible);
                app.Call("sleepTimer_Tick", null, EventArgs.Empty);
                Assert.True(label.Visible);
                Assert.Equal("60 ticks until stanby is activated.", label.Text);
                for (int tick = 0; tick < 60; tick++)
                    app.Call("sleepTimer_Tick", null, EventArgs.Empty);
                Assert.Equal("Sleep mode engaged.", label.Text);
                Assert.False(app.Field<Timer>("setListTimer").Enabled);

                // Activating the form loads a page, hence Loading; one further tick turns the list
                // timer back on.
                app.Loading(() => app.Call("Form1_Activated", null, EventArgs.Empty));
                app.Call("sleepTimer_Tick", null, EventArgs.Empty);
                Assert.True(app.Field<Timer>("setListTimer").Enabled);
            });
        }

        [Fact]
        public void TrayHidesShowsAndExits()
        {
            Ui.Run(app =>
            {
                ToolStripMenuItem show = app.Field<ToolStripMenuItem>("showToolStripMenuItem");
                // The tray item toggles the form's visibility and its own caption between Hide and
                // Show; a minimize hides the form as well.
                show.PerformClick();
                Assert.False(app.Form.Visible);
                Assert.Equal("Show", show.Text);
                show.PerformClick();
                Assert.True(app.Form.Visible);
                Assert.Equal("Hide", show.Text);
                app.Form.WindowState = FormWindowState.Minimized; // the window manager's minimize
                Ui.WaitFor(() => !app.Form.Visible);
                Assert.Equal("Show", show.Text);

                // Exit stores the form's refresh count in settings, hides the tray icon and
                // disposes the form.
                int refreshes = app.Field<int>("refreshes");
                app.Field<ToolStripMenuItem>("exitToolStripMenuItem").PerformClick();
                Assert.Equal(refreshes, new Class_Settings().refreshes);
                Assert.False(app.Field<NotifyIcon>("notifyIcon1").Visible);
                Assert.True(app.Form.IsDisposed);
            });
        }
    }
}
