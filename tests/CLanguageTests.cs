/*
 * Checks how CLanguage loads one language section of an XML file into numbered text slots: each
 * test writes or names a file, calls InitLanguage for English, then reads slots through the named
 * getters or GetString.
 */
using System.IO;
using Xunit;

namespace KeyTest.Tests
{
    public class CLanguageTests
    {
        [Fact]
        public void IndexIsMatchedAsTextLaterDuplicateWinsAndBackslashNBreaksTheLine()
        {
            string file = Path.GetTempFileName();
            // Index "03" fills no slot because indexes are compared as text, the later index 1
            // entry replaces the earlier one, and the two characters \n in index 2 become a
            // newline.
            File.WriteAllText(file, "<Root><English>"
                + "<Control index=\"03\" text=\"padded\" />"
                + "<Control index=\"1\" text=\"first\" />"
                + "<Control index=\"1\" text=\"second\" />"
                + "<Control index=\"2\" text=\"one\\ntwo\" />"
                + "</English></Root>");
            CLanguage lan = new CLanguage();
            lan.InitLanguage(file, "English");
            Assert.Equal("", lan.GetLabelNotice());
            Assert.Equal("second", lan.GetResultFail());
            Assert.Equal("one\ntwo", lan.GetResultCancel());
        }

        [Fact]
        public void MissingFileEmptiesEverySlot()
        {
            CLanguage lan = new CLanguage();
            // The path is never created, so all twenty slots, 0 to 19, must read empty.
            lan.InitLanguage(Path.Combine(Path.GetTempPath(), "no-such-language.xml"), "English");
            for (int i = 0; i < 20; i++)
            {
                Assert.Equal("", lan.GetString(i));
            }
        }
    }
}
