/*
 * Shows one basket of order lines from PublicVar.BasketTrade in a virtual-mode grid and sends
 * orders for the whole basket or for one line, using the chosen account, buy or sell side,
 * position effect and factor. The grid stores no values: CellValueNeeded reads every cell from
 * GetBasketSet(cbGroup.Text) on demand, so the other handlers only set RowCount or invalidate
 * after a change. Price and chase-quantity edits reach the basket through TextChanged handlers
 * attached in EditingControlShowing, which write CustomPrice and CustomQty straight into the line
 * objects. The selected account is parsed into tradeItem.TAccount, which both send paths read. The
 * constructor subscribes to the system broadcast event and FormClosing unsubscribes it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Package.Basic;
using ZalnoDor.TradeBox;
using Config;
using Package.Enum;

namespace ZalnoDor.TradeBox
{
    public partial class frmBasketTrade2 : Form
    {
        /// <summary>
        /// Holds the account parsed in cbAccount_SelectedIndexChanged; its TAccount fields are
        /// passed to SendOrder by both the group button and the per-row order button.
        /// </summary>
        TradeBoxItem tradeItem = new TradeBoxItem();
        public frmBasketTrade2()
        {
            InitializeComponent();

            // Index order matters: the send paths map index 0 to "A", 1 to "O" and 2 to "C", so
            // these three items must stay in this order.
            cbPositionEffect.Items.Clear();
            cbPositionEffect.Items.Add("自動");
            cbPositionEffect.Items.Add("新倉");
            cbPositionEffect.Items.Add("平倉");
            cbPositionEffect.SelectedIndex = 0;


            // The account list is filled before the DropDownList style is set, so the user can
            // only pick one of the filled entries.
            GlobalFunction.FillAccountToComboBox(cbAccount);
            cbAccount.DropDownStyle = ComboBoxStyle.DropDownList;
            cbGroup.DropDownStyle = ComboBoxStyle.DropDownList;
            cbPositionEffect.DropDownStyle = ComboBoxStyle.DropDownList;

            // The columns are created here, before any group is selected, so the column names that
            // CellValueNeeded switches on already exist once rows are added.
            InitGrid();
            // Applies the buy-side colour and log entry for the buy button, which the designer
            // leaves checked.
            rbBid_CheckedChanged(null, null);

            //格式化批次策略
            PublicVar.BasketTrade.LoadSetting();
            List<string> allName = PublicVar.BasketTrade.GetAllStrategyName();
            cbGroup.Items.Clear();
            // Index 0 is a placeholder; cbGroup_SelectedIndexChanged treats index 0 or below as no
            // basket and shows zero rows.
            cbGroup.Items.Add("請選擇");
            foreach (string s in allName)
            {
                cbGroup.Items.Add(s);
            }
            cbGroup.SelectedIndex = 0;
            // These explicit calls start the grid empty and parse whichever account
            // FillAccountToComboBox left selected into tradeItem.TAccount.
            cbGroup_SelectedIndexChanged(null, null);
            cbAccount_SelectedIndexChanged(null, null);

            // Removed again in frmBasketTrade2_FormClosing.
            PublicVar.onSystemBoardCasting += new PublicVar.SystemBoardCastingHandle(PublicVar_onSystemBoardCasting);
        }

        /// <summary>
        /// Reacts only to NewAccountAdded and ignores every other broadcast kind.
        /// </summary>
        void PublicVar_onSystemBoardCasting(PublicVar.BoardCastingKind kind, string msg)
        {
            MethodInvoker method = null;

            switch (kind)
            {
                #region 12.8 新增帳號
                case PublicVar.BoardCastingKind.NewAccountAdded:

                    if (method == null)
                    {
                        // DataSource is cleared before Items.Clear because a ComboBox does not
                        // allow its Items to be changed while it is data-bound.
                        method = new MethodInvoker(() =>
                        {
                            cbAccount.DataSource = null;
                            cbAccount.Items.Clear();

                            //填入登入到comboBox
                            GlobalFunction.FillAccountToComboBox(cbAccount);
                        });
                    }
                    // Invoke runs the rebuild on the form's UI thread and blocks the broadcasting
                    // thread until it finishes, so the event may be raised from any thread.
                    this.Invoke(method);

                    break;
                #endregion

                default:
                    break;
            }
                

            
        }

        /// <summary>
        /// Builds the eight unbound columns; their Name values are the keys used by every other
        /// handler, so renaming one here means changing each string comparison below.
        /// </summary>
        private void InitGrid()
        {
            try
            {
                #region DataGridView 1 初始化

                DataGridViewCheckBoxColumn colCheck = new DataGridViewCheckBoxColumn();
                colCheck.Name = "Check";
                colCheck.HeaderText = "選";
                colCheck.SortMode = DataGridViewColumnSortMode.NotSortable;

                DataGridViewButtonColumn colOrder = new DataGridViewButtonColumn();
                colOrder.Name = "Order";
                colOrder.HeaderText = "委";
                colOrder.SortMode = DataGridViewColumnSortMode.NotSortable;

                DataGridViewTextBoxColumn colPri = new DataGridViewTextBoxColumn();
                colPri.Name = "Price";
                colPri.HeaderText = "委託價";
                colPri.SortMode = DataGridViewColumnSortMode.NotSortable;

                DataGridViewTextBoxColumn colQty = new DataGridViewTextBoxColumn();
                colQty.Name = "Qty";
                colQty.HeaderText = "追價口數";
                colQty.SortMode = DataGridViewColumnSortMode.NotSortable;

                DataGridViewTextBoxColumn colCmd = new DataGridViewTextBoxColumn();
                colCmd.Name = "CmdName";
                colCmd.HeaderText = "商品名稱";
                // The name, condition, order quantity and factor columns are read-only, so only
                // Price and Qty can open an editing TextBox.
                colCmd.ReadOnly = true;
                colCmd.SortMode = DataGridViewColumnSortMode.NotSortable;

                DataGridViewTextBoxColumn colRIF = new DataGridViewTextBoxColumn();
                colRIF.Name = "TIF";
                colRIF.HeaderText = "委託條件";
                colRIF.ReadOnly = true;
                colRIF.SortMode = DataGridViewColumnSortMode.NotSortable;

                DataGridViewTextBoxColumn colOrderQty = new DataGridViewTextBoxColumn();
                colOrderQty.Name = "OrderQty";
                colOrderQty.HeaderText = "委託數量";
                colOrderQty.ReadOnly = true;
                colOrderQty.SortMode = DataGridViewColumnSortMode.NotSortable;

                DataGridViewTextBoxColumn colFactor = new DataGridViewTextBoxColumn();
                colFactor.Name = "Factor";
                colFactor.HeaderText = "下單乘數";
                colFactor.ReadOnly = true;
                colFactor.SortMode = DataGridViewColumnSortMode.NotSortable;

                

                dgvData.Columns.Add(colCheck);
                dgvData.Columns.Add(colOrder);
                dgvData.Columns.Add(colPri);
                dgvData.Columns.Add(colQty);
                dgvData.Columns.Add(colCmd);
                dgvData.Columns.Add(colRIF);
                dgvData.Columns.Add(colOrderQty);
                dgvData.Columns.Add(colFactor);

                dgvData.Columns["Check"].Width = 20;
                dgvData.Columns["Order"].Width = 20;
                
                // The fixed columns take 20 + 20 + 120 = 160 pixels, and the remaining width less
                // 165 is split over five columns; with the designer width of 465 each gets (465 -
                // 165) / 5 = 60. Widths are computed once and do not follow later resizes.
                dgvData.Columns["Price"].Width = (dgvData.Width - 165) / 5;
                dgvData.Columns["Qty"].Width = (dgvData.Width - 165) / 5;
                dgvData.Columns["CmdName"].Width = 120;
                dgvData.Columns["TIF"].Width = (dgvData.Width - 165) / 5;
                dgvData.Columns["OrderQty"].Width = (dgvData.Width - 165) / 5;

                dgvData.Columns["Factor"].Width = (dgvData.Width - 165) / 5;

                #endregion
            }
            catch (Exception ex)
            {
                // Exceptions here and in the other handlers are logged and swallowed, so a failure
                // leaves the form open with partial state.
                PublicVar.FillExceptionLog(this.Name, "InitGrid", ex);
            }
        }

        /// <summary>
        /// Opens the settings dialog and, after OK, rebuilds the group list from
        /// PublicVar.BasketTrade.
        /// </summary>
        private void btnSetting_Click(object sender, EventArgs e)
        {
            try
            {
                // The grid is emptied and the placeholder reselected before the dialog opens, so
                // no rows stay bound to a basket while its settings are edited.
                dgvData.RowCount = 0;
                cbGroup.SelectedIndex = 0;
                cbGroup_SelectedIndexChanged(null, null);

                //調出設定視窗，確定後重新載入批次名稱
                frmBasketTradeSetting f = new frmBasketTradeSetting();
                if (f.ShowDialog() == DialogResult.OK)
                {
                    // Items.Clear drops the selection, which is why the placeholder is selected
                    // again below in both the OK and the cancel case.
                    List<string> allName = PublicVar.BasketTrade.GetAllStrategyName();
                    cbGroup.Items.Clear();
                    cbGroup.Items.Add("請選擇");
                    foreach (string s in allName)
                    {
                        cbGroup.Items.Add(s);
                    }
                }

                dgvData.RowCount = 0;
                cbGroup.SelectedIndex = 0;
                cbGroup_SelectedIndexChanged(null, null);
            }
            catch(Exception ex)
            {
                PublicVar.FillExceptionLog(this.Name, "btnSetting_Click", ex);
            }
        }

        /// <summary>
        /// Sends every line of the selected basket, scaling by the factor; the group is identified
        /// by cbGroup.Text.
        /// </summary>
        private void btnSendGroupOrder_Click(object sender, EventArgs e)
        {
            try
            {
                // Buy is the default and stays if neither radio button is checked.
                BasketTrade.Side side = BasketTrade.Side.Buy;
                if(rbBid.Checked)
                {
                    side = BasketTrade.Side.Buy;
                }
                else if(rbAsk.Checked)
                {
                    side = BasketTrade.Side.Sell;
                }

                PublicVar.FillDebugLog("BasketTradeOrder Click : " + cbGroup.Text + " " + nudFactor.Value.ToString());

                // An index of -1 matches no case and keeps "A".
                string position = "A";
                switch (cbPositionEffect.SelectedIndex)
                {
                    case 0:
                        position = "A";
                        break;
                    case 1:
                        position = "O";
                        break;
                    case 2:
                        position = "C";
                        break;
                }
                // nudFactor has a minimum of 1 and no decimal places, so the cast to int gives a
                // whole factor of at least 1.
                PublicVar.BasketTrade.SendOrder(cbGroup.Text, (int)nudFactor.Value, side,position, tradeItem.TAccount.Company, tradeItem.TAccount.Account, tradeItem.TAccount.Trader);

                // Redraws the grid so cells are read again from the basket after the send.
                dgvData.Invalidate();

            }
            catch (Exception ex)
            {
                PublicVar.FillExceptionLog(this.Name, "btnSendGroupOrder_Click", ex);
            }
        }

        /// <summary>
        /// Only recolours the panel and logs; the grid picks up the new side on its next repaint
        /// through CellValueNeeded.
        /// </summary>
        private void rbBid_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                this.tlpForm.BackColor = Color.Pink;
                PublicVar.FillDebugLog("BasketTrade Bid");
            }
            catch (Exception ex)
            {
                PublicVar.FillExceptionLog(this.Name, "rbBid_CheckedChanged", ex);
            }
        }

        private void rbAsk_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                this.tlpForm.BackColor = Color.PaleGreen;
                PublicVar.FillDebugLog("BasketTrade Ask");
            }
            catch (Exception ex)
            {
                PublicVar.FillExceptionLog(this.Name, "rbAsk_CheckedChanged", ex);
            }
        }

        /// <summary>
        /// Sets the virtual row count to the size of the selected basket; rows are then filled on
        /// demand by CellValueNeeded.
        /// </summary>
        private void cbGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Index 0 is the placeholder and -1 means nothing is selected; both leave the grid
                // empty.
                if(cbGroup.SelectedIndex<=0)
                {
                    dgvData.RowCount = 0;
                }
                else
                {
                    dgvData.RowCount = PublicVar.BasketTrade.GetBasketSet(cbGroup.Text).Count;

                    PublicVar.FillDebugLog("BasketTrade變更群組 : " + cbGroup.Text);
                }

                dgvData.Invalidate();
            }
            catch (Exception ex)
            {
                PublicVar.FillExceptionLog(this.Name, "cbGroup_SelectedIndexChanged", ex);
            }
        }

        /// <summary>
        /// Handles the two clickable columns: "Check" toggles the line's Check flag and "Order"
        /// sends that single line.
        /// </summary>
        private void dgvData_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // A row or column index of -1 is a header click and is ignored.
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                    return;

                if(dgvData.Columns[e.ColumnIndex].Name == "Check")
                {
                    // The flag is flipped on the basket line itself; the checkbox shown is read
                    // back from the line by CellValueNeeded after the Invalidate below.
                    PublicVar.BasketTrade.GetBasketSet(cbGroup.Text)[e.RowIndex].Check = !PublicVar.BasketTrade.GetBasketSet(cbGroup.Text)[e.RowIndex].Check;
                    PublicVar.FillDebugLog("BasketTrade " + cbGroup.Text + " " + e.RowIndex.ToString() + " Check change");
                }
                else if (dgvData.Columns[e.ColumnIndex].Name == "Order")
                {
                    BasketTrade.Side side = BasketTrade.Side.Buy;
                    if (rbBid.Checked)
                    {
                        side = BasketTrade.Side.Buy;
                    }
                    else if (rbAsk.Checked)
                    {
                        side = BasketTrade.Side.Sell;
                    }

                    string position = "A";
                    switch (cbPositionEffect.SelectedIndex)
                    {
                        case 0:
                            position = "A";
                            break;
                        case 1:
                            position = "O";
                            break;
                        case 2:
                            position = "C";
                            break;
                    }
                    PublicVar.FillDebugLog("BasketTrade " + cbGroup.Text + " 單筆下單 " + e.RowIndex.ToString());
                    // This overload takes the row index and no factor.
                    PublicVar.BasketTrade.SendOrder(cbGroup.Text, side, position, tradeItem.TAccount.Company, tradeItem.TAccount.Account, tradeItem.TAccount.Trader, e.RowIndex);
                }

                dgvData.Invalidate();
            }
            catch(Exception ex)
            {
                PublicVar.FillExceptionLog(this.Name, "dgvData_CellContentClick", ex);
            }
        }

        /// <summary>
        /// Supplies each cell's value from the basket line at e.RowIndex, since the grid runs in
        /// virtual mode and keeps no data.
        /// </summary>
        private void dgvData_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {

                // Blue marks a line that will sell and red one that will buy: selling with a
                // positive base Qty or buying with a negative one both sell. A base Qty of 0 falls
                // through to red.
                if ((rbAsk.Checked && PublicVar.BasketTrade.GetBasketSet(cbGroup.Text)[e.RowIndex].Qty > 0) ||
                    (rbBid.Checked && PublicVar.BasketTrade.GetBasketSet(cbGroup.Text)[e.RowIndex].Qty < 0))
                {
                    dgvData.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.Blue;
                }
                else
                {
                    dgvData.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.Red;
                }

                switch (dgvData.Columns[e.ColumnIndex].Name)
                {
                    case "Check":
                        {
                            if (PublicVar.BasketTrade.GetBasketSet(cbGroup.Text) == null)
                                e.Value = false;
                            else
                                e.Value = PublicVar.BasketTrade.GetBasketSet(cbGroup.Text)[e.RowIndex].Check;
                        }
                        break;
                    case "Order":
                        // Every row shows the same button caption.
                        e.Value = "下";
                        break;
                    case "Price":
                        if (PublicVar.BasketTrade.GetBasketSet(cbGroup.Text) == null)
                            e.Value = "";
                        else
                            e.Value = PublicVar.BasketTrade.GetBasketSet(cbGroup.Text)[e.RowIndex].CustomPrice.ToString("0.000");
                        break;
                    case "Qty":
                        if (PublicVar.BasketTrade.GetBasketSet(cbGroup.Text) == null)
                            e.Value = "";
                        else
                            e.Value = Math.Abs(PublicVar.BasketTrade.GetBasketSet(cbGroup.Text)[e.RowIndex].CustomQty).ToString("0");
                        break;
                    case "CmdName":
                        if (PublicVar.BasketTrade.GetBasketSet(cbGroup.Text) == null)
                            e.Value = "";
                        else
                            e.Value = PublicVar.BasketTrade.GetBasketSet(cbGroup.Text)[e.RowIndex].Commodity.ComNameDisplay;
                        break;

                    case "TIF":
                        if (PublicVar.BasketTrade.GetBasketSet(cbGroup.Text) == null)
                            e.Value = "";
                        else
                            e.Value = PublicVar.BasketTrade.GetBasketSet(cbGroup.Text)[e.RowIndex].RIF;
                        break;

                    case "OrderQty":
                        if (PublicVar.BasketTrade.GetBasketSet(cbGroup.Text) == null)
                            e.Value = "";
                        else
                        {
                            // The text uses the base Qty times the factor, not CustomQty. On the
                            // buy side a line with Qty -2 and factor 3 shows "賣出 6 口"; on the sell
                            // side the same line shows "買進 6 口".
                            if (rbAsk.Checked)
                            {
                                if (PublicVar.BasketTrade.GetBasketSet(cbGroup.Text)[e.RowIndex].Qty > 0)
                                    e.Value = "賣出 " + (PublicVar.BasketTrade.GetBasketSet(cbGroup.Text)[e.RowIndex].Qty * nudFactor.Value).ToString() + " 口";
                                else
                                    e.Value = "買進 " + ((PublicVar.BasketTrade.GetBasketSet(cbGroup.Text)[e.RowIndex].Qty * -1) * nudFactor.Value).ToString() + " 口";
                            }
                            else
                            {
                                if (PublicVar.BasketTrade.GetBasketSet(cbGroup.Text)[e.RowIndex].Qty > 0)
                                    e.Value = "買進 " + (PublicVar.BasketTrade.GetBasketSet(cbGroup.Text)[e.RowIndex].Qty  * nudFactor.Value ).ToString() + " 口";
                                else
                                    e.Value = "賣出 " + ((PublicVar.BasketTrade.GetBasketSet(cbGroup.Text)[e.RowIndex].Qty * -1) * nudFactor.Value ).ToString() + " 口";
                            }
                        }
                        break;
                    case "Factor":
                        if (PublicVar.BasketTrade.GetBasketSet(cbGroup.Text) == null)
                            e.Value = "";
                        else
                            e.Value = PublicVar.BasketTrade.GetBasketSet(cbGroup.Text)[e.RowIndex].Qty;
                        break;

                    default: break;
                }
            }
            catch(Exception ex)
            {
                PublicVar.FillExceptionLog(this.Name, "dgvData_CellValueNeeded", ex);
            }
        }

        /// <summary>
        /// Resets each line's chase quantity to its base Qty times the new factor, replacing any
        /// value typed into the Qty column; a line with Qty -2 and factor 3 gets CustomQty -6,
        /// shown as 6.
        /// </summary>
        private void nudFactor_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // RowCount equals the basket size set in cbGroup_SelectedIndexChanged and is 0
                // with no group, so the loop touches no basket then.
                for (int i = 0; i < dgvData.RowCount;++i )
                {
                    PublicVar.BasketTrade.GetBasketSet(cbGroup.Text)[i].CustomQty = PublicVar.BasketTrade.GetBasketSet(cbGroup.Text)[i].Qty * (int)nudFactor.Value;
                }
                // Only these two columns depend on the factor, so only they are redrawn.
                dgvData.InvalidateColumn(dgvData.Columns["OrderQty"].Index);
                dgvData.InvalidateColumn(dgvData.Columns["Qty"].Index);

            }
            catch (Exception ex)
            {
                PublicVar.FillExceptionLog(this.Name, "nudFactor_ValueChanged", ex);
            }
        }

        /// <summary>
        /// Attaches a TextChanged handler to the editing TextBox of the Price or Qty column, so
        /// edits reach the basket as they are typed rather than on cell commit.
        /// </summary>
        private void dgvData_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                if (dgvData.Columns[dgvData.CurrentCell.ColumnIndex].Name.Equals("Qty"))
                {
                    var txt = e.Control as TextBox;
                    txt.TextChanged += new EventHandler(txtQty_TextChanged);
                }
                else if (dgvData.Columns[dgvData.CurrentCell.ColumnIndex].Name.Equals("Price"))
                {
                    var txt = e.Control as TextBox;
                    txt.TextChanged += new EventHandler(txtPri_TextChanged);
                }
                else
                    return;


            }
            catch (Exception ex)
            {
                PublicVar.FillExceptionLog(this.Name, "dgvData_EditingControlShowing", ex);
            }
        }

        /// <summary>
        /// Each keystroke reparses the whole text; text that fails to convert, such as an empty
        /// box, throws, is logged, and leaves the last stored price.
        /// </summary>
        private void txtPri_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // The handler checks the current cell's column itself and writes only while a
                // Price cell is being edited.
                if (!dgvData.Columns[dgvData.CurrentCell.ColumnIndex].Name.Equals("Price"))
                    return;

                // No basket is selected at index 0 or below, so there is no line to write to.
                if (cbGroup.SelectedIndex <= 0)
                    return;

                TextBox t = (TextBox)sender;
                PublicVar.FillDebugLog("BasketTrade 變更價格" + t.Text);
                PublicVar.BasketTrade.GetBasketSet(cbGroup.Text)[dgvData.CurrentCell.RowIndex].CustomPrice = Convert.ToDouble( t.Text );
            }
            catch (Exception ex)
            {
                PublicVar.FillExceptionLog(this.Name, "txtPri_TextChanged", ex);
            }
        }

        /// <summary>
        /// Stores the typed chase quantity into CustomQty of the line being edited, keeping the
        /// sign of its base Qty.
        /// </summary>
        private void txtQty_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (!dgvData.Columns[dgvData.CurrentCell.ColumnIndex].Name.Equals("Qty"))
                    return;

                if (cbGroup.SelectedIndex <= 0)
                    return;

                TextBox t = (TextBox)sender;
                PublicVar.FillDebugLog("BasketTrade 變更口數" + t.Text);
                // Convert.ToInt16 throws on text that is not a whole number or lies outside -32768
                // to 32767; the exception is logged and CustomQty keeps its last value.
                int Qty = Convert.ToInt16(t.Text);
                // Negative input is ignored here because the sign comes from the base Qty below; a
                // line with base Qty 0 takes the negative branch.
                if (Qty < 0)
                    return;
                // The cell shows the count without a sign, so the typed count takes the sign of
                // the line's base Qty. Typing 5 on a line holding -6 stores -5.
                if (PublicVar.BasketTrade.GetBasketSet(cbGroup.Text)[dgvData.CurrentCell.RowIndex].Qty > 0)
                    PublicVar.BasketTrade.GetBasketSet(cbGroup.Text)[dgvData.CurrentCell.RowIndex].CustomQty = Qty;
                else
                    PublicVar.BasketTrade.GetBasketSet(cbGroup.Text)[dgvData.CurrentCell.RowIndex].CustomQty = Qty * -1;
            }
            catch (Exception ex)
            {
                PublicVar.FillExceptionLog(this.Name, "txtQty_TextChanged", ex);
            }
        }

        /// <summary>
        /// Parses the selected account into tradeItem.TAccount used by the send paths.
        /// </summary>
        private void cbAccount_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbAccount.SelectedValue != null)
                {
                    string strAcct = cbAccount.SelectedValue.ToString();
                    // Only values longer than 7 characters that begin with "F00" are parsed; any
                    // other selection leaves TAccount with its previous values.
                    if (strAcct.Length > 7 && strAcct.StartsWith("F00"))
                    {
                        tradeItem.TAccount.Parse(strAcct);

                        PublicVar.FillDebugLog("BasketTrade變更帳號" + tradeItem.TAccount.Account);
                    }
                }
            }
            catch (Exception ex)
            {
                PublicVar.FillExceptionLog(this.Name, "cbAccount_SelectedIndexChanged", ex);
            }
        }

        /// <summary>
        /// Places and sizes the form with limits: SetPosition(5, 50, 150, 300) gives Left 10, Top
        /// 50, the current Width and Height 300.
        /// </summary>
        public void SetPosition(int left, int top, int width, int hight)
        {
            try
            {
                if (left < 10)
                    left = 10;
                if (top < 10)
                    top = 10;
                // A requested width or height under 200 is not applied; the current size is kept
                // instead.
                if (width < 200)
                    width = Width;
                if (hight < 200)
                    hight = Height;

                Left = left;
                Top = top;

                Width = width;
                Height = hight;
                // Set last so a minimized or maximized form is shown at the given bounds.
                WindowState = FormWindowState.Normal;
            }
            catch (Exception ex)
            {
                PublicVar.FillExceptionLog(this.Name, "SetPosition", ex);
            }
        }

        private void frmBasketTrade2_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A new delegate for the same method and target compares equal, so this removes the
            // handler added in the constructor and stops broadcasts from invoking a closed form.
            PublicVar.onSystemBoardCasting -= new PublicVar.SystemBoardCastingHandle(PublicVar_onSystemBoardCasting);
        }



        /// <summary>
        /// Only logs the choice; the selected index is read at send time by both send paths.
        /// </summary>
        private void cbPositionEffect_SelectedIndexChanged(object sender, EventArgs e)
        {
            PublicVar.FillDebugLog("BasketTrade變更倉別 : " + cbPositionEffect.Text);
        }

    }
}
