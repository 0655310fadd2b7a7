/*
 * A Windows Forms dialog that edits the shared profit-stop and loss-stop settings kept in
 * PublicVar and switches that wizard on and off. The basic panel picks a profit mode (a tick count
 * or one of rbBid1..rbBid5) and a loss mode (a tick count or one of rbAsk1..rbAsk5).
 * btnStart_Click copies that choice into PublicVar.StopPLJob and toggles PublicVar.StopProfit
 * together with MITTrade.ProfitMIT. The advanced panel shows PublicVar.dtCustomStopPL in a grid,
 * one row per symbol plus a "Default" row, and writes rows through PublicVar.AddCustomStopPL. The
 * "Default" row is kept in step with the basic panel. The constructor creates that shared table
 * and closing the form clears it and sets it to null, so the table exists only while a form
 * instance is open.
 */
using System;
using System.Windows.Forms;

namespace ZalnoDor
{
    public class frmPorfitStop : System.Windows.Forms.Form
    {
        #region 變數宣告
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.RadioButton rbProfit;
        private System.Windows.Forms.TextBox txtProfitTick;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RadioButton rbLoss;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.RadioButton rbAsk5;
        private System.Windows.Forms.RadioButton rbAsk4;
        private System.Windows.Forms.RadioButton rbAsk3;
        private System.Windows.Forms.RadioButton rbAsk2;
        private System.Windows.Forms.RadioButton rbAsk1;
        private System.Windows.Forms.TextBox txtLossTick;
        private System.Windows.Forms.Button btnProfitCancel;
        private System.Windows.Forms.Button btnLossCancel;
        private System.Windows.Forms.RadioButton rbBid5;
        private System.Windows.Forms.RadioButton rbBid4;
        private System.Windows.Forms.RadioButton rbBid3;
        private System.Windows.Forms.RadioButton rbBid2;
        private System.Windows.Forms.RadioButton rbBid1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DataGridView dgvData;
        private System.Windows.Forms.Button btnAdvance;
        private System.Windows.Forms.LinkLabel llCmdid;
        private System.Windows.Forms.CheckBox chkProfit;
        private System.Windows.Forms.CheckBox chkLoss;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.TextBox txtProfit;
        private System.Windows.Forms.TextBox txtLoss;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        #endregion
        #region 初始化資料
        /// <summary>
        /// InitializeComponent must run first because initDataTable binds and styles dgvData. The
        /// table must exist before initDataTable adds its columns. Building a new form replaces any
        /// table already held in PublicVar.dtCustomStopPL.
        /// </summary>
        public frmPorfitStop()
        {
            InitializeComponent();
            PublicVar.dtCustomStopPL = new System.Data.DataTable();
            initDataTable();
        }
        #endregion

        #region 開啟視窗
        /// <summary>
        /// The caption is set to the "start" wording only while the wizard is off. When it is
        /// already running, the button keeps the text loaded from resources.
        /// </summary>
        private void frmPorfitStop_Load(object sender, System.EventArgs e)
        {
            PublicVar.FillDebugLog(this.Name + ".Form_Load.");
            if (PublicVar.StopProfit == false)
            {
                // Every UI string in this form is picked by comparing UI_Language with "en-US".
                // Any other value gets the Chinese text.
                if (ixsaFen.Variables.UI_Language == "en-US")
                {
                    btnStart.Text = "Start";
                }
                else
                {
                    btnStart.Text = "啟動";
                }
            }
        }
        #endregion

