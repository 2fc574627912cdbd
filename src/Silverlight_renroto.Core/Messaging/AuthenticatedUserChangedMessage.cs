namespace Silverlight_renroto.Core.Messaging
{
    /// <summary>
    /// The flag carries the new login state, not the one it replaces.
    /// </summary>
    public class AuthenticatedUserChangedMessage
    {
        public bool IsUserAuthenticated { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="userAuthenticated">true if user is now authenticated</param>
        public AuthenticatedUserChangedMessage(bool userAuthenticated)
        {
            IsUserAuthenticated = userAuthenticated;
        }
    }
}
