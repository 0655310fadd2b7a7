using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ixsaFen;
using Package;

namespace ZalnoDor
{
    /// <summary>
    /// 選擇權行情揭示: the option chain of a domestic option product and month, one row per strike
    /// with the call on the left and the put on the right, updated from the contracts' quotes.
    /// </summary>
    public partial class frmQuoteBoardOption : Form
    {
        /// <summary>
        /// The single contracts (calls and puts) of the chosen product, by month (yyyyMM).
        /// </summary>
        private Dictionary<string, List<CommodityBase>> MonthContracts = new Dictionary<string, List<CommodityBase>>();
        /// <summary>
        /// Grid row of each strike of the month shown.
        /// </summary>
        private Dictionary<double, int> StrikeRows = new Dictionary<double, int>();
        /// <summary>
        /// Quotes this board listens to, kept so their handlers can be detached.
        /// </summary>
        private List<BasicQuote> BqLists = new List<BasicQuote>();

        public frmQuoteBoardOption()
        {
            InitializeComponent();
            cbCmd.DropDownStyle = ComboBoxStyle.DropDownList;
            cbMonth.DropDownStyle = ComboBoxStyle.DropDownList;
            try
            {
                // The domestic option products, as "TXO 臺指選擇權".
                foreach (string cmdid in PublicVar.tct.tfcom.GetProcuctBaseList())
                {
                    if (cmdid.Length < 3)
                        continue;
                    PT01801 productBase = PublicVar.tct.tfcom.GetProductBase(cmdid.Substring(0, 3));
                    if (productBase != null && productBase.ComType == 'O')
                        cbCmd.Items.Add(cmdid.Substring(0, 3) + " " + productBase.ComCName);
                }
                // Selecting the first product lists its months and shows the nearest one.
                if (cbCmd.Items.Count > 0)
                    cbCmd.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog("[Exception] frmQuoteBoardOption.Init : " + ex.Message);
            }
        }

        /// <summary>
        /// 設定報表位置
        /// </summary>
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

        private void cbCmd_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                RemoveQuote();
                MonthContracts.Clear();
                string cmd = cbCmd.Text.Substring(0, 3);
                foreach (PT01802 detail in PublicVar.tct.tfcom.GetProcuctDetailList(cmd))
                {
                    CommodityBase cb = CommodityFunction.GetCommodityBase(PublicVar.tct.tfcom, detail.ComId);
                    // Only single calls and puts make the chain.
                    if (cb == null || (cb.ComCP != 'C' && cb.ComCP != 'P'))
                        continue;
                    if (!MonthContracts.ContainsKey(cb.ComYM1))
                        MonthContracts.Add(cb.ComYM1, new List<CommodityBase>());
                    MonthContracts[cb.ComYM1].Add(cb);
                }
                cbMonth.Items.Clear();
                foreach (string month in MonthContracts.Keys.OrderBy(m => m))
                    cbMonth.Items.Add(month);
                if (cbMonth.Items.Count > 0)
                    cbMonth.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog("[Exception] frmQuoteBoardOption.cbCmd_SelectedIndexChanged : " + ex.Message);
            }
        }

        private void cbMonth_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetQuote(cbMonth.Text);
        }

        /// <summary>
        /// Lists the strikes of the month in ascending order and subscribes the quote of each call
        /// and put.
        /// </summary>
        private void SetQuote(string month)
        {
            RemoveQuote();
            List<CommodityBase> contracts;
            if (!MonthContracts.TryGetValue(month, out contracts))
                return;
            foreach (double strike in contracts.Select(c => c.ComStrikePrice).Distinct().OrderBy(s => s))
            {
                int row = dgvOption.Rows.Add();
                dgvOption[colStrikePrice.Index, row].Value = strike;
                StrikeRows.Add(strike, row);
            }
            foreach (CommodityBase cb in contracts)
            {
                BasicQuote bq = PublicVar.QM.GetQuote(cb.Symbol, "TIMEX");
                ShowQuote(bq, EventType.BasicDataArrivedEvent);
                bq.onQuoteEvent += new BasicQuote.QuoteEventHandle(bq_onQuoteEvent);
                BqLists.Add(bq);
            }
        }

        private void RemoveQuote()
        {
            foreach (BasicQuote bq in BqLists)
            {
                bq.onQuoteEvent -= new BasicQuote.QuoteEventHandle(bq_onQuoteEvent);
            }
            BqLists.Clear();
            StrikeRows.Clear();
            dgvOption.Rows.Clear();
        }

        /// <summary>
        /// Writes a contract's quote into its strike's row, on the call or the put side.
        /// </summary>
        private void ShowQuote(BasicQuote quote, EventType type)
        {
            int row;
            if (quote.CB == null || !StrikeRows.TryGetValue(quote.CB.ComStrikePrice, out row))
                return;
            ShowChainQuote(dgvOption, row, quote.CB.ComCP == 'C', quote, type);
        }

        /// <summary>
        /// Writes a contract's quote into a strike's row of an option chain grid (the columns of this
        /// board, also used by the foreign option board), on the call or the put side. The change is
        /// red with ▲ above the reference price and green with ▼ below it.
        /// </summary>
        internal static void ShowChainQuote(DataGridView dgvOption, int row, bool call, BasicQuote quote, EventType type)
        {
            // A depth update changes the bid and ask, a trade the rest; a snapshot changes all.
            if (type != EventType.MatchEvent)
            {
                SetValue(dgvOption[call ? "colCallBid" : "colPutBid", row], quote.BidPrice[0]);
                SetValue(dgvOption[call ? "colCallAsk" : "colPutAsk", row], quote.AskPrice[0]);
                if (type == EventType.BestPriceEvent)
                    return;
            }
            SetValue(dgvOption[call ? "colCallPrice" : "colPutPrice", row], quote.LastPrice);
            SetValue(dgvOption[call ? "colCallTotalQty" : "colPutTotalQty", row], quote.TotalQty);
            DataGridViewCell upDown = dgvOption[call ? "colCallUpDown" : "colPutUpDown", row];
            if (quote.UpDownPts > 0)
            {
                upDown.Value = "▲ " + quote.UpDownPts.ToString("0.##");
                upDown.Style.ForeColor = Color.Red;
            }
            else if (quote.UpDownPts < 0)
            {
                upDown.Value = "▼ " + Math.Abs(quote.UpDownPts).ToString("0.##");
                upDown.Style.ForeColor = Color.Green;
            }
            else
            {
                upDown.Value = " - ";
                upDown.Style.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Sets a cell only when its value changes, as the depth updates come a level at a time.
        /// </summary>
        private static void SetValue(DataGridViewCell cell, object value)
        {
            if (!value.Equals(cell.Value))
                cell.Value = value;
        }

        private void bq_onQuoteEvent(EventType type, BasicQuote quote)
        {
            switch (type)
            {
                case EventType.MatchEvent:
                case EventType.BestPriceEvent:
                case EventType.BasicDataArrivedEvent:
                    if (!IsDisposed)
                        ShowQuote(quote, type);
                    break;
            }
        }

        private void dgvOption_SelectionChanged(object sender, EventArgs e)
        {
            // No cell stays highlighted, so the quote colours stay visible.
            dgvOption.ClearSelection();
        }

        private void frmQuoteBoardOption_FormClosing(object sender, FormClosingEventArgs e)
        {
            RemoveQuote();
        }
    }
}
