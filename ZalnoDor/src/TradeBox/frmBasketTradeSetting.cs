/*
 * Edits order baskets kept by PublicVar.BasketTrade. The name combo lists the baskets after a
 * placeholder, and selecting one loads its entries into showSet, which the virtual-mode grid reads
 * cell by cell through CellValueNeeded. New entries come from the input fields once a commodity
 * has been picked in frmCommodity and handed back through ChangeSymbol. Price and Qty edits in the
 * grid are written into showSet on every keystroke by TextChanged handlers that
 * EditingControlShowing attaches. Adding, renaming and deleting a basket call BasketTrade at once
 * and then reload the names through ChangeComboxItem. Most handlers catch every exception, log it
 * with the form and method name, and leave the dialog open.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ixsaFen;

namespace ZalnoDor.TradeBox
{
    /// <summary>
    /// Settings dialog for order baskets. Grid edits change the in-memory list of the selected
    /// basket, and only Save writes the settings.
    /// </summary>
    public class frmBasketTradeSetting : Form
    {
        /// <summary>
        /// Entries of the basket selected in cbStrategyName. Null while the placeholder at index 0
        /// is selected.
        /// </summary>
        private List<BasketTradeSet> showSet = null;
        /// <summary>
        /// Commodity last picked through ChangeSymbol. It stays set after an add, so the same
        /// commodity can be added again with other values.
        /// </summary>
        private CommodityBase cb = null;
        /// <summary>
        /// True while the price cell being edited had its ROD condition switched to IOC by a zero price.
        /// </summary>
        private bool priAutoIOC = false;

        /// <summary>
        /// Container for designer components. Dispose releases it only when it is not null.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Controls created and placed in InitializeComponent: groupBox1 holds the entry inputs,
        /// groupBox2 the basket picker and the add button, and groupBox3 the grid with the basket
        /// buttons.
        /// </summary>
        private GroupBox groupBox1;
        private LinkLabel llblCmdID;
        private Label label4;
        private CheckBox chkMarket;
        private TextBox txtPrice;
        private Label label2;
        private TextBox txtFactor;
        private Label label1;
        private GroupBox groupBox2;
        private Button btnAddProduct;
        private ComboBox cbStrategyName;
        private Label label3;
        private Button btnAddStrategy;
        private Button btnRenameStrategy;
        private Button btnDeleteStrategy;
        private Button btnSave;
        private Button btnClose;
        private GroupBox groupBox3;
        private DataGridView dgvData;
        private ComboBox cbTIF;
        private Label label5;

        public frmBasketTradeSetting()
        {
            // Must run first, because every line below uses controls that it creates.
            this.InitializeComponent();
            // DropDownList makes Text always equal to a listed item, so the name checks below
            // compare against real basket names or the placeholder.
            this.cbStrategyName.DropDownStyle = ComboBoxStyle.DropDownList;
            // cbTIF holds ROD, IOC and FOK. Once it is set to 0 below, DropDownList keeps
            // SelectedIndex in 0 to 2, which is the range the switch in btnAddProduct_Click
            // handles.
            this.cbTIF.DropDownStyle = ComboBoxStyle.DropDownList;
            // Columns must exist before ChangeComboxItem sets RowCount and the grid starts asking
            // for cell values.
            this.InitGrid();
            // Index 0 is ROD, so ROD is the default time-in-force.
            this.cbTIF.SelectedIndex = 0;
            // Fills the names and selects the placeholder, so the dialog opens with showSet null
            // and no rows.
            this.ChangeComboxItem();
        }

        #region Init

        /// <summary>
        /// Sets up the virtual-mode grid columns. Delete must stay the first column because
        /// dgvData_CellContentClick tests for column index 0.
        /// </summary>
        private void InitGrid()
        {
            // A failure is only logged, and the grid keeps whatever columns were added before the
            // exception.
            try
            {
                DataGridViewButtonColumn dgvDelete = new DataGridViewButtonColumn();
                dgvDelete.Name = "Delete";
                dgvDelete.HeaderText = "刪除";
                dgvDelete.SortMode = DataGridViewColumnSortMode.NotSortable;
                DataGridViewTextBoxColumn dgvCmdName = new DataGridViewTextBoxColumn();
                dgvCmdName.Name = "CmdName";
                dgvCmdName.HeaderText = "名稱";
                dgvCmdName.ReadOnly = true;
                dgvCmdName.SortMode = DataGridViewColumnSortMode.NotSortable;
                DataGridViewTextBoxColumn dgvTif = new DataGridViewTextBoxColumn();
                dgvTif.Name = "TIF";
                dgvTif.HeaderText = "條件";
                dgvTif.ReadOnly = true;
                dgvTif.SortMode = DataGridViewColumnSortMode.NotSortable;
                DataGridViewTextBoxColumn dgvPrice = new DataGridViewTextBoxColumn();
                dgvPrice.Name = "Price";
                dgvPrice.HeaderText = "價格";
                dgvPrice.SortMode = DataGridViewColumnSortMode.NotSortable;
                DataGridViewTextBoxColumn dgvQty = new DataGridViewTextBoxColumn();
                dgvQty.Name = "Qty";
                dgvQty.HeaderText = "乘數";
                dgvQty.SortMode = DataGridViewColumnSortMode.NotSortable;

                // The order of adding fixes the indexes: Delete 0, CmdName 1, TIF 2, Price 3, Qty
                // 4. Only Price and Qty can be edited; the condition changes only through the
                // price handler's ROD/IOC switch.
                this.dgvData.Columns.Add(dgvDelete);
                this.dgvData.Columns.Add(dgvCmdName);
                this.dgvData.Columns.Add(dgvTif);
                this.dgvData.Columns.Add(dgvPrice);
                this.dgvData.Columns.Add(dgvQty);

                // Widths are fixed because the designer sets AllowUserToResizeColumns to false.
                this.dgvData.Columns["Delete"].Width = 35;
                this.dgvData.Columns["CmdName"].Width = 75;
                this.dgvData.Columns["TIF"].Width = 70;
                this.dgvData.Columns["Price"].Width = 75;
                this.dgvData.Columns["Qty"].Width = 70;
            }
            catch (Exception ex)
            {
                // As in every handler here, the exception is logged and swallowed rather than
                // shown to the user.
                PublicVar.FillExceptionLog(this.Name, "InitGrid", ex);
            }
        }

        #endregion

        #region Event
        /// <summary>
        /// Writes the grid list under the selected name, then persists the settings. Nothing
        /// reaches the settings until this runs.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Logged before the calls below, so a save that throws still leaves a debug line
                // naming the basket.
                PublicVar.FillDebugLog("BasketTrade Save : " + this.cbStrategyName.Text);
                // The list must be handed over before SaveSetting runs; in the reverse order, the
                // persisted data would miss this basket's current grid list.
                PublicVar.BasketTrade.ModifyBasketTrade(this.cbStrategyName.Text, this.showSet);
                PublicVar.BasketTrade.SaveSetting();
            }
            catch (Exception ex)
            {
                PublicVar.FillExceptionLog(this.Name, "btnSave_Click", ex);
            }
        }

        /// <summary>
        /// Closes the dialog without calling SaveSetting.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it, and the caller gets OK whether or
            // not Save was pressed first.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Builds one entry from the input fields and appends it to the selected basket.
        /// </summary>
        private void btnAddProduct_Click(object sender, EventArgs e)
        {
            try
            {
                // The placeholder means no basket is selected and showSet is null, so nothing can
                // be added.
                if (this.cbStrategyName.Text == "請選擇" || string.IsNullOrEmpty(this.cbStrategyName.Text))
                {
                    MessageBox.Show("請選擇群組");
                    return;
                }
                // cb is assigned only in ChangeSymbol, so a commodity must be picked through the
                // link before anything can be added.
                if (this.cb == null)
                {
                    MessageBox.Show("請選擇商品");
                    return;
                }
                BasketTradeSet data = new BasketTradeSet();
                data.Commodity = this.cb;
                // Market entries store price 0 whatever txtPrice holds, and
                // chkMarket_CheckedChanged has already cleared and disabled that box.
                if (this.chkMarket.Checked)
                {
                    data.Flag = BasketTrade.MarketFlag.Market;
                    data.Price = 0;
                }
                else
                {
                    data.Flag = BasketTrade.MarketFlag.Limit;
                    double price = 0.0;
                    // Text that does not parse leaves the price at 0.
                    double.TryParse(this.txtPrice.Text, out price);
                    data.Price = price;
                }
                // The indexes follow the item order in cbTIF, which is ROD, IOC, FOK. Reordering
                // those items changes what gets stored.
                switch (this.cbTIF.SelectedIndex)
                {
                    case 0:
                        data.RIF = BasketTrade.TIF.ROD;
                        break;
                    case 1:
                        data.RIF = BasketTrade.TIF.IOC;
                        break;
                    case 2:
                        data.RIF = BasketTrade.TIF.FOK;
                        break;
                }
                // For example, "5" gives 5, while "2.5" and "" both give 0, because int.TryParse
                // rejects decimals and empty text.
                int fac = 0;
                // Text that does not parse gives a multiplier of 0.
                int.TryParse(this.txtFactor.Text, out fac);
                data.Qty = fac;
                // Appended at the end, so the new entry appears as the last grid row.
                this.showSet.Add(data);
                // In virtual mode the row count must follow the list, or CellValueNeeded indexes
                // past its end.
                this.dgvData.RowCount = this.showSet.Count;
                this.dgvData.Invalidate();
            }
            catch (Exception ex)
            {
                PublicVar.FillExceptionLog(this.Name, "btnAddProduct_Click", ex);
            }
        }

        /// <summary>
        /// Adds an empty basket with the typed name. The comparison is exact, so names differing
        /// only in case are both allowed.
        /// </summary>
        private void btnAddStrategy_Click(object sender, EventArgs e)
        {
            try
            {
                // Names are read before the input box opens, so the duplicate check uses the names
                // as they were at that moment.
                List<string> msg = PublicVar.BasketTrade.GetAllStrategyName();
                // The input box is positioned from this form's Top and Left.
                LanverelInputBox input = new LanverelInputBox("新增群組", this.Top, this.Left);
                input.FormBorderStyle = FormBorderStyle.FixedDialog;
                // Cancel skips the check and the reload, so the combo and the grid stay as they
                // were.
                if (input.ShowDialog(this) == DialogResult.OK)
                {
                    // Only an exact match with an existing name is refused; any other string
                    // entered becomes a new empty basket.
                    if (msg.Contains(input.InputString))
                    {
                        MessageBox.Show("名稱重複");
                        return;
                    }
                    PublicVar.BasketTrade.AddBasketTrade(input.InputString, new List<BasketTradeSet>());
                    // The reload resets the selection to the placeholder, so the new basket must
                    // be picked from the list before entries can be added to it.
                    ChangeComboxItem();
                }
            }
            catch (Exception ex)
            {
                PublicVar.FillExceptionLog(this.Name, "btnAddStrategy_Click", ex);
            }
        }

        /// <summary>
        /// Renames by removing the old basket and adding the current grid list, unsaved edits
        /// included, under the new name.
        /// </summary>
        private void btnRenameStrategy_Click(object sender, EventArgs e)
        {
            try
            {
                // 0 is the placeholder and -1 means nothing is selected; both leave showSet null,
                // so there is nothing to carry over.
                if (this.cbStrategyName.SelectedIndex <= 0)
                {
                    MessageBox.Show("請選擇群組");
                    return;
                }
                // The old name is captured before the input box opens, so the basket removed is
                // the one that was selected when the button was pressed.
                string org = this.cbStrategyName.Text;
                List<string> msg = PublicVar.BasketTrade.GetAllStrategyName();
                LanverelInputBox input = new LanverelInputBox("群組改名", this.Top, this.Left);
                input.FormBorderStyle = FormBorderStyle.FixedDialog;
                if (input.ShowDialog(this) == DialogResult.OK)
                {
                    // The current name is in the list too, so renaming a basket to its own name
                    // counts as a duplicate.
                    if (msg.Contains(input.InputString))
                    {
                        MessageBox.Show("名稱重複");
                        return;
                    }
                    // Removing first and then adding means a basket's name and list are both
                    // replaced in one step; showSet becomes the list stored under the new name.
                    PublicVar.BasketTrade.RemoveBasketTrade(org);
                    PublicVar.BasketTrade.AddBasketTrade(input.InputString, this.showSet);
                }
                // Also runs when the input box is cancelled, so the selection always returns to
                // the placeholder.
                ChangeComboxItem();
            }
            catch (Exception ex)
            {
                PublicVar.FillExceptionLog(this.Name, "btnRenameStrategy_Click", ex);
            }
        }

        /// <summary>
        /// Removes the basket whose name the combo shows, after the user confirms with OK, then
        /// reloads the names and returns to the placeholder.
        /// </summary>
        private void btnDeleteStrategy_Click(object sender, EventArgs e)
        {
            try
            {
                string org = this.cbStrategyName.Text;
                // Cancel leaves the basket, the combo and the grid unchanged.
                if (MessageBox.Show("刪除群組 : " + org, "刪除", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    PublicVar.BasketTrade.RemoveBasketTrade(org);
                    ChangeComboxItem();
                }
            }
            catch (Exception ex)
            {
                PublicVar.FillExceptionLog(this.Name, "btnDeleteStrategy_Click", ex);
            }
        }

        /// <summary>
        /// Reloads basket names after the placeholder and selects the placeholder.
        /// </summary>
        private void ChangeComboxItem()
        {
            try
            {
                // The list is rebuilt from GetAllStrategyName each time, so item i (i ≥ 1) is the
                // (i−1)th name returned. For example, names A and B give the items placeholder, A,
                // B, and index 2 loads B.
                this.cbStrategyName.Items.Clear();
                this.cbStrategyName.Items.Add("請選擇");
                List<string> items = PublicVar.BasketTrade.GetAllStrategyName();
                foreach (string item in items)
                {
                    this.cbStrategyName.Items.Add(item);
                }
                // Clearing the items sets the index to -1, so this assignment raises
                // SelectedIndexChanged.
                this.cbStrategyName.SelectedIndex = 0;
                // The handler is also called directly, so the grid is reset even when setting the
                // index raises no event.
                this.cbStrategyName_SelectedIndexChanged(null, null);
            }
            catch (Exception ex)
            {
                PublicVar.FillExceptionLog(this.Name, "ChangeComboxItem", ex);
            }
        }

        /// <summary>
        /// Index 0 and -1 show an empty grid. Any other index loads that basket's list.
        /// </summary>
        private void cbStrategyName_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Tests the index rather than the text, so the placeholder and an empty selection
                // are handled by the same branch.
                if (this.cbStrategyName.SelectedIndex <= 0)
                {
                    this.showSet = null;
                    this.dgvData.RowCount = 0;
                }
                else
                {
                    // The basket is looked up by its displayed name, and RowCount follows its
                    // Count, so CellValueNeeded only asks for rows that exist in showSet.
                    this.showSet = PublicVar.BasketTrade.GetBasketSet(this.cbStrategyName.Text);
                    this.dgvData.RowCount = this.showSet.Count;
                }
                this.dgvData.Invalidate();
            }
            catch (Exception ex)
            {
                PublicVar.FillExceptionLog(this.Name, "cbStrategyName_SelectIndexChanged", ex);
            }
        }

        /// <summary>
        /// Virtual mode asks for each cell on demand. showSet is read live, so Invalidate is enough
        /// to show list changes.
        /// </summary>
        private void dgvData_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                // Dispatches by column name, unlike dgvData_CellContentClick, which relies on
                // index 0 for the Delete column.
                switch (this.dgvData.Columns[e.ColumnIndex].Name)
                {
                    case "Delete":
                        // Guards the time while showSet is null, for example between a reset and
                        // the row count catching up.
                        if (this.showSet == null)
                        {
                            e.Value = "";
                            break;
                        }
                        e.Value = "刪";
                        break;
                    case "CmdName":
                        if (this.showSet == null)
                        {
                            e.Value = "";
                            break;
                        }
                        // Shows ComNameDisplay, while the link label above the grid shows Symbol
                        // for the same commodity.
                        e.Value = this.showSet[e.RowIndex].Commodity.ComNameDisplay;
                        break;
                    case "TIF":
                        if (this.showSet == null)
                        {
                            e.Value = "";
                            break;
                        }
                        // The enum name is shown as text, such as "ROD" or "IOC", so an automatic
                        // switch in txtPri_TextChanged becomes visible after the next Invalidate.
                        e.Value = this.showSet[e.RowIndex].RIF.ToString();
                        break;
                    case "Price":
                        if (this.showSet == null)
                        {
                            e.Value = "";
                            break;
                        }
                        // Market entries show "0", since btnAddProduct_Click stores price 0 for
                        // them.
                        e.Value = this.showSet[e.RowIndex].Price.ToString();
                        break;
                    case "Qty":
                        if (this.showSet == null)
                        {
                            e.Value = "";
                            break;
                        }
                        e.Value = this.showSet[e.RowIndex].Qty.ToString();
                        break;
                }
            }
            catch (Exception ex)
            {
                PublicVar.FillExceptionLog(this.Name, "dgvData_CellValueNeeded", ex);
            }
        }

        /// <summary>
        /// Opens the commodity picker for the next entry to be added.
        /// </summary>
        private void llblCmdID_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Opens the commodity picker. The choice comes back through ChangeSymbol.
                frmCommodity frm = new frmCommodity(PublicVar.tct.tfcom, new SelectCommodityInfoDelegate(ChangeSymbol), PublicVar.ps, PublicVar.iQ.quoteCom, false);
                // Modal with this form as owner, so the settings dialog cannot be used until the
                // picker closes.
                frm.ShowDialog(this);
            }
            catch (Exception ex)
            {
                PublicVar.FillExceptionLog(this.Name, "llblCmdID_LinkClicked", ex);
            }
        }

        /// <summary>
        /// Callback handed to frmCommodity. A null commBase throws when Symbol is read and is only
        /// logged, so cb keeps its earlier value.
        /// </summary>
        public void ChangeSymbol(CommodityBase commBase)
        {
            try
            {
                this.llblCmdID.Text = commBase.Symbol;
                this.cb = commBase;
            }
            catch (Exception ex)
            {
                PublicVar.FillExceptionLog(this.Name, "ChangeSymbol", ex);
            }
        }

        /// <summary>
        /// Locks the price field while a market entry is being prepared.
        /// </summary>
        private void chkMarket_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (chkMarket.Checked)
                {
                    this.txtPrice.Text = "";
                    this.txtPrice.Enabled = false;
                    // Index 1 is IOC. It is only a default, and the user can pick another
                    // condition afterwards.
                    this.cbTIF.SelectedIndex = 1;
                }
                else
                {
                    // Unchecking only re-enables the price field; cbTIF keeps whatever it holds,
                    // for example the IOC set when the box was checked.
                    this.txtPrice.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                PublicVar.FillExceptionLog(this.Name, "chkMarket_CheckedChanged", ex);
            }
        }

        /// <summary>
        /// Removes the entry whose delete button was clicked.
        /// </summary>
        private void dgvData_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Column 0 is the Delete button column. Row -1 is the header.
                if (e.ColumnIndex != 0 || e.RowIndex < 0)
                {
                    return;
                }
                // The grid row index is used directly as the list index, which holds because the
                // grid is virtual and every column is NotSortable, so row order always matches
                // showSet. The item is removed before RowCount shrinks, so no redraw reads the
                // removed slot.
                this.showSet.RemoveAt(e.RowIndex);
                this.dgvData.RowCount = this.showSet.Count;
                this.dgvData.Invalidate();
            }
            catch (Exception ex)
            {
                PublicVar.FillExceptionLog(this.Name, "dgvData_CellContentClick", ex);
            }
        }

        /// <summary>
        /// Hooks live text handlers onto the grid's editing TextBox when a Price or Qty cell is
        /// edited.
        /// </summary>
        private void dgvData_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                // CurrentCell is the cell entering edit mode. Only Price and Qty get a handler,
                // because the other text columns are ReadOnly.
                if (this.dgvData.Columns[this.dgvData.CurrentCell.ColumnIndex].Name.Equals("Qty"))
                {
                    TextBox textBox = e.Control as TextBox;
                    // The handler receives this editing TextBox as sender and reads the typed text
                    // from it.
                    textBox.TextChanged += new EventHandler(this.txtQty_TextChanged);
                }
                else if (this.dgvData.Columns[this.dgvData.CurrentCell.ColumnIndex].Name.Equals("Price"))
                {
                    // Cleared at the start of each Price edit, so the flag only refers to a switch
                    // made in the cell now being edited.
                    this.priAutoIOC = false;
                    TextBox textBox = e.Control as TextBox;
                    textBox.TextChanged += new EventHandler(this.txtPri_TextChanged);
                }
                else
                {
                    return;
                }
            }
            catch (Exception ex)
            {
                PublicVar.FillExceptionLog(this.Name, "dgvData_EditingControlShowing", ex);
            }
        }

        private void txtPri_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // The grid reuses one editing TextBox across text columns, so this handler can
                // fire while another column is edited.
                if (!this.dgvData.Columns[this.dgvData.CurrentCell.ColumnIndex].Name.Equals("Price"))
                {
                    return;
                }
                // With the placeholder selected, showSet is null.
                if (this.cbStrategyName.SelectedIndex <= 0)
                {
                    return;
                }
                TextBox tb = (TextBox)sender;
                double pri = 0;
                // Runs on every keystroke. Partial or unparsable text is stored as 0 until the
                // text parses.
                double.TryParse(tb.Text, out pri);
                // The row comes from CurrentCell, the cell whose editing TextBox raised the event.
                this.showSet[this.dgvData.CurrentCell.RowIndex].Price = pri;
                // A zero price on an ROD entry is switched to IOC.
                if (pri == 0 && this.showSet[this.dgvData.CurrentCell.RowIndex].RIF == BasketTrade.TIF.ROD)
                {
                    this.showSet[this.dgvData.CurrentCell.RowIndex].RIF = BasketTrade.TIF.IOC;
                    this.priAutoIOC = true;
                }
                else if (pri != 0 && this.priAutoIOC)
                {
                    // Only a switch made during this edit is undone. Typing 0 and then 25 on an
                    // ROD row goes ROD, then IOC, then ROD again, while an entry already stored as
                    // IOC stays IOC when a non-zero price is typed.
                    this.showSet[this.dgvData.CurrentCell.RowIndex].RIF = BasketTrade.TIF.ROD;
                    this.priAutoIOC = false;
                }
                // Redraws the rows, so the TIF column shows the switch while the user is still
                // typing.
                this.dgvData.Invalidate();
            }
            catch (Exception ex)
            {
                PublicVar.FillExceptionLog(this.Name, "txtPri_TextChanged", ex);
            }
        }

        private void txtQty_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Same check as in txtPri_TextChanged, because the editing TextBox is shared
                // between columns.
                if (!this.dgvData.Columns[this.dgvData.CurrentCell.ColumnIndex].Name.Equals("Qty"))
                {
                    return;
                }
                if (this.cbStrategyName.SelectedIndex <= 0)
                {
                    return;
                }
                TextBox tb = (TextBox)sender;
                int qty = 0;
                // Runs on every keystroke. Unparsable text is stored as a multiplier of 0.
                int.TryParse(tb.Text, out qty);
                // For example, "3" stores 3 and "-2" stores -2, since int.TryParse accepts a
                // leading sign. No Invalidate follows, and the cell shows the editing text until
                // the edit ends.
                this.showSet[this.dgvData.CurrentCell.RowIndex].Qty = qty;
            }
            catch (Exception ex)
            {
                PublicVar.FillExceptionLog(this.Name, "txtQty_TextChanged", ex);
            }
        }
        #endregion

        /// <summary>
        /// Releases the component container, if there is one, before the base Form disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places the controls, fills cbTIF with ROD, IOC and FOK in the order that the
        /// index switches rely on, wires the click, change and grid events, and turns on
        /// VirtualMode, so every grid value comes from dgvData_CellValueNeeded.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cbTIF = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.llblCmdID = new System.Windows.Forms.LinkLabel();
            this.label4 = new System.Windows.Forms.Label();
            this.chkMarket = new System.Windows.Forms.CheckBox();
            this.txtPrice = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtFactor = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnAddProduct = new System.Windows.Forms.Button();
            this.cbStrategyName = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btnAddStrategy = new System.Windows.Forms.Button();
            this.btnRenameStrategy = new System.Windows.Forms.Button();
            this.btnDeleteStrategy = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.dgvData = new System.Windows.Forms.DataGridView();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cbTIF);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.llblCmdID);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.chkMarket);
            this.groupBox1.Controls.Add(this.txtPrice);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txtFactor);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(1, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(1);
            this.groupBox1.Size = new System.Drawing.Size(264, 90);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "交易商品";
            // 
            // cbTIF
            // 
            this.cbTIF.FormattingEnabled = true;
            this.cbTIF.Items.AddRange(new object[] {
            "ROD",
            "IOC",
            "FOK"});
            this.cbTIF.Location = new System.Drawing.Point(70, 64);
            this.cbTIF.Name = "cbTIF";
            this.cbTIF.Size = new System.Drawing.Size(59, 20);
            this.cbTIF.TabIndex = 8;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(11, 67);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 7;
            this.label5.Text = "委託條件";
            // 
            // llblCmdID
            // 
            this.llblCmdID.AutoSize = true;
            this.llblCmdID.Location = new System.Drawing.Point(46, 23);
            this.llblCmdID.Name = "llblCmdID";
            this.llblCmdID.Size = new System.Drawing.Size(53, 12);
            this.llblCmdID.TabIndex = 6;
            this.llblCmdID.TabStop = true;
            this.llblCmdID.Text = "選擇商品";
            this.llblCmdID.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llblCmdID_LinkClicked);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(11, 23);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 12);
            this.label4.TabIndex = 5;
            this.label4.Text = "商品";
            // 
            // chkMarket
            // 
            this.chkMarket.AutoSize = true;
            this.chkMarket.Location = new System.Drawing.Point(170, 66);
            this.chkMarket.Name = "chkMarket";
            this.chkMarket.Size = new System.Drawing.Size(48, 16);
            this.chkMarket.TabIndex = 4;
            this.chkMarket.Text = "市價";
            this.chkMarket.UseVisualStyleBackColor = true;
            this.chkMarket.CheckedChanged += new System.EventHandler(this.chkMarket_CheckedChanged);
            // 
            // txtPrice
            // 
            this.txtPrice.Location = new System.Drawing.Point(170, 40);
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.Size = new System.Drawing.Size(78, 22);
            this.txtPrice.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(135, 43);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "價格";
            // 
            // txtFactor
            // 
            this.txtFactor.Location = new System.Drawing.Point(70, 40);
            this.txtFactor.Name = "txtFactor";
            this.txtFactor.Size = new System.Drawing.Size(59, 22);
            this.txtFactor.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 43);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "下單乘數";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnAddProduct);
            this.groupBox2.Controls.Add(this.cbStrategyName);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Location = new System.Drawing.Point(271, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(1);
            this.groupBox2.Size = new System.Drawing.Size(134, 90);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "執行";
            // 
            // btnAddProduct
            // 
            this.btnAddProduct.Location = new System.Drawing.Point(6, 64);
            this.btnAddProduct.Name = "btnAddProduct";
            this.btnAddProduct.Size = new System.Drawing.Size(121, 22);
            this.btnAddProduct.TabIndex = 2;
            this.btnAddProduct.Text = "新增商品";
            this.btnAddProduct.UseVisualStyleBackColor = true;
            this.btnAddProduct.Click += new System.EventHandler(this.btnAddProduct_Click);
            // 
            // cbStrategyName
            // 
            this.cbStrategyName.FormattingEnabled = true;
            this.cbStrategyName.Location = new System.Drawing.Point(6, 38);
            this.cbStrategyName.Name = "cbStrategyName";
            this.cbStrategyName.Size = new System.Drawing.Size(121, 20);
            this.cbStrategyName.TabIndex = 1;
            this.cbStrategyName.SelectedIndexChanged += new System.EventHandler(this.cbStrategyName_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(4, 16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 0;
            this.label3.Text = "批次名稱";
            // 
            // btnAddStrategy
            // 
            this.btnAddStrategy.Location = new System.Drawing.Point(329, 21);
            this.btnAddStrategy.Name = "btnAddStrategy";
            this.btnAddStrategy.Size = new System.Drawing.Size(68, 23);
            this.btnAddStrategy.TabIndex = 2;
            this.btnAddStrategy.Text = "新增批次";
            this.btnAddStrategy.UseVisualStyleBackColor = true;
            this.btnAddStrategy.Click += new System.EventHandler(this.btnAddStrategy_Click);
            // 
            // btnRenameStrategy
            // 
            this.btnRenameStrategy.Location = new System.Drawing.Point(329, 50);
            this.btnRenameStrategy.Name = "btnRenameStrategy";
            this.btnRenameStrategy.Size = new System.Drawing.Size(68, 23);
            this.btnRenameStrategy.TabIndex = 3;
            this.btnRenameStrategy.Text = "變更名稱";
            this.btnRenameStrategy.UseVisualStyleBackColor = true;
            this.btnRenameStrategy.Click += new System.EventHandler(this.btnRenameStrategy_Click);
            // 
            // btnDeleteStrategy
            // 
            this.btnDeleteStrategy.Location = new System.Drawing.Point(329, 79);
            this.btnDeleteStrategy.Name = "btnDeleteStrategy";
            this.btnDeleteStrategy.Size = new System.Drawing.Size(68, 23);
            this.btnDeleteStrategy.TabIndex = 4;
            this.btnDeleteStrategy.Text = "刪除批次";
            this.btnDeleteStrategy.UseVisualStyleBackColor = true;
            this.btnDeleteStrategy.Click += new System.EventHandler(this.btnDeleteStrategy_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(249, 251);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 5;
            this.btnSave.Text = "儲存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(330, 251);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "關閉";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.dgvData);
            this.groupBox3.Controls.Add(this.btnAddStrategy);
            this.groupBox3.Controls.Add(this.btnRenameStrategy);
            this.groupBox3.Controls.Add(this.btnDeleteStrategy);
            this.groupBox3.Location = new System.Drawing.Point(1, 92);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(404, 153);
            this.groupBox3.TabIndex = 7;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "下單批次";
            // 
            // dgvData
            // 
            this.dgvData.AllowUserToAddRows = false;
            this.dgvData.AllowUserToDeleteRows = false;
            this.dgvData.AllowUserToResizeColumns = false;
            this.dgvData.AllowUserToResizeRows = false;
            this.dgvData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvData.Dock = System.Windows.Forms.DockStyle.Left;
            this.dgvData.Location = new System.Drawing.Point(3, 18);
            this.dgvData.MultiSelect = false;
            this.dgvData.Name = "dgvData";
            this.dgvData.RowHeadersVisible = false;
            this.dgvData.RowTemplate.Height = 24;
            this.dgvData.Size = new System.Drawing.Size(324, 132);
            this.dgvData.TabIndex = 0;
            this.dgvData.VirtualMode = true;
            this.dgvData.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvData_CellContentClick);
            this.dgvData.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dgvData_CellValueNeeded);
            this.dgvData.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvData_EditingControlShowing);
            // 
            // frmBasketTradeSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            // Text before ClientSize: Mono sizes a window without ControlBox and Text as one without a title bar.
            this.Text = "批次下單設定";
            this.ClientSize = new System.Drawing.Size(410, 279);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmBasketTradeSetting";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
