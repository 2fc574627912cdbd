/*
 * Holds the app's localized UI labels in one bindable instance, loaded once from a JSON resource
 * embedded in this assembly. The language is the current culture's two-letter code when it is fr,
 * en, de or nl, otherwise fr, and it selects the file resources.<lang>.json, whose top-level
 * "labels" object supplies the key-to-text pairs. Lookups go through the string indexer, which
 * returns null for unknown keys.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Globalization;
using System.ComponentModel;


namespace Silverlight_renroto.Core.Resources
{
    [Bindable(true)]
    public class TextResources
    {
        private readonly string localizedResourcesLocalFileName = "resources";
        /// <summary>
        /// Must stay declared before Instance: static initializers run in text order, and the
        /// constructor reads this array through Lang; if it were still null, Contains would throw,
        /// the constructor would swallow that and Resources would stay null.
        /// </summary>
        private static readonly string[] allowedLangValues = { "fr", "en", "de", "nl" };
        static string lang;

        public static TextResources Instance { get; } = new TextResources();

        /// <summary>
        /// Any failure while loading, such as a missing resource, bad JSON or no labels token, is
        /// swallowed and leaves Resources null, which makes every lookup return null. A loaded but
        /// empty dictionary is replaced by a new empty one.
        /// </summary>
        TextResources() {
            try {
                var initialDico = LoadInitialLocalizedResources();

                if (initialDico?.Count > 0) {
                    Resources = initialDico;
                }
                else {
                    Resources = new Dictionary<string, string>();
                }
            }
            catch (Exception) {
            }
        }

        /// <summary>
        /// Computed once and cached; for a culture of es-ES the code es is not in the allowed list,
        /// so Lang is fr.
        /// </summary>
        public static string Lang => lang ?? (lang = GetCurrentLang());

        public Dictionary<string, string> Resources {
            get;
            set;
        }

        public string this[string key] {
            get {
                // In a designer the key itself is returned so layouts show visible text.
                if (System.ComponentModel.DesignerProperties.IsInDesignTool) {
                    return key;
                }

                if (Resources == null || string.IsNullOrEmpty(key) || !Resources.TryGetValue(key, out string res)) {
                    return null;
                }
                return res;
            }
        }


        Dictionary<string, string> LoadInitialLocalizedResources() {
            return LoadInitialLocalizedResourcesFromStream(Application.GetResourceStream(new Uri($"/Silverlight_renroto.Core;component/Resources/{localizedResourcesLocalFileName}.{Lang}.json", UriKind.Relative)).Stream);
        }

        /// <summary>
        /// Runs synchronously despite its name; unlike the method below, its serializer marks
        /// conversion errors handled, so a bad entry is skipped instead of aborting the whole load.
        /// </summary>
        public static Dictionary<string, string> LoadInitialLocalizedResourcesFromStreamAsync(Stream stream) {
            using (var sr = new StreamReader(stream)) {
                var jsonSerializer = JsonSerializer.Create(new JsonSerializerSettings {
                    Error = (sender, args) => {
                        args.ErrorContext.Handled = true;
                    }
                });

                return JObject.Parse(sr.ReadToEnd()).SelectToken("labels").ToObject<Dictionary<string, string>>(jsonSerializer);
            }
        }

        public static Dictionary<string, string> LoadInitialLocalizedResourcesFromStream(Stream stream) {
            using (var sr = new StreamReader(stream)) {
                return JObject.Parse(sr.ReadToEnd()).SelectToken("labels").ToObject<Dictionary<string, string>>();
            }
        }

        static string GetCurrentLang() {
            var language = CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
            if (!allowedLangValues.Contains(language)) {
                // set default language
                language = "fr";
            }

            return language;
        }
    }
}
