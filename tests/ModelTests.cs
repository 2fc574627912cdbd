/*
 * The tests cover OfflinePlaylistData built from a Playlist and a video id, and its equality. They
 * also cover VideoItem's change notification, a DataContractSerializer round trip of a VideoItem
 * with nested versions, and property notification raised without naming the property.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using GalaSoft.MvvmLight;
using Silverlight_renroto.Core.Model;
using Xunit;

namespace Silverlight_renroto.Core.Tests
{
    public class ModelTests
    {
        /// <summary>
        /// With params, a video made without versions gets an empty Versions array, not null.
        /// </summary>
        private static VideoItem Video(string id, params VideoVersion[] versions) => new VideoItem { Id = id, Versions = versions };

        [Fact]
        public void OfflinePlaylistDataTakesThePlaylistAndTheSubtitleOfTheFirstStreamedVersion()
        {
            var playlist = new Playlist
            {
                Id = 7,
                Name = "Classics",
                Videos = new[]
                {
                    Video("a"),
                    Video("b", new VideoVersion { DefaultSubtitleLang = "de" },
                        new VideoVersion { DefaultSubtitleLang = "fr", StreamingUri = new Uri("http://example.test/b.ism") },
                        new VideoVersion { DefaultSubtitleLang = "en", StreamingUri = new Uri("http://example.test/b2.ism") }),
                },
            };

            // The subtitle language comes from the first version of video "b" that has a
            // StreamingUri: "de" is skipped because its version has none, and "fr" wins over the
            // later "en".
            var data = new OfflinePlaylistData(playlist, "b");
            Assert.Equal((7, "Classics", "fr"), (data.Id, data.Name, data.DefaultSubtitleLang));
            // The playlist has no video "c", so the language stays null and nothing throws.
            Assert.Null(new OfflinePlaylistData(playlist, "c").DefaultSubtitleLang);

            // Equality compares Id alone: name and language differ here but the objects are equal,
            // while Id 8 against 7 is unequal even with the same name.
            Assert.True(data == new OfflinePlaylistData { Id = 7 });
            Assert.True(data.Equals(new OfflinePlaylistData { Id = 7 }));
            Assert.True(data != new OfflinePlaylistData { Id = 8, Name = "Classics" });
            Assert.False(data.Equals(null));
        }

        [Fact]
        public void VideoItemRaisesChangesOnce()
        {
            var video = new VideoItem();
            var changed = new List<string>();
            video.PropertyChanged += (sender, args) => changed.Add(args.PropertyName);

            // The second pass sets the same values again, so it must raise nothing: each name
            // appears once, in the order the properties were first set.
            for (var i = 0; i < 2; i++)
            {
                video.State = DownloadState.Transferring;
                video.ProgressValue = 40;
                video.IsReadyToPlay = true;
                video.ProductionYear = "1962";
            }

            Assert.Equal(new[] { "State", "ProgressValue", "IsReadyToPlay", "ProductionYear" }, changed);
        }

        [Fact]
        public void VideoItemSurvivesADataContractRoundTrip()
        {
            // One version carries one Subtitle, two AudioLanguage items and a StreamingUri; the
            // empty contract types still round-trip as separate elements.
            var video = Video("b", new VideoVersion { Subtitles = new[] { new Subtitle() }, AudioLanguages = new[] { new AudioLanguage(), new AudioLanguage() }, StreamingUri = new Uri("http://example.test/b.ism") });
            video.Genres = new[] { new Genre() };
            video.OfflinePlaylistDatas = new[] { new OfflinePlaylistData { Id = 7, Name = "Classics" } };
            video.State = DownloadState.Completed;

            var serializer = new DataContractSerializer(typeof(VideoItem));
            var stream = new MemoryStream();
            serializer.WriteObject(stream, video);
            // The stream is rewound so ReadObject starts at the written XML instead of at its end.
            stream.Position = 0;
            var copy = (VideoItem)serializer.ReadObject(stream);

            // The counts 1, 2 and 1 show that arrays of contract types with no members keep their
            // length, and Completed shows the enum state survives.
            Assert.Equal(("b", DownloadState.Completed, 1, 2, 1), (copy.Id, copy.State, copy.Versions[0].Subtitles.Length, copy.Versions[0].AudioLanguages.Length, copy.Genres.Length));
            Assert.Equal(video.Versions[0].StreamingUri, copy.Versions[0].StreamingUri);
            Assert.Equal("Classics", copy.OfflinePlaylistDatas[0].Name);
        }

        private class Player : ObservableObject
        {
            private double volume;

            public double Volume
            {
                get { return volume; }
                set
                {
                    // Changing is raised before the value is stored and changed after it, both
                    // without a property name argument.
                    this.RaisePropertyChanging();
                    volume = value;
                    this.RaisePropertyChanged();
                }
            }
        }

        [Fact]
        public void ObservableObjectExtensionsRaiseWithTheCallingPropertyName()
        {
            var player = new Player();
            var raised = new List<string>();
            player.PropertyChanging += (sender, args) => raised.Add("changing " + args.PropertyName);
            player.PropertyChanged += (sender, args) => raised.Add("changed " + args.PropertyName);

            player.Volume = 0.5;

            // Both events carry "Volume", the calling property's name, in changing-then-changed
            // order.
            Assert.Equal(new[] { "changing Volume", "changed Volume" }, raised);
        }
    }
}
