/*
 * Drives a real FormMain through its private handlers and fields, as a user would through its
 * controls, and checks the glyph bits, the geometry, navigation, editing, dialogs, INI settings
 * and build metadata. The helpers at the top turn a row and column into a mouse position at the
 * centre of that cell. They also read one dot back from the working pattern buffer, with the first
 * column in the high bit of each byte. Most tests run inside WithForm, so each starts with no INI
 * file and a fresh form. A modal dialog is handled by calling WhenShown before the click that
 * opens it, because that click does not return until the dialog closes.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static FontEdit.Tests.FormHelper;

namespace FontEdit.Tests
{
    public class FormMainTests
    {
        static byte[] Pattern(FormMain form)
        {
            // The form's working pattern buffer, read again on every call, so a handler that
            // replaces the array is still seen.
            return Get<byte[]>(form, "m_FontPtn");
        }

        static bool Dot(FormMain form, int row, int col)
        {
            int lb = Get<int>(form, "m_nLineBytes");
            // Each row takes m_nLineBytes bytes, and each column is one bit counted from the high
            // end. For example, with 4 bytes per row, row 0 and column 31 fall in byte 3 with mask
            // 0x80 >> 7 = 0x01.
            return (Pattern(form)[row * lb + col / 8] & (0x80 >> (col % 8))) != 0;
        }

        static void Mouse(FormMain form, string handler, MouseButtons button, int row, int col)
        {
            int w = Get<int>(form, "m_WPitch");
            int h = Get<int>(form, "m_HPitch");
            // Aims at the centre of the cell, so rounding in the form's hit test cannot land on a
            // neighbour. With a pitch of 10, column 2 gives x = 25. The sender is null, just as
            // Click passes it.
            Call(form, handler, null, new MouseEventArgs(button, 1, col * w + w / 2, row * h + h / 2, 0));
        }

        static void SetDot(FormMain form, int row, int col)
        {
            // A full press and release, so the form's drag state is closed before the next handler
            // runs.
            Mouse(form, "PictBox_MouseDown", MouseButtons.Left, row, col);
            Mouse(form, "PictBox_MouseUp", MouseButtons.Left, row, col);
        }

        static void EnterIndex(FormMain form, string text)
        {
            Get<TextBox>(form, "textBoxIndex").Text = text;
            // Typing alone does not move; the jump happens only when Return reaches KeyDown.
            Call(form, "textBoxIndex_KeyDown", null, new KeyEventArgs(Keys.Return));
        }

        [Fact]
        public void Start_ShowsOneEmpty24x24Glyph()
        {
            WithForm(form =>
            {
                BBox box = Get<BBox>(form, "m_FontBBox");
                Assert.Equal(24, box.nBBw);
                Assert.Equal(24, box.nBBh);
                Assert.Equal("1", Text(form, "textBoxCount"));
                Assert.Equal("0", Text(form, "textBoxIndex"));
                // With no INI file, the form uses 24 rows of 3 bytes (24 dots at 8 per byte), so
                // 72 bytes, all of them zero.
                Assert.Equal(72, Pattern(form).Length);
                Assert.All(Pattern(form), b => Assert.Equal(0, b));
            });
        }

        [Fact]
        public void Mouse_LeftSetsRightClearsAndDragRepeatsPerCell()
        {
            WithForm(form =>
            {
                // The press sets (1,2), and each move with the button still down sets the cell
                // under the pointer.
                Mouse(form, "PictBox_MouseDown", MouseButtons.Left, 1, 2);
                Mouse(form, "PictBox_MouseMove", MouseButtons.Left, 1, 3);
                Mouse(form, "PictBox_MouseMove", MouseButtons.Left, 2, 3);
                Mouse(form, "PictBox_MouseUp", MouseButtons.Left, 2, 3);
                // Moving without a press draws nothing.
                Mouse(form, "PictBox_MouseMove", MouseButtons.Left, 5, 5);
                Assert.True(Dot(form, 1, 2) && Dot(form, 1, 3) && Dot(form, 2, 3));
                Assert.False(Dot(form, 5, 5));

                Mouse(form, "PictBox_MouseDown", MouseButtons.Right, 1, 3);
                Mouse(form, "PictBox_MouseUp", MouseButtons.Right, 1, 3);
                Assert.False(Dot(form, 1, 3));
                // The dots left, (1,2) and (2,3), lie in different rows and so in different bytes,
                // so exactly two bytes are nonzero.
                Assert.Equal(2, Pattern(form).Sum(b => b == 0 ? 0 : 1));

                int w = Get<int>(form, "m_WPitch");
                int h = Get<int>(form, "m_HPitch");
                using (Bitmap bmp = new Bitmap(w * 24 + 1, h * 24 + 1))
                using (Graphics gr = Graphics.FromImage(bmp))
                {
                    gr.Clear(Color.White);
                    // Paints into an off-screen bitmap, then samples cell centres: (1,2) is still
                    // set and comes out black, while (1,3) was cleared and comes out white.
                    Call(form, "PictBox_Paint", null, new PaintEventArgs(gr, new Rectangle(0, 0, bmp.Width, bmp.Height)));
                    Assert.Equal(Color.Black.ToArgb(), bmp.GetPixel(2 * w + w / 2, 1 * h + h / 2).ToArgb());
                    Assert.Equal(Color.White.ToArgb(), bmp.GetPixel(3 * w + w / 2, 1 * h + h / 2).ToArgb());
                }
            });
        }

        [Fact]
        public void PrevNext_KeepEditsAndTypedName()
        {
            WithForm(form =>
            {
                // Add appends glyph 1 and selects it, so the dot and the name below belong to
                // glyph 1.
                Click(form, "btnAdd_Click");
                SetDot(form, 0, 0);
                Get<TextBox>(form, "textBoxName").Text = "B";
                // Going back through the menu and forward through the button checks that both
                // paths keep the unsaved dot and the typed name.
                Click(form, "MenuViewPrev_Click");
                Assert.Equal("0", Text(form, "textBoxIndex"));
                Assert.False(Dot(form, 0, 0));
                Assert.False(Get<Button>(form, "btnPrev").Enabled);

                Click(form, "btnNext_Click");
                Assert.Equal("1", Text(form, "textBoxIndex"));
                Assert.Equal("B", Text(form, "textBoxName"));
                Assert.True(Dot(form, 0, 0));
                Assert.False(Get<Button>(form, "btnNext").Enabled);
            });
        }

        [Fact]
        public void IndexBox_EnterJumpsAndBadIndexPutsCurrentBack()
        {
            WithForm(form =>
            {
                Click(form, "btnAdd_Click");
                Click(form, "btnAdd_Click");
                EnterIndex(form, "1");
                Assert.Equal(1, Get<int>(form, "m_nFontIdx"));
                // Only indexes 0 to 2 exist, so 3 is refused and the box shows the current index
                // again. The text "x" is handled the same way.
                EnterIndex(form, "3");
                Assert.Equal("1", Text(form, "textBoxIndex"));
                EnterIndex(form, "x");
                Assert.Equal("1", Text(form, "textBoxIndex"));
                Assert.Equal(1, Get<int>(form, "m_nFontIdx"));
            });
        }

        [Fact]
        public void AddInsertDelete_ChangeTheGlyphList()
        {
            WithForm(form =>
            {
                SetDot(form, 0, 0);
                // Add from glyph 0 moves to the new glyph 1; the dot set on glyph 0 goes with
                // glyph 0.
                Click(form, "MenuEditAdd_Click");
                Assert.Equal("2", Text(form, "textBoxCount"));
                Assert.Equal(1, Get<int>(form, "m_nFontIdx"));

                EnterIndex(form, "0");
                // Inserting at index 0 puts a blank glyph in front, so the glyph with the dot
                // moves to index 1.
                Click(form, "btnInsert_Click");
                Assert.Equal("3", Text(form, "textBoxCount"));
                Assert.False(Dot(form, 0, 0));
                Click(form, "btnNext_Click");
                Assert.True(Dot(form, 0, 0));

                // Deleting the last glyph moves back one; the only glyph left is cleared, not removed.
                EnterIndex(form, "2");
                Click(form, "btnDelete_Click");
                Assert.Equal("2", Text(form, "textBoxCount"));
                Assert.Equal(1, Get<int>(form, "m_nFontIdx"));
                // The first delete leaves one glyph. The second finds only one glyph left, so the
                // count stays at 1 and the index stays at 0.
                Click(form, "MenuEditDelete_Click");
                Click(form, "MenuEditDelete_Click");
                Assert.Equal("1", Text(form, "textBoxCount"));
                Assert.Equal(0, Get<int>(form, "m_nFontIdx"));
            });
        }

        [Fact]
        public void DeleteRange_RemovesTheRangeInEitherOrderAndKeepsOneGlyph()
        {
            WithForm(form =>
            {
                // After three adds there are four glyphs, named "0" to "3", and glyph 3 is
                // current.
                for (int i = 0; i < 3; i++) Click(form, "btnAdd_Click");
                // An unsaved dot on the current glyph, outside the range, stays.
                SetDot(form, 0, 0);
                WhenShown<FormRange>(f =>
                {
                    Find<TextBox>(f, "textBoxStart").Text = "2";
                    Find<TextBox>(f, "textBoxEnd").Text = "1";
                    ((Button)f.AcceptButton).PerformClick();
                });
                // The range 2 to 1 is given in reverse order and still removes glyphs 1 and 2.
                // Glyph 3 becomes index 1, and the current index follows it.
                Click(form, "MenuEditDeleteRange_Click");
                FontData data = Get<FontData>(form, "m_FontData");
                Assert.Equal(new[] { "0", "3" }, new[] { data.GetFontDataName(0), data.GetFontDataName(1) });
                Assert.Equal(1, Get<int>(form, "m_nFontIdx"));
                Assert.True(Dot(form, 0, 0));

                SetDot(form, 0, 0);
                Click(form, "MenuViewPrev_Click");
                WhenShown<FormRange>(f =>
                {
                    // Only the end is changed, to 9, past the last index, and the whole list goes.
                    // One glyph is kept and cleared, and the dot set just before it is dropped.
                    Find<TextBox>(f, "textBoxEnd").Text = "9";
                    ((Button)f.AcceptButton).PerformClick();
                });
                Click(form, "MenuEditDeleteRange_Click");
                Assert.Equal("1", Text(form, "textBoxCount"));
                Assert.All(data.GetFontData(0), b => Assert.Equal(0, b));
            });
        }

        [Fact]
        public void Transforms_MoveTheWorkingGlyphAndResetRestoresTheStoredOne()
        {
            WithForm(form =>
            {
                SetDot(form, 0, 0);
                // Each shift moves the working glyph by one cell, and each flip mirrors it across
                // the 24-dot grid, so column 0 becomes 23.
                Click(form, "btnDown_Click");
                Assert.True(Dot(form, 1, 0));
                Click(form, "btnRight_Click");
                Assert.True(Dot(form, 1, 1));
                Click(form, "MenuEditUp_Click");
                Assert.True(Dot(form, 0, 1));
                Click(form, "btnLeft_Click");
                Assert.True(Dot(form, 0, 0));
                Click(form, "btnFlipHrz_Click");
                Assert.True(Dot(form, 0, 23));
                Click(form, "btnFlipVrt_Click");
                Assert.True(Dot(form, 23, 23));
                // Reverse inverts every bit. Only (23,23) was set, so everything except that dot
                // is now set, and only byte 71 differs from 0xFF.
                Click(form, "btnReverse_Click");
                Assert.False(Dot(form, 23, 23));
                Assert.True(Dot(form, 0, 0));
                Assert.Equal(1, Pattern(form).Count(b => b != 0xFF));

                // The dot was never stored into the glyph list, so the stored glyph is empty and
                // Reset brings back all zeros.
                Click(form, "btnReset_Click");
                Assert.All(Pattern(form), b => Assert.Equal(0, b));
            });
        }

        [Fact]
        public void CopyPaste_CarriesAGlyphToAnother()
        {
            WithForm(form =>
            {
                SetDot(form, 3, 9);
                Click(form, "MenuEditCopy_Click");
                Click(form, "btnAdd_Click");
                Click(form, "MenuEditPaste_Click");
                Assert.True(Dot(form, 3, 9));
                // Dot (3,9) lies in byte 3 * 3 + 1 = 10 under mask 0x40. A count of one nonzero
                // byte shows that nothing else came across.
                Assert.Equal(1, Pattern(form).Count(b => b != 0));
            });
        }

        [Fact]
        public void ClearAll_KeepsTheGeometry()
        {
            WithForm(form =>
            {
                // The comment header gives an 8 by 2 glyph with 1 byte per row, and two arrays
                // make two glyphs.
                string path = TempFile(".h", "/*\nWidth 8\nHeight 2\nLineBytes 1\n*/\nunsigned char A[] = {\n0x81,\n0x42\n};\nunsigned char B[] = {\n0x01,\n0x02\n};\n");
                Call(form, "LoadArrayFile", path);
                Click(form, "MenuFileClear_Click");
                Assert.Equal("1", Text(form, "textBoxCount"));
                Assert.Equal("", Get<string>(form, "m_FileName"));
                Assert.Equal(8, Get<BBox>(form, "m_FontBBox").nBBw);
                // Geometry 8 by 2 with 1 byte per row leaves a pattern of 2 zero bytes.
                Assert.Equal(new byte[2], Pattern(form));
            });
        }

        [Fact]
        public void FontData_SetsGeometryAndNamingOnOkOnly()
        {
            WithForm(form =>
            {
                WhenShown<FormFontInfo>(f =>
                {
                    Assert.Equal("24", Find<TextBox>(f, "textBoxWidth").Text);
                    // A width of 0 is refused with a message, and the dialog stays open.
                    Find<TextBox>(f, "textBoxWidth").Text = "0";
                    // Registered inside the first callback, this closes the message box that the
                    // refused OK shows.
                    WhenShown<Form>(message => message.Close());
                    ((Button)f.AcceptButton).PerformClick();
                    Assert.True(f.Visible);
                    Find<TextBox>(f, "textBoxWidth").Text = "32";
                    Find<TextBox>(f, "textBoxHeight").Text = "12";
                    Find<TextBox>(f, "textBoxFamily").Text = "Test";
                    ((Button)f.AcceptButton).PerformClick();
                });
                Click(form, "MenuOptionFontData_Click");
                BBox box = Get<BBox>(form, "m_FontBBox");
                Assert.Equal(32, box.nBBw);
                Assert.Equal(12, box.nBBh);
                // The dialog still says 3 bytes per row; a 32-dot row needs 4.
                Assert.Equal(4, Get<int>(form, "m_nLineBytes"));
                SetDot(form, 0, 31);
                // Dot (0,31) with 4 bytes per row falls in byte 3, mask 0x01.
                Assert.Equal(0x01, Pattern(form)[3]);

                WhenShown<FormFontInfo>(f =>
                {
                    // Cancel must discard the width typed here, so the width stays at 32.
                    Find<TextBox>(f, "textBoxWidth").Text = "8";
                    ((Button)f.CancelButton).PerformClick();
                });
                Click(form, "MenuOptionFontData_Click");
                Assert.Equal(32, Get<BBox>(form, "m_FontBBox").nBBw);

                string path = NewPath(".bdf");
                Assert.True((bool)Call(form, "SaveBdfFile", path, 0, -1));
                // The BDF FONT name carries the family typed in the dialog and the height, 12, as
                // its pixel size.
                Assert.Contains("FONT -Misc-Test-Medium-R-Normal--12-", File.ReadAllText(path));
            });
        }

        [Fact]
        public void Settings_SetInOneRunAreThereInTheNext()
        {
            WithForm(first =>
            {
                WhenShown<FormFontInfo>(f =>
                {
                    Find<TextBox>(f, "textBoxWidth").Text = "16";
                    Find<TextBox>(f, "textBoxHeight").Text = "10";
                    Find<TextBox>(f, "textBoxLineBytes").Text = "5";
                    ((Button)f.AcceptButton).PerformClick();
                });
                Click(first, "MenuOptionFontData_Click");
                // Closing the first form writes its settings to the INI, and WithForm deletes that
                // file only after body returns.
                first.Close();

                FormMain next = Start();
                try
                {
                    Assert.Equal(16, Get<BBox>(next, "m_FontBBox").nBBw);
                    Assert.Equal(10, Get<BBox>(next, "m_FontBBox").nBBh);
                    Assert.Equal(5, Get<int>(next, "m_nLineBytes"));
                    // Here line bytes stay as entered, 5 and not the 2 that 16 dots need, so 10
                    // rows * 5 = 50 bytes.
                    Assert.Equal(50, Pattern(next).Length);
                }
                finally
                {
                    next.Close();
                }
            });
        }

        [Fact]
        public void Start_KeepsTheDefaultsForIniValuesOutOfRange()
        {
            // Uses OnSta directly, because WithForm deletes the INI before starting the form.
            OnSta(() =>
            {
                CIniFile ini = new CIniFile(IniPath);
                // Each seeded value is out of range in its own way, and each must fall back to its
                // default of 24, 24 or 3.
                ini.SetIntValue("FONT", "WIDTH", 81);
                ini.SetIntValue("FONT", "HEIGHT", 0);
                ini.SetIntValue("FONT", "LINE_BYTES", 1);
                FormMain form = Start();
                try
                {
                    Assert.Equal(24, Get<BBox>(form, "m_FontBBox").nBBw);
                    Assert.Equal(24, Get<BBox>(form, "m_FontBBox").nBBh);
                    Assert.Equal(3, Get<int>(form, "m_nLineBytes"));
                }
                finally
                {
                    form.Close();
                    File.Delete(IniPath);
                }
            });
        }

        [Fact]
        public void Exit_ClosesAndSavesTheSettings()
        {
            WithForm(form =>
            {
                Click(form, "MenuFileExit_Click");
                // Exit closes and disposes the form, and writes the default settings to the INI.
                Assert.True(form.IsDisposed);
                CIniFile ini = new CIniFile(IniPath);
                Assert.Equal(24, ini.GetIntValue("FONT", "WIDTH", -1));
                Assert.Equal(3, ini.GetIntValue("FONT", "LINE_BYTES", -1));
                Assert.Equal(1, ini.GetIntValue("FILE", "LAST_FILE_FILTER_INDEX", -1));
            });
        }

        [Fact]
        public void Readme_FilesStandBesideTheProgram()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            // The readme files must be copied into the output directory. Each is checked for a
            // word in its own language.
            Assert.Contains("FontEdit", File.ReadAllText(Path.Combine(dir, "Readme_en.txt")));
            Assert.Contains("ビットマップ", File.ReadAllText(Path.Combine(dir, "Readme_jp.txt")));
        }

        // ShowVersion reads these from FontEdit.exe, the entry assembly when the program runs.
        [Fact]
        public void Version_ProductVersionAndCopyrightAreBuiltIn()
        {
            // Reads the FontEdit assembly by type, because under the test runner the entry
            // assembly is the test host.
            Assembly exe = typeof(FormMain).Assembly;
            FileVersionInfo info = FileVersionInfo.GetVersionInfo(exe.Location);
            Assert.Equal("FontEdit", info.ProductName);
            Assert.Equal("1.0", info.FileMajorPart + "." + info.FileMinorPart);
            Assert.NotEmpty(exe.GetCustomAttribute<AssemblyCopyrightAttribute>().Copyright);
        }
    }
}
