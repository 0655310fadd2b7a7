/*
 * Holds pending timed orders in a DataTable and sends them when their time arrives, driven by a
 * System.Timers.Timer. AddTimeOrder inserts or merges rows and starts the timer. Each tick selects
 * due rows with Qty above zero, prices each one from the latest quote, sends it through
 * PublicVar.tct, deletes the row and records the returned request ID. Quote reports keep a
 * last-price cache used for pricing, and order and match reports for recorded request IDs raise
 * onTimeOrderChange. DT_TimeOrder also serves as the lock for the tick, the add and both deletes.
 */
using ixsaFen;
using Package;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Timers;

namespace ZalnoDor
{
    class TimeOrderData
    {
        /// <summary>
        /// Starts disabled. AddTimeOrder enables it when a new row arrives, and a tick or
        /// DelTimeOrder stops it once no row has Qty above zero.
        /// </summary>
        public System.Timers.Timer _timer;
        public System.Data.DataTable DT_TimeOrder;
        /// <summary>
        /// Request IDs returned for sent orders, in send order; the report handlers and
        /// TimeOrder.GetOrders match against this list.
        /// </summary>
        public List<long> OrderReqIDs;
        /// <summary>
        /// Last trade price per comId from quote reports; when pricing, it takes priority over the
        /// quote manager.
        /// </summary>
        public Dictionary<string, double> CmdLastPrice;
        /// <summary>
        /// Assigned directly to Interval, which System.Timers.Timer reads in milliseconds, so the
        /// idle interval is 10 ms.
        /// </summary>
        protected double DefaultTimerSec;   // 預設時間
        /// <summary>
        /// Interval in milliseconds before the next send while more due rows wait; zero or less
        /// makes each tick send every due row at once.
        /// </summary>
        protected double SendTimeGap;     // 時間間隔
        private int DataSn;

        public int RowCount
        {
            get { return DT_TimeOrder.Rows.Count; }
        }

        public TimeOrderData()
        {
            // 計時器
            _timer = new System.Timers.Timer();

            OrderReqIDs = new List<long>();
            CmdLastPrice = new Dictionary<string, double>();
            DefaultTimerSec = 10;
            ///////////// timeorder //////////////
            DateTime now = DateTime.Now;
            // Sn numbering starts at the current minute times 1000 (for example 25000 at minute
            // 25) and counts up by one per new row.
            DataSn = now.Minute * 1000;

            DT_TimeOrder = new DataTable("dtTimeOrder");
            DT_TimeOrder.Columns.Add("Sn", typeof(System.Int32));
            DT_TimeOrder.Columns.Add("Delete", typeof(System.String));
            DT_TimeOrder.Columns.Add("Company", typeof(System.String));
            DT_TimeOrder.Columns.Add("ActNo", typeof(System.String));
            DT_TimeOrder.Columns.Add("OrderTime", typeof(System.DateTime));
            DT_TimeOrder.Columns.Add("ComID", typeof(System.String));
            DT_TimeOrder.Columns.Add("BS", typeof(System.String));
            DT_TimeOrder.Columns.Add("Qty", typeof(System.Int32));
            DT_TimeOrder.Columns.Add("Tick", typeof(System.Int32));
            DT_TimeOrder.Columns.Add("OrderType", typeof(System.String));
            DT_TimeOrder.Columns.Add("OrderPrice", typeof(System.Decimal));
            DT_TimeOrder.Columns.Add("TimeForce", typeof(System.String));
            DT_TimeOrder.Columns.Add("ReqID", typeof(System.Int64));
            DT_TimeOrder.Columns.Add("MatchPrice", typeof(System.Double));
            DT_TimeOrder.Columns.Add("MatchQty", typeof(System.Int32));
            DT_TimeOrder.Columns.Add("LeaveQty", typeof(System.Int32));
            DT_TimeOrder.Columns.Add("OrderNo", typeof(System.String));
            DT_TimeOrder.Columns.Add("Memo", typeof(System.String));
            // Makes string comparisons in Select filters and key lookups case sensitive.
            DT_TimeOrder.CaseSensitive = true;
            // The key spans ten columns, but Sn alone already differs per row because DataSn only
            // grows. Repeats are therefore merged by AddTimeOrder's search rather than by the key.
            DT_TimeOrder.PrimaryKey = new DataColumn[10] {
                DT_TimeOrder.Columns["Sn"],
                DT_TimeOrder.Columns["Company"],
                DT_TimeOrder.Columns["ActNo"],
                DT_TimeOrder.Columns["OrderTime"],
                DT_TimeOrder.Columns["ComID"],
                DT_TimeOrder.Columns["BS"],
                DT_TimeOrder.Columns["Tick"],
                DT_TimeOrder.Columns["OrderType"],
                DT_TimeOrder.Columns["OrderPrice"],
                DT_TimeOrder.Columns["TimeForce"] };

            _timer.Enabled = false;
            _timer.Interval = DefaultTimerSec;
            _timer.AutoReset = true;
            // AutoReset keeps the ticks coming until the timer is stopped. Elapsed runs on a
            // thread-pool thread, which is why the handler locks DT_TimeOrder.
            _timer.Elapsed += new ElapsedEventHandler(_timer_Elapsed);

            OrderReport.OnOrderReport += new OrderReport.OrderReportHandel(OrderReport_OnOrderReport);

            MatchReport.onMatchReport += new MatchReport.MatchReportHandle(MatchReport_onMatchReport);

            QuoteReport.onQuoteDetailArrived += new QuoteReport.QuoteDetailArrivedHandle(QuoteReport_onQuoteDetailArrived);
        }

