/*
 * Runs a bitmap font editor window that holds a whole glyph set in a FontData store and edits one
 * glyph at a time in a working byte array, m_FontPtn. Menu items and buttons route to shared
 * private helpers. Each helper that leaves the current glyph first writes the working pattern, and
 * any non-empty name, back into the store, then switches through SetFontIndex, which reloads the
 * pattern and refreshes the index, name and count boxes. Mouse events map pixels to dots through
 * pitches derived from the picture box size and the bounding box. Geometry and the last file
 * filter persist in an ini file beside the executable between Load and Closing.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;


namespace FontEdit
{
    public partial class FormMain : Form
    {
        //   Constants

        private const int    MAX_FONT_WIDTH  = 80;
        /// <summary>
        /// Upper limit for width and X offset values read from the ini file.
        /// </summary>
        private const int    MAX_FONT_HEIGHT = 80;
        /// <summary>
        /// Defaults used until the ini file or a loaded font replaces them.
        /// </summary>
        private const int    DFLT_FONT_WIDTH = 24;
        private const int    DFLT_FONT_HEIGHT = 24;
        /// <summary>
        /// Three bytes per row gives 24 bits, enough for the default 24-dot width.
        /// </summary>
        private const int    DFLT_LINE_BYTES = 3;
    
        /// <summary>
        /// Base values for the 1-based file dialog filter index: ARRAY + 1 is the .h filter and BDF
        /// + 1 is the .bdf filter.
        /// </summary>
        private const int    FILE_TYPE_ARRAY = 0;
        private const int    FILE_TYPE_BDF  = 1;
        
        //   Data Member
        private FontData    m_FontData = new FontData();

        /// <summary>
        /// Picture box size cached by CalcDotPitch; MenuOptionFontData reuses it without reading
        /// the control again.
        /// </summary>
        private Size        m_PictSize;
        /// <summary>
        /// Index of the glyph being edited, or -1 when the store holds no glyphs.
        /// </summary>
        private int         m_nFontIdx = -1;    
        /// <summary>
        /// Pixels per dot horizontally and vertically, shared by painting and by mouse-to-cell
        /// mapping.
        /// </summary>
        private int         m_WPitch;
        private int         m_HPitch;
        private string      m_FormTitle;
        /// <summary>
        /// Target of plain Save; empty means Save falls through to Save As.
        /// </summary>
        private string      m_FileName;
        /// <summary>
        /// Width, height and offsets of the glyph cell. nYoff is kept with the opposite sign to the
        /// value shown in the dialog and written to the ini file.
        /// </summary>
        private BBox        m_FontBBox;
        /// <summary>
        /// Bytes per glyph row; it can exceed the minimum the width needs, and the extra bytes act
        /// as padding.
        /// </summary>
        private int         m_nLineBytes;
        private FontInfo    m_FontInf;
        /// <summary>
        /// Working copy of the current glyph: nBBh rows of m_nLineBytes bytes each, with the most
        /// significant bit as the leftmost dot. Edits touch only this array until SetFontData
        /// stores it.
        /// </summary>
        private byte[]      m_FontPtn;

        /// <summary>
        /// Last cell painted while dragging, or (-1, -1) when no button is held.
        /// </summary>
        private Point       m_Pos;
        private bool        m_bPress;

        private CIniFile    m_IniFile;
        
        /// <summary>
        /// Format of the current file; SaveFile uses it to choose the writer.
        /// </summary>
        private eFileType   m_eFileType;
        /// <summary>
        /// 1-based filter index shared by the load and save dialogs and remembered through the ini
        /// file.
        /// </summary>
        private int         m_nLastFilterIdx;
        
        public FormMain()
        {
            // Default font properties, also reapplied whenever an array file is loaded, because
            // such files carry none.
            m_FontInf.sFoundry  = "Misc";
            m_FontInf.sFamily   = "Fixed";
            m_FontInf.sWeight   = "Medium";
            m_FontInf.sSlant    = "R";
            m_FontInf.sSetwidth = "Normal";
            m_FontInf.sSpacing  = "M";
            m_FontInf.sCharset  = "ISO8859";
            
            // Default geometry, which LoadIniFile may override before the store is created.
            m_FontBBox.nBBw     = DFLT_FONT_WIDTH;
            m_FontBBox.nBBh     = DFLT_FONT_HEIGHT;
            m_FontBBox.nXoff    = 0;
            m_FontBBox.nYoff    = 0;
            
            m_nLineBytes        = DFLT_LINE_BYTES;
            
            m_Pos.X = -1;
            m_Pos.Y = -1;
            m_bPress = false;
            
            m_eFileType         = eFileType.FILE_TYPE_NONE;
            // Starts on the C/C++ header filter.
            m_nLastFilterIdx    = FILE_TYPE_ARRAY + 1;

            // Builds the controls after the defaults are set; nothing here needs the controls yet.
            this.InitializeComponent();
        }

        //=================================================================================
        //   Form Open/Close Event
        //=================================================================================
        private void    FormMain_Load(object sender, System.EventArgs e)
        {
            // Panel stretches horizontally; the picture box stretches both ways, so
            // FormMain_Resize must recompute the dot pitch.
            this.panelCfg.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.PictBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        
            m_FormTitle = Application.ProductName;
            m_FileName = "";
            // The ini values must be in place before CalcDotPitch and Create, since both depend on
            // the bounding box and line bytes.
            LoadIniFile();
            
            CalcDotPitch();
        
            // Creates the store from the requested geometry, then reads the box back, so any
            // adjustment made by the store becomes the form's geometry.
            m_FontData.Create(m_FontBBox.nBBw, m_FontBBox.nBBh, m_nLineBytes);
            m_FontBBox = m_FontData.GetFontBBox();
            // Starts the store with one blank glyph so there is always something to edit.
            m_FontData.AddFontData(null, "");
            SetFontIndex(0);       
        }
        
        private void    FormMain_Closing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Persists the geometry in use at close, including geometry taken from a loaded file.
            SaveIniFile();
            m_FontData.Delete();
        }
        
        //=================================================================================
        //   Picture Box Event
        //=================================================================================
        private void    PictBox_Paint(object sender, PaintEventArgs e)
        {
            Graphics    gr;
            Pen        Bpen;
            Pen        Rpen;
            int        x, y, col, line, dot;
            int        wx0, wx1, wy0, wy1, num;
            
            int        base_ofs;
            int        base_line;
            
            base_ofs  = m_FontBBox.nXoff * -1;
            base_line = m_FontBBox.nBBh + m_FontBBox.nYoff;
        
            gr   = e.Graphics;
            
            // Dashed pens for the grid: black for ordinary lines, red for the origin column and
            // the baseline.
            Bpen = new Pen(Color.Black);
            Rpen = new Pen(Color.Red);
            
            Bpen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            Rpen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
        
            //  Font Data
            
            if (m_FontPtn != null) {
                for (y = 0; y < m_FontBBox.nBBh; y++) {
                    wy0 = m_HPitch * ( y + 0);
                    wy1 = m_HPitch * ( y + 1);
                
                    x = 0;
                    for (line = 0; line < m_nLineBytes; line++) {
                        num = (y * m_nLineBytes) + line;
                        
                        // Counts the dots still left in the row from this byte on, capped at 8.
                        // With width 20 and 3 line bytes the third byte draws 4 dots; padding
                        // bytes give zero or fewer and draw nothing.
                        col = m_FontBBox.nBBw - (line * 8);

                        if (col > 8) col = 8;
                        
                        for (x = 0; x < col; x++) {
                            dot = (line * 8) + x;
                            
                            wx0 = m_WPitch * ( dot + 0);
                            wx1 = m_WPitch * ( dot + 1);
                        
                            // Bit x is tested from the top: 0x80 >> 0 is the leftmost dot of the
                            // byte.
                            if ((m_FontPtn[num] & (0x80 >> x)) != 0) {
                                gr.FillRectangle(Brushes.Black, wx0, wy0, wx1 - wx0, wy1 - wy0);
                            }
                        }
                    }
                }
            }
        
            //  Line
            for (y = 0; y <= m_FontBBox.nBBh; y++) {
                wx0 = 0;
                wy0 = m_HPitch * y;
                wx1 = m_WPitch * m_FontBBox.nBBw;
                wy1 = wy0;
                if (y == base_line) {
                    gr.DrawLine(Rpen, wx0, wy0, wx1, wy1);
                } else {
                    gr.DrawLine(Bpen, wx0, wy0, wx1, wy1);
                }
            }
            
            //  Base
            for (x = 0; x <= m_FontBBox.nBBw; x++) {
                wx0 = m_WPitch * x;
                wy0 = 0;
                wx1 = wx0;
                wy1 = m_HPitch * m_FontBBox.nBBh;
                if (x == base_ofs) {
                    gr.DrawLine(Rpen, wx0, wy0, wx1, wy1);
                } else {
                    gr.DrawLine(Bpen, wx0, wy0, wx1, wy1);
                }
            }

            // The pens are created on every paint, so they are disposed here.
            Bpen.Dispose();
            Rpen.Dispose();
        }

        private void    FormMain_Resize(object sender, EventArgs e)
        {
            // Pitch follows the new picture box size; the invalidate then redraws the grid at that
            // scale.
            this.CalcDotPitch();
            this.PictBox.Invalidate();
        }
        
        private void    PictBox_MouseDown(object sender, MouseEventArgs e)
        {
            // Converts pixels to a cell; with pitch 16, a click at (50, 40) gives column 3, row 2.
            Point   pt = new Point(GetCol(e.X), GetRow(e.Y));
            
            // Ignores clicks in the margin past the last whole cell, for example x = 390 with
            // pitch 16 and width 24 gives column 24.
            if (pt.X < 0 || m_FontBBox.nBBw <= pt.X || pt.Y < 0 || m_FontBBox.nBBh <= pt.Y) return;
            
            m_Pos = pt;
            
            // The left button sets the dot and the right button clears it; other buttons only
            // record the position.
            if (e.Button == MouseButtons.Left) {
                SetDot(m_Pos.Y, m_Pos.X);
            } else if (e.Button == MouseButtons.Right) {
                ClearDot(m_Pos.Y, m_Pos.X);
            }
            
            // Enables drag painting in MouseMove until the button is released.
            m_bPress = true;
        }
        
        private void    PictBox_MouseUp(object sender, MouseEventArgs e)
        {
            // Resets the last cell so the next press paints even if it lands on the same cell.
            m_Pos.X = -1;
            m_Pos.Y = -1;
            m_bPress = false;
        }
        
        private void    PictBox_MouseMove(object sender, MouseEventArgs e)
        {
            // Moves without a held button are ignored.
            if (m_bPress != true) return;
            
            Point   pt = new Point(GetCol(e.X), GetRow(e.Y));
            
            if (pt.X < 0 || m_FontBBox.nBBw <= pt.X || pt.Y < 0 || m_FontBBox.nBBh <= pt.Y) return;
            // Skips moves within the same cell, so each cell is painted once per entry during a
            // drag.
            if (pt == m_Pos) return;
            
            m_Pos = pt;

            if (e.Button == MouseButtons.Left) {
                SetDot(m_Pos.Y, m_Pos.X);
            } else if (e.Button == MouseButtons.Right) {
                ClearDot(m_Pos.Y, m_Pos.X);
            }
        }

        //=================================================================================
        //   Menu Event
        //=================================================================================
        private void    MenuFileLoad_Click(object sender, EventArgs e)
        {
            LoadFile();
        }
        
        private void    MenuFileSave_Click(object sender, EventArgs e)
        {
            SaveFile();
        }
        
        private void    MenuFileSaveAs_Click(object sender, EventArgs e)
        {
            SaveFileAs();
        }

        private void    MenuFileSaveRange_Click(object sender, EventArgs e)
        {
            SaveRange();
        }

        private void    MenuFileClear_Click(object sender, EventArgs e)
        {
            // Clearing forgets the file name, so the next Save asks for one. The current geometry
            // is kept and the store is rebuilt with a single blank glyph.
            m_FileName = "";
            m_FontData.Delete();
            m_FontData.Create(m_FontBBox.nBBw, m_FontBBox.nBBh, m_nLineBytes);
            m_FontBBox = m_FontData.GetFontBBox();
            m_FontData.AddFontData(null, "");

            this.Text = m_FormTitle;
            SetFontIndex(0);
        }
        
        private void    MenuFileExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void    MenuViewPrev_Click(object sender, EventArgs e)
        {
            Prev();
        }
        
        private void    MenuViewNext_Click(object sender, EventArgs e)
        {
            Next();
        }
        
        private void    MenuEditAdd_Click(object sender, EventArgs e)
        {
            Add();
        }
        
        private void    MenuEditDelete_Click(object sender, EventArgs e)
        {
            Delete();
        }
        
        private void    MenuEditInsert_Click(object sender, EventArgs e)
        {
            Insert();
        }

        private void    MenuEditDeleteRange_Click(object sender, EventArgs e)
        {
            DeleteRange();
        }

        private void    MenuEditUp_Click(object sender, EventArgs e)
        {
            ShiftUp();
        }
        
        private void    MenuEditDown_Click(object sender, EventArgs e)
        {
            ShiftDown();
        }
        
        private void    MenuEditLeft_Click(object sender, EventArgs e)
        {
            ShiftLeft();
        }
        
        private void    MenuEditRight_Click(object sender, EventArgs e)
        {
            ShiftRight();
        }
        
        private void    MenuEditFlipHorizontal_Click(object sender, EventArgs e)
        {
            FlipHorizontal();
        }
        
        private void    MenuEditFlipVertical_Click(object sender, EventArgs e)
        {
            FlipVertical();
        }
        
        private void    MenuEditReverse_Click(object sender, EventArgs e)
        {
            Reverse();
        }

        private void    MenuEditReset_Click(object sender, EventArgs e)
        {
            EditReset();
        }
        
        private void    MenuEditCopy_Click(object sender, EventArgs e)
        {
            // Guards against index -1, which happens after loading an empty file.
            if ((0 <= m_nFontIdx) && (m_nFontIdx < m_FontData.Count()))
            {
                // Stores the working pattern first so the clipboard receives the edits made on
                // screen.
                m_FontData.SetFontData(m_nFontIdx, m_FontPtn);
                m_FontData.CopyToClipboard(m_nFontIdx);
            }
        }

        private void    MenuEditPaste_Click(object sender, EventArgs e)
        {
            if ((0 <= m_nFontIdx) && (m_nFontIdx < m_FontData.Count()))
            {
                m_FontData.PasteFromClipboard(m_nFontIdx);
                // Reloads the current index so the working pattern and display pick up the pasted
                // glyph.
                SetFontIndex(m_nFontIdx);
            }
        }

        //  Options
        private void    MenuOptionFontData_Click(object sender, EventArgs e)
        {
            FormFontInfo    form = new FormFontInfo();
            
            // The dialog gets the Y offset negated, in the same sign convention used by the ini
            // file.
            form.m_FontInf      = m_FontInf;
            form.m_nWidth       = m_FontBBox.nBBw;
            form.m_nHeight      = m_FontBBox.nBBh;
            form.m_nXoffset     = m_FontBBox.nXoff;
            form.m_nYoffset     = m_FontBBox.nYoff * -1;
            form.m_nLineBytes   = m_nLineBytes;
            
            if (form.ShowDialog(this) == DialogResult.OK)
            {
                int     nBBw;
                int     nBBh;
                int     nBBx;
                int     nBBy;
                int     nLB;
                
                nBBw = form.m_nWidth;
                nBBh = form.m_nHeight;
                nLB  = form.m_nLineBytes;
                nBBx = form.m_nXoffset;
                // Converted back to the internal sign before comparing with m_FontBBox.
                nBBy = form.m_nYoffset * -1;
                
                // Font properties are taken from the dialog without touching the glyphs.
                m_FontInf = form.m_FontInf;

                // Any change in size, line bytes or offsets rebuilds the store, discarding every
                // glyph and leaving one blank one; the file name is cleared so Save will ask for a
                // new target.
                if ((nBBw != m_FontBBox.nBBw) || 
                    (nBBh != m_FontBBox.nBBh) || 
                    (nLB  != m_nLineBytes) || 
                    (nBBx != m_FontBBox.nXoff) || 
                    (nBBy != m_FontBBox.nYoff))
                {
                    m_FileName = "";
                    m_FontBBox.nBBw = nBBw;
                    m_FontBBox.nBBh = nBBh;
                    m_FontBBox.nXoff = nBBx;
                    m_FontBBox.nYoff = nBBy;
                    m_nLineBytes = nLB;
                    
                    m_FontData.Delete();
                    m_FontData.Create(m_FontBBox.nBBw, m_FontBBox.nBBh, m_nLineBytes);
                    // The geometry and line bytes are read back from the new store, which may have
                    // adjusted them.
                    m_FontBBox = m_FontData.GetFontBBox();
                    m_nLineBytes = m_FontData.GetLineBytes();
                    m_FontData.AddFontData(null, "");
                    m_nFontIdx = 0;
                }

                // Recomputes the pitch from the cached picture size, because the cell count may
                // have changed.
                m_WPitch = (m_PictSize.Width - 1) / m_FontBBox.nBBw;
                m_HPitch = (m_PictSize.Height - 1) / m_FontBBox.nBBh;
                // Reloads the glyph at the current index, or at index 0 after a rebuild.
                SetFontIndex(m_nFontIdx);
            }
            form.Dispose();
        }

        //  Help
        private void    MenuHelpVersion_Click(object sender, EventArgs e)
        {
            ShowVersion();
        }
        
        private void    MenuHelpReadme_Click(object sender, EventArgs e)
        {
            String  execpath = Application.ExecutablePath;
            String  dirpath = Path.GetDirectoryName(execpath);
            // The readme is looked for next to the executable; Process.Start hands it to the
            // shell, which opens it with the associated program.
            String  readmepath = dirpath + @"\Readme_jp.txt";
            
            if (!File.Exists(readmepath))
            {
                MessageBox.Show(readmepath + "\nFile not found", "Error");
                return;
            }
            
            Process.Start(readmepath);
        }

        private void    MenuHelpReadmeEn_Click(object sender, EventArgs e)
        {
            String  execpath = Application.ExecutablePath;
            String  dirpath = Path.GetDirectoryName(execpath);
            String  readmepath = dirpath + @"\Readme_en.txt";
            
            if (!File.Exists(readmepath))
            {
                MessageBox.Show(readmepath + "\nFile not found", "Error");
                return;
            }
            
            Process.Start(readmepath);
        }

        //=================================================================================
        //   Button Event
        //=================================================================================
        private void    btnPrev_Click(object sender, EventArgs e)
        {
            Prev();
        }
        
        private void    btnNext_Click(object sender, EventArgs e)
        {
            Next();
        }
        
        private void    btnAdd_Click(object sender, EventArgs e)
        {
            Add();
        }
        
        private void    btnDelete_Click(object sender, EventArgs e)
        {
            Delete();
        }
        
        private void    btnInsert_Click(object sender, EventArgs e)
        {
            Insert();
        }
        
        private void    btnUp_Click(object sender, EventArgs e)
        {
            ShiftUp();
        }
        private void    btnDown_Click(object sender, EventArgs e)
        {
            ShiftDown();
        }
        private void    btnLeft_Click(object sender, EventArgs e)
        {
            ShiftLeft();
        }
        private void    btnRight_Click(object sender, EventArgs e)
        {
            ShiftRight();
        }
        
        private void    btnFlipHrz_Click(object sender, EventArgs e)
        {
            FlipHorizontal();
        }
        
        private void    btnFlipVrt_Click(object sender, EventArgs e)
        {
            FlipVertical();
        }
        
        private void    btnReverse_Click(object sender, EventArgs e)
        {
            Reverse();
        }
        
        private void    btnReset_Click(object sender, EventArgs e)
        {
            EditReset();
        }

        //   Text Index
        private void    textBoxIndex_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                int     index;

                // Text that is not a number becomes -1 and so takes the out-of-range branch.
                if (!int.TryParse(textBoxIndex.Text, out index))
                {
                    index = -1;
                }
                //   Move to specified index
                if ((0 <= index) && (index < m_FontData.Count()))
                {
                    // Switches directly through SetFontIndex.
                    SetFontIndex(index);
                }
                else
                {
                    // An invalid entry is replaced by the index currently shown.
                    textBoxIndex.Text = m_nFontIdx.ToString();
                }
            }
        }

        //=================================================================================
        //   Private Function
        //=================================================================================
        private void    ShowVersion()
        {
            String  copyright = "";
            String  version   = "";
            String  message;
            
            FileVersionInfo    v_info;
            v_info = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);
        
            object[] atts = Assembly.GetEntryAssembly().GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
            if (0 < atts.Length)
            {
                copyright = ((AssemblyCopyrightAttribute)atts[0]).Copyright;
            }

            // Only the major and minor file version parts are shown, for example 1.2.
            version = v_info.FileMajorPart.ToString() + "." + v_info.FileMinorPart.ToString();
            message = Application.ProductName + "Ver." + version;
            message = message + "\n" + copyright;
            MessageBox.Show(message, "About " + Application.ProductName);
        }
        
        private void    CalcDotPitch()
        {
            m_PictSize = PictBox.Size;
            // Subtracting 1 keeps the closing grid line inside the control: with 400 pixels and 24
            // dots, 399 / 24 = 16, so the last line is at x = 384.
            m_WPitch = (m_PictSize.Width - 1) / m_FontBBox.nBBw;
            m_HPitch = (m_PictSize.Height - 1) / m_FontBBox.nBBh;
        }
        
        //   Ini File
        private void    LoadIniFile()
        {
            String   execpath   = Application.ExecutablePath;
            String   dirpath    = Path.GetDirectoryName(execpath);
            String   basepath   = Path.GetFileNameWithoutExtension(execpath);
            // The ini file is named after the executable, for example FontEdit.ini in the same
            // directory.
            String   inipath    = dirpath + @"\" + basepath + ".ini";
            int      value;
            
            m_IniFile = new CIniFile(inipath);

            // Each read falls back to the current value; out-of-range values keep the default.
            value = m_IniFile.GetIntValue("FONT", "WIDTH", m_FontBBox.nBBw);
            if ((0 < value) && (value <= MAX_FONT_WIDTH))
            {
                m_FontBBox.nBBw = value;
            }

            value = m_IniFile.GetIntValue("FONT", "HEIGHT", m_FontBBox.nBBh);
            if ((0 < value) && (value <= MAX_FONT_HEIGHT))
            {
                m_FontBBox.nBBh = value;
            }

            // Minimum bytes per row is the width divided by 8, rounded up: width 20 gives 2 with a
            // remainder, so 3.
            int     default_line_bytes;
            default_line_bytes = m_FontBBox.nBBw / 8;
            if ((m_FontBBox.nBBw % 8) > 0)
            {
                default_line_bytes++;
            }

            value = m_IniFile.GetIntValue("FONT", "LINE_BYTES", m_nLineBytes);
            // A stored line byte count below that minimum is raised to it; larger values are kept
            // as padding.
            if (value < default_line_bytes)
            {
                m_nLineBytes = default_line_bytes;
            }
            else
            {
                m_nLineBytes = value;
            }

            value = m_IniFile.GetIntValue("FONT", "XOFFSET", m_FontBBox.nXoff);
            // Only positive X offsets up to MAX_FONT_WIDTH are accepted; zero or negative values
            // keep the current offset.
            if ((0 < value) && (value <= MAX_FONT_WIDTH))
            {
                m_FontBBox.nXoff = value;
            }

            // The ini file holds the Y offset negated. A value is accepted while it is below the
            // height: with height 24, YOFFSET 4 gives nYoff = -4, while 24 is ignored.
            value = m_IniFile.GetIntValue("FONT", "YOFFSET", m_FontBBox.nYoff * -1);
            if ((m_FontBBox.nBBh - value) > 0)
            {
                m_FontBBox.nYoff = value * -1;
            }
            
            value = m_IniFile.GetIntValue("FILE", "LAST_FILE_FILTER_INDEX", m_nLastFilterIdx);
            // Accepts filter indexes from 1 to FILE_TYPE_BDF + 3, which is 4.
            if ((FILE_TYPE_ARRAY + 1 <= value) && ( value <= FILE_TYPE_BDF + 3))
            {
                m_nLastFilterIdx = value;
            }
        }

        private void    SaveIniFile()
        {
            // Writes the same keys LoadIniFile reads, with the Y offset negated back.
            m_IniFile.SetIntValue("FONT", "WIDTH", m_FontBBox.nBBw);
            m_IniFile.SetIntValue("FONT", "HEIGHT", m_FontBBox.nBBh);
            m_IniFile.SetIntValue("FONT", "XOFFSET", m_FontBBox.nXoff);
            m_IniFile.SetIntValue("FONT", "YOFFSET", m_FontBBox.nYoff * -1);
            m_IniFile.SetIntValue("FONT", "LINE_BYTES", m_nLineBytes);
            m_IniFile.SetIntValue("FILE", "LAST_FILE_FILTER_INDEX", m_nLastFilterIdx);
        }

        private bool    LoadFile()
        {
            OpenFileDialog      dlg   = new OpenFileDialog();
            
            dlg.Filter              = "C/C++ Array Header File(*.h)|*.h|BDF Format File(*.bdf)|*.bdf|All Files(*.*)|*.*";
            dlg.FilterIndex         = m_nLastFilterIdx;
            dlg.CheckFileExists     = true;
            dlg.RestoreDirectory    = true;
            dlg.Title               = "Select the File for Loading";
            
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // The chosen filter is remembered, but the file extension, not the filter, decides
                // the parser.
                m_nLastFilterIdx = dlg.FilterIndex;

                String  ext = Path.GetExtension(dlg.FileName);
                // A .bdf extension in any letter case goes to the BDF loader; every other
                // extension is parsed as a C/C++ array.
                if (ext.ToLower() == ".bdf")
                {
                    //  BDF Format
                    if (LoadBdfFile(dlg.FileName))
                    {
                        // The title shows the file only when loading succeeds.
                        this.Text = m_FormTitle + " " + dlg.FileName;
                    }
                }
                else
                {
                    //  C++ Array File
                    if (LoadArrayFile(dlg.FileName))
                    {
                        this.Text = m_FormTitle + " " + dlg.FileName;
                    }
                }
            }
            // Returns true even when the dialog is cancelled or loading fails.
            return true;
        }
        
        private bool    SaveFile()
        {
            bool    bResult = false;
        
            //  update
            m_FontData.SetFontData(m_nFontIdx, m_FontPtn);

            //  save
            if (m_FileName.Length > 0)
            {
                // The writer follows the format of the last load or Save As; the C array writer
                // also covers the case where no format has been set.
                if (m_eFileType == eFileType.FILE_TYPE_BDF)
                {
                    //  BDF Format File
                    bResult = SaveBdfFile(m_FileName);
                }
                else
                {
                    //  C/C++ Array File
                    bResult = SaveArrayFile(m_FileName);
                }
            }
            else
            {
                // With no file name yet, Save behaves as Save As.
                bResult = SaveFileAs();
            }
            
            return bResult;
        }
        
        private bool    SaveFileAs()
        {
            // Starts true, so cancelling the dialog reports success and leaves the file name and
            // format unchanged.
            bool    bResult = true;
        
            //  update
            m_FontData.SetFontData(m_nFontIdx, m_FontPtn);

            SaveFileDialog      dlg = new SaveFileDialog();
            
            dlg.Filter              = "C/C++ Array Header File(*.h)|*.h|BDF Format File(*.bdf)|*.bdf|All Files(*.*)|*.*";
            dlg.FilterIndex         = m_nLastFilterIdx;
            dlg.OverwritePrompt     = true;
            dlg.RestoreDirectory    = true;
            dlg.CheckPathExists     = true;
            dlg.Title               = "Specify the File for Saving";
            
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                m_nLastFilterIdx = dlg.FilterIndex;

                String  ext = Path.GetExtension(dlg.FileName);
                // The format follows the extension: a name ending in .txt is saved as a C array
                // even with the BDF filter selected.
                if (ext.ToLower() == ".bdf")
                {
                    //  BDF Format File
                    if (!(bResult = SaveBdfFile(dlg.FileName)))
                    {
                        MessageBox.Show("Save As " + dlg.FileName + " Error");
                    }
                }
                else
                {
                    //  C/C++ Array File
                    if (!(bResult = SaveArrayFile(dlg.FileName)))
                    {
                        MessageBox.Show("Save As " + dlg.FileName + " Error");
                    }
                }
                // Save then writes to the new file in its format.
                if (bResult)
                {
                    m_FileName  = dlg.FileName;
                    m_eFileType = (ext.ToLower() == ".bdf") ? eFileType.FILE_TYPE_BDF : eFileType.FILE_TYPE_C_ARRAY;
                    this.Text   = m_FormTitle + " " + dlg.FileName;
                }
            }
            return bResult;
        }

        private bool    SaveRange()
        {
            // Starts true, so cancelling the file dialog returns true; cancelling the range dialog
            // returns false.
            bool        bResult = true;
            int         nStartIdx;
            int         nEndIdx;
            int         nTmpIdx;

        
            //  update
            m_FontData.SetFontData(m_nFontIdx, m_FontPtn);

            //  range
            nStartIdx   = 0;
            nEndIdx     = -1;

            FormRange   formRange   = new FormRange();
            formRange.m_sMsg        = "Please input the Save Range.";
            formRange.m_nStartIdx   = 0;
            // The dialog opens with the full range, 0 to Count - 1.
            formRange.m_nEndIdx     = m_FontData.Count() - 1;
            
            if (formRange.ShowDialog(this) == DialogResult.OK)
            {
                nStartIdx   = formRange.m_nStartIdx;
                nEndIdx     = formRange.m_nEndIdx;
                
                // A reversed range is swapped, so 9..3 becomes 3..9.
                if ( nStartIdx > nEndIdx )
                {
                    nTmpIdx     = nStartIdx;
                    nStartIdx   = nEndIdx;
                    nEndIdx     = nTmpIdx;
                }

                //   error check
                if (nStartIdx >= m_FontData.Count())
                {
                    MessageBox.Show("There is no data in the specified range.");
                    return false;
                }
                
                // An end past the last glyph is clamped to Count - 1: with 10 glyphs, 5..20
                // becomes 5..9.
                if (nEndIdx > (m_FontData.Count() - 1))
                {
                    nEndIdx = m_FontData.Count() - 1;
                }
                
                if (nEndIdx < nStartIdx)
                {
                    MessageBox.Show("There is no data to be saved.");
                    return false;
                }
            } else{
                return false;
            }

            SaveFileDialog      dlg = new SaveFileDialog();
            
            dlg.Filter              = "C/C++ Array Header File(*.h)|*.h|BDF Format File(*.bdf)|*.bdf|All Files(*.*)|*.*";
            dlg.FilterIndex         = m_nLastFilterIdx;
            dlg.OverwritePrompt     = true;
            dlg.RestoreDirectory    = true;
            dlg.CheckPathExists     = true;
            dlg.Title               = "Specify the File for Saving";
            
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                m_nLastFilterIdx = dlg.FilterIndex;

                String  ext = Path.GetExtension(dlg.FileName);
                if (ext.ToLower() == ".bdf")
                {
                    //  BDF Format File
                    if (!(bResult = SaveBdfFile(dlg.FileName, nStartIdx, nEndIdx)))
                    {
                        MessageBox.Show("Save As " + dlg.FileName + " Error");
                    }
                }
                else
                {
                    //  C/C++ Array File
                    if (!(bResult = SaveArrayFile(dlg.FileName, nStartIdx, nEndIdx)))
                    {
                        MessageBox.Show("Save As " + dlg.FileName + " Error");
                    }
                }
            }
            return bResult;
        }

        //   File Operation
        private bool    LoadArrayFile(String fname)
        {
            // The current width, height and line bytes are passed because the loader is given the
            // geometry to use for the array file.
            if (m_FontData.Load(fname, m_FontBBox.nBBw, m_FontBBox.nBBh, m_nLineBytes) == false) {
                return false;
            }
            
            //  size
            m_FontBBox = m_FontData.GetFontBBox();
            m_nLineBytes = m_FontData.GetLineBytes();

            //  FontInfo
            m_FontInf.sFoundry  = "Misc";
            m_FontInf.sFamily   = "Fixed";
            m_FontInf.sWeight   = "Medium";
            m_FontInf.sSlant    = "R";
            m_FontInf.sSetwidth = "Normal";
            m_FontInf.sSpacing  = "M";
            m_FontInf.sCharset  = "ISO8859";

            // Pitch is recomputed because the loaded box may differ in size.
            CalcDotPitch();

            if (m_FontData.Count() > 0)
            {
                // The file name is kept only when the file yielded glyphs; an empty result leaves
                // index -1 and shows a count of 0.
                m_FileName = fname;
                SetFontIndex(0);
            }
            else
            {
                m_nFontIdx = -1;
                textBoxCount.Text = m_FontData.Count().ToString();
            }
        
            // The format is set even when no glyphs were loaded.
            m_eFileType = eFileType.FILE_TYPE_C_ARRAY;
        
            return true;
        }
        
        private bool    LoadBdfFile(String fname)
        {
            if (m_FontData.LoadBdf(fname) == false) return false;
                
            m_FontBBox = m_FontData.GetFontBBox();
            m_nLineBytes = m_FontData.GetLineBytes();
            // BDF files carry their own properties, which replace the form's values and are
            // written back by SaveBdfFile.
            m_FontInf = m_FontData.GetFontInfo();

            CalcDotPitch();
            if (m_FontData.Count() > 0)
            {
                m_FileName = fname;
                SetFontIndex(0);
            }
            else
            {
                m_nFontIdx = -1;
                textBoxCount.Text = m_FontData.Count().ToString();
            }

            m_eFileType = eFileType.FILE_TYPE_BDF;

            return true;
        }
        
        /// <summary>
        /// start = 0 and end = -1 are the values plain Save and Save As pass to the store;
        /// SaveRange passes an explicit range.
        /// </summary>
        private bool    SaveArrayFile(String fname, int start=0, int end=-1)
        {
            if (m_FontData.Save(fname, start, end) == false) {
                return false;
            }
            return true;
        }
        
        private bool    SaveBdfFile(String fname, int start=0, int end=-1)
        {
            // BDF output also writes the font properties held in m_FontInf.
            if (m_FontData.SaveBdf(fname, m_FontInf, start, end) == false) {
                return false;
            }
            return true;
        }

        //   Edit
        private void    Prev()
        {
            // Stores the working pattern, and the name when the box is not empty, before moving;
            // an empty name box leaves the stored name as it was.
            m_FontData.SetFontData(m_nFontIdx, m_FontPtn);
            if (textBoxName.Text.Length > 0)
            {
                m_FontData.SetFontDataName(m_nFontIdx, textBoxName.Text);
            }
            
            // Stays put at the first glyph; the Prev button is also disabled there by
            // SetFontIndex.
            if (m_nFontIdx > 0)
            {
                SetFontIndex(m_nFontIdx - 1);
            }
        }
        
        private void    Next()
        {
            m_FontData.SetFontData(m_nFontIdx, m_FontPtn);
            if (textBoxName.Text.Length > 0)
            {
                m_FontData.SetFontDataName(m_nFontIdx, textBoxName.Text);
            }
            
            // Stays put at the last glyph.
            if (m_nFontIdx < m_FontData.Count()-1)
            {
                SetFontIndex(m_nFontIdx + 1);
            }
        }
        
        private void    Add()
        {
            m_FontData.SetFontData(m_nFontIdx, m_FontPtn);
            if (textBoxName.Text.Length > 0)
            {
                m_FontData.SetFontDataName(m_nFontIdx, textBoxName.Text);
            }
            
            // Appends a blank glyph and moves to it, so Add always lands on the end of the set.
            m_FontData.AddFontData(null, "");
            m_nFontIdx = m_FontData.Count() - 1;
            SetFontIndex(m_nFontIdx);
        }
        
        private void    Delete()
        {
            int nCount;
            
            nCount = m_FontData.Count();
            // No change is stored first, since the current glyph is the one being removed.
            if (m_nFontIdx >= nCount) return;

            //  1Font
            if (nCount > 1)
            {
                // With several glyphs the current one is removed; deleting the last one moves the
                // index back, so with 5 glyphs, deleting index 4 leaves index 3.
                m_FontData.DeleteFontData(m_nFontIdx);
                nCount = m_FontData.Count();
                if (m_nFontIdx >= nCount)
                {
                    m_nFontIdx = nCount - 1;
                }
            }
            else
            {
                // The final glyph is cleared rather than removed, so the store never becomes
                // empty.
                m_nFontIdx = 0;
                m_FontData.ClearFontData(m_nFontIdx);
            }
            
            SetFontIndex(m_nFontIdx);
        }

        private void    DeleteRange()
        {
            FormRange formRange;
            formRange = new FormRange();
            formRange.m_sMsg = "Please input the Delete Range.";
            if (formRange.ShowDialog(this) == DialogResult.OK)
            {
                int nStartIdx   = formRange.m_nStartIdx;
                int nEndIdx     = formRange.m_nEndIdx;

                // The current glyph's edits are stored first, so they stay when it is not in the range.
                m_FontData.SetFontData(m_nFontIdx, m_FontPtn);
                if (textBoxName.Text.Length > 0)
                {
                    m_FontData.SetFontDataName(m_nFontIdx, textBoxName.Text);
                }

                //  check
                if (nStartIdx > nEndIdx)
                {
                    int nIdxTmp = nStartIdx;
                    nStartIdx = nEndIdx;
                    nEndIdx = nIdxTmp;
                }
                if (nStartIdx >= m_FontData.Count()) return;
                if (nEndIdx > (m_FontData.Count() - 1)) nEndIdx = m_FontData.Count() - 1;

                //   delete
                for (int nDelIdx = nEndIdx;  nDelIdx >= nStartIdx ; nDelIdx--)
                {
                    if ((0<=nDelIdx) && (nDelIdx < m_FontData.Count()))
                    {
                        // When one glyph remains it is cleared and the loop ends, so at least one
                        // glyph always exists.
                        if (m_FontData.Count() > 1) { //  more than 1 font
                            m_FontData.DeleteFontData(nDelIdx);
                        }
                        else
                        { // only 1 font
                            m_FontData.ClearFontData(nDelIdx);
                            break;
                        }
                    }
                }

                //   current font index
                if (m_nFontIdx > (m_FontData.Count() - 1)) m_nFontIdx = m_FontData.Count() - 1;

                SetFontIndex(m_nFontIdx);
            }
        }

        private void    Insert()
        {
            m_FontData.SetFontData(m_nFontIdx, m_FontPtn);
            if (textBoxName.Text.Length > 0)
            {
                m_FontData.SetFontDataName(m_nFontIdx, textBoxName.Text);
            }
            
            // Inserts a blank glyph at the current index, then reloads that index so the display
            // shows what now sits there.
            m_FontData.InsertFontData(m_nFontIdx, null, "");
            SetFontIndex(m_nFontIdx);
        }
        
        private void    ShiftUp()
        {
            // The shift and flip helpers rewrite the working pattern in place; the store sees the
            // result only on the next SetFontData.
            FontData.ShiftUp(
                    m_FontBBox.nBBw, 
                    m_FontBBox.nBBh, 
                    m_nLineBytes, 
                    ref m_FontPtn
                );
            PictBox.Invalidate();
        }
        
        private void    ShiftDown()
        {
            FontData.ShiftDown(
                    m_FontBBox.nBBw, 
                    m_FontBBox.nBBh, 
                    m_nLineBytes, 
                    ref m_FontPtn
                );
            PictBox.Invalidate();
        }
        
        private void    ShiftLeft()
        {
            FontData.ShiftLeft(
                    m_FontBBox.nBBw, 
                    m_FontBBox.nBBh, 
                    m_nLineBytes, 
                    ref m_FontPtn
                );
            PictBox.Invalidate();
        }
        
        private void    ShiftRight()
        {
            FontData.ShiftRight(
                    m_FontBBox.nBBw, 
                    m_FontBBox.nBBh, 
                    m_nLineBytes, 
                    ref m_FontPtn
                );
            PictBox.Invalidate();
        }
        
        private void    FlipHorizontal()
        {
            FontData.FlipHorizontal(
                    m_FontBBox.nBBw, 
                    m_FontBBox.nBBh, 
                    m_nLineBytes, 
                    ref m_FontPtn
                );
            PictBox.Invalidate();
        }
        
        private void    FlipVertical()
        {
            FontData.FlipVertical(
                    m_FontBBox.nBBw, 
                    m_FontBBox.nBBh, 
                    m_nLineBytes, 
                    ref m_FontPtn
                );
            PictBox.Invalidate();
        }
        
        private void    Reverse()
        {
            // Reverse also works only on the working pattern and takes effect in the store at the
            // next commit.
            FontData.Reverse(
                    m_FontBBox.nBBw, 
                    m_FontBBox.nBBh, 
                    m_nLineBytes, 
                    ref m_FontPtn
                );
            PictBox.Invalidate();
        }
        
        private void    EditReset()
        {
            // Replaces the working pattern with the store's entry for this index; the store
            // changes only through SetFontData, which navigation, copy and save paths call.
            m_FontPtn = m_FontData.GetFontData(m_nFontIdx);
            PictBox.Invalidate();
        }

        private void    SetDot(int row, int col)
        {
            int     idx;
            int     pos;
            int     bit;
            
            // With 3 line bytes, row 2, column 10 gives byte 2 * 3 + 1 = 7, bit position 2, mask
            // 0x20.
            idx = GetDataIdx(row, col);
            pos = GetDataBitPos(col);
            bit = 0x80 >> pos;
        
            // Only the targeted bit changes; the other dots in the byte are kept.
            m_FontPtn[idx] |= (byte)bit;
            PictBox.Invalidate();
        }
        
        private void    ClearDot(int row, int col)
        {
            int     idx;
            int     pos;
            int     bit;
        
            idx = GetDataIdx(row, col);
            pos = GetDataBitPos(col);
            bit = 0x80 >> pos;
            
            // The complement of the mask clears one dot and leaves the others.
            m_FontPtn[idx] &= (byte)(~bit);
            PictBox.Invalidate();
        }
        
        private int     GetRow(int y)
        {
            // Integer division maps any pixel within a cell to that cell.
            int     num = y / m_HPitch;
            return(num);
        }
        
        private int     GetCol(int x)
        {
            int     num = x / m_WPitch;
            return(num);
        }
        
        private int     GetDataIdx(int row, int col)
        {
            int     num;
            
            // Each row starts at row * m_nLineBytes, so padding bytes are skipped when addressing
            // later rows.
            num = (row * m_nLineBytes) + (col / 8);
            return(num);
        }
        
        private int     GetDataBitPos(int col)
        {
            int     pos;
            
            // Position within the byte, counted from the most significant bit.
            pos = col % 8;
            return(pos);
        }
        
        //   Display
        private void    SetFontIndex(int Idx)
        {
            // Loads the glyph without storing the previous one; callers that keep edits call
            // SetFontData before this.
            m_nFontIdx = Idx;
            m_FontPtn = m_FontData.GetFontData(m_nFontIdx);
            
            textBoxIndex.Text = m_nFontIdx.ToString();
            textBoxName.Text  = m_FontData.GetFontDataName(m_nFontIdx);

            // Next is enabled only below the last index and Prev only above 0; with a single glyph
            // both are disabled.
            if (m_nFontIdx < m_FontData.Count()-1)
            {
                btnNext.Enabled = true;
            }
            else
            {
                btnNext.Enabled = false;
            }
            
            if (m_nFontIdx > 0)
            {
                btnPrev.Enabled = true;
            }
            else
            {
                btnPrev.Enabled = false;
            }
            textBoxCount.Text = m_FontData.Count().ToString();
            
            // Redraws the grid with the newly loaded pattern.
            PictBox.Invalidate();
        }

    }
}
