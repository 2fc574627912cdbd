/*
 * Declares the store of recorded videos: a loaded list, checks for adding and removing records,
 * and image, movie and subtitle file paths for each video.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Silverlight_renroto.Core.Model;

namespace Silverlight_renroto.Core.Services
{
    public interface IRecordedVideosManager
    {
        List<VideoItem> RecordedVideos { get; }
        string ThumbnailSuffix { get; }

        /// <summary>
        /// A record can be added by identifier string or by a full VideoItem.
        /// </summary>
        void AddRecord(string identifier);
        void AddRecord(VideoItem video);
        string GetImageFilePath(VideoItem video);
        string GetMovieFilePath(VideoItem video);

        /// <param name="subtitle"></param>
        /// <param name="videoId">VideoId</param>
        string GetSubtitlePath(Subtitle subtitle, string videoId);
        bool IsRecorded(VideoItem video);
        Task LoadRecords();
        void RemoveRecord(VideoItem video);
        void SaveVideo(VideoItem video);
    }
}
