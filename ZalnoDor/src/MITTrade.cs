/*
 * Keeps a table of price-triggered orders and turns them into real orders when a quote reaches
 * their trigger price. MITTrade is a static facade: it holds one shared MITTradeData instance and
 * the enable flag, and forwards its add and delete calls to that instance. The instance subscribes
 * to QuoteReport when it is built. For each quote, it selects the active rows for that exchange
 * and symbol and checks them against the price. A triggered row has its quantity zeroed and a
 * fresh OffNo stamped, its working-order entry removed, and orders sent in lots of at most 100.
 * The add, delete and quote paths all lock the DataTable instance before they select or edit rows.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ixsaFen;
using TradeCom;

namespace ZalnoDor
{
    /// <summary>
    /// MIT 觸價委託
    /// </summary>
    class MITTradeData
    {
        /// <summary>
        /// Public and also used as the lock object, so outside code that edits rows should lock on
        /// this same table.
        /// </summary>
        public DataTable dtMitTrade;
        /// <summary>
        /// Per-instance counter that grows each time a row is closed by triggering or deletion. Its
        /// text is written into the OffNo key column, so the first closed row gets "1", the next
        /// "2", and so on.
        /// </summary>
        private int OffNo = 0;

        /// <summary>
        /// MIT筆數
        /// </summary>
        public int RowCount
        {
            // Counts every row, including closed rows whose OrdQty is 0, not only the active ones.
            // It does not take the table lock.
            get { return dtMitTrade.Rows.Count; }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public MITTradeData()
        {
            // Any failure here is only logged, so the table may be left without later columns, the
            // key or the quote subscription.
            try
            {
                dtMitTrade = new DataTable("dtMitTrade");
                // System.Type.GetType("System.String") resolves to the same type as
                // typeof(string), and likewise for Double and Int32 below.
                dtMitTrade.Columns.Add("Company", System.Type.GetType("System.String"));
                dtMitTrade.Columns.Add("ActNo", System.Type.GetType("System.String"));
                dtMitTrade.Columns.Add("Trader", System.Type.GetType("System.String"));
                dtMitTrade.Columns.Add("Exchange", System.Type.GetType("System.String"));
                dtMitTrade.Columns.Add("DDSCExchange", System.Type.GetType("System.String"));
                dtMitTrade.Columns.Add("Symbol", System.Type.GetType("System.String"));
                dtMitTrade.Columns.Add("ComView", System.Type.GetType("System.String"));
                dtMitTrade.Columns.Add("MPrice", System.Type.GetType("System.Double"));
                dtMitTrade.Columns.Add("OrdQty", System.Type.GetType("System.Int32"));
                dtMitTrade.Columns.Add("BS", System.Type.GetType("System.String"));
                dtMitTrade.Columns.Add("Memo", System.Type.GetType("System.String"));
                dtMitTrade.Columns.Add("Market", System.Type.GetType("System.String"));
                dtMitTrade.Columns.Add("MITType", System.Type.GetType("System.Int32"));
                dtMitTrade.Columns.Add("MITShift", System.Type.GetType("System.Double"));
                dtMitTrade.Columns.Add("OTime", System.Type.GetType("System.String"));
                dtMitTrade.Columns.Add("CTime", System.Type.GetType("System.String"));
                dtMitTrade.Columns.Add("OrderNo", System.Type.GetType("System.String"));
                dtMitTrade.Columns.Add("MatchNo", System.Type.GetType("System.String"));

                dtMitTrade.Columns.Add("PositionEffect", System.Type.GetType("System.String"));

                dtMitTrade.Columns.Add("TriggerSymbol", System.Type.GetType("System.String"));

                //兩條OCO 單，使用同樣的BS與觸發價，但送出的契約是不一樣，因此需要另外讓他變成不同PRIMARY;
                dtMitTrade.Columns.Add("OffNo", System.Type.GetType("System.String"));
                // AddMITTrade never sets OffNo, so new rows get "". That matches the "" it passes
                // to Rows.Find, which means only rows never closed can be found and merged.
                dtMitTrade.Columns["OffNo"].DefaultValue = "";



                // Makes Select filters and key lookups compare text with case, so "b" does not
                // match a row stored with "B".
                dtMitTrade.CaseSensitive = true;


                // Eleven-column key. Trader, Exchange, MITShift and PositionEffect are not part of
                // it, and MPrice matches only on an exactly equal double. The OffNo column is what
                // lets a closed row and a new row with otherwise identical values coexist.
                dtMitTrade.PrimaryKey = new DataColumn[] { dtMitTrade.Columns["Company"], dtMitTrade.Columns["ActNo"], dtMitTrade.Columns["DDSCExchange"], dtMitTrade.Columns["Symbol"], dtMitTrade.Columns["BS"], dtMitTrade.Columns["MPrice"], dtMitTrade.Columns["MITType"], dtMitTrade.Columns["OrderNo"], dtMitTrade.Columns["MatchNo"], dtMitTrade.Columns["OffNo"], dtMitTrade.Columns["TriggerSymbol"] };

                // The event is static, so each MITTradeData constructed adds its own handler. The
                // instance stays reachable through the event for as long as the handler is
                // attached.
                QuoteReport.onQuoteDetailArrived += new QuoteReport.QuoteDetailArrivedHandle(QuoteReport_onQuoteDetailArrived);

            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog("MITTradeData.Constructor:" + ex.Message);
            }
        }

        /// <summary>
        /// 行情觸發
        /// </summary>
        /// <param name="comType">類別</param>
        /// <param name="exchange">交易所代碼</param>
        /// <param name="comId">交易口令</param>
        /// <param name="matchPrice">成交價格</param>
        /// <param name="matchQty">成交數量</param>
        private void QuoteReport_onQuoteDetailArrived(char comType, string exchange, string comId, double matchPrice, int matchQty)
        {
            try
            {
                // Nothing is triggered while the global flag is off. Rows stay active and can fire
                // on a later quote once it is switched on.
                if (!MITTrade.MITEnable)
                    return;

                // A zero match price is ignored only for ids without "/". For ids containing "/",
                // a zero price still reaches the trigger checks.
                if (!comId.Contains("/"))
                {
                    if (matchPrice == 0)
                        return;
                }

                // The lock keeps triggering from interleaving with add and delete calls, which
                // edit the same rows and OffNo.
                lock (dtMitTrade)
                {
                    // Matches on Symbol, the order instrument, not on TriggerSymbol. OrdQty>0
                    // skips rows already triggered or deleted, so each row fires at most once.
                    DataRow[] drs = dtMitTrade.Select(string.Format("DDSCExchange='{0}' and Symbol='{1}' and OrdQty>0", exchange, comId));
                    MITSendOrder(drs, matchPrice);
                }
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog("MITTradeData.QuoteReport_onQuoteArrived:" + ex.Message);
            }
        }

        /// <summary>
        /// 以市價下單
        /// </summary>
        /// <param name="drs">DataRow</param>
        /// <param name="MatchPrice">市價</param>
        private void MITSendOrder(DataRow[] drs, double MatchPrice)
        {
            try
            {
                // A failure on one row jumps to the outer catch, so the remaining rows of this
                // quote are not processed.
                foreach (DataRow dr in drs)
                {
                    string _Company = Convert.ToString(dr["Company"]);
                    string _ActNo = Convert.ToString(dr["ActNo"]);
                    string _Trader = Convert.ToString(dr["Trader"]);
                    string _Symbol = Convert.ToString(dr["Symbol"]);
                    string _Exchange = Convert.ToString(dr["Exchange"]);
                    string _BS = Convert.ToString(dr["BS"]);
                    double _MPrice = Convert.ToDouble(dr["MPrice"]);
                    int _OrdQty = Convert.ToInt32(dr["OrdQty"]);
                    string _Memo = Convert.ToString(dr["Memo"]);
                    int _MITType = Convert.ToInt32(dr["MITType"]);

                    string _OrderType = "L";
                    string _OrderValidity = "ROD";
                    string _OrderNo = Convert.ToString(dr["OrderNo"]);
                    string _MatchNo = Convert.ToString(dr["MatchNo"]);
                    string _PosiEffect = Convert.ToString(dr["PositionEffect"]);
                    double _MITShift = Convert.ToDouble(dr["MITShift"]);
                    double _OrderPrice = 0;

                    string _TriggerPCode = Convert.ToString(dr["TriggerSymbol"]);

                    //觸市價 default
                    _OrderType = "M";
                    // With no shift in use, a triggered row becomes a market IOC order, carrying
                    // the trigger price as its price.
                    _OrderValidity = "IOC";
                    _OrderPrice = _MPrice;

                    // Buy stop fires when the market is at or above the trigger, and buy touch
                    // when at or below. Sell stop fires at or below, and sell touch at or above.
                    // For example, a buy stop at 100 fires on a quote of 100.5, because 100 <=
                    // 100.5. Any other BS or MITType value never fires.
                    bool isMitTrigger = false;
                    //此筆為委託買進，多頭方向
                    if (_MPrice <= MatchPrice && _MITType == (int)EnuMITType.tStop && _BS == "B")
                    {
                        isMitTrigger = true;
                        // 9999 is the shift the MITTrade wrappers pass for non-limit kinds. Any
                        // smaller shift turns the order into a ROD limit order offset from the
                        // match price.
                        if (_MITShift < 9999)
                        {
                            _OrderType = "L";
                            _OrderValidity = "ROD";
                            // _OrderPrice is passed as an out argument below, so GetPriceFormTick
                            // always replaces this sum. The shift is cast to int first, so 2.7
                            // becomes 2.
                            _OrderPrice = MatchPrice + _MITShift;

                            // Looks the instrument up by symbol only, while the order itself later
                            // uses an exchange-and-symbol lookup.
                            CommodityBase cb = CommodityFunction.GetCommodityBase(PublicVar.tct.tfcom, _Symbol);
                            QuoteReport.GetPriceFormTick(cb, MatchPrice, (int)_MITShift, out _OrderPrice);
                        }

                    }
                    else if (_MPrice >= MatchPrice && _MITType == (int)EnuMITType.tTouch && _BS == "B")
                    {
                        //此筆為委託買進，空頭方向
                        isMitTrigger = true;
                        if (_MITShift < 9999)
                        {
                            _OrderType = "L";
                            _OrderValidity = "ROD";
                            _OrderPrice = MatchPrice + _MITShift;

                            CommodityBase cb = CommodityFunction.GetCommodityBase(PublicVar.tct.tfcom, _Symbol);
                            // Buys pass a positive shift to GetPriceFormTick, placing the limit
                            // price on the high side of the match price.
                            QuoteReport.GetPriceFormTick(cb, MatchPrice, (int)_MITShift, out _OrderPrice);
                        }

                    }
                    else if (_MPrice >= MatchPrice && _MITType == (int)EnuMITType.tStop && _BS == "S")
                    {
                        //此筆為委託賣出，空頭方向
                        isMitTrigger = true;
                        if (_MITShift < 9999)
                        {
                            _OrderType = "L";
                            _OrderValidity = "ROD";
                            // As with buys, this subtraction is replaced by the out value computed
                            // below.
                            _OrderPrice = MatchPrice - _MITShift;

                            CommodityBase cb = CommodityFunction.GetCommodityBase(PublicVar.tct.tfcom, _Symbol);
                            // Sells pass the shift negated, so a shift of 3 is applied as -3 from
                            // the match price.
                            QuoteReport.GetPriceFormTick(cb, MatchPrice, (int)_MITShift * -1, out _OrderPrice);
                        }
                    }
                    else if (_MPrice <= MatchPrice && _MITType == (int)EnuMITType.tTouch && _BS == "S")
                    {
                        //此筆為委託賣出，多頭方向
                        isMitTrigger = true;
                        if (_MITShift < 9999)
                        {
                            _OrderType = "L";
                            _OrderValidity = "ROD";
                            _OrderPrice = MatchPrice - _MITShift;

                            CommodityBase cb = CommodityFunction.GetCommodityBase(PublicVar.tct.tfcom, _Symbol);
                            // Same downward offset as the sell stop case.
                            QuoteReport.GetPriceFormTick(cb, MatchPrice, (int)_MITShift * -1, out _OrderPrice);
                        }

                    }


                    if (isMitTrigger)
                    {
                        // Logged before any row change or order, so the log shows triggers even
                        // when a later step fails.
                        PublicVar.FillDebugLog("MITSendOrder 送出觸價單, MITType=" + _MITType + ", OrderType=" + _OrderType + ",市價為:" + MatchPrice + ", 觸價為:" + _MPrice + ",Shift : " + _MITShift + ", 委託價為:" + _OrderPrice + ", PositionEffect:" + _PosiEffect + ", 商品 : " + _Symbol + ", 觸發基 :" + _TriggerPCode);
                        // Incremented before use, so the OffNo stamped here is unique within this
                        // instance.
                        OffNo++;
                        // Zeroing the quantity before sending drops the row from every later
                        // OrdQty>0 select, even if sending fails below.
                        dr["OrdQty"] = 0;
                        // Appends the trigger and order symbols to the memo as a record of what
                        // fired.
                        dr["Memo"] = dr["Memo"] + " " + _TriggerPCode + " -> " + _Symbol + ";已觸價";
                        dr["OTime"] = System.DateTime.Now.ToString("HH:mm:ss");


                        // Changing this key column moves the row out of AddMITTrade's Find key, so
                        // the same order can be added again as a new row.
                        dr["OffNo"] = OffNo.ToString();


                        // Removes the display entry that AddMITTrade created under the trigger
                        // symbol, using this row's exchange, trigger price and side.
                        WorkingOrder.DeleteMITWorkingOrder(_Company, _ActNo, _Trader, _Exchange, _TriggerPCode, _MPrice, _BS);

                        CommodityBase cbTmp = CommodityFunction.GetCommodityBase(PublicVar.tct.tfcom, _Exchange, _Symbol);
                        // Quantities above 100 are split. For example, 250 gives times = 2, so two
                        // 100-lot orders and one 50-lot order are sent. For 300 the remainder is 0
                        // and no extra order is sent.
                        if (_OrdQty <= 100)
                        {
                            PublicVar.tct.TradeStopOrder(cbTmp, OrderModeEnum.TwoShot, _Company, _ActNo, _Trader, _OrderType, _PosiEffect, _OrderPrice, _OrdQty, _BS, _OrderValidity, _MatchNo);
                        }
                        else
                        {
                            int times = _OrdQty / 100;
                            for (int i = 0; i < times; i++)
                            {
                                PublicVar.tct.TradeStopOrder(cbTmp, OrderModeEnum.TwoShot, _Company, _ActNo, _Trader, _OrderType, _PosiEffect, _OrderPrice, 100, _BS, _OrderValidity, _MatchNo);
                            }
                            if (_OrdQty - (100 * times) > 0)
                            {
                                PublicVar.tct.TradeStopOrder(cbTmp, OrderModeEnum.TwoShot, _Company, _ActNo, _Trader, _OrderType, _PosiEffect, _OrderPrice, _OrdQty - (100 * times), _BS, _OrderValidity, _MatchNo);
                            }
                        }

                        //當此單來自於OCO, 則將OCO其中一邊的OCO單取消掉
                        if (_Memo.StartsWith("OCO"))
                        {
                            // A row whose memo starts with "OCO" and which carries an order number
                            // has that order cancelled after its own orders are sent.
                            if (_OrderNo != "")
                                PublicVar.tct.CancelByOrderNo(_Company, _ActNo, _Trader, _OrderNo, _Symbol, _BS);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged. Rows already closed in this pass keep their zeroed
                // quantity.
                PublicVar.FillDebugLog("MITTradeData.MITSendOrder:" + ex.Message);
            }
        }

        /// <summary>
        /// 刪除觸價單
        /// </summary>
        /// <param name="kind">1:全部觸價單;2:比對價位;3:比對單</param>
        /// <param name="company">營業員</param>
        /// <param name="account">帳號</param>
        /// <param name="commBase">商品</param>
        /// <param name="mPrice">觸價單價格</param>
        /// <param name="side">依買賣方式</param>
        /// <param name="memo"></param>
        /// <param name="qty"></param>
        public void DelMITTrade(string kind, string company, string account, CommodityBase commBase, double MPrice, string BS, string Memo, int Qty)
        {
            // Every matched row is closed completely, whatever qty is passed. Its remaining
            // quantity is zeroed and the given memo is appended after ";".
            try
            {
                lock (dtMitTrade)
                {
                    DataRow[] drs = null;
                    string _BS = "";
                    string _Symbol = "";
                    string _Trader = "";
                    string _Exchange = "";
                    double _Price = 0;
                    int _OrdQty = 0;
                    switch (kind)
                    {
                        // Kind "1" closes all active rows for the company and account.
                        case "1":
                            drs = dtMitTrade.Select(string.Format("Company='{0}' and ActNo='{1}' and OrdQty>0",
                                                                    company, account));
                            break;
                        // Kind "2" also requires exchange, symbol, side and a trigger price whose
                        // formatted text compares equal to the stored double.
                        case "2":
                            drs = dtMitTrade.Select(string.Format("Company='{0}' and ActNo='{1}' and DDSCExchange='{2}' and Symbol='{3}' and MPrice={4} and BS='{5}' and OrdQty>0",
                                                                   company, account, commBase.DDSCExchange, commBase.Symbol, MPrice, BS));
                            break;
                        // Kind "3" closes every active row for that instrument on the account, on
                        // either side and at any price.
                        case "3":
                            drs = dtMitTrade.Select(string.Format("Company='{0}' and ActNo='{1}' and DDSCExchange='{2}' and Symbol='{3}' and OrdQty>0",
                                                                   company, account, commBase.DDSCExchange, commBase.Symbol));
                            break;
                        // Kind "4" narrows kind "3" to one side.
                        case "4":
                            drs = dtMitTrade.Select(string.Format("Company='{0}' and ActNo='{1}' and DDSCExchange='{2}' and Symbol='{3}' and BS='{4}' and OrdQty>0",
                                                                  company, account, commBase.DDSCExchange, commBase.Symbol, BS));
                            break;
                    }

                    // Select returns an empty array when nothing matches. drs stays null only when
                    // kind is none of "1" to "4", and then nothing is changed.
                    if (drs != null)
                    {
                        string _TriggerPCode = "";
                        foreach (DataRow dr in drs)
                        {
                            _BS = dr["BS"].ToString();
                            _Price = Convert.ToDouble(dr["MPrice"]);
                            _Trader = dr["Trader"].ToString();
                            _Exchange = dr["Exchange"].ToString();
                            _OrdQty = Convert.ToInt32(dr["OrdQty"]);

                            // Same closing steps as a trigger: zero quantity, stamp the time, then
                            // give the row a fresh OffNo so it leaves the Find key.
                            dr["OrdQty"] = 0;
                            dr["Memo"] = dr["Memo"] + ";" + Memo;
                            dr["OTime"] = System.DateTime.Now.ToString("HH:mm:ss");


                            OffNo++;
                            dr["OffNo"] = OffNo.ToString();



                            _Symbol = dr["Symbol"].ToString();
                            _TriggerPCode = dr["TriggerSymbol"].ToString();
                            // Removes the display entry under the row's trigger symbol, matching
                            // the one created when the row was added.
                            WorkingOrder.DeleteMITWorkingOrder(company, account, _Trader, _Exchange, _TriggerPCode, _Price, _BS);
                            PublicVar.FillDebugLog("刪除觸價單:" + string.Format("{0}-{1}/{2}-{3}/{4}/{5}/{6}/{7}/{8}口", company, account, _Exchange, _Symbol, dr["OrderNo"].ToString(), dr["MatchNo"].ToString(), _BS, _Price, _OrdQty));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog("MITTradeData.DelMITTrade:" + ex.Message);
            }
        }

        /// <summary>
        /// 刪除觸價單
        /// </summary>
        /// <param name="company">營業員</param>
        /// <param name="account">帳號</param>
        /// <param name="commBase">商品</param>
        /// <param name="matchNo">等於此成交序號的觸價單</param>
        /// <param name="qty">成交口數</param>
        public void DelMITTrade(string company, string account, CommodityBase commBase, string matchNo, int qty)
        {
            // Reduces rather than closes. For example, OrdQty 5 with qty 2 leaves 3, and the row
            // stays active with OffNo unchanged. With qty 5 or more, the quantity goes to 0, the
            // memo is marked and the row gets a new OffNo.
            try
            {
                lock (dtMitTrade)
                {
                    // Only rows whose MatchNo equals the given value exactly are affected.
                    DataRow[] drs = dtMitTrade.Select(string.Format("Company='{0}' and ActNo='{1}' and DDSCExchange='{2}' and Symbol='{3}' and MatchNo='{4}' and OrdQty>0",
                                                                    company, account, commBase.DDSCExchange, commBase.Symbol, matchNo));

                    if (drs != null)
                    {
                        string _BS = "";
                        string _Trader = "";
                        double _Price = 0;
                        int _OrdQty = 0;
                        foreach (DataRow dr in drs)
                        {
                            _BS = dr["BS"].ToString();
                            _Price = Convert.ToDouble(dr["MPrice"]);
                            _OrdQty = Convert.ToInt32(dr["OrdQty"]);
                            _Trader = dr["Trader"].ToString();
                            // The time is stamped on every matched row, whether it was reduced or
                            // closed.
                            dr["OTime"] = System.DateTime.Now.ToString("HH:mm:ss");
                            if (_OrdQty - qty > 0)
                            {
                                dr["OrdQty"] = _OrdQty - qty;
                            }
                            else
                            {
                                dr["OrdQty"] = 0;
                                dr["Memo"] = dr["Memo"] + ";已刪除!";
                                OffNo++;
                                dr["OffNo"] = OffNo.ToString();
                            }
                            // Called for partial reductions too, and keyed by commBase's exchange
                            // and symbol rather than the row's trigger symbol.
                            WorkingOrder.DeleteMITWorkingOrder(company, account, _Trader, commBase.Exchange, commBase.Symbol, _Price, _BS);
                            // The logged quantity is the amount before the reduction.
                            PublicVar.FillDebugLog("刪除觸價單:" + string.Format("{0}-{1}/{2}-{3}/{4}/{5}/{6}/{7}口", company, account, commBase.Exchange, commBase.Symbol, matchNo, _BS, _Price, _OrdQty));
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged. Rows edited before the failure keep their changes.
                PublicVar.FillDebugLog("MITTradeData.DelMITTrade:" + ex.Message);
            }
        }

        /// <summary>
        /// 加入觸價單
        /// </summary>
        /// <param name="_Company">營業員</param>
        /// <param name="_ActNo">帳號</param>
        /// <param name="_Trader">營業員</param>
        /// <param name="CB">商品</param>
        /// <param name="MPrice">觸價價位</param>
        /// <param name="Shift">範圍潛差</param>
        /// <param name="OrdQty">下單口數</param>
        /// <param name="BS">買賣方向</param>
        /// <param name="Memo">備註</param>
        /// <param name="MITType">觸價單類型</param>
        public void AddMITTrade(string Company, string ActNo, string Trader
                                        , CommodityBase CB, double MPrice, double Shift
                                        , int OrdQty, string BS, string Memo, int MITType, string OrderNo, string MatchNo, string PositionEffect
                                        , CommodityBase TriggerCB )
        {
            // Adds a new trigger row, or merges the quantity into an active row with the same key.
            // The working-order display is then updated with the trigger instrument and the OrdQty
            // passed in, not the merged total.
            try
            {
                PublicVar.FillDebugLog("加入觸價單--商品:[" + CB.Key1 + "], 口數:" + OrdQty + ", 價位:" + MPrice + ", BS:"+BS+", MITType:"+MITType+", PositionEffect:"+PositionEffect+", " + Memo + ", 觸動商品"+TriggerCB.Key1);
                //有啟動口數限制;判斷口數是否超過預設值;該值有可能是OCO的ordQty乘以2
                if (PublicVar.fn.QtyMaximum && OrdQty > PublicVar.fn.QtyMaximumNum)
                {
                    // When the quantity limit is on and OrdQty exceeds it, the call is reported
                    // and returns with no row and no display change.
                    PublicVar.FillMsgLog("觸價下單口數(" + OrdQty + ")超過你所設定之上限(" + PublicVar.fn.QtyMaximumNum + ")");
                    return;
                }
                
                lock (dtMitTrade)
                {
                    // Values must follow the PrimaryKey column order. The "" in the OffNo slot
                    // means only rows never closed are found.
                    DataRow dr = dtMitTrade.Rows.Find(new object[] {
                        Company, 
                        ActNo, 
                        CB.DDSCExchange, 
                        CB.Symbol, 
                        BS, 
                        MPrice, 
                        MITType , 
                        OrderNo,
                        MatchNo,
                        "", //OffNo
                        TriggerCB.Symbol
                    });


                    if (dr == null)
                    {
                        // Without an existing row, a zero or negative quantity adds nothing to the
                        // table, but the display call after the lock still runs.
                        if (OrdQty > 0)
                        {
                            dr = dtMitTrade.NewRow();
                            dr["Company"] = Company;
                            dr["ActNo"] = ActNo;
                            dr["Trader"] = Trader;
                            dr["Exchange"] = CB.Exchange;
                            dr["DDSCExchange"] = CB.DDSCExchange;
                            dr["Symbol"] = CB.Symbol;
                            dr["ComView"] = CB.ComNameDisplay;
                            dr["MPrice"] = MPrice;
                            dr["MITShift"] = Shift;
                            dr["OrdQty"] = OrdQty;
                            dr["BS"] = BS;
                            dr["Memo"] = Memo;
                            dr["Market"] = CB.ComType.ToString();
                            dr["CTime"] = System.DateTime.Now.ToString("HH:mm:ss");
                            dr["MITType"] = MITType;
                            dr["OrderNo"] = OrderNo;
                            dr["MatchNo"] = MatchNo;
                            dr["PositionEffect"] = PositionEffect;

                            dr["TriggerSymbol"] = TriggerCB.Symbol;
                            // Inserted at index 0, so the newest row comes first in the table's
                            // row order.
                            dtMitTrade.Rows.InsertAt(dr, 0);
                        }
                    }
                    else
                    {
                        int iOrdQty = Convert.ToInt32(dr["OrdQty"]);
                        // Negative quantities reduce an existing row, with a floor of zero. For
                        // example, 3 + (-5) gives 0, which makes the row inactive but keeps its
                        // OffNo "", so a later positive add revives it. MITShift and Memo are
                        // replaced, and CTime is kept.
                        iOrdQty = (iOrdQty + OrdQty) < 0 ? 0 : (iOrdQty + OrdQty);
                        dr["MITShift"] = Shift;
                        dr["OrdQty"] = iOrdQty;
                        dr["Memo"] = Memo;
                        dr["OTime"] = System.DateTime.Now.ToString("HH:mm:ss");
                    }
                }

                //No Ex&Sym, but SymbolTrigger;
                WorkingOrder.SetMITWorkingOrder(Company, ActNo, Trader, TriggerCB.Exchange, TriggerCB.Symbol, MPrice, BS, OrdQty);
                  
            }
            catch (Exception ex)
            {
                // Errors are only logged. The log reads CB.Symbol, so a null CB fails again inside
                // this handler.
                PublicVar.FillDebugLog(string.Format("AddMITTrade:{0}-{1},Exception:{2}", CB.Symbol, MPrice, ex.Message));
            }
        }
    }

    /// <summary>
    /// MIT 觸價委託
    /// </summary>
    class MITTrade
    {
        /// <summary>
        /// MIT 委託
        /// </summary>
        public static MITTradeData MIT = new MITTradeData();

        /// <summary>
        /// MIT 筆數
        /// </summary>
        public static int RowCount
        {
            get
            {
                // Forwards to the shared instance, so it counts closed rows too.
                return MIT.RowCount;
            }
        }
        /// <summary>
        /// 是否啟用MIT
        /// </summary>
        public static bool MITEnable = false;

        public static bool ProfitMIT = false;

        /// <summary>
        /// 刪除該商品的觸價單
        /// </summary>
        /// <param name="tbItem"></param>
        public static void DeleteBySymbol(TradeBoxItem tbItem)
        {
            // Kind "3": closes every active row for the item's MITCB instrument on this account.
            MIT.DelMITTrade("3", tbItem.Company, tbItem.Actno, tbItem.MITCB, 0, "", "已刪單", 0);
        }

        /// <summary>
        /// 刪除觸價單
        /// </summary>
        /// <param name="TBItem">下單資訊</param>
        /// <param name="MPrice">觸價價位</param>
        /// <param name="BS">買賣方向</param>
        /// <param name="Qty">下單口數</param>
        public static void DelMITTrade(TradeBoxItem TBItem, double MPrice, string BS, int Qty)
        {
            // Kind "2": closes rows at this exact trigger price and side. The Qty argument does
            // not limit how much is closed.
            MIT.DelMITTrade("2", TBItem.Company, TBItem.Actno, TBItem.MITCB, MPrice, BS, "已刪單", Qty);
        }

        /// <summary>
        /// 刪除觸價單
        /// </summary>
        /// <param name="Kind"></param>
        /// <param name="company"></param>
        /// <param name="account"></param>
        /// <param name="commBase"></param>
        /// <param name="mPrice"></param>
        /// <param name="side"></param>
        /// <param name="memo"></param>
        /// <param name="qty"></param>
        public static void DelMITTrade(string Kind, string company, string account, CommodityBase commBase, double mPrice, string side, string memo, int qty)
        {
            // Passes every argument through unchanged to the instance method.
            MIT.DelMITTrade(Kind, company, account, commBase, mPrice, side, memo, qty);
        }

        /// <summary>
        /// 刪除觸價單
        /// </summary>
        /// <param name="company"></param>
        /// <param name="account"></param>
        /// <param name="commBase"></param>
        public static void DelMITTrade(string company, string account, CommodityBase commBase, string matchNo, int qty)
        {
            // Forwards to the partial-reduction overload matched on MatchNo.
            MIT.DelMITTrade(company, account, commBase, matchNo, qty);
        }

        /// <summary>
        /// 加入觸價單
        /// </summary>
        /// <param name="TBItem">下單資訊</param>
        /// <param name="MPrice">觸價價位</param>
        /// <param name="BS">買賣方向</param>
        /// <param name="MITType">觸價單類型</param>
        public static void AddMITTrade(TradeBoxItem TBItem, double MPrice, string BS, int MITType)
        {
            // The add wrappers return when MITEnable is off, while the delete wrappers do not
            // check it, so deletions still work when it is off.
            if (!MITEnable)
                return;
            // Adds with an empty memo, order number and match number.
            AddMITTrade(TBItem, MPrice, BS, "", MITType,"","");
        }


        public static void AddMITTrade(TradeBoxItem TBItem, double MPrice, string BS, string Memo, int MITType, string OrderNo, string MatchNo)
        {
            if (!MITEnable)
                return;

            // Only kind "L" carries the item's own shift, which makes a triggered order a limit
            // order. Other kinds pass 9999 and fire as market IOC. The order instrument is MITCB,
            // while the trigger instrument is ComInfo.
            if (TBItem.MITKind == "L")
            {
                MIT.AddMITTrade(TBItem.Company, TBItem.Actno, TBItem.Trader, TBItem.MITCB, MPrice, TBItem.MITShift, TBItem.Qty, BS, Memo, MITType, OrderNo, MatchNo, TBItem.PositionEffect, TBItem.ComInfo);
            }
            else
            {
                MIT.AddMITTrade(TBItem.Company, TBItem.Actno, TBItem.Trader, TBItem.MITCB, MPrice, 9999, TBItem.Qty, BS, Memo, MITType, OrderNo, MatchNo, TBItem.PositionEffect, TBItem.ComInfo);
            }
        }

        /// <summary>
        /// Here the trigger instrument is CB itself, and the shift is always 9999, so a triggered
        /// order is sent as market IOC.
        /// </summary>
        public static void AddMITTrade( string Company
                                      , string ActNo
                                      , string Trader
                                      , CommodityBase CB
                                      , double MPrice
                                      , int OrdQty
                                      , string BS
                                      , string Memo
                                      , int MITType
                                      , string OrderNo
                                      , string MatchNo
                                      , string PositionEffect
                                      )
        {
            if (!MITEnable)
                return;
            MIT.AddMITTrade(Company, ActNo, Trader, CB, MPrice,
                                        9999, OrdQty, BS, Memo, MITType,OrderNo,MatchNo,PositionEffect,CB);
        }        
    }
}
