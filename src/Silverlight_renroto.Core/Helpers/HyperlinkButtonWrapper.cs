/*
 * Opens a URL in a new browser window by setting the HyperlinkButton target to _blank and
 * triggering its click in code; string input must be absolute.
 */
using System;
using System.Windows.Controls;

namespace Silverlight_renroto.Core.Helpers
{
    public class HyperlinkButtonWrapper : HyperlinkButton
    {
        public void OpenURL(string navigateUri)
        {
            OpenURL(new Uri(navigateUri, UriKind.Absolute));
        }

        public void OpenURL(Uri navigateUri)
        {
            NavigateUri = navigateUri;
            TargetName = "_blank";
            OnClick();
        }
    }
}
