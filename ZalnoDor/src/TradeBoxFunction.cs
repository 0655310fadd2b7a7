using System;
using System.Collections;
using System.Collections.Generic;
using ixsaFen;
using System.Windows.Forms;
using System.Drawing;
using System.Data;

namespace ZalnoDor
{
    /// <summary>
    /// Holds only static members. Events let hot keys and short keys reach whatever subscribes.
    /// Other members build and restyle the ladder grid, turn grid clicks and short keys into order,
    /// cancel and MIT calls, and scroll so that a given price stays in view. Every public method
    /// takes the grid and the TradeBoxInfo from its caller, and the state it changes lives in those
    /// objects, in TradeBoxItem or in PublicVar.
    /// </summary>
    class TradeBoxFunction
    {
        /// <summary>
        /// Parameterless callback type for onSetTradeBoxMidRow. ShortKeyAction raises this event
        /// for kind "QC" through SetTradeBoxMidRow.
        /// </summary>
        public delegate void SetTradeBoxMidRowHandle();

        /// <summary>
        /// The event is static, so the class keeps each subscriber referenced until that subscriber
        /// unsubscribes. Raising it with no subscriber does nothing.
        /// </summary>
        public static event SetTradeBoxMidRowHandle onSetTradeBoxMidRow;

        /// <summary>
        /// The null check prevents a NullReferenceException when nobody listens. A handler that
        /// throws is caught and logged here. Because the event is a multicast delegate, the
        /// handlers after the one that threw do not run.
        /// </summary>
        public static void SetTradeBoxMidRow()
        {
            try
            {
                if (onSetTradeBoxMidRow != null)
                {
                    onSetTradeBoxMidRow();
                }
            }
            catch (Exception errMsg)
            {
                PublicVar.FillDebugLog("TradeBoxFunction.SetTradeBoxMidRow:" + errMsg.Message);
            }
        }

        /// <summary>
        /// The three actions that ShortKeyAction passes to PressTradeBoxHotKey. Kind "7" gives
        /// QueryFinacial, "QP" gives QueryPosition, and "ST" gives SwitchTradeBox with the row's
        /// ComID as the symbol.
        /// </summary>
        public enum TradeBoxHotKeyEnum
        {
            QueryFinacial,
            QueryPosition,
            SwitchTradeBox
        }

        public delegate void PressTradeBoxHotKeyHandle(TradeBoxHotKeyEnum func, string symbol);

        public static event PressTradeBoxHotKeyHandle onPressTradeBoxHotKey;

        /// <summary>
        /// Uses the same raise-and-log pattern as SetTradeBoxMidRow. The symbol is empty for the
        /// two query actions and carries the row's ComID for SwitchTradeBox.
        /// </summary>
        public static void PressTradeBoxHotKey(TradeBoxHotKeyEnum func, string symbol)
        {
            try
            {
                if (onPressTradeBoxHotKey != null)
                {
                    onPressTradeBoxHotKey(func, symbol);
                }
            }
            catch (Exception errMsg)
            {
                PublicVar.FillDebugLog("TradeBoxFunction.PressTradeBoxHotKey:" + errMsg.Message);
            }
        }

        /// <summary>
        /// Signature of the B8 short-key hand-off: the mapped key symbol, the target ComID, the
        /// side "B" or "S", and the row's memo, which still holds the tick offsets after its colon.
        /// </summary>
        public delegate void PressSpreadHotKeyHandle(string skey, string symbol, string side, string memo);

        public static event PressSpreadHotKeyHandle onPressSpreadHotKey;

        /// <summary>
        /// Raised only from ShortKeyAction kind "B8" when the row's ComID differs from the item's
        /// Symbol, so whoever handles the other commodity places the spread orders. With no
        /// subscriber, the key press has no effect.
        /// </summary>
        public static void PressSpreadHotKey(string skey, string symbol, string side, string memo)
        {
            try
            {
                if (onPressSpreadHotKey != null)
                {
                    onPressSpreadHotKey(skey, symbol, side, memo);
                }
            }
            catch (Exception errMsg)
            {
                PublicVar.FillDebugLog("TradeBoxFunction.PressSpreadHotKey:" + errMsg.Message);
            }
        }

