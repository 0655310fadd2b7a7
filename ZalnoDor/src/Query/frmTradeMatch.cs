/*
 * Lists the fill records held in the shared matchdetail table in a grid, newest first, narrowed by
 * account, trader, area, market and, optionally, one product. The constructor only stores its
 * arguments. The Load handler builds the grid columns, restores the selections and then binds a
 * DataView. GetFilter turns the current selections into the view's row filter. Refilter reapplies
 * that filter to the same view, so later selection changes need no rebinding.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ixsaFen;

namespace ZalnoDor.Query
{
    /// <summary>
    /// 成交回報：程式收到的成交明細 (PublicVar.dsTrade 的 matchdetail，MatchReport 寫入)，依帳號、期/選、市場與商品過濾
    /// </summary>
    public partial class frmTradeMatch : LanverelQueryWin
    {
        /// <summary>
        /// Stored by the constructor and read only by the Load handler.
        /// </summary>
        private string argAccount;
        /// <summary>
        /// When not empty, GetFilter limits every filter it builds to this one product.
        /// </summary>
        private string argComID;
        private string argAreaCode;
        /// <summary>
        /// Null until SetDataSource runs, which is why Refilter checks it.
        /// </summary>
        private DataView dvMatch;

        /// <summary>
        /// fullAccount 為 null 時讀回上次關窗的設定；comID 有值時只列該商品
        /// </summary>
        public frmTradeMatch(string fullAccount, string comID, string areaCode)
        {
            InitializeComponent();

            // Name of the file the base window's column and window settings use.
            ConfigFile = "TradeMatch.xml";
            ExportName = Variables.UI_Language == "en-US" ? "FilledBook" : "成回";

            argAccount = fullAccount;
            argComID = comID;
            argAreaCode = areaCode;

            // The font saved by btnFont_Click is reused here, so each new window opens with the
            // last font chosen.
            this.SettingFont = PublicVar.ps.TradeMatchFont;
        }

        private void frmTradeMatch_Load(object sender, EventArgs e)
        {
            try
            {
                GlobalFunction.FillAccountToComboBoxAll(this.cboAccounts);
                // The columns must exist before ReadColumnSetting runs, or there is nothing to
                // apply the saved column settings to.
                dgvMatchInit();
                ReadColumnSetting();

                // A null account restores the last saved selections; if nothing is saved, it falls
                // back to the first account and market "A", which GetFilter does not narrow by
                // market.
                if (argAccount == null)
                {
                    if (!ReadWindowSetting())
                    {
                        SetAccounts(0);
                        SetMarket("A");
                    }
                }
                else
                {
                    SetAccounts(argAccount);
                    // Area "O" selects the second area entry; any other value keeps the combo
                    // box's current choice.
                    if (argAreaCode == "O")
                        cboAreaCode.SelectedIndex = 1;
                }

                // Runs last, so the first filter sees the account and area chosen above.
                SetDataSource();
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog(this.Name + ".Load:" + ex.Message);
            }
        }

        private void dgvMatchInit()
        {
            this.dgvData.RowTemplate.Height = PublicVar.GridRowHeight;
            // Turned off so only the columns added below appear, however many columns the table
            // holds.
            this.dgvData.AutoGenerateColumns = false;
            this.dgvData.AlternatingRowsDefaultCellStyle.BackColor = PublicVar.GridCellBackColorAlternating;
            this.dgvData.RowsDefaultCellStyle.BackColor = PublicVar.GridCellBackColor;

            if (Variables.UI_Language == "en-US")
            {
                this.AddColumn("Company", "Company", "L");
                this.AddColumn("ActNo", "A/C", "L");
                this.AddColumn("ActName", "Name", "L");
                this.AddColumn("Trader", "Trader", "L");
                this.AddColumn("Exchange", "Exchange", "L");
                this.AddColumn("ComID", "Symbol", "L");
                this.AddColumn("ComView", "Product", "L");
                this.AddColumn("OrderNo", "OrderNo", "M");
                this.AddColumn("MatchNo", "MatchNo", "M");
                this.AddColumn("BS", "Side", "M");
                this.AddColumn("DisplayPrice", "Filled Price", "R");
                this.AddColumn("Qty", "Filled Qty", "R");
                this.AddColumn("TotalQty", "Total Filled", "R");
                this.AddColumn("AvgPrice", "Avg Price", "R");
                this.AddColumn("EffectPosit", "D.A.O.C", "M");
                this.AddColumn("Fee", "Fee", "R");
                this.AddColumn("Tax", "Tax", "R");
                this.AddColumn("MatchTime", "Filled Time", "L");
            }
            else
            {
                this.AddColumn("Company", "分公司", "L");
                this.AddColumn("ActNo", "帳號", "L");
                this.AddColumn("ActName", "姓名", "L");
                this.AddColumn("Trader", "交易員", "L");
                this.AddColumn("Exchange", "交易所", "L");
                this.AddColumn("ComID", "商品碼", "L");
                this.AddColumn("ComView", "商品內容", "L");
                this.AddColumn("OrderNo", "委託單號", "M");
                this.AddColumn("MatchNo", "成交序號", "M");
                this.AddColumn("BS", "B/S", "M");
                this.AddColumn("DisplayPrice", "成交價格", "R");
                this.AddColumn("Qty", "成交口數", "R");
                this.AddColumn("TotalQty", "累計成交", "R");
                this.AddColumn("AvgPrice", "成交均價", "R");
                this.AddColumn("EffectPosit", "D.A.O.C", "M");
                this.AddColumn("Fee", "手續費", "R");
                this.AddColumn("Tax", "交易稅", "R");
                this.AddColumn("MatchTime", "成交時間", "L");
            }
            // ComID stays in the grid but is hidden, because the product is already shown in the
            // product column.
            this.dgvData.Columns["ComID"].Visible = false;
        }

        /// <summary>
        /// Alignment "L" is left and "R" is right; any other code, such as "M", centres the cell.
        /// </summary>
        private void AddColumn(string colname, string title, string align)
        {
            this.dgvData.Columns.Add(colname, title);
            this.dgvData.Columns[colname].DataPropertyName = colname;
            if (align == "L")
                this.dgvData.Columns[colname].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            else if (align == "R")
                this.dgvData.Columns[colname].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            else
                this.dgvData.Columns[colname].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // Sorting is disabled so the order always follows the DataView's newest-first sort.
            this.dgvData.Columns[colname].SortMode = DataGridViewColumnSortMode.NotSortable;
        }

        private void SetDataSource()
        {
            try
            {
                this.dvMatch = new DataView(PublicVar.dsTrade.Tables[PublicVar.TradeTableList.matchdetail.ToString()],
                                            GetFilter(), "MatchTime desc, OrderNo desc, MatchNo desc", DataViewRowState.CurrentRows);
                dgvData.DataSource = dvMatch;

                // Column auto-sizing is skipped while isSetting is set.
                if (!isSetting)
                    this.dgvData.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog(this.Name + ".SetDataSource:" + ex.Message);
            }
        }

        /// <summary>
        /// Example: area "O", an account "A'1", a login type other than 'A' with trader "T", market
        /// "F" and product "X" give "AreaCode='O' and ActNo='A''1' and Trader='T' and Market='F'
        /// and ComID='X'".
        /// </summary>
        private string GetFilter()
        {
            string filter = "AreaCode='" + AreaCode + "'";
            // Choosing "All" leaves out the account and trader conditions and shows every account.
            if (Accounts.Company != "All")
            {
                // Doubling each single quote keeps user text inside the quoted literal of the
                // filter expression.
                filter += " and ActNo='" + Accounts.Account.Replace("'", "''") + "'";
                if (Variables.LoginType != 'A')
                    filter += " and Trader='" + Accounts.Trader.Replace("'", "''") + "'";
            }
            // 市場別過濾
            switch (Market)
            {
                case "F":
                    filter += " and Market='F'";
                    break;
                case "O":
                    filter += " and Market='O'";
                    break;
            }
            if (!string.IsNullOrEmpty(argComID))
                filter += " and ComID='" + argComID.Replace("'", "''") + "'";
            // 國內成交回報不帶成交均價
            dgvData.Columns["AvgPrice"].Visible = AreaCode == "O";
            return filter;
        }

        private void Refilter(object sender, EventArgs e)
        {
            if (dvMatch != null)
                dvMatch.RowFilter = GetFilter();
        }

        private void dgvData_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Header cells have a negative row index and have no BS value.
            if (e.RowIndex < 0)
                return;
            // Every cell in a row takes its colour from that row's side; any value other than B or
            // S keeps the default colour.
            object bs = dgvData.Rows[e.RowIndex].Cells["BS"].Value;
            if ("B".Equals(bs))
                e.CellStyle.ForeColor = PublicVar.ForeColorBuy;
            else if ("S".Equals(bs))
                e.CellStyle.ForeColor = PublicVar.ForeColorSell;
        }

        private void btnFont_Click(object sender, EventArgs e)
        {
            PublicVar.ps.TradeMatchFont = SettingFont;
        }

        private void btnTopMost_Click(object sender, EventArgs e)
        {
            SetTopMost();
        }

        /// <summary>
        /// Each call flips TopMost and swaps the button image; when the window is on top, the
        /// button shows the TopDeny image.
        /// </summary>
        public void SetTopMost()
        {
            if (this.TopMost)
            {
                this.btnTopMost.Image = global::ZalnoDor.Properties.Resources.TopMost;
                this.TopMost = false;
            }
            else
            {
                this.btnTopMost.Image = global::ZalnoDor.Properties.Resources.TopDeny;
                this.TopMost = true;
            }
        }
    }
}
