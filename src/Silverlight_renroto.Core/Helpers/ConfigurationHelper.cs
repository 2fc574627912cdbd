/*
 * A bindable view model that holds the app's theme colors and brushes, logo, account and password
 * URLs, and shared localized text. Outside the designer it listens for two messages and registers
 * itself with the IoC container. When the API configuration changes, the handler reads the new
 * configuration on the UI dispatcher. Its setter then passes values into the color and URL
 * properties. Each color setter rebuilds its brush, and ActiveColor also derives
 * SecondaryActiveColor. Logo bytes are decoded on the UI thread into a BitmapImage.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Threading;
using NExtensions;
using NExtensions.Extensions;
using NExtensions.InversionOfControl;
using NExtensions.ViewModel;
using Silverlight_renroto.Core.Messaging;
using Silverlight_renroto.Core.Model.Api;
using Silverlight_renroto.Core.Resources;
using Silverlight_renroto.Core.Services;

namespace Silverlight_renroto.Core.Helpers
{
    public class ConfigurationHelper : ViewModelBase
    {
        #region Fields

        private Color? activeColor;
        private SolidColorBrush activeColorBrush;
        private ConfigResponse apiConfiguration;
        private Uri forgotPwdUrl;
        private Color? inactiveColor;
        private SolidColorBrush inactiveColorBrush;
        private Color? informationColor;
        private SolidColorBrush informationColorBrush;
        private BitmapImage logo;
        private byte[] logoBytes;
        private Uri playerLogoUrl;
        private Color? secondaryActiveColor;
        private SolidColorBrush secondaryActiveColorBrush;
        private TextResources textResources;
        private Uri accountUrl;

        /// <summary>
        /// These hex defaults are parsed with ColorExtensions.GetColor. They are the fallbacks used
        /// when a brush property is assigned null.
        /// </summary>
        readonly string defaultActiveColor = "#25272d";
        readonly string defaultInactiveColor = "#999999";
        readonly string defaultInformationColor = "#333333";

        #endregion
        /// <summary>
        /// This is the shared singleton instance. OnLocalizedResourcesChangedMessage updates its
        /// entries in place rather than replacing it.
        /// </summary>
        public TextResources TextResources { get; } = TextResources.Instance;
        public ConfigurationHelper()
        {
            // In the designer, fixed placeholder brushes are set and the constructor returns
            // early. No messenger handlers or IoC registration take place there.
            if (DesignerProperties.IsInDesignTool)
            {
                InactiveColorBrush = new SolidColorBrush(Colors.Red);
                ActiveColorBrush = new SolidColorBrush(Colors.Green);
                InformationColorBrush = new SolidColorBrush(Colors.Blue);
                return;
            }

            MessengerInstance.Register<ApiConfigurationChangedMessage>(this, OnApiConfigurationChanged);
            MessengerInstance.Register<LocalizedResourcesChangedMessage>(this, OnLocalizedResourcesChangedMessage);

            // Setting the default active color goes through the ActiveColor setter, so
            // ActiveColorBrush and SecondaryActiveColor are filled at once. InactiveColorBrush and
            // InformationColorBrush stay null until a configuration arrives.
            ActiveColor = ColorExtensions.GetColor(defaultActiveColor);

            // Registers a factory that returns this same instance.
            if (!DesignerProperties.IsInDesignTool)
                IoC.Register(() => this);
        }
        
        public Color? ActiveColor
        {
            get { return activeColor; }
            set
            {
                var oldValue = activeColor;
                activeColor = value;
                RaisePropertyChanged(() => ActiveColor);
                // The notification is raised on every set, but brushes are rebuilt only for a new
                // non-null color that differs from the old one. A null color keeps the previous
                // brushes.
                if (activeColor != null && (activeColor != oldValue && activeColor != null))
                {
                    ActiveColorBrush = new SolidColorBrush(activeColor.Value);
                    // Color is a struct, so changing A on this copy leaves activeColor opaque. The
                    // secondary color keeps the RGB values and gets alpha 153, which is 60% of
                    // 255.
                    var color = activeColor.Value;
                    color.A = 153; //60%
                    SecondaryActiveColor = color;
                }
            }
        }

        public SolidColorBrush ActiveColorBrush
        {
            get
            {
                return activeColorBrush;
            }
            set
            {
                // A null brush is replaced by the default active color. If GetColor yields null,
                // GetValueOrDefault supplies default(Color).
                activeColorBrush = value ?? new SolidColorBrush(ColorExtensions.GetColor(defaultActiveColor).GetValueOrDefault());
                RaisePropertyChanged(() => ActiveColorBrush);
            }
        }

        public ConfigResponse ApiConfiguration
        {
            get { return apiConfiguration; }
            // The setter is private and is reached only from OnApiConfigurationChanged. A null
            // configuration is stored, but all derived properties keep their earlier values.
            private set
            {
                apiConfiguration = value;
                if (apiConfiguration != null)
                {
                    PlayerLogoUrl = apiConfiguration.PlayerLogo;
                    // When GetColor yields null for a configured color, that color property
                    // becomes null, but its brush is left as it was.
                    ActiveColor = ColorExtensions.GetColor(apiConfiguration.ActiveColor);
                    InformationColor = ColorExtensions.GetColor(apiConfiguration.InformationColor);
                    InactiveColor = ColorExtensions.GetColor(apiConfiguration.InactiveColor);
                    ForgotPwdUrl = apiConfiguration.ForgotPwdUrl;
                    AccountUrl = apiConfiguration.AccountUrl;
                }
            }
        }

        public Uri AccountUrl
        {
            get
            {
                return accountUrl;
            }
            set
            {
                accountUrl = value;
                this.RaisePropertyChanged(_ => _.AccountUrl);
            }
        }

        public Uri ForgotPwdUrl
        {
            get
            {
                return forgotPwdUrl;
            }
            set
            {
                forgotPwdUrl = value;
                this.RaisePropertyChanged(_ => _.ForgotPwdUrl);
            }
        }

        public Color? InactiveColor
        {
            get { return inactiveColor; }
            set
            {
                inactiveColor = value;
                RaisePropertyChanged(() => InactiveColor);

                // Unlike ActiveColor, this brush is rebuilt on every non-null set, even when the
                // color is unchanged.
                if (inactiveColor != null)
                    InactiveColorBrush = new SolidColorBrush(inactiveColor.Value);
            }
        }

        public SolidColorBrush InactiveColorBrush
        {
            get { return inactiveColorBrush; }
            set
            {
                inactiveColorBrush = value ?? new SolidColorBrush(ColorExtensions.GetColor(defaultInactiveColor).GetValueOrDefault());
                RaisePropertyChanged(() => InactiveColorBrush);
            }
        }

        public Color? InformationColor
        {
            get { return informationColor; }
            set
            {
                informationColor = value;
                RaisePropertyChanged(() => InformationColor);
                if (informationColor != null)
                    InformationColorBrush = new SolidColorBrush(informationColor.Value);
            }
        }

        public SolidColorBrush InformationColorBrush
        {
            get { return informationColorBrush; }
            set
            {
                informationColorBrush = value ?? new SolidColorBrush(ColorExtensions.GetColor(defaultInformationColor).GetValueOrDefault());
                RaisePropertyChanged(() => InformationColorBrush);
            }
        }

        public BitmapImage Logo
        {
            get { return logo; }
            set
            {
                logo = value;
                // The notification is posted to the UI dispatcher, so Logo can be set from any
                // thread. Listeners see the change asynchronously.
                DispatcherHelper.UIDispatcher.BeginInvoke(() => RaisePropertyChanged(() => Logo));
            }
        }

        public byte[] LogoBytes
        {
            get { return logoBytes; }
            set
            {
                logoBytes = value;
                // Assigning null clears the stored bytes but leaves the current Logo in place.
                if (value != null)
                {
                    // BitmapImage is a dependency object that must be created on the UI thread.
                    // The bytes are decoded there and then assigned to Logo.
                    DispatcherHelper.UIDispatcher.EnsureUIThreadExecution(() =>
                                                                              {
                                                                                  var image = new BitmapImage();
                                                                                  image.SetSource(new MemoryStream(value));
                                                                                  Logo = image;
                                                                              });
                }
            }
        }

        public Uri PlayerLogoUrl
        {
            get { return playerLogoUrl; }
            set
            {
                playerLogoUrl = value;
                RaisePropertyChanged(() => PlayerLogoUrl);
            }
        }


        public Color? SecondaryActiveColor
        {
            get { return secondaryActiveColor; }
            set
            {
                var oldValue = secondaryActiveColor;

                secondaryActiveColor = value;
                RaisePropertyChanged(() => SecondaryActiveColor);

                // This uses the same guard as ActiveColor: only a new, non-null, different color
                // replaces SecondaryActiveColorBrush.
                if (secondaryActiveColor != null && (secondaryActiveColor != oldValue && secondaryActiveColor != null))
                    SecondaryActiveColorBrush = new SolidColorBrush(secondaryActiveColor.Value);
            }
        }

        public SolidColorBrush SecondaryActiveColorBrush
        {
            get
            {
                return secondaryActiveColorBrush;
            }
            set
            {
                // Null falls back to the opaque default active color, not to the 60% variant.
                secondaryActiveColorBrush = value ?? new SolidColorBrush(ColorExtensions.GetColor(defaultActiveColor).GetValueOrDefault());
                RaisePropertyChanged(() => SecondaryActiveColorBrush);
            }
        }

        private void OnApiConfigurationChanged(ApiConfigurationChangedMessage msg)
        {
            // The message carries no data, so the current configuration is fetched from
            // IConfigurationManager. This runs later, on the UI dispatcher, so the whole setter
            // chain and its notifications happen on the UI thread.
            Deployment.Current.Dispatcher.BeginInvoke(
                () =>
                {
                    ApiConfiguration = IoC.Get<IConfigurationManager>().ApiConfiguration;
                });
        }

        private void OnLocalizedResourcesChangedMessage(LocalizedResourcesChangedMessage msg)
        {
            // Entries are merged: matching keys are overwritten, new keys are added, and keys
            // missing from the message are kept.
            foreach (var resource in msg.LocalizedResources)
            {
                TextResources.Resources[resource.Key] = resource.Value;
            }
            // One notification for the whole TextResources object makes bindings through it
            // re-read every key.
            RaisePropertyChanged(()=> TextResources);
        }
    }
}
