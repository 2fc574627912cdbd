/*
 * Data contract for a linked video: a title, a poster image URI and a website URL, read from
 * title, poster and url.
 */
using System;
using System.Runtime.Serialization;

namespace Silverlight_renroto.Core.Model
{
    [DataContract]
    public class VideoLink
    {
        [DataMember(Name = "poster")]
        public Uri ImageUri { get; set; }

        [DataMember(Name = "title")]
        public string Title { get; set; }

        [DataMember(Name = "url")]
        public Uri WebsiteUrl { get; set; }
    }
}
