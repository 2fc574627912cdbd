/*
 * Wraps System.IO file and directory calls so that failures never throw: errors are caught and
 * turned into a no-op, null, false or default(TRes). Most methods run under one per-instance lock,
 * which serializes them only among callers sharing the same StorageManager;
 * CleanUpAndDeleteDirectory, GetDirectoryNames and GetFileNames take no lock. For the void methods
 * a caller cannot tell failure from success, so it must check state afterwards, for example with
 * FileExists, when that matters.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using IoPath = System.IO.Path;

namespace Silverlight_renroto.Core.IO
{
    public class StorageManager
    {
        /// <summary>
        /// Held for the whole operation, including any caller callback in OpenFileAndDo and
        /// OpenFileAndGet; Monitor locks are reentrant, so a callback may call other methods of
        /// this instance on the same thread.
        /// </summary>
        private object lockObject = new object();

        /// <summary>
        /// File.Copy without overwrite fails if the destination exists; that failure is swallowed
        /// and the destination stays as it was.
        /// </summary>
        public void CopyFile(string sourceFileName, string destinationFileName) {
            lock (lockObject) {
                try {
                    System.IO.File.Copy(sourceFileName, destinationFileName);
                }
                catch {
                }
            }
        }

        public void CopyFile(string sourceFileName, string destinationFileName, bool overwrite) {
            lock (lockObject) {
                try {
                    System.IO.File.Copy(sourceFileName, destinationFileName, overwrite);
                }
                catch {
                }
            }
        }

        public void CreateDirectory(string dir) {
            lock (lockObject) {
                try {
                    Directory.CreateDirectory(dir);
                }
                catch {
                }
            }
        }

        /// <summary>
        /// FileMode.Create truncates an existing file. The lock covers only the open; the returned
        /// stream belongs to the caller, who must dispose it, and null means the open failed.
        /// </summary>
        public FileStream CreateFile(string path) {
            lock (lockObject) {
                try {
                    return new FileStream(path, FileMode.Create);
                }
                catch (Exception) {
                    return null;
                }
            }
        }

        /// <summary>
        /// Deletes recursively; a missing directory or an undeletable file ends the call silently,
        /// possibly leaving part of the tree.
        /// </summary>
        public void DeleteDirectory(string dir) {
            lock (lockObject) {
                try {
                    Directory.Delete(dir, true);
                }
                catch {
                }
            }
        }

        /// <summary>
        /// Deletes depth-first by hand: subdirectories first, then files, then the now-empty
        /// directory with a non-recursive Delete. ToArray snapshots each listing before anything is
        /// removed from it. It takes no lock, and the first failure stops the whole walk silently,
        /// so a partly deleted tree can remain.
        /// </summary>
        public void CleanUpAndDeleteDirectory(string dir) {
            try {
                var di = new DirectoryInfo(dir);
                var directories = di.EnumerateDirectories().ToArray();
                foreach (var directory in directories) {
                    CleanUpAndDeleteDirectory(directory.FullName);
                }

                var files = di.EnumerateFiles().ToArray();
                foreach (var file in files) {
                    System.IO.File.Delete(IoPath.Combine(dir, file.Name));
                }
                Directory.Delete(dir);
            }
            catch {
            }
        }

        public void DeleteFile(string file) {
            lock (lockObject) {
                try {
                    System.IO.File.Delete(file);
                }
                catch {
                }
            }
        }

        /// <summary>
        /// Null or empty paths return before the lock is taken.
        /// </summary>
        public void DeleteFileIfExists(string file) {
            if (string.IsNullOrEmpty(file)) {
                return;
            }

            lock (lockObject) {
                try {
                    if (System.IO.File.Exists(file)) {
                        System.IO.File.Delete(file);
                    }
                }
                catch {
                }
            }
        }

        /// <summary>
        /// false covers both a missing directory and an error while checking.
        /// </summary>
        public bool DirectoryExists(string path) {
            lock (lockObject) {
                try {
                    return Directory.Exists(path);
                }
                catch (Exception) {
                    return false;
                }
            }
        }

        public bool FileExists(string path) {
            lock (lockObject) {
                try {
                    return System.IO.File.Exists(path);
                }
                catch (Exception) {
                    return false;
                }
            }
        }

        /// <summary>
        /// Returns null when the directory is missing. The sequence is lazy, so it is read after
        /// this returns, outside any lock or try, and errors raised then reach the caller.
        /// </summary>
        public IEnumerable<string> GetDirectoryNames(string directoryName) {
            return !Directory.Exists(directoryName) ? null : Directory.EnumerateDirectories(directoryName);
        }

        /// <summary>
        /// null only for errors raised while the enumeration is created; errors during later
        /// reading reach the caller.
        /// </summary>
        public IEnumerable<string> GetFileNames(string directoryName) {
            try {
                return Directory.EnumerateFiles(directoryName);
            }
            catch {
                return null;
            }
        }

        public void MoveDirectory(string sourceDirectoryName, string destinationDirectoryName) {
            lock (lockObject) {
                try {
                    Directory.Move(sourceDirectoryName, destinationDirectoryName);
                }
                catch {
                }
            }
        }

        public void MoveFile(string sourceFileName, string destinationFileName) {
            lock (lockObject) {
                try {
                    System.IO.File.Move(sourceFileName, destinationFileName);
                }
                catch {
                }
            }
        }

        /// <summary>
        /// A null work returns without opening the file, so FileMode.Create or OpenOrCreate does
        /// not create it. The stream is disposed as soon as work returns, so work must not keep it;
        /// exceptions thrown by work are swallowed too.
        /// </summary>
        public void OpenFileAndDo(string path, FileMode mode, Action<FileStream> work) {
            if (work == null) {
                return;
            }

            lock (lockObject) {
                try {
                    using (var stream = System.IO.File.Open(path, mode)) {
                        work(stream);
                    }
                }
                catch {
                }
            }
        }

        public void OpenFileAndDo(string path, FileMode mode, FileAccess access, Action<FileStream> work) {
            if (work == null) {
                return;
            }

            lock (lockObject) {
                try {
                    using (var stream = System.IO.File.Open(path, mode, access)) {
                        work(stream);
                    }
                }
                catch {
                }
            }
        }

        public void OpenFileAndDo(string path, FileMode mode, FileAccess access, FileShare share, Action<FileStream> work) {
            if (work == null) {
                return;
            }

            lock (lockObject) {
                try {
                    using (var stream = System.IO.File.Open(path, mode, access, share)) {
                        work(stream);
                    }
                }
                catch {
                }
            }
        }

        /// <summary>
        /// Returns default(TRes) when work is null, the open fails or work throws, which a caller
        /// cannot tell apart from work itself returning default; for TRes int that is 0, for
        /// reference types null.
        /// </summary>
        public TRes OpenFileAndGet<TRes>(string path, FileMode mode, Func<FileStream, TRes> work) {
            if (work == null) {
                return default(TRes);
            }

            lock (lockObject) {
                try {
                    using (var stream = System.IO.File.Open(path, mode)) {
                        return work(stream);
                    }
                }
                catch {
                    return default(TRes);
                }
            }
        }

        public TRes OpenFileAndGet<TRes>(string path, FileMode mode, FileAccess access, Func<FileStream, TRes> work) {
            if (work == null) {
                return default(TRes);
            }

            lock (lockObject) {
                try {
                    using (var stream = System.IO.File.Open(path, mode, access)) {
                        return work(stream);
                    }
                }
                catch {
                    return default(TRes);
                }
            }
        }

        /// <summary>
        /// The share flag lets other handles open the file while work runs; the lock only excludes
        /// callers of this same instance.
        /// </summary>
        public TRes OpenFileAndGet<TRes>(string path, FileMode mode, FileAccess access, FileShare share, Func<FileStream, TRes> work) {
            if (work == null) {
                return default(TRes);
            }

            lock (lockObject) {
                try {
                    using (var stream = System.IO.File.Open(path, mode, access, share)) {
                        return work(stream);
                    }
                }
                catch {
                    return default(TRes);
                }
            }
        }
    }
}
