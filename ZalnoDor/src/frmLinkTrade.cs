/*
 * Runs a window of four price ladders, indexed 0 to 3, each with its own symbol, account data,
 * time-in-force, position effect, quantity and a udRateQty/udRateTick pair. The four-slot arrays
 * (TBitem, TradeInfo, LastPriceRow, LastBidBest5, LastAskBest5) hold each ladder's state, and an
 * index matches the controls whose names end in the same digit. Load creates the per-ladder items
 * and builds the grids. It then restores settings from slash-separated four-part strings, the same
 * format GetSettingItems produces, and only after that subscribes to the quote, best-five,
 * working-order, position, match and mid-row events. Every handler shown moves onto the UI thread
 * with Invoke before it touches a ladder. A match report for an order registered in htTrade under
 * its request id calls LinkOrders with the filled fractions, and TradeLinkOrder builds and sends a
 * single order for one ladder.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Concurrent;
using ixsaFen;
using Package;
using System.Reflection;

namespace ZalnoDor
{
    public partial class frmLinkTrade : Form
    {
        /// <summary>
        /// Set before InitializeComponent, and used as the key when Load reads this window's saved
        /// configuration, so each window number restores its own settings.
        /// </summary>
        internal int FormNo;
        private System.ComponentModel.IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel1;
        private Button btnSwitch;
        private GroupBox groupBox2;
        private GroupBox groupBox1;
        private LinkLabel llSelectComID1;
        private LinkLabel llSelectComID0;
        private NumericUpDown udRateTick0;
        private Label label1;
        private NumericUpDown udRateQty0;
        private Label label6;
        private NumericUpDown udRateTick1;
        private NumericUpDown udRateQty1;
        private Label label3;
        private Label label2;
        private RadioButton rb_afterOrd;
        private RadioButton rb_afterTx;
        private TableLayoutPanel tlp4;
        private Label lab_OpenGL3;
        private Label lab_AvgPrice3;
        private Label labComm3;
        private Label label13;
        private LanverelDataGridView dgvTradeBox3;
        private ComboBox cbTIF3;
        private Label label14;
        private ComboBox cbPositionEffect3;
        private Label label15;
        private NumericUpDown upQty3;
        private Label label16;
        private Label label17;
        private ComboBox cboAccounts;
        private Label label8;
        private Label labNetOI3;
        private Label labTool;
        private Button btnDelBuy3;
        private Button btnDelSell3;
        private Button btnDelAll3;
        private TableLayoutPanel tlp3;
        private Button btnDelSell2;
        private Button btnDelAll2;
        private Label labNetOI2;
        private Label lab_OpenGL2;
        private Label lab_AvgPrice2;
        private Label labComm2;
        private Label label11;
        private LanverelDataGridView dgvTradeBox2;
        private Label label4;
        private Label label5;
        private NumericUpDown upQty2;
        private Label label7;
        private Label label12;
        private Button btnHideLeft;
        private ComboBox cbPositionEffect2;
        private ComboBox cbTIF2;
        private Button btnDelBuy2;
        private TableLayoutPanel tlp2;
        private Button btnDelSell1;
        private Button btnDelAll1;
        private Label labNetOI1;
        private Label lab_OpenGL1;
        private Label lab_AvgPrice1;
        private Label labComm1;
        private Label label29;
        private LanverelDataGridView dgvTradeBox1;
        private Label label30;
        private Label label31;
        private NumericUpDown upQty1;
        private Label label32;
        private Label label33;
        private ComboBox cbPositionEffect1;
        private ComboBox cbTIF1;
        private Button btnDelBuy1;
        private TableLayoutPanel tlp1;
        private Button btnDelSell0;
        private Button btnDelAll0;
        private Label labNetOI0;
        private Label lab_OpenGL0;
        private Label lab_AvgPrice0;
        private Label labComm0;
        private Label label20;
        private LanverelDataGridView dgvTradeBox0;
        private Label label21;
        private Label label22;
        private NumericUpDown upQty0;
        private Label label23;
        private Label label24;
        private ComboBox cbPositionEffect0;
        private ComboBox cbTIF0;
        private Button btnDelBuy0;
        private GroupBox groupBox4;
        private NumericUpDown udRateTick3;
        private NumericUpDown udRateQty3;
        private Label label18;
        private Label label19;
        private LinkLabel llSelectComID3;
        private GroupBox groupBox3;
        private NumericUpDown udRateTick2;
        private NumericUpDown udRateQty2;
        private Label label9;
        private Label label10;
        private LinkLabel llSelectComID2;
        private RadioButton rbDiffSide3;
        private RadioButton rbSameSide3;
        private RadioButton rbDiffSide2;
        private RadioButton rbSameSide2;
        private RadioButton rbDiffSide1;
        private RadioButton rbSameSide1;
        private CheckBox chkEnable1;
        private CheckBox chkEnable0;
        private CheckBox chkEnable3;
        private CheckBox chkEnable2;
        private RadioButton rbDiffSide0;
        private RadioButton rbSameSide0;
        /// <summary>
        /// TradeInfo holds each ladder's price-to-row mapping and last-quote state, which is passed
        /// by ref into TradeBoxFunction; slot i always belongs to dgvTradeBox i.
        /// </summary>
        TradeBoxInfo[] TradeInfo = new TradeBoxInfo[4];
        /// <summary>
        /// Entries are created only in Load, so any code that reads TBitem (GetSettingItems, the
        /// event handlers) needs Load to have run first.
        /// </summary>
        internal TradeBoxItem[] TBitem = new TradeBoxItem[4];
        private int[] Pad = new int[4];
        private int[] LastPriceRow = new int[4];   // 最後一個成交價是在那一行
        /// <summary>
        /// The most recent best-five update that TradeBoxFunction.Bast5QuoteArrived accepted for
        /// each ladder, stored separately for the bid side and the ask side.
        /// </summary>
        private clsBest5[] LastBidBest5 = new clsBest5[4];
        private clsBest5[] LastAskBest5 = new clsBest5[4];
        /// <summary>
        /// One style instance is assigned to all four grids, so changing a property on it later
        /// changes the default cells of every ladder at once.
        /// </summary>
        DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
        /// <summary>
        /// Maps a request id (the ReqId column of the order table, as a string) to its TradeObject;
        /// MatchReport_onMatchReport reads it and removes entries, and in the code shown it is used
        /// only inside Invoke delegates, that is, on the UI thread.
        /// </summary>
        System.Collections.Hashtable htTrade = new System.Collections.Hashtable();
        public frmLinkTrade(int formno)
        {
            FormNo = formno;
            InitializeComponent();
            this.Icon = ZalnoDor.Properties.Resources.logo;
            // The style is filled in before it is assigned below, so all four grids start with the
            // same left-aligned, non-wrapping cells.
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Window;
            dataGridViewCellStyle2.Font = new Font("MingLiU", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
            dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.dgvTradeBox0.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvTradeBox1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvTradeBox2.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvTradeBox3.DefaultCellStyle = dataGridViewCellStyle2;

            // Row heights stay fixed, which keeps the row-index arithmetic in
            // ForceMatchPriceInMidRow consistent with DisplayedRowCount.
            dgvTradeBox0.AllowUserToResizeRows = false;
            dgvTradeBox1.AllowUserToResizeRows = false;
            dgvTradeBox2.AllowUserToResizeRows = false;
            dgvTradeBox3.AllowUserToResizeRows = false;
        }

        /// <summary>
        /// Packs the window's settings into slash-joined strings with one part per ladder, in
        /// ladder order. Load reads the same keys back, so the parameter names do not match what
        /// they carry: queryStatus holds the udRateQty values, market holds the udRateTick values,
        /// and comStrikePrice holds the order quantities.
        /// </summary>
        internal void GetSettingItems(ref string comid, ref string market, ref int tabIndex, ref string orderCondition, ref string queryStatus, ref string comStrikePrice, ref bool mit, ref string positionEffect)
        {
            try
            {
                // Every string output is cleared first. If an exception is thrown partway (for
                // example because TBitem is not yet populated), the strings assigned before the
                // failing line keep their values and the rest stay empty.
                comid = "";
                queryStatus = "";
                orderCondition = "";
                market = "";
                comStrikePrice = "";
                positionEffect = "";
                // Example: udRateQty0..3 at 1, 2, 1, 1 give "1/2/1/1". Load splits on '/' and
                // assigns the parts back in the same order.
                queryStatus = string.Format("{0}/{1}/{2}/{3}", udRateQty0.Value, udRateQty1.Value, udRateQty2.Value, udRateQty3.Value);
                market = string.Format("{0}/{1}/{2}/{3}", udRateTick0.Value, udRateTick1.Value, udRateTick2.Value, udRateTick3.Value);
                // 1 means the after-fill mode (rb_afterTx) and 2 the after-order mode. Load maps 2
                // back to rb_afterOrd and any other parsed number to rb_afterTx.
                tabIndex = rb_afterTx.Checked ? 1 : 2;
                // The left layout column has width zero when the left side is hidden. Load
                // restores this by calling btnHideLeft_Click when the saved MIT flag is true.
                mit = (tableLayoutPanel1.ColumnStyles[0].Width == 0);
                // Empty symbols still produce their slot, for example "ABC///" for one bound
                // ladder. This keeps positions aligned when the string is split again.
                comid = string.Format("{0}/{1}/{2}/{3}", TBitem[0].Symbol, TBitem[1].Symbol, TBitem[2].Symbol, TBitem[3].Symbol);
                orderCondition = string.Format("{0}/{1}/{2}/{3}", TBitem[0].TimeInForce, TBitem[1].TimeInForce, TBitem[2].TimeInForce, TBitem[3].TimeInForce);
                positionEffect = string.Format("{0}/{1}/{2}/{3}", TBitem[0].PositionEffect, TBitem[1].PositionEffect, TBitem[2].PositionEffect, TBitem[3].PositionEffect);
                // Order quantities, one per ladder, saved under the ComStrikePrice key.
                comStrikePrice = string.Format("{0}/{1}/{2}/{3}", upQty0.Value, upQty1.Value, upQty2.Value, upQty3.Value);
            }
            catch (Exception ex)
            {
                // Failures are logged only, and the caller receives whatever outputs were filled
                // before the exception.
                PublicVar.FillDebugLog(Name + ".GetSettingItems:" + ex.Message);
            }
        }

        /// <summary>
        /// Sets up the window in a fixed order: per-ladder state, control defaults, grid layout,
        /// accounts, saved settings, event subscriptions, then grid sizing and enable states.
        /// Everything runs inside one try, so an exception at any step skips all later steps,
        /// including the event subscriptions.
        /// </summary>
        private void frmLinkTrade_Load(object sender, EventArgs e)
        {
            try
            {
                // 先初始化
                PublicVar.FillDebugLog(Name + ".Form_Load:" + FormNo.ToString());
                // Pad is reset to zero for every ladder.
                Pad[0] = 0;
                Pad[1] = 0;
                Pad[2] = 0;
                Pad[3] = 0;
                // -1 means no row currently shows a last-trade marker. ClearPreQuote returns early
                // on it, and ShowLastQuote also sets it when a price falls outside the ladder.
                LastPriceRow[0] = -1;
                LastPriceRow[1] = -1;
                LastPriceRow[2] = -1;
                LastPriceRow[3] = -1;
                // Fresh items are created on every load, so nothing from an earlier session is
                // carried over.
                TBitem[0] = new TradeBoxItem();
                TBitem[1] = new TradeBoxItem();
                TBitem[2] = new TradeBoxItem();
                TBitem[3] = new TradeBoxItem();
                cbPositionEffect0.SelectedIndex = 0;
                cbPositionEffect1.SelectedIndex = 0;
                cbPositionEffect2.SelectedIndex = 0;
                cbPositionEffect3.SelectedIndex = 0;
                cbTIF0.SelectedIndex = 0;
                cbTIF1.SelectedIndex = 0;
                cbTIF2.SelectedIndex = 0;
                cbTIF3.SelectedIndex = 0;
                // Default quantity is one lot per ladder until a saved ComStrikePrice overrides it
                // below.
                upQty0.Value = 1;
                upQty1.Value = 1;
                upQty2.Value = 1;
                upQty3.Value = 1;
                Font = PublicVar.DefaultFont;
                // The grids are built in the non-MIT layout here; a saved MIT flag switches the
                // view afterwards through btnHideLeft_Click.
                TradeBoxFunction.TradeBoxGridViewInit_NonMit(ref dgvTradeBox0);
                TradeBoxFunction.TradeBoxGridViewInit_NonMit(ref dgvTradeBox1);
                TradeBoxFunction.TradeBoxGridViewInit_NonMit(ref dgvTradeBox2);
                TradeBoxFunction.TradeBoxGridViewInit_NonMit(ref dgvTradeBox3);
                GlobalFunction.FillAccountToComboBox(cboAccounts);
                // The account the fill selects is parsed into the ladders, as the other order windows do.
                cboAccounts_SelectedIndexChanged(null, null);
                // A count of zero means nothing is saved for this window number, and every default
                // above stays in place.
                System.Collections.Hashtable ht01 = ixsaFen.Function.ReadConfig(PublicVar.dsFormInfo, FormNo, Name);
                if (ht01.Count > 0)
                {
                    // A missing From key counts as "User". In that case settings are restored only
                    // when SaveTradeBoxItems is on, and the window location is restored only for
                    // "App".
                    string from = ht01.Contains("From") ? (string)ht01["From"] : "User";
                    ixsaFen.Function.SetCboAccount(ht01, ref cboAccounts);
                    // The account is restored before this check, so it comes back even when the
                    // other saved items are skipped.
                    if (from == "App" || PublicVar.fn.SaveTradeBoxItems)
                    {
                        if (ht01.Contains("OrderCondition"))
                        {
                            string[] orderConditions = ((string)ht01["OrderCondition"]).Split(new char[] { '/' });
                            // Extra parts beyond four are ignored. Setting SelectedItem to text
                            // not in the list leaves that combo as it was.
                            if (orderConditions.Length > 0) { cbTIF0.SelectedItem = orderConditions[0]; }
                            if (orderConditions.Length > 1) { cbTIF1.SelectedItem = orderConditions[1]; }
                            if (orderConditions.Length > 2) { cbTIF2.SelectedItem = orderConditions[2]; }
                            if (orderConditions.Length > 3) { cbTIF3.SelectedItem = orderConditions[3]; }
                        }
                        if (ht01.Contains("PositionEffect"))
                        {
                            string[] positionEffects = ((string)ht01["PositionEffect"]).Split(new char[] { '/' });
                            // Only "D" selects the second position-effect entry; any other saved
                            // value, including an empty one, falls back to index 0.
                            if (positionEffects.Length > 0) { cbPositionEffect0.SelectedIndex = (positionEffects[0] == "D") ? 1 : 0; }
                            if (positionEffects.Length > 1) { cbPositionEffect1.SelectedIndex = (positionEffects[1] == "D") ? 1 : 0; }
                            if (positionEffects.Length > 2) { cbPositionEffect2.SelectedIndex = (positionEffects[2] == "D") ? 1 : 0; }
                            if (positionEffects.Length > 3) { cbPositionEffect3.SelectedIndex = (positionEffects[3] == "D") ? 1 : 0; }
                        }
                        if (ht01.Contains("QueryStatus"))
                        {
                            string[] queryStatuss = ((string)ht01["QueryStatus"]).Split(new char[] { '/' });
                            int iTime = 0;
                            // A part that fails to parse leaves its control at the current value.
                            // A parsed value outside the NumericUpDown's Minimum..Maximum throws,
                            // and the outer catch then ends the whole load.
                            if (queryStatuss.Length > 0 && int.TryParse(queryStatuss[0], out iTime)) { udRateQty0.Value = iTime; }
                            if (queryStatuss.Length > 1 && int.TryParse(queryStatuss[1], out iTime)) { udRateQty1.Value = iTime; }
                            if (queryStatuss.Length > 2 && int.TryParse(queryStatuss[2], out iTime)) { udRateQty2.Value = iTime; }
                            if (queryStatuss.Length > 3 && int.TryParse(queryStatuss[3], out iTime)) { udRateQty3.Value = iTime; }
                        }
                        if (ht01.Contains("Market"))
                        {
                            string[] markets = ((string)ht01["Market"]).Split(new char[] { '/' });
                            int iTime = 0;
                            if (markets.Length > 0 && int.TryParse(markets[0], out iTime)) { udRateTick0.Value = iTime; }
                            if (markets.Length > 1 && int.TryParse(markets[1], out iTime)) { udRateTick1.Value = iTime; }
                            if (markets.Length > 2 && int.TryParse(markets[2], out iTime)) { udRateTick2.Value = iTime; }
                            if (markets.Length > 3 && int.TryParse(markets[3], out iTime)) { udRateTick3.Value = iTime; }
                        }
                        // Restores the hidden-left layout by running the same handler the button
                        // uses.
                        if (ht01.Contains("MIT") && Convert.ToBoolean(ht01["MIT"])) { btnHideLeft_Click(null, null); }
                        if (ht01.Contains("TabIndex"))
                        {
                            int iTime = 1;
                            // Parsed 2 selects after-order and any other number selects
                            // after-fill; text that does not parse leaves the radio buttons
                            // unchanged.
                            if (int.TryParse(ht01["TabIndex"].ToString(), out iTime))
                            {
                                if (iTime == 2) { rb_afterOrd.Checked = true; }
                                else { rb_afterTx.Checked = true; }
                            }
                        }
                        if (ht01.Contains("ComStrikePrice"))
                        {
                            string[] stikePrices = ((string)ht01["ComStrikePrice"]).Split(new char[] { '/' });
                            int iTime = 0;
                            if (stikePrices.Length > 0 && int.TryParse(stikePrices[0], out iTime)) { upQty0.Value = iTime; }
                            if (stikePrices.Length > 1 && int.TryParse(stikePrices[1], out iTime)) { upQty1.Value = iTime; }
                            if (stikePrices.Length > 2 && int.TryParse(stikePrices[2], out iTime)) { upQty2.Value = iTime; }
                            if (stikePrices.Length > 3 && int.TryParse(stikePrices[3], out iTime)) { upQty3.Value = iTime; }
                        }
                        if (ht01.Contains("ComID"))
                        {
                            // Each saved symbol is rebound through its ladder's ChangeTradeBoxData
                            // method, in ladder order 0 to 3.
                            string[] comIDs = ((string)ht01["ComID"]).Split(new char[] { '/' });
                            if (comIDs.Length > 0) { ChangeTradeBoxData0(comIDs[0]); }
                            if (comIDs.Length > 1) { ChangeTradeBoxData1(comIDs[1]); }
                            if (comIDs.Length > 2) { ChangeTradeBoxData2(comIDs[2]); }
                            if (comIDs.Length > 3) { ChangeTradeBoxData3(comIDs[3]); }
                        }
                        // Position and size are reapplied only for settings written with From set
                        // to "App".
                        if (from == "App") { ixsaFen.Function.SetFormLocation(ht01, this); }
                        // Called directly because assigning a NumericUpDown the value it already
                        // has (for example a saved 1 over the default 1) raises no ValueChanged,
                        // so the handler might not otherwise run for the restored quantities.
                        upQty_ValueChanged(upQty0, null);
                        upQty_ValueChanged(upQty1, null);
                        upQty_ValueChanged(upQty2, null);
                        upQty_ValueChanged(upQty3, null);
                    }
                }
                #region 事件
                // Subscribed after the ladders and settings are in place, so incoming events do
                // not reach ladders whose items and grids are still unset.
                PublicVar.onTradeBoxUserDefineHandle += new PublicVar.TradeBoxUserDefineHandle(PublicVar_onTradeBoxUserDefineHandle);
                PublicVar.onOMReconeryStart += new PublicVar.OMReconeryStartHandle(PublicVar_onOMReconeryStart);
                PublicVar.onOMReconeryStop += new PublicVar.OMReconeryStopHandle(PublicVar_onOMReconeryStop);
                PublicVar.onFrmSetup += new PublicVar.FrmSetupHandle(PublicVar_onFrmSetup);
                WorkingOrder.onWorkingOrderQtyChange += new WorkingOrder.WorkingOrderQtyHandle(WorkingOrder_onWorkingOrderQtyChange);
                QuoteReport.onQuoteArrived += new QuoteReport.QuoteArrivedHandle(QuoteReport_onQuoteArrived);
                QuoteReport.onBast5QuoteArrived += new QuoteReport.Bast5QuoteArrivedHandle(QuoteReport_onBast5QuoteArrived);
                OpenPosition.onPositionChanged += new OpenPosition.PositionChangedHandle(OpenPosition_onPositionChanged);
                TradeBoxFunction.onSetTradeBoxMidRow += new TradeBoxFunction.SetTradeBoxMidRowHandle(TradeBoxFunction_onSetTradeBoxMidRow);
                MatchReport.onMatchReport += new MatchReport.MatchReportHandle(MatchReport_onMatchReport);
                #endregion
                // Sizing runs after the grids are built and any saved symbols are bound.
                dgvTradeBoxResize(0, ref dgvTradeBox0);
                dgvTradeBoxResize(1, ref dgvTradeBox1);
                dgvTradeBoxResize(2, ref dgvTradeBox2);
                dgvTradeBoxResize(3, ref dgvTradeBox3);
                // Runs the enable handler once per checkbox so each ladder starts in the state its
                // checkbox shows.
                chkEnable_CheckedChanged(chkEnable0, null);
                chkEnable_CheckedChanged(chkEnable1, null);
                chkEnable_CheckedChanged(chkEnable2, null);
                chkEnable_CheckedChanged(chkEnable3, null);
                Focus();
            }
            catch (Exception ex)
            {
                // The message lacks the form name that the other log lines carry; everything after
                // the failing step of the load is skipped.
                PublicVar.FillDebugLog("frmLinkTrade_Load:" + ex.Message);
            }
        }

        /// <summary>
        /// Receives a match report on the event's thread and handles it synchronously on the UI
        /// thread, where htTrade and the controls are used.
        /// </summary>
        private void MatchReport_onMatchReport(PT02011 pt02011)
        {
            MethodInvoker mi = delegate
            {
                try
                {
                    // 成交後連動: a fill of an order queued under its RequestId sends the linked orders for
                    // the filled part; the entry goes once nothing of the order is left.
                    System.Data.DataRow dr = PublicVar.dsTrade.Tables[PublicVar.TradeTableList.order.ToString()].Rows.Find(
                        new object[] { pt02011.BrokerId.Trim(), pt02011.Account.Trim(), pt02011.OrderNo.Trim() });
                    // Orders that are not in the order table, or whose request id was never queued
                    // in htTrade, are ignored.
                    if (dr == null || !htTrade.Contains(dr["ReqId"].ToString()))
                        return;
                    TradeObject ordQueue = (TradeObject)htTrade[dr["ReqId"].ToString()];
                    // Example: an order for 4 with CumQty 3 and DealQty 1 passes 3/4 = 0.75 as the
                    // filled fraction after this fill and (3-1)/4 = 0.5 as the fraction before it.
                    // Assigning to double makes the division fractional, and a non-numeric
                    // quantity makes int.Parse throw into the catch.
                    double cumQty = int.Parse(pt02011.CumQty), ordQty = ordQueue.Order.Qty;
                    // The linked orders go out only while the switch button does not show 啟動;
                    // otherwise the fill is only tracked.
                    if (btnSwitch.Text != "啟動")
                        LinkOrders(ordQueue.Idx, ordQueue.Order.BS, cumQty / ordQty, (cumQty - int.Parse(pt02011.DealQty)) / ordQty);
                    // The entry is dropped once LeaveQty is 0, whether or not the switch is on, so
                    // later reports for that order are ignored.
                    if (int.Parse(pt02011.LeaveQty) == 0)
                        htTrade.Remove(dr["ReqId"].ToString());
                }
                catch (Exception ex)
                {
                    PublicVar.FillDebugLog(Name + ".MatchReport_onMatchReport" + ex.Message);
                }
            };
            try
            {
                // Invoke blocks the reporting thread until the delegate finishes. An exception
                // from Invoke itself (for example once the handle is gone) is logged here.
                Invoke(mi);
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog(Name + ".MatchReport_onMatchReport" + ex.Message);
            }
        }

        /// <summary>
        /// 取得預設送單是幾口單
        /// </summary>
        private Int32 GetSum(string symbol, string side)
        {
            // The quantity is read from upQty0 on the UI thread; if Invoke throws, the method
            // returns the initial 0.
            Int32 sumMatch = 0;
            MethodInvoker mi = delegate
            {
                sumMatch = (Int32)upQty0.Value;
            };
            try
            {
                Invoke(mi);
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog(Name + ".GetSum:" + ex.Message);
            }
            return sumMatch;
        }

        /// <summary>
        /// 批價格新單
        /// </summary>
        private void TradeLinkOrder(int idx, double price, string side)
        {
            try
            {
                // All order fields except price and side come from ladder idx's TradeBoxItem, so
                // the ladder must be bound to a symbol and account before this is called. The
                // order is then sent through the shared tct connection and trade-log queue.
                OrderObject oo = PublicVar.tct.GetOrderObject(TBitem[idx].Company, TBitem[idx].Actno, "L", TBitem[idx].PositionEffect, price, TBitem[idx].Qty, side, TBitem[idx].Symbol, TBitem[idx].TimeInForce, TBitem[idx].MarketType);
                oo.SentOrder(PublicVar.tct.tfcom, PublicVar.tct.queTradeLog);
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog(this.Name + ".TradeNewOrder:" + ex.Message);
            }
        }

        /// <summary>
        /// One position change is offered to all four ladders, each with its own labels; the
        /// per-ladder overload decides whether it applies.
        /// </summary>
        private void OpenPosition_onPositionChanged(OpenPositionObj obj)
        {
            Invoke(new MethodInvoker(delegate
            {
                OpenPosition_onPositionChanged(obj, 0, ref labNetOI0, ref lab_AvgPrice0, ref lab_OpenGL0);
                OpenPosition_onPositionChanged(obj, 1, ref labNetOI1, ref lab_AvgPrice1, ref lab_OpenGL1);
                OpenPosition_onPositionChanged(obj, 2, ref labNetOI2, ref lab_AvgPrice2, ref lab_OpenGL2);
                OpenPosition_onPositionChanged(obj, 3, ref labNetOI3, ref lab_AvgPrice3, ref lab_OpenGL3);
            }));
        }

        /// <summary>
        /// Copies a matching position into the ladder's PosObj and refreshes the net quantity,
        /// average price and open gain/loss labels. Positions for other company/account/symbol
        /// combinations are ignored.
        /// </summary>
        private void OpenPosition_onPositionChanged(OpenPositionObj obj, int idx, ref Label labNetOI, ref Label lab_AvgPrice, ref Label lab_OpenGL)
        {
            try
            {
                // The company, account and symbol must all match, so two ladders bound to the same
                // symbol and account both update.
                if (obj.Company == TBitem[idx].Company && obj.ActNo == TBitem[idx].Actno && obj.Symbol == TBitem[idx].Symbol)
                {
                    // PosObj is locked while its fields are written and read back, so the
                    // quantity, price and P&L shown come from one consistent update.
                    lock (TBitem[idx].PosObj)
                    {
                        TBitem[idx].PosObj.BS = obj.BS;
                        TBitem[idx].PosObj.QtyView = obj.QtyView;
                        TBitem[idx].PosObj.Price = obj.Price;
                        labNetOI.Text = TBitem[idx].PosObj.Qty.ToString("0");
                        // With a zero position the average shows "0". Otherwise "0.##" keeps up to
                        // two decimals, so 123.456 shows as 123.46.
                        if (TBitem[idx].PosObj.Qty == 0) { lab_AvgPrice.Text = "0"; }
                        else { lab_AvgPrice.Text = TBitem[idx].PosObj.Price.ToString("0.##"); }
                        // Gain/loss is recomputed only once a trade price is known (LastMatchPrice
                        // > 0); "#,##0" shows 12345.6 as 12,346. Without a trade price the label
                        // keeps its previous text.
                        if (TBitem[idx].LastMatchPrice > 0) { TBitem[idx].PosObj.SetQuote(TBitem[idx].LastMatchPrice); lab_OpenGL.Text = TBitem[idx].PosObj.PrtLos.ToString("#,##0"); }
                    }
                }
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog(this.Name + ".OpenPosition_onPositionChanged:" + ex.Message);
            }
        }

        /// <summary>
        /// Sends a working-order quantity change to every ladder bound to the same company, account
        /// and symbol, so the grid's order-quantity cells at that price can be updated.
        /// </summary>
        void WorkingOrder_onWorkingOrderQtyChange(string company, string actNo, string comid, string side, double price, int totalqty, int qty)
        {
            Invoke(new MethodInvoker(delegate
            {
                // A grid with no rows has not been built for a symbol yet, so there are no price
                // rows to update.
                if (dgvTradeBox0.RowCount > 0)
                {
                    if (company == TBitem[0].Company && actNo == TBitem[0].Actno && comid == TBitem[0].Symbol)
                    {
                        TradeBoxFunction.WorkingOrderQtyChange(ref dgvTradeBox0, ref TradeInfo[0], side, price, totalqty, qty);
                    }
                }
                if (dgvTradeBox1.RowCount > 0)
                {
                    if (company == TBitem[1].Company && actNo == TBitem[1].Actno && comid == TBitem[1].Symbol)
                    {
                        TradeBoxFunction.WorkingOrderQtyChange(ref dgvTradeBox1, ref TradeInfo[1], side, price, totalqty, qty);
                    }
                }
                if (dgvTradeBox2.RowCount > 0)
                {
                    if (company == TBitem[2].Company && actNo == TBitem[2].Actno && comid == TBitem[2].Symbol)
                    {
                        TradeBoxFunction.WorkingOrderQtyChange(ref dgvTradeBox2, ref TradeInfo[2], side, price, totalqty, qty);
                    }
                }
                if (dgvTradeBox3.RowCount > 0)
                {
                    if (company == TBitem[3].Company && actNo == TBitem[3].Actno && comid == TBitem[3].Symbol)
                    {
                        TradeBoxFunction.WorkingOrderQtyChange(ref dgvTradeBox3, ref TradeInfo[3], side, price, totalqty, qty);
                    }
                }
            }));
        }

        /// <summary>
        /// Recenters all four ladders on their last trade price when TradeBoxFunction raises its
        /// mid-row event.
        /// </summary>
        private void TradeBoxFunction_onSetTradeBoxMidRow()
        {
            Invoke(new MethodInvoker(delegate
             {
                 ForceMatchPriceInMidRow(0, ref dgvTradeBox0);
                 ForceMatchPriceInMidRow(1, ref dgvTradeBox1);
                 ForceMatchPriceInMidRow(2, ref dgvTradeBox2);
                 ForceMatchPriceInMidRow(3, ref dgvTradeBox3);
             }));
        }

        /// <summary>
        /// Scrolls the grid so the row of the last trade price sits near the vertical middle. A
        /// price with no row (index -1) leaves the scroll position unchanged.
        /// </summary>
        private void ForceMatchPriceInMidRow(int idx, ref LanverelDataGridView dgvTradeBox)
        {
            try
            {
                int targetRow = TradeInfo[idx].GetTradeBoxIndex(TBitem[idx].LastMatchPrice);
                if (targetRow > -1)
                {
                    // Example: with 21 rows visible and the price at row 30, the first displayed
                    // row becomes 30 - 21/2 = 20, which puts row 30 ten rows below the top.
                    int toTalRow = dgvTradeBox.DisplayedRowCount(false);
                    int Row = dgvTradeBox.FirstDisplayedScrollingRowIndex;
                    int iTar = targetRow - (toTalRow / 2);
                    // Near the top, for example row 5 with 21 visible, 5 - 10 is negative, so
                    // scrolling starts at row 1.
                    if (iTar < 0) { iTar = 1; }
                    dgvTradeBox.FirstDisplayedScrollingRowIndex = iTar;
                }
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog(Name + ".SetMatchPriceInMidRow:" + ex.Message);
            }
        }

        /// <summary>
        /// Routes a best-five update to each built ladder whose symbol matches; several ladders on
        /// the same symbol all receive it.
        /// </summary>
        void QuoteReport_onBast5QuoteArrived(string comid, clsBest5 best5New)
        {
            Invoke(new MethodInvoker(delegate
            {
                if (dgvTradeBox0.RowCount > 0)
                {
                    if (comid == TBitem[0].Symbol)
                    {
                        // The update is remembered only when TradeBoxFunction reports that it was
                        // applied to the grid.
                        if (TradeBoxFunction.Bast5QuoteArrived(ref dgvTradeBox0, ref TradeInfo[0], best5New))
                        {
                            // Bid and ask updates arrive separately, so each side keeps its own
                            // latest accepted snapshot.
                            if (best5New.BidAsk == BestTypeEnum.Bid) { LastBidBest5[0] = best5New; }
                            else { LastAskBest5[0] = best5New; }
                        }
                    }
                }
                if (dgvTradeBox1.RowCount > 0)
                {
                    if (comid == TBitem[1].Symbol)
                    {
                        if (TradeBoxFunction.Bast5QuoteArrived(ref dgvTradeBox1, ref TradeInfo[1], best5New))
                        {
                            if (best5New.BidAsk == BestTypeEnum.Bid) { LastBidBest5[1] = best5New; }
                            else { LastAskBest5[1] = best5New; }
                        }
                    }
                }
                if (dgvTradeBox2.RowCount > 0)
                {
                    if (comid == TBitem[2].Symbol)
                    {
                        if (TradeBoxFunction.Bast5QuoteArrived(ref dgvTradeBox2, ref TradeInfo[2], best5New))
                        {
                            if (best5New.BidAsk == BestTypeEnum.Bid) { LastBidBest5[2] = best5New; }
                            else { LastAskBest5[2] = best5New; }
                        }
                    }
                }
                if (dgvTradeBox3.RowCount > 0)
                {
                    if (comid == TBitem[3].Symbol)
                    {
                        if (TradeBoxFunction.Bast5QuoteArrived(ref dgvTradeBox3, ref TradeInfo[3], best5New))
                        {
                            if (best5New.BidAsk == BestTypeEnum.Bid) { LastBidBest5[3] = best5New; }
                            else { LastAskBest5[3] = best5New; }
                        }
                    }
                }
            }));
        }

        /// <summary>
        /// Trade ticks are handed to the per-ladder overload for all four ladders along with the
        /// matching grid and gain/loss label.
        /// </summary>
        void QuoteReport_onQuoteArrived(char comType, string comId, double matchPrice, int matchQty, int cumQty, int totalQty, string matchTime)
        {
            Invoke(new MethodInvoker(delegate
            {
                // Ticks with a zero price or zero quantity are dropped before any ladder sees
                // them.
                if ((matchPrice == 0 || matchQty == 0)){ return; }
                QuoteReport_onQuoteArrived(0, ref dgvTradeBox0, ref lab_OpenGL0, comType, comId, matchPrice, matchQty, cumQty, totalQty);
                QuoteReport_onQuoteArrived(1, ref dgvTradeBox1, ref lab_OpenGL1, comType, comId, matchPrice, matchQty, cumQty, totalQty);
                QuoteReport_onQuoteArrived(2, ref dgvTradeBox2, ref lab_OpenGL2, comType, comId, matchPrice, matchQty, cumQty, totalQty);
                QuoteReport_onQuoteArrived(3, ref dgvTradeBox3, ref lab_OpenGL3, comType, comId, matchPrice, matchQty, cumQty, totalQty);
            }));
        }

        /// <summary>
        /// Removes the previous last-trade marker from ladder idx by zeroing the quantity recorded
        /// at the last trade price and repainting that row's QuoteView cell.
        /// </summary>
        private void ClearPreQuote(int idx, ref LanverelDataGridView dgvTradeBox)
        {
            try
            {
                // Nothing to clear when no row is marked, including when the last price fell
                // outside the ladder.
                if (LastPriceRow[idx] < 0) { return; }
                int lastMatchRow = LastPriceRow[idx];
                // The row index is saved before LastPriceRow is reset, because the repaint below
                // still needs it.
                TradeInfo[idx].SetLastQuote(TBitem[idx].LastMatchPrice, 0);
                LastPriceRow[idx] = -1;
                // Only the one cell is invalidated, so just that cell repaints with the cleared
                // quantity.
                dgvTradeBox.InvalidateCell(dgvTradeBox.Rows[lastMatchRow].Cells["QuoteView"]);
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog(Name + ".ClearPreQuote:" + ex.Message);
            }
        }

        /// <summary>
        /// The FirstQuote flag is passed along so TradeBoxFunction can tell whether this is the
        /// ladder's first placed quote.
        /// </summary>
        private void SetMatchPriceInMidRow(int idx, ref LanverelDataGridView dgvTradeBox, Double findPrice)
        {
            TradeBoxFunction.SetMatchPriceInMidRow(TradeInfo[idx], findPrice, ref dgvTradeBox, TBitem[idx].FirstQuote);
        }

        /// <summary>
        /// QuoteArrived 顯示成交價
        /// </summary>
        private void ShowLastQuote(int idx, ref LanverelDataGridView dgvTradeBox, double quotePrice, int quoteQty)
        {
            try
            {
                // Looks up the row for the trade price; -1 means the price is outside the ladder,
                // and then LastPriceRow stays -1.
                LastPriceRow[idx] = TradeInfo[idx].GetTradeBoxIndex(quotePrice);
                TradeInfo[idx].SetLastQuote(quotePrice, quoteQty);
                // The quote is recorded even when the price has no row, but repainting and
                // centering happen only for a visible row.
                if (LastPriceRow[idx] >= 0)
                {
                    dgvTradeBox.InvalidateCell(dgvTradeBox.Rows[LastPriceRow[idx]].Cells["QuoteView"]);
                    SetMatchPriceInMidRow(idx, ref dgvTradeBox, quotePrice);
                    // FirstQuote stays true until a trade price actually lands on a ladder row, so
                    // quotes outside the ladder do not consume it.
                    TBitem[idx].FirstQuote = false;
                }
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog(this.Name + ".ShowLastQuote:" + ex.Message);
            }
        }
    }
}
