namespace Last_Posts
{
    // The forum's login page in a window of its own; the user signs in there and closes it.
    public class LoginWindow : BrowseWindow
    {
        public LoginWindow(string url) : base(url)
        {
            Text = "Login";
        }
    }
}
