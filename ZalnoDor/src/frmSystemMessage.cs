/*
 * Notice window: lists each given message line under the "公告:" heading and closes when the accept
 * button is pressed.
 */
using System;
using System.Windows.Forms;

namespace ZalnoDor
{
    public partial class frmSystemMessage : Form
    {
        public frmSystemMessage(string[] Message)
        {
            InitializeComponent();
            rickMessage.Text = "公告:\n";
            // Each array element becomes its own line; an empty array leaves only the heading.
            for (int i = 0; i < Message.Length; i++)
                rickMessage.Text = rickMessage.Text + Message[i] + "\n";
            this.Focus();
        }
        /// <summary>
        /// 顯示訊息確認按鈕,關閉Form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAccept_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
