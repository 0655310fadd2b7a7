/*
 * Keeps named baskets of order entries in PublicVar.BasketTrade and lets the user build, view,
 * edit and delete them. Each entry pairs a picked commodity with a position effect, a market/limit
 * flag, a price, a time-in-force and a quantity. StrategyName and ShowSet name and hold the basket
 * on screen. The virtual-mode grid reads ShowSet row by row, and the edit handlers write into
 * ShowSet and save it back through ModifyBasketTrade. An entry can only be added after the
 * commodity dialog has called ChangeSymbol, which sets cb.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;
using ixsaFen;

namespace ZalnoDor.TradeBox
{
    public partial class frmBasketTrade : Form
    {
        /// <summary>
        /// Name of the basket on screen. ChangeStrategy compares against it to skip a reload, and
        /// it is the key passed to ModifyBasketTrade and RemoveBasketTrade.
        /// </summary>
        string StrategyName = "";
        /// <summary>
        /// Names from the last refreshStrategyList call; btnAddBasketTrade checks it to tell
        /// whether cbName.Text is a new basket.
        /// </summary>
        List<string> names;
        /// <summary>
        /// Entries of the shown basket; grid row i is ShowSet[i]. It is set to null when the last
        /// entry of a basket is deleted.
        /// </summary>
        List<BasketTradeSet> ShowSet; 
        /// <summary>
        /// Receives the account parsed in cbAccount_SelectedIndexChanged.
        /// </summary>
        TradeBoxItem tradeItem = new TradeBoxItem();
        /// <summary>
        /// Commodity chosen through the selector dialog; btnAddBasketTrade returns at once while it
        /// is null.
        /// </summary>
        CommodityBase cb;

        /// <summary>
        /// LoadSetting runs first so GetAllStrategyName sees saved baskets. InitGrid adds the
        /// columns before anything sets RowCount. The account handler is then called directly, so
        /// the account that is first selected gets parsed without a user change.
        /// </summary>
        public frmBasketTrade()
        {
            InitializeComponent();
            PublicVar.BasketTrade.LoadSetting();
            refreshStrategyList();
            InitGrid();
            GlobalFunction.FillAccountToComboBox(cbAccount);
            cbAccount_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// Fills the list box and the name combobox from the same names in the same order, so a
        /// name has the same index in both, which ChangeStrategy relies on when syncing them.
        /// </summary>
        private void refreshStrategyList()
        {
            try
            {
                listStrategy.Items.Clear();
                cbName.Items.Clear();
                names = PublicVar.BasketTrade.GetAllStrategyName();
                if (names != null && names.Count > 0)
                {
                    for (int i = 0; i < names.Count; i++)
                    {
                        listStrategy.Items.Add(names[i]);
                        cbName.Items.Add(names[i]);
                    }
                }
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog("[Exception] frmBasketTrade.refreshStrategyList : " + ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// Columns are added in a different order from the one they are built in. Every handler
        /// finds a column by Name, so moving columns is harmless but renaming one breaks the
        /// handler switches.
        /// </summary>
        private void InitGrid()
        {
            DataGridViewButtonColumn del = new DataGridViewButtonColumn();
            del.HeaderText = "刪除";
            del.Text = "刪";
            del.Name = "Delete";
            DataGridViewTextBoxColumn cmd = new DataGridViewTextBoxColumn();
            cmd.HeaderText = "類別";
            cmd.Name = "Cmd";
            cmd.ReadOnly = true;
            DataGridViewTextBoxColumn symbol = new DataGridViewTextBoxColumn();
            symbol.HeaderText = "代碼";
            symbol.Name = "Symbol";
            symbol.ReadOnly = true;
            DataGridViewTextBoxColumn bs = new DataGridViewTextBoxColumn();
            bs.HeaderText = "買賣";
            bs.Name = "BS";
            bs.ReadOnly = true;
            DataGridViewTextBoxColumn qty = new DataGridViewTextBoxColumn();
            qty.HeaderText = "口數";
            qty.Name = "Qty";
            DataGridViewTextBoxColumn price = new DataGridViewTextBoxColumn();
            price.HeaderText = "價格";
            price.Name = "Price";
            DataGridViewComboBoxColumn flag = new DataGridViewComboBoxColumn();
            flag.HeaderText = "市/限";
            // These strings match the enum member names that CellValueNeeded writes through
            // ToString, and the combobox handlers compare against the same strings; the Tif and
            // Effect lists follow the same rule.
            flag.Items.Add("Market");
            flag.Items.Add("Limit");
            flag.Name = "Flag";
            DataGridViewComboBoxColumn tif = new DataGridViewComboBoxColumn();
            tif.HeaderText = "R/I/F";
            tif.Items.Add("ROD");
            tif.Items.Add("IOC");
            tif.Items.Add("FOK");
            tif.Name = "Tif";
            DataGridViewComboBoxColumn effect = new DataGridViewComboBoxColumn();
            effect.HeaderText = "倉別";
            effect.Items.Add("Auto");
            effect.Items.Add("Open");
            effect.Items.Add("Close");
            effect.Items.Add("DayTrade");
            effect.Name = "Effect";
            DataGridViewButtonColumn ord = new DataGridViewButtonColumn();
            ord.HeaderText = "下單";
            ord.Text = "委托";
            ord.Name = "Order";
            dgvStrategy.Columns.Add(del);
            dgvStrategy.Columns.Add(cmd);
            dgvStrategy.Columns.Add(symbol);
            dgvStrategy.Columns.Add(bs);
            dgvStrategy.Columns.Add(tif);
            dgvStrategy.Columns.Add(effect);
            dgvStrategy.Columns.Add(flag);
            dgvStrategy.Columns.Add(price);
            dgvStrategy.Columns.Add(qty);
            dgvStrategy.Columns.Add(ord);
            dgvStrategy.Columns["Delete"].Width = 40;
            dgvStrategy.Columns["Cmd"].Width = 60;
            dgvStrategy.Columns["Symbol"].Width = 60;
            dgvStrategy.Columns["BS"].Width = 60;
            dgvStrategy.Columns["Price"].Width = 60;
            dgvStrategy.Columns["Qty"].Width = 60;
            dgvStrategy.Columns["Tif"].Width = 60;
            dgvStrategy.Columns["Effect"].Width = 60;
            dgvStrategy.Columns["Flag"].Width = 60;
            dgvStrategy.Columns["Order"].Width = 40;
        }

        /// <summary>
        /// Builds one entry from the option controls and appends it to the basket named in cbName,
        /// then makes that basket the shown one. Example: Limit with price text "12.5" and quantity
        /// 3 gives Flag Limit, Price 12.5, Qty 3.
        /// </summary>
        private void btnAddBasketTrade_Click(object sender, EventArgs e)
        {
            try
            {
                if (cb == null)
                    return;
                BasketTradeSet ChgSet = new BasketTradeSet();
                
                ChgSet.Commodity = cb;
                if (rbAuto.Checked)
                    ChgSet.Effect = BasketTrade.PositionEffect.Auto;
                else if (rbOpen.Checked)
                    ChgSet.Effect = BasketTrade.PositionEffect.Open;
                else if (rbClose.Checked)
                    ChgSet.Effect = BasketTrade.PositionEffect.Close;
                else if (rbDayTrade.Checked)
                    ChgSet.Effect = BasketTrade.PositionEffect.DayTrade;

                // A market entry stores price 0. For a limit entry, TryParse leaves pri at 0 when
                // txtPrice holds text that is not a number.
                if (rbMarket.Checked)
                {
                    ChgSet.Flag = BasketTrade.MarketFlag.Market;
                    ChgSet.Price = 0;
                }
                else
                {
                    ChgSet.Flag = BasketTrade.MarketFlag.Limit;
                    double pri = 0;
                    double.TryParse(txtPrice.Text, out pri);
                    ChgSet.Price = pri;
                }
                // The designer checks one button in each radio group, so one branch of each chain
                // assigns a value.
                if (rbROD.Checked)
                    ChgSet.RIF = BasketTrade.TIF.ROD;
                else if (rbIOC.Checked)
                    ChgSet.RIF = BasketTrade.TIF.IOC;
                else if (rbFOK.Checked)
                    ChgSet.RIF = BasketTrade.TIF.FOK;
                // The designer bounds nudQty to 1 to 200, so the cast to int keeps the value
                // exactly.
                ChgSet.Qty = (int)nudQty.Value;
                // A new name is first registered with an empty list, so GetBasketSet below has a
                // basket to return for it.
                if (!names.Contains(cbName.Text))
                {
                    PublicVar.BasketTrade.AddBasketTrade(cbName.Text, new List<BasketTradeSet>());
                }
                PublicVar.FillDebugLog("BasketTrade ADD : " + cbName.Text + " " + 
                                                              ChgSet.Commodity.Symbol + " " + 
                                                              ChgSet.Price + " " +
                                                              ChgSet.Qty + " " +
                                                              ChgSet.Effect + " " +
                                                              ChgSet.Flag + " " +
                                                              ChgSet.RIF);
                // Appends to the basket's list and stores it back whole, so the saved basket
                // includes the new entry.
                List<BasketTradeSet> templist = PublicVar.BasketTrade.GetBasketSet(cbName.Text);
                templist.Add(ChgSet);
                PublicVar.BasketTrade.ModifyBasketTrade(cbName.Text, templist);
                // ShowSet and StrategyName are set before the refreshes, so the grid redraws with
                // this basket's entries.
                ShowSet = templist;
                StrategyName = cbName.Text;
                refreshStrategyList();
                refreshGrid();
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog("[Exception] frmBasketTrade.btnAddBasketTrade_Click : " + ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// Opens the commodity selector modally, with ChangeSymbol passed as the callback for the
        /// chosen commodity.
        /// </summary>
        private void llblSymbol_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            frmCommodity fc = new frmCommodity(PublicVar.tct.tfcom, (SelectCommodityInfoDelegate)ChangeSymbol, PublicVar.ps, PublicVar.iQ.quoteCom, false);
            fc.ShowDialog(this);
        }
        /// <summary>
        /// Shows the chosen symbol and display name and keeps the commodity in cb for the next
        /// added entry.
        /// </summary>
        public void ChangeSymbol(CommodityBase commBase)
        {
            llblSymbol.Text = commBase.Symbol;
            lblSymbolName.Text = commBase.ComNameDisplay;
            cb = commBase;
        }

        /// <summary>
        /// In virtual mode the grid stores no values and asks for each visible cell. Rows are
        /// indexed into ShowSet and stay below the RowCount that refreshGrid sets. The Delete and
        /// Order columns get fixed captions.
        /// </summary>
        private void dgvStrategy_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            switch (dgvStrategy.Columns[e.ColumnIndex].Name)
            {
                case "Delete":
                    e.Value = "刪";
                    break;
                case "Cmd":
                    e.Value = ShowSet[e.RowIndex].Commodity.ComCname;
                    break;
                case "Symbol":
                    e.Value = ShowSet[e.RowIndex].Commodity.Symbol;
                    break;
                case "Qty":
                    e.Value = ShowSet[e.RowIndex].Qty;
                    break;
                case "Price":
                    e.Value = ShowSet[e.RowIndex].Price;
                    break;
                case "Flag":
                    e.Value = ShowSet[e.RowIndex].Flag.ToString();
                    break;
                case "Tif":
                    e.Value = ShowSet[e.RowIndex].RIF.ToString();
                    break;
                case "Effect":
                    e.Value = ShowSet[e.RowIndex].Effect.ToString();
                    break;
                case "Order":
                    e.Value = "委";
                    break;
            }
        }

        /// <summary>
        /// The account is parsed into tradeItem only when the selected value is longer than 7
        /// characters and starts with "F00"; any other value leaves TAccount as it was.
        /// </summary>
        private void cbAccount_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbAccount.SelectedValue != null)
                {
                    string strTAccount = cbAccount.SelectedValue.ToString();
                    if (strTAccount.Length > 7 && strTAccount.StartsWith("F00"))
                    {
                        this.tradeItem.TAccount.Parse(strTAccount);
                        
                    }
                }
            }
            catch (System.Exception ex)
            {
                PublicVar.FillDebugLog("[Exception] frmBasketTrade.cbAccount_SelectedIndexChanged : " + ex.Message + ex.StackTrace);
            }
        }

        private void btnBasketOrder_Click(object sender, EventArgs e)
        {
            PublicVar.FillDebugLog("BasketTradeOrder Click : " + StrategyName + " " + nudFactor.Value.ToString());

        }

        /// <summary>
        /// The list box and the name combobox both route into ChangeStrategy, which keeps them
        /// showing the same basket.
        /// </summary>
        private void listStrategy_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (listStrategy.SelectedItem == null)
                    return;
                ChangeStrategy(listStrategy.SelectedItem.ToString());
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog("[Exception] frmBasketTrade.listStrategy_SelectedIndexChanged : " + ex.Message + ex.StackTrace);
            }

        }

        /// <summary>
        /// Returns when no item is selected, for example after ChangeStrategy sets the index to -1
        /// for a name that is not in the list.
        /// </summary>
        private void cbName_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbName.SelectedItem == null)
                    return;
                ChangeStrategy(cbName.SelectedItem.ToString());                
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog("[Exception] frmBasketTrade.cbName_SelectedIndexChanged : " + ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// Syncs both controls to the name, then loads that basket. Example: picking "A" in the
        /// list sets cbName.SelectedIndex, which raises cbName_SelectedIndexChanged and calls
        /// ChangeStrategy("A") again. Both indexes already match there, so that inner call loads
        /// "A" and sets StrategyName. Back in the outer call, StrategyName equals "A", so the
        /// basket is not loaded a second time.
        /// </summary>
        private void ChangeStrategy(string name)
        {
            try
            {
                // IndexOf returns -1 for a name not in the list, and setting SelectedIndex to -1
                // clears the selection.
                if (listStrategy.Items.IndexOf(name) != listStrategy.SelectedIndex)
                    listStrategy.SelectedIndex = listStrategy.Items.IndexOf(name);
                if (cbName.Items.IndexOf(name) != cbName.SelectedIndex)
                    cbName.SelectedIndex = cbName.Items.IndexOf(name);

                if (StrategyName != name)
                {
                    StrategyName = name;
                    ShowSet = PublicVar.BasketTrade.GetBasketSet(name);
                    refreshGrid();
                }
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog("[Exception] frmBasketTrade.ChangeStrategy : " + ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// Setting RowCount makes the grid ask for values for new rows. Invalidate also repaints
        /// rows that were already shown, whose values may have changed while the count stayed the
        /// same. A null ShowSet throws here and is logged.
        /// </summary>
        private void refreshGrid()
        {
            try
            {
                dgvStrategy.RowCount = ShowSet.Count;
                dgvStrategy.Invalidate(); 
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog("[Exception] frmBasketTrade.refreshGrid : " + ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// Delete removes one entry and saves the shorter list while more than one entry remains.
        /// Deleting the last entry removes the whole basket, clears the name and grid, and reloads
        /// the name lists. Example: a basket with two entries keeps one; a basket with one is
        /// removed entirely.
        /// </summary>
        private void dgvStrategy_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex < 0 || e.RowIndex < 0 ||
                e.RowIndex > dgvStrategy.RowCount)
                return;

            switch (dgvStrategy.Columns[e.ColumnIndex].Name)
            {
                case "Delete":
                    if (ShowSet.Count > 1)
                    {
                        PublicVar.FillDebugLog("Remove BasketTrade idx" + e.RowIndex + " " + StrategyName + " " + ShowSet[e.RowIndex].Commodity.Symbol);
                        ShowSet.Remove(ShowSet[e.RowIndex]);
                        PublicVar.BasketTrade.ModifyBasketTrade(StrategyName, ShowSet);
                        refreshGrid();
                    }
                    else
                    {
                        PublicVar.FillDebugLog("Remove BasketTrade " + StrategyName);
                        PublicVar.BasketTrade.RemoveBasketTrade(StrategyName);
                        StrategyName = "";
                        cbName.Text = "";
                        dgvStrategy.RowCount = 0;
                        ShowSet = null;
                        dgvStrategy.Invalidate(); 
                        refreshStrategyList();
                    }
                    break;
                case "Order":
                    PublicVar.FillDebugLog("BasketTrade CellContentClick ");
                    break;
            }

        }

        /// <summary>
        /// Hooks a handler onto the editing control that the grid shows for the current column: a
        /// combobox for Flag, Tif and Effect, and a text box for Qty and Price.
        /// </summary>
        private void dgvStrategy_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (dgvStrategy.Columns[dgvStrategy.CurrentCell.ColumnIndex].Name.Equals("Flag"))
            {
                ComboBox comboBox = e.Control as ComboBox;
                comboBox.SelectedIndexChanged += new EventHandler(cbFlag_SelectedIndexChanged);
            }
            else if (dgvStrategy.Columns[dgvStrategy.CurrentCell.ColumnIndex].Name.Equals("Tif"))
            {
                ComboBox comboBox = e.Control as ComboBox;
                comboBox.SelectedIndexChanged += new EventHandler(cbTif_SelectedIndexChanged);
            }
            else if (dgvStrategy.Columns[dgvStrategy.CurrentCell.ColumnIndex].Name.Equals("Effect"))
            {
                ComboBox comboBox = e.Control as ComboBox;
                comboBox.SelectedIndexChanged += new EventHandler(cbEffect_SelectedIndexChanged);
            }
            else if (dgvStrategy.Columns[dgvStrategy.CurrentCell.ColumnIndex].Name.Equals("Qty"))
            {
                TextBox txtbox = e.Control as TextBox;
                txtbox.TextChanged += new EventHandler(txtQty_TextChanged);
            }
            else if (dgvStrategy.Columns[dgvStrategy.CurrentCell.ColumnIndex].Name.Equals("Price"))
            {
                TextBox txtbox = e.Control as TextBox;
                txtbox.TextChanged += new EventHandler(txtPri_TextChanged);
            }
        }

        /// <summary>
        /// Writes the price into ShowSet on each keystroke that parses, with no save here. The grid
        /// reuses one text box editing control for its text columns, so the column check keeps text
        /// typed in Qty from being read as a price.
        /// </summary>
        private void txtPri_TextChanged(object sender, EventArgs e)
        {
            if (!dgvStrategy.Columns[dgvStrategy.CurrentCell.ColumnIndex].Name.Equals("Price"))
                return;
            TextBox txtbox = (TextBox)sender;
            double price;
            if (double.TryParse(txtbox.Text, out price))
                ShowSet[dgvStrategy.CurrentCell.RowIndex].Price = price;
        }

        /// <summary>
        /// Same pattern as the price handler: text that does not parse as an integer leaves Qty
        /// unchanged.
        /// </summary>
        private void txtQty_TextChanged(object sender, EventArgs e)
        {
            if (!dgvStrategy.Columns[dgvStrategy.CurrentCell.ColumnIndex].Name.Equals("Qty"))
                return;
            TextBox txtbox = (TextBox)sender;
            int qty;
            if (int.TryParse(txtbox.Text, out qty))
                ShowSet[dgvStrategy.CurrentCell.RowIndex].Qty = qty;
        }

        /// <summary>
        /// Maps the chosen string to a PositionEffect on the current row, then saves the whole
        /// basket. A string that matches none of the names leaves Effect as it was but still saves.
        /// </summary>
        private void cbEffect_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox comboBox = (ComboBox)sender;
            if (comboBox.SelectedItem != null)
            {
                if (comboBox.SelectedItem.Equals("Auto"))
                    ShowSet[dgvStrategy.CurrentCell.RowIndex].Effect = BasketTrade.PositionEffect.Auto;
                else if (comboBox.SelectedItem.Equals("Open"))
                    ShowSet[dgvStrategy.CurrentCell.RowIndex].Effect = BasketTrade.PositionEffect.Open;
                else if (comboBox.SelectedItem.Equals("Close"))
                    ShowSet[dgvStrategy.CurrentCell.RowIndex].Effect = BasketTrade.PositionEffect.Close;
                else if (comboBox.SelectedItem.Equals("DayTrade"))
                    ShowSet[dgvStrategy.CurrentCell.RowIndex].Effect = BasketTrade.PositionEffect.DayTrade;
                PublicVar.BasketTrade.ModifyBasketTrade(StrategyName, ShowSet);
            }
        }

        /// <summary>
        /// Maps "ROD", "IOC" or "FOK" onto the current row's RIF, then saves the basket.
        /// </summary>
        private void cbTif_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox comboBox = (ComboBox)sender;
            if (comboBox.SelectedItem != null)
            {
                if (comboBox.SelectedItem.Equals("ROD"))
                    ShowSet[dgvStrategy.CurrentCell.RowIndex].RIF = BasketTrade.TIF.ROD;
                else if (comboBox.SelectedItem.Equals("IOC"))
                    ShowSet[dgvStrategy.CurrentCell.RowIndex].RIF = BasketTrade.TIF.IOC;
                else if (comboBox.SelectedItem.Equals("FOK"))
                    ShowSet[dgvStrategy.CurrentCell.RowIndex].RIF = BasketTrade.TIF.FOK;
                PublicVar.BasketTrade.ModifyBasketTrade(StrategyName, ShowSet);
            }
        }

        /// <summary>
        /// Maps "Limit" or "Market" onto the current row's Flag, then saves the basket; the row's
        /// Price is left untouched.
        /// </summary>
        private void cbFlag_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox comboBox = (ComboBox)sender;
            if (comboBox.SelectedItem != null)
            {
                if (comboBox.SelectedItem.Equals("Limit"))
                    ShowSet[dgvStrategy.CurrentCell.RowIndex].Flag = BasketTrade.MarketFlag.Limit;
                else if (comboBox.SelectedItem.Equals("Market"))
                    ShowSet[dgvStrategy.CurrentCell.RowIndex].Flag = BasketTrade.MarketFlag.Market;
                PublicVar.BasketTrade.ModifyBasketTrade(StrategyName, ShowSet);
            }
        }


        private void dgvStrategy_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
        }

       
    }
}
