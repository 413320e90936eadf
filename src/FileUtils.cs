/*
 * Builds fixed paths under the application base directory, creates the cache and temp folders,
 * lists files in a folder, and writes or reads fixed-length binary message records. Each path
 * property is recomputed from the AppDomain base directory on every read. MessageWrite and
 * MessageRead take the same record length, so one reads back what the other wrote, and both accept
 * a record only if its first four bytes match MESSAGE_HEADER.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace DRAVEVIA.CIU.Common
{
    public class FileUtils
    {
        #region Well Known File Paths

        public static string AppDirectory => AppDomain.CurrentDomain.BaseDirectory;

        public static string AppSettingsFile => Path.Combine(AppDirectory, "appsettings.config");
        public static string AppDataFile => Path.Combine(AppDirectory, "appdata.config");

        public static string LogDirectory => Path.Combine(AppDirectory, "log");

        public static string TempDirectory => Path.Combine(AppDirectory, "temp");

        public static string CacheDirectory => Path.Combine(AppDirectory, "cache");

        public static string CacheDirectory_CMSH => Path.Combine(CacheDirectory, "accs_cmsh");

        public static string CacheDirectory_CMSL => Path.Combine(CacheDirectory, "accs_cmsl");

        #endregion

        /// <summary>
        /// Creates only the folders that are missing and leaves existing ones as they are, so
        /// calling it again has no further effect.
        /// </summary>
        public static void InitDirectories()
        {
            var cacheDir = new DirectoryInfo(CacheDirectory);
            if (!cacheDir.Exists)
            {
                cacheDir.Create();
            }

            cacheDir = new DirectoryInfo(CacheDirectory_CMSH);
            if (!cacheDir.Exists)
            {
                cacheDir.Create();
            }

            cacheDir = new DirectoryInfo(CacheDirectory_CMSL);
            if (!cacheDir.Exists)
            {
                cacheDir.Create();
            }

            cacheDir = new DirectoryInfo(TempDirectory);
            if (!cacheDir.Exists)
            {
                cacheDir.Create();
            }
        }

        /// <summary>
        /// A missing file returns quietly; there is no try block, so any exception from
        /// FileInfo.Delete reaches the caller.
        /// </summary>
        public static void DeleteFile(string fileName)
        {
            var file = new FileInfo(fileName);
            if (!file.Exists)
            {
                return;
            }

            file.Delete();
        }

        public static FileInfo[] BrowserFiles(string path, string pattern)
        {
            var di = new DirectoryInfo(path);
            if (!di.Exists)
            {
                // A missing folder gives null here, unlike the hours overload, which returns an
                // empty list, so callers must check for null.
                return null;
            }

            return di.GetFiles(pattern);
        }

        public static List<FileInfo> BrowserFiles(string path, int hours)
        {
            var list = new List<FileInfo>();

            var di = new DirectoryInfo(path);
            if (!di.Exists)
            {
                return list;
            }

            foreach (var file in di.GetFiles())
            {
                // Keeps files written less than hours ago; with hours 24, a file written 23.5
                // hours ago is kept and one written exactly 24 hours ago is not.
                if ((DateTime.Now - file.LastWriteTime).TotalHours < hours)
                {
                    list.Add(file);
                }
            }

            // Orders by name through SortByFileName, so results do not depend on the order in
            // which the file system lists files.
            list.Sort(SortByFileName);

            return list;
        }

        #region Message File

        /// <summary>
        /// All four bytes are 0xFE, so BitConverter reads the same value on little- and big-endian
        /// machines.
        /// </summary>
        private const uint MESSAGE_HEADER = 0xFEFEFEFE;

        public static void MessageWrite(string path, byte[][] buffer, ushort length)
        {
            // A null buffer returns before the file is opened, so an existing file is neither
            // created nor truncated.
            if (buffer == null)
            {
                return;
            }

            // FileMode.Create truncates an existing file, so earlier records are lost even when
            // none of the new segments pass the checks.
            using (var writer = new BinaryWriter(File.Open(path, FileMode.Create)))
            {
                foreach (var segment in buffer)
                {
                    // The header is read before the length test, so a segment shorter than four
                    // bytes throws instead of being skipped.
                    if (BitConverter.ToUInt32(segment, 0) != MESSAGE_HEADER || segment.Length != length)
                    {
                        continue;
                    }

                    writer.Write(segment);
                }
            }
        }

        /// <summary>
        /// Length must be at least four, because each record's header is read as a uint;
        /// FileMode.Open throws if the file is missing.
        /// </summary>
        public static List<byte[]> MessageRead(string path, ushort length)
        {
            var list = new List<byte[]>();

            using (var reader = new BinaryReader(File.Open(path, FileMode.Open)))
            {
                var fileLength = reader.BaseStream.Length;
                // Stops when a whole record no longer fits; a 100-byte file with length 32 gives
                // reads at 0, 32 and 64, and the last 4 bytes are ignored.
                while (reader.BaseStream.Position + length <= fileLength)
                {
                    var segment = reader.ReadBytes(length);
                    // A rejected record has already been read, so the stream stays aligned to
                    // length-byte steps.
                    if (BitConverter.ToUInt32(segment, 0) != MESSAGE_HEADER)
                    {
                        continue;
                    }

                    list.Add(segment);
                }
            }

            return list;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Comparison for List.Sort that puts nulls first, then compares Name with
        /// string.CompareTo, which is culture-sensitive.
        /// </summary>
        private static int SortByFileName(FileInfo file1, FileInfo file2)
        {
            if (file1 == null)
            {
                return file2 == null ? 0 : -1;
            }

            if (file2 == null)
            {
                return 1;
            }

            return file1.Name.CompareTo(file2.Name);
        }

        #endregion
    }
}
