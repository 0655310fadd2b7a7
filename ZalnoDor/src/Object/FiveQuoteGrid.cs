/*
 * Shows five bid and ask levels of one BasicQuote in a four-column virtual-mode grid, with a bar
 * above it that splits its width by total bid versus total ask quantity. SetQuote swaps the quote,
 * clears the remembered quantities and subscribes to the quote's event. The event handler marks
 * changed quantity cells, starts their fade counters and redraws the bar, while the grid pulls
 * every cell's text and colour back through CellValueNeeded. A one-second timer counts the fades
 * down, left clicks raise onMouseDownEvent with the clicked level's price, and Release detaches
 * everything.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZalnoDor.Controls
{
    public class FiveQuoteGrid : UserControl
    {
        /// <summary>
        /// isBidSide is true for clicks in the two bid columns and false for the two ask columns;
        /// price is the price of the clicked level, taken from the quote rather than from the cell
        /// text.
        /// </summary>
        public delegate void FiveQuoteGridMouseDownEventHandle(string  symbol, double price, bool isBidSide);
        public event FiveQuoteGridMouseDownEventHandle onMouseDownEvent;
        /// <summary>
        /// Quote being shown; while it is null every cell is blank, clicks are ignored and the bar
        /// stays white.
        /// </summary>
        BasicQuote  _bq;
        /// <summary>
        /// Set by Release so that a tick already in progress stops touching the grid.
        /// </summary>
        bool bClose;
        int[,]  beforeBidQty=new int[5,2];//記錄五檔揭示之前數量 與閃爍計數器
        int[,]  beforeAskQty=new int [5,2];

        /// <summary>
        /// Ticks every second on the UI thread to count the fade counters down; it is started only
        /// when a non-null quote is set.
        /// </summary>
        System.Windows.Forms.Timer _timer=null;

        private System.ComponentModel.IContainer components = null;
        private DataGridView dgvFiveQuote;
        private PictureBox pictureBox;
        private Panel panel1;

        /// <summary>
        /// The grid runs in virtual mode, so it stores no values and asks CellValueNeeded for each
        /// cell it paints; the bar's bitmap is created by the SizeChanged handler wired in
        /// InitializeComponent.
        /// </summary>
        public FiveQuoteGrid(BasicQuote bq)
        {
            InitializeComponent();
            InitGrid();
            this.dgvFiveQuote.CellValueNeeded += new DataGridViewCellValueEventHandler(dgvFiveQuote_CellValueNeeded);
            this.dgvFiveQuote.CellMouseDown += new DataGridViewCellMouseEventHandler(dgvFiveQuote_CellMouseDown);
            

            this.dgvFiveQuote.RowHeadersVisible = false;
            this.dgvFiveQuote.VirtualMode = true;
            this.dgvFiveQuote.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvFiveQuote.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;

            this.dgvFiveQuote.BackgroundColor = System.Drawing.Color.Black;
            _timer = new Timer();
            _timer.Interval = 1000;
            _timer.Enabled = false;
            _timer.Tick += new EventHandler(_timer_Tick);
            // Passing null builds an empty control, and a quote can be attached later through
            // SetQuote.
            if (bq != null)
                SetQuote(bq);
        }

        /// <summary>
        /// Each tick lowers every non-zero counter by one and repaints that cell, column 0 for bid
        /// quantity and column 3 for ask quantity, so a counter set to 4 fades out over about four
        /// seconds.
        /// </summary>
        void _timer_Tick(object sender, EventArgs e)
        {
            for (int x = 0; x < 5; x++)
            {
                if (bClose)
                    return;
                if (beforeBidQty[x, 1] > 0)
                {
                    beforeBidQty[x, 1]--;
                    dgvFiveQuote.InvalidateCell(0, x);
                }
                if (beforeAskQty[x, 1] > 0)
                {
                    beforeAskQty[x, 1]--;
                    dgvFiveQuote.InvalidateCell(3, x);
                }
            }
        }

        /// <summary>
        /// The quote's event holds a reference to this control until the handler is removed here;
        /// the timer is disposed, so call this once when the control is discarded.
        /// </summary>
        public void Release()
        {
            bClose = true;
            _timer.Tick -= _timer_Tick;
            _timer.Stop();
            _timer.Dispose();
            if(_bq!=null)
            _bq.onQuoteEvent -= _bq_onQuoteEvent;
        }

        /// <summary>
        /// Columns are added as bid quantity, bid price, ask price, ask quantity, and the indexes 0
        /// to 3 used by the event, click and tick handlers rely on that order; bid columns are red,
        /// ask columns green.
        /// </summary>
        void InitGrid()
        {
            DataGridViewTextBoxColumn dataCol = new DataGridViewTextBoxColumn();
            dataCol.Name = "BidQty";
            dataCol.ReadOnly = true;
            dataCol.HeaderText = "買量";
            dataCol.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataCol.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataCol.DefaultCellStyle.BackColor = System.Drawing.Color.Black;
            dataCol.DefaultCellStyle.ForeColor = System.Drawing.Color.Red; 
            dataCol.SortMode = DataGridViewColumnSortMode.NotSortable;
            DataGridViewTextBoxColumn BidPriceCol = new DataGridViewTextBoxColumn();
            BidPriceCol.Name = "BidPrice";
            BidPriceCol.ReadOnly = true;
            BidPriceCol.HeaderText = "買價";
            BidPriceCol.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            BidPriceCol.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            BidPriceCol.DefaultCellStyle.BackColor = System.Drawing.Color.Black;
            BidPriceCol.DefaultCellStyle.ForeColor = System.Drawing.Color.Red;
            BidPriceCol.SortMode = DataGridViewColumnSortMode.NotSortable;

            DataGridViewTextBoxColumn AskPriceCol = new DataGridViewTextBoxColumn();
            AskPriceCol.Name = "AskPrice";
            AskPriceCol.ReadOnly = true;
            AskPriceCol.HeaderText = "賣價";
            AskPriceCol.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            AskPriceCol.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            AskPriceCol.DefaultCellStyle.BackColor = System.Drawing.Color.Black;
            AskPriceCol.DefaultCellStyle.ForeColor = System.Drawing.Color.Green;
            AskPriceCol.SortMode = DataGridViewColumnSortMode.NotSortable;
            DataGridViewTextBoxColumn AskQtyCol = new DataGridViewTextBoxColumn();
            AskQtyCol.Name = "AskQty";
            AskQtyCol.ReadOnly = true;
            AskQtyCol.HeaderText = "賣量";
            AskQtyCol.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            AskQtyCol.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            AskQtyCol.DefaultCellStyle.BackColor = System.Drawing.Color.Black;
            AskQtyCol.DefaultCellStyle.ForeColor = System.Drawing.Color.Green;
            AskQtyCol.SortMode = DataGridViewColumnSortMode.NotSortable;

            dgvFiveQuote.Columns.Add(dataCol);
            dgvFiveQuote.Columns.Add(BidPriceCol);
            dgvFiveQuote.Columns.Add(AskPriceCol);
            dgvFiveQuote.Columns.Add(AskQtyCol);
            // One fixed row per level; row x shows index x of the quote's arrays.
            dgvFiveQuote.RowCount = 5;
            for (int x = 0; x < dgvFiveQuote.RowCount; x++)
            {
                // Heights come from the grid's height at this moment: at 131 pixels each row gets
                // (131 - 10) / 5 = 24. They are not recomputed on resize.
                dgvFiveQuote.Rows[x].Height = (dgvFiveQuote.Height - 10) / 5;
            }


            dgvFiveQuote.ClearSelection();
        }

        /// <summary>
        /// Stops the timer and detaches the old quote before resetting the counters, so nothing for
        /// the old quote lands on the new state. Removing a new delegate instance works because
        /// delegates compare equal by target and method. With fresh zero arrays, the first quantity
        /// event flashes every level whose quantity is non-zero.
        /// </summary>
        public void SetQuote(BasicQuote bq)
        {
            _timer.Stop();
            if (_bq != null)
                _bq.onQuoteEvent -= new BasicQuote.QuoteEventHandle(_bq_onQuoteEvent);
            beforeBidQty = new int[5, 2];
            beforeAskQty = new int[5, 2];
            _bq = bq;
            if (_bq != null)
            {
                _bq.onQuoteEvent += new BasicQuote.QuoteEventHandle(_bq_onQuoteEvent);
                dgvFiveQuote.Invalidate();
                _timer.Start();
            }

        }

        /// <summary>
        /// A level flashes only when its quantity differs from the last one seen: going from 12 to
        /// 15 stores 15, sets the counter to 4 and repaints the cell. Match events repaint only the
        /// two price columns so the last-price highlight moves.
        /// </summary>
        void _bq_onQuoteEvent(EventType type, BasicQuote quote)
        {

            switch (type)
            {
                case EventType.BestPriceEvent:
                case EventType.BasicDataArrivedEvent:
                    for (int x = 0; x < 5; x++)
                    {
                        if (beforeBidQty[x, 0] != quote.BidQty[x])
                        {
                            beforeBidQty[x, 0] = quote.BidQty[x];
                            beforeBidQty[x, 1] = 4;
                            dgvFiveQuote.InvalidateCell(0, x);
                        }
                        if (beforeAskQty[x, 0] != quote.AskQty[x])
                        {
                            beforeAskQty[x, 0] = quote.AskQty[x];
                            beforeAskQty[x, 1] = 4;
                            dgvFiveQuote.InvalidateCell(3, x);
                        }
                    }
                     // The bar draws into the bitmap created by the size handler, so that handler
                     // must have run first.
                     RefreshPicture();
                    break;
                case EventType.MatchEvent:
                    dgvFiveQuote.InvalidateColumn(1);
                    dgvFiveQuote.InvalidateColumn(2);
                    break;
            }
        }

        /// <summary>
        /// RowIndex is -1 for header clicks, which the range check drops; without subscribers
        /// nothing happens.
        /// </summary>
        void dgvFiveQuote_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (_bq == null)
                return;
            if ((e.RowIndex < 0) || (e.RowIndex >= 5))
                return;
            if (onMouseDownEvent == null)
                return;
            if (e.Button == MouseButtons.Left)
            {
                if ((e.ColumnIndex == 0) || (e.ColumnIndex == 1))
                {

                    onMouseDownEvent(_bq.CB.Symbol, _bq.BidPrice[e.RowIndex], true);

                }
                else if ((e.ColumnIndex == 2) || (e.ColumnIndex == 3))
                {
                    onMouseDownEvent(_bq.CB.Symbol, _bq.AskPrice[e.RowIndex], false);
                }
            }
        }

        /// <summary>
        /// Called for each visible cell the grid paints, including after every InvalidateCell or
        /// InvalidateColumn; besides the text it sets the cell background, so colour always follows
        /// the current counters and last price. Columns are matched by name.
        /// </summary>
        void dgvFiveQuote_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            if ((e.RowIndex < 0) || (e.RowIndex >= 5))
                return;
            if ((e.ColumnIndex < 0) || (e.ColumnIndex > 3))
                return;
            if (_bq == null)
            {
                e.Value = "";
                return;
            }
            switch (dgvFiveQuote.Columns[e.ColumnIndex].Name)
            {
                case "BidQty":
                    // A zero quantity shows as an empty cell.
                    if (_bq.BidQty[e.RowIndex] == 0)
                    {
                        e.Value = "";
                        return;
                    }
                    e.Value = _bq.BidQty[e.RowIndex].ToString();
                    if (beforeBidQty[e.RowIndex, 1] > 0)
                    {
                        // Counter 4 gives RGB(64,64,64), then 48, 32 and 16 as the timer counts
                        // down, then black once it reaches 0.
                        int val = beforeBidQty[e.RowIndex, 1] * 16;
                        dgvFiveQuote.Rows[e.RowIndex].Cells["BidQty"].Style.BackColor = Color.FromArgb(val, val, val);
                    }
                    else
                        dgvFiveQuote.Rows[e.RowIndex].Cells["BidQty"].Style.BackColor = Color.Black;
                    break;
                case "BidPrice":
                    e.Value = _bq.BidPrice[e.RowIndex].ToString();
                    // A bid level exactly equal to the last price is highlighted yellow; a last
                    // price of 0 counts as no trade, so nothing is highlighted then.
                    if ((_bq.BidPrice[e.RowIndex] == _bq.LastPrice) && (_bq.LastPrice>0))
                    {
                        dgvFiveQuote.Rows[e.RowIndex].Cells["BidPrice"].Style.BackColor = Color.Yellow;
                    }
                    else
                        dgvFiveQuote.Rows[e.RowIndex].Cells["BidPrice"].Style.BackColor = Color.Black;
                    break;
                case "AskPrice":
                    e.Value = _bq.AskPrice[e.RowIndex].ToString();
                    if ((_bq.AskPrice[e.RowIndex] == _bq.LastPrice) && (_bq.LastPrice>0))
                    {
                        dgvFiveQuote.Rows[e.RowIndex].Cells["AskPrice"].Style.BackColor = Color.Yellow;
                    }
                    else
                        dgvFiveQuote.Rows[e.RowIndex].Cells["AskPrice"].Style.BackColor = Color.Black;
                    break;
                case "AskQty":
                    if (_bq.AskQty[e.RowIndex] == 0)
                    {
                        e.Value = "";
                        return;
                    }
                    e.Value = _bq.AskQty[e.RowIndex].ToString();
                    if (beforeAskQty[e.RowIndex, 1] > 0)
                    {
                        int val = beforeAskQty[e.RowIndex, 1] * 16;
                        dgvFiveQuote.Rows[e.RowIndex].Cells["AskQty"].Style.BackColor = Color.FromArgb(val, val, val);
                    }
                    else
                        dgvFiveQuote.Rows[e.RowIndex].Cells["AskQty"].Style.BackColor = Color.Black;
                    break;
                default:
                    break;
            }

        }


        void dgvFiveQuote_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
        }

        /// <summary>
        /// Clearing on every change keeps any cell from showing as selected.
        /// </summary>
        void dgvFiveQuote_SelectionChanged(object sender, EventArgs e)
        {
            dgvFiveQuote.ClearSelection();
        }

        /// <summary>
        /// Keeps the bar's panel as wide as the grid and makes a new bitmap at the picture box's
        /// size, then redraws so the bar fits the new width.
        /// </summary>
        private void dgvFiveQuote_SizeChanged(object sender, EventArgs e)
        {
            panel1.Width = dgvFiveQuote.Width;
            bmp = new Bitmap(pictureBox.Width, pictureBox.Height);
            g = Graphics.FromImage(bmp);
            g.Clear(Color.White);
            RefreshPicture();
        }

        /// <summary>
        /// Drawing surface for the bar; both are replaced on every grid resize.
        /// </summary>
        Bitmap bmp;
        Graphics g;
        /// <summary>
        /// Splits the picture box width by total quantity: width 212 with 300 bid and 100 ask gives
        /// rate 0.53, bid width 159 and ask width 53. The bid part fades red to yellow, the ask
        /// part yellow to green, with a black line at the split. If either total is zero the bar
        /// stays white.
        /// </summary>
        void RefreshPicture()
        {
            g.Clear(Color.White);

            if (_bq != null)
            {
                if ((_bq.AskTotalQty > 0) && (_bq.BidTotalQty > 0))
                {
                    double totalQty = _bq.BidTotalQty + _bq.AskTotalQty;
                    double rate = (double)pictureBox.Width / totalQty;
                    int bidWidth = (int)(rate * _bq.BidTotalQty);
                    // Ask takes the remainder, so truncating bidWidth leaves no gap at the right
                    // edge.
                    int AskWidth = pictureBox.Width - bidWidth;
                    if (bidWidth > 0)
                    {
                        Rectangle rec = new Rectangle(0, 0, bidWidth, pictureBox.Height);
                        System.Drawing.Drawing2D.LinearGradientBrush br = new System.Drawing.Drawing2D.LinearGradientBrush(rec, Color.Red, Color.Yellow, 30);
                        g.FillRectangle(br, 0, 0, bidWidth, pictureBox.Height);

                        Pen p = new Pen(Color.Black, 2);
                        g.DrawLine(p, bidWidth, 0, bidWidth, pictureBox.Height);
                    }
                    if (AskWidth > 0)
                    {
                        Rectangle rec1 = new Rectangle(bidWidth, 0, AskWidth, pictureBox.Height);
                        System.Drawing.Drawing2D.LinearGradientBrush br1 = new System.Drawing.Drawing2D.LinearGradientBrush(rec1, Color.Yellow, Color.Green, 30);
                        g.FillRectangle(br1, bidWidth, 0, AskWidth, pictureBox.Height);
                        
                    }
                }
            }

            // Reassigning the image makes the picture box show the redrawn bitmap.
            pictureBox.Image = bmp;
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
        /// A bordered panel docked at the top holds the picture box for the bar, the grid fills the
        /// space below, and the grid's size, selection and row paint handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.dgvFiveQuote = new System.Windows.Forms.DataGridView();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFiveQuote)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvFiveQuote
            // 
            this.dgvFiveQuote.AllowUserToAddRows = false;
            this.dgvFiveQuote.AllowUserToDeleteRows = false;
            this.dgvFiveQuote.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvFiveQuote.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvFiveQuote.Location = new System.Drawing.Point(0, 19);
            this.dgvFiveQuote.Name = "dgvFiveQuote";
            this.dgvFiveQuote.ReadOnly = true;
            this.dgvFiveQuote.RowTemplate.Height = 24;
            this.dgvFiveQuote.Size = new System.Drawing.Size(214, 131);
            this.dgvFiveQuote.TabIndex = 0;
            this.dgvFiveQuote.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.dgvFiveQuote_RowPrePaint);
            this.dgvFiveQuote.SelectionChanged += new System.EventHandler(this.dgvFiveQuote_SelectionChanged);
            this.dgvFiveQuote.SizeChanged += new System.EventHandler(this.dgvFiveQuote_SizeChanged);
            // 
            // pictureBox
            // 
            this.pictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox.Location = new System.Drawing.Point(0, 0);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new System.Drawing.Size(212, 17);
            this.pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox.TabIndex = 1;
            this.pictureBox.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.AutoSize = true;
            this.panel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.pictureBox);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(214, 19);
            this.panel1.TabIndex = 2;
            // 
            // FiveQuoteGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgvFiveQuote);
            this.Controls.Add(this.panel1);
            this.Name = "FiveQuoteGrid";
            this.Size = new System.Drawing.Size(214, 150);
            ((System.ComponentModel.ISupportInitialize)(this.dgvFiveQuote)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
