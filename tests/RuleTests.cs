/*
 * Checks two rules directly: where updateNeeded draws its date line, and that settings saved by
 * one instance are read by the next.
 */
using System.IO;
using Xunit;

namespace Last_Posts.Tests
{
    // The rules that the jobs rest on, where a fault could hide.
    public class RuleTests
    {
        [Fact]
        public void ReleaseDateOnEitherSideOfProgramDate()
        {
            Ui.Run(app =>
            {
                // Returns false up to Apr 25 2009 and true from Apr 26 2009 on, so the line falls
                // between those two days.
                Assert.False((bool)app.Call("updateNeeded", "Apr 25 2009"));
                Assert.False((bool)app.Call("updateNeeded", "Dec 31 2008"));
                Assert.True((bool)app.Call("updateNeeded", "Apr 26 2009"));
                Assert.True((bool)app.Call("updateNeeded", "Jan 1 2010"));
            });
        }

        [Fact]
        public void SettingsSurviveSaveAndRestart()
        {
            // Reading Ui.Settings runs Ui's static constructor, which points XDG_DATA_HOME at this
            // directory before any settings are built; deleting the directory restores the
            // defaults checked below.
            if (Directory.Exists(Ui.Settings))
                Directory.Delete(Ui.Settings, true);
            new Class_Settings().lastPost = "Welcome to the board|2";

            Class_Settings restarted = new Class_Settings();
            Assert.Equal("Welcome to the board|2", restarted.lastPost);
            Assert.Equal("http://localhost/", restarted.site);
            Assert.Equal("ucp.php?mode=login", restarted.loginUrl);
            Assert.Equal("https://sourceforge.net/projects/lastposts/", restarted.updateUrl);
            Assert.False(restarted.dated);
        }
    }
}
