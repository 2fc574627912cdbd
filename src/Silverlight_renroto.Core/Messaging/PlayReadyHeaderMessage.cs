/*
 * Bundles an item id, a file URI and a PlayReady header as both a string and raw bytes. Private
 * setters make it read-only after construction.
 */
using System;

namespace Silverlight_renroto.Core.Messaging
{
    public class PlayReadyHeaderMessage
    {
        public PlayReadyHeaderMessage(string id, Uri fileUri, string header, byte[] rawHeader)
        {
            FileUri = fileUri;
            Header = header;
            RawHeader = rawHeader;
            Id = id;
        }

        public Uri FileUri { get; private set; }
        public string Header { get; private set; }
        public string Id { get; private set; }
        public byte[] RawHeader { get; private set; }
    }
}