        #region 点击启动按钮
        /// <summary>
        /// Validation runs before the toggle, so invalid tick text blocks stopping as well as
        /// starting. On success the handler flips PublicVar.StopProfit. Only when it becomes true
        /// does it rebuild StopPLJob from the radio buttons. It then logs the resulting mode codes
        /// and points.
        /// </summary>
        private void btnStart_Click(object sender, System.EventArgs e)
        {
            if (CheckData())
            {
                PublicVar.StopProfit = !PublicVar.StopProfit;
                if (PublicVar.StopProfit)
                {
                    // Starting forces MITTrade.MITEnable to true and raises wizard event 2 as
                    // enabled.
                    MITTrade.MITEnable = PublicVar.StopProfit;
                    PublicVar.OnWizardEnableEvent(2, true);
                }
                else
                {
                    // Stopping raises wizard event 2 as disabled only when MITTrade.MITEnable is
                    // already false. This handler never clears MITEnable itself.
                    if (!MITTrade.MITEnable)
                    {
                        PublicVar.OnWizardEnableEvent(2, false);
                    }
                }
                // ProfitMIT mirrors the new StopProfit value in both directions, on start and on
                // stop.
                MITTrade.ProfitMIT = PublicVar.StopProfit;
                if (ixsaFen.Variables.UI_Language == "en-US")
                {
                    btnStart.Text = PublicVar.StopProfit ? "Stop" : "Start";
                }
                else
                {
                    btnStart.Text = PublicVar.StopProfit ? "停止" : "啟動";
                }
                if (PublicVar.StopProfit == true)
                {
                    // Profit mode codes are 1 for a tick count from txtProfitTick, 2 for a level,
                    // and 0 for none. Only tick mode also writes the "Default" table row. For
                    // example, with rbBid3 checked, StopProfit becomes 2 and StopProfitPoint
                    // becomes 3.
                    if (rbProfit.Checked == true)
                    {
                        PublicVar.StopPLJob.StopProfit = 1;
                        // CheckData has already confirmed that this text parses whenever rbProfit
                        // is checked, so int.Parse does not throw here.
                        PublicVar.StopPLJob.StopProfitPoint = int.Parse(txtProfitTick.Text);
                        PublicVar.AddCustomStopPL("Default", PublicVar.CustomStopPLKind.StopProfit, 1, 0, int.Parse(txtProfitTick.Text), 0);
                    }
                    else if (rbBid1.Checked == true)
                    {
                        PublicVar.StopPLJob.StopProfit = 2;
                        PublicVar.StopPLJob.StopProfitPoint = 1;
                    }
                    else if (rbBid2.Checked == true)
                    {
                        PublicVar.StopPLJob.StopProfit = 2;
                        PublicVar.StopPLJob.StopProfitPoint = 2;
                    }
                    else if (rbBid3.Checked == true)
                    {
                        PublicVar.StopPLJob.StopProfit = 2;
                        PublicVar.StopPLJob.StopProfitPoint = 3;
                    }
                    else if (rbBid4.Checked == true)
                    {
                        PublicVar.StopPLJob.StopProfit = 2;
                        PublicVar.StopPLJob.StopProfitPoint = 4;
                    }
                    else if (rbBid5.Checked == true)
                    {
                        PublicVar.StopPLJob.StopProfit = 2;
                        PublicVar.StopPLJob.StopProfitPoint = 5;
                    }
                    else
                    {
                        // When no profit choice is checked the mode becomes 0. StopProfitPoint
                        // keeps whatever value it had before.
                        PublicVar.StopPLJob.StopProfit = 0;
                    }
                    // Same scheme for loss: code 1 takes the tick count from txtLossTick and
                    // updates the "Default" row, code 2 takes a level from rbAsk1..rbAsk5, and
                    // code 0 means none.
                    if (rbLoss.Checked == true)
                    {

                        PublicVar.StopPLJob.StopLossPoint = int.Parse(txtLossTick.Text);
                        PublicVar.StopPLJob.StopLoss = 1;
                        PublicVar.AddCustomStopPL("Default", PublicVar.CustomStopPLKind.StopLoss, 0, 1, 0, int.Parse(txtLossTick.Text));
                    }
                    else if (rbAsk1.Checked == true)
                    {
                        PublicVar.StopPLJob.StopLossPoint = 1;
                        PublicVar.StopPLJob.StopLoss = 2;
                    }
                    else if (rbAsk2.Checked == true)
                    {
                        PublicVar.StopPLJob.StopLossPoint = 2;
                        PublicVar.StopPLJob.StopLoss = 2;
                    }
                    else if (rbAsk3.Checked == true)
                    {
                        PublicVar.StopPLJob.StopLossPoint = 3;
                        PublicVar.StopPLJob.StopLoss = 2;
                    }
                    else if (rbAsk4.Checked == true)
                    {
                        PublicVar.StopPLJob.StopLossPoint = 4;
                        PublicVar.StopPLJob.StopLoss = 2;
                    }
                    else if (rbAsk5.Checked == true)
                    {
                        PublicVar.StopPLJob.StopLossPoint = 5;
                        PublicVar.StopPLJob.StopLoss = 2;
                    }
                    else
                    {
                        PublicVar.StopPLJob.StopLoss = 0;
                    }
                }

                if (PublicVar.StopProfit)
                {
                    PublicVar.FillDebugLog("停利精靈啟動! 停利點:(" + PublicVar.StopPLJob.StopProfit.ToString() + ")" + PublicVar.StopPLJob.StopProfitPoint.ToString() + ", 停損點:(" + PublicVar.StopPLJob.StopLoss.ToString() + ")" + PublicVar.StopPLJob.StopLossPoint.ToString());
                }
                else
                {
                    PublicVar.FillDebugLog("停利精靈停止!");
                }

            }
            else
            {
                // Invalid data leaves StopProfit, StopPLJob and the button text unchanged.
                MessageBox.Show(this, "資料設定錯誤", System.Windows.Forms.Application.ProductName);
            }
        }
        #endregion

