using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ixsaFen;

namespace ZalnoDor
{
    /// <summary>
    /// 閃電下單 (the ladder trade box of VersionModel A and E): one commodity's price ladder with
    /// the quotes, the box's working and MIT orders and its position. The ladder rules live in
    /// TradeBoxFunction and TradeBoxInfo; this part wires them to the controls, as frmLinkTrade does
    /// for its four ladders.
    /// </summary>
    public partial class frmTradeBox
    {
        internal int FormNo;
        internal TradeBoxItem TBitem = new TradeBoxItem();
        /// <summary>
        /// The hidden panes, saved in the layout: "R" while the right pane is hidden, "U" while the
        /// upper part is hidden.
        /// </summary>
        internal string QueryStatus = "";
        /// <summary>
        /// "Y" while the hot-commodity row is shown; saved in the layout's Market column.
        /// </summary>
        internal string ShowHotCommodity = "N";
        internal string[] HotCommodity = new string[3] { "", "", "" };
        internal string[] HotCommodityAlias = new string[3] { "", "", "" };

        protected TradeBoxInfo TradeInfo = null;
        private int Pad = 0;
        private int LastPriceRow = -1;    // 最後一個成交價是在那一行
        private int AvgPriceRow = -1;     // 持倉均價最接近的那一行
        private int FocusPriceRow = -1;   // udPrice 的價位在那一行
        private bool QuoteUpWard = false;
        private bool QuoteDownWard = false;
        /// <summary>
        /// True while the mouse is over the ladder: the ladder then stops following the last
        /// price, so the row under the pointer does not move away before the click.
        /// </summary>
        private bool MouseInGrid = false;
        /// <summary>
        /// True while ChangeMITData sets chkMITT, so the change is not broadcast back to frmMain.
        /// </summary>
        private bool SettingMIT = false;
        private BasicQuote IndexQuote = null;
        /// <summary>
        /// The width the right pane (and its splitter) had when it was hidden, given back when it
        /// shows again.
        /// </summary>
        private int RightPaneWidth = 0;

        public frmTradeBox(int formNo)
        {
            FormNo = formNo;
            InitializeComponent();
        }

        /// <summary>
        /// MIT (觸價) is on for this box; frmMain sets it from the wizard and reads it for the layout.
        /// </summary>
        internal bool MITEnable { get; set; }

        internal void SetFocusInQty()
        {
            upQty.Focus();
            upQty.Select(0, upQty.Text.Length);
        }

        /// <summary>
        /// Opens the box on the given account, commodity, quantity and ROD/IOC/FOK (called after
        /// Show, so Load has filled the accounts).
        /// </summary>
        internal void SetData(string company, string account, string symbol, int qty, string timeInForce)
        {
            try
            {
                ArrayList accounts = cboAccounts.DataSource as ArrayList;
                if (accounts != null)
                {
                    foreach (SmartAccount sa in accounts)
                    {
                        if (sa.Company == company && sa.Account == account)
                        {
                            cboAccounts.SelectedValue = sa.FullAccount;
                            break;
                        }
                    }
                }
                if (qty > 0 && qty <= upQty.Maximum)
                {
                    upQty.Value = qty;
                }
                SetTimeInForce(timeInForce);
                if (!string.IsNullOrEmpty(symbol))
                {
                    ChangeTradeBoxData(symbol);
                }
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog(Name + ".SetData:" + ex.Message);
            }
        }

        /// <summary>
        /// frmMain pushes the MIT wizard state to the box: the MIT check box and the MIT columns
        /// follow it.
        /// </summary>
        internal void ChangeMITData(bool enabled)
        {
            SettingMIT = true;
            try
            {
                if (chkMITT.Checked != enabled)
                {
                    chkMITT.Checked = enabled;
                }
                MITEnable = enabled;
                ShowMITColumns();
            }
            finally
            {
                SettingMIT = false;
            }
        }

        /// <summary>
        /// Brings the layout members (QueryStatus, ShowHotCommodity) up to the window's state
        /// before frmMain saves them.
        /// </summary>
        internal void SetFormStatus()
        {
            QueryStatus = (splitContainer1.Panel2Collapsed ? "R" : "") + (tlpLeft.RowStyles[0].Height == 0 ? "U" : "");
            ShowHotCommodity = chkShowHotComm.Checked ? "Y" : "N";
        }

        #region 視窗

        private void frmTradeBox_Load(object sender, EventArgs e)
        {
            try
            {
                PublicVar.FillDebugLog(Name + ".Form_Load:" + FormNo.ToString());
                this.Icon = ZalnoDor.Properties.Resources.logo;
                splitContainer1.SplitterDistance = splitContainer1.Width - tlpRight.Width - splitContainer1.SplitterWidth;
                cbMITKind.Items.AddRange(new object[] { "市價", "限價" });
                cbMITKind.SelectedIndex = 0;
                numMITShift.Enabled = false;
                cbPositionEffect.SelectedIndex = 0;
                UcbPositionEffect.SelectedIndex = 0;
                TradeBoxFunction.TradeBoxGridViewInit(ref dgvTradeBox);
                // The six small quantity buttons in their order, one per column.
                Button[] hotKeyButtons = new Button[] { btn_QtyHotKey1, btn_QtyHotKey2, btn_QtyHotKey3, btn_QtyHotKey4, btn_QtyHotKey5, btn_QtyHotKey6 };
                for (int i = 0; i < hotKeyButtons.Length; i++)
                {
                    tlpQtyHotKey.SetCellPosition(hotKeyButtons[i], new TableLayoutPanelCellPosition(i, 0));
                }
                SetUserDefine();
                if (TBitem.SpreadAddTickNum > 0)
                {
                    llSelectSpread.Text = TradeBoxFunction.ChangeSpreadData(TBitem);
                }
                GlobalFunction.FillAccountToComboBox(cboAccounts);
                // The list's first account, in case filling the list raised no change with it.
                cboAccounts_SelectedValueChanged(cboAccounts, null);

                Hashtable ht01 = ixsaFen.Function.ReadConfig(PublicVar.dsFormInfo, FormNo, Name);
                if (ht01.Count > 0)
                {
                    // A config with no "From" entry is treated as user-originated (Export\TradeBox.xml).
                    string from = ht01.Contains("From") ? (string)ht01["From"] : "User";
                    ixsaFen.Function.SetCboAccount(ht01, ref cboAccounts);
                    if (from == "App" || PublicVar.fn.SaveTradeBoxItems)
                    {
                        if (ht01.Contains("OrderCondition")) { SetTimeInForce((string)ht01["OrderCondition"]); }
                        if (ht01.Contains("PositionEffect")) { SetPositionEffect((string)ht01["PositionEffect"]); }
                        ixsaFen.Function.SetUDQty(ht01, ref upQty);
                        if (chkMITT.Visible) { ixsaFen.Function.SetMIT(ht01, ref chkMITT); }
                    }
                    if (from == "App")
                    {
                        for (int i = 0; i < 3; i++)
                        {
                            HotCommodity[i] = ht01.Contains("HotCommodity" + (i + 1)) ? (string)ht01["HotCommodity" + (i + 1)] : "";
                            HotCommodityAlias[i] = ht01.Contains("HotCommodityAlias" + (i + 1)) ? (string)ht01["HotCommodityAlias" + (i + 1)] : "";
                        }
                        ShowHotCommodityLabels();
                        if (ht01.Contains("Market")) { chkShowHotComm.Checked = ((string)ht01["Market"] == "Y"); }
                        if (ht01.Contains("TopMost") && (string)ht01["TopMost"] == "True") { btnTopMost_Click(null, null); }
                        string status = ht01.Contains("QueryStatus") ? (string)ht01["QueryStatus"] : "";
                        if (status.Contains("R")) { btnHideRight_Click(null, null); }
                        if (status.Contains("U")) { btnHideUp_Click(null, null); }
                        // The layout keeps the commodity as its Key1, "exchange symbol".
                        string comid = ht01.Contains("ComID") ? (string)ht01["ComID"] : "";
                        if (comid.Contains(" ")) { comid = comid.Substring(comid.IndexOf(' ') + 1); }
                        if (comid != "") { ChangeTradeBoxData(comid); }
                    }
                    ixsaFen.Function.SetFormLocation(ht01, this);
                }
                chkShowHotComm_CheckedChanged(chkShowHotComm, null);
                upQty_ValueChanged(upQty, null);
                labNetOI_TextChanged(labNetOI, null);

                #region 事件
                // Subscribed only once the ladder and TBitem are set up, because the handlers
                // use them as soon as they fire.
                PublicVar.onTradeBoxUserDefineHandle += new PublicVar.TradeBoxUserDefineHandle(PublicVar_onTradeBoxUserDefineHandle);
                PublicVar.onOMReconeryStart += new PublicVar.OMReconeryStartHandle(PublicVar_onOMReconeryStart);
                PublicVar.onOMReconeryStop += new PublicVar.OMReconeryStopHandle(PublicVar_onOMReconeryStop);
                PublicVar.onFrmSetup += new PublicVar.FrmSetupHandle(PublicVar_onFrmSetup);
                PublicVar.onSystemBoardCasting += new PublicVar.SystemBoardCastingHandle(PublicVar_onSystemBoardCasting);
                WorkingOrder.onWorkingOrderQtyChange += new WorkingOrder.WorkingOrderQtyHandle(WorkingOrder_onWorkingOrderQtyChange);
                WorkingOrder.onMITQtyChanged += new WorkingOrder.MITQtyChangedHandle(WorkingOrder_onMITQtyChanged);
                QuoteReport.onQuoteArrived += new QuoteReport.QuoteArrivedHandle(QuoteReport_onQuoteArrived);
                QuoteReport.onBast5QuoteArrived += new QuoteReport.Bast5QuoteArrivedHandle(QuoteReport_onBast5QuoteArrived);
                QuoteReport.onLimitQuoteArrived += new QuoteReport.LimitQuoteArrivedHandle(QuoteReport_onLimitQuoteArrived);
                QuoteReport.onReferenceQuoteArrived += new QuoteReport.ReferenceQuoteArrivedHandle(QuoteReport_onReferenceQuoteArrived);
                OpenPosition.onPositionChanged += new OpenPosition.PositionChangedHandle(OpenPosition_onPositionChanged);
                FinacialReport.onOffsetGLReply += new FinacialReport.OffsetGLReplyHandle(FinacialReport_onOffsetGLReply);
                FinacialReport.onTotalOffsetGLReply += new FinacialReport.TotalOffsetGLReplyHandle(FinacialReport_onTotalOffsetGLReply);
                TradeBoxFunction.onSetTradeBoxMidRow += new TradeBoxFunction.SetTradeBoxMidRowHandle(TradeBoxFunction_onSetTradeBoxMidRow);
                #endregion

                ShowMITColumns();
                Focus();
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog(Name + ".frmTradeBox_Load:" + ex.Message);
            }
        }

