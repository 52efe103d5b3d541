// STAND-IN: a small phpBB 3 board and the program's release page, for running and testing the
// program on a machine without either. The board's state (users, forums, topics, posts, the
// board user's read marks, private messages, the session) lives in memory, is seeded from
// forum-data.txt and changes with requests; pages carry the markup that Form1 reads
// (see forum-pages.md in the shared folder). Usage: mono forum-stand-in.exe [port] (default 80).
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Web;

namespace ForumStandIn
{
    class Topic
    {
        public int Id, Forum, Views;
        public string Title;
        public List<Post> Posts = new List<Post>();
        public DateTime ReadUpTo = DateTime.MinValue;
        public Post Last { get { return Posts[Posts.Count - 1]; } }
        public bool Unread { get { return Last.Time > ReadUpTo; } }
    }

    class Post
    {
        public int Id;
        public string User, Text;
        public DateTime Time;
    }

    class Message
    {
        public string From, Subject, Text;
        public bool New;
    }

    class Board
    {
        List<string> users = new List<string>();
        Dictionary<int, string> forums = new Dictionary<int, string>();
        Dictionary<int, Topic> topics = new Dictionary<int, Topic>();
        List<Message> messages = new List<Message>();
        string release, sid;
        int lastPostId;

        string Me { get { return users[0]; } }
        bool SignedIn { get { return sid != null; } }

        public Board(string dataFile)
        {
            DateTime now = DateTime.Now;
            foreach (string line in File.ReadAllLines(dataFile))
            {
                if (line.Length == 0 || line[0] == '#')
                    continue;
                string[] f = line.Split('|');
                switch (f[0])
                {
                    case "release": release = f[1]; break;
                    case "user": users.Add(f[1]); break;
                    case "forum": forums[int.Parse(f[1])] = f[2]; break;
                    case "topic":
                        topics[int.Parse(f[1])] = new Topic { Id = int.Parse(f[1]), Forum = int.Parse(f[2]), Views = int.Parse(f[3]), Title = f[4] };
                        break;
                    case "post": AddPost(topics[int.Parse(f[1])], f[2], f[4], now.AddMinutes(-int.Parse(f[3]))); break;
                    case "read": topics[int.Parse(f[1])].ReadUpTo = now; break;
                    case "pm": messages.Add(new Message { From = f[1], Subject = f[2], Text = "", New = f[3] == "new" }); break;
                }
            }
        }

        void AddPost(Topic topic, string user, string text, DateTime time)
        {
            topic.Posts.Add(new Post { Id = ++lastPostId, User = user, Text = text, Time = time });
            if (user == Me)
                topic.ReadUpTo = time; // one's own post is read
        }

        // Answers one request: the page's HTML, or null with a redirect set on the response.
        public string Serve(HttpListenerRequest request, HttpListenerResponse response)
        {
            NameValueCollection q = request.QueryString;
            string path = request.Url.AbsolutePath;
            if (path.StartsWith("/projects/"))
                return "<html><body><table><tr><td>Last Update: " + release + "</td></tr></table></body></html>";
            if (request.HttpMethod == "POST")
                return Post(path, q, HttpUtility.ParseQueryString(new StreamReader(request.InputStream).ReadToEnd()), response);
            switch (path)
            {
                case "/ucp.php":
                    // Any request for the login page signs in at once as the first user, with no
                    // form or password. phpBB instead shows its login form and starts a session
                    // only on a valid login.
                    if (q["mode"] == "login")
                    {
                        sid = Guid.NewGuid().ToString("N");
                        return Redirect(response, request, "./index.php");
                    }
                    if (q["mode"] == "logout")
                    {
                        if (q["sid"] == sid)
                            sid = null;
                        return Redirect(response, request, "./index.php");
                    }
                    if (q["i"] == "pm")
                        return Inbox();
                    break;
                case "/search.php": return Search(q["search_id"]);
                case "/viewtopic.php": return ViewTopic(q);
                case "/":
                case "/index.php":
                    if (q["mark"] == "forums" && SignedIn)
                        foreach (Topic topic in topics.Values)
                            topic.ReadUpTo = DateTime.Now;
                    return Index();
            }
            response.StatusCode = 404;
            return Page("Not found", "<p>The requested page does not exist.</p>");
        }

