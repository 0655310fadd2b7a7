/*
 * Shows a live trade-by-trade table for one quote. Each match event from the subscribed BasicQuote
 * becomes a DisplayData row inserted at the head of DataSets_, the list is trimmed to maxCount,
 * and the virtual-mode grid reads cell text and colours back out through CellValueNeeded.
 * ChangeData swaps the subscription and resets the rows. The quote handler, the row-count combo
 * and ChangeData all edit DataSets_, which has to hold at least as many entries as the grid has
 * rows. Row count, colours, font, column widths and splitter position are written to
 * TickTableSetting.xml on closing and read back on Load, which then reapplies the row count and
 * opens any preset ComID.
 */
using System;
using System.Data;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ixsaFen;

namespace ZalnoDor
{
    public partial class frmTickTable : Form
    {
        /// <summary>
        /// One grid row held as display text. Every field starts as an empty string, which
        /// CellValueNeeded shows as a blank cell.
        /// </summary>
        private class DisplayData        
        {
            public string time;               // 時間
            public string bid;                // 買進價
            public string ask;                // 賣出價
            public string match;              // 成交價
            public string chg;                // 漲跌
            public string qty;                // 單量
            public string totalqty;             // 總量

            public DisplayData()
            {
                time = "";
                bid = "";
                ask = "";
                match = "";
                chg = "";
                qty = "";
                totalqty = "";
            }
        }

        /// <summary>
        /// Rows are kept newest first, so index 0 is the latest trade and maps straight to grid row
        /// 0. The list is locked while the quote handler or the row-count combo changes it.
        /// </summary>
        private List<DisplayData> DataSets_ = new List<DisplayData>();

        /// <summary>
        /// Quote currently subscribed to, or null while no commodity is shown. ChangeData and
        /// FormClosing detach its onQuoteEvent before dropping it.
        /// </summary>
        private BasicQuote bq;
        /// <summary>
        /// Number of rows kept and shown. It is replaced by the number parsed from the selected
        /// combo item, and becomes 0 if that text is not an integer.
        /// </summary>
        private int maxCount = 20;          // 最大顯示筆數

        /// <summary>
        /// Colours for the single-trade quantity: InColor when the trade price is at or below the
        /// bid, OutColor when it is at or above the ask.
        /// </summary>
        private Color InColor = System.Drawing.Color.SkyBlue;       // 內盤顏色
        private Color OutColor = System.Drawing.Color.Red;          // 外盤顏色

        /// <summary>
        /// Symbol of the shown commodity. If it is set before the form loads, Load opens it;
        /// ChangeData updates it only after a successful lookup.
        /// </summary>
        internal string ComID = "";

        internal int FormNo;
        /// <summary>
        /// Position saved by SetPosition and reapplied in Load.
        /// </summary>
        private int formtop, formleft;

