/*
 * Holds a fixed-cell bitmap font in memory and moves it to and from two text formats: C source
 * with one unsigned char array per glyph, and BDF. Every glyph is a byte array of LineBytes ×
 * Height bytes, rows top to bottom, with the leftmost pixel in bit 0x80 of each row's first byte.
 * A second list holds each glyph's BDF header at the same index. Create (which Load and LoadBdf
 * call) must run first: it fixes the cell size and sets the enable flag that most editing methods
 * check, and Delete resets everything. BDF glyphs smaller than the cell are shifted into place
 * after reading and shifted back in a copy when saving, using the same static shift, flip and
 * invert helpers that back the per-index edit methods.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;

namespace FontEdit
{
    public class FontData
    {
        /// <summary>
        /// Points per inch. With PIXEL_PER_INCH it turns a pixel height into a point size in Create
        /// and a cell width into SWIDTH in InitCharHdr.
        /// </summary>
        public const int POINT_PER_INCH = 72;
        /// <summary>
        /// Resolution given to every font made by Create. It is written as both SIZE resolutions
        /// and as 75-75 in a generated FONT name.
        /// </summary>
        public const int PIXEL_PER_INCH = 75;

        /// <summary>
        /// Glyph bitmaps, each m_nDataSize bytes when made here. Entry i belongs with header i in
        /// m_CharHdr.
        /// </summary>
        List<byte[]> m_lstFontList;
        /// <summary>
        /// Path of the last file that Load or LoadBdf read at least one glyph from.
        /// </summary>
        string m_sFileName;

        int m_nWidth;
        int m_nHeight;
        /// <summary>
        /// Bytes per bitmap row. It is at least width rounded up to whole bytes and may be wider,
        /// so a row can end in padding bits.
        /// </summary>
        int m_nLineBytes;
        /// <summary>
        /// LineBytes × Height. It is the size of every cell this class allocates and the bound for
        /// loops over a cell's bytes.
        /// </summary>
        int m_nDataSize;
        /// <summary>
        /// Set by Create and cleared by Delete. While it is false, most public methods return
        /// false, null or an empty string.
        /// </summary>
        bool m_bEnable;

        /// <summary>
        /// Font-wide BDF header. The add, insert and delete methods keep its nChars in step with
        /// the glyph count.
        /// </summary>
        BdfHead m_BdfHdr;
        List<CharHead> m_CharHdr;
        /// <summary>
        /// FontInfo is a value type, since its fields are assigned without construction, so its
        /// XLFD parts are copied in and out by value.
        /// </summary>
        FontInfo m_FontInf;

        /// <summary>
        /// Starts empty and disabled with default XLFD parts; Create is still needed before glyphs
        /// can be added.
        /// </summary>
        public FontData()
        {
            m_sFileName = "";
            m_nWidth = 0;
            m_nHeight = 0;
            m_nLineBytes = 0;
            m_nDataSize = 0;
            m_bEnable = false;

            m_lstFontList = new List<byte[]>();

            m_BdfHdr = new BdfHead();
            m_CharHdr = new List<CharHead>();

            m_FontInf.sFoundry = "Misc";
            m_FontInf.sFamily = "Fixed";
            m_FontInf.sWeight = "Medium";
            m_FontInf.sSlant = "R";
            m_FontInf.sSetwidth = "Normal";
            m_FontInf.sSpacing = "M";
            m_FontInf.sCharset = "ISO8859";
        }

        /// <summary>
        /// Finalizer that empties the lists and the header and drops the references; it runs only
        /// when the garbage collector finalizes the object.
        /// </summary>
        ~FontData()
        {
            if (m_lstFontList != null)
            {
                m_lstFontList.Clear();
            }
            if (m_BdfHdr != null)
            {
                m_BdfHdr.Clear();
            }
            if (m_CharHdr != null)
            {
                m_CharHdr.Clear();
            }
            m_lstFontList = null;
            m_BdfHdr = null;
            m_CharHdr = null;
        }

        /// <summary>
        /// Glyph count; valid indexes for the per-glyph methods are 0 to Count() - 1.
        /// </summary>
        public int Count()
        {
            return m_lstFontList.Count;
        }

        public int GetDataSize()
        {
            return m_nDataSize;
        }

        public int GetWidth()
        {
            return m_nWidth;
        }

        public int GetHeight()
        {
            return m_nHeight;
        }

        public int GetLineBytes()
        {
            return m_nLineBytes;
        }

        /// <summary>
        /// After LoadBdf this is the file's FONTBOUNDINGBOX; after Create it is the cell size with
        /// zero offsets.
        /// </summary>
        public BBox GetFontBBox()
        {
            return m_BdfHdr.stFontBBX;
        }

        /// <summary>
        /// Returns a copy, because FontInfo is a value type.
        /// </summary>
        public FontInfo GetFontInfo()
        {
            return m_FontInf;
        }

        /// <summary>
        /// Starts a new empty font with the given cell size and returns true. Any existing glyphs
        /// are discarded first through Delete.
        /// </summary>
        public bool Create(int width, int height, int line_bytes)
        {
            Delete();

            // The minimum row size is width rounded up to whole bytes: width 12 gives 1 + 1 = 2. A
            // smaller line_bytes, including 0, is raised to this.
            int min_line_bytes = width / 8;
            if ((width % 8) > 0)
            {
                min_line_bytes++;
            }
            if (line_bytes < min_line_bytes)
            {
                line_bytes = min_line_bytes;
            }
            m_nWidth = width;
            m_nHeight = height;
            m_nLineBytes = line_bytes;
            // Example: width 12, height 16 and line_bytes 2 give 32 bytes per glyph.
            m_nDataSize = m_nLineBytes * m_nHeight;

            // The point size is the pixel height at 75 dpi in 72 points per inch, rounded up.
            // Height 16 gives 72 × 16 / 75 = 15.36, stored as 16; height 25 gives exactly 24.
            double dPoint = (double)POINT_PER_INCH * m_nHeight / PIXEL_PER_INCH;

            m_BdfHdr.sVersion = "2.1";
            m_BdfHdr.stSize.nPoint = (int)dPoint;
            if (m_BdfHdr.stSize.nPoint < dPoint)
            {
                m_BdfHdr.stSize.nPoint ++;
            }
            m_BdfHdr.stSize.nXres = PIXEL_PER_INCH;
            m_BdfHdr.stSize.nYres = PIXEL_PER_INCH;
            // The font box is the cell with zero offsets, so glyphs made here need no shifting
            // when saved as BDF.
            m_BdfHdr.stFontBBX.nBBw = m_nWidth;
            m_BdfHdr.stFontBBX.nBBh = m_nHeight;
            m_BdfHdr.stFontBBX.nXoff = 0;
            m_BdfHdr.stFontBBX.nYoff = 0;
            // An empty FONT name makes SaveBdfHead build one from the FontInfo parts and these
            // sizes.
            m_BdfHdr.sFont = "";

            // Every row lies above the baseline: descent 0 and ascent equal to the cell height.
            int font_descent = 0;            
            int font_ascent  = m_nHeight;
            
            string pstr;
            
            pstr = "FONT_DESCENT " + font_descent.ToString();
            m_BdfHdr.slProperty.Add(pstr);
            pstr = "FONT_ASCENT " + font_ascent.ToString();
            m_BdfHdr.slProperty.Add(pstr);

            // Reset to zero; each AddFontData or InsertFontData then adds one.
            m_BdfHdr.nChars = 0;

            // Enabling comes last, so the add, get and set methods from here on work with this
            // cell size.
            m_bEnable = true;

            return true;
        }


        /// <summary>
        /// Removes every glyph and header, and sets the sizes to zero and the enable flag to false.
        /// Create and Load call it before building a new font.
        /// </summary>
        public void Delete()
        {
            int i;

            // Walks backward so that RemoveAt never moves an entry still to be visited.
            for (i = m_lstFontList.Count - 1; i >= 0; i--)
            {
                m_lstFontList[i] = null;
                m_lstFontList.RemoveAt(i);
            }
            for (i = m_CharHdr.Count - 1; i >= 0; i--)
            {
                m_CharHdr[i] = null;
                m_CharHdr.RemoveAt(i);
            }
            m_CharHdr.Clear();
            m_BdfHdr.Clear();

            m_nWidth = 0;
            m_nHeight = 0;
            m_nLineBytes = 0;
            m_nDataSize = 0;
            m_bEnable = false;
        }

        /// <summary>
        /// Reads a C source file of unsigned char arrays, one glyph per array. width, height and
        /// line_bytes set the cell unless the file's Width/Height/LineBytes comment gives other
        /// values, in which case the font is rebuilt from those. Each array's name becomes the
        /// glyph name, and its 0xNN values fill the cell in order. Returns false if opening or
        /// parsing throws.
        /// </summary>
        public bool Load(string fname, int width, int height, int line_bytes)
        {
            string str="";
            int    i, j;
            string[] sp;
            
            Char[] StrSep = {' ', '\t'};
            
            string stmp;
            bool read_flg, comment_flg, array_flg;
            string fname_tmp;
            string name_tmp, val_tmp;
            int w, h, lb;
            int nPos = -1;

            // j counts the arrays read so far, so glyph j - 1 is the one being filled; i is the
            // next byte position inside it.
            j = 0;
            i = 0;
            // -1 marks a header value as not seen; only positive values are compared with the
            // arguments.
            w = -1;
            h = -1;
            lb = -1;
            
            System.IO.StreamReader file = null;
            try
            {
                // The file is opened first, so a missing file returns false before the current
                // font is cleared.
                file = new System.IO.StreamReader(fname);
                Delete();
                Create(width, height, line_bytes);
                read_flg = false;
                comment_flg = false;
                array_flg = false;
                fname_tmp = "";
                while( (str = file.ReadLine()) != null)
                {
                    str = str.TrimStart(StrSep);
                    // Lines shorter than two characters after trimming are skipped entirely.
                    if (str.Length >= 2)
                    {
                        if (str.Substring(0,2) == "/*")
                        {
                            comment_flg = true;
                            str = str.Substring(2).TrimStart(StrSep);
                            if (str.Length <= 0)
                            {
                                continue;
                            }
                        }
                        // Before the first array, any line of the form "name value" is checked for
                        // Width, Height or LineBytes. Only the first word after the name is used,
                        // and other names are ignored.
                        if (read_flg == false)
                        {   // parm
                            nPos = str.IndexOfAny(StrSep);
                            if (nPos > 0)
                            {
                                name_tmp = str.Substring(0, nPos);
                                val_tmp = str.Substring(nPos);
                                val_tmp = val_tmp.TrimStart(StrSep);
                                if (val_tmp.Length <= 0)
                                {
                                    continue;
                                }
                                nPos = val_tmp.IndexOfAny(StrSep);
                                if (nPos > 0)
                                {
                                    val_tmp = val_tmp.Substring(0, nPos);
                                }
                                if (name_tmp == "Width")
                                {
                                    // A value that is not a number makes int.Parse throw, and the
                                    // catch below returns false.
                                    w = int.Parse(val_tmp);
                                }
                                else if (name_tmp == "Height")
                                {
                                    h = int.Parse(val_tmp);
                                }
                                else if (name_tmp == "LineBytes")
                                {
                                    lb = int.Parse(val_tmp);
                                }
                            }
                        }

                        if (comment_flg == true)
                        {
                            nPos = str.IndexOf("*/");
                            if (nPos < 0)
                            {
                                continue;
                            }
                            comment_flg = false;
                            str = str.Substring(nPos + 2).TrimStart(StrSep);
                            if (str.Length <= 0)
                            {
                                continue;
                            }
                        }

                        // Outside an array the line is searched for a declaration; inside one,
                        // only for the closing brace.
                        if (array_flg == false)
                        {   // name
                            // A [ after at least one character marks a declaration such as
                            // unsigned char A[] = {.
                            nPos = str.IndexOf("[");
                            if (nPos > 0)
                            {
                                // The header can change the cell only before the first glyph
                                // exists, so the size check runs once, at the first declaration.
                                if (read_flg == false)
                                {
                                    read_flg = true;
                                    if (((w > 0) && (w != width)) || ((h > 0) && (h != height)) || ((lb > 0) && (lb != line_bytes)))
                                    {
                                        // ファイルのヘッダと違う設定なら作り直す
                                        width = w;
                                        height = h;
                                        // The row size is recomputed from the file width and
                                        // raised to the file's LineBytes when that is larger.
                                        // Width 12 with LineBytes 4 gives 4; with LineBytes 1 it
                                        // gives 2.
                                        line_bytes = (width / 8);
                                        if ((width % 8) > 0)
                                        {
                                            line_bytes++;
                                        }
                                        if (lb > line_bytes)
                                        {
                                            line_bytes = lb;
                                        }
                            
                                        // Delete then Create discards the cell built from the
                                        // arguments; no glyph has been added yet, so nothing
                                        // already read is lost.
                                        Delete();
                                        Create(width, height, line_bytes);
                                    }
                                }

                                // The glyph name is the last word before [: for unsigned char A[]
                                // = { it is A.
                                stmp = str.Substring(0, nPos).TrimEnd(StrSep);
                                sp = stmp.Split(StrSep);
                                fname_tmp = sp[sp.Length - 1];

                                // Everything up to and including ] is dropped, so a { inside the
                                // brackets is not taken as the start of the array.
                                str = str.Substring(nPos);
                                str = str.TrimStart(StrSep);
                                nPos = str.IndexOf("]");
                                if (nPos > 0)
                                {
                                    str = str.Substring(nPos + 1);
                                }
                            }
                            // The { may come on a later line; fname_tmp keeps the name until it
                            // appears.
                            nPos = str.IndexOf("{");
                            if (nPos < 0)
                            {
                                continue;
                            }
                            array_flg = true;
                            // A zeroed cell with a default header is added for each array, so a
                            // short array leaves its remaining bytes zero.
                            AddFontData(null, fname_tmp);
                            // j - 1 now indexes the new glyph, and i restarts at its first byte.
                            j++;
                            i = 0;
                        }
                        else
                        {
                            // A closing brace ends the array, but the text before it can still
                            // hold values.
                            nPos = str.IndexOf("}");
                            if (nPos >= 0)
                            {
                                array_flg = false;
                                str = str.Substring(0, nPos);
                            }
                        }

                        if (array_flg == true)
                        {   //数値の配列
                            if (str.Length <= 0)
                            {
                                continue;
                            }
                            // Values are split on commas and each piece is searched for 0x. Pieces
                            // without it, such as braces or blank text, are skipped.
                            sp = str.Split(',');
                            int k, l;
                            l = sp.Length;
                            // Reading stops at m_nDataSize, so extra values in an array are
                            // ignored rather than spilling into the next glyph.
                            for (k = 0; (k < l) && (i < m_nDataSize); k++)
                            {
                                nPos = sp[k].IndexOf("0x");
                                if (nPos < 0)
                                {
                                    continue;
                                }
                                // Exactly two hex digits after "0x" are taken. A token with fewer
                                // than two characters left is skipped.
                                stmp = sp[k].Substring(nPos + 2, Math.Min(2, sp[k].Length - nPos - 2));
                                if (stmp.Length < 2)
                                {
                                    continue;
                                }
                                // Two hex digits make one byte: 0xF0 stores 240.
                                m_lstFontList[j - 1][i] = (byte)Convert.ToInt16(stmp, 16);
                                i++;
                            }
                            // Lines inside an array never reach the declaration code.
                            continue;
                        }
                    }
                }
                file.Close();
            }
            catch
            {
                // Any exception ends the load with false; glyphs read up to that point stay in the
                // font.
                if (file != null) file.Close();
                return false;
            }
            // m_sFileName changes only when at least one glyph was read; a file with no arrays
            // still returns true.
            if (m_lstFontList.Count > 0)
            {
                m_BdfHdr.nChars = m_lstFontList.Count;
                m_sFileName = fname;
            }
            return true;
        }


        public bool Save(string fname, int start = 0, int end = -1)
        {
            if (m_bEnable == false)
            {
                return false;
            }
            int i, j, count, length;
            string  str = "";
            byte [] tgt_data = new byte[1];

            length = m_lstFontList.Count;
            // With no glyphs, end becomes -1 and the default start of 0 fails the range check.
            if (end < 0) end = length - 1;
            if (end < start)
            {
                return false;
            }

            System.IO.StreamWriter file = null;
            try
            {
                file = new System.IO.StreamWriter(fname, false);
                str = "/*";
                file.WriteLine(str);
                str = "Width " + m_nWidth.ToString();
                file.WriteLine(str);
                str = "Height " + m_nHeight.ToString();
                file.WriteLine(str);
                str = "LineBytes " + m_nLineBytes.ToString();
                file.WriteLine(str);
                str = "*/";
                file.WriteLine(str);
                file.WriteLine("");
                // Each array is named after the glyph's stored name, which Load takes back as the
                // glyph name.
                for (j = start; j <= end; j++)
                {
                    str = "unsigned char " + m_CharHdr[j].sStartChar + "[] = {";
                    file.WriteLine(str);
                    str = "\t";
                    count = 0;
                    // Values are written m_nLineBytes to a line, so each text line is one bitmap
                    // row, and every value but the last has a trailing comma. With LineBytes 2 and
                    // four bytes the lines are \t0x00,0xF0, and \t0x0F,0x00.
                    for (i = 0; i < m_nDataSize; i++)
                    {
                        string stmp;

                        tgt_data[0] = m_lstFontList[j][i];
                        // BitConverter.ToString of a single byte gives two uppercase hex digits,
                        // such as 0A.
                        stmp = "0x" + BitConverter.ToString(tgt_data);
                        if (i < m_nDataSize - 1)
                        {
                            stmp = stmp + ",";
                        }
                        str += stmp;
                        count++;
                        if (count >= m_nLineBytes)
                        {
                            file.WriteLine(str);
                            count = 0;
                            str = "\t";
                        }
                    }
                    if (count > 0)
                    {
                        file.WriteLine(str);
                    }
                    file.WriteLine("};");
                    file.WriteLine("");
                }
                file.Close();
            }
            catch
            {
                // Close flushes again, so after a write error it can throw once more.
                try { if (file != null) file.Close(); } catch { }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reads BDF header keywords into hdr up to the CHARS line, leaving the reader on the first
        /// glyph for LoadBdfChars. Returns false if a number fails to parse or reading throws. A
        /// file without CHARS is read to its end and still returns true.
        /// </summary>
        public bool LoadBdfHead(System.IO.StreamReader file, ref BdfHead hdr)
        {
           
            string str="";
            Char[] StrSep = {' ', '\t'};

            string[] sp;

            bool prop_flg = false;
            int i;
            string s1, s2;

            s1 = "";
            s2 = "";
            try
            {
                while( (str = file.ReadLine()) != null)
                {
                    str = str.TrimStart(StrSep);
                    if (str.Length <= 0)
                    {
                        continue;
                    }
                    // s1 is the keyword and s2 the rest of the line; TrimStart with an empty array
                    // removes leading white space. A line with no separator is a bare keyword with
                    // an empty s2.
                    i = str.IndexOfAny(StrSep);
                    if (i > 0)
                    {
                        s1 = str.Substring(0, i);
                        s2 = str.Substring(i);
                        s2 = s2.TrimStart(new Char[0]);
                    }
                    else
                    {
                        s1 = str;
                        s2 = "";
                    }
                    // Between STARTPROPERTIES and ENDPROPERTIES each line is kept whole, keyword
                    // included, so SaveBdfHead writes it back unchanged.
                    if (prop_flg == true)
                    {
                        if (s1 == "ENDPROPERTIES")
                        {
                            prop_flg = false;
                        }
                        else
                        {
                            hdr.slProperty.Add(str);
                        }
                        continue;
                    }
                    if (s1 == "STARTFONT")
                    {
                        hdr.sVersion = s2;
                        continue;
                    }
                    if (s1 == "COMMENT")
                    {
                        // Comments are stored without the COMMENT keyword; SaveBdfHead adds it
                        // again.
                        hdr.slCmnt.Add(s2);
                        continue;
                    }
                    if (s1 == "FONT")
                    {
                        hdr.sFont = s2;
                        continue;
                    }
                    // SIZE needs the point size and both resolutions; a shorter line leaves the
                    // old values.
                    if (s1 == "SIZE")
                    {
                        sp = s2.Split(StrSep);
                        if (sp.Length >= 3)
                        {
                            hdr.stSize.nPoint = int.Parse(sp[0]);
                            hdr.stSize.nXres = int.Parse(sp[1]);
                            hdr.stSize.nYres = int.Parse(sp[2]);
                        }   
                        continue;
                    }
                    // The font box gives width, height, and the x and y offsets of its lower-left
                    // corner from the origin.
                    if (s1 == "FONTBOUNDINGBOX")
                    {
                        sp = s2.Split(StrSep);
                        if (sp.Length >= 4)
                        {
                            hdr.stFontBBX.nBBw = int.Parse(sp[0]);
                            hdr.stFontBBX.nBBh = int.Parse(sp[1]);
                            hdr.stFontBBX.nXoff = int.Parse(sp[2]);
                            hdr.stFontBBX.nYoff = int.Parse(sp[3]);
                        }
                        continue;
                    }
                    if (s1 == "STARTPROPERTIES")
                    {
                        prop_flg = true;
                        continue;
                    }
                    // CHARS ends the header whether or not it has a value. Its count is stored
                    // here, but LoadBdf later replaces it with the number of glyphs actually read.
                    if (s1 == "CHARS")
                    {
                        if (s2.Length <= 0)
                        {
                            break;
                        }
                        hdr.nChars = int.Parse(s2);
                        break;
                    }
                }
            }
            catch
            {
                return false;
            }

            return true;
        } 

        /// <summary>
        /// Reads every glyph after the header and places each bitmap in a cell of the current size;
        /// hdr supplies the font box offsets used to position it. Cells are indexed by e_no, the
        /// ordinal of each STARTCHAR, so the font must be empty when this starts, as LoadBdf
        /// ensures through Create.
        /// </summary>
        public bool LoadBdfChars(System.IO.StreamReader file, BdfHead hdr)
        {
            string str="";
            Char[] StrSep = {' ', '\t'};

            string[] sp;

            // ch_flg is true from STARTCHAR to ENDCHAR, and dc_flg from BITMAP to ENDCHAR.
            bool   dc_flg = false;
            bool   ch_flg = false;
            int    e_no = -1;
            int    dx, dy;
            int    dnx, dny;
            int    lb;
            int    i, j;
            string s0, s1, s2;
            CharHead ch;
            s0 = "";
            s1 = "";
            s2 = "";

            // Until a BBX line is read, a glyph is taken to fill the cell with no offset.
            dx = m_nWidth;
            dy = m_nHeight;
            dnx = 0;
            dny = 0;
            lb = m_nLineBytes;
            // One CharHead is reused for every glyph, so a field missing from a later glyph keeps
            // the previous glyph's value. The same holds for dx, dy, lb, dnx and dny.
            ch = new CharHead();
            j = 0;
            try
            {
                while( (str = file.ReadLine()) != null)
                {
                    str = str.TrimStart(StrSep);
                    if (str.Length <= 0)
                    {
                        continue;
                    }
                    i = str.IndexOfAny(StrSep);
                    if (i > 0)
                    {
                        s1 = str.Substring(0, i);
                        s2 = str.Substring(i);
                        s2 = s2.TrimStart(new Char[0]);
                    }
                    else
                    {
                        s1 = str;
                        s2 = "";
                    }
                    // Lines before STARTCHAR, and between ENDCHAR and the next STARTCHAR, are
                    // ignored.
                    if (ch_flg == false)
                    {
                        if (s1 == "STARTCHAR")
                        {
                            // An unnamed glyph is named by its ordinal: the third STARTCHAR with
                            // no name becomes 2.
                            e_no ++;
                            if (s2.Length > 0)
                            {
                                ch.sStartChar = s2;
                            }
                            else
                            {
                                ch.sStartChar = e_no.ToString();
                            }
                            ch_flg = true;
                        }
                        continue;
                    }
                    if (dc_flg == false)
                    {
                        // ENCODING with no value falls back to the glyph's ordinal.
                        if (s1 == "ENCODING")
                        {
                            if (s2.Length > 0)
                            {
                                ch.nEncode = int.Parse(s2);
                            }
                            else
                            {
                                ch.nEncode = e_no;
                            }
                        }
                        else if (s1 == "SWIDTH")
                        {
                            sp = s2.Split(StrSep);
                            if (sp.Length >= 2)
                            {
                                ch.nSWidth_x = int.Parse(sp[0]);
                                ch.nSWidth_y = int.Parse(sp[1]);
                            }
                        }
                        else if (s1 == "DWIDTH")
                        {
                            sp = s2.Split(StrSep);
                            if (sp.Length >= 2)
                            {
                                ch.nDWidth_x = int.Parse(sp[0]);
                                ch.nDWidth_y = int.Parse(sp[1]);
                            }
                        }
                        else if (s1 == "BBX")
                        {
                            sp = s2.Split(StrSep);
                            if (sp.Length >= 4)
                            {
                                ch.stBBX.nBBw = int.Parse(sp[0]);
                                ch.stBBX.nBBh = int.Parse(sp[1]);
                                ch.stBBX.nXoff = int.Parse(sp[2]);
                                ch.stBBX.nYoff = int.Parse(sp[3]);

                                // The glyph's own bitmap has lb bytes per row for its BBX width: a
                                // width of 10 gives 2 bytes even if the cell row is wider.
                                dx = ch.stBBX.nBBw;
                                dy = ch.stBBX.nBBh;
                                lb = dx / 8;
                                if ((dx % 8) > 0) {
                                    lb += 1;
                                }
                                // dnx and dny move the glyph from the cell's top-left corner to
                                // its place in the font box. With FONTBOUNDINGBOX 16 16 0 -2 and
                                // BBX 8 10 1 0, dnx = 1 - 0 = 1 and dny = 16 - (10 + (0 - -2)) =
                                // 4. The glyph then fills rows 4 to 13, and its bottom sits 2 rows
                                // above the cell's bottom.
                                dnx = ch.stBBX.nXoff - hdr.stFontBBX.nXoff;
                                dny = m_nHeight - (dy + (ch.stBBX.nYoff - hdr.stFontBBX.nYoff));
                            }
                        }
                        else if (s1 == "BITMAP")
                        {
                            // The zeroed cell is added at BITMAP, so rows the file does not supply
                            // stay blank; AddFontData stores a CharHead built from ch.
                            AddFontData(null, ch);
                            // j is the next byte in the cell; each bitmap row starts at a multiple
                            // of m_nLineBytes.
                            j = 0;
                            dc_flg = true;
                        }
                    }
                    else
                    {
                        // At ENDCHAR the bitmap, read in at the top-left, is moved dnx pixels
                        // right and dny rows down, one step per call; negative values move it left
                        // or up. Bits pushed past the cell edge are lost.
                        if (s1 == "ENDCHAR")
                        {
                            if (dnx > 0)
                            {
                                for (i = 0; i < dnx; i++)
                                {
                                    ShiftRight(e_no);
                                }
                            }
                            else if (dnx < 0)
                            {
                                for (i = 0; i > dnx; i--)
                                {
                                    if (ShiftLeft(e_no) == false)
                                    {
                                        return false;
                                    }
                                }
                            }
                            if (dny > 0)
                            {
                                for (i = 0; i < dny; i++)
                                {
                                    if (ShiftDown(e_no) == false)
                                    {
                                        return false;
                                    }
                                }
                            }
                            else if (dny < 0)
                            {
                                for (i = 0; i > dny; i--)
                                {
                                    if (ShiftUp(e_no) == false)
                                    {
                                        return false;
                                    }
                                }
                            }
                            dc_flg = false;
                            ch_flg = false;
                            continue;
                        }
                        else
                        {
                            // Up to lb bytes are taken from the row's hex text, which is the first
                            // word on the line; digits beyond lb bytes are ignored.
                            int k = 0;
                            while(k < lb)
                            {
                                if (s1.Length <= 0)
                                {
                                    break;
                                }
                                // A row with an odd number of hex digits ends at its last whole
                                // byte.
                                s0 = s1.Substring(0, Math.Min(2, s1.Length));
                                if (s0.Length < 2)
                                {
                                    break;
                                }
                                // Each pair of hex digits is one byte, stored at the running
                                // position j.
                                m_lstFontList[e_no][j] = (byte)Convert.ToInt16(s0, 16);
                                j++;
                                s1 = s1.Substring(2);
                                k++;
                            }
                            // j skips the rest of the cell row, so the next line starts a new row
                            // even when the glyph is narrower than the cell.
                            while(k < m_nLineBytes)
                            {
                                j++;
                                k++;
                            }
                        }
                    }
                }
            }
            catch
            {
                // A parse or read error returns false and leaves the glyphs read so far.
                return false;
            }
            return true;
        }


        /// <summary>
        /// Loads a BDF file. It reads the header, builds a cell as large as FONTBOUNDINGBOX with
        /// the minimum row size, then reads the glyphs into it. Returns false if opening, the
        /// header or the glyphs fail.
        /// </summary>
        public bool LoadBdf(string fname)
        {
            string[] sp;
            System.IO.StreamReader file;
            BdfHead hdr = new BdfHead();

            try
            {
                file = new System.IO.StreamReader(fname);
                if (LoadBdfHead(file, ref hdr) == false)
                {
                    file.Close();
                    return false;
                }
                if (Create(hdr.stFontBBX.nBBw, hdr.stFontBBX.nBBh, 0) == false)
                {
                    file.Close();
                    return false;
                }
                // The header read from the file replaces the one Create built. Its properties and
                // sizes are the ones written on save, not the FONT_ASCENT and FONT_DESCENT that
                // Create added.
                m_BdfHdr = new BdfHead(hdr);
                // LoadBdfChars uses this header's FONTBOUNDINGBOX offsets to place each glyph.
                if (LoadBdfChars(file, m_BdfHdr) == false)
                {
                    file.Close();
                    return false;
                }
                file.Close();
            }
            catch
            {
                return false;
            }
            if (m_lstFontList.Count > 0)
            {
                m_BdfHdr.nChars = m_lstFontList.Count;
                // FONT is an XLFD name:
                // -Foundry-Family-Weight-Slant-Setwidth-Style-Pixels-Points-ResX-ResY-Spacing-AvgWidth-Registry-Encoding.
                // Splitting on - gives an empty first part, so foundry is sp[1], spacing sp[11]
                // and registry sp[13]. The other fields stay in sFont for SaveBdfHead to copy.
                sp = m_BdfHdr.sFont.Split('-');
                if (sp.Length >= 14)
                {
                    m_FontInf.sFoundry = sp[1];
                    m_FontInf.sFamily = sp[2];
                    m_FontInf.sWeight = sp[3];
                    m_FontInf.sSlant = sp[4];
                    m_FontInf.sSetwidth = sp[5];
                    m_FontInf.sSpacing = sp[11];
                    m_FontInf.sCharset = sp[13];
                }
                m_sFileName = fname;
            }
            return true;
        }

        /// <summary>
        /// Writes the BDF header up to CHARS, with count as the glyph count. Version, FONT, SIZE
        /// and FONTBOUNDINGBOX come from hdr, while comments and properties come from m_BdfHdr;
        /// SaveBdf passes m_BdfHdr for both.
        /// </summary>
        public bool SaveBdfHead(System.IO.StreamWriter file, BdfHead hdr, FontInfo Inf, int count)
        {
            string str="";

            try
            {
                str = "STARTFONT " + hdr.sVersion;
                file.WriteLine(str);
                for (int i = 0; i < m_BdfHdr.slCmnt.Count; i++)
                {
                    str = "COMMENT " + m_BdfHdr.slCmnt[i];
                    file.WriteLine(str);
                }
                string[] sp;
                // A stored XLFD name is rewritten with the parts from Inf, keeping its style,
                // sizes, resolutions, average width and encoding.
                if (hdr.sFont.Length > 0)
                {
                    sp = hdr.sFont.Split('-');
                    // A full name splits into 15 parts, up to sp[14]. A shorter one is written
                    // as it was read.
                    if (sp.Length >= 15)
                    {
                        str = "FONT -" + Inf.sFoundry + "-" + Inf.sFamily + "-" + Inf.sWeight + "-" + Inf.sSlant + "-" + Inf.sSetwidth + "-"
                            + sp[6] + "-" + sp[7] + "-" + sp[8] + "-" + sp[9] + "-"
                            + sp[10] + "-" + Inf.sSpacing + "-" + sp[12] + "-" + Inf.sCharset + "-" + sp[14];
                    }
                    else
                    {
                        str = "FONT " + hdr.sFont;
                    }
                }
                else
                {
                    // With no stored name, one is built from the sizes. A 16 × 16 cell at point
                    // size 16 with the default parts gives
                    // -Misc-Fixed-Medium-R-Normal--16-160-75-75-M-160-ISO8859-1.
                    str = "FONT -" + Inf.sFoundry + "-" + Inf.sFamily + "-" + Inf.sWeight + "-" + Inf.sSlant + "-" + Inf.sSetwidth + "--"
                        + hdr.stFontBBX.nBBh.ToString() + "-" 
                        + (hdr.stSize.nPoint * 10).ToString() 
                        + "-75-75-" + Inf.sSpacing + "-" 
                        + ((hdr.stFontBBX.nBBw) * 10).ToString() + "-" + Inf.sCharset + "-1";
                }
                file.WriteLine(str);
                str = "SIZE " 
                    + hdr.stSize.nPoint.ToString() + " " 
                    + hdr.stSize.nXres.ToString() + " "
                    + hdr.stSize.nYres.ToString();
                file.WriteLine(str);
                str = "FONTBOUNDINGBOX " 
                    + hdr.stFontBBX.nBBw.ToString() + " " 
                    + hdr.stFontBBX.nBBh.ToString() + " "
                    + hdr.stFontBBX.nXoff.ToString() + " "
                    + hdr.stFontBBX.nYoff.ToString();
                file.WriteLine(str);
                // STARTPROPERTIES carries the count of stored property lines, which are written as
                // they were read.
                str = "STARTPROPERTIES " + m_BdfHdr.slProperty.Count.ToString();
                file.WriteLine(str);
                for (int i = 0; i < m_BdfHdr.slProperty.Count; i++)
                {
                    file.WriteLine(m_BdfHdr.slProperty[i]);
                }
                file.WriteLine("ENDPROPERTIES");
                str = "CHARS " + count.ToString();
                file.WriteLine(str);
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes one glyph's STARTCHAR, ENCODING, SWIDTH, DWIDTH and BBX lines from its stored
        /// header.
        /// </summary>
        public bool SaveBdfCharHead(System.IO.StreamWriter file, int idx)
        {
            string str="";

            try
            {
                str = "STARTCHAR " + m_CharHdr[idx].sStartChar;
                file.WriteLine(str);
                str = "ENCODING " + m_CharHdr[idx].nEncode.ToString();
                file.WriteLine(str);
                str = "SWIDTH " + m_CharHdr[idx].nSWidth_x.ToString() + " " + m_CharHdr[idx].nSWidth_y.ToString();
                file.WriteLine(str);
                str = "DWIDTH " + m_CharHdr[idx].nDWidth_x.ToString() + " " + m_CharHdr[idx].nDWidth_y.ToString();
                file.WriteLine(str);
                str = "BBX " 
                    + m_CharHdr[idx].stBBX.nBBw.ToString() + " " 
                    + m_CharHdr[idx].stBBX.nBBh.ToString() + " "
                    + m_CharHdr[idx].stBBX.nXoff.ToString() + " "
                    + m_CharHdr[idx].stBBX.nYoff.ToString();
                file.WriteLine(str);
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes one glyph's BITMAP block. A copy of the cell is moved back to the top-left by
        /// undoing the placement LoadBdfChars applied. Then dy rows of lb bytes are written, so
        /// pixels outside the glyph's BBX are not saved.
        /// </summary>
        public bool SaveBdfCharBitmap(System.IO.StreamWriter file, int idx)
        {
            string str="";
            byte[] tgt_data = new byte[1];

            byte[] fnt;
            int x, y;
            int dx, dy, dnx, dny, lb, nPos;

            dx = m_CharHdr[idx].stBBX.nBBw;
            dy = m_CharHdr[idx].stBBX.nBBh;
            lb = dx / 8;
            if ((dx % 8) > 0) {
                lb += 1;
            }
            // These are the same offsets LoadBdfChars computes, and shifting the opposite way
            // returns the glyph to the corner it was read into. For a glyph made with Create, BBX
            // equals the font box and both offsets are 0.
            dnx = m_CharHdr[idx].stBBX.nXoff - m_BdfHdr.stFontBBX.nXoff;
            dny = m_nHeight - (dy + (m_CharHdr[idx].stBBX.nYoff - m_BdfHdr.stFontBBX.nYoff));

            // GetFontData returns a clone, so the shifts below leave the stored glyph unchanged.
            fnt = GetFontData(idx);
            if (dnx > 0)
            {
                for (x = 0; x < dnx; x++)
                {
                    ShiftLeft(m_nWidth, m_nHeight, m_nLineBytes, ref fnt);
                }
            }
            else if (dnx < 0)
            {
                for (x = 0; x > dnx; x--)
                {
                    ShiftRight(m_nWidth, m_nHeight, m_nLineBytes, ref fnt);
                }
            }
            if (dny > 0)
            {
                for (x = 0; x < dny; x++)
                {
                    ShiftUp(m_nWidth, m_nHeight, m_nLineBytes, ref fnt);
                }
            }
            else if (dny < 0)
            {
                for (x = 0; x > dny; x--)
                {
                    ShiftDown(m_nWidth, m_nHeight, m_nLineBytes, ref fnt);
                }
            }
            try
            {
                file.WriteLine("BITMAP");
                for (y = 0; y < dy; y++)
                {
                    str = "";
                    nPos = y * m_nLineBytes;
                    for (x = 0; x < lb; x++)
                    {
                        tgt_data[0] = fnt[nPos + x];
                        str += BitConverter.ToString(tgt_data);
                    }
                    file.WriteLine(str);
                }
                file.WriteLine("ENDCHAR");
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes glyphs start to end inclusive as a BDF file, using Inf for the XLFD parts.
        /// ENDFONT is written only if every glyph was written, and the return value tells whether
        /// all parts succeeded.
        /// </summary>
        public bool SaveBdf(string fname, FontInfo Inf, int start = 0, int end = -1)
        {
            if (m_bEnable == false)
            {
                return false;
            }
            int length, i;
            bool  ret_flg = true;

            length = m_lstFontList.Count;
            if (end < 0) end = length - 1;
            if (end < start)
            {
                return false;
            }
            // CHARS gets the number of glyphs in the range, not in the whole font: start 2 and end
            // 5 give 4.
            length = end - start + 1;
            try
            {
                System.IO.StreamWriter file = new System.IO.StreamWriter(fname, false);
                if (SaveBdfHead(file, m_BdfHdr, Inf, length) == false)
                {
                    file.Close();
                    return false;
                }
                for (i = start; i <= end; i++)
                {
                    if ((ret_flg = SaveBdfCharHead(file, i)) == false)
                    {
                        break;
                    }
                    if ((ret_flg = SaveBdfCharBitmap(file, i)) == false)
                    {
                        break;
                    }
                }
                if (ret_flg == true)
                {
                    file.WriteLine("ENDFONT");
                }
                file.Close();
                // Inf becomes the font's parts only after the file is written and closed, so later
                // saves and GetFontInfo use it.
                m_FontInf = Inf;
            }
            catch
            {
                return false;
            }
            return ret_flg;
        }

        /// <summary>
        /// Returns a copy of the cell, or null when disabled or out of range. Changes to the copy
        /// take effect only through SetFontData.
        /// </summary>
        public byte[] GetFontData(int idx)
        {
            if (m_bEnable == false)
            {
                return null;
            }
            if ((idx < 0) || (m_lstFontList.Count <= idx))
            {
                return null;
            }
            return (byte[])(m_lstFontList[idx].Clone());
        }


        /// <summary>
        /// Zeroes the first m_nDataSize bytes of the glyph in place; false when disabled or out of
        /// range.
        /// </summary>
        public bool ClearFontData(int idx)
        {
            if (m_bEnable == false)
            {
                return false;
            }
            if ((idx < 0) || (m_lstFontList.Count <= idx))
            {
                return false;
            }
            ClearFontDataBytes(m_lstFontList[idx]);
            return true;
        }


        /// <summary>
        /// Copies data over the stored cell in place. A shorter array overwrites only the leading
        /// bytes; a longer one makes CopyTo throw.
        /// </summary>
        public bool SetFontData(int idx, byte[] data)
        {
            if (m_bEnable == false)
            {
                return false;
            }
            if ((idx < 0) || (m_lstFontList.Count <= idx))
            {
                return false;
            }
            data.CopyTo(m_lstFontList[idx], 0);
            return true;
        }


        /// <summary>
        /// Returns the stored glyph name, or an empty string when disabled or out of range.
        /// </summary>
        public string GetFontDataName(int idx)
        {
            if (m_bEnable == false)
            {
                return "";
            }
            if ((idx < 0) || (m_lstFontList.Count <= idx))
            {
                return "";
            }
            return m_CharHdr[idx].sStartChar;
        }

        /// <summary>
        /// Renames a glyph. Save writes the name as the array name and SaveBdf as STARTCHAR.
        /// </summary>
        public bool SetFontDataName(int idx, string name)
        {
            if (m_bEnable == false)
            {
                return false;
            }
            if ((idx < 0) || (m_lstFontList.Count <= idx))
            {
                return false;
            }
            m_CharHdr[idx].sStartChar = name;
            return true;
        }


        /// <summary>
        /// Fills a default per-glyph header: a name ("" gives the index as text), encoding equal to
        /// the index, BBX equal to the font box, and advance equal to the cell width. SWIDTH is the
        /// cell width scaled by 1000 * 72/75, divided by the point size and rounded up.
        /// </summary>
        public void InitCharHdr(int idx, string name, ref CharHead hdr)
        {
            double dtmp;
            string stmp;
            
            if (name.Length > 0)
            {
                stmp = name;
            }
            else
            {
                stmp = idx.ToString();
            }
            // Example: width 16 gives 16 / (75/72) × 1000 = 15360; at point size 16 that is 15360
            // / 16 = 960 for SWIDTH.
            dtmp = m_nWidth / ((double)PIXEL_PER_INCH / POINT_PER_INCH) * 1000.0;
            hdr.sStartChar = stmp;
            hdr.nEncode = idx;
            // The glyph box is the font box, so SaveBdfCharBitmap finds zero offsets and writes
            // the cell unshifted.
            hdr.stBBX = m_BdfHdr.stFontBBX;
            hdr.nDWidth_x = m_BdfHdr.stFontBBX.nBBw;
            hdr.nDWidth_y = 0;
            hdr.nSWidth_x = (int)Math.Ceiling(dtmp / m_BdfHdr.stSize.nPoint);
            hdr.nSWidth_y = 0;
        }

        /// <summary>
        /// Appends a glyph with the given header. Null data gives a zeroed cell of m_nDataSize;
        /// other data is stored as a clone of whatever length it has.
        /// </summary>
        public bool AddFontData(byte[] data, CharHead hdr)
        {
            if (m_bEnable == false)
            {
                return false;
            }
            int idx;
            
            idx = m_CharHdr.Count;
            if (data == null)
            {
                m_lstFontList.Add(new byte[m_nDataSize]);
                ClearFontDataBytes(m_lstFontList[idx]);
            }
            else
            {
                m_lstFontList.Add((byte[])data.Clone());
            }
            // The new CharHead made from hdr goes at the same index as the bitmap, keeping the two
            // lists in step.
            m_CharHdr.Add(new CharHead(hdr));
            m_BdfHdr.nChars ++;
            return true;
        }

        /// <summary>
        /// Appends a glyph with a default header from InitCharHdr, whose index, and so its
        /// encoding, is the current count.
        /// </summary>
        public bool AddFontData(byte[] data, string name = "")
        {
            if (m_bEnable == false)
            {
                return false;
            }
            bool ret;
            CharHead chr = new CharHead();
            int idx = m_lstFontList.Count;

            InitCharHdr(idx, name, ref chr);
            ret = AddFontData(data, chr);
            return ret;
        }


        /// <summary>
        /// Inserts a glyph at idx, or appends it when idx equals Count; a negative or larger idx
        /// returns false. The new header's encoding is idx, and the glyphs after it keep the
        /// encodings they already have.
        /// </summary>
        public bool InsertFontData(int idx, byte[] data, string name="")
        {
            if (m_bEnable == false)
            {
                return false;
            }
            CharHead chr = new CharHead();

            InitCharHdr(idx, name, ref chr);
            if (idx < 0) return false;
            if (idx < m_lstFontList.Count)
            {
                if (data == null)
                {
                    m_lstFontList.Insert(idx, new byte[m_nDataSize]);
                    ClearFontDataBytes(m_lstFontList[idx]);
                }
                else
                {
                    m_lstFontList.Insert(idx, (byte[])data.Clone());
                }
                m_CharHdr.Insert(idx, new CharHead(chr));
            }
            else if (idx == m_lstFontList.Count)
            {
                if (data == null)
                {
                    m_lstFontList.Add(new byte[m_nDataSize]);
                    ClearFontDataBytes(m_lstFontList[idx]);
                }
                else
                {
                    m_lstFontList.Add((byte[])data.Clone());
                }
                m_CharHdr.Add(new CharHead(chr));
            }
            else
            {
                return false;
            }
            m_BdfHdr.nChars ++;
            return true;
        }


        /// <summary>
        /// Removes the bitmap and the header at idx together, so the lists stay aligned.
        /// </summary>
        public bool DeleteFontData(int idx)
        {
            if (m_bEnable == false)
            {
                return false;
            }
            if ((idx < 0) || (m_lstFontList.Count <= idx))
            {
                return false;
            }
            m_lstFontList[idx] = null;
            m_lstFontList.RemoveAt(idx);
            m_CharHdr.RemoveAt(idx);
            m_BdfHdr.nChars --;
            return true;
        }

        /// <summary>
        /// Moves every row one pixel right in place. Going left to right, the low bit of each byte
        /// becomes the high bit of the next; the row's first pixel becomes 0 and the last byte's
        /// low bit is dropped. The shift spans all line_bytes, so a bit passes through any padding
        /// columns past width before it is lost.
        /// </summary>
        public static void ShiftRight(int width, int height, int line_bytes, ref byte[] buf)
        {
            int x, y, nPos;
            byte cb, pb;

            // A line_bytes of 0 or less is taken as the minimum for width, as in Create; the other
            // static helpers do the same.
            if (line_bytes <= 0)
            {
                line_bytes = (width / 8);
                if (width % 8 > 0)
                {
                    line_bytes ++;
                }
            }

            for(y = 0; y < height; y++)
            {
                pb = 0;
                for(x = 0; x < line_bytes; x++)
                {
                    nPos = y * line_bytes + x;
                    // Example: the row 0x81 0x00 becomes 0x40 0x80.
                    cb = (byte)(buf[nPos] & 0x01);
                    buf[nPos] = (byte)(buf[nPos] >> 0x01);
                    if (pb != 0)
                    {
                        buf[nPos] = (byte)(buf[nPos] | 0x80);
                    }
                    else
                    {
                        buf[nPos] = (byte)(buf[nPos] & 0x7F);
                    }
                    pb = cb;
                }
            }
        }

        /// <summary>
        /// Moves every row one pixel left in place. Going right to left, the high bit of each byte
        /// enters the low bit of the byte before it; the row's leftmost bit is dropped and the last
        /// byte's low bit becomes 0.
        /// </summary>
        public static void ShiftLeft(int width, int height, int line_bytes, ref byte[] buf)
        {
            int x, y, nPos;
            byte cb, pb;

            if (line_bytes <= 0)
            {
                line_bytes = (width / 8);
                if (width % 8 > 0)
                {
                    line_bytes ++;
                }
            }

            for(y = 0; y < height; y++)
            {
                pb = 0;
                for(x = line_bytes - 1; x >= 0; x--)
                {
                    nPos = y * line_bytes + x;
                    // Example: the row 0x01 0x80 becomes 0x03 0x00.
                    cb = (byte)(buf[nPos] & 0x80);
                    buf[nPos] = (byte)(buf[nPos] << 0x01);
                    if (pb != 0)
                    {
                        buf[nPos] = (byte)(buf[nPos] | 0x01);
                    }
                    else
                    {
                        buf[nPos] = (byte)(buf[nPos] & 0xFE);
                    }
                    pb = cb;
                }
            }
        }

        /// <summary>
        /// Moves the image up one row: each row takes the row below it, the top row is lost and the
        /// bottom row is zeroed.
        /// </summary>
        public static void ShiftUp(int width, int height, int line_bytes, ref byte[] buf)
        {
            int x, y;
            int spos, dpos;

            if (line_bytes <= 0)
            {
                line_bytes = (width / 8);
                if (width % 8 > 0)
                {
                    line_bytes ++;
                }
            }

            for(y = 0; y < height - 1; y++)
            {
                dpos = y * line_bytes;
                spos = dpos + line_bytes;
                for (x = 0; x < line_bytes; x++)
                {
                    buf[dpos++] = buf[spos++];
                }
            }
            // After the loop y is height - 1, the bottom row.
            dpos = y * line_bytes;
            for (x = 0; x < line_bytes; x++)
            {
                buf[dpos++] = 0;
            }
        }

        /// <summary>
        /// Moves the image down one row, copying from the bottom up so that no row is overwritten
        /// before it is read. The bottom row is lost and the top row is zeroed.
        /// </summary>
        public static void ShiftDown(int width, int height, int line_bytes, ref byte[] buf)
        {
            int x, y;
            int spos, dpos;

            if (line_bytes <= 0)
            {
                line_bytes = (width / 8);
                if (width % 8 > 0)
                {
                    line_bytes ++;
                }
            }

            for(y = height - 1; y > 0; y--)
            {
                dpos = y * line_bytes;
                spos = dpos - line_bytes;
                for (x = 0; x < line_bytes; x++)
                {
                    buf[dpos++] = buf[spos++];
                }
            }
            // After the loop y is 0, the top row.
            dpos = y * line_bytes;
            for (x = 0; x < line_bytes; x++)
            {
                buf[dpos++] = 0;
            }
        }

        /// <summary>
        /// Mirrors each row across the image width pixel by pixel, through a cleared row buffer;
        /// padding bits past width come out zero.
        /// </summary>
        public static void FlipHorizontal(int width, int height, int line_bytes, ref byte[] buf)
        {
            int x, y, sx, nPos, nSPos;
            byte mask = 0, smask = 0;

            if (line_bytes <= 0)
            {
                line_bytes = (width / 8);
                if (width % 8 > 0)
                {
                    line_bytes ++;
                }
            }
            
            byte[] tbuf = new byte[line_bytes];

            for(y = 0; y < height; y++)
            {
                Array.Clear(tbuf, 0, line_bytes);
                for(x = width - 1; x >= 0; x--)
                {
                    // Pixel x moves to width - 1 - x. With width 12, pixel 0 (byte 0, mask 0x80)
                    // goes to pixel 11 (byte 1, mask 0x10).
                    sx = width - 1 - x;
                    nSPos = y * line_bytes + x / 8;
                    nPos = sx / 8;
                    mask  = (byte)(0x80 >> (x  % 8));
                    smask = (byte)(0x80 >> (sx % 8));
                    if ((buf[nSPos] & mask) != 0)
                    {
                        tbuf[nPos] |= smask;
                    }
                }
                nPos = y * line_bytes;
                for (x = 0; x < line_bytes; x++)
                {
                    buf[nPos + x] = tbuf[x];
                }
            }
        }

        /// <summary>
        /// Swaps row y with row height - 1 - y across the top half; with an odd height the middle
        /// row stays in place.
        /// </summary>
        public static void FlipVertical(int width, int height, int line_bytes, ref byte[] buf)
        {
            int x, y, spos, dpos, sy;
            byte dat;

            if (line_bytes <= 0)
            {
                line_bytes = (width / 8);
                if (width % 8 > 0)
                {
                    line_bytes ++;
                }
            }

            for(y = 0; y < height / 2; y++)
            {
                sy = height - 1 - y;
                for(x = 0; x < line_bytes; x++)
                {
                    dpos = y * line_bytes + x;
                    spos = sy * line_bytes + x;
                    dat = buf[dpos];
                    buf[dpos] = buf[spos];
                    buf[spos] = dat;
                }
            }

        }

        /// <summary>
        /// Inverts the first width pixels of each row in place and leaves padding bits past width
        /// as they are. Example: with width 12, the row 0xF0 0x30 becomes 0x0F 0xC0.
        /// </summary>
        public static void Reverse(int width, int height, int line_bytes, ref byte[] buf)
        {
            int x, y, nPos;
            byte mask = 0x80;

            if (line_bytes <= 0)
            {
                line_bytes = (width / 8);
                if (width % 8 > 0)
                {
                    line_bytes ++;
                }
            }

            for(y = 0; y < height; y++)
            {
                for(x = 0; x < width; x++)
                {
                    mask = (byte)(0x80 >> ((x  % 8)));
                    nPos = y * line_bytes + x / 8;
                    if ((buf[nPos] & mask) != 0)
                    {
                        buf[nPos] &= (byte)(~mask);
                    }
                    else
                    {
                        buf[nPos] |= mask;
                    }
                }
            }
        }


        /// <summary>
        /// Each per-glyph wrapper checks idx, transforms a copy with the static helper at the
        /// font's cell size, and writes it back with SetFontData, returning its result.
        /// </summary>
        public bool ShiftRight(int idx)
        {
            if ((idx < 0) || (m_lstFontList.Count <= idx))
            {
                return false;
            }
            byte[] tmp = GetFontData(idx);
            ShiftRight(m_nWidth, m_nHeight, m_nLineBytes, ref tmp);
            return SetFontData(idx, tmp);
        }

        public bool ShiftLeft(int idx)
        {
            if ((idx < 0) || (m_lstFontList.Count <= idx))
            {
                return false;
            }
            byte[] tmp = GetFontData(idx);
            ShiftLeft(m_nWidth, m_nHeight, m_nLineBytes, ref tmp);
            return SetFontData(idx, tmp);
        }

        public bool ShiftUp(int idx)
        {
            if ((idx < 0) || (m_lstFontList.Count <= idx))
            {
                return false;
            }
            byte[] tmp = GetFontData(idx);
            ShiftUp(m_nWidth, m_nHeight, m_nLineBytes, ref tmp);
            return SetFontData(idx, tmp);
        }

        public bool ShiftDown(int idx)
        {
            if ((idx < 0) || (m_lstFontList.Count <= idx))
            {
                return false;
            }
            byte[] tmp = GetFontData(idx);
            ShiftDown(m_nWidth, m_nHeight, m_nLineBytes, ref tmp);
            return SetFontData(idx, tmp);
        }

        public bool FlipHorizontal(int idx)
        {
            if ((idx < 0) || (m_lstFontList.Count <= idx))
            {
                return false;
            }
            byte[] tmp = GetFontData(idx);
            FlipHorizontal(m_nWidth, m_nHeight, m_nLineBytes, ref tmp);
            return SetFontData(idx, tmp);
        }

        public bool FlipVertical(int idx)
        {
            if ((idx < 0) || (m_lstFontList.Count <= idx))
            {
                return false;
            }
            byte[] tmp = GetFontData(idx);
            FlipVertical(m_nWidth, m_nHeight, m_nLineBytes, ref tmp);
            return SetFontData(idx, tmp);
        }

        public bool Reverse(int idx)
        {
            if ((idx < 0) || (m_lstFontList.Count <= idx))
            {
                return false;
            }
            byte[] tmp = GetFontData(idx);
            Reverse(m_nWidth, m_nHeight, m_nLineBytes, ref tmp);
            return SetFontData(idx, tmp);
        }
        
        /// <summary>
        /// Puts the glyph on the clipboard as text in Save's 0xNN layout, one row per line
        /// separated by \n, without the leading tab; PasteFromClipboard reads it back. The true
        /// argument keeps the text on the clipboard after the program exits.
        /// </summary>
        public void CopyToClipboard(int idx)
        {
            if ((idx < 0) || (m_lstFontList.Count <= idx))
            {
                return;
            }
            string stmp, line, str="";
            int i, count = 0;
            byte [] tgt_data = new byte[1];

            line = "";
            count = 0;
            for(i = 0; i < m_nDataSize; i++)
            {
                tgt_data[0] = m_lstFontList[idx][i];
                stmp = "0x" + BitConverter.ToString(tgt_data);
                if (i < m_nDataSize - 1)
                {
                    stmp = stmp + ",";
                }
                line += stmp;
                count++;
                if (count >= m_nLineBytes)
                {
                    str += line + "\n";
                    count = 0;
                    line = "";
                }
            }
            if (count > 0)
            {
                str += line;
            }
            Clipboard.SetDataObject(str, true);
        }

        /// <summary>
        /// Replaces a glyph with 0xNN values read in order from clipboard text across all lines.
        /// The cell is cleared first, so fewer values leave the rest zero, and extra values are
        /// ignored. Nothing changes when the clipboard holds no text or empty text.
        /// </summary>
        public void PasteFromClipboard(int idx)
        {
            if ((idx < 0) || (m_lstFontList.Count <= idx))
            {
                return;
            }


            IDataObject iData = Clipboard.GetDataObject();
            if (! iData.GetDataPresent(DataFormats.Text))
            {
                return;
            }
            string txt = (string)iData.GetData(DataFormats.Text);
            
            if (txt.Length <= 0)
            {
                return;
            }
            ClearFontData(idx);
            
            string[] strList = txt.Split('\n');
            string[] sp;
            int i, j, n;
            int tgt_pos = 0;
            string str;
            for (n = 0; n < strList.Length; n++)
            {
                string s = strList[n];
                sp = s.Split(',');
                for (j = 0; (j < sp.Length) && (tgt_pos < m_nDataSize); j++)
                {
                    i = sp[j].IndexOf("0x");
                    if (i < 0)
                    {
                        continue;
                    }
                    // A token with fewer than two characters after "0x" is skipped.
                    str = sp[j].Substring(i + 2, Math.Min(2, sp[j].Length - i - 2));
                    if (str.Length < 2)
                    {
                        continue;
                    }
                    m_lstFontList[idx][tgt_pos] = (byte)Convert.ToInt16(str, 16);
                    tgt_pos++;
                }
            }
        }
        
        /// <summary>
        /// Zeroes m_nDataSize bytes, the standard cell size, whatever data.Length is.
        /// </summary>
        private void ClearFontDataBytes(byte[] data)
        {
            for (int x = 0; x < m_nDataSize; x++)
            {
                data[x] = 0;
            }
        }
    }
}