        void QuoteReport_onQuoteDetailArrived(char comType, string exchange, string comId, double matchPrice, int matchQty)
        {
            // Inserts or overwrites, keyed by comId alone; comType, exchange and matchQty are not
            // used.
            if (CmdLastPrice.ContainsKey(comId))
                CmdLastPrice[comId] = matchPrice;
            else
                CmdLastPrice.Add(comId, matchPrice);
        }

        void MatchReport_onMatchReport(PT02011 pt02011)
        {
            string BrokerId = pt02011.BrokerId;
            string Account = pt02011.Account;
            string OrderNo = pt02011.OrderNo;

            DataTable tb = PublicVar.dsTrade.Tables[PublicVar.TradeTableList.order.ToString()];
            // Finds the order by broker, account and order number in the shared order table.
            // Orders missing from that table, or whose ReqID was not sent from here, raise
            // nothing.
            DataRow dr = tb.Rows.Find(new object[3] { BrokerId, Account, OrderNo });

            if (dr != null)
            {
                if (OrderReqIDs.Contains(Convert.ToInt64(dr["ReqID"])))
                {
                    TimeOrderChange();
                }
            }
        }

        void OrderReport_OnOrderReport(PT02010 pt02010)
        {
            DataTable tb = PublicVar.dsTrade.Tables[PublicVar.TradeTableList.order.ToString()];
            object[] findobjs = new object[3] { pt02010.BrokerId, pt02010.Account, pt02010.OrderNo };
            DataRow dr = tb.Rows.Find(findobjs);

            if (dr != null)
            {
                // Same test as for match reports: only orders whose ReqID this object sent raise
                // the change event.
                if (OrderReqIDs.Contains(Convert.ToInt64(dr["ReqID"])))
                {
                    TimeOrderChange();
                }
            }
        }

