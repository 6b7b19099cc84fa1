/*
 * Copies the caller's public fields into the text boxes on load, and on OK checks the five numbers
 * before writing anything back. Only when all five pass are the naming fields and numbers stored
 * and DialogResult set to OK, which closes the modal dialog. FormRange also uses ReadNumber, so
 * its message and focus behaviour is shared.
 */
using System;
using System.Windows.Forms;

namespace FontEdit
{
    /// <summary>
    /// Edits the font's naming fields and geometry. The caller sets the fields, and reads them
    /// back after OK; Cancel leaves them as they were.
    /// </summary>
    public partial class FormFontInfo : Form
    {
        // As FormMain's: the grid takes at most 80 by 80 dots.
        private const int    MAX_FONT_WIDTH  = 80;
        private const int    MAX_FONT_HEIGHT = 80;

        /// <summary>
        /// FontInfo is a struct, so this is the form's own copy; the caller must read it back from
        /// here after OK.
        /// </summary>
        public FontInfo m_FontInf;
        public int      m_nWidth;
        public int      m_nHeight;
        public int      m_nXoffset;
        public int      m_nYoffset;
        public int      m_nLineBytes;

        public FormFontInfo()
        {
            InitializeComponent();
        }

        private void    FormFontInfo_Load(object sender, EventArgs e)
        {
            textBoxFoundry.Text     = m_FontInf.sFoundry;
            textBoxFamily.Text      = m_FontInf.sFamily;
            textBoxWeight.Text      = m_FontInf.sWeight;
            textBoxSlant.Text       = m_FontInf.sSlant;
            textBoxSetwidth.Text    = m_FontInf.sSetwidth;
            textBoxSpacing.Text     = m_FontInf.sSpacing;
            textBoxCharset.Text     = m_FontInf.sCharset;

            textBoxWidth.Text       = m_nWidth.ToString();
            textBoxHeight.Text      = m_nHeight.ToString();
            textBoxXoffset.Text     = m_nXoffset.ToString();
            textBoxYoffset.Text     = m_nYoffset.ToString();
            textBoxLineBytes.Text   = m_nLineBytes.ToString();
        }

        private void    btnOK_Click(object sender, EventArgs e)
        {
            int     nWidth;
            int     nHeight;
            int     nXoffset;
            int     nYoffset;
            int     nLineBytes;

            // The || chain stops at the first bad box, so only one message shows and focus lands
            // there; for example, width "0" fails 1..80 before height is read. Offsets may be
            // negative, from -80 to 80.
            if (!ReadNumber(textBoxWidth, labelWidth.Text, 1, MAX_FONT_WIDTH, out nWidth) ||
                !ReadNumber(textBoxHeight, labelHeight.Text, 1, MAX_FONT_HEIGHT, out nHeight) ||
                !ReadNumber(textBoxXoffset, labelXoffset.Text, -MAX_FONT_WIDTH, MAX_FONT_WIDTH, out nXoffset) ||
                !ReadNumber(textBoxYoffset, labelYoffset.Text, -MAX_FONT_HEIGHT, MAX_FONT_HEIGHT, out nYoffset) ||
                !ReadNumber(textBoxLineBytes, labelLineBytes.Text, 1, MAX_FONT_WIDTH, out nLineBytes))
            {
                // Returning without setting DialogResult keeps the dialog open, and no public
                // field has changed yet.
                return;
            }

            // The naming fields are taken as typed, empty text included, with no check.
            m_FontInf.sFoundry      = textBoxFoundry.Text;
            m_FontInf.sFamily       = textBoxFamily.Text;
            m_FontInf.sWeight       = textBoxWeight.Text;
            m_FontInf.sSlant        = textBoxSlant.Text;
            m_FontInf.sSetwidth     = textBoxSetwidth.Text;
            m_FontInf.sSpacing      = textBoxSpacing.Text;
            m_FontInf.sCharset      = textBoxCharset.Text;

            m_nWidth        = nWidth;
            m_nHeight       = nHeight;
            m_nXoffset      = nXoffset;
            m_nYoffset      = nYoffset;
            m_nLineBytes    = nLineBytes;
            DialogResult    = DialogResult.OK;
        }

        // Reads a whole number from min to max. Anything else is named in a message, and the caret
        // goes to the box so the dialog stays open for a correction.
        internal static bool ReadNumber(TextBox box, string name, int min, int max, out int value)
        {
            // TryParse fails on empty text, non-digits or overflow; both bounds are inclusive.
            if (int.TryParse(box.Text, out value) && (min <= value) && (value <= max))
            {
                return true;
            }
            MessageBox.Show(name + " must be a number from " + min.ToString() + " to " + max.ToString() + ".");
            box.Focus();
            return false;
        }
    }
}
