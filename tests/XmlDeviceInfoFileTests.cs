/*
 * Checks that XmlDeviceInfoFile survives a save and load round trip and that its lookup helpers
 * match on name, type and id. The sample holds one device variable and three Protocol 3001
 * commands; SaveXml and LoadXml report success with the string OK and failure with anything else.
 */
using System.IO;
using SydaLia.XmlDevice;
using Xunit;

namespace KRouter.Tests
{
    public class XmlDeviceInfoFileTests
    {
        /// <summary>
        /// Two VIDEO entries share id 1 and differ only in type, and AUDIO uses id 2, so lookups by
        /// name, type and id can be told apart.
        /// </summary>
        static XmlDeviceInfoFile Sample()
        {
            XmlDeviceInfoFile xml = new XmlDeviceInfoFile();
            xml.devInfoVarList.Add(new XmlDeviceInfoFile.DevInfoVar("MODEL", "string", "VS-88HDCP"));
            xml.Protocol3001.Commands.Add(new XmlDeviceInfoFile.P3001.Command("VIDEO", "Video", "ROUTE", "GET", 1));
            xml.Protocol3001.Commands.Add(new XmlDeviceInfoFile.P3001.Command("VIDEO", "Video", "ROUTE", "SET", 1));
            xml.Protocol3001.Commands.Add(new XmlDeviceInfoFile.P3001.Command("AUDIO", "Audio", "ROUTE", "GET", 2));
            return xml;
        }

        [Fact]
        public void SaveThenLoadKeepsCommandsAndVariables()
        {
            string file = Path.GetTempFileName();
            Assert.Equal("OK", XmlDeviceInfoFile.SaveXml(file, Sample()));

            XmlDeviceInfoFile loaded = new XmlDeviceInfoFile();
            Assert.Equal("OK", XmlDeviceInfoFile.LoadXml(file, ref loaded));
            Assert.Equal("VS-88HDCP", loaded.getDevInfoVar("MODEL").Content);
            Assert.Equal("SET", loaded.getCommand("VIDEO", "SET", 1).Type);
            // VIDEO appears once although it has two commands in the ROUTE group, followed by
            // AUDIO.
            Assert.Equal(new[] { "VIDEO", "AUDIO" }, loaded.getQueryCommandsNamesByGroup("ROUTE").ToArray());
            File.Delete(file);
        }

        [Fact]
        public void LoadOfMissingFileReturnsErrorAndKeepsObject()
        {
            XmlDeviceInfoFile device = Sample();
            // LoadXml takes the object by ref; on a missing file the sample's three commands must
            // stay untouched.
            string result = XmlDeviceInfoFile.LoadXml(Path.Combine(Path.GetTempPath(), "no-such-device.xml"), ref device);
            Assert.NotEqual("OK", result);
            Assert.Equal(3, device.Protocol3001.Commands.Count);
        }

        [Fact]
        public void GetCommandMatchesNameTypeAndId()
        {
            XmlDeviceInfoFile xml = Sample();
            Assert.Equal("GET", xml.getCommand("VIDEO", 1).Type);
            Assert.Null(xml.getCommand("VIDEO", 2));
            Assert.Null(xml.getCommand("AUDIO", "SET", 2));
            // Variable lookup is case-sensitive, and every failed lookup here gives null rather
            // than throwing.
            Assert.Null(xml.getDevInfoVar("model"));
            Assert.Null(xml.getQueryCommandsNamesByGroup("NONE"));
        }
    }
}
