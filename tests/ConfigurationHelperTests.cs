/*
 * The tests drive ConfigurationHelper through MVVM Light's Messenger.Default. A test registers a
 * fake IConfigurationManager in IoC that carries a ConfigResponse, then sends a message, and the
 * helper is expected to have picked up the new colours, brushes and URLs by the time Send returns.
 * IoC, Messenger.Default and TextResources.Instance are static and shared by every test, which is
 * why the assembly attribute turns off parallel test execution.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Media;
using GalaSoft.MvvmLight.Messaging;
using NExtensions.InversionOfControl;
using Silverlight_renroto.Core.Helpers;
using Silverlight_renroto.Core.Messaging;
using Silverlight_renroto.Core.Model.Api;
using Silverlight_renroto.Core.Resources;
using Silverlight_renroto.Core.Services;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Silverlight_renroto.Core.Tests
{
    public class ConfigurationHelperTests
    {
        // The caller's part: the application's configuration manager, registered in IoC.
        private class ConfigurationManager : IConfigurationManager
        {
            public ConfigResponse ApiConfiguration { get; set; }
            /// <summary>
            /// Only ApiConfiguration carries data; these members throw, so a helper that called
            /// them uncaught on a configuration change would fail these tests.
            /// </summary>
            public Task<Stream> GetStoredPreroll() => throw new NotSupportedException();
            public void LoadLocalConf() => throw new NotSupportedException();
            public Task<LoadConfigurationResult> LoadRemoteConfiguration() => throw new NotSupportedException();
        }

        /// <summary>
        /// Registration comes first because the helper reacts to the message by taking the
        /// configuration manager from IoC, and a new registration replaces the previous test's one.
        /// </summary>
        private static void SendConfiguration(ConfigResponse configuration)
        {
            IoC.Register<IConfigurationManager>(() => new ConfigurationManager { ApiConfiguration = configuration });
            Messenger.Default.Send(new ApiConfigurationChangedMessage());
        }

        /// <summary>
        /// Alpha comes first to match Color(A, R, G, B) and defaults to opaque: Rgb(0x10, 0x20,
        /// 0x30, 153) is Color(153, 0x10, 0x20, 0x30).
        /// </summary>
        private static Color Rgb(byte r, byte g, byte b, byte a = 255) => new Color(a, r, g, b);

        [Fact]
        public void ShowsDefaultThenApiConfiguration()
        {
            var helper = new ConfigurationHelper();
            // Before any configuration the helper holds the default #25272d; the secondary colour
            // is the same RGB with alpha 153, which is 60% of 255.
            Assert.Equal(Rgb(0x25, 0x27, 0x2d), helper.ActiveColor);
            Assert.Equal(Rgb(0x25, 0x27, 0x2d, 153), helper.SecondaryActiveColor);
            // The helper is registered in IoC as this very instance, so other code reaches the
            // same object the messages update.
            Assert.Same(helper, IoC.Get<ConfigurationHelper>());

            SendConfiguration(new ConfigResponse
            {
                ActiveColor = "#102030",
                InactiveColor = "#80405060",
                InformationColor = "#a0b0c0",
                PlayerLogo = new Uri("http://example.test/logo.png"),
                ForgotPwdUrl = new Uri("http://example.test/forgot"),
                AccountUrl = new Uri("http://example.test/account"),
            });

            // A six-digit colour comes out opaque (#102030 gives alpha 255), and each brush
            // carries the same Color as its property.
            Assert.Equal(Rgb(0x10, 0x20, 0x30), helper.ActiveColor);
            Assert.Equal(Rgb(0x10, 0x20, 0x30), helper.ActiveColorBrush.Color);
            // The secondary colour is derived from the active one by keeping its RGB and setting
            // alpha to 153.
            Assert.Equal(Rgb(0x10, 0x20, 0x30, 153), helper.SecondaryActiveColor);
            Assert.Equal(Rgb(0x10, 0x20, 0x30, 153), helper.SecondaryActiveColorBrush.Color);
            // An eight-digit colour takes its first byte as alpha: #80405060 gives A 0x80, R 0x40,
            // G 0x50, B 0x60.
            Assert.Equal(Rgb(0x40, 0x50, 0x60, 0x80), helper.InactiveColor);
            Assert.Equal(Rgb(0x40, 0x50, 0x60, 0x80), helper.InactiveColorBrush.Color);
            Assert.Equal(Rgb(0xa0, 0xb0, 0xc0), helper.InformationColor);
            Assert.Equal(Rgb(0xa0, 0xb0, 0xc0), helper.InformationColorBrush.Color);
            // URIs are kept as given, so OriginalString matches the configured text exactly.
            Assert.Equal("http://example.test/logo.png", helper.PlayerLogoUrl.OriginalString);
            Assert.Equal("http://example.test/forgot", helper.ForgotPwdUrl.OriginalString);
            Assert.Equal("http://example.test/account", helper.AccountUrl.OriginalString);
        }

        [Fact]
        public void ColourThatIsNotAColourLeavesTheBrushAsItWas()
        {
            var helper = new ConfigurationHelper();
            SendConfiguration(new ConfigResponse { ActiveColor = "#112233", InactiveColor = "#445566", InformationColor = "#778899" });
            // This captures the brush objects built from a valid configuration, to compare them
            // after an invalid one.
            var brushes = (helper.ActiveColorBrush, helper.InactiveColorBrush, helper.InformationColorBrush);

            // None of these parses: "red" has no leading '#', "#44556" has five hex digits instead
            // of six or eight, and null is no text at all.
            SendConfiguration(new ConfigResponse { ActiveColor = "red", InactiveColor = "#44556", InformationColor = null });

            Assert.Null(helper.ActiveColor);
            Assert.Null(helper.InactiveColor);
            Assert.Null(helper.InformationColor);
            // Unparseable colours set the colour properties to null but leave the earlier brush
            // objects in place instead of replacing or clearing them.
            Assert.Equal(brushes, (helper.ActiveColorBrush, helper.InactiveColorBrush, helper.InformationColorBrush));
        }

        [Fact]
        public void MergesLocalizedResourcesAndTakesTheLogo()
        {
            var helper = new ConfigurationHelper();
            var changed = new List<string>();
            helper.PropertyChanged += (sender, args) => changed.Add(args.PropertyName);

            // The message's labels are added to the shared TextResources.Instance, and the helper
            // raises "TextResources" so bound text refreshes.
            Messenger.Default.Send(new LocalizedResourcesChangedMessage(new Dictionary<string, string> { ["FromApi"] = "from the API" }));
            Assert.Equal("from the API", TextResources.Instance["FromApi"]);
            Assert.Contains("TextResources", changed);

            // Three bytes are no real image; the check holds because BitmapImage here takes a
            // source without decoding it.
            helper.LogoBytes = new byte[] { 1, 2, 3 };
            Assert.NotNull(helper.Logo);
            Assert.Contains("Logo", changed);
        }
    }
}
