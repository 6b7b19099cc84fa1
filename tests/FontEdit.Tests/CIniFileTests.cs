/*
 * Checks CIniFile against temporary files: each missing piece gives the default, and writes touch
 * only the target line.
 */
using System.IO;
using Xunit;

namespace FontEdit.Tests
{
    public class CIniFileTests
    {
        [Fact]
        public void GetIntValue_GivesTheDefaultForAMissingFileSectionKeyOrNumber()
        {
            string path = Path.GetTempFileName();
            File.Delete(path);
            CIniFile ini = new CIniFile(path);
            Assert.Equal(7, ini.GetIntValue("FONT", "WIDTH", 7));

            // Width has spaces and differs in case from WIDTH, yet it matches; HEIGHT=x fails to
            // parse, so it gives the default.
            File.WriteAllText(path, "[FILE]\nWIDTH=5\n[FONT]\nHEIGHT=x\n Width = 12\n");
            Assert.Equal(12, ini.GetIntValue("font", "WIDTH", 7));
            Assert.Equal(7, ini.GetIntValue("FONT", "HEIGHT", 7));
            Assert.Equal(7, ini.GetIntValue("FONT", "LINE_BYTES", 7));
            Assert.Equal(7, ini.GetIntValue("OTHER", "WIDTH", 7));
        }

        [Fact]
        public void SetIntValue_KeepsTheOtherSectionsAndKeys()
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, "; settings\n[FONT]\nWIDTH=5\nHEIGHT=6\n\n[FILE]\nLAST=1\n");
            CIniFile ini = new CIniFile(path);
            ini.SetIntValue("FONT", "WIDTH", 16);
            ini.SetIntValue("FONT", "LINE_BYTES", 2);
            ini.SetIntValue("NEW", "KEY", 3);

            // LINE_BYTES goes after HEIGHT and before the blank line, because blank lines do not
            // extend a section; section NEW is appended at the end.
            Assert.Equal(new[] { "; settings", "[FONT]", "WIDTH=16", "HEIGHT=6", "LINE_BYTES=2", "", "[FILE]", "LAST=1", "[NEW]", "KEY=3" },
                File.ReadAllLines(path));
        }
    }
}
