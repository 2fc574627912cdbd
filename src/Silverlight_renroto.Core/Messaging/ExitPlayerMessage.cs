/*
 * Carries a content id and the playback position, in whole seconds, at which the player was
 * exited.
 */
namespace Silverlight_renroto.Core.Messaging
{
    public class ExitPlayerMessage
    {
        public ExitPlayerMessage(string contentId, int endPlaybackPositionInSeconds)
        {
            this.ContentId = contentId;
            this.EndPlaybackPositionInSeconds = endPlaybackPositionInSeconds;
        }
        public string ContentId { get; set; }
        public int EndPlaybackPositionInSeconds { get; set; }
    }
}