        #region 檢查資料
        /// <summary>
        /// Only the tick box whose radio button is checked is checked for errors. Empty or
        /// non-numeric text fails TryParse. For example, rbProfit checked with txtProfitTick set to
        /// "abc" returns false, while the same text with a bid level checked passes.
        /// </summary>
        private bool CheckData()
        {
            bool isValid = true;
            int m;
            if ((!int.TryParse(txtProfitTick.Text.Trim(), out m)) && (rbProfit.Checked == true))
            {
                isValid = false;
            }
            if ((!int.TryParse(txtLossTick.Text.Trim(), out m)) && (rbLoss.Checked == true))
            {
                isValid = false;
            }
            return isValid;
        }
        #endregion

        #region 取消停利
        /// <summary>
        /// Clears the profit choice and zeroes the profit part of the "Default" row. Setting the
        /// text to "" fires TextChanged, but that handler ignores empty text, so the explicit
        /// AddCustomStopPL call is what does the reset. dgvData_CellClick calls this with null
        /// arguments, so it must not use sender or e.
        /// </summary>
        private void btnProfitCancel_Click(object sender, System.EventArgs e)
        {

            rbProfit.Checked = false;
            rbBid1.Checked = false;
            rbBid2.Checked = false;
            rbBid3.Checked = false;
            rbBid4.Checked = false;
            rbBid5.Checked = false;
            txtProfitTick.Text = "";
            // Only the mode is reset here. StopProfitPoint keeps its last value.
            PublicVar.StopPLJob.StopProfit = 0;
            PublicVar.AddCustomStopPL("Default", PublicVar.CustomStopPLKind.StopProfit, 0, 0, 0, 0);
        }
        #endregion

        #region 取消停損
        /// <summary>
        /// Loss-side counterpart of btnProfitCancel_Click, with the same reliance on the explicit
        /// zeroing call and the same null-argument use from the grid.
        /// </summary>
        private void btnLossCancel_Click(object sender, System.EventArgs e)
        {

            rbLoss.Checked = false;
            rbAsk1.Checked = false;
            rbAsk2.Checked = false;
            rbAsk3.Checked = false;
            rbAsk4.Checked = false;
            rbAsk5.Checked = false;
            txtLossTick.Text = "";
            PublicVar.StopPLJob.StopLoss = 0;
            PublicVar.AddCustomStopPL("Default", PublicVar.CustomStopPLKind.StopLoss, 0, 0, 0, 0);
        }
        #endregion

        #region 選取停損
        private void txtLossTick_Enter(object sender, System.EventArgs e)
        {

            // Entering the box selects tick mode, so any text typed here is then checked by
            // CheckData.
            rbLoss.Checked = true;
        }
        #endregion

        #region 選取停利
        private void txtProfitTick_Enter(object sender, System.EventArgs e)
        {
            rbProfit.Checked = true;
        }
        #endregion

