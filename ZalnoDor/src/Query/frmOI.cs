/*
 * Shows one grid row per open lot leg. GetData clears the table and sends a detail query for each
 * selected account. Each reply arrives through PublicVar.On1609RecvFinishing and is passed to the
 * UI thread, where AddLot inserts or updates rows in dtDetail. The grid is bound to dvDetail, a
 * DataView over dtDetail, so the account, area, market and long/short controls only rewrite its
 * RowFilter through GetFilter and never query again. Load must run dgvDetailInit before
 * SetDataSource and subscribes to the reply event before the first GetData; FormClosing removes
 * that subscription.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ixsaFen;
using Package;

namespace ZalnoDor.Query
{
    /// <summary>
    /// 部位匯總：未平倉明細，每一筆未平倉的成交 (留倉明細檔 1618) 一列，含成交價、市價與未平倉損益；
    /// 依帳號、地區、期/選 (Market) 與多空 (QueryStatus) 過濾
    /// </summary>
    public partial class frmOI : LanverelQueryWin
    {
        /// <summary>
        /// Constructor arguments that Load applies later; a null argAccount means the saved window
        /// settings are restored instead.
        /// </summary>
        private string argAccount;
        private string argMarket;
        private string argQueryStatus;
        private string argAreaCode;
        /// <summary>
        /// Holds every received lot across all accounts and areas, keyed by the composite Key
        /// column built in AddLot; filtering never removes rows from it.
        /// </summary>
        private DataTable dtDetail;
        /// <summary>
        /// Sorted, filtered view bound to the grid; it stays null until SetDataSource runs, which
        /// is why Refilter checks it.
        /// </summary>
        private DataView dvDetail;

        /// <summary>
        /// fullAccount 為 null 時讀回上次關窗的設定；queryStatus 為 rdAll、rdBuy 或 rdSell
        /// </summary>
        public frmOI(string fullAccount, string market, string queryStatus, string areaCode)
        {
            InitializeComponent();

            ConfigFile = "OI.xml";
            ExportName = Variables.UI_Language == "en-US" ? "OI" : "部位匯總";

            argAccount = fullAccount;
            argMarket = market;
            argQueryStatus = queryStatus;
            argAreaCode = areaCode;

            // Starts with the saved font; btnFont_Click stores the current SettingFont back into
            // the same setting.
            this.SettingFont = PublicVar.ps.OIFont;
        }

        private void frmOI_Load(object sender, EventArgs e)
        {
            try
            {
                if (Variables.UI_Language == "en-US")
                {
                    this.Text = "OI Details";
                    rdAll.Text = "All";
                    rdBuy.Text = "Long";
                    rdSell.Text = "Short";
                }
                GlobalFunction.FillAccountToComboBoxAll(this.cboAccounts);
                dgvDetailInit();
                // Called only after dgvDetailInit has added the grid columns.
                ReadColumnSetting();

                // With no account argument the last window settings are restored; if there are
                // none, it falls back to the first account, market A (which adds no market clause
                // in GetFilter) and both sides.
                if (argAccount == null)
                {
                    // QueryStatus, as left after ReadWindowSetting, goes through SetQueryStatus so
                    // the matching radio button is checked and any unknown value becomes rdAll.
                    if (ReadWindowSetting())
                        SetQueryStatus(QueryStatus);
                    else
                    {
                        SetAccounts(0);
                        SetMarket("A");
                        SetQueryStatus("rdAll");
                    }
                }
                else
                {
                    SetAccounts(argAccount);
                    SetMarket(argMarket);
                    SetQueryStatus(argQueryStatus);
                    // Only area O selects the second area entry; any other value leaves the combo
                    // box unchanged.
                    if (argAreaCode == "O")
                        cboAreaCode.SelectedIndex = 1;
                }
                // Builds the view from the choices just set; the earlier SetQueryStatus calls ran
                // Refilter while the view was still null.
                SetDataSource();

                // Subscribed before GetData so that replies to its requests reach this form.
                PublicVar.On1609RecvFinishing += new PublicVar.On1609RecvFinishingHandle(PublicVar_On1609RecvFinishing);
                GetData();
            }
            catch (Exception ex)
            {
                // A failure during load is only logged, and the form still opens.
                PublicVar.FillDebugLog(this.Name + ".Load:" + ex.Message);
            }
        }

        private void dgvDetailInit()
        {
            // Key is the primary key so that AddLot can find an earlier row for the same lot leg
            // with Rows.Find.
            dtDetail = new DataTable("detail");
            foreach (string column in new string[] { "Key", "AccKey", "AreaCode", "Market", "Company", "ActNo", "Trader", "Exchange", "ComView", "BS",
                                                     "TradeDate", "OrdNo", "MarketNo", "Currency" })
                dtDetail.Columns.Add(column, typeof(string));
            // Numeric column types let the number format strings set below take effect.
            dtDetail.Columns.Add("Qty", typeof(int));
            dtDetail.Columns.Add("DealPrice", typeof(double));
            dtDetail.Columns.Add("MPrice", typeof(double));
            dtDetail.Columns.Add("PRTLOS", typeof(double));
            dtDetail.PrimaryKey = new DataColumn[] { dtDetail.Columns["Key"] };

            this.dgvData.RowTemplate.Height = PublicVar.GridRowHeight;
            this.dgvData.AutoGenerateColumns = false;
            this.dgvData.AlternatingRowsDefaultCellStyle.BackColor = PublicVar.GridCellBackColorAlternating;
            this.dgvData.RowsDefaultCellStyle.BackColor = PublicVar.GridCellBackColor;

            // Column names match dtDetail columns; Key, AccKey, AreaCode and Market are used only
            // for filtering and sorting and get no grid column.
            if (Variables.UI_Language == "en-US")
            {
                QueryObjects.DataGridViewAddColumn(ref dgvData, "Company", "Company");
                QueryObjects.DataGridViewAddColumn(ref dgvData, "ActNo", "A/C");
                QueryObjects.DataGridViewAddColumn(ref dgvData, "Trader", "Trader");
                QueryObjects.DataGridViewAddColumn(ref dgvData, "Exchange", "Exchange");
                QueryObjects.DataGridViewAddColumn(ref dgvData, "ComView", "Product");
                QueryObjects.DataGridViewAddColumn(ref dgvData, "BS", "Side", DataGridViewContentAlignment.MiddleCenter);
                QueryObjects.DataGridViewAddColumn(ref dgvData, "Qty", "Lots", DataGridViewContentAlignment.MiddleRight);
                QueryObjects.DataGridViewAddColumn(ref dgvData, "DealPrice", "Filled Price", DataGridViewContentAlignment.MiddleRight);
                QueryObjects.DataGridViewAddColumn(ref dgvData, "MPrice", "Market Price", DataGridViewContentAlignment.MiddleRight);
                QueryObjects.DataGridViewAddColumn(ref dgvData, "PRTLOS", "Unrealized P&L", DataGridViewContentAlignment.MiddleRight);
                QueryObjects.DataGridViewAddColumn(ref dgvData, "Currency", "Currency", DataGridViewContentAlignment.MiddleCenter);
                QueryObjects.DataGridViewAddColumn(ref dgvData, "TradeDate", "Date");
                QueryObjects.DataGridViewAddColumn(ref dgvData, "OrdNo", "Order No.");
                QueryObjects.DataGridViewAddColumn(ref dgvData, "MarketNo", "Filled No.");
            }
            else
            {
                QueryObjects.DataGridViewAddColumn(ref dgvData, "Company", "分公司");
                QueryObjects.DataGridViewAddColumn(ref dgvData, "ActNo", "帳號");
                QueryObjects.DataGridViewAddColumn(ref dgvData, "Trader", "交易員");
                QueryObjects.DataGridViewAddColumn(ref dgvData, "Exchange", "交易所");
                QueryObjects.DataGridViewAddColumn(ref dgvData, "ComView", "商品內容");
                QueryObjects.DataGridViewAddColumn(ref dgvData, "BS", "買賣", DataGridViewContentAlignment.MiddleCenter);
                QueryObjects.DataGridViewAddColumn(ref dgvData, "Qty", "口數", DataGridViewContentAlignment.MiddleRight);
                QueryObjects.DataGridViewAddColumn(ref dgvData, "DealPrice", "成交價", DataGridViewContentAlignment.MiddleRight);
                QueryObjects.DataGridViewAddColumn(ref dgvData, "MPrice", "市價", DataGridViewContentAlignment.MiddleRight);
                QueryObjects.DataGridViewAddColumn(ref dgvData, "PRTLOS", "未平倉損益", DataGridViewContentAlignment.MiddleRight);
                QueryObjects.DataGridViewAddColumn(ref dgvData, "Currency", "幣別", DataGridViewContentAlignment.MiddleCenter);
                QueryObjects.DataGridViewAddColumn(ref dgvData, "TradeDate", "成交日期");
                QueryObjects.DataGridViewAddColumn(ref dgvData, "OrdNo", "委託書號");
                QueryObjects.DataGridViewAddColumn(ref dgvData, "MarketNo", "成交序號");
            }
            // Prices show up to five decimals and P&L up to two, with thousands separators; for
            // example, 12345.5 shows as 12,345.5.
            this.dgvData.Columns["DealPrice"].DefaultCellStyle.Format = "#,##0.#####";
            this.dgvData.Columns["MPrice"].DefaultCellStyle.Format = "#,##0.#####";
            this.dgvData.Columns["PRTLOS"].DefaultCellStyle.Format = "#,##0.##";
            if (Variables.LoginType == 'A')
                this.dgvData.Columns["Trader"].Visible = false;
            // Sorting by clicking a header is turned off, so row order always comes from the
            // view's sort in SetDataSource.
            for (int i = 0; i < dgvData.Columns.Count; i++)
                dgvData.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
        }

        private void SetDataSource()
        {
            // CurrentRows leaves out deleted rows; the sort groups lots by account, exchange and
            // product, then by trade date and filled number.
            dvDetail = new DataView(dtDetail, GetFilter(), "AccKey, Exchange, ComView, TradeDate, MarketNo", DataViewRowState.CurrentRows);
            dgvData.DataSource = dvDetail;
        }

        private string GetFilter()
        {
            string filter = "AreaCode='" + AreaCode + "'";
            if (Accounts.Company != "All")
                filter += " and AccKey='" + Accounts.Key.Replace("'", "''") + "'";
            // 市場別過濾
            switch (Market)
            {
                // Any other market, such as A, adds no clause.
                case "F":
                    filter += " and Market='F'";
                    break;
                case "O":
                    filter += " and Market='O'";
                    break;
            }
            // 多空過濾
            switch (QueryStatus)
            {
                // rdAll, or any other status, adds no side clause.
                case "rdBuy":
                    filter += " and BS='B'";
                    break;
                case "rdSell":
                    filter += " and BS='S'";
                    break;
            }
            return filter;
        }

        private void Refilter(object sender, EventArgs e)
        {
            // Control events raised during Load before the view exists are ignored here.
            if (dvDetail != null)
                dvDetail.RowFilter = GetFilter();
        }

        private void SetQueryStatus(string queryStatus)
        {
            // Any value other than rdBuy or rdSell, including null, checks rdAll and is stored as
            // rdAll.
            switch (queryStatus)
            {
                case "rdBuy":
                    this.rdBuy.Checked = true;
                    break;
                case "rdSell":
                    this.rdSell.Checked = true;
                    break;
                default:
                    this.rdAll.Checked = true;
                    queryStatus = "rdAll";
                    break;
            }
            // Stored before Refilter runs because GetFilter reads QueryStatus.
            this.QueryStatus = queryStatus;
            Refilter(null, null);
        }

        private void rdAll_Click(object sender, EventArgs e)
        {
            SetQueryStatus("rdAll");
        }

        private void rdBuy_Click(object sender, EventArgs e)
        {
            SetQueryStatus("rdBuy");
        }

        private void rdSell_Click(object sender, EventArgs e)
        {
            SetQueryStatus("rdSell");
        }

        /// <summary>
        /// 清空表格，查詢所選帳號 (全部時每個帳號) 在所選地區的留倉明細檔 1618；回覆由 On1609RecvFinishing 填入
        /// </summary>
        private void GetData()
        {
            try
            {
                // Rows are cleared only here; replies that arrive afterwards add rows one package
                // at a time.
                dtDetail.Rows.Clear();
                foreach (SmartAccount account in GetAccountList())
                {
                    // Entries whose Company is All are skipped. When All is selected every other
                    // account is queried; otherwise only the account whose FullAccount equals the
                    // selected key is queried.
                    if (account.Company == "All")
                        continue;
                    if (Accounts.Company == "All" || account.FullAccount == Accounts.Key)
                        GlobalFunction.GetOIDetail(AreaCode, account);
                }
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog(this.Name + ".GetData:" + ex.Message);
            }
        }

        /// <summary>
        /// 01618：留倉明細，每筆一列；價差部位的第二隻腳另成一列
        /// </summary>
        private void PublicVar_On1609RecvFinishing(PackageBase package)
        {
            // BeginInvoke needs a window handle, so replies that arrive before the handle exists
            // or after disposal are dropped.
            if (!IsHandleCreated || IsDisposed)
                return;
            // The table bound to the grid is changed only inside this callback, which runs on the
            // UI thread.
            BeginInvoke(new MethodInvoker(() =>
            {
                try
                {
                    // A package that is not a P001618, or a lot that fails to parse, throws here;
                    // the exception is logged and the rest of that package is skipped.
                    foreach (P001618_2 oi in ((P001618)package).p001618_2)
                    {
                        AddLot(oi, 1, oi.ComID, oi.ComYM, oi.CP, oi.StrikePrice, oi.BS, oi.Qty, oi.DealPrice, oi.TradeDate, oi.OrdNo, oi.MarketNo);
                        // A second leg exists only when ComID2 is non-empty; it becomes its own
                        // row, with leg number 2 in its key.
                        if (!string.IsNullOrEmpty(oi.ComID2))
                            AddLot(oi, 2, oi.ComID2, oi.ComYM2, oi.CP2, oi.StrikePrice2, oi.BS2, oi.Qty2, oi.DealPrice2, oi.TradeDate2, oi.OrdNo2, oi.MarketNo2);
                    }
                    // Unless isSetting is set, columns are resized to their content after each
                    // package.
                    if (!isSetting)
                        dgvData.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
                }
                catch (Exception ex)
                {
                    PublicVar.FillDebugLog(this.Name + ".PublicVar_On1609RecvFinishing:" + ex.Message);
                }
            }));
        }

        /// <summary>
        /// 一筆未平倉成交寫入表格 (同一筆成交再收到時覆蓋)；市價與未平倉損益只屬於第一隻腳
        /// </summary>
        private void AddLot(P001618_2 oi, int leg, string comID, string comYM, char cp, string strike, char bs, string qty, string dealPrice,
                            string tradeDate, string ordNo, string marketNo)
        {
            // A strike that does not parse stays at 0.
            double strikePrice = 0;
            double.TryParse(strike, out strikePrice);
            // Only leg 1's strike is divided by the strike factor, computed in decimal and
            // converted back to double; leg 2 uses the parsed value as it is.
            if (leg == 1)
                strikePrice = Convert.ToDouble(Convert.ToDecimal(strikePrice) / Function.GetFactor(oi.Exchange, comID, Function.FactorKind.StrikeFactor, "O"));
            CommodityBase cb = CommodityFunction.GetCommodityBase(PublicVar.tct.tfcom, oi.Exchange, comID, comYM, cp, strikePrice);
            AccountKey accountKey = new AccountKey(oi.BrokerId, oi.Account, oi.Trader);
            // Joins account key, trade date, filled number, order number and leg, for example
            // <acc>-<date>-<filledNo>-<ordNo>-1, so a lot leg received again lands on the same
            // row.
            string key = accountKey.Key + "-" + tradeDate + "-" + marketNo + "-" + ordNo + "-" + leg;

            DataRow row = dtDetail.Rows.Find(key);
            // Existing rows are updated in place; only a new row needs Key set and must be added
            // at the end.
            bool newRow = row == null;
            if (newRow)
            {
                row = dtDetail.NewRow();
                row["Key"] = key;
            }
            row["AccKey"] = accountKey.Key;
            row["AreaCode"] = new CommodityKey(oi.Exchange, cb.Symbol).AreaCode;
            // C or P marks an option (O); any other value, including a blank, counts as a future
            // (F).
            row["Market"] = (cp == 'C' || cp == 'P') ? "O" : "F";
            row["Company"] = oi.BrokerId;
            row["ActNo"] = oi.Account;
            row["Trader"] = oi.Trader;
            row["Exchange"] = oi.Exchange;
            row["ComView"] = cb.ComNameDisplay;
            row["BS"] = bs.ToString();
            // A blank quantity or price becomes 0; a non-numeric value throws from Convert into
            // the caller's handler.
            row["Qty"] = qty.Trim() == "" ? 0 : Convert.ToInt32(qty);
            row["DealPrice"] = dealPrice.Trim() == "" ? 0 : Convert.ToDouble(dealPrice);
            // Leg 2 rows never set MPrice or PRTLOS, so a new leg 2 row keeps them as DBNull and
            // shows empty cells.
            if (leg == 1)
            {
                row["MPrice"] = oi.MPrice.Trim() == "" ? 0 : Convert.ToDouble(oi.MPrice);
                row["PRTLOS"] = oi.PRTLOS.Trim() == "" ? 0 : Convert.ToDouble(oi.PRTLOS);
            }
            row["Currency"] = oi.Currency;
            row["TradeDate"] = tradeDate;
            row["OrdNo"] = ordNo;
            row["MarketNo"] = marketNo;
            // Added only after every field is set, so the view filters and sorts the complete row.
            if (newRow)
                dtDetail.Rows.Add(row);
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            // Queries again and clears existing rows first, unlike the filter controls, which only
            // call Refilter.
            GetData();
        }

        private void btnFont_Click(object sender, EventArgs e)
        {
            PublicVar.ps.OIFont = SettingFont;
        }

        private void frmOI_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Removing a new delegate for the same method removes the earlier subscription;
            // without this the event would keep reaching the closed form.
            PublicVar.On1609RecvFinishing -= new PublicVar.On1609RecvFinishingHandle(PublicVar_On1609RecvFinishing);
        }
    }
}
