using System;
using System.IO;
using System.Xml;

namespace Silverlight_renroto.Core.Helpers
{
    public class PlayreadyHelper
    {
        private const string playreadyNamespace = "http://schemas.microsoft.com/DRM/2007/03/PlayReadyHeader";

        /// <summary>
        /// Returns the KID (Key ID) from the PlayReady header, if one is found. Available as part of the PlayReady 4.0 security model only.
        /// </summary>
        /// <returns>KID value if one is found in the header, otherwise null</returns>
        public static Guid? ExtractKID(string header)
        {
            // A null header throws here. Malformed XML throws only when the reads below reach it.
            var reader = XmlReader.Create(new StringReader(header));
            // ReadToDescendant searches only inside the current element, so KID must sit in DATA,
            // which must sit in WRMHEADER, all in the PlayReady namespace.
            if (reader.ReadToFollowing("WRMHEADER", playreadyNamespace) &&
                reader.ReadToDescendant("DATA", playreadyNamespace) &&
                reader.ReadToDescendant("KID", playreadyNamespace))
            {
                // Throws FormatException if the content is not Base64, and ArgumentException if it
                // does not decode to exactly 16 bytes.
                return new Guid(Convert.FromBase64String(reader.ReadElementContentAsString()));
            }
            return null;
        }
    }
}
