/*
 * Checks the JSON app data store. Setting write times and log upload times are recorded, saved to
 * a file and loaded back, then read singly through Get methods that return a found flag and the
 * time through an out parameter. Each file-based test makes its own TempFolder, so disposing it
 * removes the file. Load failures are expected as a plain Exception: a missing file gives an
 * unwrapped message, while bad JSON carries the parse error as InnerException.
 */
using System;
using System.IO;
using Newtonsoft.Json;
using Xunit;

namespace DRAVEVIA.CIU.Common.Tests
{
    /// <summary>
    /// Job 3: the JSON app data file and its upload times.
    /// </summary>
    public class AppDataTests
    {
        [Fact]
        public void SaveThenLoadKeepsUploadTimes()
        {
            using (var temp = new TempFolder())
            {
                var file = temp.File("appdata.config");
                var data = new AppData();
                data.SetSettingWriteTime("appsettings.config", "20261201_080000");
                data.SetSettingWriteTime("nms.config", "20261202_080000");
                data.SetLogUploadTime("DC", "20261203_080000");
                data.SetLogUploadTime("ESB", "20261204_080000");
                // Setting DC a second time must replace its time rather than add an entry, so
                // after the load DC reads the later time and UploadLogs still holds two keys.
                data.SetLogUploadTime("DC", "20261205_080000");
                data.Save(file);

                var loaded = AppData.Load(file);

                Assert.True(loaded.GetSettingWriteTime("nms.config", out var settingTime));
                Assert.Equal("20261202_080000", settingTime);
                Assert.True(loaded.GetLogUploadTime("DC", out var logTime));
                Assert.Equal("20261205_080000", logTime);
                // Two setting names and two loggers were set, so each map holds exactly two
                // entries; a third log entry would mean the repeated DC set added instead of
                // replaced.
                Assert.Equal(2, loaded.UploadSettings.Count);
                Assert.Equal(2, loaded.UploadLogs.Count);
                // An unknown key after a load gives false and a null time, while a new AppData
                // gives an empty string; the tests pin both values.
                Assert.False(loaded.GetLogUploadTime("GPIO", out logTime));
                Assert.Null(logTime);
            }
        }

        [Fact]
        public void GetBeforeAnySetGivesFalseAndEmpty()
        {
            var data = new AppData();

            Assert.False(data.GetSettingWriteTime("appsettings.config", out var settingTime));
            Assert.Equal(string.Empty, settingTime);
            Assert.False(data.GetLogUploadTime("DC", out var logTime));
            Assert.Equal(string.Empty, logTime);
        }

        [Fact]
        public void LoadOfMissingFileNamesItUnwrapped()
        {
            // A fresh GUID name in the temp folder means the file cannot exist, and nothing is
            // created that needs cleaning up.
            var file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".config");

            var ex = Assert.Throws<Exception>(() => AppData.Load(file));

            Assert.Equal($"File {file} not exist.", ex.Message);
            // A null InnerException shows the missing-file case is raised directly rather than
            // wrapped like the parse error below.
            Assert.Null(ex.InnerException);
        }

        [Fact]
        public void LoadOfMalformedJsonWrapsTheParseError()
        {
            using (var temp = new TempFolder())
            {
                var file = temp.File("appdata.config");
                // The JSON stops inside the DC value, so the deserializer fails partway through.
                File.WriteAllText(file, "{ \"UploadLogs\": { \"DC\": ");

                var ex = Assert.Throws<Exception>(() => AppData.Load(file));

                Assert.Equal($"Loading data from file '{file}' fail.", ex.Message);
                // IsAssignableFrom accepts any JsonException subtype as the inner error, such as a
                // reader exception.
                Assert.IsAssignableFrom<JsonException>(ex.InnerException);
            }
        }
    }
}