        void _timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            lock (DT_TimeOrder)
            {
                DateTime Now = DateTime.Now;
                // 必須Qty > 0   最原先的一筆
                DataRow[] dr1 = DT_TimeOrder.Select("Qty > 0");
                // With no row left that has Qty above zero, the timer stops until AddTimeOrder
                // restarts it.
                if (dr1.Length == 0)
                {
                    _timer.Stop();
                    _timer.Enabled = false;
                }
                else
                {
                    // Due rows are those whose OrderTime is not after now, taken oldest Sn first.
                    dr1 = DT_TimeOrder.Select(string.Format("OrderTime <= '{0}' and Qty > 0",
                                                                Now.ToString("yyyy/MM/dd HH:mm:ss.fff")), "Sn ASC");

                    if (dr1.Length > 0)
                    {
                        // With a positive gap, only the first due row is sent per tick and the
                        // next tick is set SendTimeGap later. Otherwise the else branch sends
                        // every due row in this tick.
                        if (SendTimeGap > 0)
                        {
                            string Company = dr1[0]["Company"].ToString();
                            string ActNo = dr1[0]["ActNo"].ToString();
                            string comid = dr1[0]["ComID"].ToString();
                            string bs = dr1[0]["BS"].ToString();
                            int Qty = Convert.ToInt32(dr1[0]["Qty"]);
                            int Tick = Convert.ToInt32(dr1[0]["Tick"]);
                            string ordertype = dr1[0]["OrderType"].ToString();
                            string TimeForce = dr1[0]["TimeForce"].ToString();

                            ixsaFen.CommodityBase cb = CommodityFunction.GetCommodityBase(PublicVar.tct.tfcom, comid);
                            double OrderPrice = Convert.ToDouble(dr1[0]["OrderPrice"]);

                            // LT becomes L here, so it then falls into the else branch and is
                            // priced off the market like M; only LP keeps the stored OrderPrice.
                            if (ordertype == "LT") ordertype = "L";

                            // 限制限價
                            if (ordertype == "LP")
                            {
                                ordertype = "L";
                            }
                            else
                            {
                                // Prices come first from the cached last trade, then from the
                                // quote's LastPrice, then from its RefPrice; if none is above
                                // zero, the stored OrderPrice stays. The price then moves Tick
                                // steps of GetGap up for B or down for S. Example: last 100, gap
                                // 0.5 and Tick 2 give 101 for B and 99 for S.
                                if (CmdLastPrice.ContainsKey(comid))
                                {
                                    OrderPrice = CmdLastPrice[comid];
                                    int fdigit = 0;

                                    double pricegap = cb.GetGap(OrderPrice, ref fdigit);
                                    if (bs == "B")
                                        OrderPrice = OrderPrice + Tick * pricegap;
                                    else
                                        OrderPrice = OrderPrice - Tick * pricegap;
                                }
                                else
                                {
                                    BasicQuote b = PublicVar.QM.GetQuote(cb.Symbol, cb.DDSCExchange);
                                    if (b.LastPrice > 0)
                                    {
                                        OrderPrice = b.LastPrice;
                                        int fdigit = 0;

                                        double pricegap = cb.GetGap(OrderPrice, ref fdigit);
                                        if (bs == "B")
                                            OrderPrice = OrderPrice + Tick * pricegap;
                                        else
                                            OrderPrice = OrderPrice - Tick * pricegap;
                                    }
                                    else if (b.RefPrice > 0)
                                    {
                                        OrderPrice = b.RefPrice;
                                        int fdigit = 0;

                                        double pricegap = cb.GetGap(OrderPrice, ref fdigit);
                                        if (bs == "B")
                                            OrderPrice = OrderPrice + Tick * pricegap;
                                        else
                                            OrderPrice = OrderPrice - Tick * pricegap;
                                    }
                                }
                            }

                            long reqID;
                            // The out reqID is what later ties order and match reports back to
                            // this object.
                            PublicVar.tct.TradeNewOrder_withReqID(cb, Company, ActNo, "", ordertype, "A", OrderPrice, Qty, bs, TimeForce, out reqID);

                            PublicVar.FillDebugLog(string.Format("送出觸時委託: Company={0}, ActNo={1}, Type={2}, price={3}, qty={4}, bs={5}, comid={6}, reqid={7}, NOW={8}, tif={9}",
                                                            Company, ActNo, ordertype, OrderPrice, Qty, bs, comid, reqID, DateTime.Now.ToString("HH:mm:ss.fff"), TimeForce));

                            // dr1 still counts the row just sent, so two or more means another due
                            // row is waiting and the next tick comes after SendTimeGap; otherwise
                            // the idle interval resumes.
                            if (dr1.Count() >= 2)
                            {
                                _timer.Stop();

                                _timer.Interval = SendTimeGap;
                                _timer.Start();
                            }
                            else
                            {
                                _timer.Stop();
                                _timer.Interval = DefaultTimerSec;
                                _timer.Start();
                            }

                            // Delete only marks the row, and AcceptChanges below removes it;
                            // Select's default row state already skips marked rows.
                            dr1[0].Delete();

                            OrderReqIDs.Add(reqID);
                            TimeOrderChange();
                        }
                        else
                        {
                            // With no gap, every due row is sent in Sn order within this one tick,
                            // using the same pricing as above.
                            foreach (DataRow dataRow in dr1)
                            {
                                string Company = dataRow["Company"].ToString();
                                string ActNo = dataRow["ActNo"].ToString();
                                string comid = dataRow["ComID"].ToString();
                                string bs = dataRow["BS"].ToString();
                                int Qty = Convert.ToInt32(dataRow["Qty"]);
                                int Tick = Convert.ToInt32(dataRow["Tick"]);
                                string ordertype = dataRow["OrderType"].ToString();
                                string TimeForce = dataRow["TimeForce"].ToString();

                                ixsaFen.CommodityBase cb = CommodityFunction.GetCommodityBase(PublicVar.tct.tfcom, comid);
                                double OrderPrice = Convert.ToDouble(dataRow["OrderPrice"]);

                                if (ordertype == "LT") ordertype = "L";

                                // 限制限價
                                if (ordertype == "LP")
                                {
                                    ordertype = "L";
                                }
                                else
                                {
                                    if (CmdLastPrice.ContainsKey(comid))
                                    {
                                        OrderPrice = CmdLastPrice[comid];
                                        int fdigit = 0;

                                        double pricegap = cb.GetGap(OrderPrice, ref fdigit);
                                        if (bs == "B")
                                            OrderPrice = OrderPrice + Tick * pricegap;
                                        else
                                            OrderPrice = OrderPrice - Tick * pricegap;
                                    }
                                    else
                                    {
                                        BasicQuote b = PublicVar.QM.GetQuote(cb.Symbol, cb.DDSCExchange);

                                        if (b.LastPrice > 0)
                                        {
                                            OrderPrice = b.LastPrice;
                                            int fdigit = 0;

                                            double pricegap = cb.GetGap(OrderPrice, ref fdigit);
                                            if (bs == "B")
                                                OrderPrice = OrderPrice + Tick * pricegap;
                                            else
                                                OrderPrice = OrderPrice - Tick * pricegap;
                                        }
                                        else if (b.RefPrice > 0)
                                        {
                                            OrderPrice = b.RefPrice;
                                            int fdigit = 0;

                                            double pricegap = cb.GetGap(OrderPrice, ref fdigit);
                                            if (bs == "B")
                                                OrderPrice = OrderPrice + Tick * pricegap;
                                            else
                                                OrderPrice = OrderPrice - Tick * pricegap;
                                        }
                                    }
                                }

                                long reqID;
                                PublicVar.tct.TradeNewOrder_withReqID(cb, Company, ActNo, "", ordertype, "A", OrderPrice, Qty, bs, TimeForce, out reqID);

                                PublicVar.FillDebugLog(string.Format("送出觸時委託: Company={0}, ActNo={1}, Type={2}, price={3}, qty={4}, bs={5}, comid={6}, reqid={7}, NOW={8}, tif={9}",
                                                                Company, ActNo, ordertype, OrderPrice, Qty, bs, comid, reqID, DateTime.Now.ToString("HH:mm:ss.fff"), TimeForce));

                                dataRow.Delete();

                                OrderReqIDs.Add(reqID);
                                TimeOrderChange();
                            }
                        }

                        // Commits the Delete calls so sent rows leave the table.
                        DT_TimeOrder.AcceptChanges();
                    }
                }
            }
        }