        private void frmTradeBox_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                PublicVar.FillDebugLog(Name + ".Form_Closing:" + FormNo.ToString());
                if (PublicVar.fn.isCleanOrderBeforeClose && TBitem.Symbol != "")
                {
                    TradeBoxFunction.DelAllOrder(TBitem);
                }
                Hashtable htVar = TradeBoxFunction.GetVariableHashData(TBitem, MITEnable);
                // The width is saved with the right pane shown, as a new box opens.
                ixsaFen.Function.SaveTradeBoxConfig(this.Top, this.Left, this.Width + (splitContainer1.Panel2Collapsed ? RightPaneWidth : 0), this.Height, htVar);

                // Every static handler is detached, so a closed box is no longer invoked.
                PublicVar.onTradeBoxUserDefineHandle -= new PublicVar.TradeBoxUserDefineHandle(PublicVar_onTradeBoxUserDefineHandle);
                PublicVar.onOMReconeryStart -= new PublicVar.OMReconeryStartHandle(PublicVar_onOMReconeryStart);
                PublicVar.onOMReconeryStop -= new PublicVar.OMReconeryStopHandle(PublicVar_onOMReconeryStop);
                PublicVar.onFrmSetup -= new PublicVar.FrmSetupHandle(PublicVar_onFrmSetup);
                PublicVar.onSystemBoardCasting -= new PublicVar.SystemBoardCastingHandle(PublicVar_onSystemBoardCasting);
                WorkingOrder.onWorkingOrderQtyChange -= new WorkingOrder.WorkingOrderQtyHandle(WorkingOrder_onWorkingOrderQtyChange);
                WorkingOrder.onMITQtyChanged -= new WorkingOrder.MITQtyChangedHandle(WorkingOrder_onMITQtyChanged);
                QuoteReport.onQuoteArrived -= new QuoteReport.QuoteArrivedHandle(QuoteReport_onQuoteArrived);
                QuoteReport.onBast5QuoteArrived -= new QuoteReport.Bast5QuoteArrivedHandle(QuoteReport_onBast5QuoteArrived);
                QuoteReport.onLimitQuoteArrived -= new QuoteReport.LimitQuoteArrivedHandle(QuoteReport_onLimitQuoteArrived);
                QuoteReport.onReferenceQuoteArrived -= new QuoteReport.ReferenceQuoteArrivedHandle(QuoteReport_onReferenceQuoteArrived);
                OpenPosition.onPositionChanged -= new OpenPosition.PositionChangedHandle(OpenPosition_onPositionChanged);
                FinacialReport.onOffsetGLReply -= new FinacialReport.OffsetGLReplyHandle(FinacialReport_onOffsetGLReply);
                FinacialReport.onTotalOffsetGLReply -= new FinacialReport.TotalOffsetGLReplyHandle(FinacialReport_onTotalOffsetGLReply);
                TradeBoxFunction.onSetTradeBoxMidRow -= new TradeBoxFunction.SetTradeBoxMidRowHandle(TradeBoxFunction_onSetTradeBoxMidRow);
                if (IndexQuote != null)
                {
                    IndexQuote.onQuoteEvent -= new BasicQuote.QuoteEventHandle(IndexQuote_onQuoteEvent);
                }
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog(Name + ".frmTradeBox_FormClosing:" + ex.Message);
            }
        }

        /// <summary>
        /// Shows and labels the parts the user's special-function settings (PublicVar.fn) switch on.
        /// </summary>
        private void SetUserDefine()
        {
            SetQtyKeys(new string[] { PublicVar.fn.Key1, PublicVar.fn.Key2, PublicVar.fn.Key3, PublicVar.fn.Key4, PublicVar.fn.Key5, PublicVar.fn.Key6,
                PublicVar.fn.Key7, PublicVar.fn.Key8, PublicVar.fn.Key9, PublicVar.fn.Key10, PublicVar.fn.Key11, PublicVar.fn.Key12 });
            tlpInfo.RowStyles[2].Height = PublicVar.fn.ShowQuantityHotKeyInTradeBox ? 26 : 0;
            labelMarketQty.Visible = PublicVar.fn.ShowMarketQty;
            labMarketQty.Visible = PublicVar.fn.ShowMarketQty;
            gb_NetOffsetGL.Visible = PublicVar.fn.ShowNetOffsetGLInTradeBox;
            tlpRight.RowStyles[0].Height = PublicVar.fn.ShowNetOffsetGLInTradeBox ? 62 : 0;
            tlpRight.RowStyles[3].Height = PublicVar.bGroupTrade ? 50 : 0;
            gbGroupTrade.Visible = PublicVar.bGroupTrade;
            chkChangePrice.Visible = PublicVar.fn.ChangePriceFuntion;
            // Large market buttons stand beside the ladder; otherwise they are in the price row.
            tableLayoutPanel3.ColumnStyles[0].Width = (PublicVar.fn.MarketBtnVisible && !PublicVar.fn.MarketBtnLarge) ? 18 : 0;
            tableLayoutPanel3.ColumnStyles[8].Width = tableLayoutPanel3.ColumnStyles[0].Width;
            tlb_GridAndBtn.ColumnStyles[0].Width = (PublicVar.fn.MarketBtnVisible && PublicVar.fn.MarketBtnLarge) ? 24 : 0;
            tlb_GridAndBtn.ColumnStyles[2].Width = tlb_GridAndBtn.ColumnStyles[0].Width;
            tlpLeft.RowStyles[5].Height = PublicVar.fn.IndexPriceShown ? 36 : 0;
            tlpLeft.RowStyles[2].Height = tlpInfo.RowStyles[0].Height + tlpInfo.RowStyles[1].Height + tlpInfo.RowStyles[2].Height;
            tlpLeft.RowStyles[7].Height = PublicVar.fn.ShowClockInTradeBox ? 18 : 0;
            // The upper copies of the right pane's boxes show only while that pane is hidden.
            tlpLeft.RowStyles[1].Height = splitContainer1.Panel2Collapsed ? 26 : 0;
        }

        /// <summary>
        /// The quantity buttons show the 數量快速鍵 values Key1..Key12 (the six small ones the first
        /// six); an empty setting keeps the button's own number.
        /// </summary>
        private void SetQtyKeys(string[] keys)
        {
            Button[] qtyButtons = new Button[] { btn_Qty1, btn_Qty2, btn_Qty3, btn_Qty4, btn_Qty5, btn_Qty6, btn_Qty7, btn_Qty8, btn_Qty9, btn_Qty10, btn_Qty11, btn_Qty12 };
            Button[] hotKeyButtons = new Button[] { btn_QtyHotKey1, btn_QtyHotKey2, btn_QtyHotKey3, btn_QtyHotKey4, btn_QtyHotKey5, btn_QtyHotKey6 };
            for (int i = 0; i < keys.Length; i++)
            {
                int qty;
                if (int.TryParse(keys[i], out qty) && qty > 0)
                {
                    qtyButtons[i].Text = qty.ToString();
                    if (i < hotKeyButtons.Length) { hotKeyButtons[i].Text = qty.ToString(); }
                }
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            if (PublicVar.fn.ShowClockInTradeBox)
            {
                labServerTime.Text = DateTime.Now.ToString("HH:mm:ss");
            }
        }

        private void btnTopMost_Click(object sender, EventArgs e)
        {
            this.TopMost = !this.TopMost;
            btnTopMost.Text = this.TopMost ? "取消" : "置頂";
            btnTopMost.BackColor = this.TopMost ? Color.Gold : SystemColors.Control;
        }

        /// <summary>
        /// Hides or shows the right pane. The window shrinks or grows by the pane, so the ladder
        /// keeps its width; while the pane is hidden its position effect, day trade and protection
        /// boxes are shown above the ladder.
        /// </summary>
        private void btnHideRight_Click(object sender, EventArgs e)
        {
            try
            {
                bool hide = !splitContainer1.Panel2Collapsed;
                if (hide)
                {
                    RightPaneWidth = splitContainer1.Panel2.Width + splitContainer1.SplitterWidth;
                }
                splitContainer1.Panel2Collapsed = hide;
                this.Width += hide ? -RightPaneWidth : RightPaneWidth;
                tlpLeft.RowStyles[1].Height = hide ? 26 : 0;
                btnHideRight.Image = hide ? global::ZalnoDor.Properties.Resources.tbright : global::ZalnoDor.Properties.Resources.tbleft;
                btnHideRight.Text = hide ? "◄" : "►";
                SetFormStatus();
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog(Name + ".btnHideRight_Click:" + ex.Message);
            }
        }

        /// <summary>
        /// Hides or shows the upper part (account, commodity, modes and the position figures), so
        /// the ladder gets the height.
        /// </summary>
        private void btnHideUp_Click(object sender, EventArgs e)
        {
            try
            {
                bool hide = tlpLeft.RowStyles[0].Height > 0;
                tlpLeft.RowStyles[0].Height = hide ? 0 : 100;
                tlpLeft.RowStyles[2].Height = hide ? 0 : tlpInfo.RowStyles[0].Height + tlpInfo.RowStyles[1].Height + tlpInfo.RowStyles[2].Height;
                tlpTop.Visible = !hide;
                tlpInfo.Visible = !hide;
                btnHideUp.Text = hide ? "▼" : "▲";
                SetFormStatus();
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog(Name + ".btnHideUp_Click:" + ex.Message);
            }
        }

        private void btnSetup_Click(object sender, EventArgs e)
        {
            frmSetup f = new frmSetup();
            f.Icon = ZalnoDor.Properties.Resources.logo;
            f.ShowDialog(this);
        }

        #endregion

        #region 商品交易變更

        private void llSelectComID_Click(object sender, EventArgs e)
        {
            frmCommodity frmC = new frmCommodity(PublicVar.tct.tfcom, new SelectCommodityDelegate(ChangeTradeBoxData), PublicVar.ps);
            frmC.ShowDialog(this);
        }

        /// <summary>
        /// Rebinds the box to a symbol (also on an account change): resets the last-trade state,
        /// rebuilds the ladder, requests the quote and loads the position. An unknown symbol leaves
        /// the box without a commodity.
        /// </summary>
        public virtual void ChangeTradeBoxData(string symbol)
        {
            try
            {
                if (symbol == "")
                    return;
                PublicVar.FillDebugLog("下單匣[" + FormNo + "]" + symbol);

                // A zero last price keeps BindingOI from computing profit or loss until a real
                // trade arrives for the new symbol.
                TBitem.LastMatchPrice = 0.0;
                TBitem.LastMatchQty = 0;
                TBitem.FirstQuote = true;
                LastPriceRow = -1;
                AvgPriceRow = -1;
                FocusPriceRow = -1;
                labNetOI.Text = "0";
                lab_AvgPrice.Text = "0";
                lab_OpenGL.Text = "0";
                lab_OffsetGL.Text = "0";
                labMarketQty.Text = "0";
                if (IndexQuote != null)
                {
                    IndexQuote.onQuoteEvent -= new BasicQuote.QuoteEventHandle(IndexQuote_onQuoteEvent);
                    IndexQuote = null;
                }

                if (TBitem.SetSymbol(symbol))
                {
                    dgvTradeBox.RowCount = 0;
                    // Option contracts are held to position effect "A" with the selector locked.
                    bool option = (TBitem.ComInfo.ComType == 'O');
                    if (option)
                    {
                        cbPositionEffect.SelectedIndex = 0;
                        UcbPositionEffect.SelectedIndex = 0;
                    }
                    cbPositionEffect.Enabled = !option;
                    UcbPositionEffect.Enabled = !option;
                    TBitem.MITCB = TBitem.ComInfo;
                    llMITCom.Text = TBitem.ComInfo.ComNameDisplay;
                    llSelectComID.Text = TBitem.ComInfo.ComNameDisplay;
                    lblCom1.Text = TBitem.ComInfo.ComNameDisplay;
                    this.Text = TBitem.ComInfo.ComNameDisplay + " 閃電下單";
                    udPrice.DecimalPlaces = TBitem.ComInfo.DotLen;
                    udPrice.Increment = Convert.ToDecimal(TBitem.ComInfo.Tick);
                    udPrice.Value = 0;    // the first quote of the commodity fills it
                    chkProtectedCmd.Checked = PublicVar.isProtectedSymbol(TBitem.Symbol);

                    TradeInfo = new TradeBoxInfo(TBitem.Company, TBitem.Actno, TBitem.Trader, TBitem.ComInfo);
                    // TradeInfo.Count depends on SetMaxLen, so the row count is set only after it.
                    TradeInfo.SetMaxLen(true /*不連加賣 true*/);
                    dgvTradeBox.RowCount = TradeInfo.Count;
                    TradeBoxFunction.ForzenRow0(ref dgvTradeBox);
                    Pad = TradeBoxFunction.SetQuoteViewPad(ref dgvTradeBox, ref labTool);
                    dgvTradeBox_Resize_ReDraw();
                    // The quote is requested after the grid is sized, so the first report finds
                    // rows and FirstQuote already set.
                    GlobalFunction.GetQuote(symbol);
                    ShowCachedQuote();
                    if (PublicVar.fn.IndexPriceShown)
                    {
                        IndexQuote = PublicVar.QM.GetQuote(TBitem.Symbol, TBitem.Exchange);
                        IndexQuote.onQuoteEvent += new BasicQuote.QuoteEventHandle(IndexQuote_onQuoteEvent);
                    }

                    //持倉檢核
                    BindingOI();
                    PublicVar.tct.GetCOVER(TBitem);
                }
                else
                {
                    // When the symbol is unknown, the box is left with an empty symbol and no
                    // TradeInfo, so quote reports for the rejected code are ignored.
                    TBitem.SetSymbol("");
                    TradeInfo = null;
                    dgvTradeBox.RowCount = 0;
                    llSelectComID.Text = "選取商品";
                    MessageBox.Show(this, "查無商品明細檔");
                }
                this.Focus();
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog(Name + ".ChangeTradeBoxData:" + ex.Message);
            }
        }

        /// <summary>
        /// Puts the quote the program already holds for the symbol (last trade, best five, day
        /// high/low) on the new ladder, so it does not wait for the next tick.
        /// </summary>
        private void ShowCachedQuote()
        {
            double price = 0;
            int qty = 0, cumQty = 0;
            if (QuoteReport.GetLastQuote(TBitem.Symbol, ref price, ref qty, ref cumQty) && price > 0)
            {
                ShowQuote(price, qty, cumQty);
            }
            clsBest5 best5 = null;
            if (QuoteReport.GetLastBest5(TBitem.Symbol + "_" + BestTypeEnum.Bid.ToString(), ref best5))
            {
                TradeBoxFunction.Bast5QuoteArrived(ref dgvTradeBox, ref TradeInfo, best5);
            }
            best5 = null;
            if (QuoteReport.GetLastBest5(TBitem.Symbol + "_" + BestTypeEnum.Ask.ToString(), ref best5))
            {
                TradeBoxFunction.Bast5QuoteArrived(ref dgvTradeBox, ref TradeInfo, best5);
            }
            stcLimitQuote limit = new stcLimitQuote(-1, -1);
            if (QuoteReport.GetLimitQuote(TBitem.Symbol, ref limit))
            {
                TradeInfo.SetLimitQuote(limit);
            }
        }

        private void BindingOI()
        {
            try
            {
                // Positions are loaded only for accounts whose company code starts with "F00".
                if (TBitem.Company.StartsWith("F00") && TBitem.Actno != "" && TBitem.Symbol != "")
                {
                    lock (TBitem.PosObj)
                    {
                        // The position is replaced with a copy while locked, so quote handlers
                        // never see a half-swapped object.
                        TBitem.PosObj = OpenPosition.CopyOpenPosition(OpenPosition.GetOpenPosition(TBitem));
                        labNetOI.Text = TBitem.PosObj.Qty.ToString("0");
                        lab_AvgPrice.Text = TBitem.PosObj.Price.ToString("0.##");
                        if (TBitem.LastMatchPrice > 0)
                        {
                            TBitem.PosObj.SetQuote(TBitem.LastMatchPrice);
                            lab_OpenGL.Text = TBitem.PosObj.PrtLos.ToString("#,##0");
                        }
                    }
                    double offsetGL = 0, netOffsetGL = 0;
                    FinacialReport.GetOffsetGL(TBitem.Company, TBitem.Actno, TBitem.Symbol, ref offsetGL, ref netOffsetGL);
                    lab_OffsetGL.Text = offsetGL.ToString("#,##0");
                }
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog(Name + ".BindingOI:" + ex.Message);
            }
        }

        private void cboAccounts_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (cboAccounts.SelectedValue == null)
                    return;
                string actid = cboAccounts.SelectedValue.ToString();
                // Only account values longer than seven characters starting with "F00" are
                // applied; anything else leaves the box on the previous account.
                if (actid.Length <= 7 || !actid.StartsWith("F00") || actid == TBitem.TAccount.Key)
                    return;
                TBitem.TAccount.Parse(actid);
                labNetOI.Text = "0";
                PublicVar.onTradeListActNoChangeEvent(actid);

                bool dayTrade = GlobalFunction.GetDayTrade(TBitem.TAccount);
                if (!dayTrade)
                {
                    cb_DTrade.Checked = false;
                    UchkDayTrade.Checked = false;
                }
                cb_DTrade.Enabled = dayTrade;
                UchkDayTrade.Enabled = dayTrade;
                bool mit = MITOffered && GlobalFunction.GetMITFlag(TBitem.TAccount);
                if (!mit && chkMITT.Checked)
                {
                    chkMITT.Checked = false;
                }
                chkMITT.Visible = mit;
                PublicVar.tct.GetTotolOffsetGL(TBitem.TAccount);

                // The ladder is rebuilt with its current symbol so the working orders and the
                // position follow the new account.
                if (TBitem.Symbol != "")
                {
                    ChangeTradeBoxData(TBitem.Symbol);
                }
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog(Name + ".cboAccounts_SelectedValueChanged:" + ex.Message);
            }
        }

        #endregion

        #region 熱門商品

        private void ShowHotCommodityLabels()
        {
            Label[] labels = new Label[] { btnComm1, btnComm2, btnComm3 };
            for (int i = 0; i < 3; i++)
            {
                labels[i].Text = "";
                TradeBoxFunction.SetHotCommodity(HotCommodity[i], HotCommodityAlias[i], ref labels[i]);
            }
        }

        private void chkShowHotComm_CheckedChanged(object sender, EventArgs e)
        {
            tlpMain.RowStyles[1].Height = chkShowHotComm.Checked ? 26 : 0;
            tableLayoutPanel2.Visible = chkShowHotComm.Checked;
            SetFormStatus();
        }

        /// <summary>
        /// A left click switches the box to the hot commodity; a right click names it (the alias
        /// shown instead of the commodity name, empty for the name).
        /// </summary>
        private void HotCommodityClick(int index, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (HotCommodity[index] == "")
                    return;
                Point p = PointToScreen(new Point(0, 0));
                LanverelInputBox input = new LanverelInputBox("熱門商品名稱", p.Y + 40, p.X + 10);
                if (input.ShowDialog(this) == DialogResult.OK)
                {
                    HotCommodityAlias[index] = input.InputString;
                    ShowHotCommodityLabels();
                }
            }
            else if (HotCommodity[index] != "")
            {
                ChangeTradeBoxData(HotCommodity[index]);
            }
        }

        private void btnComm1_MouseClick(object sender, MouseEventArgs e)
        {
            HotCommodityClick(0, e);
        }

        private void btnComm2_MouseClick(object sender, MouseEventArgs e)
        {
            HotCommodityClick(1, e);
        }

        private void btnComm3_MouseClick(object sender, MouseEventArgs e)
        {
            HotCommodityClick(2, e);
        }

        private void SelectHotCommodity(int index, string symbol)
        {
            if (symbol == "")
                return;
            HotCommodity[index] = symbol;
            HotCommodityAlias[index] = "";
            ShowHotCommodityLabels();
        }

        private void btnSelComm1_Click(object sender, EventArgs e)
        {
            frmCommodity frmC = new frmCommodity(PublicVar.tct.tfcom, new SelectCommodityDelegate(delegate(string symbol) { SelectHotCommodity(0, symbol); }), PublicVar.ps);
            frmC.ShowDialog(this);
        }

        private void btnSelComm2_Click(object sender, EventArgs e)
        {
            frmCommodity frmC = new frmCommodity(PublicVar.tct.tfcom, new SelectCommodityDelegate(delegate(string symbol) { SelectHotCommodity(1, symbol); }), PublicVar.ps);
            frmC.ShowDialog(this);
        }

        private void btnSelComm3_Click(object sender, EventArgs e)
        {
            frmCommodity frmC = new frmCommodity(PublicVar.tct.tfcom, new SelectCommodityDelegate(delegate(string symbol) { SelectHotCommodity(2, symbol); }), PublicVar.ps);
            frmC.ShowDialog(this);
        }

        #endregion

        #region 下單條件

        private void upQty_ValueChanged(object sender, EventArgs e)
        {
            TBitem.Qty = Convert.ToInt32(upQty.Value);
        }

        /// <summary>
        /// Only digits are typed into the quantity. With UserDefine GetLastWordQty (口數規格) each
        /// digit replaces the quantity, so one key press sets 1 to 9 lots.
        /// </summary>
        private void upQty_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsControl(e.KeyChar))
                return;
            if (!char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
            else if (PublicVar.GetLastWordQty)
            {
                upQty.Value = e.KeyChar - '0';
                upQty.Select(upQty.Text.Length, 0);
                e.Handled = true;
            }
        }

        private void btn_Qty_Click(object sender, EventArgs e)
        {
            int qty;
            if (int.TryParse(((Button)sender).Text, out qty) && qty <= upQty.Maximum)
            {
                upQty.Value = qty;
            }
        }

        private void SetTimeInForce(string timeInForce)
        {
            if (timeInForce == "IOC") { rb_IOC.Checked = true; }
            else if (timeInForce == "FOK") { rb_FOK.Checked = true; }
            else { rb_ROD.Checked = true; }
        }

        private void rb_ROD_CheckedChanged(object sender, EventArgs e)
        {
            if (rb_ROD.Checked) TBitem.TimeInForce = "ROD";
        }

        private void rb_IOC_CheckedChanged(object sender, EventArgs e)
        {
            if (rb_IOC.Checked) TBitem.TimeInForce = "IOC";
        }

        private void rb_FOK_CheckedChanged(object sender, EventArgs e)
        {
            if (rb_FOK.Checked) TBitem.TimeInForce = "FOK";
        }

        /// <summary>
        /// Sets the position effect controls from a saved code: "D" is day trade, "O" 新倉, "C"
        /// 平倉, anything else 自動.
        /// </summary>
        private void SetPositionEffect(string positionEffect)
        {
            if (positionEffect == "D")
            {
                if (cb_DTrade.Enabled) cb_DTrade.Checked = true;
                cb_DTrade_Click(cb_DTrade, null);
                return;
            }
            cbPositionEffect.SelectedIndex = (positionEffect == "O") ? 1 : (positionEffect == "C") ? 2 : 0;
        }

        /// <summary>
        /// The position effect the box sends: day trade ("D") while checked, otherwise the combo:
        /// 自動 "A", 新倉 "O", 平倉 "C".
        /// </summary>
        private void GetPositionEffect()
        {
            if (cb_DTrade.Checked)
                TBitem.PositionEffect = PositionEffectEnum.D.ToString();
            else if (cbPositionEffect.SelectedIndex == 1)
                TBitem.PositionEffect = "O";
            else if (cbPositionEffect.SelectedIndex == 2)
                TBitem.PositionEffect = "C";
            else
                TBitem.PositionEffect = PositionEffectEnum.A.ToString();
        }

        private void cbPositionEffect_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (UcbPositionEffect.SelectedIndex != cbPositionEffect.SelectedIndex)
                UcbPositionEffect.SelectedIndex = cbPositionEffect.SelectedIndex;
            GetPositionEffect();
        }

        private void UcbPositionEffect_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbPositionEffect.SelectedIndex != UcbPositionEffect.SelectedIndex)
                cbPositionEffect.SelectedIndex = UcbPositionEffect.SelectedIndex;
        }

        private void cb_DTrade_Click(object sender, EventArgs e)
        {
            if (UchkDayTrade.Checked != cb_DTrade.Checked)
                UchkDayTrade.Checked = cb_DTrade.Checked;
            cbPositionEffect.Enabled = !cb_DTrade.Checked && (TBitem.ComInfo == null || TBitem.ComInfo.ComType != 'O');
            UcbPositionEffect.Enabled = cbPositionEffect.Enabled;
            GetPositionEffect();
        }

        private void UchkDayTrade_Click(object sender, EventArgs e)
        {
            if (cb_DTrade.Checked != UchkDayTrade.Checked)
            {
                cb_DTrade.Checked = UchkDayTrade.Checked;
                cb_DTrade_Click(cb_DTrade, e);
            }
        }

        /// <summary>
        /// 商品保護: a protected symbol is left out of the bulk cancels (all accounts / all
        /// symbols). PublicVar broadcasts the change, which also sets the other boxes on it.
        /// </summary>
        private void chkProtectedCmd_CheckedChanged(object sender, EventArgs e)
        {
            if (UchkProtectedcmd.Checked != chkProtectedCmd.Checked)
                UchkProtectedcmd.Checked = chkProtectedCmd.Checked;
            if (TBitem.Symbol == "")
                return;
            if (chkProtectedCmd.Checked)
                PublicVar.AddProtectedSymbol(TBitem.Symbol);
            else
                PublicVar.RemoveProtectedSymbol(TBitem.Symbol);
        }

        private void UchkProtectedcmd_CheckedChanged(object sender, EventArgs e)
        {
            if (chkProtectedCmd.Checked != UchkProtectedcmd.Checked)
                chkProtectedCmd.Checked = UchkProtectedcmd.Checked;
        }

        private void PublicVar_onSystemBoardCasting(PublicVar.BoardCastingKind kind, string msg)
        {
            RunOnForm(delegate
            {
                if (msg != TBitem.Symbol || TBitem.Symbol == "")
                    return;
                if (kind == PublicVar.BoardCastingKind.ProtectedCmdAdded)
                    chkProtectedCmd.Checked = true;
                else if (kind == PublicVar.BoardCastingKind.ProtectedCmdRemoved)
                    chkProtectedCmd.Checked = false;
            });
        }

        #endregion

        #region 模式: 觸價, 改價, 舖單, 追價, 群組

        private void chkMITT_CheckedChanged(object sender, EventArgs e)
        {
            MITEnable = chkMITT.Checked;
            if (MITEnable)
            {
                MITTrade.MITEnable = true;
            }
            ShowMITColumns();
            // frmMain turns the program's MIT off again when no box has it on.
            if (!SettingMIT)
            {
                PublicVar.OnWizardEnableEvent(3, MITEnable);
            }
        }

        /// <summary>
        /// The box offers 觸價 to accounts with the MIT flag (frmTradeBox_D offers it to none).
        /// </summary>
        protected virtual bool MITOffered
        {
            get { return true; }
        }

        /// <summary>
        /// The MIT columns and the MIT kind, shift and commodity follow the box's MIT state.
        /// </summary>
        private void ShowMITColumns()
        {
            if (dgvTradeBox.Columns.Contains("MITBQty"))
            {
                dgvTradeBox.Columns["MITDelBQty"].Visible = MITEnable;
                dgvTradeBox.Columns["MITBQty"].Visible = MITEnable;
                dgvTradeBox.Columns["MITSQty"].Visible = MITEnable;
                dgvTradeBox.Columns["MITDelSQty"].Visible = MITEnable;
            }
            cbMITKind.Visible = MITEnable;
            numMITShift.Visible = MITEnable;
            label3.Visible = MITEnable;
            llMITCom.Visible = MITEnable;
            dgvTradeBoxResize();
        }

        /// <summary>
        /// 市價 sends the touched order at market; 限價 sends it as a limit MITShift ticks past the
        /// touching price.
        /// </summary>
        private void cbMITKind_SelectedIndexChanged(object sender, EventArgs e)
        {
            TBitem.MITKind = (cbMITKind.SelectedIndex == 1) ? "L" : "M";
            numMITShift.Enabled = (TBitem.MITKind == "L");
        }

        private void numMITShift_ValueChanged(object sender, EventArgs e)
        {
            TBitem.MITShift = Convert.ToDouble(numMITShift.Value);
        }

        /// <summary>
        /// The commodity a touch sends (by default the box's own); the box's commodity stays the
        /// one whose price triggers it.
        /// </summary>
        private void llMITCom_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            frmCommodity frmC = new frmCommodity(PublicVar.tct.tfcom, new SelectCommodityDelegate(ChangeMITCommodity), PublicVar.ps);
            frmC.ShowDialog(this);
        }

        private void ChangeMITCommodity(string symbol)
        {
            if (symbol == "")
                return;
            CommodityBase cb = CommodityFunction.GetCommodityBase(PublicVar.tct.tfcom, symbol);
            if (cb != null && cb.Checked)
            {
                TBitem.MITCB = cb;
                llMITCom.Text = cb.ComNameDisplay;
            }
        }

        private void llMITCom_VisibleChanged(object sender, EventArgs e)
        {
            if (llMITCom.Visible && TBitem.MITCB != null)
            {
                llMITCom.Text = TBitem.MITCB.ComNameDisplay;
            }
        }

        /// <summary>
        /// 改價: a bid or ask click moves the newest working order to the row's price instead of
        /// sending a new one.
        /// </summary>
        private void chkChangePrice_CheckedChanged(object sender, EventArgs e)
        {
            TBitem.ChangePriceFlag = chkChangePrice.Checked;
        }

        /// <summary>
        /// 舖單: a bid or ask click also sends SpreadAddTickNum orders, SpreadTickGapNum rows apart.
        /// </summary>
        protected virtual void chkSpread_CheckedChanged(object sender, EventArgs e)
        {
            if (chkSpread.Checked && TBitem.SpreadAddTickNum <= 0)
            {
                llSelectSpread_Click(llSelectSpread, e);
            }
            TBitem.SpreadFlag = chkSpread.Checked && TBitem.SpreadAddTickNum > 0;
            if (chkSpread.Checked != TBitem.SpreadFlag)
            {
                chkSpread.Checked = TBitem.SpreadFlag;
            }
        }

        private void llSelectSpread_Click(object sender, EventArgs e)
        {
            frmSpreadSetting frm = new frmSpreadSetting(new SpreadChangedHandle(SpreadChanged), TBitem.SpreadAddTickNum, TBitem.SpreadTickGapNum, TBitem.SpreadType);
            frm.ShowDialog(this);
        }

        private void SpreadChanged(int spreadAddTickNum, int spreadTickGapNum, string spreadType)
        {
            TBitem.SpreadAddTickNum = spreadAddTickNum;
            TBitem.SpreadTickGapNum = spreadTickGapNum;
            TBitem.SpreadType = spreadType;
            llSelectSpread.Text = TradeBoxFunction.ChangeSpreadData(TBitem);
        }

        /// <summary>
        /// 追價: the ladder keeps the last price in view. Turning it on centres the ladder at once.
        /// </summary>
        private void chkTractMatchPrice_CheckedChanged(object sender, EventArgs e)
        {
            if (chkTractMatchPrice.Checked)
            {
                TradeBoxFunction.ForceMatchPriceInMidRow(TradeInfo, ref dgvTradeBox, TBitem);
            }
        }

        /// <summary>
        /// 群組下單: ladder clicks go to every group account. Without group accounts it cannot be
        /// turned on.
        /// </summary>
        private void checkGroupTrade_CheckedChanged(object sender, EventArgs e)
        {
            if (checkGroupTrade.Checked && PublicVar.GetGroupAccountCount() == 0)
            {
                checkGroupTrade.Checked = false;
                MessageBox.Show(this, "請先設定群組帳號");
                return;
            }
            checkGroupTrade.BackColor = checkGroupTrade.Checked ? Color.Gold : Color.PaleGreen;
        }

        private void btnGroupTradeSetting_Click(object sender, EventArgs e)
        {
            frmGroupTradeSetting frm = new frmGroupTradeSetting();
            frm.ShowDialog(this);
        }

        /// <summary>
        /// One TradeBoxItem per group account: the box's commodity and order settings, the
        /// account's own number, and the box quantity times the account's lots per set.
        /// </summary>
        private List<TradeBoxItem> GetGroupTradeItems()
        {
            List<TradeBoxItem> items = new List<TradeBoxItem>();
            for (int i = 0; i < PublicVar.GetGroupAccountCount(); i++)
            {
                PublicVar.GroupAccount ga = PublicVar.GetGroupAccount(i);
                TradeBoxItem item = new TradeBoxItem();
                item.TAccount.Parse(ga.FullAccountMsg);
                item.SetSymbol(TBitem.Symbol);
                item.MITCB = TBitem.MITCB;
                item.MITKind = TBitem.MITKind;
                item.MITShift = TBitem.MITShift;
                item.PositionEffect = TBitem.PositionEffect;
                item.TimeInForce = TBitem.TimeInForce;
                item.ChangePriceFlag = TBitem.ChangePriceFlag;
                item.SpreadFlag = TBitem.SpreadFlag;
                item.SpreadAddTickNum = TBitem.SpreadAddTickNum;
                item.SpreadTickGapNum = TBitem.SpreadTickGapNum;
                item.SpreadType = TBitem.SpreadType;
                item.LastMatchPrice = TBitem.LastMatchPrice;
                item.Qty = TBitem.Qty * ga.Qty;
                items.Add(item);
            }
            return items;
        }

        #endregion

        #region 下單

        /// <summary>
        /// The buttons need a commodity; without one the box says so and sends nothing.
        /// </summary>
        private bool CheckSymbol()
        {
            if (TBitem.Symbol == "" || TradeInfo == null)
            {
                MessageBox.Show(this, "請選擇商品");
                return false;
            }
            TBitem.Qty = Convert.ToInt32(upQty.Value);
            return true;
        }

        /// <summary>
        /// A limit order at the price box. A domestic price outside the day's limits is refused
        /// here with a message.
        /// </summary>
        private void LimitOrder(string side)
        {
            if (!CheckSymbol())
                return;
            double price = Convert.ToDouble(udPrice.Value);
            if (TBitem.ComInfo.IsTimexCommodity && !TBitem.ComInfo.CheckLimitPrice(price))
            {
                PublicVar.FillMsgLog("委託價格(" + price.ToString() + ")超過漲跌停價格(" + TBitem.ComInfo.FallPrice.ToString() + "~" + TBitem.ComInfo.RisePrice.ToString() + ")!");
                return;
            }
            if (side == "B")
                TradeBoxFunction.LimitBuyOrder(TBitem, price, TBitem.TimeInForce);
            else
                TradeBoxFunction.LimitSellOrder(TBitem, price, TBitem.TimeInForce);
        }

        private void btnBuy_Click(object sender, EventArgs e)
        {
            LimitOrder("B");
        }

        private void btnSell_Click(object sender, EventArgs e)
        {
            LimitOrder("S");
        }

        /// <summary>
        /// Market orders go out IOC, or FOK while FOK is chosen (a market order cannot rest).
        /// </summary>
        private void btnMarketBuy_Click(object sender, EventArgs e)
        {
            if (!CheckSymbol())
                return;
            if (TBitem.TimeInForce == "FOK")
                TradeBoxFunction.MarketBuyOrder(TBitem, "FOK");
            else
                TradeBoxFunction.MarketBuyOrder(TBitem);
        }

        private void btnMarketSell_Click(object sender, EventArgs e)
        {
            if (!CheckSymbol())
                return;
            if (TBitem.TimeInForce == "FOK")
                TradeBoxFunction.MarketSellOrder(TBitem, "FOK");
            else
                TradeBoxFunction.MarketSellOrder(TBitem);
        }

        private void btnDelBuy_Click(object sender, EventArgs e)
        {
            if (TBitem.Symbol != "")
                TradeBoxFunction.DelBuyOrder(TBitem);
        }

        private void btnDelSell_Click(object sender, EventArgs e)
        {
            if (TBitem.Symbol != "")
                TradeBoxFunction.DelSellOrder(TBitem);
        }

        private void btnDelAll_Click(object sender, EventArgs e)
        {
            if (TBitem.Symbol != "")
                TradeBoxFunction.DelAllOrder(TBitem);
        }

        /// <summary>
        /// 平倉: closes the net position OffsetTickNum ticks through the last price; a factor above
        /// 1 sends that multiple of it (reversing the position).
        /// </summary>
        private void ClosePosition()
        {
            if (TradeInfo == null)
                return;
            TradeBoxFunction.ClosePosition(dgvTradeBox, TBitem.TAccount, TradeInfo, labNetOI.Text, TBitem.LastMatchPrice, Convert.ToInt32(nudCloseFactor.Value));
        }

        private void labNetOI_DoubleClick(object sender, EventArgs e)
        {
            ClosePosition();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            ClosePosition();
        }

        private void nudCloseFactor_ValueChanged(object sender, EventArgs e)
        {
            PublicVar.FillDebugLog(Name + ".平倉倍數變更:" + nudCloseFactor.Value.ToString());
        }

        /// <summary>
        /// The price box marks its row on the ladder (FocusPriceShown).
        /// </summary>
        private void udPrice_ValueChanged(object sender, EventArgs e)
        {
            if (TradeInfo == null)
                return;
            int oldRow = FocusPriceRow;
            FocusPriceRow = TradeInfo.GetTradeBoxIndex(Convert.ToDouble(udPrice.Value));
            InvalidateQuoteCell(oldRow);
            InvalidateQuoteCell(FocusPriceRow);
        }

        #endregion

        #region 快速鍵

        /// <summary>
        /// The 舖價 hotkeys (Kind 8, B8) act on both sides here; frmTradeBox_B runs each side from
        /// its spread bar.
        /// </summary>
        protected virtual bool SpreadKeyEnabled(string side)
        {
            return true;
        }

        /// <summary>
        /// Runs the hotkey of Log\ShortKey.xml (TradeBoxFunction.ShortKeyAction); the kinds for the
        /// main window (positions, accounts, switch box) are raised to frmMain from there. With
        /// 數量快速鍵 on, F1..F12 set the quantity to Key1..Key12.
        /// </summary>
        private void frmTradeBox_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Digits typed into the quantity box are the quantity, not hotkeys.
                if (upQty.Focused && ((e.KeyCode >= Keys.D0 && e.KeyCode <= Keys.D9) || (e.KeyCode >= Keys.NumPad0 && e.KeyCode <= Keys.NumPad9) || e.KeyCode == Keys.Back))
                    return;
                string key = e.KeyData.ToString().ToUpper();
                string kind = TradeBoxFunction.ShortKeyAction(ref TBitem, key, upQty.Value.ToString(), TradeInfo, SpreadKeyEnabled("B"), SpreadKeyEnabled("S"));
                if (kind == "6")
                {
                    // 設定下單口數
                    if (TBitem.Qty >= upQty.Minimum && TBitem.Qty <= upQty.Maximum)
                        upQty.Value = TBitem.Qty;
                }
                else if (kind == "" && PublicVar.fn.KeyFun && e.KeyCode >= Keys.F1 && e.KeyCode <= Keys.F12)
                {
                    btn_Qty_Click(new Button[] { btn_Qty1, btn_Qty2, btn_Qty3, btn_Qty4, btn_Qty5, btn_Qty6, btn_Qty7, btn_Qty8, btn_Qty9, btn_Qty10, btn_Qty11, btn_Qty12 }[e.KeyCode - Keys.F1], e);
                    kind = "F";
                }
                // The actions may set TBitem.Qty to the key's own quantity; the box keeps its own.
                TBitem.Qty = Convert.ToInt32(upQty.Value);
                if (kind != "")
                    e.Handled = true;
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog(Name + ".frmTradeBox_KeyUp:" + ex.Message);
            }
        }

        /// <summary>
        /// A hotkey is the form's (frmTradeBox_KeyUp); the control itself does not act on it (the
        /// ladder does not move its current cell, a radio button does not switch).
        /// </summary>
        private void SuppressHotKey(KeyEventArgs e)
        {
            if (GlobalFunction.IsHotKey(e.KeyData.ToString().ToUpper()))
            {
                e.Handled = true;
            }
        }

        private void dgvTradeBox_KeyDown(object sender, KeyEventArgs e)
        {
            SuppressHotKey(e);
        }

        private void dgvTradeBox_KeyUp(object sender, KeyEventArgs e)
        {
            SuppressHotKey(e);
        }

        private void rb_ROD_KeyDown(object sender, KeyEventArgs e)
        {
            SuppressHotKey(e);
        }

        private void rb_IOC_KeyDown(object sender, KeyEventArgs e)
        {
            SuppressHotKey(e);
        }

        private void rb_FOK_KeyDown(object sender, KeyEventArgs e)
        {
            SuppressHotKey(e);
        }

        private void PublicVar_onFrmSetup(bool Voice, bool QtyKey, string Qty1, string Qty2, string Qty3, string Qty4, string Qty5, string Qty6, string Qty7, string Qty8, string Qty9, string Qty10, string Qty11, string Qty12, bool BSDelKey)
        {
            RunOnForm(delegate
            {
                SetQtyKeys(new string[] { Qty1, Qty2, Qty3, Qty4, Qty5, Qty6, Qty7, Qty8, Qty9, Qty10, Qty11, Qty12 });
                // Re-running the text-changed handler reapplies the position colours.
                labNetOI_TextChanged(labNetOI, null);
            });
        }

        #endregion

        #region 下單匣 (ladder)

        private void dgvTradeBox_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                if (TradeInfo == null || TradeInfo.Count == 0 || e.RowIndex < 0)
                    return;
                TradeBoxData tdata = TradeInfo.GetTradeBoxData(e.RowIndex);
                if (tdata == null)
                    return;
                switch (dgvTradeBox.Columns[e.ColumnIndex].Name)
                {
                    case "MITDelBQty":
                        e.Value = (tdata.MITBQty == 0) ? "" : tdata.MITBQty.ToString();
                        break;
                    case "OrdBQty":
                        e.Value = tdata.OrdBQtyView;
                        break;
                    case "BidQty":
                        e.Value = tdata.BidQtyView;
                        break;
                    case "Price":
                        e.Value = tdata.Price;
                        break;
                    case "QuoteView":
                        LanverelDataGridViewCell cell = (LanverelDataGridViewCell)dgvTradeBox[e.ColumnIndex, e.RowIndex];
                        cell.isQuotePrice = (e.RowIndex == LastPriceRow);
                        cell.isUpWard = QuoteUpWard;
                        cell.isDownWard = QuoteDownWard;
                        cell.isAvgPrice = PublicVar.fn.ShowAveragePrice && (e.RowIndex == AvgPriceRow);
                        cell.BS = (TBitem.PosObj.Qty >= 0) ? "B" : "S";
                        cell.isFocusPrice = PublicVar.fn.FocusPriceShown && (e.RowIndex == FocusPriceRow);
                        cell.isDayHighPrice = tdata.isDayHighPrice;
                        cell.isDayLowPrice = tdata.isDayLowPrice;
                        // Pad is set only when both alignments are centred and the row holds a
                        // real price; the totals row at double.MaxValue is left out.
                        if ((PublicVar.ps.QuoteAlign == DataGridViewContentAlignment.MiddleCenter) &&
                            (PublicVar.ps.PriceListAlign == DataGridViewContentAlignment.MiddleCenter)
                            && (tdata.Price != double.MaxValue))
                            cell.Pad = Pad;
                        cell.GetSetting();
                        e.Value = tdata.QuoteView;
                        break;
                    case "AskQty":
                        e.Value = tdata.AskQtyView;
                        break;
                    case "OrdSQty":
                        e.Value = tdata.OrdSQtyView;
                        break;
                    case "MITDelSQty":
                        e.Value = (tdata.MITSQty == 0) ? "" : tdata.MITSQty.ToString();
                        break;
                }
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog(Name + ".dgvTradeBox_CellValueNeeded:" + ex.Message);
            }
        }

        /// <summary>
        /// Left click: BidQty/AskQty send a limit buy/sell at the row's price (or move a working
        /// order, or spread, per the modes), OrdBQty/OrdSQty cancel there, the MIT columns add and
        /// delete touch orders (TradeBoxFunction.TradeBoxAction, or GroupTradeAction for the group
        /// accounts); a click on the price puts it in the price box. Right click centres the ladder.
        /// </summary>
        private void dgvTradeBox_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (TradeInfo == null || e.RowIndex < 0 || e.ColumnIndex < 0)
                    return;
                if (e.Button == MouseButtons.Left)
                {
                    // Row 0 is the totals row and never places or changes an order.
                    if (e.RowIndex == 0)
                        return;
                    string clickName = dgvTradeBox.Columns[e.ColumnIndex].Name;
                    if (clickName == "QuoteView")
                    {
                        double price;
                        if (double.TryParse(dgvTradeBox["Price", e.RowIndex].Value.ToString(), out price)
                            && (decimal)price >= udPrice.Minimum && (decimal)price <= udPrice.Maximum)
                        {
                            udPrice.Value = (decimal)price;
                        }
                        return;
                    }
                    // TryParse writes straight into TBitem.Qty; a quantity of 0 is refused by the
                    // order check with its message.
                    if (!int.TryParse(upQty.Text, out TBitem.Qty))
                        return;
                    if (checkGroupTrade.Checked)
                    {
                        TradeBoxFunction.GroupTradeAction(ref dgvTradeBox, e.RowIndex, e.ColumnIndex, TradeInfo, GetGroupTradeItems(), TBitem.LastMatchPrice);
                    }
                    else
                    {
                        TradeBoxFunction.TradeBoxAction(ref dgvTradeBox, e.RowIndex, e.ColumnIndex, TradeInfo, TBitem, TBitem.LastMatchPrice);
                    }
                }
                else if (e.Button == MouseButtons.Right)
                {
                    TradeBoxFunction.ForceMatchPriceInMidRow(TradeInfo, ref dgvTradeBox, TBitem);
                    dgvTradeBox.Focus();
                }
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog(Name + ".dgvTradeBox_CellMouseDown:" + ex.Message);
            }
        }

        /// <summary>
        /// The pointer is a hand over the cells a click acts on.
        /// </summary>
        private void dgvTradeBox_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 1 || e.ColumnIndex < 0 || TradeInfo == null)
            {
                dgvTradeBox.Cursor = Cursors.Default;
                return;
            }
            dgvTradeBox.Cursor = (dgvTradeBox.Columns[e.ColumnIndex].Name == "QuoteView") ? Cursors.Default : Cursors.Hand;
        }

        private void dgvTradeBox_MouseEnter(object sender, EventArgs e)
        {
            MouseInGrid = true;
        }

        /// <summary>
        /// Once the pointer leaves, the ladder catches up with the last price (追價).
        /// </summary>
        private void dgvTradeBox_MouseLeave(object sender, EventArgs e)
        {
            MouseInGrid = false;
            if (chkTractMatchPrice.Checked && TradeInfo != null && TBitem.LastMatchPrice > 0)
            {
                TradeBoxFunction.SetMatchPriceInMidRow(TradeInfo, TBitem.LastMatchPrice, ref dgvTradeBox, false);
            }
        }

        /// <summary>
        /// A foreign commodity's ladder is built around its reference price only; scrolling to its
        /// top or bottom adds ticks there (TradeBoxInfo.AddForeignCommodityTickData).
        /// </summary>
        private void dgvTradeBox_Scroll(object sender, ScrollEventArgs e)
        {
            try
            {
                if (e.ScrollOrientation != ScrollOrientation.VerticalScroll || TradeInfo == null || TBitem.ComInfo == null || TBitem.ComInfo.IsTimexCommodity)
                    return;
                int first = dgvTradeBox.FirstDisplayedScrollingRowIndex;
                int count = TradeInfo.Count;
                if (first <= 1)
                {
                    TradeInfo.AddForeignCommodityTickData('U');
                }
                else if (first + dgvTradeBox.DisplayedRowCount(false) >= dgvTradeBox.RowCount - 1)
                {
                    TradeInfo.AddForeignCommodityTickData('D');
                }
                if (TradeInfo.Count == count)
                    return;
                TradeInfo.SetMaxLen(true);
                dgvTradeBox.RowCount = TradeInfo.Count;
                LastPriceRow = TradeInfo.GetTradeBoxIndex(TBitem.LastMatchPrice);
                FocusPriceRow = TradeInfo.GetTradeBoxIndex(Convert.ToDouble(udPrice.Value));
                lab_AvgPrice_TextChanged(lab_AvgPrice, null);
                if (first <= 1)
                {
                    // The new rows went in above; the same prices stay in view.
                    dgvTradeBox.FirstDisplayedScrollingRowIndex = first + TradeInfo.Count - count;
                }
                dgvTradeBox.Invalidate();
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog(Name + ".dgvTradeBox_Scroll:" + ex.Message);
            }
        }

        private void dgvTradeBox_DataError(object sender, DataGridViewDataErrorEventArgs anError)
        {
            if (anError.Context == DataGridViewDataErrorContexts.Commit) PublicVar.FillDebugLog(Name + ":Commit error");
            else if (anError.Context == DataGridViewDataErrorContexts.CurrentCellChange) PublicVar.FillDebugLog(Name + ":Cell change error");
            else if (anError.Context == DataGridViewDataErrorContexts.Parsing) PublicVar.FillDebugLog(Name + ":parsing error error");
            else if (anError.Context == DataGridViewDataErrorContexts.LeaveControl) PublicVar.FillDebugLog(Name + ":leave control error");
            if ((anError.Exception) is ConstraintException)
            {
                DataGridView view = (DataGridView)sender;
                view.Rows[anError.RowIndex].ErrorText = "an error";
                view.Rows[anError.RowIndex].Cells[anError.ColumnIndex].ErrorText = "an error";
                anError.ThrowException = false;
            }
        }

        private void dgvTradeBoxResize()
        {
            // The grid layout is skipped while minimized, but padding and redraw still run.
            if (WindowState != FormWindowState.Minimized)
            {
                TradeBoxFunction.dgvTradeBoxResize(ref dgvTradeBox);
            }
            Pad = TradeBoxFunction.SetQuoteViewPad(ref dgvTradeBox, ref labTool);
            dgvTradeBox_Resize_ReDraw();
        }

        private void dgvTradeBox_Resize(object sender, EventArgs e)
        {
            dgvTradeBoxResize();
        }

        private void dgvTradeBox_Resize_ReDraw()
        {
            // The quote cells are repainted only when both the quote and price columns are
            // centred, because their drawing then depends on the grid width.
            if (PublicVar.ps.QuoteAlign == DataGridViewContentAlignment.MiddleCenter &&
                PublicVar.ps.PriceListAlign == DataGridViewContentAlignment.MiddleCenter &&
                dgvTradeBox.Columns.Contains("QuoteView"))
            {
                dgvTradeBox.InvalidateColumn(dgvTradeBox.Columns["QuoteView"].Index);
            }
        }

        private void InvalidateQuoteCell(int row)
        {
            if (row >= 0 && row < dgvTradeBox.RowCount)
            {
                dgvTradeBox.InvalidateCell(dgvTradeBox.Rows[row].Cells["QuoteView"]);
            }
        }

        private void TradeBoxFunction_onSetTradeBoxMidRow()
        {
            RunOnForm(delegate
            {
                TradeBoxFunction.ForceMatchPriceInMidRow(TradeInfo, ref dgvTradeBox, TBitem);
            });
        }

        private void PublicVar_onTradeBoxUserDefineHandle()
        {
            RunOnForm(delegate
            {
                TradeBoxFunction.TradeBoxUserDefine(ref dgvTradeBox);
                InvalidateQuoteCell(LastPriceRow);
                Pad = TradeBoxFunction.SetQuoteViewPad(ref dgvTradeBox, ref labTool);
                dgvTradeBox_Resize_ReDraw();
            });
        }

        /// <summary>
        /// The ladder stays hidden while the order recovery runs, and shows again when it ends.
        /// </summary>
        private void PublicVar_onOMReconeryStart(string Company, string ActNo)
        {
            RunOnForm(delegate { dgvTradeBox.Visible = false; });
        }

        private void PublicVar_onOMReconeryStop(string Company, string ActNo)
        {
            RunOnForm(delegate
            {
                TradeBoxFunction.ForzenRow0(ref dgvTradeBox);
                dgvTradeBox.Visible = true;
            });
        }

        #endregion

        #region report 異動處理

        /// <summary>
        /// The reports and quotes arrive on the API's threads; the box handles them on its own.
        /// </summary>
        private void RunOnForm(MethodInvoker mi)
        {
            try
            {
                if (IsHandleCreated && !IsDisposed)
                {
                    BeginInvoke(mi);
                }
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog(Name + ".RunOnForm:" + ex.Message);
            }
        }

        private void QuoteReport_onQuoteArrived(char comType, string comId, double matchPrice, int matchQty, int cumQty, int totalQty, string matchTime)
        {
            RunOnForm(delegate
            {
                // Ticks with a zero price or zero quantity are dropped.
                if (matchPrice == 0 || matchQty == 0)
                    return;
                if (dgvTradeBox.RowCount == 0 || TradeInfo == null || comId != TBitem.Symbol)
                    return;
                ShowQuote(matchPrice, matchQty, cumQty);
            });
        }

        /// <summary>
        /// Moves the last-price mark, sets up padding on the first quote, and refreshes the open
        /// profit or loss, the volume and the price box.
        /// </summary>
        private void ShowQuote(double matchPrice, int matchQty, int cumQty)
        {
            try
            {
                bool releaseArea = TBitem.FirstQuote;
                if (TBitem.LastMatchPrice > 0 && TBitem.LastMatchPrice != matchPrice)
                {
                    QuoteUpWard = matchPrice > TBitem.LastMatchPrice;
                    QuoteDownWard = matchPrice < TBitem.LastMatchPrice;
                }
                // In cumulative-quantity mode the last-price row shows the volume, otherwise the
                // size of the last trade; a repeat of both price and size changes nothing there.
                if (PublicVar.fn.LanverelQtyCumMode)
                {
                    if (TBitem.LastMatchPrice != matchPrice) ClearPreQuote();
                    ShowLastQuote(matchPrice, cumQty);
                }
                else if (TBitem.LastMatchPrice != matchPrice || TBitem.LastMatchQty != matchQty)
                {
                    if (TBitem.LastMatchPrice != matchPrice) ClearPreQuote();
                    ShowLastQuote(matchPrice, matchQty);
                }
                if (releaseArea)
                {
                    Pad = TradeBoxFunction.SetQuoteViewPad(ref dgvTradeBox, ref labTool);
                    dgvTradeBox_Resize_ReDraw();
                    if (udPrice.Value == 0 && (decimal)matchPrice <= udPrice.Maximum)
                        udPrice.Value = (decimal)matchPrice;
                }
                lock (TBitem.PosObj)
                {
                    if (TBitem.PosObj.Qty == 0) lab_OpenGL.Text = "0";
                    else
                    {
                        TBitem.PosObj.SetQuote(matchPrice);
                        lab_OpenGL.Text = TBitem.PosObj.PrtLos.ToString("#,##0");
                    }
                }
                labMarketQty.Text = cumQty.ToString();
                lblCom2.Text = matchPrice.ToString();
                if (TBitem.ReferencePrice > 0)
                    lblFutUpDownPts.Text = ((decimal)matchPrice - (decimal)TBitem.ReferencePrice).ToString();
                TBitem.LastMatchPrice = matchPrice;
                TBitem.LastMatchQty = matchQty;
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog(Name + ".ShowQuote:" + ex.Message);
            }
        }

        private void ClearPreQuote()
        {
            if (LastPriceRow < 0)
                return;
            int lastMatchRow = LastPriceRow;
            TradeInfo.SetLastQuote(TBitem.LastMatchPrice, 0);
            LastPriceRow = -1;
            InvalidateQuoteCell(lastMatchRow);
        }

        /// <summary>
        /// QuoteArrived 顯示成交價
        /// </summary>
        private void ShowLastQuote(double quotePrice, int quoteQty)
        {
            // This stays -1 when the price falls outside the ladder; then nothing is repainted and
            // the ladder does not move.
            LastPriceRow = TradeInfo.GetTradeBoxIndex(quotePrice);
            TradeInfo.SetLastQuote(quotePrice, quoteQty);
            if (LastPriceRow >= 0)
            {
                InvalidateQuoteCell(LastPriceRow);
                if (TBitem.FirstQuote || (chkTractMatchPrice.Checked && !MouseInGrid))
                {
                    TradeBoxFunction.SetMatchPriceInMidRow(TradeInfo, quotePrice, ref dgvTradeBox, TBitem.FirstQuote);
                }
                TBitem.FirstQuote = false;
            }
        }

        private void QuoteReport_onBast5QuoteArrived(string comid, clsBest5 best5New)
        {
            RunOnForm(delegate
            {
                if (dgvTradeBox.RowCount > 0 && TradeInfo != null && comid == TBitem.Symbol)
                {
                    TradeBoxFunction.Bast5QuoteArrived(ref dgvTradeBox, ref TradeInfo, best5New);
                }
            });
        }

        /// <summary>
        /// The day high and low are marked on their rows.
        /// </summary>
        private void QuoteReport_onLimitQuoteArrived(string symbol, stcLimitQuote limitNew)
        {
            RunOnForm(delegate
            {
                if (TradeInfo != null && symbol == TBitem.Symbol)
                {
                    TradeInfo.SetLimitQuote(limitNew);
                    dgvTradeBox_Resize_ReDraw();
                    dgvTradeBox.InvalidateColumn(dgvTradeBox.Columns["QuoteView"].Index);
                }
            });
        }

        private void QuoteReport_onReferenceQuoteArrived(string symbol, stcReferenceQuote reference)
        {
            RunOnForm(delegate
            {
                if (symbol == TBitem.Symbol && reference.ReferencePrice > 0)
                {
                    TBitem.ReferencePrice = reference.ReferencePrice;
                }
            });
        }

        /// <summary>
        /// The weighted index (or the underlying stock) of the commodity, shown with IndexPriceShown.
        /// </summary>
        private void IndexQuote_onQuoteEvent(EventType type, BasicQuote quote)
        {
            if (type != EventType.IndexQuoteArrived)
                return;
            RunOnForm(delegate
            {
                if (quote.IndexCName != "") lblIndex.Text = quote.IndexCName;
                lblIndexPrice.Text = quote.IndexPrice.ToString();
            });
        }

        private void WorkingOrder_onWorkingOrderQtyChange(string company, string actNo, string comid, string side, double price, int totalqty, int qty)
        {
            RunOnForm(delegate
            {
                if (dgvTradeBox.RowCount > 0 && TradeInfo != null && company == TBitem.Company && actNo == TBitem.Actno && comid == TBitem.Symbol)
                {
                    TradeBoxFunction.WorkingOrderQtyChange(ref dgvTradeBox, ref TradeInfo, side, price, totalqty, qty);
                }
            });
        }

        private void WorkingOrder_onMITQtyChanged(string company, string actno, string comid, string side, double price, int totalqty, int qty)
        {
            RunOnForm(delegate
            {
                if (dgvTradeBox.RowCount > 0 && TradeInfo != null && company == TBitem.Company && actno == TBitem.Actno && comid == TBitem.Symbol)
                {
                    TradeBoxFunction.MITQtyChanged(ref dgvTradeBox, ref TradeInfo, side, price, totalqty, qty);
                }
            });
        }

        private void OpenPosition_onPositionChanged(OpenPositionObj obj)
        {
            RunOnForm(delegate
            {
                try
                {
                    // A position only updates the box whose company, account and symbol all match.
                    if (obj.Company == TBitem.Company && obj.ActNo == TBitem.Actno && obj.Symbol == TBitem.Symbol)
                    {
                        lock (TBitem.PosObj)
                        {
                            TBitem.PosObj.BS = obj.BS;
                            TBitem.PosObj.QtyView = obj.QtyView;
                            TBitem.PosObj.Price = obj.Price;
                            labNetOI.Text = TBitem.PosObj.Qty.ToString("0");
                            // With a flat position, the average price is shown as 0.
                            if (TBitem.PosObj.Qty == 0) { lab_AvgPrice.Text = "0"; }
                            else { lab_AvgPrice.Text = TBitem.PosObj.Price.ToString("0.##"); }
                            if (TBitem.LastMatchPrice > 0) { TBitem.PosObj.SetQuote(TBitem.LastMatchPrice); lab_OpenGL.Text = TBitem.PosObj.PrtLos.ToString("#,##0"); }
                        }
                    }
                }
                catch (Exception ex)
                {
                    PublicVar.FillDebugLog(Name + ".OpenPosition_onPositionChanged:" + ex.Message);
                }
            });
        }

        private void FinacialReport_onOffsetGLReply(string company, string actno, string symbol, double offsetGL, double netOffsetGL)
        {
            RunOnForm(delegate
            {
                if (company == TBitem.Company && actno == TBitem.Actno && symbol == TBitem.Symbol)
                {
                    lab_OffsetGL.Text = offsetGL.ToString("#,##0");
                }
            });
        }

        private void FinacialReport_onTotalOffsetGLReply(string company, string actno, double netTotalOffsetGL)
        {
            RunOnForm(delegate
            {
                if (company == TBitem.Company && actno == TBitem.Actno)
                {
                    lab_TotalOffsetGL.Text = netTotalOffsetGL.ToString("#,##0");
                }
            });
        }

        #endregion

        #region 部位顯示

        private void labNetOI_TextChanged(object sender, EventArgs e)
        {
            tlpTop.BackColor = TradeBoxFunction.NetOIChanged(ref labNetOI);
            InvalidateQuoteCell(AvgPriceRow);
        }

        /// <summary>
        /// Marks the ladder row nearest the average price (ShowAveragePrice).
        /// </summary>
        private void lab_AvgPrice_TextChanged(object sender, EventArgs e)
        {
            int oldRow = AvgPriceRow;
            AvgPriceRow = -1;
            double avg;
            if (TradeInfo != null && double.TryParse(lab_AvgPrice.Text, out avg) && avg > 0)
            {
                double nearest = double.MaxValue;
                for (int i = 1; i < TradeInfo.TradeBoxIndex.Count; i++)
                {
                    double gap = Math.Abs((double)TradeInfo.TradeBoxIndex[i] - avg);
                    if (gap < nearest)
                    {
                        nearest = gap;
                        AvgPriceRow = i;
                    }
                }
            }
            InvalidateQuoteCell(oldRow);
            InvalidateQuoteCell(AvgPriceRow);
        }

        /// <summary>
        /// Profit is shown in the buy colour, loss in the sell colour.
        /// </summary>
        private static void SetProfitColor(Label label)
        {
            double v;
            double.TryParse(label.Text, System.Globalization.NumberStyles.Any, null, out v);
            label.ForeColor = (v > 0) ? PublicVar.ForeColorBuy : (v < 0) ? PublicVar.ForeColorSell : Color.Black;
        }

        private void lab_OpenGL_TextChanged(object sender, EventArgs e)
        {
            SetProfitColor(lab_OpenGL);
        }

        private void lab_OffsetGL_TextChanged(object sender, EventArgs e)
        {
            SetProfitColor(lab_OffsetGL);
        }

        #endregion
    }
}
