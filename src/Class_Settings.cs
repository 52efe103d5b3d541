using System.Configuration;

namespace Last_Posts
{
    // The user's settings. Each value is saved as soon as it is set, so that another
    // Class_Settings (Form1's, the Configure dialog's, the next start's) reads it back.
    class Class_Settings : ApplicationSettingsBase
    {
        public Class_Settings()
        {
            // Mono saves a value that was never set as an empty string: set each one once.
            foreach (SettingsProperty property in Properties)
                this[property.Name] = this[property.Name];
        }

        private void Keep(string name, object value)
        {
            this[name] = value;
            Save();
        }

        [UserScopedSetting, DefaultSettingValue("http://localhost/")]
        public string site
        {
            get { return (string)this["site"]; }
            set { Keep("site", value); }
        }

        [UserScopedSetting, DefaultSettingValue("ucp.php?mode=login")]
        public string loginUrl
        {
            get { return (string)this["loginUrl"]; }
            set { Keep("loginUrl", value); }
        }

        [UserScopedSetting, DefaultSettingValue("0")]
        public int refreshes
        {
            get { return (int)this["refreshes"]; }
            set { Keep("refreshes", value); }
        }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool dated
        {
            get { return (bool)this["dated"]; }
            set { Keep("dated", value); }
        }

        [UserScopedSetting, DefaultSettingValue("")]
        public string lastPost
        {
            get { return (string)this["lastPost"]; }
            set { Keep("lastPost", value); }
        }

        [UserScopedSetting, DefaultSettingValue("https://sourceforge.net/projects/lastposts/")]
        public string updateUrl
        {
            get { return (string)this["updateUrl"]; }
            set { Keep("updateUrl", value); }
        }
    }
}
