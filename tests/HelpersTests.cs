/*
 * The tests check that PlayreadyHelper.ExtractKID reads the base64 KID out of a PlayReady
 * WRMHEADER and gives null when the header has none. They also check that
 * HyperlinkButtonWrapper.OpenURL points the button at an absolute URL, in a new window, and raises
 * Click once.
 */
using System;
using Silverlight_renroto.Core.Helpers;
using Xunit;

namespace Silverlight_renroto.Core.Tests
{
    public class HelpersTests
    {
        /// <summary>
        /// {0} takes the KID element, or nothing for the case without a key.
        /// </summary>
        private const string Header = "<WRMHEADER xmlns=\"http://schemas.microsoft.com/DRM/2007/03/PlayReadyHeader\" version=\"4.0.0.0\"><DATA>{0}<LA_URL>http://example.test/license</LA_URL></DATA></WRMHEADER>";

        [Fact]
        public void ExtractsTheKeyIdOfAPlayReadyHeader()
        {
            var kid = Guid.NewGuid();

            // The KID is written as the base64 of Guid.ToByteArray, whose first three fields are
            // little-endian, so ExtractKID must read the bytes back in that order to give an equal
            // Guid.
            Assert.Equal(kid, PlayreadyHelper.ExtractKID(string.Format(Header, $"<KID>{Convert.ToBase64String(kid.ToByteArray())}</KID>")));
            Assert.Null(PlayreadyHelper.ExtractKID(string.Format(Header, "")));
        }

        [Fact]
        public void OpensAnAbsoluteUrlInANewWindow()
        {
            var button = new HyperlinkButtonWrapper();
            var clicks = 0;
            button.Click += (sender, args) => clicks++;

            button.OpenURL("http://example.test/account");

            Assert.Equal(new Uri("http://example.test/account"), button.NavigateUri);
            Assert.Equal("_blank", button.TargetName);
            Assert.Equal(1, clicks);
            // A relative string fails with UriFormatException, as building an absolute Uri from it
            // does.
            Assert.Throws<UriFormatException>(() => button.OpenURL("account"));
        }
    }
}
