/*
 * Player actions to report; Play, being first, is the zero default.
 */
namespace Silverlight_renroto.Core.Model
{
    public enum PlayerPingType
    {
        Play,
        Pause,
        Resume,
        Stop,
        Seek 
    }
}