        string Post(string path, NameValueCollection q, NameValueCollection form, HttpListenerResponse response)
        {
            // Posts and private messages are accepted for any known user named in the form, even
            // when no one is signed in. phpBB instead takes the author from the signed-in session.
            string user = form["username"];
            if (!users.Contains(user))
            {
                response.StatusCode = 400;
                return Page("Error", "<p>No such user.</p>");
            }
            if (path == "/ucp.php" && q["i"] == "pm" && q["mode"] == "compose")
            {
                messages.Add(new Message { From = user, Subject = form["subject"], Text = form["message"], New = true });
                return Page("Message sent", "<p>Your message has been sent.</p>");
            }
            if (path == "/posting.php")
            {
                Topic topic;
                if (form["mode"] == "post" && forums.ContainsKey(int.Parse(form["f"])))
                {
                    topic = new Topic { Id = topics.Keys.Max() + 1, Forum = int.Parse(form["f"]), Title = form["subject"] };
                    topics[topic.Id] = topic;
                }
                else if (!topics.TryGetValue(int.Parse(form["t"] ?? "0"), out topic))
                {
                    response.StatusCode = 404;
                    return Page("Error", "<p>The requested topic does not exist.</p>");
                }
                AddPost(topic, user, form["message"], DateTime.Now);
                return Page("Posted", "<p>This message has been posted: <a href=\"./viewtopic.php?f=" + topic.Forum + "&amp;t=" + topic.Id + "&amp;p=" + lastPostId + "#p" + lastPostId + "\">view it</a>.</p>");
            }
            response.StatusCode = 404;
            return Page("Not found", "");
        }

        static string Redirect(HttpListenerResponse response, HttpListenerRequest request, string to)
        {
            response.StatusCode = 302;
            response.RedirectLocation = new Uri(request.Url, to).ToString();
            return "";
        }

        string Search(string id)
        {
            if (!SignedIn && (id == "egosearch" || id == "newposts"))
                return LoginBox();
            IEnumerable<Topic> found;
            switch (id)
            {
                case "egosearch": found = topics.Values.Where(t => t.Posts.Any(p => p.User == Me)); break;
                case "unanswered": found = topics.Values.Where(t => t.Posts.Count == 1); break;
                case "newposts": found = topics.Values.Where(t => t.Unread); break;
                case "active_topics": found = topics.Values.Where(t => t.Last.Time > DateTime.Now.AddDays(-7)); break;
                default: return Page("Search", "<p>No suitable matches were found.</p>");
            }
            StringBuilder rows = new StringBuilder("<ul class=\"topiclist\"><li class=\"header\"><dl class=\"icon\"><dt>Topics</dt><dd class=\"posts\">Replies</dd><dd class=\"views\">Views</dd><dd class=\"lastpost\"><span>Last post</span></dd></dl></li></ul>\n<ul class=\"topiclist topics\">\n");
            foreach (Topic t in found.OrderByDescending(t => t.Last.Time).Take(25))
            {
                string link = "./viewtopic.php?f=" + t.Forum + "&amp;t=" + t.Id;
                rows.Append("<li class=\"row bg1\"><dl class=\"icon\">\n")
                    .Append("<dt><a href=\"" + link + "\" class=\"topictitle" + (SignedIn && t.Unread ? " unread" : "") + "\">" + Escape(t.Title) + "</a><br />\n")
                    .Append("by " + Profile(t.Posts[0].User) + " &raquo; " + Time(t.Posts[0].Time) + " in <a href=\"./viewforum.php?f=" + t.Forum + "\">" + Escape(forums[t.Forum]) + "</a></dt>\n")
                    .Append("<dd class=\"posts\">" + (t.Posts.Count - 1) + "</dd>\n<dd class=\"views\">" + t.Views + "</dd>\n")
                    .Append("<dd class=\"lastpost\"><span>by " + Profile(t.Last.User) + "\n<a href=\"" + link + "&amp;p=" + t.Last.Id + "#p" + t.Last.Id + "\">[latest]</a><br />" + Time(t.Last.Time) + "</span></dd>\n")
                    .Append("</dl></li>\n");
            }
            rows.Append("</ul>\n<form method=\"post\" action=\"./search.php?search_id=" + id + "\"><fieldset class=\"display-options\">Sort by <select name=\"sk\"><option value=\"t\">Post time</option></select> <input type=\"submit\" name=\"sort\" value=\"Go\" class=\"button2\" /></fieldset></form>");
            return Page("Search", rows.ToString());
        }

