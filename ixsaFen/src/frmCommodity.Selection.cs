/*
 * Handles keyboard and mouse input for a commodity picker form. It covers three jobs: picking a
 * futures symbol from a grid with the X key, searching stock names by text on Enter, and building
 * a two-leg option combination from strike-by-month grids. A finished choice leaves the form
 * through CommodityDelegate (a symbol string) or, when that is null, CommodityInfoDelegate (a
 * CommodityBase), and the form then closes. For options, the shared _Opt object holds both legs:
 * grid clicks update it through SetStrategyFeet or SetFeet2, ShowSelected copies its fields into
 * text boxes and labels, and btnOK_Click reads those labels back to build the combined symbol.
 * _SpreadKind, set from the strategy radio buttons, decides which month columns and which
 * second-leg list are shown.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Smart;
using TradeLink.Common;
using w_AllInQuotes;

namespace ixsaFen
{
    public partial class frmCommodity : Form
    {
        #region 清單選單示範

        /// <summary>
        /// Escape closes the form; X on the futures tab (tabArea 0, tabComm 4) picks a symbol from
        /// gv3List and returns it through the delegates.
        /// </summary>
        private void tabArea_KeyUp(object sender, KeyEventArgs e)
        {
            // Escape is not X, so after Close the switch below does nothing more.
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
            switch (e.KeyCode)
            {
                case Keys.X:
                    if (tabArea.SelectedIndex == 0 && tabComm.SelectedIndex == 4)
                    {
                        #region 期貨
                        string commodity = "";
                        CommodityBase commdty = null;
                        DataGridView dgv = this.gv3List; 
                        // A null or DBNull first cell means the grid holds no loaded data, so the
                        // key is ignored.
                        if (dgv[0, 0].Value == null) return;
                        if (dgv[0, 0].Value == DBNull.Value) return;
                        // The symbol is read only when ComType for this tab is 'F'; otherwise
                        // commodity stays "" and commdty stays null, and those empty values still
                        // go to the delegate below.
                        if (ComType[tabComm.SelectedIndex] == 'F')
                        {
                            // Row index 1 is read, not row 0, so at least two rows are required.
                            if (dgv.RowCount < 2) return;
                            commodity = dgv["Symbol", 1].Value.ToString();
                            // Looks up the full commodity record under the exchange code "TIMEX"
                            // for callers that want CommodityInfoDelegate.
                            commdty = CommodityFunction.GetCommodityBase(tfcom, "TIMEX", commodity);
                        }

                        // The string delegate takes priority; CommodityInfoDelegate is called only
                        // when CommodityDelegate is null, and neither is called if both are null.
                        if (CommodityDelegate != null)
                        {
                            CommodityDelegate(commodity);
                        }
                        else if (CommodityInfoDelegate != null)
                        {
                            CommodityInfoDelegate(commdty);
                        }

                        this.Close();

                        #endregion
                    }
                    break;
            }
        }
        #endregion

        /// <summary>
        /// 將輸入值轉成可用於 DataTable.Select LIKE 條件的字串
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeFilterValue(string value)
        {
            // Escapes text for use inside a quoted DataTable.Select LIKE pattern, such as the one
            // built in tabComm_KeyUp.
            StringBuilder sb = new StringBuilder();
            foreach (char c in value)
            {
                // Bracketing makes wildcard and bracket characters literal: "50%" becomes "50[%]",
                // "a*b" becomes "a[*]b", and "[" becomes "[[]".
                if (c == '[' || c == ']' || c == '*' || c == '%')
                {
                    sb.Append('[').Append(c).Append(']');
                }
                else if (c == '\'')
                {
                    // A single quote is doubled so it cannot close the quoted literal, so "O'Neil"
                    // becomes "O''Neil".
                    sb.Append("''");
                }
                else
                {
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Enter on tabs 4, 5 or 6 runs a stock-name search into that tab's own combo box and
        /// result table; X repeats the futures pick from tabArea_KeyUp.
        /// </summary>
        private void tabComm_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // After Close the key matches neither Return nor X, so no search or pick follows.
                Close();            
            }

            if (e.KeyCode == Keys.Return)
            {
                if (tabArea.SelectedIndex == 0 && tabComm.SelectedIndex == 4)
                {
                    // The search runs only for non-empty text with at least one non-digit
                    // character; all-digit input such as "2330" is treated as a stock number and
                    // left as typed.
                    if (tbStockNo.Text != "" && !(tbStockNo.Text.ToCharArray().All(Char.IsDigit)))
                    {
                        // The suggestion combo is shown even when the search below finds nothing.
                        cbstockName.Visible = true;
                        if (dt_StockName.Rows.Count > 0)
                        {
                            // Earlier matches are removed so the list shows only results for the
                            // current text.
                            dt_StockName.Clear();
                        }
                        // Substring match on StockName in Function.dtProMap after trimming and
                        // escaping, e.g. input " 台積 " gives the filter StockName LIKE '%台積%'.
                        DataRow[] foundRows = Function.dtProMap.Select("StockName LIKE '%" + EscapeFilterValue(tbStockNo.Text.Trim()) + "%'");
                        if (foundRows != null)
                        {
                            // DataTable.Select returns an empty array when nothing matches, so in
                            // that case the result table stays empty.
                            if (foundRows.Count() > 0)
                            {

                                foreach (DataRow row in foundRows)
                                {
                                    // Each match is added as name first and stock number second.
                                    dt_StockName.Rows.Add(row["StockName"].ToString(), row["StockNo"].ToString());
                                }
                            }
                        }
                    }
                }
                // Same search for tab 5, using the _gv4 text box, combo box and table.
                if (tabArea.SelectedIndex == 0 && tabComm.SelectedIndex == 5)
                {
                    if (txtStockNo_gv4.Text != "" && !(txtStockNo_gv4.Text.ToCharArray().All(Char.IsDigit)))
                    {
                        cbstockName_gv4.Visible = true;
                        if (dt_StockName_gv4.Rows.Count > 0)
                        {
                            dt_StockName_gv4.Clear();
                        }
                        DataRow[] foundRows = Function.dtProMap.Select("StockName LIKE '%" + EscapeFilterValue(txtStockNo_gv4.Text.Trim()) + "%'");
                        if (foundRows != null)
                        {
                            if (foundRows.Count() > 0)
                            {

                                foreach (DataRow row in foundRows)
                                {
                                    dt_StockName_gv4.Rows.Add(row["StockName"].ToString(), row["StockNo"].ToString());
                                }
                            }
                        }
                    }
                }

                // Same search for tab 6, using the _gv5 controls.
                if (tabArea.SelectedIndex == 0 && tabComm.SelectedIndex == 6)
                {
                    if (txtStockNo_gv5.Text != "" && !(txtStockNo_gv5.Text.ToCharArray().All(Char.IsDigit)))
                    {
                        cbstockName_gv5.Visible = true;
                        if (dt_StockName_gv5.Rows.Count > 0)
                        {
                            dt_StockName_gv5.Clear();
                        }
                        DataRow[] foundRows = Function.dtProMap.Select("StockName LIKE '%" + EscapeFilterValue(txtStockNo_gv5.Text.Trim()) + "%'");
                        if (foundRows != null)
                        {
                            if (foundRows.Count() > 0)
                            {

                                foreach (DataRow row in foundRows)
                                {
                                    dt_StockName_gv5.Rows.Add(row["StockName"].ToString(), row["StockNo"].ToString());
                                }
                            }
                        }
                    }
                }

            }
            // Same X-key futures pick as tabArea_KeyUp, for key events raised on tabComm.
            switch (e.KeyCode)
            {
                case Keys.X:
                    if (tabArea.SelectedIndex == 0 && tabComm.SelectedIndex == 4)
                    {
                        #region 期貨
                        string commodity = "";
                        CommodityBase commdty = null;
                        DataGridView dgv = this.gv3List;
                        if (dgv[0, 0].Value == null) return;
                        if (dgv[0, 0].Value == DBNull.Value) return;
                        if (ComType[tabComm.SelectedIndex] == 'F')
                        {
                            // Row index 1 holds the symbol, so at least two rows are needed.
                            if (dgv.RowCount < 2) return;
                            commodity = dgv["Symbol", 1].Value.ToString();
                            commdty = CommodityFunction.GetCommodityBase(tfcom, "TIMEX", commodity);
                        }

                        // The string delegate wins over CommodityInfoDelegate, as in
                        // tabArea_KeyUp.
                        if (CommodityDelegate != null)
                        {
                            CommodityDelegate(commodity);
                        }
                        else if (CommodityInfoDelegate != null)
                        {
                            CommodityInfoDelegate(commdty);
                        }

                        this.Close();

                        #endregion
                    }
                    break;
            }

        }

        private void frmCommodity_KeyDown(object sender, KeyEventArgs e)
        {

        }

        /// <summary>
        /// 複雜單
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Maps the checked strategy to a numeric code: time 2, straddle 3, strangle 4,
            // reversal 5, and 1 for anything else, including rbPrice.
            string spread = "";
            if (rbTime.Checked)
            {
                spread = "2";
            }
            else if (rbStraddles.Checked)
            {
                spread = "3";
            }
            else if (rbStrangles.Checked)
            {
                spread = "4";
            }
            else if (rbReversals.Checked)
            {
                spread = "5";
            }
            else
            {
                spread = "1";
            }
            #region 資料檢查

            // lbBS and lbsymbol are filled by ShowSelected from _Opt; if either is empty, no
            // combination has been built yet.
            if (lbBS.Text == "" || lbsymbol.Text == "")
            {
                MessageBox.Show("複式組合商品未選擇!");
                return;
            }

            #endregion

            // The lookup key joins code, side label and symbol with "~", e.g. a time spread bought
            // gives "2~買~" followed by the text of lbsymbol.
            CommodityBase commdty = CommodityFunction.GetCommodityBase(tfcom, "TIMEX", spread + "~" + lbBS.Text + "~" + lbsymbol.Text);
            // Only the label "買" maps to B; any other side label becomes S.
            if (lbBS.Text.Trim() == "買")
            {
                commdty.OptMultiBS = "B";
            }
            else
            {
                commdty.OptMultiBS = "S";
            }
            if (CommodityDelegate != null)
            {
                // The string delegate receives the generated symbol; otherwise
                // CommodityInfoDelegate gets the whole record.
                CommodityDelegate(commdty.Symbol);
            }
            else if (CommodityInfoDelegate != null)
            {
                CommodityInfoDelegate(commdty);
            }

            // The current option tab index is stored in ps before the global callback receives ps,
            // so the next opening can reuse it.
            ps.LastCommodityKind = tabComm.SelectedIndex;
            if (Variables.commodityCallBack != null)
            {
                Variables.commodityCallBack(ps);
            }
            this.Close();
        }

        #region 選擇報價相關資訊

        /// <summary>
        /// Builds gv7List as a mirrored grid: strike prices run down the centre column, with one
        /// column per contract month on each side. gv7List_CellMouseClick treats cells left of
        /// centre as calls and cells right of centre as puts.
        /// </summary>
        private void SetCommodityDetail(string comid)
        {
            try
            {
                gv7List.Rows.Clear();

                // The loaded option class is kept in _Opt, and every later strategy and leg call
                // uses it.
                _Opt = _OptionManager.GetOptionClass(comid, tfcom);
                List<double> lstdata = _Opt.GetStrikePriceList();
                List<string> lstym = _Opt.GetAllContractMonth();
                gv7List.RowCount = lstdata.Count;
                // There are months * 2 + 1 columns: with 3 months there are 7 columns, and the
                // strike column is index 3.
                gv7List.ColumnCount = lstym.Count * 2 + 1;
                gv7List.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                gv7List.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                // Month columns share the width left after 70 pixels are reserved. For example, a
                // width of 770 with 3 months gives 700 / 6 = 116 by integer division. With no
                // months, the division by zero throws and the empty catch below ends the build.
                int newWidth = Convert.ToInt32((gv7List.Width - 70) / (lstym.Count * 2));
                int colindex = lstym.Count;
                // The strike column index is kept so click handlers can read the strike and tell
                // calls from puts.
                _StrikePriceColIdx = colindex;
                for (int i = 0; i < lstdata.Count; i++)
                {
                    gv7List[colindex, i].Value = lstdata[i];
                    // The same strike column style (width 60, light yellow) is reapplied on every
                    // row.
                    SetColumnDisplay(gv7List, colindex, 60, Color.LightYellow);

                    // GetComym lists only the months in which this strike exists; cells for other
                    // months stay blank, and the click handler skips them.
                    List<string> lstcolym = _Opt.GetComym(lstdata[i]);
                    int idx = -1;
                    int valueColIdx_front = -1;
                    int valueColIdx_after = -1;
                    for (int j = 0; j < lstcolym.Count; j++)
                    {
                        idx = lstym.IndexOf(lstcolym[j]);
                        if (idx >= 0)
                        {
                            // Month list index idx sits idx + 1 columns from the centre. With the
                            // centre at 3, idx 0 fills columns 2 and 4, and idx 2 fills columns 0
                            // and 6.
                            valueColIdx_front = colindex - idx - 1;
                            valueColIdx_after = colindex + idx + 1;
                            gv7List[valueColIdx_front, i].Value = lstcolym[j];
                            SetCellValue(gv7List, valueColIdx_front, i, newWidth, BidQtyBackColor);
                            // The right-hand (put) side is filled only when _SpreadKind has the
                            // underlying value 0 or is TimeSpread; other strategies show the left
                            // side only.
                            if ((int)_SpreadKind == 0 || _SpreadKind == Function.SpreadKind.TimeSpread)
                            {
                                gv7List[valueColIdx_after, i].Value = lstcolym[j];
                                SetCellValue(gv7List, valueColIdx_after, i, newWidth, AskQtyBackColor);
                            }

                        }
                    }
                }
                // When not every row fits, the grid scrolls so the middle rows are centred. For
                // example, 40 rows with 10 visible gives 20 - 5 = 15 as the first row shown, so
                // rows 15 to 24 appear.
                if (gv7List.RowCount > gv7List.DisplayedRowCount(true))
                {
                    int total = Convert.ToInt16(gv7List.RowCount / 2);
                    int displayRow = Convert.ToInt16(gv7List.DisplayedRowCount(false) / 2);
                    if (total - displayRow > 0)
                    {
                        gv7List.FirstDisplayedScrollingRowIndex = total - displayRow;
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Sets the column width plus per-cell back and selection colours, so cells in the same
        /// column can differ in colour.
        /// </summary>
        void SetCellValue(DataGridView dgv, int colidx, int rowidx, int width, Color color)
        {
            dgv.Columns[colidx].Width = width;
            dgv.Rows[rowidx].Cells[colidx].Style.BackColor = color;
            dgv.Rows[rowidx].Cells[colidx].Style.SelectionBackColor = Color.SkyBlue;
            dgv.Rows[rowidx].Cells[colidx].Style.SelectionForeColor = Color.White;
        }
        /// <summary>
        /// Applies column-wide defaults, used for the strike column, and turns off header sorting
        /// so row order keeps matching strike order.
        /// </summary>
        void SetColumnDisplay(DataGridView dgv, int colidx, int width, Color color)
        {
            dgv.Columns[colidx].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv.Columns[colidx].SortMode = DataGridViewColumnSortMode.NotSortable;
            dgv.Columns[colidx].Width = width;
            dgv.Columns[colidx].DefaultCellStyle.BackColor = color;
            dgv.Columns[colidx].DefaultCellStyle.SelectionBackColor = Color.SkyBlue;
            dgv.Columns[colidx].DefaultCellStyle.SelectionForeColor = Color.White;
        }
        /// <summary>
        /// Lays a flat list into a five-column grid, filling each row left to right.
        /// </summary>
        void SetGridCol(ref DataGridView dgv, List<string> lstdata, bool reset = false)
        {
            try
            {
                // A grid that already has columns is left as is unless reset is true; every caller
                // in this form passes true.
                if (dgv.Columns.Count > 0 && reset == false) return;
                dgv.Rows.Clear();
                dgv.Columns.Clear();
                dgv.Font = OptListfont;
                dgv.RowTemplate.Height = OptGridRowHeight;
                // Each of the five columns gets an equal share of the width less 10 pixels.
                int newWidth = Convert.ToInt32((dgv.Width - 10) / 5);
                for (int i = 0; i < 5; i++)
                {
                    dgv.Columns.Add("column" + i.ToString(), "column" + i.ToString());
                    dgv.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                    dgv.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    dgv.Columns[i].Width = newWidth;
                    dgv.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                }
                // Rows needed are the count divided by 5, rounded up. For 12 items that is 3 rows:
                // items 0-4 fill row 0, 5-9 fill row 1, and 10-11 fill columns 0-1 of row 2,
                // leaving the rest blank.
                int rowcount = (int)Math.Ceiling((decimal)lstdata.Count / 5);

                // Rows.Add(int) needs a count of at least one, so an empty list adds no rows.
                if (rowcount > 0)
                {
                    dgv.Rows.Add(rowcount);
                }
                int vrow = 0;
                int vcol = 0;
                for (int i = 0; i < lstdata.Count; i++)
                {
                    // After the fifth column the fill moves to column 0 of the next row.
                    if (vcol >= 5)
                    {
                        vrow = vrow + 1;
                        vcol = 0;
                    }
                    dgv[vcol, vrow].Value = lstdata[i];
                    vcol = vcol + 1;
                }
            }
            catch (Exception ex)
            {
                Function.FillDebugLog("frmCommodity: SetGridCol(string)" + ex);
            }
        }
        /// <summary>
        /// Same layout for double values, used when SetFeet2 lists second-leg strike prices.
        /// </summary>
        void SetGridCol(ref DataGridView dgv, List<double> lstdata, bool reset = false)
        {
            try
            {
                if (dgv.Columns.Count > 0 && reset == false) return;
                dgv.Rows.Clear();
                dgv.Columns.Clear();
                dgv.Font = OptListfont;
                dgv.RowTemplate.Height = OptGridRowHeight;
                int newWidth = Convert.ToInt32((dgv.Width - 10) / 5);
                for (int i = 0; i < 5; i++)
                {
                    dgv.Columns.Add("column" + i.ToString(), "column" + i.ToString());
                    dgv.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                    dgv.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    dgv.Columns[i].Width = newWidth;
                    dgv.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                }
                int rowcount = (int)Math.Ceiling((decimal)lstdata.Count / 5);

                if (rowcount > 0)
                {
                    dgv.Rows.Add(rowcount);
                }
                int vrow = 0;
                int vcol = 0;
                for (int i = 0; i < lstdata.Count; i++)
                {
                    if (vcol >= 5)
                    {
                        vrow = vrow + 1;
                        vcol = 0;
                    }
                    dgv[vcol, vrow].Value = lstdata[i];
                    vcol = vcol + 1;
                }
            }
            catch (Exception ex)
            {
                Function.FillDebugLog("frmCommodity: SetGridCol(double)" + ex);
            }
        }
        #endregion

        #region 設定交易方向

        /// <summary>
        /// BUY/SELL 顏色設定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbBS_CheckedChanged(object sender, EventArgs e)
        {
            // Nothing happens until an option class is loaded; the side is taken from rbBuy, so
            // the same result follows whichever radio button raised the event.
            if (_Opt == null) return;
            _Opt.SetBuySell((rbBuy.Checked ? "B" : "S"));
            ShowSelected();
            SetRadioBSColor();
        }
        private void SetRadioBSColor()
        {
            // Checked Buy is shown on light red and checked Sell on light blue; the unchecked
            // button returns to default colours.
            rbBuy.BackColor = rbBuy.Checked ? Color.FromArgb(255, 220, 220) : Control.DefaultBackColor;
            rbBuy.ForeColor = rbBuy.Checked ? Color.Black : Control.DefaultForeColor;
            rbSell.BackColor = rbSell.Checked ? Color.FromArgb(220, 220, 255) : Control.DefaultBackColor;
            rbSell.ForeColor = rbSell.Checked ? Color.Black : Control.DefaultForeColor;
        }
        #endregion

        #region 策略設定

        private void cbComid2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Choosing another second-leg product reloads its contract months into gv7Feet.
            SetSpecialComYM(cbComid2.Text);
        }
        /// <summary>
        /// 策略設定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Strategy_CheckedChanged(object sender, EventArgs e)
        {
            // The strategy value is set first so that GetStrategyNote reads the new _SpreadKind.
            SetStrategyValue();
            InitRadioBoxColor();
            lbStrategyNote.Text = GetStrategyNote(_SpreadKind);
        }
        /// <summary>
        /// 設定策略值
        /// </summary>
        private void SetStrategyValue()
        {
            try
            {
                // Tests the four strategy buttons in order; rbPrice, or no button checked, gives
                // SpreadKind.No.
                _SpreadKind = rbTime.Checked ? Function.SpreadKind.TimeSpread : rbStraddles.Checked ? Function.SpreadKind.Straddles : rbStrangles.Checked ? Function.SpreadKind.Strangles : rbReversals.Checked ? Function.SpreadKind.Reversals : Function.SpreadKind.No;
                // Before any option class is loaded, only _SpreadKind is recorded.
                if (_Opt == null) return;

                // Resets the legs to strike 0 with empty month, call/put and side, so earlier leg
                // choices are dropped on a strategy change.
                _Opt.SetStrategyFeet(_SpreadKind, 0, "", "", "");
                ShowSelected();

                //------------刷新品項
                SetCommodityDetail(_Opt.Comid);
                // Clears selections so no cell looks chosen after the reset.
                gv7List.ClearSelection();
                gv7Feet.ClearSelection();
            }
            catch (Exception ex)
            {
                Function.FillDebugLog("frmCommodity SetStrategyValue" + ex);
            }
        }
        private void InitRadioBoxColor()
        {
            try
            {
                // The checked strategy button is shown white on black, and the others get default
                // colours.
                rbPrice.BackColor = (rbPrice.Checked ? Color.Black : Control.DefaultBackColor);
                rbPrice.ForeColor = (rbPrice.Checked ? Color.White : Control.DefaultForeColor);
                rbTime.BackColor = (rbTime.Checked ? Color.Black : Control.DefaultBackColor);
                rbTime.ForeColor = (rbTime.Checked ? Color.White : Control.DefaultForeColor);
                rbStraddles.BackColor = (rbStraddles.Checked ? Color.Black : Control.DefaultBackColor);
                rbStraddles.ForeColor = (rbStraddles.Checked ? Color.White : Control.DefaultForeColor);
                rbStrangles.BackColor = (rbStrangles.Checked ? Color.Black : Control.DefaultBackColor);
                rbStrangles.ForeColor = (rbStrangles.Checked ? Color.White : Control.DefaultForeColor);
                rbReversals.BackColor = (rbReversals.Checked ? Color.Black : Control.DefaultBackColor);
                rbReversals.ForeColor = (rbReversals.Checked ? Color.White : Control.DefaultForeColor);
            }
            catch (Exception ex)
            {
                Function.FillDebugLog("CommodityConvert InitRadioBoxColor:" + ex);
            }
        }
        /// <summary>
        /// 取得策略說明
        /// </summary>
        /// <param name="spread"></param>
        /// <returns></returns>
        private string GetStrategyNote(Function.SpreadKind spread)
        {
            // Returns English text when UI_Language is "en-US" and Chinese text otherwise; kinds
            // without a case, such as No, give an empty note.
            string note = "";
            switch (spread)
            {
                case Function.SpreadKind.PriceSpread:
                    note = Variables.UI_Language == "en-US" ? "PriceSpread: [BS] [Contract year] and [CP] are the same  <Foot description> Call,High Strike Price is before; Put, Low Strike Price is before " : "價差交易: [合約年月]及[CP] 相同  ＜腳位說明＞Call單屨約價高者在前  ; Put單時屨約價低者在前";
                    break;
                case Function.SpreadKind.TimeSpread:
                    note = Variables.UI_Language == "en-US" ? "TimeSpread: [BS] [Strike price] and [CP] are the same  <Foot description> Near Month in front" : "時間價差: [履約價]及[CP]相同  ＜腳位說明＞近月在前";
                    break;
                case Function.SpreadKind.Straddles:
                    note = Variables.UI_Language == "en-US" ? "Straddles: [BS] [Strike price] and [MM/YYYY] are the same  <Foot description> Call in front" : "跨式交易: [買賣別] [年月]及 [履約價]相同  ＜腳位說明＞Call 在前";
                    break;
                case Function.SpreadKind.Strangles:
                    note = Variables.UI_Language == "en-US" ? "Strangles: [BS] and [MM/YYYY] are the same  <Foot description> Call in front" : "勒式交易: [買賣別]及[年月]相同    ＜腳位說明＞Call 在前";
                    break;
                case Function.SpreadKind.Reversals:
                    note = Variables.UI_Language == "en-US" ? "Reversals: [Strike price] and [MM/YYYY] are the same <Foot description> Call in front " : "轉換交易: [履約價]及[年月] 相同    ＜腳位說明＞Call 在前";
                    break;
            }
            return note;
        }
        /// <summary>
        /// Copies both legs from _Opt into the display controls; _Opt must already be set.
        /// </summary>
        private void ShowSelected()
        {
            // Changing Checked here raises rbBS_CheckedChanged only when the value actually
            // differs.
            rbBuy.Checked = _Opt.BS == "B";

            tbComid.Text = _Opt.Comid;
            tbStkPrice.Text = _Opt.StrikePrice.ToString();
            tbYM.Text = _Opt.ComYM;
            tbCP.Text = _Opt.CP;
            tbBS2.Text = _Opt.DisplayBS2.Trim();

            // tbBS2 shows the second leg's side. For straddles and strangles its colour and the
            // combined labels' colours are swapped compared with other strategies: when buying,
            // tbBS2 is blue and the labels red, or red and blue for other spreads, and selling
            // reverses both.
            if (tbBS2.Text == "買")
            {
                //如果是buy大跨買要買大的
                if (_SpreadKind == Function.SpreadKind.Straddles || _SpreadKind == Function.SpreadKind.Strangles)
                {
                    tbBS2.ForeColor = Color.Blue;
                    lbsymbol.ForeColor = Color.Red;
                    lbBS.ForeColor = Color.Red;
                }
                else
                {
                    tbBS2.ForeColor = Color.Red;
                    lbsymbol.ForeColor = Color.Blue;
                    lbBS.ForeColor = Color.Blue;
                }
            }
            else
            {
                //如果是sell大跨賣要賣的
                if (_SpreadKind == Function.SpreadKind.Straddles || _SpreadKind == Function.SpreadKind.Strangles)
                {
                    tbBS2.ForeColor = Color.Red;
                    lbsymbol.ForeColor = Color.Blue;
                    lbBS.ForeColor = Color.Blue;
                }
                else
                {
                    tbBS2.ForeColor = Color.Blue;
                    lbsymbol.ForeColor = Color.Red;
                    lbBS.ForeColor = Color.Red;
                }
            }

            tbComid2.Text = _Opt.Comid2;
            tbStkPrice2.Text = _Opt.StrikePrice2.ToString();
            tbYM2.Text = _Opt.ComYM2;
            tbCP2.Text = _Opt.CP2;
            // These labels are what btnOK_Click checks and uses to build the combination symbol.
            lbBS.Text = _Opt.DisplayBS;
            lbsymbol.Text = _Opt.GenerateSymbol();
        }
        #endregion

        #region 選擇Feet 2
        /// <summary>
        /// 依第一腳資訊顯示第二腳選單
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gv7List_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                DataGridView dgv = gv7List;
                int row = e.RowIndex;
                int col = e.ColumnIndex;
                // Header clicks have negative indexes and are ignored.
                if (row < 0 || col < 0) return;
                // Blank cells mean the strike is not listed for that month, so they are ignored;
                // the null check runs before ToString is called.
                if (dgv[col, row].Value == null || dgv[col, row].Value.ToString().Equals("") || dgv[col, row].Value == DBNull.Value) return;
                // Clicks on the strike column itself, or before the grid has been built, do
                // nothing.
                if (_StrikePriceColIdx < 0 || _StrikePriceColIdx == col) return;
                // The strike comes from the centre column of the clicked row.
                double strikeprice = Convert.ToDouble(dgv[_StrikePriceColIdx, row].Value.ToString());
                string comym = dgv[col, row].Value.ToString();
                // Left of centre is a call and right is a put; with the centre at 3, column 1
                // gives "C" and column 5 gives "P".
                string callput = (col < _StrikePriceColIdx ? "C" : "P");
                string bs = (rbBuy.Checked ? "B" : "S");
                // Sets the first leg from the clicked cell, then SetFeet2 fills the second-leg
                // choices that fit it.
                _Opt.SetStrategyFeet(_SpreadKind, strikeprice, comym, callput, bs);
                SetFeet2();

            }
            catch (Exception ex)
            {
                Function.FillDebugLog("frmCommodity: gv7List_CellMouseClick " + ex);
            }
        }
        private void gv7Feet_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // Header or blank cells throw inside the try block and are only logged.
                DataGridView dgv = (DataGridView)sender;
                string val = dgv[e.ColumnIndex, e.RowIndex].Value.ToString();
                // In Feet2Strategy 0 the cell holds a strike price; in 1 or 2 it holds a month,
                // paired with the product in tbComid2. Other values only refresh the display.
                switch (_Opt.Feet2Strategy)
                {
                    case 0:
                        _Opt.SetFeet2(Convert.ToDouble(val));
                        break;
                    case 1:
                    case 2:
                        _Opt.SetFeet2(tbComid2.Text, val);
                        break;
                }
                ShowSelected();
            }
            catch (Exception ex)
            {
                Function.FillDebugLog("frmCommodiyt + gv7Feet_CellMouseClick" + ex);
            }
        }
        /// <summary>
        /// 設定特別Feet2 symbol 裝入下拉選單中
        /// </summary>
        /// <param name="list"></param>
        private void SetSpecialComid2(List<string> list)
        {
            try
            {
                // Each call replaces the earlier entries.
                cbComid2.Items.Clear();
                for (int i = 0; i < list.Count; i++)
                {
                    this.cbComid2.Items.Add(list[i]);
                }
                cbComid2.Visible = true;
                // Moving from no selection to index 0 raises cbComid2_SelectedIndexChanged, which
                // loads months for the first entry; an empty list throws here and is logged.
                cbComid2.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                Function.FillDebugLog("frmCommodiyt + SetSpecialComid2" + ex);
            }
        }
        /// <summary>
        /// 顯示特別Feet2 的到期年月
        /// </summary>
        /// <param name="comid"></param>
        private void SetSpecialComYM(string comid)
        {
            try
            {
                // The first three characters of comid are used as the product code, so a shorter
                // string throws and is logged.
                clsOption opt = _OptionManager.GetOptionClass(comid.Substring(0, 3), tfcom);
                Function.SpreadKind spread = Function.SpreadKind.TimeSpread;
                // The second product's option class gets the first leg's strike, month, call/put
                // and side, as a time spread.
                opt.SetStrategyFeet(spread, _Opt.StrikePrice, _Opt.ComYM, _Opt.CP, _Opt.BS);
                _Opt.Comid2 = comid.Substring(0, 3);
                List<string> list = opt.GetAllContractMonth();
                // The third character of Leg1Comid, set in gv7_CellContentClick, chooses the month
                // list: "1" or "2" uses Weeklys.Weekly, and anything else uses Weeklys.Default.
                string LastLetter = Leg1Comid.Substring(2, 1);
                if (opt.isWeekly2)
                {
                    opt.Comid2 = comid.Substring(0, 3);
                    //周选第一腳只選月容許週選抓第二腳加nW4,nW5週選
                    if (LastLetter == "1" || LastLetter == "2")
                    {
                        list = opt.GetComym2(_Opt.StrikePrice, Weeklys.Weekly);
                    }
                    else
                    {
                        list = opt.GetComym2(_Opt.StrikePrice, Weeklys.Default);
                    }
                    // Earlier second-leg month and call/put text is cleared before the new list is
                    // shown.
                    gv7Feet.Rows.Clear();
                    tbYM2.Text = "";
                    tbCP2.Text = "";
                    SetGridCol(ref gv7Feet, list, true);
                    // The weekly branch ends here, so the month copy below applies only to the
                    // other case.
                    return;
                }
                opt.Comid2 = comid.Substring(0, 3);
                // The first leg's month is copied over before the matching second-leg months are
                // requested.
                opt.ComYM = this._Opt.ComYM;
                //周選第一腳只選月容許週選抓第二腳需有W3週選
                if (LastLetter == "1" || LastLetter == "2")
                {
                    list = opt.GetComym2(_Opt.StrikePrice, Weeklys.Weekly);
                }
                else
                {
                    list = opt.GetComym2(_Opt.StrikePrice, Weeklys.Default);
                }
                this.SetGridCol(ref gv7Feet, list, true);
            }
            catch (Exception ex)
            {
                Function.FillDebugLog("frmCommodiyt : SetSpecialComYM" + ex);
            }
        }
        /// <summary>
        /// 顯示第二腳的狀況
        /// </summary>
        private void SetFeet2()
        {
            try
            {
                // The product combo is hidden first and shown again only by SetSpecialComid2 in
                // cases 1 and 2.
                this.cbComid2.Visible = false;
                switch (_Opt.Feet2Strategy)
                {
                    // -1 means no second-leg choice, so gv7Feet loses its columns.
                    case -1:
                        this.gv7Feet.Columns.Clear();
                        break;
                    case 0:
                        // Case 0 lists second-leg strike prices in gv7Feet.
                        List<double> allprice = _Opt.GetStrikePriceList2();
                        this.SetGridCol(ref gv7Feet, allprice, true);
                        break;
                    case 1:
                    case 2:
                        List<string> list = new List<string>();

                        // Cases 1 and 2 list alternative second-leg products; if
                        // GetSpecialFeet2Comid returns false, gv7Feet is left unchanged.
                        if (_OptionManager.GetSpecialFeet2Comid(_Opt.Comid, out list))
                        {
                            SetSpecialComid2(list);
                            SetSpecialComYM(cbComid2.Text);
                        }
                        break;
                }
                // Refreshes the display in every case, including -1.
                ShowSelected();
            }
            catch (Exception ex)
            {
                Function.FillDebugLog("frmCommodiyt : SetFeet2" + ex);
            }
        }
        /// <summary>
        /// 顯示該Comid的Contract Month 輸入狀態
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gv7_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Header clicks are ignored.
                if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
                DataGridView dgv = (DataGridView)sender;
                string comid = dgv[e.ColumnIndex, e.RowIndex].Value.ToString();
                // The clicked product code is also kept as Leg1Comid, and SetSpecialComYM later
                // reads its third character.
                Leg1Comid = dgv[e.ColumnIndex, e.RowIndex].Value.ToString();
                SetCommodityDetail(comid);
            }
            catch (Exception ex)
            {
                Function.FillDebugLog("frmCommodiyt : gv7_CellContentClick" + ex);
            }
        }
        #endregion
        private void label6_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// 當選擇股票名稱的combox SelectedIndexChanged事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbstockName_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Nothing is copied when the combo has no selected value.
            if (cbstockName.SelectedValue == null)
            {
                return;
            }

            // Fills the stock number box, hides the suggestions and returns focus to the box.
            tbStockNo.Text = cbstockName.SelectedValue.ToString();
            cbstockName.Visible = false;
            tbStockNo.Focus();
        }
        /// <summary>
        ///  當選擇股票名稱的combox SelectedIndexChanged事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbstockName_gv4_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same as cbstockName_SelectedIndexChanged for the tab 5 controls.
            if (cbstockName_gv4.SelectedValue == null)
            {
                return;
            }

            txtStockNo_gv4.Text = cbstockName_gv4.SelectedValue.ToString();
            cbstockName_gv4.Visible = false;
            txtStockNo_gv4.Focus();
        }
        /// <summary>
        ///  當選擇股票名稱的combox SelectedIndexChanged事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbstockName_gv5_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same as cbstockName_SelectedIndexChanged for the tab 6 controls.
            if (cbstockName_gv5.SelectedValue == null)
            {
                return;
            }

            txtStockNo_gv5.Text = cbstockName_gv5.SelectedValue.ToString();
            cbstockName_gv5.Visible = false;
            txtStockNo_gv5.Focus();
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the components container when called from Dispose(), then lets the Form
            // base class release the rest.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
