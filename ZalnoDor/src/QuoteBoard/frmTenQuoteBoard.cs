using System;
using System.Drawing;
using System.Windows.Forms;
using ixsaFen;

namespace ZalnoDor.QuoteBoard
{
    /// <summary>
    /// 十檔報價表: the ten price levels of one commodity, its five asks above its five bids, all
    /// from the highest price down, with the last trade marked; updated from the commodity's
    /// BasicQuote.
    /// </summary>
    public partial class frmTenQuoteBoard : Form
    {
        /// <summary>
        /// Levels on each side; rows 0-4 are the asks from the fifth to the best, rows 5-9 the
        /// bids from the best to the fifth.
        /// </summary>
        private const int SideLevels = 5;

        private BasicQuote bq;

        internal string ComID = "";

        /// <summary>
        /// Form number, set by the code that opens the form.
        /// </summary>
        internal int FormNo;

        public frmTenQuoteBoard()
        {
            InitializeComponent();
            dgvBest10.RowCount = SideLevels * 2;
            dgvBest10.ClearSelection();
        }

        public void SetPosition(int left, int top, int width, int hight)
        {
            try
            {
                if (left < 10) left = 10;
                if (top < 10) top = 10;
                if (width < 200) width = Width;
                if (hight < 200) hight = Height;
                Left = left;
                Top = top;
                Width = width;
                Height = hight;
                WindowState = FormWindowState.Normal;
            }
            catch (Exception)
            {
            }
        }

        private void llComID_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            frmCommodity frmCommodity = new frmCommodity(PublicVar.tct.tfcom, new SelectCommodityDelegate(ChangeData), PublicVar.ps, false);
            frmCommodity.ShowDialog(this);
        }

        /// <summary>
        /// Shows the commodity the picker chose; an empty symbol keeps the board as it is.
        /// </summary>
        public void ChangeData(string symbol)
        {
            try
            {
                if (string.IsNullOrEmpty(symbol))
                    return;
                if (bq != null)
                {
                    bq.onQuoteEvent -= bq_onQuoteEvent;
                    bq = null;
                }
                bq = PublicVar.QM.GetQuote(symbol, "TIMEX");
                if (bq != null)
                {
                    bq.onQuoteEvent += new BasicQuote.QuoteEventHandle(bq_onQuoteEvent);
                    ComID = symbol;
                    llComID.Text = bq.CB.ComNameDisplay;
                    this.Text = bq.CB.ComNameDisplay + " " + (Variables.UI_Language == "en-US" ? "Best 10 Quoting" : "十檔報價表");
                }
                ShowLast();
                dgvBest10.Invalidate();
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog(this.Name + ".ChangeData:" + ex.Message);
            }
        }

        private void bq_onQuoteEvent(EventType type, BasicQuote quote)
        {
            if (IsDisposed)
                return;
            switch (type)
            {
                case EventType.MatchEvent:
                case EventType.BasicDataArrivedEvent:
                    ShowLast();
                    dgvBest10.Invalidate();
                    break;
                case EventType.BestPriceEvent:
                    dgvBest10.Invalidate();
                    break;
            }
        }

        /// <summary>
        /// Last price, change (▲ red, ▼ green) and total volume above the levels.
        /// </summary>
        private void ShowLast()
        {
            if (bq == null)
                return;
            lblLastPrice.Text = bq.LastPrice.ToString();
            lblTotalQty.Text = bq.TotalQty.ToString();
            if (bq.UpDownPts > 0)
            {
                lblUpDown.Text = "▲ " + bq.UpDownPts.ToString("0.##");
                lblUpDown.ForeColor = Color.Red;
            }
            else if (bq.UpDownPts < 0)
            {
                lblUpDown.Text = "▼ " + Math.Abs(bq.UpDownPts).ToString("0.##");
                lblUpDown.ForeColor = Color.Green;
            }
            else
            {
                lblUpDown.Text = " - ";
                lblUpDown.ForeColor = Color.Black;
            }
        }

        private void dgvBest10_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            if (bq == null || e.RowIndex < 0 || e.RowIndex >= SideLevels * 2)
                return;
            bool ask = e.RowIndex < SideLevels;
            int level = ask ? SideLevels - 1 - e.RowIndex : e.RowIndex - SideLevels;
            double price = ask ? bq.AskPrice[level] : bq.BidPrice[level];
            int qty = ask ? bq.AskQty[level] : bq.BidQty[level];
            // An empty level shows blank cells.
            switch (dgvBest10.Columns[e.ColumnIndex].Name)
            {
                case "colBidQty":
                    if (!ask && qty > 0) e.Value = qty.ToString();
                    break;
                case "colPrice":
                    if (qty > 0) e.Value = price.ToString();
                    // The level the last trade was at is marked yellow.
                    bool last = qty > 0 && price == bq.LastPrice;
                    dgvBest10[e.ColumnIndex, e.RowIndex].Style.BackColor = last ? Color.Yellow : Color.Black;
                    dgvBest10[e.ColumnIndex, e.RowIndex].Style.ForeColor = last ? Color.Black : Color.White;
                    break;
                case "colAskQty":
                    if (ask && qty > 0) e.Value = qty.ToString();
                    break;
            }
        }

        private void dgvBest10_SelectionChanged(object sender, EventArgs e)
        {
            dgvBest10.ClearSelection();
        }

        private void frmTenQuoteBoard_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (bq != null)
            {
                bq.onQuoteEvent -= bq_onQuoteEvent;
            }
            bq = null;
        }
    }
}