        #region 關閉視窗
        /// <summary>
        /// Closing always turns the wizard off, whatever the button state, and releases the shared
        /// table. Exceptions are only logged, so the close goes ahead even if a step fails.
        /// </summary>
        private void frmPorfitStop_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            try
            {

                PublicVar.FillDebugLog(this.Name + ".Form_Closing.");
                PublicVar.StopProfit = false;
                MITTrade.ProfitMIT = false;
                PublicVar.FillDebugLog("停利OCO視窗關閉, 停利精靈停止!");
                PublicVar.dtCustomStopPL.Clear();
                // From here on, other code reading PublicVar.dtCustomStopPL sees null until a new
                // form is constructed.
                PublicVar.dtCustomStopPL = null;
                // Wizard event 2 is raised as disabled only when MITEnable is already false, the
                // same rule btnStart_Click uses when stopping.
                if (MITTrade.MITEnable == false)
                {
                    PublicVar.OnWizardEnableEvent(2, false);
                }
            }
            catch (System.Exception ex)
            {
                PublicVar.FillDebugLog(this.Name + ".frmPorfitStop_FormClosing:" + ex.Message + ex.StackTrace);
            }
        }
        #endregion
        #region 初始化DataTable
        /// <summary>
        /// Sets up the four string columns, binds them to the grid, locks down user editing, and
        /// seeds the "Default" row.
        /// </summary>
        private void initDataTable()
        {
            try
            {
                // The order of these Add calls fixes the column indices. dgvData_CellClick treats
                // index 0 as delete and reads indices 1 to 3 as symbol, profit and loss.
                PublicVar.dtCustomStopPL.Columns.Add("Del", System.Type.GetType("System.String"));
                PublicVar.dtCustomStopPL.Columns.Add("CMDID", System.Type.GetType("System.String"));
                PublicVar.dtCustomStopPL.Columns.Add("ProfitPTs", System.Type.GetType("System.String"));
                PublicVar.dtCustomStopPL.Columns.Add("LossPTs", System.Type.GetType("System.String"));

                dgvData.DataSource = PublicVar.dtCustomStopPL;

                dgvData.RowHeadersVisible = false;
                // These repeat designer settings. AllowUserToOrderColumns and the other switches
                // below are added here as well.
                dgvData.AllowUserToAddRows = false;
                dgvData.AllowUserToDeleteRows = false;
                dgvData.AllowUserToOrderColumns = false;
                dgvData.AllowUserToResizeColumns = false;
                dgvData.AllowUserToResizeRows = false;
                dgvData.MultiSelect = false;
                dgvData.ScrollBars = ScrollBars.Vertical;

                // The widths share the grid width minus 10 at 10%, 45%, 20% and 20%, which leaves
                // 5% spare. For example, a width of 310 gives 300, so the columns are 30, 135, 60
                // and 60.
                dgvData.Columns[0].Width = (int)Math.Floor((dgvData.Width - 10) * 0.1);
                dgvData.Columns[1].Width = (int)Math.Floor((dgvData.Width - 10) * 0.45);
                dgvData.Columns[2].Width = (int)Math.Floor((dgvData.Width - 10) * 0.2);
                dgvData.Columns[3].Width = (int)Math.Floor((dgvData.Width - 10) * 0.2);

                dgvData.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgvData.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgvData.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgvData.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                dgvData.Columns[0].ReadOnly = true;
                dgvData.Columns[1].ReadOnly = true;
                dgvData.Columns[2].ReadOnly = true;
                dgvData.Columns[3].ReadOnly = true;

                // With sorting off, grid row order stays the same as table row order, which the
                // row delete in dgvData_CellClick depends on.
                dgvData.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
                dgvData.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
                dgvData.Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;
                dgvData.Columns[3].SortMode = DataGridViewColumnSortMode.NotSortable;

                if (ixsaFen.Variables.UI_Language == "en-US")
                {
                    dgvData.Columns["Del"].HeaderText = "Delete";
                    dgvData.Columns["CMDID"].HeaderText = "ComID";
                    dgvData.Columns["ProfitPTs"].HeaderText = "ProfitPTs";
                    dgvData.Columns["LossPTs"].HeaderText = "LossPTs";
                }
                else
                {
                    dgvData.Columns["Del"].HeaderText = "刪";
                    dgvData.Columns["CMDID"].HeaderText = "商品";
                    dgvData.Columns["ProfitPTs"].HeaderText = "停利";
                    dgvData.Columns["LossPTs"].HeaderText = "停損";
                }
                // Seeds the "Default" row with kind All before the user edits anything.
                PublicVar.AddCustomStopPL("Default", PublicVar.CustomStopPLKind.All, 1, 1, 0, 0);
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog("frmProfitStop.initDataTable " + ex.Message + ex.StackTrace);
            }
        }
        #endregion
        #region 切換進階/基本設定
        private void btnAdvance_Click(object sender, EventArgs e)
        {

            // Height 161 is the collapsed basic view and 420 the expanded one. Any height other
            // than 161 counts as expanded and collapses on the next click. The button text names
            // the view the next click switches to.
            if (this.Height == 161)
            {
                if (ixsaFen.Variables.UI_Language == "en-US")
                {
                    btnAdvance.Text = "Basic Setting";
                }
                else
                {
                    btnAdvance.Text = "基本設定";
                }
                this.Height = 420;
            }
            else
            {
                if (ixsaFen.Variables.UI_Language == "en-US")
                {
                    btnAdvance.Text = "Advance Setting";
                }
                else
                {
                    btnAdvance.Text = "進階設定";
                }
                this.Height = 161;
            }
        }
        #endregion

