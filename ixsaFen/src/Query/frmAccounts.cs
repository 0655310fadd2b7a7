/*
 * Shows margin and profit figures for one account. On load the form fills the account list through
 * a callback, subscribes to QueryObjects.onMarginRetrun, then either restores saved window
 * settings or applies the constructor arguments. It then calls GetData, which resets every figure
 * label to "0" and asks RetriveMarginCallBack to send a request. The reply arrives later through
 * the event handler, which moves onto the UI thread and fills the labels only if the reply matches
 * the selected account and currency. Closing the form removes the subscription.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ixsaFen.Query
{
    public partial class frmAccounts : LanverelQueryWin
    {
        /// <summary>
        /// Called by GetData with the area code, company, account and trader. If it is null, no
        /// request is sent and the labels stay at "0".
        /// </summary>
        private RetriveMarginDelegate RetriveMarginCallBack;
        /// <summary>
        /// When this is null, Load restores saved window settings instead of selecting an account
        /// from the arguments.
        /// </summary>
        private string argAccount;
        private string argCurrency;
        private string argAreaCode;

        public frmAccounts(RetriveMarginDelegate RetriveMargin, FillAccountDelegate FillAccount)
            : this(RetriveMargin, FillAccount, null, null, null) { }

        public frmAccounts(RetriveMarginDelegate RetriveMargin, FillAccountDelegate FillAccount,String fullAccount,String areaCode, String currency)
        {
            InitializeComponent();
            this.RetriveMarginCallBack = RetriveMargin;
            this.FillAccountCallBack = FillAccount;
            this.ConfigFile = "Margin.xml";
            argAccount = fullAccount;
            argAreaCode = areaCode;
            argCurrency= currency;
        }
        private void frmAccounts1_Load(object sender, EventArgs e)
        {
            try
            {
                if (Variables.UI_Language == "en-US")//換成英文
                {
                    labAreaCode.Text = "Currency";
                }
                if (FillAccountCallBack != null)
                {
                    FillAccountCallBack.Invoke(cboAccounts);
                }
                // The subscription is made before GetData sends its request so the reply has a
                // handler. It must be paired with the removal in frmAccounts_FormClosing.
                QueryObjects.onMarginRetrun += new QueryObjects.MarginRetrunHandle(QueryObjects_onMarginRetrun);

                int cu = 0;
                if (argAccount == null)
                    this.ReadWindowSetting();
                else
                {
                    this.SetAccounts(argAccount);
                    // Only "O" changes the area selection, to the second entry; any other value
                    // leaves the current selection.
                    if (argAreaCode == "O")
                    {
                        this.cboAreaCode.SelectedIndex = 1;
                    }
                }
                // The currency argument is read as a list index, so "2" selects the third entry.
                // Null or non-numeric text fails TryParse and leaves the selection unchanged. An
                // index outside the list throws, the catch below logs it, and GetData is skipped.
                if (Int32.TryParse(argCurrency, out cu))
                {
                    cboCurrency.SelectedIndex = cu;
                }

                GetData();
                // Row 1 holds label9 and labRealPL. A height of 0 hides that row, but the handler
                // still writes its value.
                tableLayoutPanel1.RowStyles[1].Height= 0;
            }
            catch (Exception ex)
            {
                Function.FillDebugLog(this.Name + ".frmAccounts1_Load:" + ex.Message);
            }
        }
        void QueryObjects_onMarginRetrun(Package.P001626_2 p0016262)
        {
            try
            {
                string strFormat = "###,###,###,###,##0";
                // Invoke runs the update on the UI thread and blocks until it finishes. strFormat
                // is captured, so the currency check below can change it first.
                this.Invoke(
                        new MethodInvoker(
                            () =>
                                {
                                    // Replies for other brokers, accounts, traders or currencies
                                    // are ignored.
                                    if (p0016262.BrokerId == Accounts.Company &&
                                        p0016262.Account == Accounts.Account &&
                                        p0016262.Trader == Accounts.Trader &&
                                        p0016262.Currency == this.Currency)
                                    {
                                        // These three currencies show two decimals; all others are
                                        // rounded to whole numbers. For example, 1234.5 shows as
                                        // "1,234.50" or "1,235".
                                        if (Currency == "USD" || Currency == "EUR" || Currency == "GBP")
                                        {
                                            strFormat = "###,###,###,###,##0.00";
                                        }

                                        stcMargins oStc = QueryObjects.ConvertMarginObject(p0016262);

                                        double name = 0;
                                        // Float cash is balance plus PRTLOS plus Premium, so 1000
                                        // + (-200) + 50 shows as 850.
                                        name = oStc.balance + oStc.PRTLOS + oStc.Premium;
                                        this.labAccountFloatCash.Text = name.ToString(strFormat);
                                        this.labCanUseMargin.Text = oStc.EXCESS.ToString(strFormat);
                                        this.labFee.Text = oStc.ORIGNFEE.ToString(strFormat);
                                        this.labTax.Text = oStc.CTAXAMT.ToString(strFormat);
                                        double pl = oStc.PRTLOS;
                                        this.labPL.Text = oStc.PRTLOS.ToString(strFormat);
                                        this.labInOut.Text = oStc.DWAMT.ToString(strFormat);
                                        // Realized profit is OSPRTLOS plus ExProfit. Net profit
                                        // subtracts the fee and the tax from it. For example, 300
                                        // + 20 = 320, and 320 - 15 - 5 = 300.
                                        double realpl = oStc.OSPRTLOS + oStc.ExProfit;
                                        this.labRealPL.Text = realpl.ToString(strFormat);
                                        double netpl = realpl - oStc.ORIGNFEE - oStc.CTAXAMT;
                                        this.labNetPL.Text = netpl.ToString(strFormat);
                                        this.labRiskValue.Text = oStc.FULLRISK.ToString("###,###,###,###,##0.00") + "%";
                                        // When checked, all three profit labels stay black. When
                                        // unchecked, a negative value turns its label red.
                                        if (this.chkRedPL.Checked)
                                        {
                                            this.labRealPL.ForeColor = Color.Black;
                                            this.labPL.ForeColor = Color.Black;
                                            this.labNetPL.ForeColor = Color.Black;
                                        }
                                        else
                                        {
                                            this.labRealPL.ForeColor = (realpl < 0) ? Color.Red : Color.Black;
                                            this.labPL.ForeColor = (pl < 0) ? Color.Red : Color.Black;
                                            this.labNetPL.ForeColor = (netpl < 0) ? Color.Red : Color.Black;
                                        }
                                    }
                                }
                            ));

            }
            catch (Exception ex)
            {
                Function.FillDebugLog(this.Name + "QueryObjects_onMarginRetrun:" + ex.Message);
            }
        }
        private void initdata()
        {
            this.labAccountFloatCash.Text = "0";
            this.labCanUseMargin.Text = "0";
            this.labFee.Text = "0";
            this.labTax.Text = "0";
            this.labRiskValue.Text = "0";
            this.labPL.Text = "0";
            this.labInOut.Text = "0";
            this.labRealPL.Text = "0";
            this.labNetPL.Text = "0";
        }
        private void GetData()
        {
            try
            {
                this.initdata();
   
 
                if (RetriveMarginCallBack != null)
                {
                    // The call does not wait for the figures; they arrive through
                    // QueryObjects_onMarginRetrun.
                    RetriveMarginCallBack.Invoke(this.AreaCode, Accounts.Company, Accounts.Account, Accounts.Trader);
                }

             }
            catch (Exception ex)
            {
                Function.FillDebugLog(this.Name + ".GetData:" + ex.Message);
            }
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            GetData();
        }

        private void frmAccounts_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Removing a new delegate instance still detaches the handler, because delegates with
            // the same target and method compare equal.
            QueryObjects.onMarginRetrun -= new QueryObjects.MarginRetrunHandle(QueryObjects_onMarginRetrun);
        }

        private void cboExchangeMarket_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stores the selected area index as text.
            this.Market  = cboAreaCode.SelectedIndex.ToString();
        }

        private void cboCurrency_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stores the selected currency index as text.
            this.QueryStatus = cboCurrency.SelectedIndex.ToString();
        }



    }
}
