namespace Silverlight_renroto.Core.Model
{
    public enum VideoQuality
    {
        /// <summary>
        /// Standard definition.
        /// </summary>
        SD,
        /// <summary>
        /// High definition.
        /// </summary>
        HD
    }
}
