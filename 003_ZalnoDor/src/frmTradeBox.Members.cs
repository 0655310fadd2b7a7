// Filled by the issue: The ladder trade box 閃電下單 (frmTradeBox)
using System;
using System.Windows.Forms;

namespace ZalnoDor
{
    public partial class frmTradeBox
    {
        internal int FormNo;
        internal TradeBoxItem TBitem = new TradeBoxItem();
        internal string QueryStatus = "";
        internal string ShowHotCommodity = "";
        internal string[] HotCommodity = new string[3] { "", "", "" };
        internal string[] HotCommodityAlias = new string[3] { "", "", "" };

        public frmTradeBox(int formNo)
        {
            FormNo = formNo;
            InitializeComponent();
        }

        internal bool MITEnable { get; set; }

        internal void SetFocusInQty()
        {
        }

        internal void SetData(string company, string account, string symbol, int qty, string timeInForce)
        {
        }

        internal void ChangeMITData(bool enabled)
        {
        }

        internal void SetFormStatus()
        {
        }

        private void btn_Qty_Click(object sender, EventArgs e)
        {
        }

        private void btnBuy_Click(object sender, EventArgs e)
        {
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
        }

        private void btnComm1_MouseClick(object sender, MouseEventArgs e)
        {
        }

        private void btnComm2_MouseClick(object sender, MouseEventArgs e)
        {
        }

        private void btnComm3_MouseClick(object sender, MouseEventArgs e)
        {
        }

        private void btnDelAll_Click(object sender, EventArgs e)
        {
        }

        private void btnDelBuy_Click(object sender, EventArgs e)
        {
        }

        private void btnDelSell_Click(object sender, EventArgs e)
        {
        }

        private void btnGroupTradeSetting_Click(object sender, EventArgs e)
        {
        }

        private void btnHideRight_Click(object sender, EventArgs e)
        {
        }

        private void btnHideUp_Click(object sender, EventArgs e)
        {
        }

        private void btnMarketBuy_Click(object sender, EventArgs e)
        {
        }

        private void btnMarketSell_Click(object sender, EventArgs e)
        {
        }

        private void btnSelComm1_Click(object sender, EventArgs e)
        {
        }

        private void btnSelComm2_Click(object sender, EventArgs e)
        {
        }

        private void btnSelComm3_Click(object sender, EventArgs e)
        {
        }

        private void btnSell_Click(object sender, EventArgs e)
        {
        }

        private void btnSetup_Click(object sender, EventArgs e)
        {
        }

        private void btnTopMost_Click(object sender, EventArgs e)
        {
        }

        private void cb_DTrade_Click(object sender, EventArgs e)
        {
        }

        private void cbMITKind_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void cboAccounts_SelectedValueChanged(object sender, EventArgs e)
        {
        }

        private void cbPositionEffect_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void checkGroupTrade_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void chkChangePrice_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void chkMITT_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void chkProtectedCmd_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void chkShowHotComm_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void chkSpread_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void chkTractMatchPrice_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void dgvTradeBox_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
        }

        private void dgvTradeBox_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
        }

        private void dgvTradeBox_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
        }

        private void dgvTradeBox_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        private void dgvTradeBox_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void dgvTradeBox_KeyUp(object sender, KeyEventArgs e)
        {
        }

        private void dgvTradeBox_MouseEnter(object sender, EventArgs e)
        {
        }

        private void dgvTradeBox_MouseLeave(object sender, EventArgs e)
        {
        }

        private void dgvTradeBox_Resize(object sender, EventArgs e)
        {
        }

        private void dgvTradeBox_Scroll(object sender, ScrollEventArgs e)
        {
        }

        private void frmTradeBox_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void frmTradeBox_KeyUp(object sender, KeyEventArgs e)
        {
        }

        private void frmTradeBox_Load(object sender, EventArgs e)
        {
        }

        private void lab_AvgPrice_TextChanged(object sender, EventArgs e)
        {
        }

        private void lab_OffsetGL_TextChanged(object sender, EventArgs e)
        {
        }

        private void lab_OpenGL_TextChanged(object sender, EventArgs e)
        {
        }

        private void labNetOI_DoubleClick(object sender, EventArgs e)
        {
        }

        private void labNetOI_TextChanged(object sender, EventArgs e)
        {
        }

        private void llMITCom_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
        }

        private void llMITCom_VisibleChanged(object sender, EventArgs e)
        {
        }

        private void llSelectComID_Click(object sender, EventArgs e)
        {
        }

        private void llSelectSpread_Click(object sender, EventArgs e)
        {
        }

        private void nudCloseFactor_ValueChanged(object sender, EventArgs e)
        {
        }

        private void numMITShift_ValueChanged(object sender, EventArgs e)
        {
        }

        private void rb_FOK_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void rb_FOK_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void rb_IOC_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void rb_IOC_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void rb_ROD_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void rb_ROD_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
        }

        private void UcbPositionEffect_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void UchkDayTrade_Click(object sender, EventArgs e)
        {
        }

        private void UchkProtectedcmd_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void udPrice_ValueChanged(object sender, EventArgs e)
        {
        }

        private void upQty_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void upQty_ValueChanged(object sender, EventArgs e)
        {
        }
    }
}
