using System;
using System.Collections;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using ixsaFen;

namespace ZalnoDor
{
    /// <summary>
    /// 價差下單 on two legs. frmSpreadTradeSetup (價差設定) sets each leg's commodity, side (the
    /// legs are opposite), quantity and base value (基準值). The grid shows both legs' quotes and
    /// their change from the base value, and the spread row: leg one's change less leg two's, for
    /// the bid, ask and last. An order at a spread price sends both legs as limit orders, times
    /// 組數: leg two at its best opposite price, leg one at the price that makes the spread.
    /// </summary>
    public partial class frmSpreadTrade : Form
    {
        internal int FormNo;
        /// <summary>The window's account.</summary>
        internal TradeBoxItem SpreadItem = new TradeBoxItem();

        private TradeBoxItem[] legItem = new TradeBoxItem[2] { new TradeBoxItem(), new TradeBoxItem() };
        private string[] legSide = new string[2] { "B", "S" };
        private int[] legQty = new int[2] { 1, 1 };
        private string[] standardType = new string[2] { "", "" };
        private double[] standard = new double[2] { 0, 0 };
        private bool spreadOnly = false;
        private BasicQuote[] legQuote = new BasicQuote[2];

        public frmSpreadTrade(int formNo)
        {
            FormNo = formNo;
            InitializeComponent();
        }

        /// <summary>
        /// Hands the window's settings back for saving, each pair '/'-joined in leg order: symbols
        /// (comid), side and quantity such as "B1/S2" (market), base value types (queryStatus) and
        /// base values (comStrikePrice); 組數, condition, position effect, and 只顯示價差列 (mit).
        /// </summary>
        internal void GetSettingItems(ref string comid, ref string market, ref int ordQty, ref string orderCondition, ref string queryStatus, ref string comStrikePrice, ref bool mit, ref string positionEffect)
        {
            try
            {
                comid = legItem[0].Symbol + "/" + legItem[1].Symbol;
                market = legSide[0] + legQty[0] + "/" + legSide[1] + legQty[1];
                ordQty = (int)upQty.Value;
                orderCondition = cbTIF.Text;
                queryStatus = standardType[0] + "/" + standardType[1];
                comStrikePrice = standard[0].ToString(CultureInfo.InvariantCulture) + "/" + standard[1].ToString(CultureInfo.InvariantCulture);
                mit = spreadOnly;
                positionEffect = PositionEffectCode();
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog(Name + ".GetSettingItems:" + ex.Message);
            }
        }

        private void frmSpreadTrade_Load(object sender, EventArgs e)
        {
            try
            {
                cbTIF.SelectedIndex = 0;
                cbPositionEffect.SelectedIndex = 0;
                dgvSpread.Rows.Add("商品一");
                dgvSpread.Rows.Add("商品二");
                dgvSpread.Rows.Add("價差");
                GlobalFunction.FillAccountToComboBox(cboAccounts);
                cboAccounts_SelectedIndexChanged(null, null);

                Hashtable ht = ixsaFen.Function.ReadConfig(PublicVar.dsFormInfo, FormNo, Name);
                if (ht.Count > 0)
                {
                    ixsaFen.Function.SetCboAccount(ht, ref cboAccounts);
                    if ((string)ht["From"] == "App")
                    {
                        cbTIF.SelectedItem = ht["OrderCondition"];
                        cbPositionEffect.SelectedIndex = Math.Max(0, "AOC".IndexOf((string)ht["PositionEffect"]));
                        int units;
                        if (int.TryParse((string)ht["OrderQty"], out units) && units >= upQty.Minimum && units <= upQty.Maximum) upQty.Value = units;
                        string[] symbols = ((string)ht["ComID"]).Split('/');
                        string[] sides = ((string)ht["Market"]).Split('/');
                        string[] types = ((string)ht["QueryStatus"]).Split('/');
                        string[] standards = ((string)ht["ComStrikePrice"]).Split('/');
                        if (symbols.Length == 2 && sides.Length == 2 && types.Length == 2 && standards.Length == 2)
                        {
                            SpreadTradeSetupCallBack(symbols[0], sides[0].Substring(0, 1), types[0], double.Parse(standards[0], CultureInfo.InvariantCulture), int.Parse(sides[0].Substring(1)),
                                symbols[1], sides[1].Substring(0, 1), types[1], double.Parse(standards[1], CultureInfo.InvariantCulture), int.Parse(sides[1].Substring(1)),
                                ht["MIT"].ToString() == "True");
                        }
                        ixsaFen.Function.SetFormLocation(ht, this);
                    }
                }
                timer1.Start();
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog(Name + ".Form_Load:" + ex.Message);
            }
        }