        string ViewTopic(NameValueCollection q)
        {
            Topic topic;
            if (!topics.TryGetValue(int.Parse(q["t"] ?? "0"), out topic))
                return Page("Error", "<p>The requested topic does not exist.</p>");
            topic.Views++;
            if (SignedIn)
                topic.ReadUpTo = DateTime.Now;
            StringBuilder body = new StringBuilder("<h2>" + Escape(topic.Title) + "</h2>\n");
            foreach (Post p in topic.Posts)
                body.Append("<div id=\"p" + p.Id + "\" class=\"post\"><p class=\"author\">by " + Profile(p.User) + " &raquo; " + Time(p.Time) + "</p><div class=\"content\">" + Escape(p.Text) + "</div></div>\n");
            return Page(topic.Title, body.ToString());
        }

        string Inbox()
        {
            if (!SignedIn)
                return LoginBox();
            StringBuilder body = new StringBuilder("<h2>Inbox</h2>\n<ul class=\"topiclist cplist pmlist\">\n");
            foreach (Message m in messages)
                body.Append("<li class=\"row\">" + Escape(m.Subject) + " from " + Profile(m.From) + "</li>\n");
            string page = Page("Private messages", body.Append("</ul>").ToString());
            foreach (Message m in messages)
                m.New = false;
            return page;
        }

        string Index()
        {
            StringBuilder body = new StringBuilder("<ul class=\"topiclist forums\">\n");
            foreach (KeyValuePair<int, string> forum in forums)
                body.Append("<li class=\"row\"><a href=\"./viewforum.php?f=" + forum.Key + "\" class=\"forumtitle\">" + Escape(forum.Value) + "</a> <dd class=\"topics\">" + topics.Values.Count(t => t.Forum == forum.Key) + "</dd></li>\n");
            return Page("Index page", body.Append("</ul>").ToString());
        }

        string LoginBox()
        {
            return Page("Login", "<form action=\"./ucp.php?mode=login\" method=\"post\"><h2>Login</h2><p>The board requires you to be registered and logged in to view this page.</p><input type=\"text\" name=\"username\" /><input type=\"password\" name=\"password\" /><input type=\"submit\" name=\"login\" value=\"Login\" class=\"button1\" /></form>");
        }

        string Page(string title, string body)
        {
            string header;
            if (SignedIn)
            {
                int unseen = messages.Count(m => m.New);
                header = "<a href=\"./ucp.php?mode=logout&amp;sid=" + sid + "\" title=\"Logout [ " + Escape(Me) + " ]\" accesskey=\"l\">Logout [ " + Escape(Me) + " ]</a>\n"
                    + (unseen == 0 ? "(<a href=\"./ucp.php?i=pm&amp;folder=inbox\"><strong>0</strong> new messages</a>)"
                        : "(<a href=\"./ucp.php?i=pm&amp;folder=inbox\"><strong style=\"color:#FF0000;\">" + unseen + (unseen == 1 ? " new message" : " new messages") + "</strong></a>)");
            }
            else
                header = "<a href=\"./ucp.php?mode=login\" title=\"Login\" accesskey=\"l\">Login</a>";
            return "<!DOCTYPE html>\n<html><head><title>Board &bull; " + Escape(title) + "</title></head><body>\n<div id=\"page-header\"><ul class=\"linklist\"><li>"
                + header + "</li></ul></div>\n<div id=\"page-body\">\n" + body + "\n</div></body></html>";
        }

        string Profile(string user)
        {
            return "<a href=\"./memberlist.php?mode=viewprofile&amp;u=" + (users.IndexOf(user) + 2) + "\">" + Escape(user) + "</a>";
        }

        static string Time(DateTime time)
        {
            return time.ToString("ddd MMM dd, yyyy h:mm tt", CultureInfo.InvariantCulture);
        }

        static string Escape(string text)
        {
            return text.Replace("&", "&amp;").Replace("\"", "&quot;").Replace("<", "&lt;").Replace(">", "&gt;");
        }
    }

    static class Program
    {
        static void Main(string[] args)
        {
            string port = args.Length > 0 ? args[0] : "80";
            Board board = new Board(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "forum-data.txt"));
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://*:" + port + "/");
            listener.Start();
            Console.WriteLine("forum stand-in on port " + port);
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                byte[] page;
                try
                {
                    page = Encoding.UTF8.GetBytes(board.Serve(context.Request, context.Response));
                }
                catch (Exception e) // a malformed request, as a board answers one
                {
                    context.Response.StatusCode = 400;
                    page = Encoding.UTF8.GetBytes(e.Message);
                }
                context.Response.ContentType = "text/html; charset=UTF-8";
                context.Response.OutputStream.Write(page, 0, page.Length);
                context.Response.Close();
            }
        }
    }
}
