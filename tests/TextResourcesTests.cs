/*
 * The tests check that the shared TextResources.Instance holds the embedded labels for
 * TextResources.Lang and gives null for unknown keys. Of the two loaders for a labels JSON stream,
 * the strict one throws on a non-string value, while the other skips that entry and keeps the
 * rest.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Silverlight_renroto.Core.Resources;
using Xunit;

namespace Silverlight_renroto.Core.Tests
{
    public class TextResourcesTests
    {
        [Fact]
        public void InstanceHasTheEmbeddedLabelsOfItsLanguage()
        {
            var play = new Dictionary<string, string> { ["fr"] = "Lire", ["en"] = "Play", ["de"] = "Abspielen", ["nl"] = "Afspelen" };

            // The expected label is chosen by the current language, so the check holds for any of
            // the four.
            Assert.Equal(play[TextResources.Lang], TextResources.Instance["Play"]);
            Assert.Null(TextResources.Instance["NoSuchLabel"]);
            Assert.Null(TextResources.Instance[""]);
        }

        [Fact]
        public void StrictLoadThrowsOnANonStringLabelWhereTheLenientLoadSkipsIt()
        {
            // This is a factory so each loader reads its own fresh stream, since reading consumes
            // one.
            Func<Stream> labels = () => new MemoryStream(Encoding.UTF8.GetBytes("{\"labels\": {\"Play\": \"Lire\", \"Bad\": {\"x\": 1}, \"Stop\": \"Arrêter\"}}"));

            Assert.ThrowsAny<Exception>(() => TextResources.LoadInitialLocalizedResourcesFromStream(labels()));

            var loaded = TextResources.LoadInitialLocalizedResourcesFromStreamAsync(labels());
            Assert.Equal(new Dictionary<string, string> { ["Play"] = "Lire", ["Stop"] = "Arrêter" }, loaded);
        }
    }
}
