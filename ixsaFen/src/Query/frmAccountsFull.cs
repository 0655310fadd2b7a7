/*
 * Shows account margin figures in a grid with a detail panel of labels beneath it, for one
 * selected account or for every listed account. The constructors store the request callback and
 * the caller's account, area code, currency and packed view mode. Load subscribes to margin
 * replies, builds the columns, restores or applies the selection and view, then sends the first
 * query. Each request goes out through RetriveMarginCallBack, and replies come back asynchronously
 * to QueryObjects_onMarginRetrun. That handler filters each reply, writes it into a row keyed by
 * company, account and trader, recomputes a subtotal row and re-sorts the grid. Clicking a row
 * copies its cells into the detail labels, while OrderCondition and QueryStatus carry the view
 * mode and the currency index.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ixsaFen.Query
{
    public partial class frmAccountsFull : ixsaFen.LanverelQueryWin
    {
        /// <summary>
        /// GetData calls this delegate once per account to send a margin request. When it is null,
        /// no requests are sent and the grid stays empty.
        /// </summary>
        private RetriveMarginDelegate RetriveMarginCallBack;
        /// <summary>
        /// When argAccount is null, Load restores the saved window settings. Any other value is
        /// passed to SetAccounts instead.
        /// </summary>
        private string argAccount;
        /// <summary>
        /// Parsed in Load as an index into cboCurrency, not as a currency code. A null or
        /// non-numeric value leaves the combo unchanged.
        /// </summary>
        private string argCurrency;
        /// <summary>
        /// Only "O" has an effect: Load then selects the second entry of cboAreaCode.
        /// </summary>
        private string argAreaCode;
        /// <summary>
        /// Holds the current view mode, 1, 2 or 3, which btnMode_Click cycles through. SetMode(int,
        /// int) updates it only after the splitter change succeeds.
        /// </summary>
        private int showMode = 3;

        /// <summary>
        /// Passes null for account, area code and currency, so Load restores the saved window
        /// settings in place of a caller-chosen account.
        /// </summary>
        public frmAccountsFull(RetriveMarginDelegate RetriveMargin, FillAccountDelegate FillAccount)
            : this(RetriveMargin, FillAccount, null, null, null) { }

        /// <summary>
        /// A non-null fullAccount here makes Load select that account and skip ReadWindowSetting.
        /// </summary>
        public frmAccountsFull(RetriveMarginDelegate RetriveMargin, FillAccountDelegate FillAccount, string fullAccount, string areaCode, string currency)
        {
            // Without an explicit mode, the window opens as "3180": split view with the splitter
            // at 180.
            WinInit(RetriveMargin, FillAccount, fullAccount, areaCode, currency, "3180");
        }
        /// <summary>
        /// queryMode goes into OrderCondition and must be packed digits such as "2150" (mode 2,
        /// splitter 150). Load skips a non-numeric value through int.TryParse, and the splitter
        /// then stays as the designer laid it out.
        /// </summary>
        public frmAccountsFull(RetriveMarginDelegate RetriveMargin, FillAccountDelegate FillAccount, string fullAccount, string areaCode, string currency, string queryMode)
        {
            WinInit(RetriveMargin, FillAccount, fullAccount, areaCode, currency, queryMode);
        }

        /// <summary>
        /// Shared by every constructor. InitializeComponent must run first, because dgvData is used
        /// later in this method and does not exist before it.
        /// </summary>
        private void WinInit(RetriveMarginDelegate RetriveMargin, FillAccountDelegate FillAccount, string fullAccount, string areaCode, string currency, string queryMode)
        {
            InitializeComponent();
            RetriveMarginCallBack = RetriveMargin;
            FillAccountCallBack = FillAccount;
            ConfigFile = "FullMargin.xml";
            argAccount = fullAccount;
            argAreaCode = areaCode;
            argCurrency = currency;
            // The export name follows the UI language: the English name under "en-US", the Chinese
            // one otherwise.
            this.ExportName = Variables.UI_Language == "en-US" ? "Financial" : "財務";
            // Load parses this string with int.TryParse and passes it to SetMode(int), which
            // splits it into mode and splitter distance.
            this.OrderCondition = queryMode;
            // Rows grow to fit their contents, which matters for long header-width values after
            // AutoResizeColumns.
            dgvData.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            // GridInit also sets FullAccount invisible, and Trader invisible for login type 'A',
            // so the two lists of hidden columns match.
            HideColoumn.Add("FullAccount");
            if (Variables.LoginType == 'A')
                HideColoumn.Add("Trader");
        }
        /// <summary>
        /// The order of steps matters. Accounts are filled before SetAccounts picks one, columns
        /// exist before ReadColumnSetting, and the reply handler is attached before GetData sends
        /// requests, so no early reply is missed. An exception at any step is logged, and every
        /// later step, including the first query, is skipped.
        /// </summary>
        private void frmMargin_Load(object sender, System.EventArgs e)
        {
            try
            {
                //填入帳號欄
                if (FillAccountCallBack != null)
                    FillAccountCallBack(cboAccounts);

                // This handler is added on load and removed on closing, so a closed form no longer
                // receives margin replies.
                QueryObjects.onMarginRetrun += new QueryObjects.MarginRetrunHandle(QueryObjects_onMarginRetrun);
                // Header clicks arrive here too, with RowIndex -1.
                dgvData.CellMouseClick += new DataGridViewCellMouseEventHandler(dgvData_CellMouseClick);
                GridInit();

                ReadColumnSetting();

                // Reused below as the parsed currency index.
                int index = 0;
                // With no account passed in, the saved window settings decide the selection.
                // Otherwise the caller's account is applied, and area code "O" selects the second
                // market entry.
                if (argAccount == null)
                    ReadWindowSetting();
                else
                {
                    //設定帳號
                    SetAccounts(argAccount);
                    //設定market
                    if (argAreaCode == "O")
                        cboAreaCode.SelectedIndex = 1;
                }
                // Stays 0 when OrderCondition does not parse, and SetMode is then not called.
                int iMode = 0;
                // The packed OrderCondition, e.g. "3180", restores both the view mode and the
                // splitter distance.
                if (int.TryParse(this.OrderCondition, out iMode))
                    SetMode(iMode);

                //設定Currency
                if (int.TryParse(argCurrency, out index))
                    cboCurrency.SelectedIndex = index;

                // Sent only after account, area code, view mode and currency are set, because
                // GetData reads the current Accounts and AreaCode when it builds each request.
                GetData();
                // DoubleBuffered is not public on TableLayoutPanel, so it is set through
                // reflection to cut flicker while many labels update.
                tableLayoutPanel1.GetType().GetProperty("DoubleBuffered", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(tableLayoutPanel1, true, null);

            }
            catch (Exception ex)
            {
                Function.FillDebugLog(this.Name + ".frmMargin_Load:" + ex.Message);
            }
        }

        /// <summary>
        /// Passes the raw row index on, including -1 for a header click and the subtotal row's
        /// index, which shows its summed values.
        /// </summary>
        private void dgvData_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            dgvMarginSelectionChanged(e.RowIndex);
        }

        /// <summary>
        /// Re-runs the whole query. GetData clears every row, the subtotal included, before sending
        /// new requests.
        /// </summary>
        private void btnQuery_Click(object sender, System.EventArgs e)
        {
            GetData();
        }

        /// <summary>
        /// Scans the rows in order and returns the index of the first row whose Company, ActNo and
        /// Trader cells all equal the given strings, using case-sensitive ordinal comparison.
        /// Returns -1 if no row matches. The subtotal row is found the same way, with the localized
        /// label as company and "" for account and trader.
        /// </summary>
        private int FindRow(string company, string account, string trader)
        {
            try
            {
                for (int i = 0; i < dgvData.RowCount; i++)
                {
                    // A row with a null cell throws here. The exception is logged and the method
                    // returns -1, as if the row were not found.
                    if (dgvData["Company", i].Value.ToString() == company && dgvData["ActNo", i].Value.ToString() == account && dgvData["Trader", i].Value.ToString() == trader)
                        return i;
                }
            }
            catch (Exception ex)
            {
                Function.FillDebugLog(this.Name + ".FindRow:" + ex.Message);
            }
            return -1;
        }

        /// <summary>
        /// Handles one margin reply. Nothing in a reply links it to the request that caused it, so
        /// the reply is checked against the window's current currency and account before it touches
        /// the grid.
        /// </summary>
        private void QueryObjects_onMarginRetrun(Package.P001626_2 p0016262)
        {
            MethodInvoker action = null;
            try
            {
                if (action == null)
                {
                    // The lambda captures p0016262, so the delayed UI-thread run still sees this
                    // reply's data.
                    action = () =>
                        {
                            //只顯示所選幣別
                            if (p0016262.Currency != Currency)
                                return;
                            // With a single account selected, replies for any other broker,
                            // account or trader are dropped. Under "All", every reply that passes
                            // the currency check is accepted.
                            if (Accounts.Company != "All")
                                if (p0016262.BrokerId != Accounts.Company || p0016262.Account != Accounts.Account || p0016262.Trader != Accounts.Trader)
                                    return;
                            // Turns the packet into an stcMargins with numeric fields. Each field
                            // is then written to its column as a formatted string, and the
                            // subtotal pass parses those strings back.
                            stcMargins pMargins = QueryObjects.ConvertMarginObject(p0016262);
                            // Company plus ActNo plus Trader is the row key, so a repeated reply
                            // updates its existing row in place instead of adding a duplicate.
                            int row = FindRow(pMargins.Company, pMargins.ActNo, pMargins.Trader);

                            // Recorded before the row is added, because row no longer tells a new
                            // row from an existing one after the add.
                            bool newRow = row < 0;
                            if (row < 0)
                                row = dgvData.Rows.Add();

                            //單獨給單列的值
                            string format = "###,###,###,###,##0.00##";
                            if (Currency == "USD" || Currency == "EUR" || Currency == "GBP")
                            {
                                format = "###,###,###,###,##0.00##";
                            }
                            // The concatenated key is only used for sorting. For example, company
                            // "F01", account "123" and trader "7" give "F011237".
                            dgvData["FullAccount", row].Value = pMargins.Company + pMargins.ActNo + pMargins.Trader;
                            dgvData["Company", row].Value = pMargins.Company;
                            dgvData["ActNo", row].Value = pMargins.ActNo;
                            dgvData["Trader", row].Value = pMargins.Trader;
                            // The format keeps thousands grouping and two to four decimals. For
                            // example, 1234567.5 gives "1,234,567.50", 12.34567 gives "12.3457"
                            // and 0 gives "0.00".
                            dgvData["LCTDAB", row].Value = pMargins.LCTDAB.ToString(format);
                            dgvData["DWAMT", row].Value = pMargins.DWAMT.ToString(format);
                            dgvData["ORIGNFEE", row].Value = pMargins.ORIGNFEE.ToString(format);
                            dgvData["CTAXAMT", row].Value = pMargins.CTAXAMT.ToString(format);
                            dgvData["IPremium", row].Value = pMargins.IPremium.ToString(format);
                            dgvData["OutPremium", row].Value = pMargins.OPremium.ToString(format);
                            dgvData["OSPRTLOS", row].Value = pMargins.TPRTLOS.ToString(format);
                            dgvData["ExProfit", row].Value = pMargins.ExProfit.ToString(format);
                            dgvData["balance", row].Value = pMargins.balance.ToString(format);
                            dgvData["PRTLOS", row].Value = pMargins.PRTLOS.ToString(format);
                            dgvData["EQUITY", row].Value = pMargins.EQUITY.ToString(format);
                            dgvData["IAMT", row].Value = pMargins.IAMT.ToString(format);
                            dgvData["MAMT", row].Value = pMargins.MAMT.ToString(format);
                            dgvData["DayTradeAMT", row].Value = pMargins.DayTradeAMT.ToString(format);
                            dgvData["Offset", row].Value = pMargins.Offset.ToString(format);
                            dgvData["FloatProfit", row].Value = pMargins.FloatProfit.ToString(format);

                            // The EXCESS column is filled from MarginCall1. Grid column names and
                            // stcMargins field names do not always match, as with OutPremium from
                            // OPremium and OSPRTLOS from TPRTLOS.
                            dgvData["EXCESS", row].Value = pMargins.MarginCall1.ToString(format);
                            dgvData["ORDAMT", row].Value = pMargins.ORDAMT.ToString(format);
                            dgvData["ORDOPREMIUM", row].Value = pMargins.OPREMIUM.ToString(format);
                            dgvData["ORDEXCESS", row].Value = pMargins.ORDEXCESS.ToString(format);
                            dgvData["Premium", row].Value = pMargins.Premium.ToString(format);
                            double acMktVal = 0;

                            // Total equity is the sum of balance, PRTLOS and Premium, e.g. 1000 +
                            // (-200) + 50 = 850.
                            acMktVal = pMargins.balance + pMargins.PRTLOS + pMargins.Premium;
                            // Computed here from the same packet and formatted like the other
                            // money columns, so it sums into the subtotal row.
                            dgvData["ACMKTVAL", row].Value = acMktVal.ToString(format);
                            dgvData["BMKTVAL", row].Value = pMargins.BMKTVAL.ToString(format);
                            dgvData["SMKTVAL", row].Value = pMargins.SMKTVAL.ToString(format);
                            dgvData["ReductionAMT", row].Value = pMargins.ReductionAMT.ToString(format);
                            dgvData["ORDIAMT", row].Value = pMargins.ORDIAMT.ToString(format);
                            dgvData["ORDMAMT", row].Value = pMargins.ORDMAMT.ToString(format);
                            // Both ratio columns use a fixed two-decimal format and end in "%".
                            // The subtotal pass skips them, and CalSum(int, string) could not
                            // parse them anyway.
                            dgvData["FULLMTRISK", row].Value = pMargins.FULLMTRISK.ToString("###,###,###,###,##0.00") + "%";
                            dgvData["FULLRISK", row].Value = pMargins.FULLRISK.ToString("###,###,###,###,##0.00") + "%";
                            dgvData["SecuritiesOffset", row].Value = pMargins.SecuritiesOffset.ToString(format);
                            dgvData["CreditAMT", row].Value = pMargins.CreditAMT.ToString(format);
                            dgvData["SellVerticalSpread", row].Value = pMargins.SellVerticalSpread.ToString(format);

                            dgvData["LASSPRTLOS", row].Value = pMargins.LASSPRTLOS.ToString(format);
                            dgvData["CLOSEAMT", row].Value = pMargins.CLOSEAMT.ToString(format);
                            dgvData["Securities", row].Value = pMargins.Securities.ToString(format);
                            dgvData["offsetAMT", row].Value = pMargins.OffsetAMT.ToString(format);
                            dgvData["AddMargin", row].Value = pMargins.AddMargin.ToString(format);
                            dgvData["ORDAMTNOCN", row].Value = pMargins.ORDAMTNOCN.ToString(format);
                            // Only the first row of a fresh result fills the detail panel on its
                            // own. Later rows change the panel only when clicked.
                            if (newRow && row == 0)
                                dgvMarginSelectionChanged(row);

                            // Column widths are recomputed on every reply unless isSetting is
                            // true.
                            if (!isSetting)
                                dgvData.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);

                            // The subtotal row is added only once there are at least two rows.
                            // After that, each reply recomputes it.
                            if (dgvData.Rows.Count > 1)
                                CalSum();
                        };
                }
                // Margin replies are raised off the UI thread, and the grid may only be touched on
                // its own thread, so all row work runs through Invoke. That call blocks the sender
                // until the UI thread finishes.
                this.Invoke(action);
            }
            catch (System.Exception ex)
            {
                Function.FillDebugLog(this.Name + "QueryObjects_onMarginRetrun:" + ex.Message);
            }
        }

        private void CalSum()
        {
            try
            {
                // The label must match the text written into the Company cell below, or FindRow
                // will not find the row again and a second subtotal row would be added.
                string sumLabel = Variables.UI_Language == "en-US" ? "Subtotal" : "小計";
                // The subtotal row is found through FindRow by its localized label with empty
                // ActNo and Trader. That is why those two cells are set to "" when the row is
                // created.
                int sumRow = FindRow(sumLabel, "", "");
                // The row is created only on the first pass after a query, because GetData's
                // Rows.Clear removes it.
                if (sumRow < 0)
                {
                    sumRow = dgvData.Rows.Add();
                    if (Variables.UI_Language == "en-US")
                    {
                        dgvData["FullAccount", sumRow].Value = "Subtotal";
                        dgvData["Company", sumRow].Value = "Subtotal";
                    }
                    else
                    {
                        dgvData["FullAccount", sumRow].Value = "小計";
                        dgvData["Company", sumRow].Value = "小計";
                    }
                    dgvData["ActNo", sumRow].Value = "";
                    dgvData["Trader", sumRow].Value = "";
                    dgvData["FULLMTRISK", sumRow].Value = "";
                    dgvData["FULLRISK", sumRow].Value = "";
                    dgvData["AddMargin", sumRow].Value = "";
                }

                // Every column not excluded below gets a subtotal, AddMargin included, which
                // overwrites its initial "". Because ActNo and Trader are excluded, they stay "",
                // and FindRow keeps finding this row on the next pass.
                foreach (DataGridViewColumn column in dgvData.Columns)
                {
                    // Key columns and the percentage columns are left out of the sum, because
                    // adding them up has no meaning.
                    if (column.Name != "Company" && column.Name != "ActNo" && column.Name != "Trader" && column.Name != "FullAccount" && column.Name != "FULLMTRISK" && column.Name != "FULLRISK")
                        dgvData[column.Name, sumRow].Value = CalSum(sumRow, column.Name).ToString("###,###,###,###,##0.00");
                }

                // The grid is re-sorted after every subtotal pass, so row indices change. Any
                // index held before this call, such as a clicked row, may now point at a different
                // account.
                dgvData.Sort(dgvData.Columns["FullAccount"], ListSortDirection.Ascending);
            }
            catch (Exception ex)
            {
                Function.FillDebugLog(this.Name + ".CalSum():" + ex.Message);
            }
        }

        /// <summary>
        /// Adds the parsed values of one column over every row except sumRow. A null cell value
        /// throws; the exception is logged, and the sum gathered so far is returned. For example,
        /// "1,000.00" and "-200.00" give 800 under a culture that accepts comma grouping.
        /// </summary>
        private double CalSum(int sumRow, string column)
        {
            double result = 0;
            double d = 0;

            try
            {
                // The subtotal row is among the rows visited, and the index check below keeps its
                // old value out of the new sum.
                foreach (DataGridViewRow row in dgvData.Rows)
                {
                    // The subtotal row itself is skipped. Cells that fail to parse add nothing.
                    // Summing the comma-grouped strings depends on the current culture accepting
                    // the grouping separator.
                    if (row.Index != sumRow && double.TryParse(row.Cells[column].Value.ToString(), out d))
                        result += d;
                }
            }
            catch (Exception ex)
            {
                Function.FillDebugLog(this.Name + ".CalSum(" + column + "):" + ex.Message);
            }
            return result;
        }

        /// <summary>
        /// Copies one grid row's formatted strings into the detail labels, so the panel shows
        /// exactly what the row shows, including the "%" suffix on the risk ratio and, for the
        /// subtotal row, its blank cells.
        /// </summary>
        private void dgvMarginSelectionChanged(int RowIndex)
        {
            try
            {
                // Guards only the upper bound. A header click gives RowIndex -1, which throws on
                // the cell lookup and is caught below.
                if (RowIndex >= dgvData.RowCount)
                    return;
                // A null cell value throws here. The labels already set keep their new values and
                // the rest keep their old ones.
                lab_LCTDAB.Text = dgvData["LCTDAB", RowIndex].Value.ToString();
                lab_DWAMT.Text = dgvData["DWAMT", RowIndex].Value.ToString();
                lab_ORIGNFEE.Text = dgvData["ORIGNFEE", RowIndex].Value.ToString();
                lab_CTAXAMT.Text = dgvData["CTAXAMT", RowIndex].Value.ToString();
                lab_IPremium.Text = dgvData["IPremium", RowIndex].Value.ToString();
                lab_OPremium.Text = dgvData["OutPremium", RowIndex].Value.ToString();
                lab_balance.Text = dgvData["balance", RowIndex].Value.ToString();
                lab_FloatProfit.Text = dgvData["FloatProfit", RowIndex].Value.ToString();
                lab_EQUITY.Text = dgvData["EQUITY", RowIndex].Value.ToString();
                lab_IAMT.Text = dgvData["IAMT", RowIndex].Value.ToString();
                lab_MAMT.Text = dgvData["MAMT", RowIndex].Value.ToString();
                lab_DayTradeAMT.Text = dgvData["DayTradeAMT", RowIndex].Value.ToString();
                lab_Offset.Text = dgvData["Offset", RowIndex].Value.ToString();
                lab_PRTLOS.Text = dgvData["PRTLOS", RowIndex].Value.ToString();
                lab_EXCESS.Text = dgvData["EXCESS", RowIndex].Value.ToString();
                lab_ORDAMT.Text = dgvData["ORDAMT", RowIndex].Value.ToString();
                lab_ORDOPREMIUM.Text = dgvData["ORDOPREMIUM", RowIndex].Value.ToString();
                lab_ORDEXCESS.Text = dgvData["ORDEXCESS", RowIndex].Value.ToString();
                lab_Premium.Text = dgvData["Premium", RowIndex].Value.ToString();
                lab_ACMKTVAL.Text = dgvData["ACMKTVAL", RowIndex].Value.ToString();
                lab_BMKTVAL.Text = dgvData["BMKTVAL", RowIndex].Value.ToString();
                lab_SMKTVAL.Text = dgvData["SMKTVAL", RowIndex].Value.ToString();
                lab_ReductionAMT.Text = dgvData["ReductionAMT", RowIndex].Value.ToString();
                lab_ORDIAMT.Text = dgvData["ORDIAMT", RowIndex].Value.ToString();
                lab_ORDMAMT.Text = dgvData["ORDMAMT", RowIndex].Value.ToString();
                lab_FULLMTRISK.Text = dgvData["FULLMTRISK", RowIndex].Value.ToString();
                lab_SecuritiesOffset.Text = dgvData["SecuritiesOffset", RowIndex].Value.ToString();
                lab_ExProfit.Text = dgvData["ExProfit", RowIndex].Value.ToString();
                lab_OSPRTLOS.Text = dgvData["OSPRTLOS", RowIndex].Value.ToString();

                lab_CreditAMT.Text = dgvData["CreditAMT", RowIndex].Value.ToString();
                lab_SellVerticalSpread.Text = dgvData["SellVerticalSpread", RowIndex].Value.ToString();

                lab_LASSPRTLOS.Text = dgvData["LASSPRTLOS", RowIndex].Value.ToString();
                lab_CLOSEAMT.Text = dgvData["CLOSEAMT", RowIndex].Value.ToString();
                lab_Securities.Text = dgvData["Securities", RowIndex].Value.ToString();
                lab_offsetAMT.Text = dgvData["offsetAMT", RowIndex].Value.ToString();
                lab_RechargeMoney.Text = dgvData["AddMargin", RowIndex].Value.ToString();

                lab_ORDAMTNOCN.Text = dgvData["ORDAMTNOCN", RowIndex].Value.ToString();
            }
            catch (Exception ex)
            {
                Function.FillDebugLog(this.Name + ".dgvMargin_SelectionChanged:" + ex.Message);
            }
        }

        /// <summary>
        /// Resets every detail label to "0" before a new query, so the previous account's figures
        /// do not stay on screen while replies arrive.
        /// </summary>
        private void Inidata()
        {
            // Each label is set to the plain text "0", without decimals or "%", until a reply
            // fills the panel from a grid row.
            lab_LCTDAB.Text = "0";
            lab_DWAMT.Text = "0";
            lab_ORIGNFEE.Text = "0";
            lab_CTAXAMT.Text = "0";
            lab_IPremium.Text = "0";
            lab_OPremium.Text = "0";
            lab_balance.Text = "0";
            lab_FloatProfit.Text = "0";
            lab_EQUITY.Text = "0";
            lab_IAMT.Text = "0";
            lab_MAMT.Text = "0";
            lab_DayTradeAMT.Text = "0";
            lab_Offset.Text = "0";
            lab_PRTLOS.Text = "0";
            lab_EXCESS.Text = "0";
            lab_ORDAMT.Text = "0";
            lab_ORDOPREMIUM.Text = "0";
            lab_ORDEXCESS.Text = "0";
            lab_Premium.Text = "0";
            lab_ACMKTVAL.Text = "0";
            lab_BMKTVAL.Text = "0";
            lab_SMKTVAL.Text = "0";
            lab_ReductionAMT.Text = "0";
            lab_ORDIAMT.Text = "0";
            lab_ORDMAMT.Text = "0";
            lab_FULLMTRISK.Text = "0";
            lab_SecuritiesOffset.Text = "0";

            lab_ExProfit.Text = "0";
            lab_OSPRTLOS.Text = "0";
            lab_RechargeMoney.Text = "0";
            lab_CreditAMT.Text = "0";
            lab_SellVerticalSpread.Text = "0";

            lab_LASSPRTLOS.Text = "0";
            lab_offsetAMT.Text = "0";
            lab_Securities.Text = "0";
            lab_CLOSEAMT.Text = "0";
            lab_RechargeMoney.Text = "0";

            lab_ORDAMTNOCN.Text = "0";
        }

        /// <summary>
        /// Clears the grid, then fires one margin request per account. The replies come back
        /// asynchronously through QueryObjects_onMarginRetrun, which rebuilds the rows.
        /// </summary>
        private void GetData()
        {
            // Both the single-account and the "All" path only send requests. The rows are rebuilt
            // later, one per reply, as replies arrive.
            try
            {
                // The panel and grid are emptied before any request goes out. The first reply to
                // arrive then lands at row 0 and fills the panel through the newRow check in the
                // reply handler.
                Inidata();
                dgvData.Rows.Clear();
                // Saves the currency index as the query status, so the chosen currency is restored
                // the next time the window opens.
                this.QueryStatus = cboCurrency.SelectedIndex.ToString();
                // The same Accounts value is checked again in the reply handler, so the account
                // chosen here decides both what is requested and what is accepted.
                if (Accounts.Company != "All")
                {
                    // Variables.accountCallBack is told about the single selected account before
                    // its request is sent. It is not called in "All" mode.
                    if (Variables.accountCallBack != null)
                        Variables.accountCallBack(Accounts.Company, Accounts.Account, Accounts.Trader);
                    if (RetriveMarginCallBack != null)
                        RetriveMarginCallBack(AreaCode, Accounts.Company, Accounts.Account, Accounts.Trader, "");
                }
                else
                {
                    // Under "All", a request is sent for each listed account. Entries whose
                    // company is "All" are placeholders and are skipped.
                    ArrayList al = GetAccountList();
                    // One request per list entry. Replies may arrive in any order, and the sort
                    // after each subtotal pass puts the rows back in FullAccount order.
                    for (int i = 0; i < al.Count; i++)
                    {
                        // A cast failure throws, and the entries after it get no request. The
                        // exception is only logged.
                        SmartAccount account = (SmartAccount)al[i];
                        if (account.Company != "All" && RetriveMarginCallBack != null)
                            RetriveMarginCallBack(AreaCode, account.Company, account.Account, account.Trader, "");
                    }
                }
            }
            catch (Exception ex)
            {
                Function.FillDebugLog(this.Name + ".GetData:" + ex.Message);
            }
        }

        /// <summary>
        /// Public entry point for re-running the query from outside, with the same effect as the
        /// Query button.
        /// </summary>
        public void RefreashData()
        {
            GetData();
        }

        /// <summary>
        /// Detaching here pairs with the attach in Load, so a reply that comes in after close does
        /// not reach this form's grid.
        /// </summary>
        private void frmMargin_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Removing with a new delegate instance works because delegate equality compares
            // target and method.
            QueryObjects.onMarginRetrun -= new QueryObjects.MarginRetrunHandle(QueryObjects_onMarginRetrun);
            // Detached with a new delegate instance, which matches the one attached in Load for
            // the same reason as above.
            dgvData.CellMouseClick -= new DataGridViewCellMouseEventHandler(dgvData_CellMouseClick);
        }

        /// <summary>
        /// Builds the columns whose names the reply handler, the detail panel and both CalSum
        /// methods all look up by name. Only the header text changes with the language, while the
        /// order of the calls sets the column order. Calling it twice would add duplicate columns,
        /// so Load calls it once.
        /// </summary>
        private void GridInit()
        {
            // Rows alternate between white and a beige tone to make wide rows easier to follow.
            dgvData.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(216, 212, 187);
            dgvData.RowsDefaultCellStyle.BackColor = Color.FromArgb(255, 255, 255);
            // FullAccount is added before the font is set and has no header text, because it is
            // hidden below.
            QueryObjects.DataGridViewAddColumn(ref dgvData, "FullAccount", "");
            // The font is chosen by UI language, with the Chinese font used for every language
            // other than "en-US".
            if (Variables.UI_Language == "en-US")
            {
                dgvData.Font = new System.Drawing.Font("Segoe UI Symbol", 9.0F, System.Drawing.FontStyle.Regular);
            }
            else
            {
                dgvData.Font = new System.Drawing.Font("細明體", 9.0F, System.Drawing.FontStyle.Regular);
            }
            if (Variables.UI_Language == "en-US")
            {
                QueryObjects.DataGridViewAddColumn(ref dgvData, "Company", "Company");
                QueryObjects.DataGridViewAddColumn(ref dgvData, "ActNo", "A/C");
                QueryObjects.DataGridViewAddColumn(ref dgvData, "Trader", "Trader");
                QueryObjects.DataGridViewAddColumn(ref dgvData, "LCTDAB", "Previous Account Balance", DataGridViewContentAlignment.MiddleRight);
                QueryObjects.DataGridViewAddColumn(ref dgvData, "DWAMT", "Withdraw/Deposit", DataGridViewContentAlignment.MiddleRight);
                QueryObjects.DataGridViewAddColumn(ref dgvData, "ORIGNFEE", "Brokerage", DataGridViewContentAlignment.MiddleRight);
                QueryObjects.DataGridViewAddColumn(ref dgvData, "CTAXAMT", "Transaction Taxes", DataGridViewContentAlignment.MiddleRight);
                QueryObjects.DataGridViewAddColumn(ref dgvData, "IPremium", "Premium Received", DataGridViewContentAlignment.MiddleRight);
                QueryObjects.DataGridViewAddColumn(ref dgvData, "OutPremium", "Premium Paid", DataGridViewContentAlignment.MiddleRight);
                QueryObjects.DataGridViewAddColumn(ref dgvData, "balance", "Account Balance", DataGridViewContentAlignment.MiddleRight);
                QueryObjects.DataGridViewAddColumn(ref dgvData, "FloatProfit", "Unrealized Futures P&L", DataGridViewContentAlignment.MiddleRight);
                QueryObjects.DataGridViewAddColumn(ref dgvData, "EQUITY", "Equity", DataGridViewContentAlignment.MiddleRight);
                QueryObjects.DataGridViewAddColumn(ref dgvData, "IAMT", "Initial Margin", DataGridViewContentAlignment.MiddleRight);
                QueryObjects.DataGridViewAddColumn(ref dgvData, "MAMT", "Maintenance Margin", DataGridViewContentAlignment.MiddleRight);
                QueryObjects.DataGridViewAddColumn(ref dgvData, "DayTradeAMT", "Day Trade Initial Margin", DataGridViewContentAlignment.MiddleRight);
                QueryObjects.DataGridViewAddColumn(ref dgvData, "Offset", "Collateral Balance", DataGridViewContentAlignment.MiddleRight);
                QueryObjects.DataGridViewAddColumn(ref dgvData, "PRTLOS", "Unrealized P&L", DataGridViewContentAlignment.MiddleRight);
                QueryObjects.DataGridViewAddColumn(ref dgvData, "EXCESS", "Excess Margin", DataGridViewContentAlignment.MiddleRight);
                QueryObjects.DataGridViewAddColumn(ref dgvData, "ORDAMT", "Working margin", DataGridViewContentAlignment.MiddleRight);
                QueryObjects.DataGridViewAddColumn(ref dgvData, "ORDOPREMIUM", "Working premium", DataGridViewContentAlignment.MiddleRight);
                QueryObjects.DataGridViewAddColumn(ref dgvData, "ORDEXCESS", "Excess Margin", DataGridViewContentAlignment.MiddleRight);
                QueryObjects.DataGridViewAddColumn(ref dgvData, "Premium", "Unrealized Option Market Value", DataGridViewContentAlignment.MiddleRight);
                QueryObjects.DataGridViewAddColumn(ref dgvData, "ACMKTVAL", "Total Equity", DataGridViewContentAlignment.MiddleRight);
                QueryObjects.DataGridViewAddColumn(ref dgvData, "BMKTVAL", "Unrealized Buy Side Option Market Value", DataGridViewContentAlignment.MiddleRight);
                QueryObjects.DataGridViewAddColumn(ref dgvData, "SMKTVAL", "Unrealized Sell Side Option Market Value", DataGridViewContentAlignment.MiddleRight);
                QueryObjects.DataGridViewAddColumn(ref dgvData, "ReductionAMT", "Long Short Margin Discount", DataGridViewContentAlignment.MiddleRight);
                QueryObjects.DataGridViewAddColumn(ref dgvData, "ORDIAMT", "Full Initial Margin", DataGridViewContentAlignment.MiddleRight);
                QueryObjects.DataGridViewAddColumn(ref dgvData, "ORDMAMT", "Full Maintenance Margin", DataGridViewContentAlignment.MiddleRight);
                QueryObjects.DataGridViewAddColumn(ref dgvData, "FULLMTRISK", "Risk ratio %", DataGridViewContentAlignment.MiddleRight);
                QueryObjects.DataGridViewAddColumn(ref dgvData, "FULLRISK", "Equity Ratio", DataGridViewContentAlignment.MiddleRight);
                QueryObjects.DataGridViewAddColumn(ref dgvData, "SecuritiesOffset", "Total Securities Collection", DataGridViewContentAlignment.MiddleRight);
                QueryObjects.DataGridViewAddColumn(ref dgvData, "ExProfit", "Expiry Option P&L", DataGridViewContentAlignment.MiddleRight);
                QueryObjects.DataGridViewAddColumn(ref dgvData, "OSPRTLOS", "Realized Future P&L", DataGridViewContentAlignment.MiddleRight);
                QueryObjects.DataGridViewAddColumn(ref dgvData, "CreditAMT", "Day Trade Margin", DataGridViewContentAlignment.MiddleRight);
                QueryObjects.DataGridViewAddColumn(ref dgvData, "SellVerticalSpread", "Market Value of Short Option Vertical Spread", DataGridViewContentAlignment.MiddleRight);

                QueryObjects.DataGridViewAddColumn(ref dgvData, "LASSPRTLOS", "Unrealized P&L OI", DataGridViewContentAlignment.MiddleRight);
                QueryObjects.DataGridViewAddColumn(ref dgvData, "CLOSEAMT", "Expiry Settlement Margin", DataGridViewContentAlignment.MiddleRight);
                QueryObjects.DataGridViewAddColumn(ref dgvData, "Securities", "Securities Value", DataGridViewContentAlignment.MiddleRight);
                QueryObjects.DataGridViewAddColumn(ref dgvData, "offsetAMT", "Consignment Collect Margin", DataGridViewContentAlignment.MiddleRight);
                QueryObjects.DataGridViewAddColumn(ref dgvData, "AddMargin", "Additional Margin", DataGridViewContentAlignment.MiddleRight);

                QueryObjects.DataGridViewAddColumn(ref dgvData, "ORDAMTNOCN", "Excess Margin Without CNY", DataGridViewContentAlignment.MiddleRight);
            }
            else
            {
                QueryObjects.DataGridViewAddColumn(ref dgvData, "Company", "分公司");
                QueryObjects.DataGridViewAddColumn(ref dgvData, "ActNo", "帳號");
                QueryObjects.DataGridViewAddColumn(ref dgvData, "Trader", "交易員");
                QueryObjects.DataGridViewAddColumn(ref dgvData, "LCTDAB", "前日餘額", DataGridViewContentAlignment.MiddleRight);
                QueryObjects.DataGridViewAddColumn(ref dgvData, "DWAMT", "存提", DataGridViewContentAlignment.MiddleRight);
                QueryObjects.DataGridViewAddColumn(ref dgvData, "ORIGNFEE", "手續費", DataGridViewContentAlignment.MiddleRight);
                QueryObjects.DataGridViewAddColumn(ref dgvData, "CTAXAMT", "期交稅", DataGridViewContentAlignment.MiddleRight);
                QueryObjects.DataGridViewAddColumn(ref dgvData, "IPremium", "權利金收入", DataGridViewContentAlignment.MiddleRight);
                QueryObjects.DataGridViewAddColumn(ref dgvData, "OutPremium", "權利金支出", DataGridViewContentAlignment.MiddleRight);
                QueryObjects.DataGridViewAddColumn(ref dgvData, "balance", "本日餘額", DataGridViewContentAlignment.MiddleRight);
                QueryObjects.DataGridViewAddColumn(ref dgvData, "FloatProfit", "未沖銷期貨浮動損益", DataGridViewContentAlignment.MiddleRight);
                QueryObjects.DataGridViewAddColumn(ref dgvData, "EQUITY", "權益數", DataGridViewContentAlignment.MiddleRight);
                QueryObjects.DataGridViewAddColumn(ref dgvData, "IAMT", "原始保證金", DataGridViewContentAlignment.MiddleRight);
                QueryObjects.DataGridViewAddColumn(ref dgvData, "MAMT", "維持保證金", DataGridViewContentAlignment.MiddleRight);
                QueryObjects.DataGridViewAddColumn(ref dgvData, "DayTradeAMT", "當沖原始保證金", DataGridViewContentAlignment.MiddleRight);
                QueryObjects.DataGridViewAddColumn(ref dgvData, "Offset", "剩餘可抵繳金額", DataGridViewContentAlignment.MiddleRight);
                QueryObjects.DataGridViewAddColumn(ref dgvData, "PRTLOS", "未平倉損益", DataGridViewContentAlignment.MiddleRight);
                QueryObjects.DataGridViewAddColumn(ref dgvData, "EXCESS", "超額保證金", DataGridViewContentAlignment.MiddleRight);
                QueryObjects.DataGridViewAddColumn(ref dgvData, "ORDAMT", "委託保證金", DataGridViewContentAlignment.MiddleRight);
                QueryObjects.DataGridViewAddColumn(ref dgvData, "ORDOPREMIUM", "委託權利金", DataGridViewContentAlignment.MiddleRight);
                QueryObjects.DataGridViewAddColumn(ref dgvData, "ORDEXCESS", "可動用(出金)保證金", DataGridViewContentAlignment.MiddleRight);
                QueryObjects.DataGridViewAddColumn(ref dgvData, "Premium", "未沖銷選擇權市值", DataGridViewContentAlignment.MiddleRight);
                QueryObjects.DataGridViewAddColumn(ref dgvData, "ACMKTVAL", "權益總值", DataGridViewContentAlignment.MiddleRight);
                QueryObjects.DataGridViewAddColumn(ref dgvData, "BMKTVAL", "未沖銷買方選擇權市值", DataGridViewContentAlignment.MiddleRight);
                QueryObjects.DataGridViewAddColumn(ref dgvData, "SMKTVAL", "未沖銷賣方選擇權市值", DataGridViewContentAlignment.MiddleRight);
                QueryObjects.DataGridViewAddColumn(ref dgvData, "ReductionAMT", "多空減收保證金", DataGridViewContentAlignment.MiddleRight);
                QueryObjects.DataGridViewAddColumn(ref dgvData, "ORDIAMT", "足額原始保證金", DataGridViewContentAlignment.MiddleRight);
                QueryObjects.DataGridViewAddColumn(ref dgvData, "ORDMAMT", "足額維持保證金", DataGridViewContentAlignment.MiddleRight);
                QueryObjects.DataGridViewAddColumn(ref dgvData, "FULLMTRISK", "風險指標", DataGridViewContentAlignment.MiddleRight);
                QueryObjects.DataGridViewAddColumn(ref dgvData, "FULLRISK", "權益比率", DataGridViewContentAlignment.MiddleRight);
                QueryObjects.DataGridViewAddColumn(ref dgvData, "SecuritiesOffset", "有價證券抵繳總額", DataGridViewContentAlignment.MiddleRight);
                QueryObjects.DataGridViewAddColumn(ref dgvData, "ExProfit", "到期履約損益", DataGridViewContentAlignment.MiddleRight);
                QueryObjects.DataGridViewAddColumn(ref dgvData, "OSPRTLOS", "本日期貨平倉損益淨額", DataGridViewContentAlignment.MiddleRight);
                QueryObjects.DataGridViewAddColumn(ref dgvData, "CreditAMT", "當沖應補保證金", DataGridViewContentAlignment.MiddleRight);
                QueryObjects.DataGridViewAddColumn(ref dgvData, "SellVerticalSpread", "賣方垂直價差市值", DataGridViewContentAlignment.MiddleRight);

                QueryObjects.DataGridViewAddColumn(ref dgvData, "LASSPRTLOS", "昨日未平倉損益", DataGridViewContentAlignment.MiddleRight);
                QueryObjects.DataGridViewAddColumn(ref dgvData, "CLOSEAMT", "到期結算保證金", DataGridViewContentAlignment.MiddleRight);
                QueryObjects.DataGridViewAddColumn(ref dgvData, "Securities", "有價證券價值", DataGridViewContentAlignment.MiddleRight);
                QueryObjects.DataGridViewAddColumn(ref dgvData, "offsetAMT", "委託抵繳保證金", DataGridViewContentAlignment.MiddleRight);
                QueryObjects.DataGridViewAddColumn(ref dgvData, "AddMargin", "依加收保證金指標所加收之保證金", DataGridViewContentAlignment.MiddleRight);

                QueryObjects.DataGridViewAddColumn(ref dgvData, "ORDAMTNOCN", "可動用(不含CN$)超額", DataGridViewContentAlignment.MiddleRight);
            }

            // FullAccount is hidden. It only provides the sort key that keeps rows in order after
            // each subtotal pass.
            dgvData.Columns["FullAccount"].Visible = false;
            // For login type 'A' the Trader column is only hidden. Its cells are still filled and
            // still part of the FindRow key.
            if (Variables.LoginType == 'A')
                dgvData.Columns["Trader"].Visible = false;
            // Columns are made unsortable so that only the programmatic sort by FullAccount sets
            // the row order.
            for (int i = 0; i < dgvData.Columns.Count; i++)
                dgvData.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
        }

        /// <summary>
        /// The cycle follows showMode, so a mode outside 1 to 3, which SetMode(int, int) can store,
        /// makes this button do nothing.
        /// </summary>
        private void btnMode_Click(object sender, EventArgs e)
        {
            try
            {
                // Cycles the view mode 1 → 2 → 3 → 1. Going to mode 3 passes the current splitter
                // distance, so a split the user set by hand is kept. Going to mode 1 passes the
                // full container height.
                switch (showMode)
                {
                    case 1:
                        SetMode(2, 0);
                        break;
                    case 2:
                        SetMode(3, splitContainer2.SplitterDistance);
                        break;
                    case 3:
                        SetMode(1, splitContainer2.Height);
                        break;
                }
            }
            catch (Exception ex)
            {
                Function.FillDebugLog(this.Name + ".btnMode_Click:" + ex.Message);
            }
        }

        /// <summary>
        /// Called from Load with the parsed OrderCondition. "3180" becomes SetMode(3, 180), and
        /// "20" becomes SetMode(2, 0).
        /// </summary>
        private void SetMode(int mode)
        {
            try
            {
                // OrderCondition packs the view mode into its first digit and the splitter
                // distance into the rest, e.g. "3180" gives mode 3 with distance 180. A
                // single-digit value such as 3 leaves an empty remainder, so Convert.ToInt32
                // throws, the exception is only logged and no mode is applied.
                int splitterDistance = Convert.ToInt32(mode.ToString().Substring(1));
                // Only the leading digit is kept as the mode, so a value such as "4100" reaches
                // SetMode(int, int) as mode 4.
                mode = Convert.ToInt32(mode.ToString().Substring(0, 1));
                SetMode(mode, splitterDistance);
            }
            catch (Exception ex)
            {
                Function.FillDebugLog(this.Name + ".SetMode(int):" + ex.Message);
            }

        }

        /// <summary>
        /// Sets the splitter for one of three layouts, then records the mode and distance. A mode
        /// other than 1, 2 or 3 leaves the splitter alone but is still stored in showMode and
        /// OrderCondition. If the SplitContainer rejects a distance, the exception is logged and
        /// showMode and OrderCondition keep their old values.
        /// </summary>
        private void SetMode(int mode, int splitterDistance)
        {
            try
            {
                // In mode 1 the splitterDistance argument is not used for the layout, though it is
                // still stored. btnMode_Click passes the container height, which gives values such
                // as "1600".
                switch (mode)
                {
                    case 1:
                        // Mode 1 pushes the splitter to the container height, which leaves the
                        // grid panel alone on screen.
                        splitContainer2.FixedPanel = FixedPanel.Panel2;
                        splitContainer2.SplitterDistance = splitContainer2.Height;
                        break;
                    case 2:
                        // Mode 2 sets the splitter to 0, which leaves the detail panel in Panel2
                        // alone on screen.
                        splitContainer2.FixedPanel = FixedPanel.Panel1;
                        splitContainer2.SplitterDistance = 0;
                        break;
                    case 3:
                        // Panel2 is fixed so that resizing the window grows the grid and keeps the
                        // detail panel at the same height.
                        splitContainer2.FixedPanel = FixedPanel.Panel2;
                        //表示上下mode
                        if (splitterDistance == 0)
                            splitContainer2.SplitterDistance = 180;
                        else
                            splitContainer2.SplitterDistance = splitterDistance;
                        break;
                }
                // Updated only once the splitter assignment has succeeded, so the mode cycle stays
                // in step with what is shown.
                showMode = mode;
                // Writes the mode back in the same packed form SetMode(int) reads, e.g. mode 3
                // with distance 250 gives "3250". Distance 0 gives "20" or "30", which read back
                // as mode 2 or 3 with distance 0.
                OrderCondition = mode.ToString() + splitterDistance.ToString();
            }
            catch (Exception ex)
            {
                Function.FillDebugLog(this.Name + ".SetMode(int,int):" + ex.Message);
            }
        }

        /// <summary>
        /// Re-fits column widths and row heights to their contents on request.
        /// </summary>
        private void btnFont_Click(object sender, EventArgs e)
        {
            dgvData.AutoResizeColumns();
            dgvData.AutoResizeRows();
        }

        /// <summary>
        /// Dragging in mode 1 or 2 also records the new distance with the unchanged mode digit. The
        /// next load then restores that distance through SetMode(int).
        /// </summary>
        private void splitContainer2_SplitterMoved(object sender, SplitterEventArgs e)
        {
            // Keeps OrderCondition in step with a splitter the user drags, so the packed mode and
            // distance follow the last manual position.
            OrderCondition = showMode.ToString() + splitContainer2.SplitterDistance.ToString();
        }

        /// <summary>
        /// Only the saved status changes here. No new query is sent, and the grid keeps its rows
        /// until Query is clicked or RefreashData runs.
        /// </summary>
        private void cboCurrency_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.QueryStatus = cboCurrency.SelectedIndex.ToString();
        }
    }
}
