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

            SetValue(numericUpDownWidth, m_nWidth);
            SetValue(numericUpDownHeight, m_nHeight);
            SetValue(numericUpDownXoffset, m_nXoffset);
            SetValue(numericUpDownYoffset, m_nYoffset);
            SetValue(numericUpDownLineBytes, m_nLineBytes);
        }

        private void    btnOK_Click(object sender, EventArgs e)
        {
            m_FontInf.sFoundry      = textBoxFoundry.Text;
            m_FontInf.sFamily       = textBoxFamily.Text;
            m_FontInf.sWeight       = textBoxWeight.Text;
            m_FontInf.sSlant        = textBoxSlant.Text;
            m_FontInf.sSetwidth     = textBoxSetwidth.Text;
            m_FontInf.sSpacing      = textBoxSpacing.Text;
            m_FontInf.sCharset      = textBoxCharset.Text;

            m_nWidth        = (int)numericUpDownWidth.Value;
            m_nHeight       = (int)numericUpDownHeight.Value;
            m_nXoffset      = (int)numericUpDownXoffset.Value;
            m_nYoffset      = (int)numericUpDownYoffset.Value;
            m_nLineBytes    = (int)numericUpDownLineBytes.Value;
        }

        // NumericUpDown refuses a value outside its range, so such a value, for example the width
        // of a large BDF font, is shown at the nearest bound.
        private static void SetValue(NumericUpDown num, int value)
        {
            num.Value = Math.Max(num.Minimum, Math.Min(num.Maximum, value));
        }
    }
}
