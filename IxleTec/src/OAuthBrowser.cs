/*
 * Signs in through a Google page in an embedded browser. On load it navigates to the URI from
 * GoogleAuth and checks the page title after each navigation. On success it exchanges the code for
 * a token and stores the token's email and matching user. It then saves the config and closes with
 * OK.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace IxleTec
{
    using IxleTec.Models;
    using Persistence;
    
    public partial class OAuthBrowser : Form
    {
        GoogleAuth auth;

        public OAuthBrowser()
        {
            InitializeComponent();
            auth = new GoogleAuth();
        }
        private void OpenBrowser(Uri uri)
        {
            Browser.Navigate(uri.ToString());
        }

        private void OAuthBrowser_Load(object sender, EventArgs e)
        {
            Uri uri = auth.GetAuthUri();
            OpenBrowser(uri);
        }

        private void Browser_Navigated(object sender, WebBrowserNavigatedEventArgs e)
        {
            string title = Browser.DocumentTitle;
            string code = "";

            if (title.Contains("Success code"))
            {
                // Takes everything after the prefix, so the title "Success code=abc" yields "abc".
                code = title.Substring("Success code=".Length);
                string accessToken = auth.GetAccessToken(code);

                //ensure valid user
                ConfigSettings.UserName = auth.GetEmailFromAccessToken(accessToken);
                ConfigSettings.JambScanUser = DataLayer.GetInstance().GetUser(ConfigSettings.UserName);
                ConfigSettings.SaveConfig();
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();



            }
        }
    }
}
