/*
 * Checks the file helpers: the working folder layout beside the program, listing files by pattern
 * or by age, deleting files, and writing and reading message files built from fixed-length blocks.
 * Block makes test blocks from a four-byte header and a payload byte. The message tests expect
 * only blocks with header 0xFE and the given length to be written or read back. Most tests work in
 * a TempFolder; the folder test uses the real program folder and removes only the folders it
 * created.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace DRAVEVIA.CIU.Common.Tests
{
    /// <summary>
    /// Jobs 5 and 6: working folders, file browsing and message files.
    /// </summary>
    public class FileUtilsTests
    {
        /// <summary>
        /// Fills length bytes with payload, then overwrites the first four with header, so length
        /// must be at least 4.
        /// </summary>
        private static byte[] Block(byte header, byte payload, int length)
        {
            var block = Enumerable.Repeat(payload, length).ToArray();
            for (int i = 0; i < 4; i++)
            {
                block[i] = header;
            }

            return block;
        }

        [Fact]
        public void InitDirectoriesCreatesTheWorkingFoldersBesideTheProgram()
        {
            var folders = new[] { FileUtils.CacheDirectory, FileUtils.CacheDirectory_CMSH, FileUtils.CacheDirectory_CMSL, FileUtils.TempDirectory };
            // Folders that already existed are remembered so that the finally block deletes only
            // what InitDirectories made during this test.
            var existing = folders.Where(Directory.Exists).ToList();
            try
            {
                FileUtils.InitDirectories();

                Assert.Equal(Path.Combine(AppContext.BaseDirectory, "cache", "accs_cmsh"), FileUtils.CacheDirectory_CMSH);
                Assert.Equal(Path.Combine(AppContext.BaseDirectory, "appsettings.config"), FileUtils.AppSettingsFile);
                Assert.All(folders, folder => Assert.True(Directory.Exists(folder)));
                // InitDirectories is expected to leave the log folder uncreated.
                Assert.False(Directory.Exists(FileUtils.LogDirectory));
            }
            finally
            {
                // Reverse removes the cache subfolders before the cache folder; deleting cache
                // first would take them with it, and the next Delete would throw
                // DirectoryNotFoundException.
                foreach (var folder in folders.Except(existing).Reverse())
                {
                    Directory.Delete(folder, true);
                }
            }
        }

        [Fact]
        public void BrowserFilesByPatternAndByAgeAndDeleteFile()
        {
            using (var temp = new TempFolder())
            {
                File.WriteAllText(temp.File("b.log"), "b");
                File.WriteAllText(temp.File("a.log"), "a");
                File.WriteAllText(temp.File("old.log"), "old");
                File.WriteAllText(temp.File("c.txt"), "c");
                // old.log is moved five hours back, so it falls outside the age limit of 2 used
                // below.
                File.SetLastWriteTime(temp.File("old.log"), DateTime.Now.AddHours(-5));

                // The pattern search ignores age, so old.log is counted among the three .log
                // files.
                Assert.Equal(3, FileUtils.BrowserFiles(temp.Path, "*.log").Length);
                // The age search is expected to return files of any extension, sorted by name; an
                // age of 0 gives nothing.
                Assert.Equal(new[] { "a.log", "b.log", "c.txt" }, FileUtils.BrowserFiles(temp.Path, 2).Select(f => f.Name));
                Assert.Empty(FileUtils.BrowserFiles(temp.Path, 0));

                FileUtils.DeleteFile(temp.File("a.log"));
                // Deleting a file that is already gone must not throw.
                FileUtils.DeleteFile(temp.File("a.log"));

                Assert.False(File.Exists(temp.File("a.log")));
            }
        }

        [Fact]
        public void BrowserFilesOnMissingFolderGivesNullByPatternAndEmptyByAge()
        {
            var missing = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

            // A missing folder gives null from the pattern overload but an empty array from the
            // age overload, so callers of the first must check for null.
            Assert.Null(FileUtils.BrowserFiles(missing, "*.log"));
            Assert.Empty(FileUtils.BrowserFiles(missing, 2));
        }

        [Fact]
        public void MessageWriteThenReadKeepsTheBlocks()
        {
            using (var temp = new TempFolder())
            {
                var file = temp.File("messages.dat");
                var blocks = new[] { Block(0xFE, 0x01, 8), Block(0xFE, 0x02, 8) };

                FileUtils.MessageWrite(file, blocks, 8);
                var read = FileUtils.MessageRead(file, 8);

                Assert.Equal(blocks, read);
            }
        }

        [Fact]
        public void MessageWriteDropsSegmentsWithWrongHeaderOrLength()
        {
            using (var temp = new TempFolder())
            {
                var file = temp.File("messages.dat");
                var good = Block(0xFE, 0x01, 8);

                // The 0xAA-header block and the 12-byte block are both dropped, so the file holds
                // only the good block's 8 bytes.
                FileUtils.MessageWrite(file, new[] { Block(0xAA, 0x02, 8), good, Block(0xFE, 0x03, 12) }, 8);

                Assert.Equal(good, File.ReadAllBytes(file));
            }
        }

        [Fact]
        public void MessageReadSkipsABadBlockAndTheShortTail()
        {
            using (var temp = new TempFolder())
            {
                var file = temp.File("messages.dat");
                var first = Block(0xFE, 0x01, 8);
                var last = Block(0xFE, 0x03, 8);
                // The file holds a good block, a bad-header block, another good block and a 4-byte
                // tail; reading in 8-byte steps keeps only the two good blocks.
                File.WriteAllBytes(file, first.Concat(Block(0xAA, 0x02, 8)).Concat(last).Concat(Block(0xFE, 0x04, 4)).ToArray());

                Assert.Equal(new[] { first, last }, FileUtils.MessageRead(file, 8));
            }
        }
    }
}
