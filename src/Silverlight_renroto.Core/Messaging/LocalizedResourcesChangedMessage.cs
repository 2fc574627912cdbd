/*
 * Carries a key-to-text dictionary, stored as given. ConfigurationHelper merges each entry into
 * the shared TextResources, overwriting existing keys and keeping the others.
 */
using System.Collections.Generic;

namespace Silverlight_renroto.Core.Messaging
{
    public class LocalizedResourcesChangedMessage
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public LocalizedResourcesChangedMessage(Dictionary<string, string> localizedResources)
        {
            LocalizedResources = localizedResources;
        }

        /// <summary>
        /// Dictionary of localized resources
        /// </summary>
        public Dictionary<string, string> LocalizedResources { get; set; }
    }
}