        public void AddTimeOrder(string comp, string actno, DateTime time, string comid, string bs, int qty, int tick, decimal price, string ordertype, string timeforce, string memo)
        {
            try
            {
                lock (DT_TimeOrder)
                {
                    // Looks for an existing row with the same key apart from Sn, which differs
                    // for every row.
                    DataRow dr = DT_TimeOrder.Rows.Cast<DataRow>().FirstOrDefault(r =>
                        (string)r["Company"] == comp && (string)r["ActNo"] == actno &&
                        (DateTime)r["OrderTime"] == time && (string)r["ComID"] == comid &&
                        (string)r["BS"] == bs && (int)r["Tick"] == tick &&
                        (string)r["OrderType"] == ordertype && (decimal)r["OrderPrice"] == price &&
                        (string)r["TimeForce"] == timeforce);

                    // A new row gets the next Sn and X in Delete, and starts the timer if it is
                    // not enabled. Stop in DelTimeOrderAll also clears Enabled, so this check
                    // restarts the timer after that too.
                    if (dr == null)
                    {
                        dr = DT_TimeOrder.NewRow();
                        dr["Sn"] = DataSn;
                        DataSn++;
                        dr["Delete"] = "X";
                        dr["Company"] = comp;
                        dr["ActNo"] = actno;
                        dr["OrderTime"] = time;
                        dr["ComID"] = comid;
                        dr["BS"] = bs;
                        dr["Qty"] = qty;
                        dr["Tick"] = tick;
                        dr["OrderType"] = ordertype;
                        dr["OrderPrice"] = price;
                        dr["TimeForce"] = timeforce;
                        dr["Memo"] = memo;
                        DT_TimeOrder.Rows.Add(dr);

                        if (!_timer.Enabled)
                        {
                            _timer.Enabled = true;
                            _timer.Start();
                        }
                    }
                    else
                    {
                        // A matching row absorbs qty, so a negative qty reduces it. The sum is
                        // clamped at zero: 3 plus -5 gives 0, and a zero row stays in the table
                        // while the tick skips it. Price and memo are overwritten.
                        int tmpQty = Convert.ToInt32(dr["Qty"]);
                        tmpQty = ((tmpQty + qty) < 0) ? 0 : (tmpQty + qty);

                        dr["OrderPrice"] = price;
                        dr["Qty"] = tmpQty;
                        dr["Memo"] = memo;
                    }

                    // Raised while DT_TimeOrder is still locked, so subscribers run under the
                    // lock.
                    TimeOrderChange();
                }
            }
            catch (System.Exception e)
            {
                // Any exception is logged and the add is dropped without raising the event.
                PublicVar.FillDebugLog("Exception: TimeOrderData: AddTimeOrder:" + e.Message + e.StackTrace);
            }
        }