        private void cboAccounts_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboAccounts.SelectedValue != null && cboAccounts.SelectedValue.ToString().Length > 7)
            {
                SpreadItem.TAccount.Parse(cboAccounts.SelectedValue.ToString());
            }
        }

        private void btnSetup_Click(object sender, EventArgs e)
        {
            frmSpreadTradeSetup frm = new frmSpreadTradeSetup(new SpreadTradeSetupDelegate(SpreadTradeSetupCallBack),
                legItem[0].Symbol, legSide[0], standardType[0], standard[0], legQty[0],
                legItem[1].Symbol, legSide[1], standardType[1], standard[1], legQty[1], spreadOnly);
            frm.Icon = Icon;
            frm.ShowDialog(this);
        }

        /// <summary>The legs as 價差設定 confirmed them (or the saved layout restores them); their quotes are subscribed.</summary>
        private void SpreadTradeSetupCallBack(string symbol1, string bs1, string standardType1, double standard1, int qty1, string symbol2, string bs2, string standardType2, double standard2, int qty2, bool SpreadOnly)
        {
            string[] symbols = new string[2] { symbol1, symbol2 };
            legSide = new string[2] { bs1, bs2 };
            legQty = new int[2] { qty1, qty2 };
            standardType = new string[2] { standardType1, standardType2 };
            standard = new double[2] { standard1, standard2 };
            spreadOnly = SpreadOnly;
            labErr.Visible = false;
            for (int i = 0; i < 2; i++)
            {
                legQuote[i] = null;
                if (legItem[i].SetSymbol(symbols[i]))
                {
                    legQuote[i] = PublicVar.QM.GetQuote(legItem[i].Symbol, legItem[i].ComInfo.DDSCExchange);
                }
                DataGridViewRow row = dgvSpread.Rows[i];
                row.Cells["colName"].Value = (legQuote[i] == null) ? (i == 0 ? "商品一" : "商品二") : legItem[i].ComInfo.ComNameDisplay;
                row.Cells["colBS"].Value = (legSide[i] == "B") ? "買" : "賣";
                row.Cells["colQty"].Value = legQty[i];
                row.Cells["colStandard"].Value = standard[i];
                row.DefaultCellStyle.ForeColor = (legSide[i] == "B") ? Color.Red : Color.Green;
                row.Visible = !spreadOnly;
            }
            dgvSpread.Rows[2].Cells["colBS"].Value = (legSide[0] == "B") ? "買" : "賣";
            dgvSpread.Rows[2].DefaultCellStyle.ForeColor = (legSide[0] == "B") ? Color.Red : Color.Green;
            Text = (legQuote[0] != null && legQuote[1] != null) ? "價差下單 " + legItem[0].ComInfo.ComNameDisplay + " - " + legItem[1].ComInfo.ComNameDisplay : "價差下單";
            RefreshQuotes();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            RefreshQuotes();
        }

        /// <summary>Each leg's best bid, best ask and last, their change from the base value, and the spread row from them.</summary>
        private void RefreshQuotes()
        {
            try
            {
                if (legQuote[0] == null || legQuote[1] == null) return;
                for (int i = 0; i < 2; i++)
                {
                    DataGridViewRow row = dgvSpread.Rows[i];
                    row.Cells["colBid"].Value = PriceText(legQuote[i].BidPrice[0]);
                    row.Cells["colAsk"].Value = PriceText(legQuote[i].AskPrice[0]);
                    row.Cells["colLast"].Value = PriceText(legQuote[i].LastPrice);
                    row.Cells["colChange"].Value = (legQuote[i].LastPrice > 0) ? (object)Math.Round(legQuote[i].LastPrice - standard[i], 6) : "";
                }
                DataGridViewRow spread = dgvSpread.Rows[2];
                spread.Cells["colQty"].Value = upQty.Value;
                spread.Cells["colBid"].Value = SpreadText(legQuote[0].BidPrice[0], legQuote[1].AskPrice[0]);
                spread.Cells["colAsk"].Value = SpreadText(legQuote[0].AskPrice[0], legQuote[1].BidPrice[0]);
                spread.Cells["colLast"].Value = SpreadText(legQuote[0].LastPrice, legQuote[1].LastPrice);
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog(Name + ".RefreshQuotes:" + ex.Message);
            }
        }

        private static object PriceText(double price)
        {
            return (price > 0) ? (object)price : "";
        }

        private object SpreadText(double price1, double price2)
        {
            return (price1 > 0 && price2 > 0) ? (object)Math.Round((price1 - standard[0]) - (price2 - standard[1]), 6) : "";
        }

        /// <summary>A click on a spread price of the spread row takes it as the order's spread price.</summary>
        private void dgvSpread_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == 2 && e.ColumnIndex >= 0 && dgvSpread.Columns[e.ColumnIndex].Name != "colName"
                && dgvSpread.Rows[2].Cells[e.ColumnIndex].Value is double)
            {
                txtSpreadPrice.Text = dgvSpread.Rows[2].Cells[e.ColumnIndex].Value.ToString();
            }
        }

        private string PositionEffectCode()
        {
            switch (cbPositionEffect.SelectedIndex)
            {
                case 1: return "O";
                case 2: return "C";
                default: return "A";
            }
        }

        /// <summary>
        /// 價差下單 at the spread price: leg two at its best opposite price, leg one at the price
        /// that gives (price one - base one) - (price two - base two) = the spread, rounded to its
        /// tick so the spread is no worse (down for a buy, up for a sell). No legs, a spread price
        /// that is not a number, no quote of leg two, or a leg one price outside its limits shows
        /// the error and sends nothing.
        /// </summary>
        private void btnOrder_Click(object sender, EventArgs e)
        {
            try
            {
                double spread;
                if (legQuote[0] == null || legQuote[1] == null)
                {
                    ShowError("請先設定價差商品!");
                    return;
                }
                if (!double.TryParse(txtSpreadPrice.Text, out spread))
                {
                    ShowError("價差價格設定錯誤,請重新設定!");
                    return;
                }
                double price2 = (legSide[1] == "B") ? legQuote[1].AskPrice[0] : legQuote[1].BidPrice[0];
                if (price2 <= 0)
                {
                    ShowError("商品二尚無報價!");
                    return;
                }
                double price1 = spread + standard[0] + (price2 - standard[1]);
                int digits = 0;
                double gap = legItem[0].ComInfo.GetGap(price1, ref digits);
                if (gap > 0)
                {
                    double ticks = Math.Round(price1 / gap, 6);
                    price1 = Math.Round(((legSide[0] == "B") ? Math.Floor(ticks) : Math.Ceiling(ticks)) * gap, digits);
                }
                if (!legItem[0].ComInfo.CheckLimitPrice(price1))
                {
                    ShowError("商品一委託價超過漲跌停,請重新設定!");
                    return;
                }
                labErr.Visible = false;

                int units = (int)upQty.Value;
                LanverelAccount account = SpreadItem.TAccount;
                PublicVar.tct.TradeNewOrder(legItem[0].ComInfo, account.Company, account.Account, account.Trader, "L", PositionEffectCode(), price1, legQty[0] * units, legSide[0], cbTIF.Text);
                PublicVar.tct.TradeNewOrder(legItem[1].ComInfo, account.Company, account.Account, account.Trader, "L", PositionEffectCode(), price2, legQty[1] * units, legSide[1], cbTIF.Text);
                PublicVar.FillDebugLog(string.Format("{0}.價差下單: 價差={1} {2}{3}@{4} {5}{6}@{7}", Name, spread,
                    legSide[0], legItem[0].Symbol, price1, legSide[1], legItem[1].Symbol, price2));
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog(Name + ".btnOrder_Click:" + ex.Message);
            }
        }

        private void ShowError(string message)
        {
            labErr.Text = message;
            labErr.Visible = true;
        }
    }
}
