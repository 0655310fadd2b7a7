/*
 * Builds a batch of option orders from one window. On load it sorts the product list into two
 * groups by type code, hands them to clsOptionManager, and restores saved settings. Choosing a
 * product loads its option chain and months, choosing a month lists its strikes in both range
 * boxes, and choosing an end of the range fills the checked strike list. Sending looks up each
 * checked strike as a commodity and places one order for it, using the account parsed from the
 * account box.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using ixsaFen;
using Intelligence;

namespace ZalnoDor
{
    /// <summary>
    /// 批次下單: one option order per chosen strike of a product, month and call/put, all with the
    /// same side, quantity, price kind, condition and position effect. The strikes come from the
    /// library's option chain (clsOptionManager / clsOption); the range 履約價 from–to fills the
    /// strike list, whose checked strikes are sent.
    /// </summary>
    public partial class frmOptionBatchTrade : Form
    {
        /// <summary>
        /// Used with the form name as the key for reading this window's saved configuration on
        /// load.
        /// </summary>
        internal int FormNo;
        /// <summary>
        /// Set by cboAccounts_SelectedIndexChanged. btnSend_Click reads its company, account and
        /// trader for every order.
        /// </summary>
        internal LanverelAccount TAccount = new LanverelAccount();
        /// <summary>The chosen option product as listed, e.g. "TXO 臺指選擇權"; its first three letters are the id.</summary>
        internal string ComName = "";

        private clsOptionManager optionManager;
        /// <summary>
        /// Replaced on each product change and read by FillStrikes. While it is null, FillStrikes
        /// leaves every strike list empty.
        /// </summary>
        private clsOption option;

        public frmOptionBatchTrade(int formNo)
        {
            FormNo = formNo;
            InitializeComponent();
        }

        /// <summary>
        /// Hands the window's settings back for saving: position effect code, condition, price kind
        /// (M market / L limit), month, C/P and the strike range as "from/to".
        /// </summary>
        internal void GetSettingItems(ref string positionEffect, ref string orderCondition, ref string market, ref string comYM, ref string comCP, ref string comStrikePrice)
        {
            try
            {
                positionEffect = PositionEffectCode();
                orderCondition = cbTIF.Text;
                market = rbMarket.Checked ? "M" : "L";
                comYM = cbComYM.Text;
                comCP = rbCall.Checked ? "C" : "P";
                // The same '/' separator is split on in Load when restoring. An unset end gives an
                // empty part, for example "18000/".
                comStrikePrice = cbStrikeFrom.Text + "/" + cbStrikeTo.Text;
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog(Name + ".GetSettingItems:" + ex.Message);
            }
        }

        private void frmOptionBatchTrade_Load(object sender, EventArgs e)
        {
            try
            {
                Font = PublicVar.DefaultFont;
                cbTIF.SelectedIndex = 0;
                cbPositionEffect.SelectedIndex = 0;
                GlobalFunction.FillAccountToComboBox(cboAccounts);
                // Called directly so TAccount is parsed from the account shown before the user
                // changes anything.
                cboAccounts_SelectedIndexChanged(null, null);

                // The option products, as clsOptionManager lists them: index/special options
                // (types 1, 7) first, then stock options (types 2, 3).
                List<string> listComId1 = new List<string>();
                List<string> listComId2 = new List<string>();
                foreach (string record in PublicVar.tct.tfcom.GetProcuctBaseList(MARKET_KIND.MARKET_KIND_FOREIGN_EXCHANGE, MARKET_FLAG.MARKET_FLAG_TRADING))
                {
                    string[] detail = record.Split('|');
                    // Field 3 is the type code, and fields 1 and 2 form the listed "id name" text.
                    // Records of other types are left out.
                    if (detail.Length < 4) continue;
                    if (detail[3] == "1" || detail[3] == "7") listComId1.Add(detail[1] + " " + detail[2]);
                    else if (detail[3] == "2" || detail[3] == "3") listComId2.Add(detail[1] + " " + detail[2]);
                }
                optionManager = new clsOptionManager(PublicVar.tct.tfcom, listComId1, listComId2);
                cbComName.Items.AddRange(optionManager.GetComList(1).ToArray());
                cbComName.Items.AddRange(optionManager.GetComList(2).ToArray());

                Hashtable ht = ixsaFen.Function.ReadConfig(PublicVar.dsFormInfo, FormNo, Name);
                if (ht.Count > 0)
                {
                    ixsaFen.Function.SetCboAccount(ht, ref cboAccounts);
                    // Settings without From "App" restore only the account.
                    if ((string)ht["From"] == "App")
                    {
                        cbTIF.SelectedItem = ht["OrderCondition"];
                        // IndexOf maps A, O and C to indexes 0, 1 and 2, the reverse of
                        // PositionEffectCode. An unknown code gives -1, which is raised to 0.
                        cbPositionEffect.SelectedIndex = Math.Max(0, "AOC".IndexOf((string)ht["PositionEffect"]));
                        rbMarket.Checked = ((string)ht["Market"] == "M");
                        rbPut.Checked = ((string)ht["ComCP"] == "P");
                        // Setting the product first raises its handler, which fills the months.
                        // The month and strikes can only be selected after that.
                        cbComName.SelectedItem = ht["ComID"];
                        cbComYM.SelectedItem = ht["ComYM"];
                        string[] strikes = ((string)ht["ComStrikePrice"]).Split('/');
                        // Example: "18000/18500" selects 18000 as From and 18500 as To. A value
                        // that is not listed leaves that box unselected.
                        cbStrikeFrom.SelectedItem = strikes[0];
                        if (strikes.Length > 1) cbStrikeTo.SelectedItem = strikes[1];
                        ixsaFen.Function.SetFormLocation(ht, this);
                    }
                }
                // If nothing was restored, the first product is chosen, and its handler loads the
                // months.
                if (cbComName.SelectedIndex < 0 && cbComName.Items.Count > 0)
                {
                    cbComName.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog(Name + ".Form_Load:" + ex.Message);
            }
        }

        private void cboAccounts_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Values of seven characters or fewer are ignored, so TAccount keeps its last parse.
            if (cboAccounts.SelectedValue != null && cboAccounts.SelectedValue.ToString().Length > 7)
            {
                TAccount.Parse(cboAccounts.SelectedValue.ToString());
            }
        }

        /// <summary>A product: its option chain, and its months.</summary>
        private void cbComName_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                ComName = cbComName.Text;
                option = optionManager.GetOptionClass(ComName, PublicVar.tct.tfcom);
                cbComYM.Items.Clear();
                cbComYM.Items.AddRange(option.GetAllContractMonth().ToArray());
                // With no months, no month event fires, so the strikes are cleared directly and
                // the previous product's strikes do not remain.
                if (cbComYM.Items.Count > 0) cbComYM.SelectedIndex = 0;
                else FillStrikes();
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog(Name + ".cbComName_SelectedIndexChanged:" + ex.Message);
            }
        }

        /// <summary>A month: the strikes listed in it fill both ends of the range; none is chosen yet.</summary>
        private void cbComYM_SelectedIndexChanged(object sender, EventArgs e)
        {
            FillStrikes();
        }

        /// <summary>
        /// Both range boxes get the same items in the same order. cbStrike_SelectedIndexChanged
        /// relies on this when it uses indexes from one box on the other's items.
        /// </summary>
        private void FillStrikes()
        {
            cbStrikeFrom.Items.Clear();
            cbStrikeTo.Items.Clear();
            clbStrike.Items.Clear();
            if (option == null) return;
            foreach (double strike in option.GetStrikePriceList())
            {
                List<string> months = option.GetComym(strike);
                // A strike is listed only when its month list contains the chosen month text.
                if (months.Contains(cbComYM.Text))
                {
                    // Invariant formatting matches the invariant parse in btnSend_Click.
                    string text = strike.ToString(CultureInfo.InvariantCulture);
                    cbStrikeFrom.Items.Add(text);
                    cbStrikeTo.Items.Add(text);
                }
            }
        }

        /// <summary>The strikes from–to (either order) go into the list, all checked.</summary>
        private void cbStrike_SelectedIndexChanged(object sender, EventArgs e)
        {
            clbStrike.BeginUpdate();
            clbStrike.Items.Clear();
            if (cbStrikeFrom.SelectedIndex >= 0)
            {
                // With only From chosen, the range is that single strike. Example: From index 5
                // and To index 2 list items 2 to 5, four checked strikes.
                int to = cbStrikeTo.SelectedIndex < 0 ? cbStrikeFrom.SelectedIndex : cbStrikeTo.SelectedIndex;
                for (int i = Math.Min(cbStrikeFrom.SelectedIndex, to); i <= Math.Max(cbStrikeFrom.SelectedIndex, to); i++)
                {
                    clbStrike.Items.Add(cbStrikeFrom.Items[i], true);
                }
            }
            clbStrike.EndUpdate();
        }

        private void rbBuy_CheckedChanged(object sender, EventArgs e)
        {
            BackColor = rbBuy.Checked ? System.Drawing.Color.LightPink : System.Drawing.Color.LightGreen;
        }

        /// <summary>A market order goes out IOC by default, and needs no price.</summary>
        private void rbMarket_CheckedChanged(object sender, EventArgs e)
        {
            // Choosing market sets the condition to index 1. Switching back to limit leaves the
            // condition as it is.
            txtPrice.Enabled = rbLimit.Checked;
            if (rbMarket.Checked) cbTIF.SelectedIndex = 1;
        }

        /// <summary>
        /// Index 1 gives "O" and index 2 gives "C". Anything else, including no selection, gives
        /// "A".
        /// </summary>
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
        /// 批次下單: one order per checked strike. No strike checked, or a limit price that is not a
        /// positive number, shows the error and sends nothing.
        /// </summary>
        private void btnSend_Click(object sender, EventArgs e)
        {
            try
            {
                // Stays 0 for market orders, which are sent with that price.
                double price = 0;
                if (clbStrike.CheckedItems.Count == 0)
                {
                    ShowError("請選擇履約價!");
                    return;
                }
                // Example: "0", "-5" or "abc" is rejected for a limit order.
                if (rbLimit.Checked && (!double.TryParse(txtPrice.Text, out price) || price <= 0))
                {
                    ShowError("委託價格設定錯誤,請重新設定!");
                    return;
                }
                labErr.Visible = false;

                // Uses the first three characters of the listed product text. A shorter name
                // throws, is logged below, and sends nothing.
                string comId = ComName.Substring(0, 3);
                string side = rbBuy.Checked ? "B" : "S";
                char cp = rbCall.Checked ? 'C' : 'P';
                int count = 0;
                foreach (object item in clbStrike.CheckedItems)
                {
                    // Items are the invariant strings added by FillStrikes.
                    double strike = double.Parse((string)item, CultureInfo.InvariantCulture);
                    CommodityBase cb = CommodityFunction.GetCommodityBase(PublicVar.tct.tfcom, "TIMEX", comId, cbComYM.Text, cp, strike);
                    // A strike with no commodity, or one whose Checked is false, is logged and
                    // skipped, so count can be lower than the number of checked strikes.
                    if (cb == null || !cb.Checked)
                    {
                        PublicVar.FillDebugLog(Name + ".btnSend_Click: 無此商品 " + comId + cbComYM.Text + cp + strike);
                        continue;
                    }
                    // Price kind, position effect, quantity and condition are read from the
                    // controls for each order.
                    PublicVar.tct.TradeNewOrder(cb, TAccount.Company, TAccount.Account, TAccount.Trader, rbMarket.Checked ? "M" : "L", PositionEffectCode(),
                        price, (int)upQty.Value, side, cbTIF.Text);
                    count++;
                }
                // Counts orders handed to TradeNewOrder.
                labMsg.Text = "已送出 " + count + " 筆委託";
                PublicVar.FillDebugLog(Name + ".批次下單: " + ComName + " " + cbComYM.Text + cp + " " + side + " " + count + " 筆");
            }
            catch (Exception ex)
            {
                // An exception partway through stops the loop. Orders already sent stay sent, and
                // labMsg is not updated.
                PublicVar.FillDebugLog(Name + ".btnSend_Click:" + ex.Message);
            }
        }

        private void ShowError(string message)
        {
            labErr.Text = message;
            labErr.Visible = true;
        }
    }
}
