using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace ZalnoDor
{
    /// <summary>
    /// 操作手冊: a local manual file is shown here as text; an address (Settings.RefDocURL) opens in
    /// the system's viewer. Failures go to the log through the given delegate.
    /// </summary>
    public partial class frmRefDoc : Form
    {
        private string url;
        private ixsaFen.WriteDebugLogDelegate writeDebugLog;

        public frmRefDoc(string url, ixsaFen.WriteDebugLogDelegate writeDebugLog)
        {
            InitializeComponent();
            this.url = url;
            this.writeDebugLog = writeDebugLog;
            llUrl.Text = url;
        }

        private void frmRefDoc_Load(object sender, EventArgs e)
        {
            ShowDoc();
        }

        private void llUrl_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ShowDoc();
        }

        private void ShowDoc()
        {
            try
            {
                if (File.Exists(url))
                {
                    txtDoc.Text = File.ReadAllText(url);
                }
                else if (Environment.OSVersion.Platform == PlatformID.Unix)
                {
                    // Mono hands an address to no viewer by itself; xdg-open is the desktop's one.
                    Process.Start("xdg-open", url);
                    txtDoc.Text = "操作手冊已開啟: " + url;
                }
                else
                {
                    Process.Start(url);
                    txtDoc.Text = "操作手冊已開啟: " + url;
                }
            }
            catch (Exception ex)
            {
                writeDebugLog("frmRefDoc:" + url + ":" + ex.Message);
                txtDoc.Text = "無法開啟操作手冊: " + url + Environment.NewLine + ex.Message;
            }
        }
    }
}
