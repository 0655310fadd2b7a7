using System;
using System.Windows.Forms;
using ixsaFen;
using Package;

namespace ZalnoDor
{
    /// <summary>
    /// 期權智多星: builds a two-leg option strategy (price spread, time spread, straddle, strangle,
    /// reversal) on a domestic option product the way the commodity picker's strategy builder
    /// (clsOption) defines its legs, shows the legs' live quotes and sends each leg as a limit
    /// order at the price it can trade now (a buy at the ask, a sell at the bid).
    /// </summary>
    public partial class frmEVTAVIKStrategy : Form
    {
        private clsOption _Opt;
        /// <summary>
        /// Quotes of the legs shown, [0] the first and [1] the second (null until chosen).
        /// </summary>
        private BasicQuote[] LegQuotes = new BasicQuote[2];
        private string[] LegSides = new string[2];
        /// <summary>
        /// Set while the leg choices are refilled, so their change handlers wait.
        /// </summary>
        private bool filling;

        public frmEVTAVIKStrategy()
        {
            InitializeComponent();
            try
            {
                GlobalFunction.FillAccountToComboBox(cbAccount);
                foreach (string cmdid in PublicVar.tct.tfcom.GetProcuctBaseList())
                {
                    if (cmdid.Length < 3)
                        continue;
                    PT01801 productBase = PublicVar.tct.tfcom.GetProductBase(cmdid.Substring(0, 3));
                    if (productBase != null && productBase.ComType == 'O')
                        cbCmd.Items.Add(cmdid.Substring(0, 3) + " " + productBase.ComCName);
                }
                filling = true;
                // The items follow Function.SpreadKind: 價差, 時間價差, 跨式, 勒式, 轉換.
                cbStrategy.SelectedIndex = 0;
                cbCP.SelectedIndex = 0;
                rbBuy.Checked = true;
                filling = false;
                if (cbCmd.Items.Count > 0)
                    cbCmd.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog("[Exception] frmEVTAVIKStrategy.Init : " + ex.Message);
            }
        }

