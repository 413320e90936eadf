/*
 * Exercises the XML settings tree. Save writes it and Load reads it back with nested sections,
 * lists and enum values intact, and both wrap file errors in a plain Exception that names the
 * path. FullTree builds one tree that fills each section the tests read. The look-up tests use it
 * to check publisher trans ids, forced index ranges and linkup error texts. GlobalSettings is
 * checked against the appsettings.config beside the test program, and small helpers for MQTT
 * topics and open intervals get their own edge cases.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using Xunit;

namespace DRAVEVIA.CIU.Common.Tests
{
    /// <summary>
    /// Jobs 1, 2 and 4: the XML settings tree, its look-ups and the global settings at start.
    /// </summary>
    public class SettingsTests
    {
        /// <summary>
        /// Builds a fresh tree on each call, so a test that adds to a list such as LinkupErrors
        /// leaves other tests unaffected.
        /// </summary>
        private static AppSettings FullTree()
        {
            // Lists of nested items and enum values are included so the round trip covers list and
            // enum serialization, not only plain fields.
            return new AppSettings
            {
                EqptType = 2,
                EqptId = "2.7",
                EqptNumber = 2007,
                CacheFiles = new CacheFileConfig { CnrsFolder = "cnrs", LogFileCacheDays = 30 },
                RemoteShare = new RemoteShareConfig { Host = "share", UploadLoggers = new List<string> { "Cms", "GPIO" } },
                Cms = new CmsSettings { AccsClient_Cmsh = new AccsClientConfig { Port = 5001, HexDumpInput = HexDumpType.Payload } },
                Qcms = new QcmsSettings
                {
                    LinkupErrors = new List<LinkupError>
                    {
                        new LinkupError { ErrorCode = 1, ErrorInfo = "1-Spreader locked" },
                        new LinkupError { ErrorCode = 2, ErrorInfo = "2-Gantry moving" },
                    },
                },
                Console = new ConsoleSettings
                {
                    ConsoleServer_RocControl = new ConsoleServerConfig { Port = 6001, MaxMessageLength = 4096 },
                    AudioClient = new AudioClientConfig { Birdge_Roc = new AudioBridge { Host = "roc" } },
                },
                Nms = new NmsSettings
                {
                    NmsCameras = new List<NmsCameraConfig>
                    {
                        new NmsCameraConfig { Id = "cam1", Index = 1, ControlMode = CameraControlMode.Snmp },
                        new NmsCameraConfig { Id = "cam2", Index = 2, ControlMode = CameraControlMode.Https },
                    },
                    NmsComputers = new List<NmsComputerConfig> { new NmsComputerConfig { Id = "pc1", OsPlatform = AppPlatform.Windows } },
                },
                Datacenter = new DcClientConfig
                {
                    MqttClient = new MqttClientConfig { SubscriberTopics = new List<string> { "ciu/#", "nms/#" } },
                    Publishers = new List<PublisherConfig>
                    {
                        new PublisherConfig { Id = GlobalDefine.PUBLISHER_NMS, TransId = "T-NMS" },
                        new PublisherConfig { Id = GlobalDefine.PUBLISHER_WMS, TransId = "T-WMS" },
                    },
                },
                ForceIndex = new ForceIndexConfig
                {
                    Index_NmsCamera = new OpenInterval { StartPoint = 10, EndPoint = 20 },
                    Index_NmsComputer = new OpenInterval { StartPoint = 0, EndPoint = 3 },
                },
            };
        }

        [Fact]
        public void SaveThenLoadKeepsEverySectionAndItsNestedItems()
        {
            using (var temp = new TempFolder())
            {
                var file = temp.File("appsettings.config");
                FullTree().Save(file);
                // Load must rebuild the nested objects and lists that Save wrote; each check below
                // picks one value deep inside a section.
                var loaded = AppSettings.Load(file);

                Assert.Equal("2.7", loaded.EqptId);
                Assert.Equal(2007, loaded.EqptNumber);
                Assert.Equal("cnrs", loaded.CacheFiles.CnrsFolder);
                Assert.Equal(30, loaded.CacheFiles.LogFileCacheDays);
                Assert.Equal(new[] { "Cms", "GPIO" }, loaded.RemoteShare.UploadLoggers);
                Assert.Equal(5001, loaded.Cms.AccsClient_Cmsh.Port);
                Assert.Equal(HexDumpType.Payload, loaded.Cms.AccsClient_Cmsh.HexDumpInput);
                Assert.Equal("2-Gantry moving", loaded.Qcms.LinkupErrors[1].ErrorInfo);
                Assert.Equal(6001, loaded.Console.ConsoleServer_RocControl.Port);
                Assert.Equal(4096, loaded.Console.ConsoleServer_RocControl.MaxMessageLength);
                Assert.Equal("roc", loaded.Console.AudioClient.Birdge_Roc.Host);
                // ConvertAll works because NmsCameras loads as a List, and the expected order
                // shows item order in the file is kept.
                Assert.Equal(new[] { "cam1", "cam2" }, loaded.Nms.NmsCameras.ConvertAll(c => c.Id));
                Assert.Equal(CameraControlMode.Https, loaded.Nms.NmsCameras[1].ControlMode);
                Assert.Equal(AppPlatform.Windows, loaded.Nms.NmsComputers[0].OsPlatform);
                Assert.Equal(new[] { "ciu/#", "nms/#" }, loaded.Datacenter.MqttClient.SubscriberTopics);
                Assert.Equal("T-WMS", loaded.Datacenter.Publishers[1].TransId);
                Assert.Equal(20, loaded.ForceIndex.Index_NmsCamera.EndPoint);
                Assert.Equal(3, loaded.ForceIndex.Index_NmsComputer.EndPoint);
            }
        }

        [Fact]
        public void LoadOfMissingFileNamesItUnwrapped()
        {
            var file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".config");

            // As with AppData, a missing file is reported directly with no inner exception.
            var ex = Assert.Throws<Exception>(() => AppSettings.Load(file));

            Assert.Equal($"File {file} not exist.", ex.Message);
            Assert.Null(ex.InnerException);
        }

        [Fact]
        public void LoadOfMalformedXmlWrapsTheParseError()
        {
            using (var temp = new TempFolder())
            {
                var file = temp.File("bad.config");
                // EqptId is opened but never closed, so the XML is not well formed.
                File.WriteAllText(file, "<AppSettings><EqptId>1.1</AppSettings>");

                var ex = Assert.Throws<Exception>(() => AppSettings.Load(file));

                Assert.Contains(file, ex.Message);
                // The expected chain is Exception, then InvalidOperationException, then
                // XmlException: the shape XmlSerializer gives for a parse error, wrapped once more
                // by Load.
                Assert.IsType<InvalidOperationException>(ex.InnerException);
                Assert.IsType<XmlException>(ex.InnerException.InnerException);
            }
        }

        [Fact]
        public void SaveIntoMissingFolderWrapsTheError()
        {
            // The GUID folder is never created, so writing into it fails with
            // DirectoryNotFoundException, which Save wraps with the path in its message.
            var file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "appsettings.config");

            var ex = Assert.Throws<Exception>(() => new AppSettings().Save(file));

            Assert.Contains(file, ex.Message);
            Assert.IsType<DirectoryNotFoundException>(ex.InnerException);
        }

        [Fact]
        public void LookUpsFindPublishersForcedIndexesAndLinkupErrors()
        {
            var settings = FullTree();

            // Publisher ids found in the list return their TransId; CMSH is not among them and
            // gives an empty string.
            Assert.Equal("T-NMS", settings.GetPublisherTransId(GlobalDefine.PUBLISHER_NMS));
            Assert.Equal("T-WMS", settings.GetPublisherTransId(GlobalDefine.PUBLISHER_WMS));
            Assert.Equal(string.Empty, settings.GetPublisherTransId("CMSH"));
            // The camera range is open from 10 to 20, so 11 is forced and 2 is not; the computer
            // range from 0 to 3 forces 2 but not 11.
            Assert.True(settings.IsNmsCameraForce(11));
            Assert.False(settings.IsNmsCameraForce(2));
            Assert.True(settings.IsNmsComputerForce(2));
            Assert.False(settings.IsNmsComputerForce(11));
            Assert.Equal("1-Spreader locked", settings.GetLinkupError(1));
            Assert.Equal("2-Gantry moving", settings.GetLinkupError(2));
        }

        [Fact]
        public void GetLinkupErrorGivesEmptyForZeroAndNotDefineForUnlistedCodes()
        {
            var settings = FullTree();
            // Code 0 is listed here, yet the expected text is empty, so 0 is handled before any
            // look-up in the list.
            settings.Qcms.LinkupErrors.Add(new LinkupError { ErrorCode = 0, ErrorInfo = "0-Listed" });

            Assert.Equal("", settings.GetLinkupError(0));
            // An unlisted code gives its number followed by -Not define, so 37 gives 37-Not
            // define.
            Assert.Equal("37-Not define", settings.GetLinkupError(37));
        }

        [Fact]
        public void LookUpsWithoutTheirSectionGiveEmptyOrFalse()
        {
            // A new AppSettings has none of these sections filled, and each look-up is expected to
            // return empty or false instead of throwing.
            var settings = new AppSettings();

            Assert.Equal(string.Empty, settings.GetPublisherTransId(GlobalDefine.PUBLISHER_NMS));
            Assert.False(settings.IsNmsCameraForce(11));
            Assert.False(settings.IsNmsComputerForce(2));
            // Without a Qcms section, an unlisted code gives empty text, not the Not define text
            // seen when the list exists.
            Assert.Equal("", settings.GetLinkupError(37));
        }

        [Fact]
        public void GlobalSettingsReadTheShippedFileAndFallBackToEmptyAppData()
        {
            // These values must match the appsettings.config beside the test program, so editing
            // that file changes these checks.
            Assert.Equal("1.1", GlobalSettings.AppSettings.EqptId);
            Assert.Equal("QC01", GlobalSettings.AppSettings.EqptName);
            Assert.Equal(1001, GlobalSettings.AppSettings.EqptNumber);
            // With no app data file present, GlobalSettings.AppData is still an object, but an
            // empty one whose UploadSettings is null.
            Assert.False(File.Exists(FileUtils.AppDataFile));
            Assert.NotNull(GlobalSettings.AppData);
            Assert.Null(GlobalSettings.AppData.UploadSettings);
        }

        [Fact]
        public void SubscriberTopicsDropEmptyOnesAndAreNullWithoutAList()
        {
            var mqtt = new MqttClientConfig { SubscriberTopics = new List<string> { "ciu/#", "", null, "nms/#" } };

            // After the call, SubscriberTopics holds 2 items, so the empty and null topics do not
            // remain in the stored list either.
            Assert.Equal(new[] { "ciu/#", "nms/#" }, mqtt.GetSubscriberTopics());
            Assert.Equal(2, mqtt.SubscriberTopics.Count);
            // Without a list, the result is null rather than an empty list.
            Assert.Null(new MqttClientConfig().GetSubscriberTopics());
        }

        [Fact]
        public void OpenIntervalExcludesBothEnds()
        {
            var interval = new OpenInterval { StartPoint = 10, EndPoint = 20 };

            // Contains is strict at both ends: 11 and 19 are inside, 10 and 20 are not, and a
            // reversed interval contains nothing.
            Assert.True(interval.Contains(11));
            Assert.True(interval.Contains(19));
            Assert.False(interval.Contains(10));
            Assert.False(interval.Contains(20));
            Assert.False(new OpenInterval { StartPoint = 20, EndPoint = 10 }.Contains(15));
        }
    }
}
