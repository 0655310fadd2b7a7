using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZalnoDor
{
    /// <summary>
    /// 輸入視窗: asks for one line of text (e.g. a group name). It opens at the given top/left;
    /// 確定 is enabled once something other than blanks is typed, and InputString is the trimmed
    /// text.
    /// </summary>
    public partial class LanverelInputBox : Form
    {
        public LanverelInputBox(string title, int top, int left)
        {
            InitializeComponent();
            this.Text = title;
            this.Location = new Point(left, top);
        }

        public string InputString
        {
            get { return txtInput.Text.Trim(); }
        }

        private void txtInput_TextChanged(object sender, EventArgs e)
        {
            btnOK.Enabled = (InputString != "");
        }
    }
}