        /// <summary>
        /// A product lists its months and strikes; the first month and the middle strike are
        /// chosen.
        /// </summary>
        private void cbCmd_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                _Opt = new clsOption(cbCmd.Text.Substring(0, 3), PublicVar.tct.tfcom);
                filling = true;
                cbMonth.Items.Clear();
                foreach (string month in _Opt.GetAllContractMonth())
                    cbMonth.Items.Add(month);
                cbStrike.Items.Clear();
                foreach (double strike in _Opt.GetStrikePriceList())
                    cbStrike.Items.Add(strike);
                if (cbMonth.Items.Count > 0)
                    cbMonth.SelectedIndex = 0;
                if (cbStrike.Items.Count > 0)
                    cbStrike.SelectedIndex = cbStrike.Items.Count / 2;
                filling = false;
                SetLeg1();
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog("[Exception] frmEVTAVIKStrategy.cbCmd_SelectedIndexChanged : " + ex.Message);
            }
        }

        private void Leg1_Changed(object sender, EventArgs e)
        {
            SetLeg1();
        }

        /// <summary>
        /// Sets the first leg and lists what the strategy allows for the second: its strike
        /// (price spread, strangle), its month (time spread) or nothing (straddle, reversal).
        /// </summary>
        private void SetLeg1()
        {
            if (filling || _Opt == null || cbMonth.SelectedIndex < 0 || cbStrike.SelectedIndex < 0)
                return;
            try
            {
                _Opt.SetStrategyFeet((Function.SpreadKind)cbStrategy.SelectedIndex, (double)cbStrike.SelectedItem, cbMonth.Text, cbCP.Text, rbBuy.Checked ? "B" : "S");
                filling = true;
                cbMonth2.Items.Clear();
                cbStrike2.Items.Clear();
                switch (_Opt.Feet2Strategy)
                {
                    case 0:
                        foreach (double strike in _Opt.GetStrikePriceList2())
                            cbStrike2.Items.Add(strike);
                        cbMonth2.Items.Add(_Opt.ComYM2);
                        cbMonth2.SelectedIndex = 0;
                        break;
                    case 1:
                    case 2:
                        foreach (string month in _Opt.GetComym2(_Opt.StrikePrice, 0))
                            cbMonth2.Items.Add(month);
                        cbStrike2.Items.Add(_Opt.StrikePrice2);
                        cbStrike2.SelectedIndex = 0;
                        break;
                    default:
                        cbMonth2.Items.Add(_Opt.ComYM2);
                        cbStrike2.Items.Add(_Opt.StrikePrice2);
                        cbMonth2.SelectedIndex = 0;
                        cbStrike2.SelectedIndex = 0;
                        break;
                }
                lblCP2.Text = _Opt.CP2;
                filling = false;
                ShowLegs();
            }
            catch (Exception ex)
            {
                filling = false;
                PublicVar.FillDebugLog("[Exception] frmEVTAVIKStrategy.SetLeg1 : " + ex.Message);
            }
        }

        private void Leg2_Changed(object sender, EventArgs e)
        {
            if (filling || _Opt == null)
                return;
            if (_Opt.Feet2Strategy == 0 && cbStrike2.SelectedIndex >= 0)
                _Opt.SetFeet2((double)cbStrike2.SelectedItem);
            else if (_Opt.Feet2Strategy > 0 && cbMonth2.SelectedIndex >= 0)
                _Opt.SetFeet2(_Opt.Comid2, cbMonth2.Text);
            ShowLegs();
        }

        /// <summary>
        /// The combined symbol once both legs are chosen, and the legs with their live quotes.
        /// </summary>
        private void ShowLegs()
        {
            for (int i = 0; i < LegQuotes.Length; i++)
            {
                if (LegQuotes[i] != null)
                    LegQuotes[i].onQuoteEvent -= new BasicQuote.QuoteEventHandle(bq_onQuoteEvent);
                LegQuotes[i] = null;
            }
            dgvLegs.Rows.Clear();
            bool leg2Chosen = _Opt.Feet2Strategy < 0 || (_Opt.Feet2Strategy == 0 ? cbStrike2.SelectedIndex >= 0 : cbMonth2.SelectedIndex >= 0);
            string symbol = leg2Chosen ? _Opt.GenerateSymbol() : "";
            lblSymbol.Text = symbol;
            string[] legs = {
                PublicVar.tct.tfcom.GenOptSymbol(_Opt.Comid, _Opt.ComYM, _Opt.StrikePrice.ToString(), _Opt.CP),
                symbol == "" ? "" : PublicVar.tct.tfcom.GenOptSymbol(_Opt.Comid2, _Opt.ComYM2, _Opt.StrikePrice2.ToString(), _Opt.CP2) };
            LegSides[0] = _Opt.BS;
            LegSides[1] = _Opt.BS2;
            for (int i = 0; i < legs.Length; i++)
            {
                if (legs[i] == "")
                    continue;
                LegQuotes[i] = PublicVar.QM.GetQuote(legs[i], "TIMEX");
                LegQuotes[i].onQuoteEvent += new BasicQuote.QuoteEventHandle(bq_onQuoteEvent);
                dgvLegs.Rows.Add((i + 1).ToString(), LegSides[i] == "B" ? "買" : "賣", legs[i]);
            }
            ShowPrices();
        }

        /// <summary>
        /// Each leg's bid, ask and last, and the strategy's price now: what the buy legs cost at
        /// the ask less what the sell legs bring at the bid.
        /// </summary>
        private void ShowPrices()
        {
            double net = 0;
            bool priced = LegQuotes[1] != null;
            for (int i = 0; i < dgvLegs.Rows.Count; i++)
            {
                BasicQuote bq = LegQuotes[i];
                dgvLegs[colBid.Index, i].Value = bq.BidPrice[0];
                dgvLegs[colAsk.Index, i].Value = bq.AskPrice[0];
                dgvLegs[colLastPrice.Index, i].Value = bq.LastPrice;
                double price = LegSides[i] == "B" ? bq.AskPrice[0] : bq.BidPrice[0];
                priced &= price > 0;
                net += LegSides[i] == "B" ? price : -price;
            }
            lblNetPrice.Text = priced ? net.ToString("0.##") : "";
        }

        private void bq_onQuoteEvent(EventType type, BasicQuote quote)
        {
            switch (type)
            {
                case EventType.MatchEvent:
                case EventType.BestPriceEvent:
                case EventType.BasicDataArrivedEvent:
                    if (!IsDisposed)
                        ShowPrices();
                    break;
            }
        }

        /// <summary>
        /// Sends both legs, each a ROD limit order of the chosen quantity at its side's best
        /// price now, for the chosen account.
        /// </summary>
        private void btnOrder_Click(object sender, EventArgs e)
        {
            try
            {
                SmartAccount account = cbAccount.SelectedItem as SmartAccount;
                if (account == null)
                {
                    MessageBox.Show("請選擇帳號!");
                    return;
                }
                if (LegQuotes[1] == null)
                {
                    MessageBox.Show("複式組合商品未選擇!");
                    return;
                }
                double[] prices = new double[2];
                for (int i = 0; i < 2; i++)
                {
                    prices[i] = LegSides[i] == "B" ? LegQuotes[i].AskPrice[0] : LegQuotes[i].BidPrice[0];
                    if (prices[i] <= 0)
                    {
                        MessageBox.Show(LegQuotes[i].CB.Symbol + " 無報價，無法下單!");
                        return;
                    }
                }
                for (int i = 0; i < 2; i++)
                {
                    PublicVar.FillDebugLog("期權智多星 " + lblSymbol.Text + " 第" + (i + 1) + "腳 " + LegSides[i] + " " + LegQuotes[i].CB.Symbol + " " + prices[i] + " x" + nudQty.Value);
                    PublicVar.tct.TradeNewOrder(LegQuotes[i].CB, account.Company, account.Account, account.Trader, "L", "A", prices[i], (int)nudQty.Value, LegSides[i], "R");
                }
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog("[Exception] frmEVTAVIKStrategy.btnOrder_Click : " + ex.Message);
            }
        }

        private void frmEVTAVIKStrategy_FormClosing(object sender, FormClosingEventArgs e)
        {
            for (int i = 0; i < LegQuotes.Length; i++)
            {
                if (LegQuotes[i] != null)
                    LegQuotes[i].onQuoteEvent -= new BasicQuote.QuoteEventHandle(bq_onQuoteEvent);
                LegQuotes[i] = null;
            }
        }
    }
}
