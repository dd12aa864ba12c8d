/*
 * Checks that settings persist to Settings.xml beside the program. A value with XML special
 * characters reads back unchanged, a key asked for with a default is stored with that default, and
 * the language defaults to English-en.
 */
using System.IO;
using System.Xml;
using Xunit;

namespace Borelii.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void ValuesAreWrittenEscapedAndMissingOnesTakeTheirDefault()
        {
            Assert.Equal("English-en", Settings.ApplicationLanguage);
            Assert.Equal("fallback", Settings.GetValue("SettingsTests.Missing", "fallback"));
            Settings.SetValue("SettingsTests.Value", "a<b \"c\" & d");
            Settings.Update();

            XmlDocument xml = new XmlDocument();
            xml.Load(Path.Combine(TestSupport.ProgramDirectory, "Settings.xml"));
            Assert.Equal("a<b \"c\" & d", xml.SelectSingleNode("/configuration/appSettings/add[@key='SettingsTests.Value']/@value").Value);
            Assert.Equal("fallback", xml.SelectSingleNode("/configuration/appSettings/add[@key='SettingsTests.Missing']/@value").Value);
            Assert.Equal("English-en", xml.SelectSingleNode("/configuration/appSettings/add[@key='ApplicationLanguage']/@value").Value);
        }
    }
}
