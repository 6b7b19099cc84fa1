using System;
using System.Windows.Forms;

namespace FontEdit
{
    /// <summary>
    /// Asks for a range of glyph indexes. The caller sets the prompt and the shown range, and
    /// reads the range back after OK.
    /// </summary>
    public partial class FormRange : Form
    {
        public string   m_sMsg;
        public int      m_nStartIdx;
        public int      m_nEndIdx;

        public FormRange()
        {
            InitializeComponent();
        }

        private void    FormRange_Load(object sender, EventArgs e)
        {
            labelMsg.Text = m_sMsg;
            textBoxStart.Text = m_nStartIdx.ToString();
            // An empty font gives an end index of -1, which is shown as 0.
            textBoxEnd.Text = Math.Max(0, m_nEndIdx).ToString();
        }

        private void    btnOK_Click(object sender, EventArgs e)
        {
            int     nStartIdx;
            int     nEndIdx;

            if (FormFontInfo.ReadNumber(textBoxStart, labelStart.Text, 0, int.MaxValue, out nStartIdx) &&
                FormFontInfo.ReadNumber(textBoxEnd, labelEnd.Text, 0, int.MaxValue, out nEndIdx))
            {
                m_nStartIdx = nStartIdx;
                m_nEndIdx = nEndIdx;
                DialogResult = DialogResult.OK;
            }
        }
    }
}
