/*
 * Lets the user pick the trade boxes' font family, style, size and row height. Load fills the
 * family list and puts the current values into the controls, FontSetting_Changed previews the
 * choice on labSample, and btnOK_Click writes the values to PublicVar.ps, saves the config and
 * raises the redraw event. GetFontName is the shared check that the typed name is an installed
 * family.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZalnoDor
{
    /// <summary>
    /// 下單匣字體與列高: the trade boxes' font and row height (PublicVar.ps, saved to Userinfo.xml).
    /// PublicVar.onTradeBoxUserDefineEvent makes the open boxes redraw with them.
    /// </summary>
    public partial class frmSetLanverelUserSetup : Form
    {
        // The styles in the order of cbFontStyle's items: 一般, 粗體, 斜體, 粗斜體.
        private static readonly FontStyle[] styles = { FontStyle.Regular, FontStyle.Bold, FontStyle.Italic, FontStyle.Bold | FontStyle.Italic };

        public frmSetLanverelUserSetup()
        {
            InitializeComponent();
        }

        private void frmSetLanverelUserSetup_Load(object sender, EventArgs e)
        {
            try
            {
                foreach (FontFamily family in FontFamily.Families)
                {
                    cbFontName.Items.Add(family.Name);
                }
                Font font = PublicVar.ps.TradeBoxfont;
                cbFontName.Text = font.Name;
                // Only the Bold and Italic bits are kept, so an underlined or struck-out font
                // still matches an item; for example Bold|Underline becomes Bold, index 1. An
                // unmatched style gives -1, which Math.Max turns into 0 (一般).
                cbFontStyle.SelectedIndex = Math.Max(0, Array.IndexOf(styles, font.Style & (FontStyle.Bold | FontStyle.Italic)));
                // The value is clamped to the control's range because an out-of-range Value
                // throws. Math.Round rounds halves to even, so a size of 10.5 shows as 10.
                nudFontSize.Value = Math.Max(nudFontSize.Minimum, Math.Min(nudFontSize.Maximum, (decimal)Math.Round(font.Size)));
                nudRowHeight.Value = Math.Max(nudRowHeight.Minimum, Math.Min(nudRowHeight.Maximum, PublicVar.GridRowHeightLanverel));
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog(this.Name + ".frmSetLanverelUserSetup_Load:" + ex.Message);
            }
        }

        /// <summary>
        /// The name must be one of the installed font families ("" when it is not).
        /// </summary>
        private string GetFontName()
        {
            string name = cbFontName.Text.Trim();
            foreach (FontFamily family in FontFamily.Families)
            {
                // The match ignores case and returns the installed spelling, so typing "arial"
                // yields "Arial".
                if (string.Equals(family.Name, name, StringComparison.OrdinalIgnoreCase))
                {
                    return family.Name;
                }
            }
            return "";
        }

        private void FontSetting_Changed(object sender, EventArgs e)
        {
            string name = GetFontName();
            // The preview is skipped while the typed name is not installed or no style is
            // selected, since styles[-1] would throw.
            if (name != "" && cbFontStyle.SelectedIndex >= 0)
            {
                labSample.Font = new Font(name, (float)nudFontSize.Value, styles[cbFontStyle.SelectedIndex]);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string name = GetFontName();
            if (name == "")
            {
                labErr.Text = "無此字型:" + cbFontName.Text;
                cbFontName.Focus();
                return;
            }
            try
            {
                PublicVar.ps.TradeBoxfont = new Font(name, (float)nudFontSize.Value, styles[Math.Max(0, cbFontStyle.SelectedIndex)]);
                PublicVar.ps.LanverelBoxRowHeight = (int)nudRowHeight.Value;
                // PublicVar.ps and the shared row height are set and saved before the event fires,
                // so the redrawn boxes read the new values. An exception here is logged, and the
                // dialog still closes with OK.
                PublicVar.GridRowHeightLanverel = PublicVar.ps.LanverelBoxRowHeight;
                ixsaFen.Function.SaveConfig(Application.StartupPath, PublicVar.ps);
                PublicVar.onTradeBoxUserDefineEvent();
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog(this.Name + ".btnOK_Click:" + ex.Message);
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
