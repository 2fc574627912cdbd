/*
 * Data contract for a user record. Email, given and family names, id, user name and parental code
 * are all kept as strings. The serialized names are camelCase, so userName maps to Username.
 */
using System.Runtime.Serialization;

namespace Silverlight_renroto.Core.Model.Api
{
    [DataContract]
    public class UserResponse
    {
        [DataMember(Name = "email")]
        public string Email { get; set; }

        [DataMember(Name = "familyName")]
        public string FamilyName { get; set; }

        [DataMember(Name = "givenName")]
        public string GivenName { get; set; }

        [DataMember(Name = "id")]
        public string Id { get; set; }

        [DataMember(Name = "userName")]
        public string Username { get; set; }

        [DataMember(Name = "parentalCode")]
        public string ParentalCode { get; set; }
    }
}
