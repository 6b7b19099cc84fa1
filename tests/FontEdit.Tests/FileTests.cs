/*
 * Exercises the main form and FontData on two small fonts written to temporary files: a C array
 * header with two 8x2 glyphs, and a BDF font with an 8x8 glyph A and a smaller glyph named dot.
 * Each test loads a format and checks the geometry, names and bitmaps it keeps. It may then invert
 * the shown glyph, save all glyphs or a range, and read the file back with FontData. Form members
 * are passed to the helpers as strings, so renaming one is not caught at compile time.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static FontEdit.Tests.FormHelper;

namespace FontEdit.Tests
{
    public class FileTests
    {
        /// <summary>
        /// The comment block sets width 8, height 2 and one byte per row; each array is one glyph
        /// named after the array, with A holding rows 0x81 and 0x42 and B holding 0xFF and 0x00.
        /// </summary>
        const string Header = "/*\nWidth 8\nHeight 2\nLineBytes 1\n*/\n\n"
            + "unsigned char A[] = {\n\t0x81,\n\t0x42\n};\n\nunsigned char B[] = {\n\t0xFF,\n\t0x00\n};\n";

        // Glyph "dot" is a 2x2 box 3 dots right of the origin, standing on the baseline 2 rows up.
        const string Bdf = "STARTFONT 2.1\nCOMMENT test\nFONT -Adobe-Sans-Bold-I-Normal--8-80-75-75-P-80-ISO10646-1\n"
            + "SIZE 8 75 75\nFONTBOUNDINGBOX 8 8 0 -2\nSTARTPROPERTIES 1\nFONT_ASCENT 6\nENDPROPERTIES\nCHARS 2\n"
            + "STARTCHAR A\nENCODING 65\nSWIDTH 1000 0\nDWIDTH 8 0\nBBX 8 8 0 -2\nBITMAP\n18\n24\n42\n7E\n42\n42\n00\n00\nENDCHAR\n"
            + "STARTCHAR dot\nENCODING 46\nSWIDTH 1000 0\nDWIDTH 8 0\nBBX 2 2 3 0\nBITMAP\nC0\nC0\nENDCHAR\nENDFONT\n";

        [Fact]
        public void LoadArray_TakesTheGeometryFromItsHeaderAndANameFromEachArray()
        {
            WithForm(form =>
            {
                Assert.True((bool)Call(form, "LoadArrayFile", TempFile(".h", Header)));
                Assert.Equal(8, Get<BBox>(form, "m_FontBBox").nBBw);
                Assert.Equal(2, Get<BBox>(form, "m_FontBBox").nBBh);
                Assert.Equal(1, Get<int>(form, "m_nLineBytes"));
                // Two arrays give a count of 2, and the first glyph, A, is the one shown.
                Assert.Equal("2", Text(form, "textBoxCount"));
                Assert.Equal("A", Text(form, "textBoxName"));
                Assert.Equal(new byte[] { 0x81, 0x42 }, Get<byte[]>(form, "m_FontPtn"));
            });
        }

        [Fact]
        public void LoadBdf_PlacesEachGlyphInTheFontBox()
        {
            WithForm(form =>
            {
                Assert.True((bool)Call(form, "LoadBdfFile", TempFile(".bdf", Bdf)));
                Assert.Equal(-2, Get<BBox>(form, "m_FontBBox").nYoff);
                FontInfo inf = Get<FontInfo>(form, "m_FontInf");
                // Of the XLFD parts, the empty add-style part and the numeric size parts are
                // skipped, and charset keeps only the registry ISO10646, not the trailing encoding
                // 1.
                Assert.Equal(new[] { "Adobe", "Sans", "Bold", "I", "Normal", "P", "ISO10646" },
                    new[] { inf.sFoundry, inf.sFamily, inf.sWeight, inf.sSlant, inf.sSetwidth, inf.sSpacing, inf.sCharset });
                FontData data = Get<FontData>(form, "m_FontData");
                Assert.Equal(new byte[] { 0x18, 0x24, 0x42, 0x7E, 0x42, 0x42, 0, 0 }, data.GetFontData(0));
                // Glyph dot is placed in the 8x8 font box: its x offset 3 shifts C0 right to 18,
                // and its top at y 2 lies 4 rows below the font top at -2 + 8 = 6, so it fills
                // rows 4 and 5.
                Assert.Equal(new byte[] { 0, 0, 0, 0, 0x18, 0x18, 0, 0 }, data.GetFontData(1));
            });
        }

        [Fact]
        public void Save_WritesTheLoadedFileInItsOwnFormat()
        {
            WithForm(form =>
            {
                string path = TempFile(".h", Header);
                Call(form, "LoadArrayFile", path);
                Click(form, "btnReverse_Click");
                Click(form, "MenuFileSave_Click");
                FontData data = new FontData();
                Assert.True(data.Load(path, 24, 24, 3));
                // Inverting A turns 0x81 into 0x7E and 0x42 into 0xBD, and reading the same path
                // as an array shows that Save kept the array format.
                Assert.Equal(new byte[] { 0x7E, 0xBD }, data.GetFontData(0));

                path = TempFile(".bdf", Bdf);
                Call(form, "LoadBdfFile", path);
                Click(form, "btnReverse_Click");
                Click(form, "MenuFileSave_Click");
                string text = File.ReadAllText(path);
                // The header lines are written back as read, and A's rows come out inverted, from
                // 18 to E7 through 00 to FF.
                Assert.StartsWith("STARTFONT 2.1\nCOMMENT test\n", text.Replace("\r", ""));
                Assert.Contains("BITMAP\nE7\nDB\nBD\n81\nBD\nBD\nFF\nFF\nENDCHAR", text.Replace("\r", ""));
                // The small glyph is written back cropped to its own box.
                Assert.Contains("BBX 2 2 3 0\nBITMAP\nC0\nC0\nENDCHAR", text.Replace("\r", ""));
            });
        }

        [Fact]
        public void SaveAs_WritesAnArrayHeaderOrABdfFont()
        {
            WithForm(form =>
            {
                Call(form, "LoadArrayFile", TempFile(".h", Header));
                string h = NewPath(".h");
                string bdf = NewPath(".bdf");
                // An end index of -1 saves through the last glyph, so both files hold A and B.
                Assert.True((bool)Call(form, "SaveArrayFile", h, 0, -1));
                Assert.True((bool)Call(form, "SaveBdfFile", bdf, 0, -1));

                FontData data = new FontData();
                Assert.True(data.Load(h, 24, 24, 3));
                Assert.Equal(new byte[] { 0xFF, 0x00 }, data.GetFontData(1));
                Assert.True(data.LoadBdf(bdf));
                Assert.Equal(2, data.Count());
                Assert.Equal("B", data.GetFontDataName(1));
                Assert.Equal(new byte[] { 0x81, 0x42 }, data.GetFontData(0));

                // After Save As through the dialog, Save writes the new file in its format and leaves the loaded one.
                string loaded = TempFile(".h", Header);
                string saved = NewPath(".bdf");
                Call(form, "LoadArrayFile", loaded);
                // Answers the Save As dialog when it opens: its one editable combo box gets the
                // new path, and its accept button is pressed.
                WhenShown<Form>(dlg =>
                {
                    dlg.Controls.OfType<ComboBox>().Single(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = saved;
                    ((Button)dlg.AcceptButton).PerformClick();
                });
                Click(form, "MenuFileSaveAs_Click");
                Click(form, "btnReverse_Click");
                Click(form, "MenuFileSave_Click");
                // The loaded array file is untouched, while Save wrote the inverted A to the BDF
                // path picked in the dialog.
                Assert.Equal(Header, File.ReadAllText(loaded));
                Assert.True(data.LoadBdf(saved));
                Assert.Equal(new byte[] { 0x7E, 0xBD }, data.GetFontData(0));
            });
        }

        [Fact]
        public void SaveRange_WritesOnlyTheChosenGlyphs()
        {
            WithForm(form =>
            {
                Call(form, "LoadBdfFile", TempFile(".bdf", Bdf));
                string h = NewPath(".h");
                string bdf = NewPath(".bdf");
                // A range of 1 to 1 writes only glyph dot, in either format.
                Assert.True((bool)Call(form, "SaveArrayFile", h, 1, 1));
                Assert.True((bool)Call(form, "SaveBdfFile", bdf, 1, 1));

                FontData data = new FontData();
                data.Load(h, 8, 8, 1);
                Assert.Equal(1, data.Count());
                Assert.Equal("dot", data.GetFontDataName(0));
                Assert.Contains("CHARS 1\nSTARTCHAR dot\n", File.ReadAllText(bdf).Replace("\r", ""));
            });
        }

        [Fact]
        public void LoadArray_SkipsATokenWithOneHexDigit()
        {
            FontData data = new FontData();
            Assert.True(data.Load(TempFile(".h", "/*\nWidth 8\nHeight 3\n*/\nunsigned char A[] = {\n0x80,0x1,0x40\n};\n"), 24, 24, 3));
            // The token 0x1 is dropped rather than read, so 0x40 becomes row 1 and row 2 stays
            // zero.
            Assert.Equal(new byte[] { 0x80, 0x40, 0x00 }, data.GetFontData(0));
        }

        [Fact]
        public void Paste_SkipsATokenWithOneHexDigit()
        {
            WithForm(form =>
            {
                // Pasted text follows the same rule: 0x1 is skipped, and 0x40 lands in the second
                // byte of the shown glyph.
                System.Windows.Forms.Clipboard.SetDataObject("0x80,0x1,0x40", true);
                Click(form, "MenuEditPaste_Click");
                Assert.Equal(0x80, Get<byte[]>(form, "m_FontPtn")[0]);
                Assert.Equal(0x40, Get<byte[]>(form, "m_FontPtn")[1]);
            });
        }

        [Fact]
        public void LoadBdf_EndsARowWithAnOddNumberOfHexDigits()
        {
            FontData data = new FontData();
            Assert.True(data.LoadBdf(TempFile(".bdf", "STARTFONT 2.1\nFONTBOUNDINGBOX 16 2 0 0\nCHARS 1\n"
                + "STARTCHAR A\nENCODING 65\nBBX 16 2 0 0\nBITMAP\nABC\nFF01\nENDCHAR\nENDFONT\n")));
            // Each row of a glyph 16 wide takes two bytes; the row ABC yields AB, its lone C is
            // dropped and the second byte stays 0, while FF01 fills both bytes.
            Assert.Equal(new byte[] { 0xAB, 0x00, 0xFF, 0x01 }, data.GetFontData(0));
        }

        [Fact]
        public void SaveBdf_WritesAFourteenPartFontNameAsItWasRead()
        {
            // Unlike the test font's name, this one ends at ISO8859 with no encoding part; saving
            // with the font's own info must write it back unchanged.
            const string name = "-Misc-Fixed-Medium-R-Normal--16-160-75-75-C-80-ISO8859";
            FontData data = new FontData();
            Assert.True(data.LoadBdf(TempFile(".bdf", Bdf.Replace("-Adobe-Sans-Bold-I-Normal--8-80-75-75-P-80-ISO10646-1", name))));
            string path = NewPath(".bdf");
            Assert.True(data.SaveBdf(path, data.GetFontInfo()));
            Assert.Contains("FONT " + name + "\n", File.ReadAllText(path).Replace("\r", ""));
        }
    }
}
