using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ixsaFen;

namespace ZalnoDor
{
    /// <summary>
    /// 觸價管理: lists the MIT rows of MITTrade (live, fired and deleted ones), deletes a row or
    /// all of them, and switches MIT on or off.
    /// </summary>
    public partial class frmMITTrade : Form
    {
        private DataView dvMIT;

        public frmMITTrade()
        {
            InitializeComponent();
            // The view follows the table, so rows added, fired or deleted show at once.
            dgvMIT.AutoGenerateColumns = false;
            dvMIT = new DataView(MITTrade.MIT.dtMitTrade);
            dgvMIT.DataSource = dvMIT;
        }

        private void frmMITTrade_Load(object sender, EventArgs e)
        {
            PublicVar.FillDebugLog(this.Name + ".Form_Load.");
            chkMITEnable.Checked = MITTrade.MITEnable;
            PublicVar.OnWizardEnable += new PublicVar.WizardHandel(PublicVar_OnWizardEnable);
        }

        private void frmMITTrade_FormClosed(object sender, FormClosedEventArgs e)
        {
            PublicVar.OnWizardEnable -= new PublicVar.WizardHandel(PublicVar_OnWizardEnable);
            dgvMIT.DataSource = null;
            dvMIT.Dispose();
        }

        /// <summary>
        /// The wizard or a trade box switched MIT: the button follows.
        /// </summary>
        private void PublicVar_OnWizardEnable(int type, bool enabled)
        {
            chkMITEnable.Checked = MITTrade.MITEnable;
        }

        #region 啟動/停止觸價
        private void chkMITEnable_CheckedChanged(object sender, EventArgs e)
        {
            if (MITTrade.MITEnable == chkMITEnable.Checked)
                return;
            MITTrade.MITEnable = chkMITEnable.Checked;
            PublicVar.FillDebugLog("觸價管理: MIT " + (MITTrade.MITEnable ? "啟動" : "停止"));
            // frmMain passes the state on to the trade boxes and colours ssPanelMIT.
            PublicVar.OnWizardEnableEvent(2, MITTrade.MITEnable);
        }
        #endregion

        #region 刪除觸價單
        private void dgvMIT_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex != colDel.Index)
                return;
            DataRow dr = ((DataRowView)dgvMIT.Rows[e.RowIndex].DataBoundItem).Row;
            // A row already fired or deleted is kept only for display.
            if (Convert.ToInt32(dr["OrdQty"]) <= 0)
                return;
            MITTrade.DelMITTrade("2", dr["Company"].ToString(), dr["ActNo"].ToString(), GetCommodityBase(dr),
                                 Convert.ToDouble(dr["MPrice"]), dr["BS"].ToString(), "已刪單", 0);
        }

        private void btnDelAll_Click(object sender, EventArgs e)
        {
            foreach (DataRow dr in MITTrade.MIT.dtMitTrade.Select("OrdQty>0"))
            {
                // One call retires all live rows of the row's account.
                if (Convert.ToInt32(dr["OrdQty"]) > 0)
                    MITTrade.DelMITTrade("1", dr["Company"].ToString(), dr["ActNo"].ToString(), GetCommodityBase(dr), 0, "", "已刪單", 0);
            }
        }

        private static CommodityBase GetCommodityBase(DataRow dr)
        {
            return CommodityFunction.GetCommodityBase(PublicVar.tct.tfcom, dr["Exchange"].ToString(), dr["Symbol"].ToString());
        }
        #endregion

        /// <summary>
        /// Side, kind and shift are shown in words; fired and deleted rows are greyed.
        /// </summary>
        private void dgvMIT_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0 || e.Value == null || e.Value == DBNull.Value)
                return;
            if (e.ColumnIndex == colBS.Index)
            {
                e.Value = e.Value.ToString() == "B" ? "買" : "賣";
                e.FormattingApplied = true;
            }
            else if (e.ColumnIndex == colMITType.Index)
            {
                e.Value = Convert.ToInt32(e.Value) == (int)EnuMITType.tStop ? "停損" : "觸價";
                e.FormattingApplied = true;
            }
            else if (e.ColumnIndex == colMITShift.Index && Convert.ToDouble(e.Value) >= 9999)
            {
                e.Value = "市價";
                e.FormattingApplied = true;
            }
            DataRowView drv = dgvMIT.Rows[e.RowIndex].DataBoundItem as DataRowView;
            if (drv != null && Convert.ToInt32(drv["OrdQty"]) <= 0)
            {
                e.CellStyle.ForeColor = Color.Gray;
            }
        }
    }
}
