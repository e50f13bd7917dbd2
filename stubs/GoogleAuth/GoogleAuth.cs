// Stand-in for the Google sign-in (OAuth) helper that OAuthBrowser uses. The sign-in service is
// not rebuilt here: the sign-in page is a blank page, and no code can be exchanged for a token.
// The program signs in with the user name saved in settings.xml instead (see README.md).
using System;

namespace IxleTec
{
    public class GoogleAuth
    {
        /// <summary>
        /// The page the sign-in window shows: a blank page, since no sign-in service is reachable.
        /// </summary>
        public Uri GetAuthUri()
        {
            return new Uri("about:blank");
        }

        public string GetAccessToken(string code)
        {
            throw new NotSupportedException("Google sign-in is not available here.");
        }

        public string GetEmailFromAccessToken(string accessToken)
        {
            throw new NotSupportedException("Google sign-in is not available here.");
        }
    }
}