        public frmTickTable()
        {
            InitializeComponent();

            // The seven unbound text columns are built in code. Their Name values are the keys
            // CellValueNeeded switches on, and LoadSetting and SaveSetting use them for widths, so
            // a rename has to be made in all three places. Headers are in English only when
            // Variables.UI_Language is en-US.
            DataGridViewColumn c0 = new DataGridViewTextBoxColumn();
            dgvTickTable.Columns.Add(c0);
            c0.Name = "columnTime";
            c0.HeaderText =  (Variables.UI_Language =="en-US")? "Time":"時間";
            c0.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            c0.SortMode = DataGridViewColumnSortMode.NotSortable;
            c0.ReadOnly = true;

            DataGridViewColumn c1 = new DataGridViewTextBoxColumn();
            c1.Name = "columnBestBid";
            c1.HeaderText = (Variables.UI_Language =="en-US")? "Bought Price":"買進價";
            c1.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;            
            c1.SortMode = DataGridViewColumnSortMode.NotSortable;
            c1.ReadOnly = true;
            dgvTickTable.Columns.Add(c1);

            DataGridViewColumn c2 = new DataGridViewTextBoxColumn();
            c2.Name = "columnBestAsk";
            c2.HeaderText = (Variables.UI_Language =="en-US")? "Sold Price":"賣出價";
            c2.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            c2.SortMode = DataGridViewColumnSortMode.NotSortable;
            c2.ReadOnly = true;
            dgvTickTable.Columns.Add(c2);

            DataGridViewColumn c3 = new DataGridViewTextBoxColumn();
            c3.Name = "columnMatch";
            c3.HeaderText = (Variables.UI_Language =="en-US")? "Filled Price":"成交價";
            c3.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            c3.SortMode = DataGridViewColumnSortMode.NotSortable;
            c3.ReadOnly = true;
            dgvTickTable.Columns.Add(c3);

            DataGridViewColumn c4 = new DataGridViewTextBoxColumn();
            c4.Name = "columnChgPts";
            c4.HeaderText = (Variables.UI_Language =="en-US")? "Up/Down":"漲跌";
            c4.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            c4.SortMode = DataGridViewColumnSortMode.NotSortable;
            c4.ReadOnly = true;
            dgvTickTable.Columns.Add(c4);

            DataGridViewColumn c5 = new DataGridViewTextBoxColumn();
            c5.Name = "columnMatchQty";
            c5.HeaderText =  (Variables.UI_Language =="en-US")? "Quantity per Order":"單量";
            c5.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            c5.SortMode = DataGridViewColumnSortMode.NotSortable;
            c5.ReadOnly = true;
            dgvTickTable.Columns.Add(c5);

            DataGridViewColumn c6 = new DataGridViewTextBoxColumn();
            c6.Name = "columnTotalQty";
            c6.HeaderText = (Variables.UI_Language =="en-US")? "Total Volume" : "總量";
            c6.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            c6.SortMode = DataGridViewColumnSortMode.NotSortable;
            c6.ReadOnly = true;
            dgvTickTable.Columns.Add(c6);

            // In virtual mode the grid keeps no values and asks CellValueNeeded for each visible
            // cell, so the row text lives only in DataSets_.
            dgvTickTable.VirtualMode = true;            //設定為虛擬模式
            dgvTickTable.CellValueNeeded += new DataGridViewCellValueEventHandler(dgvTickTable_CellValueNeeded);
            dgvTickTable.CellFormatting += new DataGridViewCellFormattingEventHandler(dgvTickTable_CellFormatting);
            dgvTickTable.Paint += new PaintEventHandler(dgvTickTable_Paint);
            dgvTickTable.GridColor = Color.Silver;
            // SelectedIndexChanged is already wired by InitializeComponent, so this assignment
            // runs cbDisplayRows_SelectedIndexChanged, which sets maxCount from item 19 and pads
            // DataSets_.
            cbDisplayRows.SelectedIndex = 19;
            dgvTickTable.RowCount = maxCount;

            // Adds 20 blank rows on top of any the handler already added, so the list holds at
            // least 20 entries before the first paint.
            for (int i = 0; i < 20; i++)
            {
                DataSets_.Add(new DisplayData());
            }

            // Default grid font; LoadSetting replaces it when a settings file exists.
            dgvTickTable.Font = new Font("Arimo", 11, FontStyle.Regular);

            btnInColor.BackColor = InColor;
            btnOutColor.BackColor = OutColor;

            // Starts with no highlighted cell, and SelectionChanged keeps it that way.
            dgvTickTable.ClearSelection();
        }
        /// <summary>
        /// Clamps the requested bounds before applying them: left and top below 10 become 10, and a
        /// width or height below 200 keeps the current size. For example, SetPosition(5, 300, 150,
        /// 400) gives Left 10, Top 300, the old Width and Height 400. Left and top are also stored
        /// for Load, and the window is set back to normal state.
        /// </summary>
        public void SetPosition(int left, int top, int width, int hight)
        {
            // Any exception while setting bounds is caught and ignored, leaving whatever part was
            // already applied.
            try
            {
                if (left < 10)
                {
                    left = 10;
                }
                if (top < 10)
                {
                    top = 10;
                }
                if (width < 200)
                {
                    width = this.Width;
                }
                if (hight < 200)
                {
                    hight = this.Height;
                }

                this.Left = left;
                this.Top = top;
                this.Width = width;
                this.Height = hight;

                this.formleft = left;
                this.formtop = top;
                this.WindowState = FormWindowState.Normal;
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// Sets alternating row backgrounds on every paint: even rows black, odd rows dark slate
        /// grey, and all text white. Because it runs on each repaint, it also covers rows added
        /// when maxCount grows.
        /// </summary>
        private void dgvTickTable_Paint(object sender, PaintEventArgs e)
        {
            for (int i = 0; i < dgvTickTable.Rows.Count; i++)
            {
                /** 處理行交錯換色功能 **/
                if ((i % 2) == 0)
                {
                    dgvTickTable.Rows[i].DefaultCellStyle.BackColor = Color.Black;
                }
                else
                {
                    dgvTickTable.Rows[i].DefaultCellStyle.BackColor = Color.DarkSlateGray;
                }
                dgvTickTable.Rows[i].DefaultCellStyle.ForeColor = Color.White;
            }
        }
        private void dgvTickTable_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.RowIndex > dgvTickTable.RowCount) return;
                // Nothing can be shown while the list is empty.
                if (DataSets_.Count <= 0) return;

                switch (dgvTickTable.Columns[e.ColumnIndex].Name)
                {
                    case "columnTime":
                        e.Value = DataSets_[e.RowIndex].time;
                        break;
                    case "columnBestBid":
                        e.Value = DataSets_[e.RowIndex].bid;
                        break;
                    case "columnBestAsk":
                        e.Value = DataSets_[e.RowIndex].ask;
                        break;
                    case "columnMatch":
                        e.Value = DataSets_[e.RowIndex].match;                        
                        break;
                    case "columnChgPts":
                        // Change text rules: an empty string shows nothing and leaves the colour
                        // as it was, and "0" is white. A value without a leading minus gets ▲ in
                        // pink; one with it gets ▼ in pale green, so "-1.5" shows as "▼ -1.5".
                        if (DataSets_[e.RowIndex].chg == "")
                        {
                            e.Value = "";
                            break;
                        }
                        else if (DataSets_[e.RowIndex].chg == "0")
                        {
                            e.Value = DataSets_[e.RowIndex].chg;
                            dgvTickTable[e.ColumnIndex, e.RowIndex].Style.ForeColor = Color.White;
                        }
                        else
                        {
                            if (!DataSets_[e.RowIndex].chg.StartsWith("-"))
                            {
                                e.Value = "▲ " + DataSets_[e.RowIndex].chg;
                                dgvTickTable[e.ColumnIndex, e.RowIndex].Style.ForeColor = Color.Pink;
                            }
                            else
                            {
                                e.Value =  "▼ " + DataSets_[e.RowIndex].chg;
                                dgvTickTable[e.ColumnIndex, e.RowIndex].Style.ForeColor = Color.PaleGreen;
                            }
                        }
                        break;
                    case "columnMatchQty":
                        // The quantity needs all three prices; if any of them is missing, the cell
                        // gets no value.
                        if (String.IsNullOrEmpty(DataSets_[e.RowIndex].match) || String.IsNullOrEmpty(DataSets_[e.RowIndex].ask) || String.IsNullOrEmpty(DataSets_[e.RowIndex].bid))
                        {
                            return;
                        }

                        // Colour depends on where the trade hit. With bid 100 and ask 101, a match
                        // of 101 uses OutColor, 100 uses InColor, and 100.5 falls between and is
                        // white. The ask test runs first, so when bid and ask are equal, a match
                        // at that price takes OutColor.
                        if (Convert.ToDouble(DataSets_[e.RowIndex].match) >= Convert.ToDouble(DataSets_[e.RowIndex].ask))
                        {
                            e.Value = DataSets_[e.RowIndex].qty;
                            dgvTickTable[e.ColumnIndex, e.RowIndex].Style.ForeColor = OutColor;
                        }
                        else if (Convert.ToDouble(DataSets_[e.RowIndex].match) <= Convert.ToDouble(DataSets_[e.RowIndex].bid))
                        {
                            e.Value = DataSets_[e.RowIndex].qty;
                            dgvTickTable[e.ColumnIndex, e.RowIndex].Style.ForeColor = InColor;
                        }
                        else
                        {
                            e.Value = DataSets_[e.RowIndex].qty;
                            dgvTickTable[e.ColumnIndex, e.RowIndex].Style.ForeColor = Color.White;
                        }
                        break;
                    case "columnTotalQty":
                        e.Value = DataSets_[e.RowIndex].totalqty;
                        break;
                }
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog(this.Name + " : CellValueNeeded " + ex.Message);
            }
        }
        private void dgvTickTable_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Under Mono the cell's style is taken before CellValueNeeded colours it for the trade
            // now in its row, so the colour just set is put on the style the cell paints with
            // (header cells have no row).
            Color c = e.RowIndex < 0 ? Color.Empty : dgvTickTable[e.ColumnIndex, e.RowIndex].Style.ForeColor;
            // Color.Empty means CellValueNeeded never coloured this cell, so the column's default
            // fore colour is left in place.
            if (!c.IsEmpty) e.CellStyle.ForeColor = c;
        }
        /// <summary>
        /// Opens the commodity picker modally and passes it ChangeData as its
        /// SelectCommodityDelegate, together with PublicVar.tct.tfcom and PublicVar.ps.
        /// </summary>
        private void llComID_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            frmCommodity frmCommodity = new frmCommodity(PublicVar.tct.tfcom, new SelectCommodityDelegate(ChangeData), PublicVar.ps, false);
            frmCommodity.ShowDialog(this);
        }
        /// <summary>
        /// Re-reads maxCount from the selected item text and grows DataSets_ to at least that many
        /// entries before the grid gets that row count, so CellValueNeeded stays inside the list. A
        /// smaller count leaves the extra entries in the list until the next match event trims
        /// them. Load also calls this method directly with null arguments.
        /// </summary>
        private void cbDisplayRows_SelectedIndexChanged(object sender, EventArgs e)
        {
            int.TryParse(cbDisplayRows.Items[cbDisplayRows.SelectedIndex].ToString(), out maxCount);
            lock (DataSets_)
            {
                while (DataSets_.Count < maxCount)
                {
                    DataSets_.Add(new DisplayData());
                }
            }
            dgvTickTable.RowCount = maxCount;
        }
        /// <summary>
        /// Picks the inside-trade colour. Quantity cells take it up the next time the grid asks for
        /// their values.
        /// </summary>
        private void btnInColor_Click(object sender, EventArgs e)
        {
            ColorDialog dlg = new ColorDialog();
            if (dlg.ShowDialog() != DialogResult.Cancel)
            {
                System.Drawing.Color c = dlg.Color;
                InColor = c;
                btnInColor.BackColor = c;
                int nColor = c.ToArgb();
            }
        }
        /// <summary>
        /// Picks the outside-trade colour, applied the same way as InColor on the next value
        /// request.
        /// </summary>
        private void btnOutColor_Click(object sender, EventArgs e)
        {
            ColorDialog dlg = new ColorDialog();
            if (dlg.ShowDialog() != DialogResult.Cancel)
            {
                System.Drawing.Color c = dlg.Color;
                OutColor = c;
                btnOutColor.BackColor = c;
                int nColor = c.ToArgb();
            }
        }
        /// <summary>
        /// Opens the font dialog on the grid's current font and applies the choice only when the
        /// dialog is not cancelled.
        /// </summary>
        private void btnFontSetting_Click(object sender, EventArgs e)
        {
            FontDialog dlg = new FontDialog();
            dlg.Font = dgvTickTable.Font;
            if (dlg.ShowDialog() != DialogResult.Cancel)
            {
                dgvTickTable.Font = dlg.Font;
            }
        }
        /// <summary>
        /// Switches the table to another symbol. It detaches the old quote's handler and refills
        /// DataSets_ with maxCount blank rows, then looks up the symbol through
        /// PublicVar.QM.GetQuote with the "TIMEX" argument and subscribes. An empty symbol or a
        /// failed lookup leaves the form with no quote, the title 分時表 and the link text 選取商品. ComID
        /// changes only when a quote is found.
        /// </summary>
        public void ChangeData(string symbol)
        {
            try
            {
                this.Text = "分時表";

                if (bq != null)
                {                    
                    bq.onQuoteEvent -= bq_onQuoteEvent;
                    bq = null;
                    // Blank rows are refilled at once so the list still covers every grid row.
                    DataSets_.Clear();
                    for (int i = 0; i < maxCount; i++)
                    {
                        DataSets_.Add(new DisplayData());
                    }
                }

                llComID.Text = "選取商品";

                if (symbol != "")
                {
                    bq = PublicVar.QM.GetQuote(symbol, "TIMEX");
                    if (bq != null)
                    {                        
                        bq.onQuoteEvent += new BasicQuote.QuoteEventHandle(bq_onQuoteEvent);
                        ComID = symbol;
                        llComID.Text = bq.CB.ComNameDisplay;
                        this.Text = bq.CB.ComNameDisplay + " 分時表";
                        // Repaints so the reset rows replace the previous symbol's trades on
                        // screen.
                        dgvTickTable.Invalidate();
                        this.Focus();
                    }
                }
            }
            catch (Exception e)
            {
                PublicVar.FillDebugLog(this.Name + ".ChangeTradeBoxData:" + e.Message);
            }
        }
        /// <summary>
        /// Handles quote events and uses only MatchEvent. Each trade becomes a new row built from
        /// the quote's latest time, best bid and ask (index 0 of BidPrice and AskPrice), last
        /// price, change, last quantity and total quantity, all stored as text.
        /// </summary>
        void bq_onQuoteEvent(EventType type, BasicQuote quote)
        {
            switch (type)
            {
                case EventType.MatchEvent:
                    lock (DataSets_)
                    {
                        DisplayData dd = new DisplayData();
                        dd.time = quote.LastTime;
                        dd.bid = quote.BidPrice[0].ToString();
                        dd.ask = quote.AskPrice[0].ToString();
                        dd.match = quote.LastPrice.ToString();
                        dd.chg = quote.UpDownPts.ToString();
                        dd.qty = quote.LastQty.ToString();
                        dd.totalqty = quote.TotalQty.ToString();

                        // Newest first: with maxCount 20 and 20 rows, the insert makes 21 and the
                        // loop removes index 20, the oldest row. If maxCount was lowered, the loop
                        // removes every row past the new count.
                        DataSets_.Insert(0, dd);

                        while (DataSets_.Count > maxCount)
                        {
                            DataSets_.RemoveAt(maxCount);
                        }
                        // Invalidate only marks the grid for repaint; the new values are read
                        // through CellValueNeeded when it paints.
                        dgvTickTable.Invalidate();
                    }
                    break;
                default:
                    break;
            }
        }
        /// <summary>調整商品名稱位置順序</summary>
        /// <param name="ComName">商品名稱</param>
        /// <returns>回傳修正過後商品名稱</returns>
        private string ReSortComName(string ComName)
        {
            string newstring = "";
            // Splits on single spaces. Two parts are swapped, so "A B" gives "B A". Four parts
            // come back as third, fourth, second, first, so "A B C D" gives "C D B A". Any other
            // count returns the name unchanged.
            string[] strSplit = ComName.Split(' ');
            if (strSplit.Length == 2)
            { newstring = strSplit[1] + " " + strSplit[0]; }
            else if (strSplit.Length == 4)
            {
                newstring = strSplit[2] + " " + strSplit[3] + " " + strSplit[1] + " " + strSplit[0];
            }
            else
                newstring = ComName;
            return newstring;
        }
        /// <summary>
        /// 展開與隱藏設定區域
        /// </summary>
        private void btnSettingArea_Click(object sender, EventArgs e)
        {
            // A splitter distance of 0 hides the settings panel, and clicking again reopens it at
            // 120 pixels. The button arrows show which way the next click will go.
            if (splitContainer1.SplitterDistance>0)
            {
                splitContainer1.SplitterDistance = 0;
                btnSettingArea.Text = ">>>>>>";
            }
            else
            {
                splitContainer1.SplitterDistance = 120;
                btnSettingArea.Text = "<<<<<<";
            }
        }
        /// <summary>
        /// Reads the first row of TickTableSetting.xml under PublicVar.pathLog into a table whose
        /// string columns are declared first, so ReadXml loads the values as text against this
        /// schema. Values are applied in this order: row-count index, colours, font, column widths,
        /// splitter distance.
        /// </summary>
        private void LoadSetting()
        {
            DataTable dtDetailFormSetting = new DataTable("QtySetting");

            dtDetailFormSetting.Columns.Add("DisplayRows", typeof(string));
            dtDetailFormSetting.Columns.Add("InColor", typeof(string));
            dtDetailFormSetting.Columns.Add("OutColor", typeof(string));
            dtDetailFormSetting.Columns.Add("FontName", typeof(string));
            dtDetailFormSetting.Columns.Add("FontSize", typeof(string));
            dtDetailFormSetting.Columns.Add("FontBold", typeof(string));
            dtDetailFormSetting.Columns.Add("FontItalic", typeof(string));
            dtDetailFormSetting.Columns.Add("ColumnTimeWidth", typeof(string));
            dtDetailFormSetting.Columns.Add("ColumnBidWidth", typeof(string));
            dtDetailFormSetting.Columns.Add("ColumnAskWidth", typeof(string));            
            dtDetailFormSetting.Columns.Add("ColumnMatchWidth", typeof(string));
            dtDetailFormSetting.Columns.Add("ColumnChgWidth", typeof(string));
            dtDetailFormSetting.Columns.Add("ColumnMatchQtyWidth", typeof(string));
            dtDetailFormSetting.Columns.Add("ColumnTotalQtyWidth", typeof(string));
            dtDetailFormSetting.Columns.Add("SplitWidth", typeof(string));

            dtDetailFormSetting.ReadXml(PublicVar.pathLog + "\\TickTableSetting.xml");

            if (dtDetailFormSetting.Rows.Count > 0)
            {
                if (dtDetailFormSetting.Columns.Contains("DisplayRows"))
                {
                    int index = 0;
                    // DisplayRows stores the combo index, not a row count; text that does not
                    // parse gives index 0.
                    int.TryParse(dtDetailFormSetting.Rows[0]["DisplayRows"].ToString(), out index);
                    cbDisplayRows.SelectedIndex = index;
                }

                // A colour that does not parse gives 0, which Color.FromArgb turns into fully
                // transparent black.
                int nColor = 0;
                if (dtDetailFormSetting.Columns.Contains("InColor"))
                {
                    int.TryParse(dtDetailFormSetting.Rows[0]["InColor"].ToString(), out nColor);
                    btnInColor.BackColor = Color.FromArgb(nColor);
                    InColor = Color.FromArgb(nColor);
                }
                if (dtDetailFormSetting.Columns.Contains("OutColor"))
                {
                    int.TryParse(dtDetailFormSetting.Rows[0]["OutColor"].ToString(), out nColor);
                    btnOutColor.BackColor = Color.FromArgb(nColor);
                    OutColor = Color.FromArgb(nColor);
                }
                if (dtDetailFormSetting.Columns.Contains("FontName") && dtDetailFormSetting.Columns.Contains("FontSize") && dtDetailFormSetting.Columns.Contains("FontBold") && dtDetailFormSetting.Columns.Contains("FontItalic"))
                {
                    // Only FontBold decides the style: "True" in any letter case makes the font
                    // bold, and anything else gives regular. Convert.ToSingle here, and
                    // Convert.ToInt16 below, throw on text that is not a number, and nothing in
                    // LoadSetting catches that.
                    if (dtDetailFormSetting.Rows[0]["FontBold"].ToString().Equals("True", StringComparison.OrdinalIgnoreCase))
                    {
                        dgvTickTable.Font = new Font(dtDetailFormSetting.Rows[0]["FontName"].ToString(), Convert.ToSingle(dtDetailFormSetting.Rows[0]["FontSize"].ToString()), FontStyle.Bold);
                    }
                    else
                    {
                        dgvTickTable.Font = new Font(dtDetailFormSetting.Rows[0]["FontName"].ToString(), Convert.ToSingle(dtDetailFormSetting.Rows[0]["FontSize"].ToString()));
                    }
                }

                if (dtDetailFormSetting.Columns.Contains("ColumnTimeWidth") && dtDetailFormSetting.Columns.Contains("ColumnBidWidth") && dtDetailFormSetting.Columns.Contains("ColumnAskWidth") && dtDetailFormSetting.Columns.Contains("ColumnMatchWidth") && dtDetailFormSetting.Columns.Contains("ColumnChgWidth") && dtDetailFormSetting.Columns.Contains("ColumnMatchQtyWidth") && dtDetailFormSetting.Columns.Contains("ColumnTotalQtyWidth"))
                {
                    // Widths are set by column Name, so these names have to match the ones the
                    // constructor gives the columns.
                    dgvTickTable.Columns["columnTime"].Width = Convert.ToInt16(dtDetailFormSetting.Rows[0]["ColumnTimeWidth"].ToString());
                    dgvTickTable.Columns["columnBestBid"].Width = Convert.ToInt16(dtDetailFormSetting.Rows[0]["ColumnBidWidth"].ToString());
                    dgvTickTable.Columns["columnBestAsk"].Width = Convert.ToInt16(dtDetailFormSetting.Rows[0]["ColumnAskWidth"].ToString());
                    dgvTickTable.Columns["columnMatch"].Width = Convert.ToInt16(dtDetailFormSetting.Rows[0]["ColumnMatchWidth"].ToString());
                    dgvTickTable.Columns["columnChgPts"].Width = Convert.ToInt16(dtDetailFormSetting.Rows[0]["ColumnChgWidth"].ToString());
                    dgvTickTable.Columns["columnMatchQty"].Width = Convert.ToInt16(dtDetailFormSetting.Rows[0]["ColumnMatchQtyWidth"].ToString());
                    dgvTickTable.Columns["columnTotalQty"].Width = Convert.ToInt16(dtDetailFormSetting.Rows[0]["ColumnTotalQtyWidth"].ToString());
                }

                if (dtDetailFormSetting.Columns.Contains("SplitWidth"))
                {
                    // Restores the splitter, so a panel hidden with btnSettingArea stays hidden
                    // after the form reopens.
                    splitContainer1.SplitterDistance = Convert.ToInt16(dtDetailFormSetting.Rows[0]["SplitWidth"].ToString());
                }
            }
        }

        /// <summary>
        /// Writes one row with the same fifteen columns LoadSetting declares and overwrites
        /// TickTableSetting.xml. Values are stored in text form: Bold is written as True or False,
        /// which LoadSetting compares without regard to case. Colours are ToArgb integers, and the
        /// font size is in points, matching the point unit that new Font(name, size) uses when
        /// loading.
        /// </summary>
        private void SaveSetting()
        {
            DataTable dtDetailFormSetting = new DataTable("QtySetting");

            dtDetailFormSetting.Columns.Add("DisplayRows", typeof(string));
            dtDetailFormSetting.Columns.Add("InColor", typeof(string));
            dtDetailFormSetting.Columns.Add("OutColor", typeof(string));
            dtDetailFormSetting.Columns.Add("FontName", typeof(string));
            dtDetailFormSetting.Columns.Add("FontSize", typeof(string));
            dtDetailFormSetting.Columns.Add("FontBold", typeof(string));
            dtDetailFormSetting.Columns.Add("FontItalic", typeof(string));
            dtDetailFormSetting.Columns.Add("ColumnTimeWidth", typeof(string));
            dtDetailFormSetting.Columns.Add("ColumnBidWidth", typeof(string));
            dtDetailFormSetting.Columns.Add("ColumnAskWidth", typeof(string));
            dtDetailFormSetting.Columns.Add("ColumnMatchWidth", typeof(string));
            dtDetailFormSetting.Columns.Add("ColumnChgWidth", typeof(string));
            dtDetailFormSetting.Columns.Add("ColumnMatchQtyWidth", typeof(string));
            dtDetailFormSetting.Columns.Add("ColumnTotalQtyWidth", typeof(string));
            dtDetailFormSetting.Columns.Add("SplitWidth", typeof(string));

            DataRow drDetailFormInsert = dtDetailFormSetting.NewRow();
            drDetailFormInsert["DisplayRows"] = cbDisplayRows.SelectedIndex;
            drDetailFormInsert["InColor"] = InColor.ToArgb();
            drDetailFormInsert["OutColor"] = OutColor.ToArgb();
            drDetailFormInsert["FontName"] = dgvTickTable.Font.Name;
            drDetailFormInsert["FontSize"] = dgvTickTable.Font.SizeInPoints;
            drDetailFormInsert["FontBold"] = dgvTickTable.Font.Bold;
            drDetailFormInsert["FontItalic"] = dgvTickTable.Font.Italic;
            drDetailFormInsert["ColumnTimeWidth"] = dgvTickTable.Columns["columnTime"].Width;
            drDetailFormInsert["ColumnBidWidth"] = dgvTickTable.Columns["columnBestBid"].Width;
            drDetailFormInsert["ColumnAskWidth"] = dgvTickTable.Columns["columnBestAsk"].Width;
            drDetailFormInsert["ColumnMatchWidth"] = dgvTickTable.Columns["columnMatch"].Width;
            drDetailFormInsert["ColumnChgWidth"] = dgvTickTable.Columns["columnChgPts"].Width;
            drDetailFormInsert["ColumnMatchQtyWidth"] = dgvTickTable.Columns["columnMatchQty"].Width;
            drDetailFormInsert["ColumnTotalQtyWidth"] = dgvTickTable.Columns["columnTotalQty"].Width;
            drDetailFormInsert["SplitWidth"] = splitContainer1.SplitterDistance;

            dtDetailFormSetting.Rows.Add(drDetailFormInsert);

            dtDetailFormSetting.WriteXml(PublicVar.pathLog + "\\TickTableSetting.xml");
        }

        /// <summary>
        /// Detaches the quote handler so no more match events reach this form, then saves the
        /// layout. The settings file is rewritten each time the form closes.
        /// </summary>
        private void frmTickTable_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (bq != null)
            {                
                bq.onQuoteEvent -= bq_onQuoteEvent;
            }

            bq = null;

            SaveSetting();
        }

        private void frmTickTable_Load(object sender, EventArgs e)
        {
            // Moves the form back to the position stored by SetPosition, which stays at 0,0 if
            // SetPosition was never called.
            this.Left = this.formleft;
            this.Top = this.formtop;

            if (File.Exists(PublicVar.pathLog + "\\TickTableSetting.xml"))
            {
                LoadSetting();
                // Called directly because assigning the same SelectedIndex raises no change event;
                // without this, maxCount and the grid row count would not follow the loaded index.
                cbDisplayRows_SelectedIndexChanged(null, null);
            }

            // A ComID set before the form was shown opens that symbol now.
            if (!String.IsNullOrEmpty(ComID))
            {
                ChangeData(ComID);
            }
        }

        /// <summary>
        /// Clears any selection as soon as it happens, so no cell is ever shown highlighted.
        /// </summary>
        private void dgvTickTable_SelectionChanged(object sender, EventArgs e)
        {
            dgvTickTable.ClearSelection();
        }
    }
}