        public void DelTimeOrder(int RowNum)
        {
            try
            {
                lock (DT_TimeOrder)
                {
                    // RowNum is a position in DT_TimeOrder.Rows; an out-of-range value throws and
                    // is only logged.
                    DT_TimeOrder.Rows.RemoveAt(RowNum);
                    TimeOrderChange();

                    DataRow[] dr = null;
                    // Stops the timer when the removal leaves no row with Qty above zero.
                    dr = DT_TimeOrder.Select("Qty > 0");
                    if (dr.Length == 0)
                    {
                        _timer.Stop();
                        _timer.Enabled = false;
                    }
                }
            }
            catch (Exception e)
            {
                PublicVar.FillDebugLog("Exception: TimeOrderData: DelTimeOrder: " + e.Message + e.StackTrace);
            }
        }

        public void DelTimeOrderAll()
        {
            lock (DT_TimeOrder)
            {
                // Stop also sets Enabled to false, so the next AddTimeOrder restarts the timer.
                // Clear removes every row, while OrderReqIDs and CmdLastPrice keep their entries.
                _timer.Stop();
                DT_TimeOrder.Clear();
                TimeOrderChange();
            }
        }

        public delegate void TimeOrderChangeHandle();
        public event TimeOrderChangeHandle onTimeOrderChange;
        private void TimeOrderChange()
        {
            // Every change is logged before subscribers run; the event can come from the timer
            // thread, from report callbacks or from the caller's thread.
            PublicVar.FillDebugLog("Event: TimeOrderChange");
            if (onTimeOrderChange != null)
                onTimeOrderChange();
        }

        public void SetOrderGap(double ms)
        {
            // Only read when a tick sets the next interval after a send; the interval already
            // running is not changed here.
            SendTimeGap = ms;
        }
    }
}
