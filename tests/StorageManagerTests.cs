/*
 * The tests exercise StorageManager under a fresh temp folder named by a new GUID per test
 * instance, which Dispose deletes recursively. One test walks through create, write, copy, move,
 * list, read and delete. The other checks that failures are swallowed: a copy without overwrite
 * leaves the target as it was, and reading or listing a missing path gives null.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using Silverlight_renroto.Core.IO;
using Xunit;

namespace Silverlight_renroto.Core.Tests
{
    public class StorageManagerTests : IDisposable
    {
        private readonly string root = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        private readonly StorageManager storage = new StorageManager();

        public void Dispose()
        {
            Directory.Delete(root, true);
        }

        /// <summary>
        /// OpenFileAndGet returns whatever the function returns; for a missing file the whole call
        /// gives null.
        /// </summary>
        private string Read(string path) => storage.OpenFileAndGet(path, FileMode.Open, s => new StreamReader(s).ReadToEnd());

        /// <summary>
        /// FileMode.Create truncates an existing file, so each Write replaces the whole content.
        /// </summary>
        private void Write(string path, string text) => storage.OpenFileAndDo(path, FileMode.Create, s => s.Write(Encoding.UTF8.GetBytes(text)));

        [Fact]
        public void CreatesWritesCopiesMovesListsReadsAndDeletes()
        {
            var videos = Path.Combine(root, "videos");
            storage.CreateDirectory(videos);
            var movie = Path.Combine(videos, "movie.ismv");
            // CreateFile hands back an open stream; it is disposed at once so the file is not held
            // open when Write reopens it.
            storage.CreateFile(movie).Dispose();
            Write(movie, "movie");

            storage.CopyFile(movie, Path.Combine(videos, "copy.ismv"));
            storage.MoveFile(Path.Combine(videos, "copy.ismv"), Path.Combine(videos, "moved.ismv"));

            Assert.True(storage.DirectoryExists(videos));
            // Only file names are compared, and sorted, so the check does not rely on the order of
            // the listing.
            Assert.Equal(new[] { "moved.ismv", "movie.ismv" }, storage.GetFileNames(videos).Select(Path.GetFileName).OrderBy(n => n));
            // Directory listings give full paths, so the single entry equals the videos path
            // itself.
            Assert.Equal(new[] { videos }, storage.GetDirectoryNames(root));
            Assert.Equal("movie", Read(Path.Combine(videos, "moved.ismv")));

            storage.DeleteFile(movie);
            Assert.False(storage.FileExists(movie));
            // The directory still holds moved.ismv; this call removes its contents along with it.
            storage.CleanUpAndDeleteDirectory(videos);
            Assert.False(storage.DirectoryExists(videos));
        }

        [Fact]
        public void SwallowsFailures()
        {
            storage.CreateDirectory(root);
            var source = Path.Combine(root, "source");
            var target = Path.Combine(root, "target");
            Write(source, "new");
            Write(target, "old");

            // Copying onto an existing file without the overwrite flag fails silently and leaves
            // "old"; with true, the target is replaced.
            storage.CopyFile(source, target);
            Assert.Equal("old", Read(target));
            storage.CopyFile(source, target, true);
            Assert.Equal("new", Read(target));

            Assert.Null(Read(Path.Combine(root, "missing")));
            Assert.Null(storage.GetDirectoryNames(Path.Combine(root, "missing")));
            Assert.Null(storage.GetFileNames(Path.Combine(root, "missing")));
        }
    }
}
