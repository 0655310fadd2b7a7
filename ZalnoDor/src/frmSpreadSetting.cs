using System;
using System.Windows.Forms;
using ixsaFen;

namespace ZalnoDor
{
    /// <summary>
    /// 舖單設定 of the trade box: how many extra orders a ladder click adds (SpreadAddTickNum), how
    /// many rows apart (SpreadTickGapNum), and their direction (SpreadType "BUSD" 買上賣下, else 買下賣上).
    /// 確定 hands them to the SpreadChangedHandle.
    /// </summary>
    public partial class frmSpreadSetting : Form
    {
        private SpreadChangedHandle SpreadChanged;

        public frmSpreadSetting(SpreadChangedHandle spreadChanged, int spreadAddTickNum, int spreadTickGapNum, string spreadType)
        {
            InitializeComponent();
            SpreadChanged = spreadChanged;
            nudAddTickNum.Value = Math.Max(nudAddTickNum.Minimum, Math.Min(nudAddTickNum.Maximum, spreadAddTickNum));
            nudTickGapNum.Value = Math.Max(nudTickGapNum.Minimum, Math.Min(nudTickGapNum.Maximum, spreadTickGapNum));
            rbBUSD.Checked = (spreadType != "BDSU");
            rbBDSU.Checked = (spreadType == "BDSU");
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (SpreadChanged != null)
            {
                SpreadChanged(Convert.ToInt32(nudAddTickNum.Value), Convert.ToInt32(nudTickGapNum.Value), rbBUSD.Checked ? "BUSD" : "BDSU");
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