        /// <summary>
        /// Builds the full ladder layout from scratch, including the four MIT columns. Headers are
        /// English when Variables.UI_Language is "en-US" and Chinese otherwise. Columns.Clear runs
        /// first, so a second call rebuilds the layout instead of appending to it.
        /// AutoGenerateColumns is turned off so that a bound data source cannot add columns of its
        /// own.
        /// </summary>
        public static void TradeBoxGridViewInit(ref LanverelDataGridView dgvTradeBox)
        {
            try
            {
                dgvTradeBox.Columns.Clear();
                dgvTradeBox.AutoGenerateColumns = false;
                dgvTradeBox.ReadOnly = true;
                dgvTradeBox.RowHeadersVisible = false;
                dgvTradeBox.ScrollBars = ScrollBars.Vertical;
                // Column order matters: TradeBoxAction reads the price from the column named
                // Price, which in this layout is at index 4.
                TradeBoxGridViewAddColumn(ref dgvTradeBox, "MITDelBQty", (Variables.UI_Language == "en-US") ? "MIT Buy" : "觸刪", PublicVar.ps.MITDelBQtyBackColor, PublicVar.ps.MITDelBQtyForeColor, PublicVar.ps.MITDelBQtyAlign);
                TradeBoxGridViewAddColumn(ref dgvTradeBox, "MITBQty", (Variables.UI_Language == "en-US") ? "MIT Buy" : "觸買", PublicVar.ps.MITBQtyBackColor, PublicVar.ps.MITBQtyForeColor, PublicVar.ps.MITBQtyAlign);
                TradeBoxGridViewAddColumn(ref dgvTradeBox, "OrdBQty", (Variables.UI_Language == "en-US") ? "Buy" : "委買", PublicVar.ps.BuyQtyBackColor, PublicVar.ps.BuyQtyForeColor, PublicVar.ps.BuyQtyAlign);
                TradeBoxGridViewAddColumn(ref dgvTradeBox, "BidQty", (Variables.UI_Language == "en-US") ? "Bid" : "買量", PublicVar.ps.BidQtyBackColor, PublicVar.ps.BidQtyForeColor, PublicVar.ps.BidQtyAlign);
                TradeBoxGridViewAddColumn(ref dgvTradeBox, "Price", (Variables.UI_Language == "en-US") ? "Price" : "價位", PublicVar.ps.PriceListBackColor, PublicVar.ps.PriceListForeColor, PublicVar.ps.PriceListAlign);
                // QuoteView is added by hand because it needs the LanverelDataGridViewColumn type.
                // The shared helper only creates the grid's default columns from a name and a
                // header.
                LanverelDataGridViewColumn col = new LanverelDataGridViewColumn();
                col.Name = "QuoteView";
                // The cell draws its text itself, but the grid formats the value first: Mono needs its type.
                col.ValueType = typeof(string);
                dgvTradeBox.Columns.Add(col);
                dgvTradeBox.Columns["QuoteView"].HeaderText = ((Variables.UI_Language == "en-US") ? "Price" : "價位");
                // This width is only a starting value. dgvTradeBoxResize later gives QuoteView the
                // space the other visible columns leave.
                dgvTradeBox.Columns["QuoteView"].Width = 40;
                dgvTradeBox.Columns["QuoteView"].DefaultCellStyle.BackColor = PublicVar.ps.PriceListBackColor;
                dgvTradeBox.Columns["QuoteView"].DefaultCellStyle.ForeColor = PublicVar.ps.PriceListForeColor;
                dgvTradeBox.Columns["QuoteView"].DefaultCellStyle.Alignment = PublicVar.ps.PriceListAlign;
                TradeBoxGridViewAddColumn(ref dgvTradeBox, "AskQty", (Variables.UI_Language == "en-US") ? "Ask" : "賣量", PublicVar.ps.AskQtyBackColor, PublicVar.ps.AskQtyForeColor, PublicVar.ps.AskQtyAlign);
                TradeBoxGridViewAddColumn(ref dgvTradeBox, "OrdSQty", (Variables.UI_Language == "en-US") ? "Sell" : "委賣", PublicVar.ps.SellQtyBackColor, PublicVar.ps.SellQtyForeColor, PublicVar.ps.SellQtyAlign);
                TradeBoxGridViewAddColumn(ref dgvTradeBox, "MITSQty", (Variables.UI_Language == "en-US") ? "MIT Sell" : "觸賣", PublicVar.ps.MITSQtyBackColor, PublicVar.ps.MITSQtyForeColor, PublicVar.ps.MITSQtyAlign);
                TradeBoxGridViewAddColumn(ref dgvTradeBox, "MITDelSQty", (Variables.UI_Language == "en-US") ? "MIT Sell" : "觸刪", PublicVar.ps.MITDelSQtyBackColor, PublicVar.ps.MITDelSQtyForeColor, PublicVar.ps.MITDelSQtyAlign);
                // Price stays in the grid while hidden. TradeBoxAction, GroupTradeAction and
                // ClosePosition read a row's numeric price from it by name, while the visible
                // QuoteView cell shows the price to the user.
                dgvTradeBox.Columns["Price"].Visible = false;
                // MIT columns are shown or hidden from MITTrade.MITEnable as it reads at this
                // moment. A later change to that flag only takes effect when this method runs
                // again.
                dgvTradeBox.Columns["MITDelBQty"].Visible = MITTrade.MITEnable;
                dgvTradeBox.Columns["MITBQty"].Visible = MITTrade.MITEnable;
                dgvTradeBox.Columns["MITSQty"].Visible = MITTrade.MITEnable;
                dgvTradeBox.Columns["MITDelSQty"].Visible = MITTrade.MITEnable;
                // The loop covers every column, hidden ones included, so a column made visible
                // later already has the shared style.
                int colcount = dgvTradeBox.Columns.Count;
                for (int i = 0; i < colcount; i++)
                {
                    dgvTradeBox.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                    dgvTradeBox.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                    dgvTradeBox.Columns[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    // Copying the normal colors into the selection colors stops a clicked cell
                    // from showing the grid's selection highlight. The ladder colors therefore
                    // never change under the mouse.
                    dgvTradeBox.Columns[i].DefaultCellStyle.SelectionBackColor = dgvTradeBox.Columns[i].DefaultCellStyle.BackColor;
                    dgvTradeBox.Columns[i].DefaultCellStyle.SelectionForeColor = dgvTradeBox.Columns[i].DefaultCellStyle.ForeColor;
                    dgvTradeBox.Columns[i].DefaultCellStyle.Font = PublicVar.ps.TradeBoxfont;
                }
                // RowTemplate.Height applies to rows added after this call. AdjustUserDefine then
                // resizes the rows that already exist.
                dgvTradeBox.RowTemplate.Height = PublicVar.GridRowHeightLanverel;
                dgvTradeBox.ColumnHeadersHeight = PublicVar.GridRowHeightLanverel;
                dgvTradeBox.GridColor = PublicVar.ps.TradeBoxGridColor;
                // This call must come after the columns exist, because it sets every column's font
                // and styles row 0 as the totals row.
                AdjustUserDefine(ref dgvTradeBox);
            }
            catch (Exception errMsg)
            {
                PublicVar.FillDebugLog("TradeBoxFunction.gvTradeBoxInit:" + errMsg.Message);
            }
        }

        /// <summary>
        /// Same build as TradeBoxGridViewInit, but with six columns: no MIT columns, and fixed
        /// Chinese headers whatever Variables.UI_Language says. Header cells also get the trade box
        /// font here, which the MIT layout does not set. Because the MIT columns are absent, clicks
        /// in this layout never reach the MIT cases of TradeBoxAction.
        /// </summary>
        public static void TradeBoxGridViewInit_NonMit(ref LanverelDataGridView dgvTradeBox)
        {
            try
            {
                dgvTradeBox.Columns.Clear();
                dgvTradeBox.AutoGenerateColumns = false;
                dgvTradeBox.ReadOnly = true;
                dgvTradeBox.RowHeadersVisible = false;
                dgvTradeBox.ScrollBars = ScrollBars.Vertical;

                TradeBoxGridViewAddColumn(ref dgvTradeBox, "OrdBQty", "委買", PublicVar.ps.BuyQtyBackColor, PublicVar.ps.BuyQtyForeColor, PublicVar.ps.BuyQtyAlign);
                TradeBoxGridViewAddColumn(ref dgvTradeBox, "BidQty", "買量", PublicVar.ps.BidQtyBackColor, PublicVar.ps.BidQtyForeColor, PublicVar.ps.BidQtyAlign);
                TradeBoxGridViewAddColumn(ref dgvTradeBox, "Price", "價位", PublicVar.ps.PriceListBackColor, PublicVar.ps.PriceListForeColor, PublicVar.ps.PriceListAlign);

                LanverelDataGridViewColumn col = new LanverelDataGridViewColumn();
                col.Name = "QuoteView";
                // The cell draws its text itself, but the grid formats the value first: Mono needs its type.
                col.ValueType = typeof(string);
                dgvTradeBox.Columns.Add(col);
                dgvTradeBox.Columns["QuoteView"].HeaderText = "價位";
                dgvTradeBox.Columns["QuoteView"].Width = 40;
                dgvTradeBox.Columns["QuoteView"].DefaultCellStyle.BackColor = PublicVar.ps.PriceListBackColor;
                dgvTradeBox.Columns["QuoteView"].DefaultCellStyle.ForeColor = PublicVar.ps.PriceListForeColor;
                dgvTradeBox.Columns["QuoteView"].DefaultCellStyle.Alignment = PublicVar.ps.PriceListAlign;

                TradeBoxGridViewAddColumn(ref dgvTradeBox, "AskQty", "賣量", PublicVar.ps.AskQtyBackColor, PublicVar.ps.AskQtyForeColor, PublicVar.ps.AskQtyAlign);
                TradeBoxGridViewAddColumn(ref dgvTradeBox, "OrdSQty", "委賣", PublicVar.ps.SellQtyBackColor, PublicVar.ps.SellQtyForeColor, PublicVar.ps.SellQtyAlign);

                // Price is hidden here too, while clicks still read prices from it by name.
                dgvTradeBox.Columns["Price"].Visible = false;

                int colcount = dgvTradeBox.Columns.Count;
                for (int i = 0; i < colcount; i++)
                {
                    dgvTradeBox.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                    dgvTradeBox.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                    dgvTradeBox.Columns[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    dgvTradeBox.Columns[i].DefaultCellStyle.SelectionBackColor = dgvTradeBox.Columns[i].DefaultCellStyle.BackColor;
                    dgvTradeBox.Columns[i].DefaultCellStyle.SelectionForeColor = dgvTradeBox.Columns[i].DefaultCellStyle.ForeColor;
                    dgvTradeBox.Columns[i].DefaultCellStyle.Font = PublicVar.ps.TradeBoxfont;
                    dgvTradeBox.Columns[i].HeaderCell.Style.Font = PublicVar.ps.TradeBoxfont;
                }
                dgvTradeBox.RowTemplate.Height = PublicVar.GridRowHeightLanverel;
                dgvTradeBox.ColumnHeadersHeight = PublicVar.GridRowHeightLanverel;
                dgvTradeBox.GridColor = PublicVar.ps.TradeBoxGridColor;
                AdjustUserDefine(ref dgvTradeBox);
            }
            catch (Exception errMsg)
            {
                PublicVar.FillDebugLog("TradeBoxFunction.gvTradeBoxInit:" + errMsg.Message);
            }
        }

        /// <summary>
        /// Adds a plain column by name and header, then sets its default back color, fore color and
        /// alignment. A failure is logged with the column name and swallowed, so the caller goes on
        /// adding the columns after it.
        /// </summary>
        private static void TradeBoxGridViewAddColumn(ref LanverelDataGridView dgvTradeBox, string colname, string title, Color backColor, Color foreColor, DataGridViewContentAlignment align)
        {
            try
            {
                dgvTradeBox.Columns.Add(colname, title);
                dgvTradeBox.Columns[colname].DefaultCellStyle.BackColor = backColor;
                dgvTradeBox.Columns[colname].DefaultCellStyle.ForeColor = foreColor;
                dgvTradeBox.Columns[colname].DefaultCellStyle.Alignment = align;
            }
            catch (Exception errMsg)
            {
                PublicVar.FillDebugLog("TradeBoxFunction.TradeBoxGridViewAddColumn(" + colname + "):" + errMsg.Message);
            }
        }

        /// <summary>
        /// Applies the shared row height and the trade box font to a grid that may already hold
        /// rows, then restyles row 0 as the totals row.
        /// </summary>
        private static void AdjustUserDefine(ref LanverelDataGridView dgvTradeBox)
        {
            try
            {

                // The height is raised to at least 14 in PublicVar itself, so every later caller
                // reads the clamped value. A stored 10 becomes 14 for all grids.
                if (PublicVar.GridRowHeightLanverel < 14)
                {
                    PublicVar.GridRowHeightLanverel = 14;
                }

                foreach (DataGridViewRow row in dgvTradeBox.Rows)
                {
                    row.Height = PublicVar.GridRowHeightLanverel;
                }
                dgvTradeBox.ColumnHeadersHeight = PublicVar.GridRowHeightLanverel;

                int colcount = dgvTradeBox.Columns.Count;
                for (int i = 0; i < colcount; i++)
                {
                    dgvTradeBox.Columns[i].DefaultCellStyle.Font = PublicVar.ps.TradeBoxfont;
                }
                // SetTradeBoxTotalRow does nothing when the grid has no rows yet, so on a fresh
                // layout only the heights and fonts take effect.
                SetTradeBoxTotalRow(ref dgvTradeBox);

                // Pumps pending window messages so the new heights and fonts are painted before
                // the caller continues. Any handler for those messages can run at this point.
                Application.DoEvents();
            }
            catch (Exception e)
            {
                PublicVar.FillDebugLog("TradeBoxFunction.AdjustUserDefine:" + e.Message);
            }
        }

        /// <summary>
        /// Re-applies the current colors, alignments, grid color, row height and fonts to an
        /// existing layout without clearing its columns or rows. The MIT columns are checked with
        /// Contains because only TradeBoxGridViewInit creates them. The five core columns are
        /// indexed directly, so a grid missing one of them throws, and the rest of the restyle is
        /// skipped after logging.
        /// </summary>
        public static void TradeBoxUserDefine(ref LanverelDataGridView dgvTradeBox)
        {
            try
            {
                if(dgvTradeBox.Columns.Contains("MITDelBQty"))
                {
                    dgvTradeBox.Columns["MITDelBQty"].DefaultCellStyle.BackColor = PublicVar.ps.MITDelBQtyBackColor;
                    dgvTradeBox.Columns["MITDelBQty"].DefaultCellStyle.ForeColor = PublicVar.ps.MITDelBQtyForeColor;
                    dgvTradeBox.Columns["MITDelBQty"].DefaultCellStyle.Alignment = PublicVar.ps.MITDelBQtyAlign;
                }

                if (dgvTradeBox.Columns.Contains("MITBQty"))
                {
                    dgvTradeBox.Columns["MITBQty"].DefaultCellStyle.BackColor = PublicVar.ps.MITBQtyBackColor;
                    dgvTradeBox.Columns["MITBQty"].DefaultCellStyle.ForeColor = PublicVar.ps.MITBQtyForeColor;
                    dgvTradeBox.Columns["MITBQty"].DefaultCellStyle.Alignment = PublicVar.ps.MITBQtyAlign;
                }

                dgvTradeBox.Columns["OrdBQty"].DefaultCellStyle.BackColor = PublicVar.ps.BuyQtyBackColor;
                dgvTradeBox.Columns["OrdBQty"].DefaultCellStyle.ForeColor = PublicVar.ps.BuyQtyForeColor;
                dgvTradeBox.Columns["OrdBQty"].DefaultCellStyle.Alignment = PublicVar.ps.BuyQtyAlign;
                dgvTradeBox.Columns["BidQty"].DefaultCellStyle.BackColor = PublicVar.ps.BidQtyBackColor;
                dgvTradeBox.Columns["BidQty"].DefaultCellStyle.ForeColor = PublicVar.ps.BidQtyForeColor;
                dgvTradeBox.Columns["BidQty"].DefaultCellStyle.Alignment = PublicVar.ps.BidQtyAlign;
                // Price is restyled even though it is hidden, so it matches the ladder if it is
                // ever shown.
                dgvTradeBox.Columns["Price"].DefaultCellStyle.Alignment = PublicVar.ps.PriceListAlign;
                dgvTradeBox.Columns["Price"].DefaultCellStyle.BackColor = PublicVar.ps.PriceListBackColor;
                dgvTradeBox.Columns["Price"].DefaultCellStyle.ForeColor = PublicVar.ps.PriceListForeColor;
                dgvTradeBox.Columns["AskQty"].DefaultCellStyle.BackColor = PublicVar.ps.AskQtyBackColor;
                dgvTradeBox.Columns["AskQty"].DefaultCellStyle.ForeColor = PublicVar.ps.AskQtyForeColor;
                dgvTradeBox.Columns["AskQty"].DefaultCellStyle.Alignment = PublicVar.ps.AskQtyAlign;
                dgvTradeBox.Columns["OrdSQty"].DefaultCellStyle.BackColor = PublicVar.ps.SellQtyBackColor;
                dgvTradeBox.Columns["OrdSQty"].DefaultCellStyle.ForeColor = PublicVar.ps.SellQtyForeColor;
                dgvTradeBox.Columns["OrdSQty"].DefaultCellStyle.Alignment = PublicVar.ps.SellQtyAlign;
                if(dgvTradeBox.Columns.Contains("MITSQty"))
                {
                    dgvTradeBox.Columns["MITSQty"].DefaultCellStyle.BackColor = PublicVar.ps.MITSQtyBackColor;
                    dgvTradeBox.Columns["MITSQty"].DefaultCellStyle.ForeColor = PublicVar.ps.MITSQtyForeColor;
                    dgvTradeBox.Columns["MITSQty"].DefaultCellStyle.Alignment = PublicVar.ps.MITSQtyAlign;
                }
                if(dgvTradeBox.Columns.Contains("MITDelSQty"))
                {
                    dgvTradeBox.Columns["MITDelSQty"].DefaultCellStyle.BackColor = PublicVar.ps.MITDelSQtyBackColor;
                    dgvTradeBox.Columns["MITDelSQty"].DefaultCellStyle.ForeColor = PublicVar.ps.MITDelSQtyForeColor;
                    dgvTradeBox.Columns["MITDelSQty"].DefaultCellStyle.Alignment = PublicVar.ps.MITDelSQtyAlign;
                }
                dgvTradeBox.ColumnHeadersHeight = PublicVar.GridRowHeightLanverel;
                dgvTradeBox.GridColor = PublicVar.ps.TradeBoxGridColor;
                foreach (DataGridViewRow row in dgvTradeBox.Rows)
                {
                    row.Height = PublicVar.GridRowHeightLanverel;
                }

                int colcount = dgvTradeBox.Columns.Count;
                for (int i = 0; i < colcount; i++)
                {
                    dgvTradeBox.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                    dgvTradeBox.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                    dgvTradeBox.Columns[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    // Selection colors are copied again after the back and fore colors change.
                    // Without this, clicked cells would keep the previous colors.
                    dgvTradeBox.Columns[i].DefaultCellStyle.SelectionBackColor = dgvTradeBox.Columns[i].DefaultCellStyle.BackColor;
                    dgvTradeBox.Columns[i].DefaultCellStyle.SelectionForeColor = dgvTradeBox.Columns[i].DefaultCellStyle.ForeColor;
                    dgvTradeBox.Columns[i].DefaultCellStyle.Font = PublicVar.ps.TradeBoxfont;
                }
                // Row 0 gets its totals styling last, so on its cells the bold underlined font
                // replaces the per-column font set just above.
                ForzenRow0(ref dgvTradeBox);
            }
            catch (Exception errMsg)
            {
                PublicVar.FillDebugLog("TradeBoxFunction.TradeBoxUserDefine:" + errMsg.Message);
            }
        }

        /// <summary>
        /// Freezes row 0 so it stays at the top while the ladder scrolls, and gives it a
        /// LightYellow background. ShowFirstRow and the centering code count on that row always
        /// being in view. An empty grid is left as it is.
        /// </summary>
        public static void ForzenRow0(ref LanverelDataGridView dgvTradeBox)
        {
            try
            {
                if (dgvTradeBox.Rows.Count > 0)
                {
                    dgvTradeBox.Rows[0].Frozen = true;
                    dgvTradeBox.Rows[0].DefaultCellStyle.BackColor = System.Drawing.Color.LightYellow;
                    SetTradeBoxTotalRow(ref dgvTradeBox);
                }
            }
            catch (Exception err)
            {
                PublicVar.FillDebugLog("TradeBoxFunction.ForzenRow0:" + err.Message);
            }
        }

        private static void SetTradeBoxTotalRow(ref LanverelDataGridView dgvTradeBox)
        {
            try
            {
                // A new Font is built on each call, at the trade box font's size in bold and
                // underline. It is set on every cell of row 0 because cell styles override the
                // column fonts set elsewhere.
                Font totalfont = new Font("Arial", Convert.ToSingle(PublicVar.ps.TradeBoxfont.Size), FontStyle.Bold | FontStyle.Underline);

                if (dgvTradeBox.Rows.Count > 0)
                {
                    for (int i = 0; i < dgvTradeBox.ColumnCount; i++)
                    {
                        dgvTradeBox.Rows[0].Cells[i].Style.Font = totalfont;
                    }
                    // The selection back color matches the LightYellow that ForzenRow0 gives the
                    // row, so a click on the totals row does not change its look.
                    dgvTradeBox.Rows[0].DefaultCellStyle.SelectionBackColor = System.Drawing.Color.LightYellow;
                }
            }
            catch (Exception err)
            {
                PublicVar.FillDebugLog("TradeBoxFunction.SetTradeBoxTotalRow:" + err.Message);
            }
        }

        /// <summary>
        /// Turns a key name into the symbol used as the primary key of the ShortKey table. Any name
        /// not listed comes back unchanged, so "F5" stays "F5", and matching is case-sensitive.
        /// Some key names share a symbol: "DIVIDE" and "OEMQUESTION" both give "/", and "SUBTRACT"
        /// and "OEMMINUS" both give "-". Each pair therefore fires the same short-key row.
        /// </summary>
        public static string GetShortKeySymbol(string key)
        {
            if (key.Equals("SPACE")) return "空白鍵";
            if (key.Equals("UP")) return "↑";
            if (key.Equals("DOWN")) return "↓";
            if (key.Equals("RIGHT")) return "→";
            if (key.Equals("LEFT")) return "←";
            if (key.Equals("SUBTRACT")) return "-";
            if (key.Equals("ADD")) return "+";
            if (key.Equals("DIVIDE")) return "/";
            if (key.Equals("OEMQUESTION")) return "/";
            if (key.Equals("RETURN")) return "↵";
            if (key.Equals("MULTIPLY")) return "*";
            if (key.Equals("OEM1")) return ";";
            if (key.Equals("OEMMINUS")) return "-";
            if (key.Equals("OEMOPENBRACKETS")) return "[";
            if (key.Equals("OEM6")) return "]";
            if (key.Equals("OEM5")) return "\\";
            if (key.Equals("OEM7")) return "'";
            if (key.Equals("OEMCOMMA")) return ",";
            if (key.Equals("OEMPLUS")) return "=";
            if (key.Equals("PAUSE")) return "||";
            return key;
        }
        /// <summary>
        /// Colors the net position label by the sign of its integer text and returns a color to the
        /// caller; text that does not parse counts as zero. In the old display mode, the returned
        /// color is the label's new background: LightPink for a positive value, LightSkyBlue for a
        /// negative one. In the other mode, the label becomes white on red or green, but the
        /// returned color is always Control. For example, "-3" in the other mode gives white on
        /// green and returns Control.
        /// </summary>
        public static Color NetOIChanged(ref Label labNetOI)
        {
            Color colorBackup = Color.FromKnownColor(KnownColor.Control);
            try
            {
                int netoi = 0;
                int.TryParse(labNetOI.Text, out netoi);
                if (netoi > 0)
                {
                    if (PublicVar.fn.PositionDisplayMode == PositionModeEnum.old) //舊版的顯示模式
                    {
                        colorBackup = Color.LightPink;
                        labNetOI.ForeColor = PublicVar.ForeColorBuy;
                        labNetOI.BackColor = colorBackup;
                    }
                    else
                    {
                        colorBackup = Color.FromKnownColor(KnownColor.Control);
                        labNetOI.ForeColor = Color.White;
                        labNetOI.BackColor = Color.Red;
                    }
                }
                else if (netoi < 0)
                {
                    if (PublicVar.fn.PositionDisplayMode == PositionModeEnum.old) //舊版的顯示模式
                    {
                        colorBackup = Color.LightSkyBlue;
                        labNetOI.ForeColor = PublicVar.ForeColorSell;
                        labNetOI.BackColor = colorBackup;
                    }
                    else
                    {
                        colorBackup = Color.FromKnownColor(KnownColor.Control);
                        labNetOI.ForeColor = Color.White;
                        labNetOI.BackColor = Color.Green;
                    }
                }
                else
                {
                    // Zero or unparsable text always gets the Control background. Only the fore
                    // color depends on the display mode.
                    colorBackup = Color.FromKnownColor(KnownColor.Control);
                    labNetOI.BackColor = colorBackup;
                    if (PublicVar.fn.PositionDisplayMode == PositionModeEnum.old) //舊版的顯示模式
                    {
                        labNetOI.ForeColor = PublicVar.ForeMatchPrice;
                    }
                    else
                    {
                        labNetOI.ForeColor = Color.Black;
                    }
                }
            }
            catch (Exception e)
            {
                PublicVar.FillDebugLog("TradeBoxFunction.NetOIChanged:" + e.Message);
            }
            return colorBackup;
        }

        /// <summary>
        /// Like NetOIChanged, but always uses the old-mode colors whatever PositionDisplayMode
        /// says, and sets the background once after the branch. For example, "2" gives ForeColorBuy
        /// on LightPink and returns LightPink.
        /// </summary>
        public static Color NetOIChanged1(ref Label labNetOI)
        {
            Color colorBackup = Color.FromKnownColor(KnownColor.Control);
            try
            {
                int netoi = 0;
                int.TryParse(labNetOI.Text, out netoi);
                if (netoi > 0)
                {
                    colorBackup = Color.LightPink;
                    labNetOI.ForeColor = PublicVar.ForeColorBuy;
                }
                else if (netoi < 0)
                {
                    colorBackup = Color.LightSkyBlue;
                    labNetOI.ForeColor = PublicVar.ForeColorSell;
                }
                else
                {
                    colorBackup = Color.FromKnownColor(KnownColor.Control);
                    labNetOI.ForeColor = PublicVar.ForeMatchPrice;
                }
                labNetOI.BackColor = colorBackup;
            }
            catch (Exception e)
            {
                PublicVar.FillDebugLog("TradeBoxFunction.NetOIChanged:" + e.Message);
            }
            return colorBackup;
        }

        /// <summary>
        /// Passes a working-order quantity change to tradeInfo.SetOrderQty, which returns the
        /// affected ladder rows. It then invalidates the OrdBQty or OrdSQty cell on each of those
        /// rows so the grid repaints it. Any side other than "B" is treated as sell, and indices
        /// below zero are skipped.
        /// </summary>
        public static void WorkingOrderQtyChange(ref LanverelDataGridView dgvTradeBox, ref TradeBoxInfo tradeInfo, string side, double price, int totalqty, int qty)
        {
            try
            {
                PublicVar.FillDebugLog(string.Format("WorkingOrderQtyChange:{0}/{1}/{2}/{3} total{4}", tradeInfo.Symbol, side, price, qty, totalqty));
                int[] indexrow = tradeInfo.SetOrderQty(side, price, totalqty, qty);

                string colname = (side == "B") ? "OrdBQty" : "OrdSQty";
                foreach (int index in indexrow)
                {
                    if (index >= 0)
                    {
                        dgvTradeBox.InvalidateCell(dgvTradeBox.Rows[index].Cells[colname]);
                    }
                }
            }
            catch (Exception e)
            {
                PublicVar.FillDebugLog("TradeBoxFunction.WorkingOrderQtyChange:" + e.Message);
            }
        }

        /// <summary>
        /// Same pattern for MIT quantities, through SetMITQty. The repainted cells are the
        /// MITDelBQty or MITDelSQty ones, and each returned index is used directly as a row. An
        /// exception stops the loop and is logged under the MITQtyReport name.
        /// </summary>
        public static void MITQtyChanged(ref LanverelDataGridView dgvTradeBox, ref TradeBoxInfo tradeInfo, string side, double price, int totalOrderQty, int orderQty)
        {
            try
            {
                int[] indexrow = tradeInfo.SetMITQty(side, price, totalOrderQty, orderQty);
                for (int i = 0; i < indexrow.Length; i++)
                {
                    if (side == "B")
                    {
                        dgvTradeBox.InvalidateCell(dgvTradeBox.Rows[indexrow[i]].Cells["MITDelBQty"]);
                    }
                    else
                    {
                        dgvTradeBox.InvalidateCell(dgvTradeBox.Rows[indexrow[i]].Cells["MITDelSQty"]);
                    }
                }
            }
            catch (Exception err)
            {
                PublicVar.FillDebugLog("TradeBoxFunction.MITQtyReport:" + err.Message);
            }
        }

        /// <summary>
        /// Hands a best-five update to tradeInfo.SetFiveQuote, then repaints the BidQty or AskQty
        /// cell of each returned row, depending on the update's BidAsk. The rows come back boxed in
        /// an ArrayList, hence the cast. The method returns true whether or not an exception was
        /// logged.
        /// </summary>
        public static bool Bast5QuoteArrived(ref LanverelDataGridView dgvTradeBox, ref TradeBoxInfo tradeInfo, clsBest5 best5New)
        {
            try
            {

                int rowid = 0;
                System.Collections.ArrayList rowlist = tradeInfo.SetFiveQuote(best5New);
                for (int i = 0; i < rowlist.Count; i++)
                {
                    rowid = (int)rowlist[i];
                    if (best5New.BidAsk == BestTypeEnum.Bid)
                    {
                        dgvTradeBox.InvalidateCell(dgvTradeBox.Rows[rowid].Cells["BidQty"]);
                    }
                    else
                    {
                        dgvTradeBox.InvalidateCell(dgvTradeBox.Rows[rowid].Cells["AskQty"]);
                    }
                }
            }
            catch (Exception err)
            {
                PublicVar.FillDebugLog("TradeBoxFunction.Bast5QuoteArrived:" + err.Message);
            }
            return true;
        }

        /// <summary>
        /// Cancels the symbol's regular buy orders, then calls MITTrade.DelMITTrade for the same
        /// side, so one key press clears both kinds. Exceptions from either call are not caught
        /// here.
        /// </summary>
        public static void DelBuyOrder(TradeBoxItem item)
        {
            PublicVar.tct.CancelBySymbol(item, "B");

            MITTrade.DelMITTrade("4", item.Company, item.Actno, item.ComInfo, 0, "B", "已刪單", 0);
        }

        public static void DelSellOrder(TradeBoxItem item)
        {
            PublicVar.tct.CancelBySymbol(item, "S");

            MITTrade.DelMITTrade("4", item.Company, item.Actno, item.ComInfo, 0, "S", "已刪單", 0);
        }

        /// <summary>
        /// Cancels every order for the symbol through the side-less overload of CancelBySymbol,
        /// then removes its MIT entries with MITTrade.DeleteBySymbol.
        /// </summary>
        public static void DelAllOrder(TradeBoxItem item)
        {
            PublicVar.tct.CancelBySymbol(item);

            MITTrade.DeleteBySymbol(item);
        }

        /// <summary>
        /// Sends one limit order opposite to the net position, priced OffsetTickNum rows away from
        /// the row of the last trade price. Example: with netoi "3", the last price at row 20 and
        /// an offset of 2, it sells 3 at the Price in row 22; with netoi "-2", the same setup buys
        /// 2 at row 18. When factor is above 1, the quantity is multiplied by it and the position
        /// effect argument is "A" instead of "C", so "-2" with factor 3 buys 6.
        /// </summary>
        public static void ClosePosition(DataGridView dgvTradeBox, LanverelAccount TAC, TradeBoxInfo tradeInfo, string netoi, double lastMatchPrice, int factor)
        {
            try
            {
                // Without a last trade price there is no row to count from, so the close is
                // refused with a message.
                if (lastMatchPrice == 0)
                {
                    PublicVar.FillMsgLog("反向平倉失敗:無現價資訊!!");
                    return;
                }

                int v = 0;
                int qty = 0;
                int.TryParse(netoi, out v);
                string strprice = "0";
                string buyorsell = "";
                double price = 0;

                // If the last trade price has no ladder row, or netoi is zero or does not parse,
                // the method returns without a message.
                int rowid = tradeInfo.TradeBoxIndex.IndexOf(lastMatchPrice);

                if (rowid < 0) return;

                if (v == 0) return;

                if (v > 0)
                {
                    qty = v;
                    // Sell orders move to higher row indices, the end that the logged text treats
                    // as lower prices. A target past the last row is refused with a message.
                    rowid = rowid + PublicVar.fn.OffsetTickNum;
                    if (rowid >= dgvTradeBox.Rows.Count)
                    {
                        PublicVar.FillMsgLog("反向平倉設定賣出價格超過最低價格!");
                        return;
                    }
                    buyorsell = "S";//反向平賣單
                }
                else if (v < 0)
                {
                    // A short position uses the absolute quantity and moves to lower row indices.
                    // A target before the first row is refused with a message.
                    qty = Math.Abs(v);
                    rowid = rowid - PublicVar.fn.OffsetTickNum;
                    if (rowid < 0)
                    {
                        PublicVar.FillMsgLog("反向平倉設定買進價格超過最高價格!");
                        return;
                    }
                    buyorsell = "B";
                }
                // The price comes from the hidden Price cell of the target row, so it is the value
                // the grid holds for that row.
                strprice = dgvTradeBox["Price", rowid].Value.ToString();
                price = Convert.ToDouble(strprice);

                if (factor > 1)
                {
                    PublicVar.tct.TradeNewOrder(tradeInfo.CommInfo, TAC.Company, TAC.Account, TAC.Trader, "L", "A", price, qty * factor, buyorsell, "ROD");
                }
                else
                {
                    PublicVar.tct.TradeNewOrder(tradeInfo.CommInfo, TAC.Company, TAC.Account, TAC.Trader, "L", "C", price, qty, buyorsell, "ROD");
                }
            }
            catch (Exception err)
            {
                PublicVar.FillDebugLog("TradeBoxFunction.ClosePosition:" + err.Message);
            }
        }

        /// <summary>
        /// Works out a left pad for centered QuoteView text. It returns 0 when QuoteAlign or
        /// PriceListAlign is not MiddleCenter, or when the grid has 10 rows or fewer. The label is
        /// only a measuring tool: it gets the trade box font and the first QuoteView text from row
        /// 1 on that has no "(", and its Width is taken as the text width. For example, a 60-wide
        /// column and a 30-wide label give (60-30)/2 = 15. When the OS major version is above 5,
        /// this becomes 15*90/100 = 13. A result of zero or less gives 1, and exceptions give 0
        /// silently.
        /// </summary>
        public static int SetQuoteViewPad(ref LanverelDataGridView dgvTradeBox, ref Label labTool)
        {
            int pad = 0;
            try
            {
                if (PublicVar.ps.QuoteAlign == DataGridViewContentAlignment.MiddleCenter && PublicVar.ps.PriceListAlign == DataGridViewContentAlignment.MiddleCenter && dgvTradeBox.RowCount > 10)
                {
                    labTool.Text = "";
                    labTool.Font = PublicVar.ps.TradeBoxfont;
                    for (int i = 1; i < dgvTradeBox.RowCount; i++)
                    {
                        if (!dgvTradeBox["QuoteView", i].Value.ToString().Contains("("))
                        {
                            labTool.Text = dgvTradeBox["QuoteView", i].Value.ToString();
                            break;
                        }
                    }
                    int iconwidth = labTool.Width;
                    int padwidth = dgvTradeBox.Columns["QuoteView"].Width;
                    // Both operands are int, so the division truncates before Convert.ToInt32 sees
                    // it: a 31-pixel gap gives 15.
                    int widthpad = Convert.ToInt32((padwidth - iconwidth) / 2);
                    if (System.Environment.OSVersion.Version.Major > 5)//Vista or later
                    {
                        widthpad = Convert.ToInt32(widthpad * 90 / 100);
                    }
                    if (widthpad > 0)
                    {
                        pad = widthpad;
                    }
                    else
                    {
                        pad = 1;
                    }
                }
            }
            catch { }
            return pad;
        }

        #region 下單價模式
        /// <summary>
        /// Market orders pass a price of 0 and default to IOC when no time-in-force is given; the
        /// limit helpers default to ROD. All eight helpers take the commodity, account, trader,
        /// quantity and position effect from the item, so the caller must set item.Qty first.
        /// </summary>
        public static void MarketBuyOrder(TradeBoxItem item)
        {
            PublicVar.tct.TradeNewOrder(item.ComInfo, item.Company, item.Actno, item.Trader, "M", item.PositionEffect, 0, item.Qty, "B", "IOC");
        }
        public static void MarketBuyOrder(TradeBoxItem item, string timeinforce)
        {
            PublicVar.tct.TradeNewOrder(item.ComInfo, item.Company, item.Actno, item.Trader, "M", item.PositionEffect, 0, item.Qty, "B", timeinforce);
        }
        public static void MarketSellOrder(TradeBoxItem item)
        {
            PublicVar.tct.TradeNewOrder(item.ComInfo, item.Company, item.Actno, item.Trader, "M", item.PositionEffect, 0, item.Qty, "S", "IOC");
        }
        public static void MarketSellOrder(TradeBoxItem item, string timeinforce)
        {
            PublicVar.tct.TradeNewOrder(item.ComInfo, item.Company, item.Actno, item.Trader, "M", item.PositionEffect, 0, item.Qty, "S", timeinforce);
        }
        public static void LimitBuyOrder(TradeBoxItem item, double price)
        {
            PublicVar.tct.TradeNewOrder(item.ComInfo, item.Company, item.Actno, item.Trader, "L", item.PositionEffect, price, item.Qty, "B", "ROD");
        }
        public static void LimitBuyOrder(TradeBoxItem item, double price, string timeinforce)
        {
            PublicVar.tct.TradeNewOrder(item.ComInfo, item.Company, item.Actno, item.Trader, "L", item.PositionEffect, price, item.Qty, "B", timeinforce);
        }
        public static void LimitSellOrder(TradeBoxItem item, double price)
        {
            PublicVar.tct.TradeNewOrder(item.ComInfo, item.Company, item.Actno, item.Trader, "L", item.PositionEffect, price, item.Qty, "S", "ROD");
        }
        public static void LimitSellOrder(TradeBoxItem item, double price, string timeinforce)
        {
            PublicVar.tct.TradeNewOrder(item.ComInfo, item.Company, item.Actno, item.Trader, "L", item.PositionEffect, price, item.Qty, "S", timeinforce);
        }
        #endregion
        /// <summary>
        /// Runs a short key with both spread sides allowed. The six-argument overload can block
        /// either side.
        /// </summary>
        public static string ShortKeyAction(ref TradeBoxItem item, string key, string upQty, TradeBoxInfo tradeInfo)
        {
            return ShortKeyAction(ref item, key, upQty, tradeInfo, true, true);
        }

        /// <summary>
        /// Places one limit order for each tick offset listed after the first colon in memo. Each
        /// offset counts rows above the row of the item's last trade price. For example, memo
        /// "S:1,2,3" with the last price at row 30 sends orders at rows 29, 28 and 27, each for
        /// item.Qty. A memo with no colon, or with its first colon at position 0, sends nothing. A
        /// piece that is not an integer throws, and orders sent before it stay sent.
        /// </summary>
        private static void ShortKeySpread(ref TradeBoxItem item, TradeBoxInfo tradeInfo, string key, string side, string memo)
        {
            try
            {
                if (tradeInfo == null)
                {
                    return;
                }
                // When the last trade price has no ladder row, the short key cannot be placed, and
                // the logged message names the key.
                int rowid = tradeInfo.TradeBoxIndex.IndexOf(item.LastMatchPrice);
                if (rowid > -1)
                {
                    PublicVar.FillDebugLog("舖價下單:" + memo);
                    //解析舖價檔數
                    int p = memo.IndexOf(':');
                    if (p > 0)
                    {
                        string sp = memo.Substring(p + 1);
                        string[] sa = sp.Split(',');
                        for (int i = 0; i < sa.Length; i++)
                        {
                            int newrowid = rowid - Convert.ToInt32(sa[i]);
                            // TradeBoxIndex is read by row number, so its positions must match the
                            // grid's row order.
                            double newprice = (double)tradeInfo.TradeBoxIndex[newrowid];
                            if (side == "B")
                            {
                                LimitBuyOrder(item, newprice);
                            }
                            else
                            {
                                LimitSellOrder(item, newprice);
                            }
                        }
                    }
                }
                else
                {
                    PublicVar.FillMsgLog("快速鍵下單(" + key + ")錯誤:無現價資訊");
                }
            }
            catch (Exception err)
            {
                PublicVar.FillDebugLog("TradeBoxFunction.ShortKeySpread:" + err.Message);
            }
        }
        /// <summary>
        /// Looks up the pressed key's row in the ShortKey table and acts on that row's Kind column.
        /// It returns the kind when a row was found and handled. It returns "" in these cases: no
        /// row, an order kind pressed with no symbol, an empty or "0" box quantity, or an
        /// exception. Kinds "8" and "B8" also return their kind without acting when spreadBuy or
        /// spreadSell blocks the row's side.
        /// </summary>
        public static string ShortKeyAction(ref TradeBoxItem item, string key, string upQty, TradeBoxInfo tradeInfo, bool spreadBuy, bool spreadSell)
        {
            try
            {
                // The table is keyed on the mapped symbol, not the raw key name, so this mapping
                // must happen before Find.
                key = GetShortKeySymbol(key);

                DataTable dt = PublicVar.dsShortKey.Tables["ShortKey"];
                // Rows.Find searches the table's primary key. If the ShortKey table has none set,
                // Find throws; this is logged and the method returns "".
                DataRow row = dt.Rows.Find(key);

                if (row != null)
                {
                    string kind = row["Kind"].ToString();
                    string buysell = row["BS"].ToString();
                    // Qty and Price are converted without a DBNull check, so every row needs both.
                    // PriceKind, ComID and Memo fall back to "0", "" and "" when missing.
                    int qty = Convert.ToInt32(row["Qty"]);
                    string cond = row["Condition"].ToString();
                    double price = Convert.ToDouble(row["Price"]);
                    string priceKind = (row["PriceKind"] == DBNull.Value) ? "0" : row["PriceKind"].ToString();
                    string comid = (row["ComID"] == DBNull.Value) ? "" : row["ComID"].ToString();
                    string logMessage = "快速鍵(" + key + ")";
                    string memo = (row["Memo"] == DBNull.Value) ? "" : row["Memo"].ToString();
                    if (memo == null) memo = "";
                    try
                    {
                        // These eight kinds act on accounts, views or quantity settings rather
                        // than sending an order for the current symbol. They are logged with their
                        // KindText and skip the symbol and quantity check below.
                        if (kind == "6" || kind == "DB" || kind == "DS" || kind == "DA"
                            || kind == "QP" || kind == "ST" || kind == "QC" || kind=="B8")
                        {
                            logMessage += "--Kind=" + kind + "(" + ((row["KindText"] == DBNull.Value) ? "" : row["KindText"].ToString()) + ")";
                        }
                        else
                        {
                            // For every other kind, an empty symbol or box quantity ends the call
                            // here, before any order or cancel runs. With upQty "0", for example,
                            // kind "2" cancels nothing.
                            if (item.Symbol == "" || upQty == "" || upQty == "0")
                            {
                                return "";
                            }
                            logMessage += "--Kind=" + kind + ";bs=" + buysell + ";qty=" + qty.ToString() + ";price=" + price.ToString() + ";condition=" + cond + ";下單匣口數=" + upQty;
                        }
                    }
                    catch (Exception ex)
                    {
                        // A logging failure must not stop the key, so the message falls back to
                        // the key alone.
                        PublicVar.FillDebugLog("ShortKeyAction(e1):" + ex.Message);
                        logMessage = "快速鍵(" + key + ")";
                    }
                    PublicVar.FillDebugLog(logMessage);


                    int rowid;
                    double dprice;
                    clsBest5 b5Bid;
                    clsBest5 b5Ask;
                    switch (kind)
                    {
                        case "1":
                            //市價單
                            if (int.TryParse(upQty, out item.Qty))
                            {
                                if (buysell == "B")
                                {
                                    MarketBuyOrder(item, cond);
                                }
                                else
                                {
                                    MarketSellOrder(item, cond);
                                }
                            }
                            break;
                        case "2":
                            //刪全單
                            DelAllOrder(item);
                            break;
                        case "3":
                            //刪買單
                            DelBuyOrder(item);
                            break;
                        case "4":
                            //刪賣單
                            DelSellOrder(item);
                            break;
                        case "6":
                            //設定下單口數
                            item.Qty = qty;
                            break;
                        // Spread key for the current symbol. The box quantity is used unless the
                        // user-defined version is "B" and the row has a positive Qty, in which
                        // case the row's quantity wins. For example, box "5", row Qty 2 and
                        // version "B" make each spread order 2.
                        case "8":
                            if (buysell == "B" && (false == spreadBuy))
                            {
                                return kind;
                            }

                            if (buysell == "S" && (false == spreadSell))
                            {
                                return kind;
                            }

                            if (int.TryParse(upQty, out item.Qty))
                            {
                                if (PublicVar.UserDefineVersion == "B" && qty > 0)
                                {
                                    //指定下單口數
                                    item.Qty = qty;
                                }

                                ShortKeySpread(ref item, tradeInfo, key, buysell, memo);
                            }
                            break;
                        // DB, DS and DA go over every account in PublicVar.AccountList, not only
                        // the item's account, and do not use the item at all.
                        case "DB"://刪全部帳號買單
                            foreach (SmartAccount ta in PublicVar.AccountList.Values)
                            {
                                PublicVar.tct.CancelByAccountSide(ta.Company, ta.Account, ta.Trader, "B");
                            }
                            break;
                        case "DS"://刪全部帳號賣單
                            foreach (SmartAccount ta in PublicVar.AccountList.Values)
                            {
                                PublicVar.tct.CancelByAccountSide(ta.Company, ta.Account, ta.Trader, "S");
                            }
                            break;
                        case "DA"://刪全部帳號選取商品
                            foreach (SmartAccount ta in PublicVar.AccountList.Values)
                            {
                                PublicVar.tct.CancelByAccount(ta.Company, ta.Account, ta.Trader);
                            }
                            break;
                        case "7":
                            //開啟帳務
                            PressTradeBoxHotKey(TradeBoxHotKeyEnum.QueryFinacial, "");
                            break;
                        case "QP":
                            //開啟部位
                            PressTradeBoxHotKey(TradeBoxHotKeyEnum.QueryPosition, "");
                            break;
                        case "ST":
                            //切換商品
                            PressTradeBoxHotKey(TradeBoxHotKeyEnum.SwitchTradeBox, comid);
                            break;
                        case "QC":
                            //現價置中
                            SetTradeBoxMidRow();
                            break;
                        // B8 is a spread key tied to a commodity. For another commodity it is
                        // handed off through PressSpreadHotKey. For the current one it runs like
                        // kind "8", except that a positive row Qty always overrides the box
                        // quantity, with no version check.
                        case "B8":
                            if (comid != item.Symbol)
                            {
                                PressSpreadHotKey(key, comid, buysell, memo);
                            }
                            else
                            {
                                if (buysell == "B" && (false == spreadBuy))
                                {
                                    return kind;
                                }

                                if (buysell == "S" && (false == spreadSell))
                                {
                                    return kind;
                                }

                                if (int.TryParse(upQty, out item.Qty))
                                {
                                    if (qty > 0)
                                    {
                                        //指定下單口數
                                        item.Qty = qty;
                                    }

                                    ShortKeySpread(ref item, tradeInfo, key, buysell, memo);
                                }
                            }
                            break;
                        case "0":
                            //限價單
                            if (tradeInfo.TradeBoxList.Count > 0)
                            {
                                // When QtyByTradeBox is true, the order uses the box quantity
                                // instead of the row's Qty. The box text has already been checked
                                // above to be non-empty and not "0".
                                if (Convert.ToBoolean(row["QtyByTradeBox"]))
                                {
                                    qty = Convert.ToInt32(upQty);
                                }
                                rowid = -1;
                                // PriceKind picks the base row: "0" uses the last trade price, "1"
                                // the first bid level and "2" the first ask level. The bid and ask
                                // levels come from QuoteReport's latest best-five data, keyed as
                                // symbol, underscore, side. Any other value, or a missing quote,
                                // leaves rowid at -1 and logs a message.
                                switch (priceKind)
                                {
                                    case "0":
                                        //市價
                                        rowid = tradeInfo.TradeBoxIndex.IndexOf(item.LastMatchPrice);
                                        break;
                                    case "1":
                                        //買方一檔價
                                        b5Bid = null;
                                        if (QuoteReport.GetLastBest5(tradeInfo.Symbol + "_" + BestTypeEnum.Bid.ToString(), ref b5Bid))
                                        {
                                            dprice = 0;
                                            if (b5Bid.GetBest5Price(0, out dprice))
                                            {
                                                rowid = tradeInfo.TradeBoxIndex.IndexOf(dprice);
                                            }
                                        }
                                        break;
                                    case "2":
                                        //賣方一檔價
                                        b5Ask = null;
                                        if (QuoteReport.GetLastBest5(tradeInfo.Symbol + "_" + BestTypeEnum.Ask.ToString(), ref b5Ask))
                                        {
                                            dprice = 0;
                                            if (b5Ask.GetBest5Price(0, out dprice))
                                            {
                                                rowid = tradeInfo.TradeBoxIndex.IndexOf(dprice);
                                            }
                                        }
                                        break;
                                }
                                if (rowid > -1)
                                {
                                    // The row's Price column acts as a tick offset here, not a
                                    // price: it is cast to int, which truncates, and subtracted
                                    // from the base row. For example, a best ask at row 40 with
                                    // Price 2 places the order at TradeBoxIndex[38], and Price
                                    // -1.5 gives row 41.
                                    rowid = rowid - (int)price;
                                    double tempprice = (double)tradeInfo.TradeBoxIndex[rowid];
                                    item.Qty = qty;
                                    if (buysell == "B")
                                    {
                                        LimitBuyOrder(item, tempprice, cond);
                                    }
                                    else
                                    {
                                        LimitSellOrder(item, tempprice, cond);
                                    }
                                }
                                else
                                {
                                    PublicVar.FillMsgLog("快速鍵下單錯誤:無現價資訊");
                                }
                            }
                            break;
                        default:
                            break;
                    }
                    return kind;
                }
            }
            catch (Exception err)
            {
                PublicVar.FillDebugLog("TradeBoxFunction.ShortKeyAction:" + err.Message);
            }
            return "";
        }

        /// <summary>
        /// Spreads the grid's display width over the visible columns, giving QuoteView about 1.8
        /// columns' worth. For example, width 500 with 9 visible columns gives colCX = 500 / 9.8,
        /// rounded to 51. The other 8 columns take 408, so QuoteView gets 500 - 408 - 3 = 89.
        /// Hidden columns also get colCX but take no space. Exceptions are swallowed silently.
        /// </summary>
        public static void dgvTradeBoxResize(ref LanverelDataGridView dgvTradeBox)
        {
            try
            {
                if (dgvTradeBox.Columns.Count == 0) return;

                int totalCX = dgvTradeBox.DisplayRectangle.Width;
                int colcount = dgvTradeBox.Columns.Count;
                int colvisible = 0;
                for (int i = 0; i < colcount; i++)
                {
                    if (dgvTradeBox.Columns[i].Visible)
                    {
                        colvisible++;
                    }
                }
                int colCX = Convert.ToInt32(totalCX / (colvisible + 0.8));
                int graphCX = colCX * (colvisible - 1);
                for (int i = 0; i < dgvTradeBox.Columns.Count; i++)
                {
                    if (dgvTradeBox.Columns[i].Name.Equals("QuoteView"))
                    {
                        dgvTradeBox.Columns[i].Width = totalCX - graphCX - 3;
                    }
                    else
                    {
                        dgvTradeBox.Columns[i].Width = colCX;
                    }
                    dgvTradeBox.Columns[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                }
                // Focus goes back to the grid so keyboard short keys keep reaching it after a
                // resize.
                dgvTradeBox.Focus();
            }
            catch { }
        }

        /// <summary>
        /// Turns a click on a ladder cell into one action for one account, chosen by the column
        /// name; unlisted columns such as QuoteView do nothing. Row 0 is the totals row and is
        /// ignored. The price comes from the row's hidden Price cell. If it does not parse or is
        /// not in TradeBoxIndex, the click is dropped.
        /// </summary>
        public static void TradeBoxAction(ref LanverelDataGridView dgvTradeBox, int rowid, int colid, TradeBoxInfo tradeInfo, TradeBoxItem tradeItem, double lastMatchPrice)
        {
            try
            {
                if (rowid == 0)
                {
                    return;
                }
                string colname = dgvTradeBox.Columns[colid].Name;
                string strprice = dgvTradeBox["Price", rowid].Value.ToString();
                double price = 0;
                int status = 1;//default buy
                int qty = 0;
                if (!double.TryParse(strprice, out price))
                {
                    return;
                }
                if (!tradeInfo.TradeBoxIndex.Contains(price))
                {
                    return;
                }
                switch (colname)
                {
                    case "MITDelBQty":
                        if (int.TryParse(dgvTradeBox[colname, rowid].Value.ToString(), out qty))
                        {
                            MITTrade.DelMITTrade(tradeItem, price, "B", qty);
                        }

                        break;
                    case "MITBQty":
                        #region "MIT"
                        // A touch price needs something to compare with: the last trade price, or
                        // the reference price when there has been no trade. With neither, the
                        // click is refused with a message.
                        if (tradeInfo.ReferencePrice == 0 && lastMatchPrice == 0)
                        {
                            PublicVar.FillMsgLog("無參考價資料與最後成交價資料, 無法執行觸價委託");
                            break;
                        }
                        // Status starts at 1 and becomes 2 when the buy touch price is above the
                        // compare price. For example, with a last trade of 100, a click at 102
                        // gives status 2 and a click at 98 gives status 1. The sell side below
                        // uses the opposite test.
                        if (lastMatchPrice == 0)
                        {
                            if (price > tradeInfo.ReferencePrice)
                            {
                                status = 2;
                            }
                        }
                        else
                        {
                            if (price > lastMatchPrice)
                            {
                                status = 2;
                            }
                        }
                        MITTrade.AddMITTrade(tradeItem, price, "B", status);
                        #endregion
                        break;
                    case "OrdBQty":
                        PublicVar.tct.CancelByPrice(tradeItem, "B", price);
                        break;
                    case "BidQty":
                        // With ChangePriceFlag set, the click moves existing buy orders to this
                        // price through TradeChangePrice instead of sending a new order, and no
                        // spread orders follow.
                        if (tradeItem.ChangePriceFlag)
                        {
                            PublicVar.tct.TradeChangePrice(tradeItem, "B", price);
                        }
                        else
                        {
                            PublicVar.tct.TradeNewOrder(tradeItem, "B", price);
                            // Spread mode sends SpreadAddTickNum more orders, each
                            // SpreadTickGapNum rows further on. For example, a click on row 50
                            // with add 3, gap 2 and type "BUSD" buys at rows 50, 48, 46 and 44;
                            // any other type gives 50, 52, 54 and 56. The ask side steps the
                            // opposite way.
                            if (tradeItem.SpreadFlag)
                            {
                                int newrowid = rowid;
                                for (int i = 1; i <= tradeItem.SpreadAddTickNum; i++)
                                {
                                    if (tradeItem.SpreadType == "BUSD")
                                    {
                                        newrowid -= tradeItem.SpreadTickGapNum;
                                    }
                                    else
                                    {
                                        newrowid += tradeItem.SpreadTickGapNum;
                                    }
                                    if (newrowid <= dgvTradeBox.RowCount)
                                    {
                                        // The hidden Price column is looked up by name, so
                                        // both layouts read the price.
                                        strprice = dgvTradeBox["Price", newrowid].Value.ToString();
                                        // price is overwritten with each spread row's value.
                                        // Nothing after this case reads it.
                                        price = Convert.ToDouble(strprice);
                                        PublicVar.tct.TradeNewOrder(tradeItem, "B", price);
                                    }
                                }
                            }
                        }
                        break;
                    case "AskQty":
                        if (tradeItem.ChangePriceFlag)
                        {
                            PublicVar.tct.TradeChangePrice(tradeItem, "S", price);
                        }
                        else
                        {
                            PublicVar.tct.TradeNewOrder(tradeItem, "S", price);
                            if (tradeItem.SpreadFlag)
                            {
                                int newrowid = rowid;
                                for (int i = 1; i <= tradeItem.SpreadAddTickNum; i++)
                                {
                                    if (tradeItem.SpreadType == "BUSD")
                                    {
                                        newrowid += tradeItem.SpreadTickGapNum;
                                    }
                                    else
                                    {
                                        newrowid -= tradeItem.SpreadTickGapNum;
                                    }
                                    if (newrowid <= dgvTradeBox.RowCount)
                                    {
                                        strprice = dgvTradeBox["Price", newrowid].Value.ToString();
                                        price = Convert.ToDouble(strprice);
                                        PublicVar.tct.TradeNewOrder(tradeItem, "S", price);
                                    }
                                }
                            }
                        }
                        break;
                    case "OrdSQty":
                        PublicVar.tct.CancelByPrice(tradeItem, "S", price);
                        break;
                    case "MITSQty":
                        #region "MIT"
                        if (tradeInfo.ReferencePrice == 0 && lastMatchPrice == 0)
                        {
                            PublicVar.FillMsgLog("無參考價資料與最後成交價資料, 無法執行觸價委託");
                            break;
                        }
                        if (lastMatchPrice == 0)
                        {
                            if (price < tradeInfo.ReferencePrice)
                            {
                                status = 2;
                            }
                        }
                        else
                        {
                            if (price < lastMatchPrice)
                            {
                                status = 2;
                            }
                        }
                        MITTrade.AddMITTrade(tradeItem, price, "S", status);
                        #endregion
                        break;
                    case "MITDelSQty":
                        if (int.TryParse(dgvTradeBox[colname, rowid].Value.ToString(), out qty))
                        {
                            MITTrade.DelMITTrade(tradeItem, price, "S", qty);
                        }
                        break;
                }
            }
            catch (Exception err)
            {
                PublicVar.FillDebugLog("下單匣CellMouseClick" + err.Message);
            }
        }


        /// <summary>
        /// Same click handling as TradeBoxAction, run once for each item in tradeItems with the
        /// same row, column and price. For the MIT columns, when both the last and reference prices
        /// are 0 the compare price is 0, and the MIT order is still added. Status is declared
        /// outside the loop, but every item sees the same price and compare value, so each gets the
        /// same status.
        /// </summary>
        public static void GroupTradeAction(ref LanverelDataGridView dgvTradeBox, int rowid, int colid, TradeBoxInfo tradeInfo, List<TradeBoxItem> tradeItems, double lastMatchPrice)
        {
            try
            {
                if (rowid == 0)
                {
                    return;
                }
                string colname = dgvTradeBox.Columns[colid].Name;
                string strprice = dgvTradeBox["Price", rowid].Value.ToString();
                double price = 0;
                int status = 1;//default buy
                int qty = 0;
                if (!double.TryParse(strprice, out price))
                {
                    return;
                }
                if (!tradeInfo.TradeBoxIndex.Contains(price))
                {
                    return;
                }
                foreach (TradeBoxItem tradeItem in tradeItems)
                {
                    switch (colname)
                    {
                        case "MITDelBQty":
                            if (int.TryParse(dgvTradeBox[colname, rowid].Value.ToString(), out qty))
                            {
                                MITTrade.DelMITTrade(tradeItem, price, "B", qty);
                            }
                            break;
                        case "MITBQty":
                            // If there is no last trade, the reference price is used for the
                            // comparison, as in the single-account path.
                            if (price > ((lastMatchPrice == 0) ? tradeInfo.ReferencePrice : lastMatchPrice))
                            {
                                status = 2;
                            }

                            MITTrade.AddMITTrade(tradeItem, price, "B", status);
                            break;
                        case "OrdBQty":
                            PublicVar.tct.CancelByPrice(tradeItem, "B", price);
                            break;
                        case "BidQty":
                            if (tradeItem.ChangePriceFlag)
                            {
                                PublicVar.tct.TradeChangePrice(tradeItem, "B", price);
                                // This return leaves the loop, so items after one with
                                // ChangePriceFlag set get no action for this click.
                                return;
                            }
                            else
                            {
                                PublicVar.tct.TradeNewOrder(tradeItem, "B", price);
                                if (tradeItem.SpreadFlag)
                                {
                                    int newrowid = rowid;
                                    for (int i = 1; i <= tradeItem.SpreadAddTickNum; i++)
                                    {
                                        if (tradeItem.SpreadType == "BUSD")
                                        {
                                            newrowid -= tradeItem.SpreadTickGapNum;
                                        }
                                        else
                                        {
                                            newrowid += tradeItem.SpreadTickGapNum;
                                        }
                                        if (newrowid <= dgvTradeBox.RowCount)
                                        {
                                            strprice = dgvTradeBox["Price", newrowid].Value.ToString();
                                            // Spread prices go into their own variable so that
                                            // price keeps the clicked value for the next item in
                                            // the loop.
                                            double spreadprice = Convert.ToDouble(strprice);
                                            PublicVar.tct.TradeNewOrder(tradeItem, "B", spreadprice);
                                        }
                                    }
                                }
                            }
                            break;
                        case "AskQty":
                            if (tradeItem.ChangePriceFlag)
                            {
                                PublicVar.tct.TradeChangePrice(tradeItem, "S", price);
                                return;
                            }
                            else
                            {
                                PublicVar.tct.TradeNewOrder(tradeItem, "S", price);
                                if (tradeItem.SpreadFlag)
                                {
                                    int newrowid = rowid;
                                    for (int i = 1; i <= tradeItem.SpreadAddTickNum; i++)
                                    {
                                        if (tradeItem.SpreadType == "BUSD")
                                        {
                                            newrowid += tradeItem.SpreadTickGapNum;
                                        }
                                        else
                                        {
                                            newrowid -= tradeItem.SpreadTickGapNum;
                                        }
                                        if (newrowid <= dgvTradeBox.RowCount)
                                        {
                                            strprice = dgvTradeBox["Price", newrowid].Value.ToString();
                                            double spreadprice = Convert.ToDouble(strprice);
                                            PublicVar.tct.TradeNewOrder(tradeItem, "S", spreadprice);
                                        }
                                    }
                                }
                            }
                            break;
                        case "OrdSQty":
                            PublicVar.tct.CancelByPrice(tradeItem, "S", price);
                            break;
                        case "MITSQty":
                            // If there is no last trade, the reference price is used for the
                            // comparison, as in the single-account path.
                            if (price < ((lastMatchPrice == 0) ? tradeInfo.ReferencePrice : lastMatchPrice))
                            {
                                status = 2;
                            }

                            MITTrade.AddMITTrade(tradeItem, price, "S", status);
                            break;
                        case "MITDelSQty":
                            if (int.TryParse(dgvTradeBox[colname, rowid].Value.ToString(), out qty))
                            {
                                MITTrade.DelMITTrade(tradeItem, price, "S", qty);
                            }
                            break;
                    }
                }
            }
            catch (Exception err)
            {
                PublicVar.FillDebugLog("下單匣CellMouseClick" + err.Message);
            }
        }

        /// <summary>
        /// Builds a short text describing the spread settings, in English or Chinese by
        /// Variables.UI_Language. It also copies the three spread values from the item into the
        /// matching fields on PublicVar.fn. For example, add 3, gap 2 and "BUSD" in English give
        /// "Add3 price every2 ticks, Buy+/Sell-". Any type other than "BUSD" gets the opposite
        /// direction text.
        /// </summary>
        public static string ChangeSpreadData(TradeBoxItem TBitem)
        {
            string memo = "";
            try
            {
                if (Variables.UI_Language == "en-US")
                {
                    memo = "Add" + TBitem.SpreadAddTickNum.ToString() + " price";
                    memo += " every" + TBitem.SpreadTickGapNum.ToString() + " ticks";
                    if (TBitem.SpreadType == "BUSD")
                    {
                        memo += ", Buy+/Sell-";
                    }
                    else
                    {
                        memo += ", Buy-/Sell+";
                    }
                }
                else
                {
                    memo = "加" + TBitem.SpreadAddTickNum.ToString() + "檔";
                    memo += "隔" + TBitem.SpreadTickGapNum.ToString() + "檔";
                    if (TBitem.SpreadType == "BUSD")
                    {
                        memo += "買上賣下";
                    }
                    else
                    {
                        memo += "買下賣上";
                    }
                }
                PublicVar.fn.SpreadAddTickNum = TBitem.SpreadAddTickNum;
                PublicVar.fn.SpreadTickGapNum = TBitem.SpreadTickGapNum;
                PublicVar.fn.SpreadType = TBitem.SpreadType;
            }
            catch (Exception err)
            {
                PublicVar.FillDebugLog("TradeBoxFunction.ChangeSpreadData:" + err.Message);
            }
            return memo;
        }

        /// <summary>
        /// Packs five order settings into a Hashtable under fixed keys. All values are strings
        /// except ActNo, which is the account's Key. If reading a value throws, the entries added
        /// so far are still returned.
        /// </summary>
        public static Hashtable GetVariableHashData(TradeBoxItem TBitem, bool MITEnable)
        {
            Hashtable ht = new Hashtable();
            try
            {
                ht.Add("ActNo", TBitem.TAccount.Key);
                ht.Add("OrderCondition", TBitem.TimeInForce);
                ht.Add("PositionEffect", TBitem.PositionEffect);
                ht.Add("OrderQty", TBitem.Qty.ToString());
                ht.Add("MIT", MITEnable.ToString());
            }
            catch (Exception err)
            {
                PublicVar.FillDebugLog("TradeBoxFunction.GetVariableHashData:" + err.Message);
            }
            return ht;
        }

        /// <summary>
        /// Scrolls the ladder so row is the first one shown below the totals row. Mono's grid only
        /// stores FirstDisplayedScrollingRowIndex; it scrolls to the current cell, so the current
        /// cell is moved to the last row of that view (it comes into view at the bottom) and then
        /// to row (at the top, if it is above the view), in the first column, so nothing scrolls
        /// sideways.
        /// </summary>
        private static void ShowFirstRow(LanverelDataGridView dgvTradeBox, int row)
        {
            dgvTradeBox.FirstDisplayedScrollingRowIndex = row;
            int col = 0;
            // Stops at the first visible column. A grid with no visible column runs past the end
            // and throws to the caller, where it is logged.
            while (!dgvTradeBox.Columns[col].Visible)
            {
                col++;
            }
            // Counting row 0, frozen at the top, N fully shown rows leave N - 1 for scrolling, so
            // the bottom of the new view is row + N - 2, capped at the last row. For example, row
            // 30 with 20 shown and 100 rows gives 48.
            int last = Math.Min(row + dgvTradeBox.DisplayedRowCount(false) - 2, dgvTradeBox.RowCount - 1);
            dgvTradeBox.CurrentCell = dgvTradeBox[col, last];
            dgvTradeBox.CurrentCell = dgvTradeBox[col, row];
        }

        /// <summary>
        /// 送最後現價給中間列
        /// </summary>
        /// <param name="TradeInfo"></param>
        /// <param name="findPrice"></param>
        /// <param name="dgvTradeBox"></param>
        /// <param name="firstQuote"></param>
        public static void SetMatchPriceInMidRow(TradeBoxInfo TradeInfo, double findPrice, ref LanverelDataGridView dgvTradeBox, bool firstQuote)
        {
            try
            {
                if (TradeInfo == null)
                {
                    return;
                }
                // Keeps the row of findPrice in view. On the first quote, or in Center display
                // mode, it always recenters. Otherwise it scrolls only when the price row leaves
                // the current view; a price with no row leaves the view as it is.
                int index = TradeInfo.GetTradeBoxIndex(findPrice);
                if (index > -1 && dgvTradeBox.RowCount > 0)
                {
                    int displayedRowCount = dgvTradeBox.DisplayedRowCount(false);
                    int maxDisplayRow = dgvTradeBox.FirstDisplayedScrollingRowIndex + displayedRowCount - 1;
                    

                    // The centered start is half a view above the price row, held back so the view
                    // does not run past the last row. For example, with 200 rows and 21 shown, a
                    // price at row 100 starts the view at 90. At row 195, the start of 185 is held
                    // to 179. At row 5, the start of -5 is set to 1, the first row below the
                    // frozen totals row.
                    int newDisplaingRow = index - displayedRowCount / 2;
                    if(newDisplaingRow > dgvTradeBox.RowCount - displayedRowCount)
                    {
                        newDisplaingRow = dgvTradeBox.RowCount - displayedRowCount;
                    }

                    if(newDisplaingRow < 0)
                    {
                        newDisplaingRow = 1;
                    }

                    if (firstQuote)
                    {
                        //開啟時第一筆置中
                        ShowFirstRow(dgvTradeBox, newDisplaingRow);
                    }
                    else if (PublicVar.fn.QuoteDisplayMode == ModeType.Center)
                    {
                        ////報價中間行置中
                        ShowFirstRow(dgvTradeBox, newDisplaingRow);
                    }
                    else
                    {
                        // Edge mode: a price above the view becomes its first row, and one at or
                        // below the last fully shown row becomes its bottom row.
                        if (index < dgvTradeBox.FirstDisplayedScrollingRowIndex)
                        {
                            ShowFirstRow(dgvTradeBox, index);
                        }
                        else if (index >= maxDisplayRow)
                        {
                            ShowFirstRow(dgvTradeBox, index - displayedRowCount + 1);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                PublicVar.FillDebugLog("frmTradeBox.SetMatchPriceInMidRow:" + e.Message);
            }
        }

        /// <summary>
        /// 強制串流現價置中 OR 前一筆資料
        /// </summary>
        /// <param name="TradeInfo"></param>
        public static void ForceMatchPriceInMidRow(TradeBoxInfo TradeInfo, ref LanverelDataGridView dgvTradeBox, TradeBoxItem TBitem)
        {
            try
            {
                if (TradeInfo == null)
                {
                    return;
                }
                // The reference price is used only when there has been no trade and a reference
                // exists. Otherwise the last trade price is used, even when it is 0, and a price
                // with no ladder row leaves the view as it is.
                if (TBitem.LastMatchPrice == 0 && TBitem.ReferencePrice > 0)
                {
                    ForceMatchPriceInMidRow(TradeInfo, ref dgvTradeBox, TBitem.ReferencePrice);
                }
                else
                {
                    ForceMatchPriceInMidRow(TradeInfo, ref dgvTradeBox, TBitem.LastMatchPrice);
                }
            }
            catch (Exception e)
            {
                PublicVar.FillDebugLog("frmTradeBox.ForceMatchPriceInMidRow:" + e.Message);
            }
        }

        /// <summary>
        /// 指定價格置中
        /// </summary>
        /// <param name="TradeInfo"></param>
        /// <param name="dgvTradeBox"></param>
        /// <param name="relationPrice"></param>
        public static void ForceMatchPriceInMidRow(TradeBoxInfo TradeInfo, ref LanverelDataGridView dgvTradeBox, double relationPrice)
        {
            try
            {
                if (TradeInfo == null)
                {
                    return;
                }
                // Centers relationPrice with the same arithmetic as SetMatchPriceInMidRow, but
                // ignores the display mode and always scrolls.
                int index = TradeInfo.GetTradeBoxIndex(relationPrice);
                if (index > -1 && dgvTradeBox.RowCount > 0)
                {
                    int displayedRowCount = dgvTradeBox.DisplayedRowCount(false);


                    int newDisplaingRow = index - displayedRowCount / 2;
                    if (newDisplaingRow > dgvTradeBox.RowCount - displayedRowCount)
                    {
                        newDisplaingRow = dgvTradeBox.RowCount - displayedRowCount;
                    }

                    if (newDisplaingRow < 0)
                    {
                        newDisplaingRow = 1;
                    }

                    ShowFirstRow(dgvTradeBox, newDisplaingRow);

                }
            }
            catch (Exception e)
            {
                PublicVar.FillDebugLog("frmTradeBox.ForceMatchPriceInMidRow:" + e.Message);
            }
        }

        /// <summary>
        /// 將按鈕名稱帶入下單熱鍵
        /// </summary>
        /// <param name="HotCommodity"></param>
        /// <param name="HotCommodityAlias"></param>
        /// <param name="btn"></param>
        public static void SetHotCommodity(string HotCommodity, string HotCommodityAlias, ref Label btn)
        {
            try
            {
                // A non-empty alias is shown as it is. Otherwise the commodity text is resolved
                // through CommodityFunction.GetCommodityBase, and the label changes only if the
                // result is Checked. Empty text leaves the label unchanged.
                if (HotCommodityAlias == "" || HotCommodityAlias == null)
                {
                    if (!(HotCommodity == "" || HotCommodity == null))
                    {
                        CommodityBase comBase = null;
                        // Text with a space is split at the first space: "ABC XY Z" gives the ID
                        // "ABC" and the rest "XY Z", which go to the three-argument overload.
                        if (HotCommodity.Contains(" "))
                        {
                            string cid = HotCommodity.Split(' ')[0];
                            string comyms = HotCommodity.Substring(cid.Length + 1);
                            comBase = CommodityFunction.GetCommodityBase(PublicVar.tct.tfcom, cid, comyms);
                        }
                        else
                        {
                            comBase = CommodityFunction.GetCommodityBase(PublicVar.tct.tfcom, HotCommodity);
                        }

                        // A null result throws here and is logged, leaving the label unchanged.
                        if (comBase.Checked)
                        {
                            if (comBase.IsTimexCommodity)
                            {
                                // When IsTimexCommodity is set, type 'F' shows ComCname plus
                                // ComYM1 from its fifth character on. Other types drop ComName
                                // from ComCname and add a second line with the strike price and
                                // ComCP.
                                if (comBase.ComType == 'F')
                                {
                                    btn.Text = comBase.ComCname + " " + comBase.ComYM1.Substring(4);
                                }
                                else
                                {
                                    btn.Text = comBase.ComCname.Replace(comBase.ComName, "") + " " + comBase.ComYM1.Substring(4) + System.Environment.NewLine + comBase.ComStrikePrice.ToString() + " " + comBase.ComCP.ToString();
                                }
                            }
                            else
                            {
                                btn.Text = comBase.ComNameDisplay;
                            }
                        }
                    }
                }
                else
                {
                    btn.Text = HotCommodityAlias;
                }
            }
            catch (Exception err)
            {
                PublicVar.FillDebugLog("TradeBoxFunction.SetHotCommodity:" + err.Message);
            }
        }
    }
}
