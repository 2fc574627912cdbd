/*
 * A LicenseAcquirer subtype whose constructor takes a content id and a streaming flag; it adds no
 * members of its own.
 */
namespace Silverlight_renroto.Core.Services
{
    public class RenrotoLicenseAcquirer : LicenseAcquirer
    {
        public RenrotoLicenseAcquirer(string contentId, bool isStreaming)
        {
        }
    }
}
