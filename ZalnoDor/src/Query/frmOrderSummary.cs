/*
 * Shows a live window of open orders, with the market quotes for each order's commodity. Rows are
 * loaded from the shared trade data set's order table and kept in three structures. OrderHT maps
 * the key Company+ActNo+"-"+OrderNo to a Best5OrderObject. OrderAL holds the keys in grid row
 * order. SymbolHT maps each ComID to the list of its order keys. The grid runs in virtual mode and
 * pulls every value from these structures, while order, match and quote events are marshalled onto
 * the UI thread and change single orders or every order of one commodity. A row is shown only when
 * the order price lies between the best and the fifth price on its own side.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using ixsaFen;
using Package;
using System.Collections;

namespace ZalnoDor.Query
{
    /// <summary>
    /// Query window that works on the Accounts, Market, ConfigFile and SettingFont members and the
    /// grid, combo box and buttons it inherits, adding the order table, quote handling and cancel
    /// button described here.
    /// </summary>
    public class frmOrderSummary : LanverelQueryWin
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Order key (Company + ActNo + "-" + OrderNo) to its Best5OrderObject; the Count of this
        /// table is what dgvData.RowCount is set to.
        /// </summary>
        private Hashtable OrderHT = new Hashtable();
        /// <summary>
        /// Order keys in insertion order; a key's position here is its grid row index, so every
        /// removal must also remove the grid row at the same index.
        /// </summary>
        private ArrayList OrderAL = new ArrayList();
        /// <summary>
        /// ComID to an ArrayList of order keys for that commodity; the ArrayList itself is also
        /// used as the lock object by the quote handlers.
        /// </summary>
        private Hashtable SymbolHT = new Hashtable();
        /// <summary>
        /// True until Load has applied the account and market, so GetData calls fired while those
        /// are set (for example by cboAccounts.SelectedIndexChanged) return at once.
        /// </summary>
        bool opening = true;
        /// <summary>
        /// Account and market passed by the caller; when the account is null, the saved window
        /// settings or the defaults are used instead.
        /// </summary>
        string argAccount;
        string argMarket;
        public frmOrderSummary(string fullAccount,string market)
        {
            InitializeComponent();
            argAccount = fullAccount;
            argMarket = market;
            this.ConfigFile = "OrderSummary.xml";
            this.SettingFont = PublicVar.ps.OrderSummaryFont;
        }
        private void frmOrderSummary_Load(object sender, EventArgs e)
        {
            try
            {
                GlobalFunction.FillAccountToComboBoxAll(cboAccounts);
                this.splitContainer2.Panel2.Hide();
                this.splitContainer2.SplitterDistance = splitContainer2.Panel1.Height;
                this.splitContainer2.Panel2.Hide();
                this.splitContainer2.SplitterDistance = 500;
                // In virtual mode the grid stores no cell values; each value is fetched through
                // dgvData_CellValueNeeded from OrderHT, using OrderAL to map the row to an order.
                this.dgvData.VirtualMode = true;
                this.dgvWorkingInit();
                this.dgvData.CellValueNeeded += new DataGridViewCellValueEventHandler(dgvData_CellValueNeeded);
                // These four report subscriptions are removed again in
                // frmOrderSummary_FormClosing.
                QuoteReport.onQuoteArrived += new QuoteReport.QuoteArrivedHandle(QuoteReport_onQuoteArrived);
                QuoteReport.onBast5QuoteArrived += new QuoteReport.Bast5QuoteArrivedHandle(QuoteReport_onBast5QuoteArrived);
                OrderReport.OnOrderReport += new OrderReport.OrderReportHandel(OrderReport_OnOrderReport);
                MatchReport.onMatchReport += new MatchReport.MatchReportHandle(MatchReport_onMatchReport);
                this.dgvData.CellClick += new DataGridViewCellEventHandler(dgvData_CellClick);

                ReadColumnSetting();
                // With no account passed in, saved settings are tried first; when
                // ReadWindowSetting returns false, SetAccounts(0) and market "A" are applied and
                // the grid is sized to its contents.
                if (argAccount == null)
                {
                    if (!ReadWindowSetting())
                    {
                        SetAccounts(0);
                        SetMarket("A");// default to all market when first time
                        dgvData.AutoResizeColumns();
                        dgvData.AutoResizeRows();
                    }
                }
                else
                {
                    SetAccounts(argAccount);
                    SetMarket(argMarket);
                }
                // Must be cleared before the GetData call below, or that call would return without
                // loading anything.
                opening = false;
                //下單回報 成交回報可能比開窗早到,因此開窗時重抓
                GetData();
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog(Name+ ".Load:" + ex.Message);
            }
        }

        /// <summary>
        /// Sends a cancel for the order on a clicked Delete button; every value comes from the
        /// row's cells, which in virtual mode are filled by dgvData_CellValueNeeded, and any
        /// exception here (for example a null cell value) is only logged.
        /// </summary>
        private void dgvData_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try 
            {
                if ((e.RowIndex > -1) && (dgvData.Columns[e.ColumnIndex].Name == "Delete") && 
                    ((dgvData.Rows[e.RowIndex].Cells["BuyQty"].Value.Equals(0)) == false))
                {
                    string company = dgvData.Rows[e.RowIndex].Cells["Company"].Value.ToString();
                    string orderno = dgvData.Rows[e.RowIndex].Cells["OrderNo"].Value.ToString();
                    string comid = dgvData.Rows[e.RowIndex].Cells["ComID"].Value.ToString();
                    string account = dgvData.Rows[e.RowIndex].Cells["ActNo"].Value.ToString();
                    string buysell = dgvData.Rows[e.RowIndex].Cells["BS"].Value.ToString();

                    // The grid is not changed here; the row changes only when a later order report
                    // reaches SetData through GetData(company, actno, orderno).
                    PublicVar.tct.CancelByOrderNo (company,account,orderno,comid,buysell);
                }
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog(Name + ".dgvData_CellClick:" + ex.Message);
            }
        }

        /// <summary>
        /// Control.Invoke runs the refresh on the form's UI thread and blocks the reporting thread
        /// until it finishes, so the collections and grid are only changed there.
        /// </summary>
        void OrderReport_OnOrderReport(PT02010 pt02010)
        {
            Invoke(new MethodInvoker(() =>
            {
                try
                {
                    // Reloads just this one order by its company, account and order number;
                    // SetData decides whether it is added, updated or removed.
                    GetData(pt02010.BrokerId, pt02010.Account, pt02010.OrderNo);
                }
                catch (Exception ex)
                {
                    PublicVar.FillDebugLog(Name + ".MatchReport_onMatchReport:" + ex.Message);
                }
            }));
        }

        /// <summary>
        /// A fill changes the order's remaining quantity, so the same single-order reload is used;
        /// when LeaveQty reaches 0, SetData removes the row.
        /// </summary>
        private void MatchReport_onMatchReport(PT02011 pt02011)
        {
            Invoke(new MethodInvoker(() =>
            {
                try {
                    GetData(pt02011.BrokerId, pt02011.Account, pt02011.OrderNo);
                }
                catch (Exception ex)
                {
                    PublicVar.FillDebugLog(Name + ".MatchReport_onMatchReport:" + ex.Message);
                }
            }));
        }

        /// <summary>
        /// Copies a new best-five book for one side of a commodity into all of that commodity's
        /// orders, repainting only the changed cells. It returns early for commodities with no
        /// orders, for a book whose total quantity is 0, and when level 0 or level 4 cannot be
        /// read. The first order of the commodity serves as the reference, since all its orders
        /// hold the same quote values. Example: with level 0 bid 100.5 x 3 and level 4 at 99.5,
        /// against a first order holding BidPrice 100.5, BidQty 2 and Bid5Price 99.5, only
        /// qtychanged is set and only the BidQty cells are invalidated.
        /// </summary>
        void QuoteReport_onBast5QuoteArrived(string comid, clsBest5 best5New)
        {
            Invoke(new MethodInvoker(() =>
            {
                try
                {
                    //不相干之商品
                    if (SymbolHT.Contains(comid) == false) { return; }
                    if (((ArrayList)SymbolHT[comid]).Count == 0) { return; }
                    if (best5New.GetTotalQty() == 0) { return; }
                    double price=0;
                    double price5 = 0;
                    int quantity=0;
                    bool pricechanged = false;
                    bool qtychanged = false;
                    bool p5changed = false;
                    // Level 0 gives the best price and quantity, and level 4 gives the price
                    // stored as Bid5Price or Ask5Price, which sets the lower or upper edge of the
                    // visible band.
                    if (best5New.GetBest5PriceAndQty(0, out price, out quantity) == false) { return; }

                    if (best5New.GetBest5Price(4, out price5) == false) { return; }

                    lock (SymbolHT[comid])//to guarantee orders count not changed when looping later
                    {
                        // Count was checked above to be non-zero, so index 0 exists.
                        string firstKey = (string)((ArrayList)SymbolHT[comid])[0];

                        if (best5New.BidAsk == BestTypeEnum.Bid)
                        {
                            if (((Best5OrderObject)OrderHT[firstKey]).BidPrice != price)
                            { pricechanged = true; }
                            if (((Best5OrderObject)OrderHT[firstKey]).BidQty != quantity)
                            { qtychanged = true; }
                            if (((Best5OrderObject)OrderHT[firstKey]).Bid5Price != price5)
                            { p5changed = true; }
                        }
                        else
                        {
                            if (((Best5OrderObject)OrderHT[firstKey]).AskPrice != price)
                            { pricechanged = true; }
                            if (((Best5OrderObject)OrderHT[firstKey]).AskQty != quantity)
                            { qtychanged = true; }
                            if (((Best5OrderObject)OrderHT[firstKey]).Ask5Price != price5)
                            { p5changed = true; }
                        }
                        // Nothing differs from the stored values, so no cell is repainted and the
                        // row visibility stays as it is.
                        if ((pricechanged == false) && (qtychanged == false) && (p5changed == false))
                        { return; }
                        foreach (string key in (ArrayList)SymbolHT[comid])
                        {
                            if (best5New.BidAsk == BestTypeEnum.Bid)
                            {
                                //symbol price ,qty==> orders price, qty
                                if (pricechanged == true)
                                {
                                    ((Best5OrderObject)OrderHT[key]).BidPrice = price;
                                    // The row index is the key's position in OrderAL; IndexOf is a
                                    // linear search, repeated for each changed cell.
                                    this.dgvData.InvalidateCell(this.dgvData.Rows[OrderAL.IndexOf(key)].Cells["BidPrice"]);
                                }
                                if (qtychanged  == true)
                                {
                                    ((Best5OrderObject)OrderHT[key]).BidQty = quantity;
                                    this.dgvData.InvalidateCell(this.dgvData.Rows[OrderAL.IndexOf(key)].Cells["BidQty"]);
                                }
                                if (p5changed == true)
                                {
                                    ((Best5OrderObject)OrderHT[key]).Bid5Price = price5;
                                    this.dgvData.InvalidateCell(this.dgvData.Rows[OrderAL.IndexOf(key)].Cells["Bid5Price"]);
                                }
                            }
                            else
                            {
                                if (pricechanged == true)
                                {
                                    ((Best5OrderObject)OrderHT[key]).AskPrice = price;
                                    this.dgvData.InvalidateCell(this.dgvData.Rows[OrderAL.IndexOf(key)].Cells["AskPrice"]);
                                }
                                if (qtychanged == true)
                                {
                                    ((Best5OrderObject)OrderHT[key]).AskQty = quantity;
                                    this.dgvData.InvalidateCell(this.dgvData.Rows[OrderAL.IndexOf(key)].Cells["AskQty"]);
                                }
                                if (p5changed == true)
                                {
                                    ((Best5OrderObject)OrderHT[key]).Ask5Price = price5;
                                    this.dgvData.InvalidateCell(this.dgvData.Rows[OrderAL.IndexOf(key)].Cells["Ask5Price"]);
                                }
                            }
                            //row visible
                            int row = OrderAL.IndexOf(key);
                            this.dgvData.Rows[row].Visible = (OrderHT[key]as Best5OrderObject).Visible();
                            if (this.dgvData.Rows[row].Visible)
                            {
                                // The stripe colour depends on how many visible rows lie above, so
                                // it is set again whenever this row is shown.
                                this.dgvData.Rows[row].DefaultCellStyle.BackColor = GetBackColor(row);

                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    PublicVar.FillDebugLog(Name + ".QuoteReport_onBast5QuoteArrived:" + ex.Message);
                }
            }));
        }
        /// <summary>
        /// Writes the last trade price of a commodity into its orders and repaints the Price cells.
        /// Ticks with matchQty 0 are ignored, and so are commodities with no entry in SymbolHT.
        /// Visibility is not recomputed, since Visible does not read Price.
        /// </summary>
        void QuoteReport_onQuoteArrived(char comType, string comId, double matchPrice, int matchQty, int cumQty, int totalQty, string matchTime)
        {
            Invoke(new MethodInvoker(() =>
            {
                try
                {
                    //不相干之商品
                    if (SymbolHT.Contains(comId) == false) { return; }
                    if (matchQty == 0) { return; }
                    lock (SymbolHT[comId])//to guarantee orders count not changed when looping later
                    {
                        foreach (string key in (ArrayList)SymbolHT[comId])
                        {
                            // Every order of a commodity gets the same Price, both from this loop
                            // and from SetData copying it off the first order, so finding one that
                            // already holds matchPrice ends the whole update.
                            if (((Best5OrderObject)OrderHT[key]).Price == matchPrice) { return; }
                            ((Best5OrderObject)OrderHT[key]).Price = matchPrice;
                            this.dgvData.InvalidateCell(this.dgvData.Rows[OrderAL.IndexOf(key)].Cells["Price"]);
                        }
                    }

                   
                }
                catch (Exception ex)
                {
                    PublicVar.FillDebugLog(Name + ".QuoteReport_onQuoteArrived:" + ex.Message);
                }
            }));
        }
        /// <summary>
        /// 填入網格內容
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void dgvData_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                // An empty OrderHT means there is nothing to supply, and header requests arrive
                // with row -1; both leave e.Value unset.
                if (OrderHT.Count == 0) { return; }
                if (e.RowIndex < 0) { return; }
                // The grid row number indexes OrderAL, and OrderAL gives the key into OrderHT; if
                // the row count and OrderAL ever differ, this throws and is logged.
                Best5OrderObject o = (Best5OrderObject)(OrderHT[OrderAL[e.RowIndex].ToString()]);

                switch (dgvData.Columns[e.ColumnIndex].Name)
                {
                    case "Company":
                        {
                            e.Value = o.Company;
                            break;
                        }
                    case "ActNo":
                        {
                            e.Value = o.ActNo;
                            break;
                        }
                    case "ComID":
                        {
                            e.Value = o.ComID;
                            break;
                        }
                    case "ComView":
                        {
                            e.Value = o.ComView;
                            // Besides the value, this case sets the whole row's text colour to the
                            // buy or sell colour whenever the ComView cell is requested.
                            if (o.BS.Equals("B"))
                            {
                                this.dgvData.Rows[e.RowIndex].DefaultCellStyle.ForeColor = PublicVar.ForeColorBuy;
                            }
                            else
                            {
                                this.dgvData.Rows[e.RowIndex].DefaultCellStyle.ForeColor = PublicVar.ForeColorSell;
                            }
                            break;
                        }
                    case "BS":
                        {
                            e.Value = o.BS;
                            break;
                        }
                    case "BidPrice":
                        {
                            e.Value = o.BidPrice;
                            break;
                        }
                    case "Bid5Price":
                        {
                            e.Value = o.Bid5Price;
                            break;
                        }
                    case "BidQty":
                        {
                            e.Value = o.BidQty;
                            break;
                        }
                    case "AskPrice":
                        {
                            e.Value = o.AskPrice;
                            break;
                        }
                    case "Ask5Price":
                        {
                            e.Value = o.Ask5Price;
                            break;
                        }
                    case "AskQty":
                        {
                            e.Value = o.AskQty;
                            break;
                        }
                    case "Price":
                        {
                            e.Value = o.Price;
                            break;
                        }
                    case "BuyPrice":
                        {
                            // A row shows only one side: a buy order fills BuyPrice/BuyQty, while
                            // the sell pair gets empty strings, and the reverse for "S".
                            e.Value = o.BS == "B" ? o.OrderPrice.ToString() : "";
                            break;
                        }
                    case "BuyQty":
                        {
                            e.Value = o.BS == "B" ? o.OrderQty.ToString() : "";
                            break;
                        }
                    case "SellPrice":
                        {
                            e.Value = o.BS == "S" ? o.OrderPrice.ToString() : "";
                            break;
                        }
                    case "SellQty":
                        {
                            e.Value = o.BS == "S" ? o.OrderQty.ToString() : "";
                            break;
                        }
                    case "OrderNo":
                        {
                            e.Value = o.OrderNo;
                            break;
                        }
                    case "OrderTimeEx":
                        {
                            e.Value = o.OrderTimeEx;
                            break;
                        }

                    // Covers Delete, whose button text comes from the column's own Text.
                    default:
                        break;
                }

            }
            catch(Exception ex)
            {
                PublicVar.FillDebugLog(Name+ ".dgvData_CellValueNeeded:" + ex.Message);
            }
        }

        /// <summary>
        /// Picks the stripe colour by counting the visible rows above the given row, so hidden rows
        /// do not break the alternation. An even count gives GridCellBackColor and an odd count
        /// gives the alternating colour. Example: with row 0 visible and row 1 hidden, row 2 counts
        /// 1 and gets the alternating colour. On an exception the alternating colour is returned.
        /// </summary>
        private Color GetBackColor(int row)
        {
            try
            {
                int visibleCount = 0;
                for (int i = 0; i < row; i++)
                {
                    if (this.dgvData.Rows[i].Visible) { visibleCount++; }
                }
                if ((visibleCount % 2) == 0) { return PublicVar.GridCellBackColor; }
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog(Name + ".SetVisible:" + ex.Message);
            }

            return PublicVar.GridCellBackColorAlternating;
        }

        private void dgvWorkingInit()
        {
            try
            {
                // Row height is twice the font size rounded to whole points; a 9.75 pt font rounds
                // to 10 and gives 20 pixels.
                this.dgvData.RowTemplate.Height = Convert.ToInt32(PublicVar.ps.OrderSummaryFont.SizeInPoints) * 2;
                this.dgvData.AutoGenerateColumns = false;
                //讓交替樣式的背景色生效，預設為關
                this.dgvData.AlternatingRowsDefaultCellStyle.BackColor = PublicVar.GridCellBackColorAlternating;
                this.dgvData.RowsDefaultCellStyle.BackColor = PublicVar.GridCellBackColor;

                // Button column added first so it sits at the left; every button shows "X", and
                // its clicks are handled by dgvData_CellClick.
                DataGridViewButtonColumn btnColDelete = new DataGridViewButtonColumn();
                btnColDelete.Name = "Delete";
                btnColDelete.Text = "X";
                btnColDelete.UseColumnTextForButtonValue = true;
                btnColDelete.Frozen = true;
                btnColDelete.HeaderText = "刪單";
                btnColDelete.Width = 50;
                this.dgvData.Columns.Add(btnColDelete);

                // The order of these calls sets the column order on screen; each name here must
                // match a case in dgvData_CellValueNeeded, or the column stays blank.
                AddColumn("Company", "分公司", "L", false);
                AddColumn("ActNo", "客戶帳號", "L", false);
                AddColumn("ComID", "商品碼", "L", false);
                AddColumn("ComView", "商品", "L", false);              
                AddColumn("BS", "BS", "L", false);              
                AddColumn("BidPrice", "市買價", "R", true);
                AddColumn("Bid5Price", "市買5", "R", true);
                AddColumn("BidQty", "市買量", "R", true);
                AddColumn("AskPrice", "市賣價", "R", true);
                AddColumn("Ask5Price", "市賣5", "R", true);
                AddColumn("AskQty", "市賣量", "R", true);

                AddColumn("Price", "成交價", "R", true);
                AddColumn("BuyPrice", "委買價", "R", true);
                AddColumn("BuyQty", "委買量", "R", true);
                AddColumn("SellPrice", "委賣價", "R", true);
                AddColumn("SellQty", "委賣量", "R", true);

                AddColumn("OrderNo", "單號", "R", true);
                AddColumn("OrderTimeEx", "委託時間", "R", true);

                dgvData.Columns["BidPrice"].DefaultCellStyle.Format = "#,##0.######";
                dgvData.Columns["AskPrice"].DefaultCellStyle.Format = "#,##0.######";
                dgvData.Columns["BuyPrice"].DefaultCellStyle.Format = "#,##0.######";
                dgvData.Columns["SellPrice"].DefaultCellStyle.Format = "#,##0.######";
                // Hidden columns still supply values: the cancel in dgvData_CellClick reads
                // Company, ComID and BS from them, so they must stay in the grid.
                dgvData .Columns["Company"].Visible = false;
                dgvData .Columns["ComID"].Visible = false;
                dgvData.Columns["BS"].Visible = false;
                dgvData.Columns["Bid5Price"].Visible = false;
                dgvData.Columns["Ask5Price"].Visible = false;

                // Sorting is turned off for every column, because each row lookup here relies on
                // grid row order being equal to OrderAL order.
                for (int  i = 0; i <dgvData.Columns .Count ;i++)
                {
                    dgvData.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                }
                this.dgvData.Font = PublicVar.ps.OrderSummaryFont;
                this.dgvData.AutoResizeRows();
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog( "frmTradeList.dgvWorkingInit:" + ex.Message);
            }
        }
        /// <summary>
        /// Adds a read-only text column whose alignment comes from a code: "L" gives left, "R"
        /// gives right, and any other value gives centre.
        /// </summary>
        private void AddColumn(string colname, string title, string align, bool frozen)
        {
            try
            {
                this.dgvData.Columns.Add(colname, title);
                this.dgvData.Columns[colname].DataPropertyName = colname;
                if (align == "L")
                {
                    this.dgvData.Columns[colname].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                }
                else if (align == "R")
                {
                    this.dgvData.Columns[colname].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
                else
                {
                    this.dgvData.Columns[colname].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                }
                this.dgvData.Columns[colname].ReadOnly = true;
                this.dgvData.Columns[colname].Frozen = frozen;
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog( Name + ".AddColumn(" + colname + "):" + ex.Message);
            }
        }

        /// <summary>
        /// Rebuilds the whole list from the order table. It clears the three collections and the
        /// grid rows, then selects rows that still have quantity left and whose status differs from
        /// the failed status text. The filter is narrowed by market ("F" or "O"; any other value,
        /// such as "A", adds nothing) and by account. Each selected row goes through SetData, which
        /// also requests quotes for every commodity again, because SymbolHT was emptied.
        /// </summary>
        private void GetData()
        {
            try
            {
                if (opening) { return; }//no need to load in this stage, will auto populated later
                OrderHT.Clear();
                OrderAL.Clear();
                SymbolHT.Clear();
                dgvData.RowCount = 0;

                string str = "LeaveQty>0 and status<>'委託失敗'";
                switch (Market)//variable from defined base class
                {
                    case "F":   //future
                        str = str + " and Market='F'";
                        break;
                    case "O":   //option
                        str = str + " and Market='O'";
                        break;
                }
                
                //query string
                if (Accounts.Company != "All")
                {
                    // Single quotes in the account are doubled for the DataTable filter syntax, so
                    // ab'c becomes 'ab''c'; the ?? keeps a null account from throwing.
                    str = " ActNo='" + (Accounts.Account ?? "").Replace("'", "''") + "' and " + str;
                }

                ArrayList tempAL = new ArrayList();
                DataRow[] drs;
                // The order table is locked while selecting and inserting, so no rows change
                // between Select and the SetData calls.
                lock (PublicVar.dsTrade.Tables[PublicVar.TradeTableList.order.ToString()])
                {
                    drs = PublicVar.dsTrade.Tables[PublicVar.TradeTableList.order.ToString()].Select(str);
                    foreach (DataRow dr in drs)
                    {
                        string key = dr["Company"].ToString() + dr["ActNo"].ToString() + "-" + dr["OrderNo"].ToString();
                        SetData(key, dr);
                    }
                }

            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog(Name + ".GetData:" + ex.Message);
            }
        }
        /// <summary>
        /// Refreshes one order after a report. Rows.Find needs the order table's primary key to be
        /// Company, ActNo and OrderNo in that order, and a missing row returns with nothing
        /// changed. No status, market or account filter is applied here. SetData drops rows whose
        /// LeaveQty is 0, and ShowItem hides orders outside the current account or market.
        /// </summary>
        private void GetData(string company,string actno,string orderno)
        {
            try
            {
                if (opening) { return; }//no need to load in this stage, will auto populated later
                DataRow dr;
                lock (PublicVar.dsTrade.Tables[PublicVar.TradeTableList.order.ToString()])
                {
                    dr = PublicVar.dsTrade.Tables[PublicVar.TradeTableList.order.ToString()].Rows.Find(
                        new object[3] { company, actno, orderno });
                    if (dr == null) return;
                    string key = dr["Company"].ToString() + dr["ActNo"].ToString() + "-" + dr["OrderNo"].ToString();
                    SetData(key, dr);
                }
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog(Name + ".GetData:" + ex.Message);
            }
        }

        /// <summary>
        /// Writes the level 0 price and quantity of one side into every order of the commodity. No
        /// cells are invalidated and row visibility is not recomputed. If ComID has no entry in
        /// SymbolHT, the null list makes the loop throw, and the exception is logged.
        /// </summary>
        private void UpdateBest5(string ComID, clsBest5 Best5)
        {
            try
            {
                string key = ComID +"_"+ Best5.BidAsk.ToString();

                double price = 0;
                int quantity = 0;
                if (Best5.GetBest5PriceAndQty(0, out price, out quantity))
                {
                    ArrayList al = (ArrayList)SymbolHT[ComID];
                    foreach (string orderkey in al)
                    {
                        Best5OrderObject bst = (Best5OrderObject)OrderHT[orderkey];

                        if (Best5.BidAsk == BestTypeEnum.Bid)
                        {
                            bst.BidPrice = price;
                            bst.BidQty = quantity;
                        }
                        else
                        {
                            bst.AskPrice = price;
                            bst.AskQty = quantity;
                        }
                    }
                    
                }
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog(Name + ".UpdateBest5:" + ex.Message);
            }
        }

        /// <summary>
        /// Applies one order row to the collections and the grid. An unknown commodity first gets
        /// an empty key list and a GetQuote call. A known order is either removed (no quantity
        /// left) or updated in place. A new order with quantity is appended as the last row, with
        /// quote fields copied from the commodity's first order or, for the first order, from
        /// SetBestQuote. A new order with LeaveQty 0 is never added. The row's visibility and
        /// stripe colour are set last.
        /// </summary>
        private void SetData(string key,DataRow dr)
        {
            try
            {

                Best5OrderObject obj = null;
                ArrayList tempAL = null;
                int row = 0;
               
                if (SymbolHT.Contains(dr["ComID"].ToString()) == false)
                {
                    tempAL = new ArrayList();
                    SymbolHT.Add(dr["ComID"].ToString(), tempAL);
                    GlobalFunction.GetQuote(dr["ComID"].ToString());
                }
                if (OrderHT.Contains(key))//委託書號存在修改
                {
                    // A known order with no quantity left is taken out of all three collections.
                    // Only its grid row is removed, so virtual rows re-index to the shrunk OrderAL
                    // and the other rows keep their visibility; stripes below it are recomputed.
                    if (Convert.ToInt32(dr["LeaveQty"]) == 0)
                    {
                        row = OrderAL.IndexOf(key);

                        OrderHT.Remove(key);
                        OrderAL.Remove(key);
                        ((ArrayList)SymbolHT[dr["ComID"].ToString()]).Remove(key);
                        dgvData.Rows.RemoveAt(row);
                        dgvData.RowCount = OrderHT.Count;
                        for (int i = row; i < dgvData.RowCount; i++)
                        {
                            if (dgvData.Rows[i].Visible) { dgvData.Rows[i].DefaultCellStyle.BackColor = GetBackColor(i); }
                        }
                        return;
                    }

                    // Company, ActNo and OrderNo are not rewritten, because they make up the key
                    // this object is stored under.
                    obj = (Best5OrderObject)OrderHT[key];
                    obj.BS = dr["BS"].ToString();
                    obj.ComID = dr["ComID"].ToString();
                    obj.ComView = dr["ComView"].ToString();
                    obj.OrderTimeEx = dr["OrderTimeEx"].ToString();
                    obj.OrderPrice = Convert.ToDouble(dr["OrderPrice"]);
                    obj.OrderQty = Convert.ToInt32(dr["LeaveQty"]);
                    obj.Market = dr["Market"].ToString();
                    // With all accounts selected, or with the order's own account, the order is
                    // shown when the market is "A" or equals the order's market; with Market "F",
                    // an order with Market "O" gets ShowItem false.
                    if ((Accounts.Company == "All" || (Accounts.Account == obj.ActNo)))
                        obj.ShowItem = Market == "A" || Market == obj.Market;
                    else
                        obj.ShowItem = false;
                    row = OrderAL.IndexOf(key);
                    // Only a visible row is repainted here; a hidden row gets fresh values when it
                    // becomes visible, since virtual mode asks for them again.
                    if (dgvData.Rows[row].Visible)
                    {
                        dgvData.InvalidateCell(dgvData.Rows[row].Cells["BS"]);
                        dgvData.InvalidateCell(dgvData.Rows[row].Cells["ComID"]);
                        dgvData.InvalidateCell(dgvData.Rows[row].Cells["ComView"]);
                        dgvData.InvalidateCell(dgvData.Rows[row].Cells["OrderTimeEx"]);
                        if (obj.BS == "B")
                        {
                            dgvData.InvalidateCell(dgvData.Rows[row].Cells["BuyPrice"]);
                            dgvData.InvalidateCell(dgvData.Rows[row].Cells["BuyQty"]);
                        }
                        else
                        {
                            dgvData.InvalidateCell(dgvData.Rows[row].Cells["SellPrice"]);
                            dgvData.InvalidateCell(dgvData.Rows[row].Cells["SellQty"]);

                        }
                    }
                }
                else//新委託書號插入
                {
                    if (Convert.ToInt32(dr["LeaveQty"]) == 0)
                    {
                        return;
                    }
                    
                    obj = new Best5OrderObject();
                    obj.Company = dr["Company"].ToString();
                    obj.ActNo = dr["ActNo"].ToString();
                    obj.ComID = dr["ComID"].ToString();
                    obj.ComView = dr["ComView"].ToString();
                    obj.BS = dr["BS"].ToString();
                    obj.OrderNo = dr["OrderNo"].ToString();
                    obj.OrderTimeEx = dr["OrderTimeEx"].ToString();
                    obj.OrderPrice = Convert.ToDouble(dr["OrderPrice"]);
                    obj.OrderQty = Convert.ToInt32(dr["LeaveQty"]);
                    obj.Market = dr["Market"].ToString();
                    if ((Accounts.Company == "All" || (Accounts.Account == obj.ActNo)))
                        obj.ShowItem = Market == "A" || Market == obj.Market;
                    else
                        obj.ShowItem = false;
                    OrderHT.Add(key, obj);
                    OrderAL.Add(key);
                    // The key was just appended, so this is the last index, OrderAL.Count - 1.
                    row = OrderAL.IndexOf(key);
                    lock (obj)
                    {
                        if (((ArrayList)SymbolHT[dr["ComID"].ToString()]).Count > 0)
                        {
                            //different from the above, there may be multiple orders per symbol, we can just take the best 5 quote for 1 of them
                            string firstKey = (string)((ArrayList)SymbolHT[dr["ComID"].ToString()])[0];
                            Best5OrderObject firstobj = (Best5OrderObject)OrderHT[firstKey];
                            obj.BidPrice = firstobj.BidPrice;
                            obj.BidQty = firstobj.BidQty;
                            obj.AskPrice = firstobj.AskPrice;
                            obj.AskQty = firstobj.AskQty;
                            obj.Price = firstobj.Price;
                            obj.Bid5Price = firstobj.Bid5Price;
                            obj.Ask5Price = firstobj.Ask5Price;
                        }
                        else
                        {
                            // First order of this commodity: the quote fields are filled from the
                            // cached quotes instead.
                            SetBestQuote(obj);
                        }
                    }
                    ((ArrayList)SymbolHT[dr["ComID"].ToString()]).Add(key);
                    // Growing RowCount creates the new last row; it has to happen before Rows[row]
                    // is read below.
                    dgvData.RowCount = OrderHT.Count;
                }
                // Applies to both the updated and the newly added row; Visible combines ShowItem
                // with the price band test.
                dgvData.Rows[row].Visible = obj.Visible();
                if (dgvData.Rows[row].Visible)
                {
                    dgvData.Rows[row].DefaultCellStyle.BackColor = GetBackColor(row);
                    
                }
                

            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog(Name + ".AddData:" + ex.Message);
            }
        }

        /// <summary>
        /// Fills a new order's quote fields from cached quotes. Price comes from the last trade,
        /// and the bid and ask books are looked up under ComID + "_" + side, the same key form
        /// UpdateBest5 builds. On the bid side the level 4 price is read even when level 0 fails;
        /// on the ask side only after level 0 succeeds. With no cached book the prices stay 0. A
        /// buy at 100 then fails the OrderPrice &lt;= BidPrice test (100 &lt;= 0) and stays hidden
        /// until a best-five quote arrives.
        /// </summary>
        private void SetBestQuote(Best5OrderObject obj)
        {
            try
            {
                int qty = 0;
                string key = "";
                clsBest5 b = null;
                clsBest5 s = null;

                QuoteReport.GetLastQuote(obj.ComID, ref obj.Price, ref qty);

                key = obj.ComID + "_" + BestTypeEnum.Bid.ToString();
                if (QuoteReport.GetLastBest5(key, ref b))
                {
                    b.GetBest5PriceAndQty(0, out obj.BidPrice, out obj.BidQty);
                    b.GetBest5Price(4, out obj.Bid5Price);
                }
                key = obj.ComID + "_" + BestTypeEnum.Ask.ToString();
                if (QuoteReport.GetLastBest5(key, ref s))
                {
                    if (s.GetBest5PriceAndQty(0, out obj.AskPrice, out obj.AskQty))
                    {
                        s.GetBest5Price(4, out obj.Ask5Price);
                    }
                }
            }
            catch (Exception ex)
            { PublicVar.FillDebugLog(Name + ".SetBestQuote:" + ex.Message); }
        }
        /// <summary>
        /// The report events are static, so without these removals a closed form would keep
        /// receiving Invoke calls; a new delegate for the same method and instance removes the
        /// earlier one.
        /// </summary>
        private void frmOrderSummary_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                QuoteReport.onQuoteArrived -= new QuoteReport.QuoteArrivedHandle(QuoteReport_onQuoteArrived);
                QuoteReport.onBast5QuoteArrived -= new QuoteReport.Bast5QuoteArrivedHandle(QuoteReport_onBast5QuoteArrived);
                OrderReport.OnOrderReport -= new OrderReport.OrderReportHandel(OrderReport_OnOrderReport);
                MatchReport.onMatchReport -= new MatchReport.MatchReportHandle(MatchReport_onMatchReport);
                this.dgvData.CellClick -= new DataGridViewCellEventHandler(dgvData_CellClick);
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog(Name + ".frmOrderSummary_FormClosing:" + ex.Message);
            }
        }
        /// <summary>
        /// One order row together with the latest quote of its commodity. The fields are public
        /// fields rather than properties because SetBestQuote passes them as ref and out arguments.
        /// </summary>
        class Best5OrderObject
        {
            public string Company = "";
            public string ActNo = "";
            public string ComID = "";
            public string ComView = "";
            public string BS = "";
            public double BidPrice = 0;
            public double Bid5Price = 0;
            public int BidQty = 0;
            public double AskPrice = 0;
            public double Ask5Price = 0;
            public int AskQty = 0;
            public double Price = 0;
            public double OrderPrice = 0;
            public int OrderQty = 0;
            public string Market = "";
            public string OrderNo = "";
            public string OrderTimeEx = "";
            public bool ShowItem = false;
            /// <summary>
            /// A buy is shown when Bid5Price &lt;= OrderPrice &lt;= BidPrice. For example, with
            /// BidPrice 100 and Bid5Price 96, an order at 98 shows and one at 101 does not. A sell
            /// is shown when AskPrice &lt;= OrderPrice &lt;= Ask5Price. With ShowItem false, or on
            /// any exception, the result is false.
            /// </summary>
            public bool Visible()
            {
                try
                {
                    if (ShowItem)
                    {
                        if (BS == "B")
                        {
                            if ((OrderPrice >= Bid5Price) && (OrderPrice <= BidPrice)) { return true; }
                        }
                        else//Sell
                        {
                            if ((OrderPrice <= Ask5Price) && (OrderPrice >= AskPrice)) { return true; }
                        }
                    }
                }
                catch (Exception) { }

                return false;
            }
        }

        /// <summary>
        /// Reloads the whole list with the account now selected; during Load the opening flag turns
        /// this call into a no-op.
        /// </summary>
        private void cboAccounts_SelectedIndexChanged(object sender, EventArgs e)
        {
            GetData();
        }

        /// <summary>
        /// Each of these buttons reloads the whole list using the Market value current when GetData
        /// runs.
        /// </summary>
        private void btnFuture_Click(object sender, EventArgs e)
        {
            GetData();
        }

        private void btnOption_Click(object sender, EventArgs e)
        {
            GetData();
        }

        private void btnAll_Click(object sender, EventArgs e)
        {
            GetData();
        }

        /// <summary>
        /// Stores the chosen font in the shared settings so later windows use it, then applies it
        /// to the grid and resizes columns and rows to fit.
        /// </summary>
        private void btnFont_Click(object sender, EventArgs e)
        {
            PublicVar.ps.OrderSummaryFont = SettingFont;
            this.dgvData.Font = PublicVar.ps.OrderSummaryFont;
            this.dgvData.AutoResizeColumns();
            this.dgvData.AutoResizeRows();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wires the form and control events to the handlers above and hides the inherited controls
        /// this window does not use.
        /// </summary>
        private void InitializeComponent()
        {
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.SuspendLayout();
            // 
            // cboAccounts
            // 
            this.cboAccounts.SelectedIndexChanged += new System.EventHandler(this.cboAccounts_SelectedIndexChanged);
            // 
            // cboCurrency
            // 
            this.cboCurrency.Location = new System.Drawing.Point(793, 11);
            this.cboCurrency.Visible = false;
            // 
            // labCurrency
            // 
            this.labCurrency.Location = new System.Drawing.Point(769, 14);
            this.labCurrency.Visible = false;
            // 
            // btnColumn
            // 
            this.btnColumn.Visible = false;
            // 
            // btnExcel
            // 
            this.btnExcel.Visible = false;
            // 
            // btnFont
            // 
            this.btnFont.Location = new System.Drawing.Point(3, 5);
            this.btnFont.Click += new System.EventHandler(this.btnFont_Click);
            // 
            // btnFuture
            // 
            this.btnFuture.Location = new System.Drawing.Point(3, 5);
            this.btnFuture.Click += new System.EventHandler(this.btnFuture_Click);
            // 
            // btnAll
            // 
            this.btnAll.Location = new System.Drawing.Point(63, 5);
            this.btnAll.Click += new System.EventHandler(this.btnAll_Click);
            // 
            // btnOption
            // 
            this.btnOption.Location = new System.Drawing.Point(33, 5);
            this.btnOption.Click += new System.EventHandler(this.btnOption_Click);
            // 
            // btnQuery
            // 
            this.btnQuery.Visible = false;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Size = new System.Drawing.Size(765, 344);
            // 
            // splitContainer2
            // 
            this.splitContainer2.Size = new System.Drawing.Size(765, 305);
            this.splitContainer2.SplitterDistance = 94;
            // 
            // frmOrderSummary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(765, 344);
            this.Name = "frmOrderSummary";
            this.Text = "委託監控";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmOrderSummary_FormClosing);
            this.Load += new System.EventHandler(this.frmOrderSummary_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
