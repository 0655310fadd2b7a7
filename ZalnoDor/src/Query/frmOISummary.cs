/*
 * Shows one row per open position from the shared OpenPosition store and keeps the rows current
 * through three events. A position change updates a single row, the end of a position re-query
 * rebuilds the whole table, and a new quote refreshes the rows holding that symbol. Each event is
 * passed to the UI thread with BeginInvoke, and every row is written by SetRow, which also looks
 * up the last quote or requests one. The grid is bound to dvPosition, whose filter hides
 * zero-quantity positions and keeps only the chosen area and account. Load attaches the handlers
 * before the first fill, and FormClosing removes them.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ixsaFen;

namespace ZalnoDor.Query
{
    /// <summary>
    /// 部位查詢：各帳號各商品的未平倉部位 (OpenPosition：登入與查詢時由留倉檔 1616 填入，成交回報隨時更新)。
    /// 市價取該商品最新成交價，未平倉損益由 OpenPositionObj 依商品每點價值計算。
    /// </summary>
    public partial class frmOISummary : LanverelQueryWin
    {
        /// <summary>
        /// Constructor arguments that Load applies later; a null argAccount means the saved window
        /// settings are restored.
        /// </summary>
        private string argAccount;
        private bool argUpdatePosition;
        private string argAreaCode;
        /// <summary>
        /// Copy of OpenPosition keyed by each position's Key; positions with zero quantity stay in
        /// the table and are only hidden by the filter.
        /// </summary>
        private DataTable dtPosition;
        /// <summary>
        /// Stays null until SetDataSource runs, which is why Refilter checks it.
        /// </summary>
        private DataView dvPosition;

        /// <summary>
        /// fullAccount 為 null 時讀回上次關窗的設定；updatePosition 為 true 時開窗即重新查詢留倉檔 1616
        /// </summary>
        public frmOISummary(string fullAccount, bool updatePosition, string areaCode)
        {
            InitializeComponent();

            ConfigFile = "OISummary.xml";
            ExportName = Variables.UI_Language == "en-US" ? "Position" : "部位查詢";

            argAccount = fullAccount;
            argUpdatePosition = updatePosition;
            argAreaCode = areaCode;

            // btnFont_Click writes SettingFont back into this same setting.
            this.SettingFont = PublicVar.ps.OISummaryFont;
        }

        private void frmOISummary_Load(object sender, EventArgs e)
        {
            try
            {
                if (Variables.UI_Language == "en-US")
                    this.Text = "Position";
                GlobalFunction.FillAccountToComboBoxAll(this.cboAccounts);
                dgvPositionInit();
                ReadColumnSetting();

                // With no account argument the saved settings are restored, falling back to the
                // first account when none were saved.
                if (argAccount == null)
                {
                    if (!ReadWindowSetting())
                        SetAccounts(0);
                }
                else
                {
                    SetAccounts(argAccount);
                    // Only area O selects the second area entry.
                    if (argAreaCode == "O")
                        cboAreaCode.SelectedIndex = 1;
                }
                // Built after the account and area are chosen, so the first filter matches them.
                SetDataSource();

                // The handlers are attached before the table is first filled; updates published
                // meanwhile are queued by BeginInvoke and applied afterwards.
                OpenPosition.onPositionChanged += new OpenPosition.PositionChangedHandle(OpenPosition_onPositionChanged);
                PublicVar.On1607RecvFinishing += new PublicVar.On1607RecvFinishingHandle(PublicVar_On1607RecvFinishing);
                QuoteReport.onNewQuoteArrived += new QuoteReport.NewQuoteArrivedHandle(QuoteReport_onNewQuoteArrived);

                // With updatePosition set, the store is queried again and the table is built when
                // that reply finishes; otherwise the table is built at once from the store's
                // current contents.
                if (argUpdatePosition)
                    RefreashData();
                else
                    ShowData();
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog(this.Name + ".Load:" + ex.Message);
            }
        }

        private void dgvPositionInit()
        {
            dtPosition = new DataTable("position");
            // Key is the primary key so SetRow can find a position's row; Symbol is kept so the
            // quote handler can select rows by it.
            dtPosition.Columns.Add("Key", typeof(string));
            dtPosition.Columns.Add("AccKey", typeof(string));
            dtPosition.Columns.Add("AreaCode", typeof(string));
            dtPosition.Columns.Add("Company", typeof(string));
            dtPosition.Columns.Add("ActNo", typeof(string));
            dtPosition.Columns.Add("Trader", typeof(string));
            dtPosition.Columns.Add("Exchange", typeof(string));
            dtPosition.Columns.Add("Symbol", typeof(string));
            dtPosition.Columns.Add("ComView", typeof(string));
            dtPosition.Columns.Add("BS", typeof(string));
            dtPosition.Columns.Add("Qty", typeof(int));
            dtPosition.Columns.Add("Price", typeof(double));
            dtPosition.Columns.Add("QuotePrice", typeof(double));
            dtPosition.Columns.Add("PrtLos", typeof(double));
            dtPosition.Columns.Add("Currency", typeof(string));
            dtPosition.PrimaryKey = new DataColumn[] { dtPosition.Columns["Key"] };

            this.dgvData.RowTemplate.Height = PublicVar.GridRowHeight;
            this.dgvData.AutoGenerateColumns = false;
            this.dgvData.AlternatingRowsDefaultCellStyle.BackColor = PublicVar.GridCellBackColorAlternating;
            this.dgvData.RowsDefaultCellStyle.BackColor = PublicVar.GridCellBackColor;

            if (Variables.UI_Language == "en-US")
            {
                QueryObjects.DataGridViewAddColumn(ref dgvData, "Company", "Company");
                QueryObjects.DataGridViewAddColumn(ref dgvData, "ActNo", "A/C");
                QueryObjects.DataGridViewAddColumn(ref dgvData, "Trader", "Trader");
                QueryObjects.DataGridViewAddColumn(ref dgvData, "ComView", "Product");
                QueryObjects.DataGridViewAddColumn(ref dgvData, "BS", "Side", DataGridViewContentAlignment.MiddleCenter);
                QueryObjects.DataGridViewAddColumn(ref dgvData, "Qty", "Open Lots", DataGridViewContentAlignment.MiddleRight);
                QueryObjects.DataGridViewAddColumn(ref dgvData, "Price", "Avg Price", DataGridViewContentAlignment.MiddleRight);
                QueryObjects.DataGridViewAddColumn(ref dgvData, "QuotePrice", "Market Price", DataGridViewContentAlignment.MiddleRight);
                QueryObjects.DataGridViewAddColumn(ref dgvData, "PrtLos", "Unrealized P&L", DataGridViewContentAlignment.MiddleRight);
                QueryObjects.DataGridViewAddColumn(ref dgvData, "Currency", "Currency", DataGridViewContentAlignment.MiddleCenter);
            }
            else
            {
                QueryObjects.DataGridViewAddColumn(ref dgvData, "Company", "分公司");
                QueryObjects.DataGridViewAddColumn(ref dgvData, "ActNo", "帳號");
                QueryObjects.DataGridViewAddColumn(ref dgvData, "Trader", "交易員");
                QueryObjects.DataGridViewAddColumn(ref dgvData, "ComView", "商品內容");
                QueryObjects.DataGridViewAddColumn(ref dgvData, "BS", "買賣", DataGridViewContentAlignment.MiddleCenter);
                QueryObjects.DataGridViewAddColumn(ref dgvData, "Qty", "未平倉口數", DataGridViewContentAlignment.MiddleRight);
                QueryObjects.DataGridViewAddColumn(ref dgvData, "Price", "成交均價", DataGridViewContentAlignment.MiddleRight);
                QueryObjects.DataGridViewAddColumn(ref dgvData, "QuotePrice", "市價", DataGridViewContentAlignment.MiddleRight);
                QueryObjects.DataGridViewAddColumn(ref dgvData, "PrtLos", "未平倉損益", DataGridViewContentAlignment.MiddleRight);
                QueryObjects.DataGridViewAddColumn(ref dgvData, "Currency", "幣別", DataGridViewContentAlignment.MiddleCenter);
            }
            this.dgvData.Columns["Price"].DefaultCellStyle.Format = "#,##0.#####";
            this.dgvData.Columns["QuotePrice"].DefaultCellStyle.Format = "#,##0.#####";
            this.dgvData.Columns["PrtLos"].DefaultCellStyle.Format = "#,##0.##";
            // 市價與損益在報價到達後才有值，欄寬不隨開窗時的空值縮小
            this.dgvData.Columns["QuotePrice"].MinimumWidth = 70;
            this.dgvData.Columns["PrtLos"].MinimumWidth = 80;
            if (Variables.LoginType == 'A')
                this.dgvData.Columns["Trader"].Visible = false;
            // Sorting by clicking a header is turned off, so row order always comes from the
            // view's sort.
            for (int i = 0; i < dgvData.Columns.Count; i++)
                dgvData.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
        }

        private void SetDataSource()
        {
            // Sorted by account, exchange and symbol; CurrentRows leaves out deleted rows.
            dvPosition = new DataView(dtPosition, GetFilter(), "AccKey, Exchange, Symbol", DataViewRowState.CurrentRows);
            dgvData.DataSource = dvPosition;
        }

        /// <summary>
        /// 所選地區與帳號 (全部時不限帳號) 的未平倉部位
        /// </summary>
        private string GetFilter()
        {
            // Qty > 0 hides closed positions; because the view filters again whenever a row
            // changes, a row whose quantity drops to 0 disappears and comes back if the quantity
            // grows. For example, area O with all accounts gives Qty > 0 and AreaCode='O'.
            string filter = "Qty > 0 and AreaCode='" + AreaCode + "'";
            if (Accounts.Company != "All")
                filter += " and AccKey='" + Accounts.Key.Replace("'", "''") + "'";
            return filter;
        }

        private void Refilter(object sender, EventArgs e)
        {
            // Control events raised before the view exists are ignored here.
            if (dvPosition != null)
                dvPosition.RowFilter = GetFilter();
        }

        /// <summary>
        /// 以 OpenPosition 目前所有部位重建表格 (查詢留倉檔時會清掉舊部位)
        /// </summary>
        private void ShowData()
        {
            try
            {
                // Old rows are removed so that positions no longer in the store disappear.
                dtPosition.Rows.Clear();
                for (int i = 0; i < OpenPosition.RowCount; i++)
                {
                    OpenPositionObj obj = OpenPosition.GetOpenPosition(i);
                    // Null entries are skipped.
                    if (obj != null)
                        SetRow(obj);
                }
                // Unless isSetting is set, columns are resized to their content after the rebuild.
                if (!isSetting)
                    dgvData.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog(this.Name + ".ShowData:" + ex.Message);
            }
        }

        /// <summary>
        /// 一個部位寫入表格；有最新成交價時先以它重算未平倉損益，沒有時訂閱該商品報價 (報價到達再更新)
        /// </summary>
        private void SetRow(OpenPositionObj obj)
        {
            // Looked up first because a quote is requested only for positions not yet in the
            // table.
            DataRow row = dtPosition.Rows.Find(obj.Key);
            double price = 0;
            int qty = 0;
            // 國內商品的最新成交價以商品代碼為鍵，國外商品以交易所加商品代碼
            string quoteKey = obj.AreaCode == "I" ? obj.Symbol : new CommodityKey(obj.Exchange, obj.Symbol).Key;
            // When a last quote exists, its price is passed to OpenPosition.SetQuote for this
            // account, exchange and symbol before the row's values are read. When none exists, a
            // new row with a known commodity triggers a quote request, and the quote's arrival
            // comes back through QuoteReport_onNewQuoteArrived.
            if (QuoteReport.GetLastQuote(quoteKey, ref price, ref qty))
                OpenPosition.SetQuote(obj.Company, obj.ActNo, obj.Trader, obj.Exchange, obj.Symbol, price);
            else if (row == null && obj.CB != null)
                GlobalFunction.GetQuote(obj.CB);

            // Identity columns are written only for a new row; side, quantity, prices and P&L are
            // refreshed on every call.
            bool newRow = row == null;
            if (newRow)
            {
                row = dtPosition.NewRow();
                row["Key"] = obj.Key;
                row["AccKey"] = obj.AccKey;
                row["AreaCode"] = obj.AreaCode;
                row["Company"] = obj.Company;
                row["ActNo"] = obj.ActNo;
                row["Trader"] = obj.Trader;
                row["Exchange"] = obj.Exchange;
                row["Symbol"] = obj.Symbol;
                row["ComView"] = obj.ComView;
                row["Currency"] = obj.Currency;
            }
            row["BS"] = obj.BS;
            row["Qty"] = obj.QtyView;
            row["Price"] = obj.Price;
            row["QuotePrice"] = obj.QuotePrice;
            // 還沒有市價時不算損益
            row["PrtLos"] = obj.QuotePrice == 0 ? 0 : obj.PrtLos;
            // Added only after every field is set, so the view filters and sorts the complete row.
            if (newRow)
                dtPosition.Rows.Add(row);
        }

        private void OpenPosition_onPositionChanged(OpenPositionObj obj)
        {
            // 部位由成交回報與留倉檔的執行緒發布 (持有 OpenPos 的鎖)，所以不等畫面更新
            if (IsHandleCreated && !IsDisposed)
                BeginInvoke(new MethodInvoker(() => SetRow(obj)));
        }

        private void PublicVar_On1607RecvFinishing()
        {
            // The end of a position re-query rebuilds the whole table on the UI thread, dropping
            // positions no longer in the store.
            if (IsHandleCreated && !IsDisposed)
                BeginInvoke(new MethodInvoker(ShowData));
        }

        private void QuoteReport_onNewQuoteArrived(string exchange, string symbol, strcLastQuote lastQuote)
        {
            if (IsHandleCreated && !IsDisposed)
                BeginInvoke(new MethodInvoker(() =>
                {
                    // Rows are matched by symbol only, so a symbol held under several accounts or
                    // exchanges refreshes each of those rows; each row builds its own PositionKey
                    // with its own exchange to fetch the current position.
                    foreach (DataRow row in dtPosition.Select("Symbol='" + symbol.Replace("'", "''") + "'"))
                    {
                        PositionKey posKey = new PositionKey((string)row["Company"], (string)row["ActNo"], (string)row["Trader"], (string)row["Exchange"], symbol);
                        SetRow(OpenPosition.GetOpenPosition(posKey));
                    }
                }));
        }

        /// <summary>
        /// 重新查詢所選帳號 (全部時每個帳號) 在所選地區的留倉檔 1616，回來後 (On1607RecvFinishing) 重建表格
        /// </summary>
        public void RefreashData()
        {
            try
            {
                // Does not clear the table; ShowData rebuilds it when On1607RecvFinishing fires.
                // The All entry is skipped, and with All selected every account is queried,
                // otherwise only the matching one.
                foreach (SmartAccount account in GetAccountList())
                {
                    if (account.Company == "All")
                        continue;
                    if (Accounts.Company == "All" || account.FullAccount == Accounts.Key)
                        GlobalFunction.GetOI(AreaCode, account);
                }
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog(this.Name + ".RefreashData:" + ex.Message);
            }
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            // Queries the store again rather than only changing the filter.
            RefreashData();
        }

        private void btnFont_Click(object sender, EventArgs e)
        {
            PublicVar.ps.OISummaryFont = SettingFont;
        }

        private void frmOISummary_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Each removal passes a new delegate for the same method, which removes the earlier
            // subscription; without this the publishers would keep calling the closed form.
            OpenPosition.onPositionChanged -= new OpenPosition.PositionChangedHandle(OpenPosition_onPositionChanged);
            PublicVar.On1607RecvFinishing -= new PublicVar.On1607RecvFinishingHandle(PublicVar_On1607RecvFinishing);
            QuoteReport.onNewQuoteArrived -= new QuoteReport.NewQuoteArrivedHandle(QuoteReport_onNewQuoteArrived);
        }
    }
}
