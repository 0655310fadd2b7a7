/*
 * Shows live quotes in a read-only, virtual-mode DataGridView, one row per subscribed BasicQuote,
 * with the row index equal to the quote's index in QuoteList_. AddBasicQuote and RemoveBasicQuote
 * change the list and the grid's RowCount together and attach or detach a handler on each quote's
 * onQuoteEvent. That handler only invalidates the cells touched by each event type, and the grid
 * then raises CellValueNeeded, which reads the current values straight from the quote in the list.
 * Release detaches every handler and empties the list; its summary asks callers to run it when the
 * window closes. Pressing the mouse on a data cell raises onGridMouseDownEvent with that row's
 * quote, and any selection is cleared as soon as it changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ZalnoDor.Controls
{
    /// <summary>
    /// 報價軌
    /// </summary>
    public partial class QuoteBoardGrid : UserControl
    {
        /// <summary>
        /// Holds the subscribed quotes in display order: item i is painted on grid row i.
        /// AddBasicQuote rejects duplicates, so each quote appears at most once.
        /// </summary>
        private List<BasicQuote> QuoteList_ = new List<BasicQuote>();
        private Timer _timer = new Timer();//更新的計時器
        public QuoteBoardGrid()
        {
            // InitializeComponent creates dgvQuoteBoard, so it must run before InitGrid adds the
            // columns to it.
            InitializeComponent();
            InitGrid();
            // Starts with no highlighted cell; dgvQuoteBoard_SelectionChanged keeps it that way
            // later on.
            this.dgvQuoteBoard.ClearSelection();

            _timer.Interval = 1000;//1秒
            _timer.Stop();
            _timer.Tick += new EventHandler(_timer_Tick);
            
        }

        #region Event Implement
        /// <summary>
        /// Subscribers receive the BasicQuote of the row the mouse was pressed on, not the row
        /// index or cell value.
        /// </summary>
        public delegate void OnGridMouseDownEventHandle(BasicQuote bq);
        public event OnGridMouseDownEventHandle onGridMouseDownEvent;
        #endregion

        void _timer_Tick(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// 釋放報價報的自身所登錄的事件。視窗關閉的時候一定需要此動做，否則可能會發生錯誤
        /// </summary>
        public void Release()
        {
            // Takes the lock on the list instance while handlers are detached and the list is
            // emptied.
            lock (QuoteList_)
            {
                if (QuoteList_.Count > 0)
                {
                    for (int i = 0; i < QuoteList_.Count; i++)
                    {
                        // A new delegate built from the same target and method counts as equal, so
                        // this removes the handler added in AddBasicQuote.
                        QuoteList_[i].onQuoteEvent -= new BasicQuote.QuoteEventHandle(QuoteBoardGrid_onQuoteEvent);
                    }
                    // After this, QuoteList_.Count is 0, and the bounds check in CellValueNeeded
                    // returns early for any row the grid still asks about.
                    QuoteList_.Clear();
                }
            }

        }
        /// <summary>
        /// 初始化DataGridView。增加報價欄位
        /// </summary>
        private void InitGrid()
        {
            // Every column follows the same pattern: read-only, not sortable so row order stays
            // tied to list order, and centred. The Name strings are the keys used by the
            // CellValueNeeded switch and the InvalidateCell lookups, so a rename must be made in
            // all three places.
            DataGridViewTextBoxColumn column_Exchange = new DataGridViewTextBoxColumn();
            column_Exchange.ReadOnly = true;
            column_Exchange.SortMode = DataGridViewColumnSortMode.NotSortable;
            column_Exchange.HeaderText = "交易所";
            column_Exchange.Name = "column_Exchange";
            column_Exchange.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            column_Exchange.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dgvQuoteBoard.Columns.Add(column_Exchange);

            DataGridViewTextBoxColumn column_CmdID = new DataGridViewTextBoxColumn();
            column_CmdID.ReadOnly = true;
            column_CmdID.SortMode = DataGridViewColumnSortMode.NotSortable;
            column_CmdID.HeaderText = "商品";
            column_CmdID.Name = "column_CmdID";
            column_CmdID.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            column_CmdID.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dgvQuoteBoard.Columns.Add(column_CmdID);

            DataGridViewTextBoxColumn column_YM = new DataGridViewTextBoxColumn();
            column_YM.ReadOnly = true;
            column_YM.SortMode = DataGridViewColumnSortMode.NotSortable;
            column_YM.HeaderText = "年月";
            column_YM.Name = "column_YM";
            column_YM.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            column_YM.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dgvQuoteBoard.Columns.Add(column_YM);

            DataGridViewTextBoxColumn column_StrikePrice = new DataGridViewTextBoxColumn();
            column_StrikePrice.ReadOnly = true;
            column_StrikePrice.SortMode = DataGridViewColumnSortMode.NotSortable;
            column_StrikePrice.HeaderText = "履約價";
            column_StrikePrice.Name = "column_StrikePrice";
            column_StrikePrice.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            column_StrikePrice.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dgvQuoteBoard.Columns.Add(column_StrikePrice);

            DataGridViewTextBoxColumn column_BidPrice = new DataGridViewTextBoxColumn();
            column_BidPrice.ReadOnly = true;
            column_BidPrice.SortMode = DataGridViewColumnSortMode.NotSortable;
            column_BidPrice.HeaderText = "買價";
            column_BidPrice.Name = "column_BidPrice";
            column_BidPrice.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            column_BidPrice.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dgvQuoteBoard.Columns.Add(column_BidPrice);

            DataGridViewTextBoxColumn column_AskPrice = new DataGridViewTextBoxColumn();
            column_AskPrice.ReadOnly = true;
            column_AskPrice.SortMode = DataGridViewColumnSortMode.NotSortable;
            column_AskPrice.HeaderText = "賣價";
            column_AskPrice.Name = "column_AskPrice";
            column_AskPrice.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            column_AskPrice.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dgvQuoteBoard.Columns.Add(column_AskPrice);

            DataGridViewTextBoxColumn column_LastPrice = new DataGridViewTextBoxColumn();
            column_LastPrice.ReadOnly = true;
            column_LastPrice.SortMode = DataGridViewColumnSortMode.NotSortable;
            column_LastPrice.HeaderText = "成交價";
            column_LastPrice.Name = "column_LastPrice";
            column_LastPrice.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            column_LastPrice.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dgvQuoteBoard.Columns.Add(column_LastPrice);

            DataGridViewTextBoxColumn column_UpDownPts = new DataGridViewTextBoxColumn();
            column_UpDownPts.ReadOnly = true;
            column_UpDownPts.SortMode = DataGridViewColumnSortMode.NotSortable;
            column_UpDownPts.HeaderText = "漲跌";
            column_UpDownPts.Name = "column_UpDownPts";
            column_UpDownPts.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            column_UpDownPts.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dgvQuoteBoard.Columns.Add(column_UpDownPts);

            DataGridViewTextBoxColumn column_LastQty = new DataGridViewTextBoxColumn();
            column_LastQty.ReadOnly = true;
            column_LastQty.SortMode = DataGridViewColumnSortMode.NotSortable;
            column_LastQty.HeaderText = "現量";
            column_LastQty.Name = "column_LastQty";
            column_LastQty.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            column_LastQty.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dgvQuoteBoard.Columns.Add(column_LastQty);

            DataGridViewTextBoxColumn column_TotalQty = new DataGridViewTextBoxColumn();
            column_TotalQty.ReadOnly = true;
            column_TotalQty.SortMode = DataGridViewColumnSortMode.NotSortable;
            column_TotalQty.HeaderText = "總量";
            column_TotalQty.Name = "column_TotalQty";
            column_TotalQty.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            column_TotalQty.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dgvQuoteBoard.Columns.Add(column_TotalQty);

            DataGridViewTextBoxColumn column_BidQty = new DataGridViewTextBoxColumn();
            column_BidQty.ReadOnly = true;
            column_BidQty.SortMode = DataGridViewColumnSortMode.NotSortable;
            column_BidQty.HeaderText = "買量";
            column_BidQty.Name = "column_BidQty";
            column_BidQty.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            column_BidQty.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dgvQuoteBoard.Columns.Add(column_BidQty);

            DataGridViewTextBoxColumn column_AskQty = new DataGridViewTextBoxColumn();
            column_AskQty.ReadOnly = true;
            column_AskQty.SortMode = DataGridViewColumnSortMode.NotSortable;
            column_AskQty.HeaderText = "賣量";
            column_AskQty.Name = "column_AskQty";
            column_AskQty.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            column_AskQty.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dgvQuoteBoard.Columns.Add(column_AskQty);

            DataGridViewTextBoxColumn column_Symbol = new DataGridViewTextBoxColumn();
            column_Symbol.ReadOnly = true;
            column_Symbol.SortMode = DataGridViewColumnSortMode.NotSortable;
            column_Symbol.HeaderText = "商品碼";
            column_Symbol.Name = "column_Symbol";
            column_Symbol.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            column_Symbol.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dgvQuoteBoard.Columns.Add(column_Symbol);



            // Hidden columns stay in the grid and still get invalidated by quote events;
            // CellValueNeeded fills them if they are made visible.
            this.dgvQuoteBoard.Columns["column_BidQty"].Visible = false;
            this.dgvQuoteBoard.Columns["column_AskQty"].Visible = false;
            this.dgvQuoteBoard.Columns["column_StrikePrice"].Visible = false;
        }


        /// <summary>
        /// 當Quote有新資訊時
        /// </summary>
        /// <param name="type"></param>
        /// <param name="quote"></param>
        void QuoteBoardGrid_onQuoteEvent(EventType type, BasicQuote quote)
        {

            // Events from quotes that are no longer in the list, for example after
            // RemoveBasicQuote or Release, are ignored.
            if (this.QuoteList_.Contains(quote))
            {
                // The list index is used directly as the grid row index, which holds because rows
                // and list items are added and removed together.
                int _rowIndex = QuoteList_.IndexOf(quote);
                switch (type)
                {
                    case EventType.MatchEvent:
                        #region mathcEvent
                        // InvalidateCell only marks the cell for repainting; the grid then raises
                        // CellValueNeeded for it, and that handler fetches the new value.
                        dgvQuoteBoard.InvalidateCell(this.dgvQuoteBoard.Columns["column_LastPrice"].Index, _rowIndex);//最新價
                        dgvQuoteBoard.InvalidateCell(this.dgvQuoteBoard.Columns["column_LastQty"].Index, _rowIndex);//現量
                        dgvQuoteBoard.InvalidateCell(this.dgvQuoteBoard.Columns["column_TotalQty"].Index, _rowIndex);//總量
                        dgvQuoteBoard.InvalidateCell(this.dgvQuoteBoard.Columns["column_UpDownPts"].Index, _rowIndex);//漲跌
                        #endregion
                        break;
                    // Both event types refresh the same cells: bid/ask prices, their hidden
                    // quantity columns, and total quantity.
                    case EventType.BestPriceEvent:
                    case EventType.BasicDataArrivedEvent:
                        #region BestPriceEvent||BasicDataArrivedEvent
                        dgvQuoteBoard.InvalidateCell(this.dgvQuoteBoard.Columns["column_AskPrice"].Index, _rowIndex);//賣價
                        dgvQuoteBoard.InvalidateCell(this.dgvQuoteBoard.Columns["column_BidPrice"].Index, _rowIndex);//買價

                        dgvQuoteBoard.InvalidateCell(this.dgvQuoteBoard.Columns["column_AskQty"].Index, _rowIndex);//賣量
                        dgvQuoteBoard.InvalidateCell(this.dgvQuoteBoard.Columns["column_BidQty"].Index, _rowIndex);//買量

                        dgvQuoteBoard.InvalidateCell(this.dgvQuoteBoard.Columns["column_TotalQty"].Index, _rowIndex);//總量
                        #endregion
                        break;
                    // These event types leave every cell as it is.
                    case EventType.KBarFinished:
                    case EventType.IndexQuoteArrived:
                        #region KBarFinished||IndexQuoteArrived
                        //do nothing.
                        #endregion
                        break;
                }

            }

        }


        //當Data時
        private void dgvQuoteBoard_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            // The grid can ask for a row the list does not have, such as during RowCount changes
            // in AddBasicQuote or after Release; such requests get no value.
            if (e.RowIndex < 0 || e.RowIndex >= QuoteList_.Count)
                return;

            // Dispatch is by column Name, not position, so reordering the columns in InitGrid does
            // not change which value each cell shows.
            switch (this.dgvQuoteBoard.Columns[e.ColumnIndex].Name)
            {
                #region Case
                case "column_Exchange":     //交易所
                    e.Value = QuoteList_[e.RowIndex].CB.Exchange;
                    break;
                case "column_CmdID":        //商品
                    e.Value = QuoteList_[e.RowIndex].CB.ComCname;
                    break;
                case "column_YM":           //年月
                    e.Value = QuoteList_[e.RowIndex].CB.ComYM1;
                    break;
                case "column_StrikePrice":  //履約價
                    // Only quotes whose ComType is 'O' show a strike: ComStrikePrice and ComCP
                    // joined by one space. Every other type shows "--".
                    if (QuoteList_[e.RowIndex].CB.ComType == 'O')
                    {
                        e.Value = QuoteList_[e.RowIndex].CB.ComStrikePrice + " " + QuoteList_[e.RowIndex].CB.ComCP;
                    }
                    else
                    {
                        e.Value = "--";
                    }
                    break;
                case "column_BidPrice":     //買價
                    // Shows element 0 of the BidPrice array; AskPrice below is read the same way.
                    e.Value = QuoteList_[e.RowIndex].BidPrice[0].ToString();
                    break;
                case "column_AskPrice":     //賣價
                    e.Value = QuoteList_[e.RowIndex].AskPrice[0].ToString();
                    break;
                case "column_LastPrice":    //成交價
                    e.Value = QuoteList_[e.RowIndex].LastPrice.ToString();
                    break;
                case "column_UpDownPts":    //漲跌價
                    e.Value = QuoteList_[e.RowIndex].UpDownPts.ToString();
                    break;
                case "column_LastQty":      //現量
                    e.Value = QuoteList_[e.RowIndex].LastQty.ToString();
                    break;
                case "column_TotalQty":     //總量
                    e.Value = QuoteList_[e.RowIndex].TotalQty.ToString();
                    break;
                case "column_BidQty":       //買量
                    // A zero bid total is shown as an empty cell instead of "0"; the ask total
                    // below uses the same rule.
                    if (QuoteList_[e.RowIndex].BidTotalQty == 0)
                    {
                        e.Value = "";
                    }
                    else
                    {
                        e.Value = QuoteList_[e.RowIndex].BidTotalQty.ToString();
                    }
                    break;
                case "column_AskQty":       //賣量
                    if (QuoteList_[e.RowIndex].AskTotalQty == 0)
                    {
                        e.Value = "";
                    }
                    else
                    {
                        e.Value = QuoteList_[e.RowIndex].AskTotalQty.ToString();
                    }
                    break;
                case "column_Symbol":       //商品碼
                    e.Value = QuoteList_[e.RowIndex].CB.Symbol;
                    break;
                // Any column name not listed leaves e.Value unset, so the cell stays blank.
                default:
                    break;
                    #endregion
            }
        }

        //當滑鼠點擊DataGridView Cell時
        private void dgvQuoteBoard_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Clicks on the header row (row index -1) or on rows beyond the list raise no event.
            if (e.RowIndex < 0 || e.RowIndex >= QuoteList_.Count || e.ColumnIndex < 0 || e.ColumnIndex > dgvQuoteBoard.Columns.Count)
            {
                return;
            }
            // With no subscribers the click is ignored.
            if (onGridMouseDownEvent != null) onGridMouseDownEvent(QuoteList_[e.RowIndex]);
        }

        //增加訂閱行情
        public void AddBasicQuote(BasicQuote bq)
        {
            // A quote already in the list is skipped, so its handler is never attached twice.
            if (QuoteList_.Contains(bq)) return;

            //DataGridView 最終列
            dgvQuoteBoard.RowCount = QuoteList_.Count + 1;

            bq.onQuoteEvent += new BasicQuote.QuoteEventHandle(QuoteBoardGrid_onQuoteEvent);

            QuoteList_.Add(bq);

            dgvQuoteBoard.Invalidate();
        }
        //移除訂閱行情
        public void RemoveBasicQuote(BasicQuote bq)
        {
            if (!QuoteList_.Contains(bq)) return;

            // The handler is detached first so no further quote event can reach this control for
            // the quote being removed.
            this.QuoteList_[QuoteList_.IndexOf(bq)].onQuoteEvent -= new BasicQuote.QuoteEventHandle(QuoteBoardGrid_onQuoteEvent);

            //DataGridView 最終列
            dgvQuoteBoard.RowCount = QuoteList_.Count - 1;

            QuoteList_.RemoveAt(QuoteList_.IndexOf(bq));

            dgvQuoteBoard.Invalidate();
        }

        //當選擇勾選改變時
        private void dgvQuoteBoard_SelectionChanged(object sender, EventArgs e)
        {
            // Clearing on every change keeps the grid free of any highlighted cell or row. Clicks
            // still reach subscribers through CellMouseDown instead.
            dgvQuoteBoard.ClearSelection();
        }
    }
}
