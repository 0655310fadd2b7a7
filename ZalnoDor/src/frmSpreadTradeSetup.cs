/*
 * Lets the user set up a two-leg spread order, with a commodity, a buy/sell side, a base price and
 * a lot count for each leg, plus a spread-only display flag. The constructor fills the controls
 * from earlier settings. The link labels open a commodity picker whose callback stores the chosen
 * symbol. Each leg has three price buttons that fill the base price from cached quotes, or send a
 * quote request and wait for QuoteReport's reference-quote event to deliver it. Paired radio
 * handlers keep the two legs on opposite sides, and Confirm checks both base prices and hands
 * every value to the stored delegate before closing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Package;
using ixsaFen;
using TradeCom;

namespace ZalnoDor
{
	public partial class frmSpreadTradeSetup : Form
	{
		/// <summary>
		/// Callback that receives the final settings; it is called only from btnConfirm_Click,
		/// after both base prices pass validation.
		/// </summary>
		SpreadTradeSetupDelegate SetupDelegate;
		/// <summary>
		/// Symbols of the two legs; an empty string means no commodity is chosen, and every price
		/// button does nothing in that case.
		/// </summary>
		String SelectCom1 = "";
		String SelectCom2 = "";

        //等待報價回補的價格類型 成交價、參考價、開盤價
        String SelectPrice1 = "";
        String SelectPrice2 = "";

        //基準值類型 自設、成交、開盤、參考
        private String StandardType1 = "";
        private String StandardType2 = "";
        
        /// <summary>
        /// 價差單設置
        /// </summary>
        /// <param name="setupDelegate">確認事件</param>
        /// <param name="symbol1">商品一</param>
        /// <param name="bs1">買賣方向</param>
        /// <param name="standardType1">基準值類型</param>
        /// <param name="standard1">基準值</param>
        /// <param name="qty1">下單口數</param>
        /// <param name="symbol2">商品二</param>
        /// <param name="bs2">買賣方向</param>
        /// <param name="standardType2">基準值類型</param>
        /// <param name="standard2">基準值</param>
        /// <param name="qty2">下單口數</param>
        /// <param name="SpreadOnly">是否呈現價差單即可</param>
        public frmSpreadTradeSetup(SpreadTradeSetupDelegate setupDelegate, string symbol1, string bs1, string standardType1, double standard1, int qty1,
            string symbol2, string bs2, string standardType2, double standard2, int qty2, Boolean SpreadOnly)
		{
			InitializeComponent();
			// Every exception from here on is swallowed by the empty catch, so any settings not
			// yet applied keep their designer defaults.
			try
			{
				SetupDelegate = setupDelegate;
				//商品設置
				if ( symbol1 != "" )
				{
					CommodityBase commod = CommodityFunction.GetCommodityBase(PublicVar.tct.tfcom, symbol1);
					// Only a commodity whose lookup comes back Checked is taken. Otherwise the leg
					// stays unselected and the link keeps its default caption.
					if (commod.Checked)
					{
                        SelectCom1 = symbol1;
                        llSelectCom1.Text = symbol1 + "-" + commod.ComNameDisplay;
					}
				}
                if (symbol2 != "")
                {
                    CommodityBase commod = CommodityFunction.GetCommodityBase(PublicVar.tct.tfcom, symbol2);
                    if (commod.Checked)
                    {
                        SelectCom2 = symbol2;
                        llSelectCom2.Text = symbol2 + "-" + commod.ComNameDisplay;
                    }
                }
				//設定買賣方向
				if ( bs1 == "S" )
				{ 
					// Checking rb_Sell1 unchecks rb_Buy1, which fires rb_buy1_CheckedChanged and
					// moves leg two to buy. Leg two's side is therefore always derived from leg
					// one, whatever bs2 holds.
					rb_Sell1.Checked = true;
					rb_Buy2.Checked = true;
				}

                // A gray background marks the active base-price source. A type that matches none
                // of the three labels, such as 自設價, leaves all three buttons transparent.
                btnQuotePrice1.BackColor = (standardType1 == "成交價") ? Color.Gray : Color.Transparent;
                btnRefPrice1.BackColor = (standardType1 == "參考價") ? Color.Gray : Color.Transparent;
                btnOpenPrice1.BackColor = (standardType1 == "開盤價") ? Color.Gray : Color.Transparent;

                btnQuotePrice2.BackColor = (standardType2 == "成交價") ? Color.Gray : Color.Transparent;
                btnRefPrice2.BackColor = (standardType2 == "參考價") ? Color.Gray : Color.Transparent;
                btnOpenPrice2.BackColor = (standardType2 == "開盤價") ? Color.Gray : Color.Transparent;

                StandardType1 = standardType1;
                StandardType2 = standardType2;
                //設定基準值
                if (standard1 > 0)
                {
                    // A base price of zero or below leaves the box empty, so Confirm rejects it
                    // until the user enters a value.
                    tb_standard1.Text = standard1.ToString();
                }
                if (standard2 > 0)
                {
                    tb_standard2.Text = standard2.ToString();
                }
                //設定下單口數
                if (qty1 > 0)
                {
                    // NumericUpDown throws when Value exceeds its Maximum, which the designer
                    // leaves at the default of 100. For example, qty1 = 150 jumps to the catch,
                    // and the rest of the setup, including the spread-only flag, is skipped.
                    ud_qty1.Value = Convert.ToDecimal(qty1);
                }
                if (qty2 > 0)
                {
                    ud_qty2.Value = Convert.ToDecimal(qty2);
                }

                //設定其他
                chkSpreadOnly.Checked = SpreadOnly;
			}
			catch (Exception){}
		}

		#region 商品選定
		/// <summary>
		/// Hides any old error, then opens the picker modally. The picker reports the chosen symbol
		/// through SelectedCommodity1.
		/// </summary>
		private void llSelectCom1_Click(object sender, EventArgs e)
		{
			labErr.Visible = false;
			frmCommodity frmCom = new frmCommodity(PublicVar.tct.tfcom, SelectedCommodity1, PublicVar.ps );
            frmCom.ShowDialog(this);
		}
		private void SelectedCommodity1(String symbol)
		{

            // Rejects a symbol equal to leg two's. The error stays visible and SelectCom1 keeps
            // its previous value.
            if (SelectCom2 == symbol)
            {
                labErr.Text = "商品一不可與商品二相同, 請重新設定!!";
                labErr.Visible = true;
                return;
            }

            labErr.Visible = false;
			// The symbol is stored before the lookup, so a commodity whose lookup is not Checked
			// is still used by the price buttons and Confirm, but the link caption is not updated.
			SelectCom1 = symbol;
			CommodityBase commod = CommodityFunction.GetCommodityBase(PublicVar.tct.tfcom, symbol);
			if (commod.Checked)
			{
				llSelectCom1.Text = symbol + "-" + commod.ComNameDisplay;
			}
		}

        private void llSelectCom2_Click(object sender, EventArgs e)
        {
            labErr.Visible = false;
            frmCommodity frmCom = new frmCommodity(PublicVar.tct.tfcom, SelectedCommodity2, PublicVar.ps);
            frmCom.ShowDialog(this);
        }
        /// <summary>
        /// Mirror of SelectedCommodity1 for leg two, checking against leg one's symbol.
        /// </summary>
        private void SelectedCommodity2(String symbol)
        {

            if (SelectCom1 == symbol)
            {
                labErr.Text = "商品一不可與商品二相同, 請重新設定!!";
                labErr.Visible = true;
                return;
            }

            labErr.Visible = false;
            SelectCom2 = symbol;
            CommodityBase commod = CommodityFunction.GetCommodityBase(PublicVar.tct.tfcom, symbol);
            if (commod.Checked)
            {
                llSelectCom2.Text = symbol + "-" + commod.ComNameDisplay;
            }
        }
		#endregion

		#region 選未成交價->成交、參考、開盤
		/// <summary>
		/// Marks the last traded price as leg one's base-price source, then fills the box at once
		/// if a nonzero cached price exists, or requests a quote and records the pending type.
		/// </summary>
		private void btnQuotePrice1_Click(object sender, EventArgs e)
		{ 
			btnQuotePrice1.BackColor = Color.Gray;
			btnRefPrice1.BackColor = Color.Transparent;
			btnOpenPrice1.BackColor = Color.Transparent;

            StandardType1 = "成交價";

            labErr.Visible = false;
			if (SelectCom1 != "")
			{
				Double LastPrice = 0;
				int Qty =0;
                // GetLastQuote returning false means nothing is cached yet. A cached price of 0 is
                // treated the same way, because it cannot serve as a base value.
                if (QuoteReport.GetLastQuote(SelectCom1, ref LastPrice, ref Qty))
                {
                    if (LastPrice == 0)
                    {
                        SelectPrice1 = "成交價";
                        // The reply comes back through QuoteReport_onReferenceQuoteArrived, which
                        // reads SelectPrice1 to pick which field of the reply to copy. For
                        // example, a cached last price of 0 leaves the box untouched until the
                        // reply arrives.
                        PublicVar.iQ.quoteCom.RetriveLastPrice(SelectCom1);
                    }
                    else
                    {
                        tb_standard1.Text = LastPrice.ToString();
                    }
                }
                else
                {
                    SelectPrice1 = "成交價";
                    PublicVar.iQ.quoteCom.RetriveLastPrice(SelectCom1);
                }
			}
		}
        /// <summary>
        /// Leg-two counterpart of btnQuotePrice1_Click, using SelectCom2, SelectPrice2 and
        /// tb_standard2.
        /// </summary>
        private void btnQuotePrice2_Click(object sender, EventArgs e)
        {
            btnQuotePrice2.BackColor = Color.Gray;
            btnRefPrice2.BackColor = Color.Transparent;
            btnOpenPrice2.BackColor = Color.Transparent;

            StandardType2 = "成交價";

            labErr.Visible = false;
            if (SelectCom2 != "")
            {
                Double LastPrice = 0;
                int Qty = 0;
                if (QuoteReport.GetLastQuote(SelectCom2, ref LastPrice, ref Qty))
                {
                    if (LastPrice == 0)
                    {
                        SelectPrice2 = "成交價";
                        PublicVar.iQ.quoteCom.RetriveLastPrice(SelectCom2);
                    }
                    else
                    {
                        tb_standard2.Text = LastPrice.ToString();
                    }
                }
                else
                {
                    SelectPrice2 = "成交價";
                    PublicVar.iQ.quoteCom.RetriveLastPrice(SelectCom2);
                }
            }
        }

		/// <summary>
		/// Same flow as the last-price button, but reads ReferencePrice from the cached reference
		/// quote. A missing quote or a zero price leads to the same RetriveLastPrice request, with
		/// 參考價 recorded as pending.
		/// </summary>
		private void btnRefPrice1_Click(object sender, EventArgs e)
		{
			btnQuotePrice1.BackColor = Color.Transparent;
			btnRefPrice1.BackColor = Color.Gray;
			btnOpenPrice1.BackColor = Color.Transparent;

            StandardType1 = "參考價";

			labErr.Visible = false;
			if (SelectCom1 != "")
			{
				stcReferenceQuote References = new stcReferenceQuote();
                if (QuoteReport.GetReferenceQuote(SelectCom1, ref References))
                {
                    if (References.ReferencePrice == 0)
                    {
                        SelectPrice1 = "參考價";
                        PublicVar.iQ.quoteCom.RetriveLastPrice(SelectCom1);
                    }
                    else
                    {
                        tb_standard1.Text = References.ReferencePrice.ToString();
                    }
                }
                else
                {
                    SelectPrice1 = "參考價";
                    PublicVar.iQ.quoteCom.RetriveLastPrice(SelectCom1);
                }
			}
		}
        private void btnRefPrice2_Click(object sender, EventArgs e)
        {
            btnQuotePrice2.BackColor = Color.Transparent;
            btnRefPrice2.BackColor = Color.Gray;
            btnOpenPrice2.BackColor = Color.Transparent;

            StandardType2 = "參考價";

            labErr.Visible = false;
            if (SelectCom2 != "")
            {
                stcReferenceQuote References = new stcReferenceQuote();
                if (QuoteReport.GetReferenceQuote(SelectCom2, ref References))
                {
                    if (References.ReferencePrice == 0)
                    {
                        SelectPrice2 = "參考價";
                        PublicVar.iQ.quoteCom.RetriveLastPrice(SelectCom2);
                    }
                    else
                    {
                        tb_standard2.Text = References.ReferencePrice.ToString();
                    }
                }
                else
                {
                    SelectPrice2 = "參考價";
                    PublicVar.iQ.quoteCom.RetriveLastPrice(SelectCom2);
                }
            }
        }

		/// <summary>
		/// Same flow for the opening price. The arrival handler reads OpenPrice from the reply
		/// because SelectPrice1 holds 開盤價.
		/// </summary>
		private void btnOpenPrice1_Click(object sender, EventArgs e)
		{
			btnQuotePrice1.BackColor = Color.Transparent;
			btnRefPrice1.BackColor = Color.Transparent;
			btnOpenPrice1.BackColor = Color.Gray;

            StandardType1 = "開盤價";

			labErr.Visible = false;
			if (SelectCom1 != "")
			{
				stcReferenceQuote References = new stcReferenceQuote();
                if (QuoteReport.GetReferenceQuote(SelectCom1, ref References))
                {
                    if (References.OpenPrice == 0)
                    {
                        SelectPrice1 = "開盤價";
                        PublicVar.iQ.quoteCom.RetriveLastPrice(SelectCom1);
                    }
                    else
                    {
                        tb_standard1.Text = References.OpenPrice.ToString();
                    }
                }
                else
                {
                    SelectPrice1 = "開盤價";
                    PublicVar.iQ.quoteCom.RetriveLastPrice(SelectCom1);
                }
			}
		}
        private void btnOpenPrice2_Click(object sender, EventArgs e)
        {
            btnQuotePrice2.BackColor = Color.Transparent;
            btnRefPrice2.BackColor = Color.Transparent;
            btnOpenPrice2.BackColor = Color.Gray;

            StandardType2 = "開盤價";

            labErr.Visible = false;
            if (SelectCom2 != "")
            {
                stcReferenceQuote References = new stcReferenceQuote();
                if (QuoteReport.GetReferenceQuote(SelectCom2, ref References))
                {
                    if (References.OpenPrice == 0)
                    {
                        SelectPrice2 = "開盤價";
                        PublicVar.iQ.quoteCom.RetriveLastPrice(SelectCom2);
                    }
                    else
                    {
                        tb_standard2.Text = References.OpenPrice.ToString();
                    }
                }
                else
                {
                    SelectPrice2 = "開盤價";
                    PublicVar.iQ.quoteCom.RetriveLastPrice(SelectCom2);
                }
            }
        }
		#endregion

        /// <summary>
        /// Colours each leg's group by side, pink for buy and green for sell, to match the
        /// directions set in the constructor. It then starts listening for quote replies.
        /// </summary>
        private void frmSpreadTradeSetup_Load(object sender, EventArgs e)
        {
            groupBox1.BackColor = (rb_Buy1.Checked) ? Color.LightPink : Color.LightGreen;
            groupBox2.BackColor = (rb_Buy2.Checked) ? Color.LightPink : Color.LightGreen;
            // This subscription is removed in frmSpreadTradeSetup_FormClosing. Without that, the
            // static event would keep calling into a closed form.
            QuoteReport.onReferenceQuoteArrived += QuoteReport_onReferenceQuoteArrived;
        }



        /// <summary>
        /// Copies the field named by the pending type into the matching leg's box. An empty or
        /// unknown pending type matches no case, so a reply that was not requested only clears the
        /// pending marker.
        /// </summary>
        private void QuoteReport_onReferenceQuoteArrived(String comid, stcReferenceQuote reference)
        {
            // Invoke runs the body on the form's UI thread, so the text boxes are touched only
            // from that thread, even when the event is raised on another thread.
            this.Invoke(
                    new MethodInvoker(() =>
                    {
                        // The else-if means a reply is applied to at most one leg. Leg one is
                        // checked first when both symbols are equal.
                        if (comid == SelectCom1)
                        {
                            switch (SelectPrice1)
                            {
                                case "成交價":
                                    tb_standard1.Text = reference.LastPrice.ToString();
                                    break;
                                case "參考價":
                                    tb_standard1.Text = reference.ReferencePrice.ToString();
                                    break;
                                case "開盤價":
                                    tb_standard1.Text = reference.OpenPrice.ToString();
                                    break;
                            }
                            SelectPrice1 = "";
                        }
                        else if (comid == SelectCom2)
                        {
                            switch (SelectPrice2)
                            {
                                case "成交價":
                                    tb_standard2.Text = reference.LastPrice.ToString();
                                    break;
                                case "參考價":
                                    tb_standard2.Text = reference.ReferencePrice.ToString();
                                    break;
                                case "開盤價":
                                    tb_standard2.Text = reference.OpenPrice.ToString();
                                    break;
                            }
                            SelectPrice2 = "";
                        }
                    })
                    );

        }

        /// <summary>
        /// Undoes the subscription made in frmSpreadTradeSetup_Load, so later quote replies no
        /// longer reach this form.
        /// </summary>
        private void frmSpreadTradeSetup_FormClosing(object sender, FormClosingEventArgs e)
        {
            QuoteReport.onReferenceQuoteArrived -= QuoteReport_onReferenceQuoteArrived;
        }

        /// <summary>
        /// Keeps leg two opposite to leg one. Setting leg two's radios fires
        /// rb_Buy2_CheckedChanged, which writes leg one's radios to the values they already hold,
        /// so no further change events follow.
        /// </summary>
        private void rb_buy1_CheckedChanged(object sender, EventArgs e)
        {
            rb_Buy2.Checked = !rb_Buy1.Checked;
            rb_Sell2.Checked = rb_Buy1.Checked;
            groupBox1.BackColor = (rb_Buy1.Checked) ? Color.LightPink : Color.LightGreen;
            groupBox2.BackColor = (rb_Buy2.Checked) ? Color.LightPink : Color.LightGreen;
        }

        /// <summary>
        /// Validates both base prices, then passes the direction codes, sources, prices, lot counts
        /// and the spread-only flag to SetupDelegate, and closes the form only on success.
        /// </summary>
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            try
            {
                String tmpbs1 = rb_Buy1.Checked ? "B" : "S";
                String tmpbs2 = rb_Buy2.Checked ? "B" : "S";
                Double tmps1 = 0;
                Double tmps2 = 0;
                // Rejects an empty box, the literal text 0, or text that Double.TryParse cannot
                // read. The first failing leg shows its message and stops the save.
                if (tb_standard1.Text == "" || tb_standard1.Text == "0" || !Double.TryParse(tb_standard1.Text, out tmps1))
                {
                    labErr.Text = "商品一基準值設定錯誤,請重新設定!";
                    labErr.Visible = true;
                    return;
                }

                if (tb_standard2.Text == "" || tb_standard2.Text == "0" || !Double.TryParse(tb_standard2.Text, out tmps2))
                {
                    labErr.Text = "商品二基準值設定錯誤,請重新設定!";
                    labErr.Visible = true;
                    return;
                }
                labErr.Visible = false;

                // Lot counts are already whole numbers of at least 1 because of the NumericUpDown
                // minimum, so Convert.ToInt32 only changes their type.
                SetupDelegate(SelectCom1, tmpbs1, StandardType1, tmps1, Convert.ToInt32(ud_qty1.Value), SelectCom2, tmpbs2, StandardType2, tmps2, Convert.ToInt32(ud_qty2.Value), chkSpreadOnly.Checked);

                // Close runs FormClosing, which removes the quote subscription. An exception from
                // the delegate skips this line, so the form stays open and only the debug log
                // records the message.
                this.Close();
            }
            catch (Exception ex) { PublicVar.FillDebugLog(this.Name + ".btnConfirm_Click:" + ex.Message); }
        }

        /// <summary>
        /// Mirror of rb_buy1_CheckedChanged, keeping leg one opposite to leg two and recolouring
        /// both groups.
        /// </summary>
        private void rb_Buy2_CheckedChanged(object sender, EventArgs e)
        {
            rb_Buy1.Checked = !rb_Buy2.Checked;
            rb_Sell1.Checked = rb_Buy2.Checked;
            groupBox1.BackColor = (rb_Buy1.Checked) ? Color.LightPink : Color.LightGreen;
            groupBox2.BackColor = (rb_Buy2.Checked) ? Color.LightPink : Color.LightGreen;
        }

        /// <summary>
        /// Fires on every key release in the box, including Tab or arrow keys, marking the base
        /// price as user-set until a price button is pressed again.
        /// </summary>
        private void tb_standard1_KeyUp(object sender, KeyEventArgs e)
        {
            StandardType1 = "自設價";
        }

        private void tb_standard2_KeyUp(object sender, KeyEventArgs e)
        {
            StandardType2 = "自設價";
        }
    }
}
