/*
 * A color-settings dialog keeps its working state in eight sample labels. The constructor copies
 * each item's text and background color from PublicVar.fn into its label by reflection,
 * btnColor_Click edits one label through a ColorDialog, and btnOK_Click copies every label back
 * into PublicVar.fn and into the first row of the settings table, then writes that data set to
 * XML.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ZalnoDor.Query
{
    /// <summary>
    /// 委託回報顏色設定：買/賣各委託狀態 (委託中、未回報、完全成交、完全刪單) 的文字色與底色，以及是否使用預設顏色。
    /// 範例標籤 lab{Bid|Ask}{狀態} 的顏色即 PublicVar.fn 的 ForeColor/BackColor{Bid|Ask}{狀態}；確定時寫回 fn 並存入 SpecialFunction.xml
    /// </summary>
    public partial class frmTradeListColorSetting : Form
    {
        /// <summary>
        /// Each entry must match a form label named "lab" plus the entry and two UserDefineFunction
        /// fields named "ForeColor"/"BackColor" plus the entry; GetField returns null for a
        /// mismatch, and the next call then throws.
        /// </summary>
        private static readonly string[] ColorItems = { "BidWorking", "BidFail", "BidAllMatch", "BidAllDelete", "AskWorking", "AskFail", "AskAllMatch", "AskAllDelete" };

        public frmTradeListColorSetting()
        {
            InitializeComponent();

            chkDefaultColor.Checked = PublicVar.fn.DefaultColor;
            foreach (string item in ColorItems)
            {
                Label sample = GetSample(item);
                sample.ForeColor = (Color)typeof(UserDefineFunction).GetField("ForeColor" + item).GetValue(PublicVar.fn);
                sample.BackColor = (Color)typeof(UserDefineFunction).GetField("BackColor" + item).GetValue(PublicVar.fn);
            }
        }

        private Label GetSample(string item)
        {
            // Looks up direct children of the form by name only; an unknown name yields null.
            return (Label)this.Controls["lab" + item];
        }

        /// <summary>
        /// btnFore{項目} 改文字色，btnBack{項目} 改底色
        /// </summary>
        private void btnColor_Click(object sender, EventArgs e)
        {
            string name = ((Button)sender).Name;
            bool fore = name.StartsWith("btnFore");
            // "btnFore" and "btnBack" are both seven characters long, so "btnBackAskFail" becomes
            // "AskFail", which selects labAskFail.
            Label sample = GetSample(name.Substring(7));
            ColorDialog dlg = new ColorDialog();
            dlg.Color = fore ? sample.ForeColor : sample.BackColor;
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                if (fore)
                    sample.ForeColor = dlg.Color;
                else
                    sample.BackColor = dlg.Color;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable dt = PublicVar.dsSpecialFun.Tables[0];
                // An empty table gets a blank row so that row 0 exists to hold the settings.
                if (dt.Rows.Count == 0)
                    dt.Rows.Add(dt.NewRow());
                DataRow dr = dt.Rows[0];

                PublicVar.fn.DefaultColor = chkDefaultColor.Checked;
                dr["DefaultColor"] = chkDefaultColor.Checked;
                foreach (string item in ColorItems)
                {
                    Label sample = GetSample(item);
                    typeof(UserDefineFunction).GetField("ForeColor" + item).SetValue(PublicVar.fn, sample.ForeColor);
                    typeof(UserDefineFunction).GetField("BackColor" + item).SetValue(PublicVar.fn, sample.BackColor);
                    // Colors are stored as ARGB integers.
                    dr["ForeColor" + item] = sample.ForeColor.ToArgb();
                    dr["BackColor" + item] = sample.BackColor.ToArgb();
                }
                PublicVar.dsSpecialFun.WriteXml(PublicVar.pathLog + @"\" + PublicVar.SpecialFunFile);
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog(this.Name + ".btnOK_Click:" + ex.Message);
            }
            // This is set after the try block, so the dialog closes with OK even when saving
            // threw; the exception message goes only to the debug log.
            this.DialogResult = DialogResult.OK;
        }
    }
}
