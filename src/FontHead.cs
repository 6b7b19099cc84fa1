using System.Collections.Generic;

namespace FontEdit
{
    /// <summary>
    /// A BDF bounding box: width and height in pixels, and the offset of its lower left corner
    /// from the origin.
    /// </summary>
    public struct BBox
    {
        public int nBBw;
        public int nBBh;
        public int nXoff;
        public int nYoff;
    }

    /// <summary>
    /// The SIZE line of a BDF header: point size and resolution in dots per inch.
    /// </summary>
    public struct BdfSize
    {
        public int nPoint;
        public int nXres;
        public int nYres;
    }

    /// <summary>
    /// The naming fields of the XLFD name on a BDF file's FONT line.
    /// </summary>
    public struct FontInfo
    {
        public string sFoundry;
        public string sFamily;
        public string sWeight;
        public string sSlant;
        public string sSetwidth;
        public string sSpacing;
        public string sCharset;
    }

    public enum eFileType
    {
        FILE_TYPE_NONE,
        FILE_TYPE_C_ARRAY,
        FILE_TYPE_BDF
    }

    /// <summary>
    /// The header of a BDF file, from STARTFONT up to CHARS. Comments and properties are kept as
    /// the lines that follow COMMENT and as whole property lines.
    /// </summary>
    public class BdfHead
    {
        public string sVersion;
        public string sFont;
        public List<string> slCmnt;
        public List<string> slProperty;
        public BdfSize stSize;
        public BBox stFontBBX;
        public int nChars;

        public BdfHead()
        {
            slCmnt = new List<string>();
            slProperty = new List<string>();
            Clear();
        }

        public BdfHead(BdfHead hdr)
        {
            sVersion = hdr.sVersion;
            sFont = hdr.sFont;
            slCmnt = new List<string>(hdr.slCmnt);
            slProperty = new List<string>(hdr.slProperty);
            stSize = hdr.stSize;
            stFontBBX = hdr.stFontBBX;
            nChars = hdr.nChars;
        }

        public void Clear()
        {
            sVersion = "";
            sFont = "";
            slCmnt.Clear();
            slProperty.Clear();
            stSize = new BdfSize();
            stFontBBX = new BBox();
            nChars = 0;
        }
    }

    /// <summary>
    /// The header of one BDF character, from STARTCHAR up to BITMAP.
    /// </summary>
    public class CharHead
    {
        public string sStartChar;
        public int nEncode;
        public int nSWidth_x;
        public int nSWidth_y;
        public int nDWidth_x;
        public int nDWidth_y;
        public BBox stBBX;

        public CharHead()
        {
            sStartChar = "";
        }

        public CharHead(CharHead hdr)
        {
            sStartChar = hdr.sStartChar;
            nEncode = hdr.nEncode;
            nSWidth_x = hdr.nSWidth_x;
            nSWidth_y = hdr.nSWidth_y;
            nDWidth_x = hdr.nDWidth_x;
            nDWidth_y = hdr.nDWidth_y;
            stBBX = hdr.stBBX;
        }
    }
}