        #region 按下dgvData觸發功能
        /// <summary>
        /// 按下dgvData觸發功能
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvData_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on a header have an index of -1 and are ignored.
            if (e.ColumnIndex < 0 || e.RowIndex < 0)
                return;

            // Column 0 acts as a delete button. The "Default" row is never removed. Instead both
            // basic groups are cleared and the row is seeded again with kind All. Any other row is
            // removed from the shared table at the same index as the grid row.
            if (e.ColumnIndex == 0)
            {
                if (dgvData.Rows[e.RowIndex].Cells["CMDID"].Value.ToString() == "Default")
                {
                    btnProfitCancel_Click(null, null);
                    btnLossCancel_Click(null, null);
                    PublicVar.AddCustomStopPL("Default", PublicVar.CustomStopPLKind.All, 1, 1, 0, 0);
                    PublicVar.FillDebugLog("OCO清除Default設定");

                }
                else
                {
                    PublicVar.FillDebugLog("OCO清除 : " + dgvData.Rows[e.RowIndex].Cells["CMDID"].Value.ToString());
                    PublicVar.dtCustomStopPL.Rows[e.RowIndex].Delete();
                }
            }
            else
            {
                // A click on any other column loads that row into the advanced editors. An empty
                // profit or loss cell leaves that checkbox unchecked with empty text.
                llCmdid.Text = dgvData.Rows[e.RowIndex].Cells[1].Value.ToString();
                if (string.IsNullOrEmpty(dgvData.Rows[e.RowIndex].Cells[2].Value.ToString()))
                {
                    txtProfit.Text = "";
                    chkProfit.Checked = false;
                }
                else
                {
                    txtProfit.Text = dgvData.Rows[e.RowIndex].Cells[2].Value.ToString();
                    chkProfit.Checked = true;
                }
                if (string.IsNullOrEmpty(dgvData.Rows[e.RowIndex].Cells[3].Value.ToString()))
                {
                    txtLoss.Text = "";
                    chkLoss.Checked = false;
                }
                else
                {
                    txtLoss.Text = dgvData.Rows[e.RowIndex].Cells[3].Value.ToString();
                    chkLoss.Checked = true;
                }

            }
        }
        #endregion

        #region 新增OCO的設定
        /// <summary>
        /// 新增OCO的設定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Writes the loss value and then the profit value for the symbol shown in llCmdid. An
            // unchecked side is written as 0. If parsing fails, TryParse leaves iTemp at 0, so bad
            // text also stores 0. Exceptions are only logged.
            try
            {
                int iTemp = 0;

                if (chkLoss.Checked)
                {
                    int.TryParse(txtLoss.Text, out iTemp);
                    PublicVar.AddCustomStopPL(llCmdid.Text, PublicVar.CustomStopPLKind.StopLoss, 1, 1, 0, iTemp);
                }
                else
                {
                    PublicVar.AddCustomStopPL(llCmdid.Text, PublicVar.CustomStopPLKind.StopLoss, 1, 1, 0, 0);
                }
                if (chkProfit.Checked)
                {
                    int.TryParse(txtProfit.Text, out iTemp);
                    PublicVar.AddCustomStopPL(llCmdid.Text, PublicVar.CustomStopPLKind.StopProfit, 1, 1, iTemp, 0);
                }
                else
                {
                    PublicVar.AddCustomStopPL(llCmdid.Text, PublicVar.CustomStopPLKind.StopProfit, 1, 1, 0, 0);
                }

                // Edits to "Default" are copied into the basic panel and StopPLJob. Assigning
                // txtLossTick and txtProfitTick fires their TextChanged handlers, which write the
                // "Default" row once more.
                if (llCmdid.Text == "Default")
                {
                    rbLoss.Checked = chkLoss.Checked;
                    rbProfit.Checked = chkProfit.Checked;

                    txtLossTick.Text = txtLoss.Text;
                    txtProfitTick.Text = txtProfit.Text;

                    int iTemp2 = 0;
                    int.TryParse(txtLossTick.Text, out iTemp2);
                    // Tick mode 1 needs both the checkbox and a nonzero parsed value. For example,
                    // a checked box with txtLoss set to "8" gives StopLoss 1 and StopLossPoint 8,
                    // while "0" or "x" gives StopLoss 0.
                    if (chkLoss.Checked && iTemp2 != 0)
                    {
                        PublicVar.StopPLJob.StopLoss = 1;
                        PublicVar.StopPLJob.StopLossPoint = iTemp2;
                    }
                    else
                    {
                        PublicVar.StopPLJob.StopLoss = 0;
                    }
                    iTemp2 = 0;
                    int.TryParse(txtProfitTick.Text, out iTemp2);
                    if (chkProfit.Checked && iTemp2 != 0)
                    {
                        PublicVar.StopPLJob.StopProfit = 1;
                        PublicVar.StopPLJob.StopProfitPoint = iTemp2;
                    }
                    else
                    {
                        PublicVar.StopPLJob.StopProfit = 0;
                    }

                }

            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog("frmProfitStop.btnAdd_Click : " + ex.Message + ex.StackTrace);
            }
        }
        #endregion

        #region 開啟商品編碼
        /// <summary>
        /// 開啟商品編碼
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void llCmdid_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Opens the symbol picker as a modal dialog. ChangeCmdid is passed as the delegate
                // that receives the chosen commodity.
                ixsaFen.frmCommodity fCommodity = new ixsaFen.frmCommodity(PublicVar.tct.tfcom, new ixsaFen.SelectCommodityInfoDelegate(ChangeCmdid), PublicVar.ps, PublicVar.iQ.quoteCom, true);
                fCommodity.ShowDialog(this);
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog("frmProfitStop.llCmdid_LinkClicked : " + ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// 改變商品編碼
        /// </summary>
        /// <param name="commBase"></param>
        public void ChangeCmdid(ixsaFen.CommodityBase commBase)
        {
            try
            {
                // Choosing a new symbol clears both editors, so values shown for the previous row
                // are not saved under the new symbol by the next Add.
                llCmdid.Text = commBase.Symbol;
                txtLoss.Text = "";
                txtProfit.Text = "";
                chkLoss.Checked = false;
                chkProfit.Checked = false;
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog("frmProfitStop.ChangeTradeBoxData : " + ex.Message + ex.StackTrace);
            }
        }
        #endregion

        /// <summary>
        /// Keeps the profit part of the "Default" row in step while the user types. Empty or
        /// non-numeric text is skipped, so the last valid value stays. For example, typing "12"
        /// writes 1 and then 12.
        /// </summary>
        private void txtProfitTick_TextChanged(object sender, EventArgs e)
        {
            int tick;
            if (!string.IsNullOrEmpty(txtProfitTick.Text) && int.TryParse(txtProfitTick.Text, out tick))
                PublicVar.AddCustomStopPL("Default", PublicVar.CustomStopPLKind.StopProfit, 1, 0, tick, 0);
        }

        /// <summary>
        /// Loss-side counterpart of txtProfitTick_TextChanged, with the same skip on empty or
        /// non-numeric text.
        /// </summary>
        private void txtLossTick_TextChanged(object sender, EventArgs e)
        {
            int tick;
            if (!string.IsNullOrEmpty(txtLossTick.Text) && int.TryParse(txtLossTick.Text, out tick))
                PublicVar.AddCustomStopPL("Default", PublicVar.CustomStopPLKind.StopLoss, 0, 1, 0, tick);
        }
        #region 元件
        /// <summary>
        /// 清除正在使用的資源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Standard designer disposal: components is disposed only when disposing and not null,
            // then the base form is disposed.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 此為設計工具支援所需的方法 - 修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPorfitStop));
            this.btnStart = new System.Windows.Forms.Button();
            this.rbProfit = new System.Windows.Forms.RadioButton();
            this.txtProfitTick = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.rbBid5 = new System.Windows.Forms.RadioButton();
            this.btnProfitCancel = new System.Windows.Forms.Button();
            this.rbBid4 = new System.Windows.Forms.RadioButton();
            this.rbBid3 = new System.Windows.Forms.RadioButton();
            this.rbBid2 = new System.Windows.Forms.RadioButton();
            this.rbBid1 = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.txtLossTick = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.rbAsk5 = new System.Windows.Forms.RadioButton();
            this.btnLossCancel = new System.Windows.Forms.Button();
            this.rbAsk4 = new System.Windows.Forms.RadioButton();
            this.rbLoss = new System.Windows.Forms.RadioButton();
            this.rbAsk3 = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.rbAsk2 = new System.Windows.Forms.RadioButton();
            this.rbAsk1 = new System.Windows.Forms.RadioButton();
            this.dgvData = new System.Windows.Forms.DataGridView();
            this.btnAdvance = new System.Windows.Forms.Button();
            this.llCmdid = new System.Windows.Forms.LinkLabel();
            this.chkProfit = new System.Windows.Forms.CheckBox();
            this.chkLoss = new System.Windows.Forms.CheckBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.txtProfit = new System.Windows.Forms.TextBox();
            this.txtLoss = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).BeginInit();
            this.SuspendLayout();
            // 
            // btnStart
            // 
            resources.ApplyResources(this.btnStart, "btnStart");
            this.btnStart.Name = "btnStart";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // rbProfit
            // 
            resources.ApplyResources(this.rbProfit, "rbProfit");
            this.rbProfit.Name = "rbProfit";
            this.rbProfit.TabStop = true;
            this.rbProfit.UseVisualStyleBackColor = true;
            // 
            // txtProfitTick
            // 
            resources.ApplyResources(this.txtProfitTick, "txtProfitTick");
            this.txtProfitTick.Name = "txtProfitTick";
            this.txtProfitTick.TextChanged += new System.EventHandler(this.txtProfitTick_TextChanged);
            this.txtProfitTick.Enter += new System.EventHandler(this.txtProfitTick_Enter);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.rbBid5);
            this.groupBox2.Controls.Add(this.btnProfitCancel);
            this.groupBox2.Controls.Add(this.rbBid4);
            this.groupBox2.Controls.Add(this.rbProfit);
            this.groupBox2.Controls.Add(this.rbBid3);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.rbBid2);
            this.groupBox2.Controls.Add(this.rbBid1);
            this.groupBox2.Controls.Add(this.txtProfitTick);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // rbBid5
            // 
            resources.ApplyResources(this.rbBid5, "rbBid5");
            this.rbBid5.Name = "rbBid5";
            this.rbBid5.TabStop = true;
            this.rbBid5.UseVisualStyleBackColor = true;
            // 
            // btnProfitCancel
            // 
            resources.ApplyResources(this.btnProfitCancel, "btnProfitCancel");
            this.btnProfitCancel.Name = "btnProfitCancel";
            this.btnProfitCancel.UseVisualStyleBackColor = true;
            this.btnProfitCancel.Click += new System.EventHandler(this.btnProfitCancel_Click);
            // 
            // rbBid4
            // 
            resources.ApplyResources(this.rbBid4, "rbBid4");
            this.rbBid4.Name = "rbBid4";
            this.rbBid4.TabStop = true;
            this.rbBid4.UseVisualStyleBackColor = true;
            // 
            // rbBid3
            // 
            resources.ApplyResources(this.rbBid3, "rbBid3");
            this.rbBid3.Name = "rbBid3";
            this.rbBid3.TabStop = true;
            this.rbBid3.UseVisualStyleBackColor = true;
            // 
            // rbBid2
            // 
            resources.ApplyResources(this.rbBid2, "rbBid2");
            this.rbBid2.Name = "rbBid2";
            this.rbBid2.TabStop = true;
            this.rbBid2.UseVisualStyleBackColor = true;
            // 
            // rbBid1
            // 
            resources.ApplyResources(this.rbBid1, "rbBid1");
            this.rbBid1.Name = "rbBid1";
            this.rbBid1.TabStop = true;
            this.rbBid1.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.txtLossTick);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.rbAsk5);
            this.groupBox3.Controls.Add(this.btnLossCancel);
            this.groupBox3.Controls.Add(this.rbAsk4);
            this.groupBox3.Controls.Add(this.rbLoss);
            this.groupBox3.Controls.Add(this.rbAsk3);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.rbAsk2);
            this.groupBox3.Controls.Add(this.rbAsk1);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // txtLossTick
            // 
            resources.ApplyResources(this.txtLossTick, "txtLossTick");
            this.txtLossTick.Name = "txtLossTick";
            this.txtLossTick.TextChanged += new System.EventHandler(this.txtLossTick_TextChanged);
            this.txtLossTick.Enter += new System.EventHandler(this.txtLossTick_Enter);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // rbAsk5
            // 
            resources.ApplyResources(this.rbAsk5, "rbAsk5");
            this.rbAsk5.Name = "rbAsk5";
            this.rbAsk5.TabStop = true;
            this.rbAsk5.UseVisualStyleBackColor = true;
            // 
            // btnLossCancel
            // 
            resources.ApplyResources(this.btnLossCancel, "btnLossCancel");
            this.btnLossCancel.Name = "btnLossCancel";
            this.btnLossCancel.UseVisualStyleBackColor = true;
            this.btnLossCancel.Click += new System.EventHandler(this.btnLossCancel_Click);
            // 
            // rbAsk4
            // 
            resources.ApplyResources(this.rbAsk4, "rbAsk4");
            this.rbAsk4.Name = "rbAsk4";
            this.rbAsk4.TabStop = true;
            this.rbAsk4.UseVisualStyleBackColor = true;
            // 
            // rbLoss
            // 
            resources.ApplyResources(this.rbLoss, "rbLoss");
            this.rbLoss.Name = "rbLoss";
            this.rbLoss.TabStop = true;
            this.rbLoss.UseVisualStyleBackColor = true;
            // 
            // rbAsk3
            // 
            resources.ApplyResources(this.rbAsk3, "rbAsk3");
            this.rbAsk3.Name = "rbAsk3";
            this.rbAsk3.TabStop = true;
            this.rbAsk3.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // rbAsk2
            // 
            resources.ApplyResources(this.rbAsk2, "rbAsk2");
            this.rbAsk2.Name = "rbAsk2";
            this.rbAsk2.TabStop = true;
            this.rbAsk2.UseVisualStyleBackColor = true;
            // 
            // rbAsk1
            // 
            resources.ApplyResources(this.rbAsk1, "rbAsk1");
            this.rbAsk1.Name = "rbAsk1";
            this.rbAsk1.TabStop = true;
            this.rbAsk1.UseVisualStyleBackColor = true;
            // 
            // dgvData
            // 
            this.dgvData.AllowUserToAddRows = false;
            this.dgvData.AllowUserToDeleteRows = false;
            this.dgvData.AllowUserToResizeColumns = false;
            this.dgvData.AllowUserToResizeRows = false;
            this.dgvData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            resources.ApplyResources(this.dgvData, "dgvData");
            this.dgvData.Name = "dgvData";
            this.dgvData.RowTemplate.Height = 24;
            this.dgvData.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvData_CellClick);
            // 
            // btnAdvance
            // 
            this.btnAdvance.BackColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.btnAdvance, "btnAdvance");
            this.btnAdvance.Name = "btnAdvance";
            this.btnAdvance.UseVisualStyleBackColor = false;
            this.btnAdvance.Click += new System.EventHandler(this.btnAdvance_Click);
            // 
            // llCmdid
            // 
            resources.ApplyResources(this.llCmdid, "llCmdid");
            this.llCmdid.Name = "llCmdid";
            this.llCmdid.TabStop = true;
            this.llCmdid.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llCmdid_LinkClicked);
            // 
            // chkProfit
            // 
            resources.ApplyResources(this.chkProfit, "chkProfit");
            this.chkProfit.Name = "chkProfit";
            this.chkProfit.UseVisualStyleBackColor = true;
            // 
            // chkLoss
            // 
            resources.ApplyResources(this.chkLoss, "chkLoss");
            this.chkLoss.Name = "chkLoss";
            this.chkLoss.UseVisualStyleBackColor = true;
            // 
            // btnAdd
            // 
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // txtProfit
            // 
            resources.ApplyResources(this.txtProfit, "txtProfit");
            this.txtProfit.Name = "txtProfit";
            // 
            // txtLoss
            // 
            resources.ApplyResources(this.txtLoss, "txtLoss");
            this.txtLoss.Name = "txtLoss";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // frmPorfitStop
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Gold;
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtLoss);
            this.Controls.Add(this.txtProfit);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.chkLoss);
            this.Controls.Add(this.chkProfit);
            this.Controls.Add(this.llCmdid);
            this.Controls.Add(this.btnAdvance);
            this.Controls.Add(this.dgvData);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btnStart);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPorfitStop";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPorfitStop_FormClosing);
            this.Load += new System.EventHandler(this.frmPorfitStop_Load);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
