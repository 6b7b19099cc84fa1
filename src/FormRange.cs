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
            // An empty font gives an end index of -1, which is shown as 0.
            numericUpDownStart.Value = Math.Max(0, m_nStartIdx);
            numericUpDownEnd.Value = Math.Max(0, m_nEndIdx);
        }

        private void    btnOK_Click(object sender, EventArgs e)
        {
            m_nStartIdx = (int)numericUpDownStart.Value;
            m_nEndIdx = (int)numericUpDownEnd.Value;
        }
    }
}
