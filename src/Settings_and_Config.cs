using System;
using System.Windows.Forms;

namespace Last_Posts
{
    // Options > Configure: the forum's address and its login page, read by Form1 at its next start.
    public partial class Settings_and_Config : Form
    {
        private Class_Settings settings = new Class_Settings();

        public Settings_and_Config()
        {
            InitializeComponent();
            textBoxSite.Text = settings.site;
            textBoxLoginUrl.Text = settings.loginUrl;
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            settings.site = textBoxSite.Text;
            settings.loginUrl = textBoxLoginUrl.Text;
            Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
