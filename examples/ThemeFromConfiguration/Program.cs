/*
 * Reads the configuration JSON named by the first argument and exposes it through a minimal
 * IConfigurationManager registered in the IoC container. It then announces the change and prints
 * the colours and URLs a ConfigurationHelper reports. Registration comes first, and the message is
 * sent only after the helper is built.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using GalaSoft.MvvmLight.Messaging;
using Newtonsoft.Json;
using NExtensions.InversionOfControl;
using Silverlight_renroto.Core.Helpers;
using Silverlight_renroto.Core.Messaging;
using Silverlight_renroto.Core.Model.Api;
using Silverlight_renroto.Core.Services;

namespace Silverlight_renroto.Core.Examples
{
    /// <summary>
    /// Themes an application from an API configuration file: dotnet run -- config.json
    /// </summary>
    public class Program
    {
        /// <summary>
        /// Only ApiConfiguration works: the loading members throw NotSupportedException, so the
        /// configuration comes solely from the file read in Main.
        /// </summary>
        private class ConfigurationManager : IConfigurationManager
        {
            public ConfigResponse ApiConfiguration { get; set; }
            public Task<Stream> GetStoredPreroll() => throw new NotSupportedException();
            public void LoadLocalConf() => throw new NotSupportedException();
            public Task<LoadConfigurationResult> LoadRemoteConfiguration() => throw new NotSupportedException();
        }

        public static void Main(string[] args)
        {
            // A missing argument or file throws here before anything is registered, and a file
            // holding only null yields a null configuration.
            var configuration = JsonConvert.DeserializeObject<ConfigResponse>(File.ReadAllText(args[0]));
            IoC.Register<IConfigurationManager>(() => new ConfigurationManager { ApiConfiguration = configuration });

            var helper = new ConfigurationHelper();
            // Send hands the message to WeakReferenceMessenger on this thread, so every handler
            // has run before the properties below are read.
            Messenger.Default.Send(new ApiConfigurationChangedMessage());

            Console.WriteLine($"active colour:           {helper.ActiveColor}");
            Console.WriteLine($"secondary active colour: {helper.SecondaryActiveColor}");
            Console.WriteLine($"inactive colour:         {helper.InactiveColor}");
            Console.WriteLine($"information colour:      {helper.InformationColor}");
            Console.WriteLine($"logo:                    {helper.PlayerLogoUrl}");
            Console.WriteLine($"account:                 {helper.AccountUrl}");
            Console.WriteLine($"forgot password:         {helper.ForgotPwdUrl}");
        }
    }
}
