/*
 * Turns order acknowledgements and order reports from the trading connection into rows of the
 * shared order DataTable in PublicVar.dsTrade, and keeps working-order quantities in step through
 * WorkingOrder.SetWorkingOrder. SetAckReport handles acknowledgements: it records each CNT against
 * its request id in PublicVar.hsOrderRequestId and marks the matching rows as received or failed.
 * SetReport handles reports: it normalises them and dispatches on OrderFunc to NewOrderReport,
 * ModifyReport, ChangePriceReport or ForeighChangeReport, or to ErrorReport when the report
 * carries an error. Edits to the order table happen under a lock on that table. ReportAL lets each
 * report key change working quantities only once. CancelOrderAckHT and CancelOrderMapHT hold
 * cancels registered by AddCancelOrderHT, so a fast cancel acknowledgement and the later delete
 * report do not both subtract the same quantity.
 */
#  pragma warning disable 1591

namespace ZalnoDor
{
    using System;
    using System.Collections;
    using System.Data;
    using System.Threading;
    using System.Windows.Forms;
    using ixsaFen;
    using Package;
    /// <summary>
    /// Every member is static, so the tables, the key list and the event below are shared by the
    /// whole process and by every thread that delivers packages.
    /// </summary>
    internal class OrderReport
    {
        /// <summary>
        /// Handlers receive the raw PT02010 package, after the order table has already been updated
        /// for it.
        /// </summary>
        public delegate void OrderReportHandel(PT02010 pt02010);
        /// <summary>
        /// Backing field of OnOrderReport; only SetReport invokes it, and only for a successful
        /// package whose DT is 2010.
        /// </summary>
        private static OrderReportHandel em;
        /// <summary>
        /// Custom accessors that change the handler list without a lock, using the same
        /// compare-and-swap pattern for add and remove.
        /// </summary>
        public static event OrderReportHandel OnOrderReport
        {
            add
            { 
                // Delegates are immutable, so Combine builds a new list; CompareExchange stores it
                // only if em still holds the list it was built from.
                OrderReportHandel e = em;
                OrderReportHandel g;
                do
                {
                    g = e;
                    OrderReportHandel x = (OrderReportHandel)Delegate.Combine(g, value);
                    // If another thread changed em in between, CompareExchange returns that newer
                    // list, and the loop rebuilds from it instead of losing the other thread's
                    // change.
                    e = Interlocked.CompareExchange(ref em, x, g);
                } while ((object)e != g);
            }
            
            remove
            { 
                // Same retry loop as add; Delegate.Remove returns the list unchanged when value is
                // not subscribed, so removing an absent handler is harmless.
                OrderReportHandel e = em;
                OrderReportHandel g;
                do
                {
                    g = e;
                    OrderReportHandel x = (OrderReportHandel)Delegate.Remove(g, value);
                    e = Interlocked.CompareExchange(ref em, x, g);
                } while ((object)e != g);
            }
            
        }
        /// <summary>
        /// Keys of reports already applied to working quantities, filled by IsNewReport; nothing in
        /// this class ever removes an entry, so a key counts as new only once for the life of the
        /// process.
        /// </summary>
        private static ArrayList ReportAL = new ArrayList();
        // 定義內部類別來儲存取消訂單的詳細資訊
        private class CancelDetail
        {
            /// <summary>
            /// Request id as a string; the same text is the key of this detail in CancelOrderAckHT.
            /// </summary>
            public string RequestId = "";
            public string Company = "";
            public string Account = "";
            public string Trader = "";
            public string Exchange = "";
            public string Symbol = "";
            public string OrderNo = "";
            public string Side = "";
            /// <summary>
            /// Price copied from the cancel request; CancelReport subtracts the working quantity at
            /// this price.
            /// </summary>
            public double OrderPrice;
            /// <summary>
            /// Quantity CancelReport takes off the working order when a fast acknowledgement
            /// arrives.
            /// </summary>
            public int DelQty;
            /// <summary>
            /// Set only by CancelReport and read by ModifyReport, which decides from it whether the
            /// delete report still has to subtract quantity.
            /// </summary>
            public bool CancelAck; // 表示是否已收到回應
        }
        /// <summary>
        /// Request id string to CancelDetail for cancels still waiting to be resolved; each
        /// CancelDetail is also the lock object that SetAckReport, CancelReport and ModifyReport
        /// take for that entry.
        /// </summary>
        private static Hashtable CancelOrderAckHT = new Hashtable();
        /// <summary>
        /// Company, account, a hyphen and order number, joined, mapped to the cancel's request id
        /// string. For example, company "F1", account "123" and order "A9" give the key "F1123-A9".
        /// ModifyReport looks the entry up with orderDetail.Key.
        /// </summary>
        private static Hashtable CancelOrderMapHT = new Hashtable();
        
        /// <summary>
        /// Joins two parts with a hyphen, e.g. "W1" and "7" give "W1-7", the same shape ErrorReport
        /// builds for the order number of a failed order it has no row for.
        /// </summary>
        public static string GenericSerial(string WEBID,string CNT){
            return WEBID+"-" + CNT;
        }
        /// <summary>
        /// Must run before the cancel's acknowledgement arrives, or SetAckReport will not find the
        /// entry and will treat the acknowledgement as an ordinary one. Hashtable.Add throws on a
        /// duplicate key; the exception is only logged, so a second registration under the same
        /// request id leaves the first detail in place.
        /// </summary>
        public static void AddCancelOrderHT(OrderObject obj)
        {
            try
            {
                // 創建包含詳細資訊的物件
                var cancelDetail = new CancelDetail
                {
                    RequestId = obj.RequestId.ToString(),
                    Company = obj.Company,
                    Account = obj.ActNo,
                    Trader = obj.Trader,
                    Exchange = obj.Exchange,
                    Symbol = obj.Symbol,
                    OrderNo = obj.OrderNo,
                    Side = obj.BS,
                    OrderPrice = Convert.ToDouble(obj.Price),
                    DelQty = obj.Qty,
                    CancelAck = false
                };

                // 存儲詳細資訊
                CancelOrderAckHT.Add(cancelDetail.RequestId, cancelDetail);
                
                // 存儲映射關係
                CancelOrderMapHT.Add(obj.Company + obj.ActNo + "-" + obj.OrderNo, obj.RequestId.ToString());
            }
            catch (Exception exc)
            {
                PublicVar.FillDebugLog("OrderReport.AddCancelOrderHT:" + exc.Message);
            }
        }
        /// <summary>
        /// Front office ' ' returns false, and '1', '2' or '3' return true. Any other character
        /// falls through to the final return and is also false, so only those three codes take the
        /// fast cancel paths.
        /// </summary>
        public static bool IsSpeedyOrder(char FrontOffice)
        {
            try
            {
                if (FrontOffice == ' ') //WebService
                {
                    return false;
                }
                else if (FrontOffice == '1' || FrontOffice=='2'|| FrontOffice=='3') //快手
                {
                    return true;
                }
            }
            catch (Exception exc)
            {
                PublicVar.FillDebugLog("OrderReport.IsSpeedyOrder:" + exc.Message);
            }
            return false;
        }
        /// <summary>
        /// Adds a provisional row as an order is sent, before any reply. OrderNo and ReqId both
        /// hold the request id, so SetAckReport can find the row through its ReqId select and
        /// NewOrderReport and UpdateErrorOrder through their three-value Rows.Find.
        /// </summary>
        public static void AddTradeDataRow(OrderObject order)
        {
            try
            {
                DataTable dt = PublicVar.dsTrade.Tables[PublicVar.TradeTableList.order.ToString()];
                // Every method here that edits this table locks the same DataTable object, so a
                // row is never written by two report threads at once.
                lock (dt)
                {
                    DataRow dr = dt.NewRow();
                    CommodityBase cb = CommodityFunction.GetCommodityBase(PublicVar.tct.tfcom, order.Exchange, order.Symbol);
                    dr["TradeDate"] = DateTime.Today.ToString("yyyyMMdd");
                    dr["Company"] = order.Company;
                    dr["ActNo"] = order.ActNo;
                    dr["ActName"] = (PublicVar.AccNameMap.ContainsKey(order.ActNo)) ? PublicVar.AccNameMap[order.ActNo] : "";
                    dr["Trader"] = order.Trader;
                    dr["OrderNo"] = order.RequestId; //送單完成後為0,連線中斷交易重啟時會 Preload 報價商回補回報
                    dr["MatchQty"] =0;
                    dr["ReqId"] = order.RequestId; //送單完成後為0,連線中斷交易重啟時會 Preload 報價商回補回報
                    dr["NetNo"] = "";
                    dr["AreaCode"] = order.AreaCode;
                    dr["Exchange"] = order.Exchange;
                    dr["ComID"] = order.Symbol;
                    dr["BS"] = order.BS;
                    dr["OrderType"] = order.PriceType;
                    dr["OrderCondition"] = order.OrderCondition;
                    dr["EffectPosit"] = order.EffectPosit;
                    dr["Market"] = order.Market;
                    dr["CliOrderNo"] = "";
                    dr["OrderQty"] = order.Qty;
                    // Stored prices are scaled by the commodity's PriceMultiplier; for example
                    // price 1.5 with multiplier 100 is stored as 150. SetReport applies the same
                    // scaling to DT 3310 reports, and the later Finds compare against prices on
                    // that scale.
                    dr["OrderPrice"] = order.Price * cb.PriceMultiplier;
                    dr["DeleteQty"] = 0;
                    dr["TradeTimeCli"] = DateTime.Now.ToString("HH:mm:ss:fff");
                    // The display name is shown only for a commodity whose Checked flag is set;
                    // otherwise the column is blank.
                    if (cb.Checked)
                    {
                        dr["ComView"] = cb.ComNameDisplay;
                    }
                    else
                    {
                        dr["ComView"] = "";
                    }
                    dr["Sel"] = false;
                    dr["ServerTime"] = "";
                    dr["OrderTimeEx"] = "";
                    // Nothing has filled or been cancelled yet, so the whole ordered quantity
                    // starts as leaving.
                    dr["LeaveQty"] = order.Qty;
                    dr["ComName"] = cb.ComName;
                    dr["ComYM"] = cb.ComYM1;
                    dr["ComStrikePrice"] = cb.ComStrikePrice;
                    dr["ComCP"] = cb.ComCP;
                    dr["Status"] = "新單";
                    dr["DisplayPrice"] = Function.GetForeignCommodityDisplayPrice(Convert.ToDouble(order.Price * cb.PriceMultiplier), cb.Denominator);
                    dr["StopPrice"] = order.StopPrice;
                    // New rows go to index 0 so the newest order is on top. AcceptChanges sets the
                    // row to Unchanged, so it does not count as a pending edit of the table.
                    dt.Rows.InsertAt(dr, 0);
                    dr.AcceptChanges();
                }
            }
            catch (Exception exc)
            {
                PublicVar.FillDebugLog("OrderReport.AddTradeDataRow:" + exc.Message);
            }
        }
        //委託成功時沒有做,在此補上
        public static void UpdateErrorOrder(OrderObject order)
        {
            try
            {
                DataTable dt;
                // The lock expression also assigns dt; the table read on the next line is that
                // same object.
                lock (dt=PublicVar.dsTrade.Tables[PublicVar.TradeTableList.order.ToString()])
                {
                    DataTable dr = PublicVar.dsTrade.Tables[PublicVar.TradeTableList.order.ToString()];
                    DataRow _dr = dr.Rows.Find(new object[] {order.Company, order.ActNo, order.RequestId});
                    if (_dr != null)
                    { 
                        _dr["Status"] = "委託失敗";
                        _dr["ErrMsg"] = order.GetErrMsg();
                        _dr["LeaveQty"] = 0;
                        _dr["Delete"] = "";
                        _dr["Reduction"] = "";
                        _dr["Modify"] = "";
                    }
                }
            }
            catch (Exception exc)
            {
                PublicVar.FillDebugLog("OrderReport.UpdateErrorOrder:" + exc.Message);
            }
        }
        /// <summary>
        /// Applies an acknowledgement to the order table. A successful acknowledgement of a cancel
        /// registered by AddCancelOrderHT is instead routed to CancelReport, and only for a fast
        /// front office.
        /// </summary>
        public static void SetAckReport(PackageBase package)
        {
            try
            {
                OrderAck _PT02002;
                // DT 3302 is wrapped as PT03302 and anything else is cast to PT02002; any other
                // package type makes the cast throw, and the catch below logs it.
                if (package.DT == 3302)
                {
                    _PT02002 = new OrderAck((PT03302)package);
                }
                else
                {
                    _PT02002 = new OrderAck((PT02002)package);
                }
                string log = "";
                string logm = "";
                // Only the first acknowledgement for a CNT is recorded; NewOrderReport and
                // ErrorReport later use this map to turn a report's CNT back into the request id
                // that keyed the provisional row.
                if (!PublicVar.hsOrderRequestId.Contains(_PT02002.CNT))
                {
                    PublicVar.hsOrderRequestId.Add(_PT02002.CNT, _PT02002.RequestId);
                }
                // Successful acknowledgements go to the debug log. Failures get their message text
                // from the error code and go to the message log, and logm keeps that text for the
                // rows' ErrMsg below.
                if (_PT02002.ErrorCode == 0)
                {
                    log = string.Format("RCV {6} : NID=[{0}], REQ=[{1}], OrderNo=[{2}], ERR=[{3}], FrontOffice=[{4}], APTime=[{5}]", 
                        _PT02002.CNT,_PT02002.RequestId,_PT02002.OrderNo,_PT02002.ErrorCode.ToString(),_PT02002.FrontOffice, DateTime.Now.ToString("HH:mm:ss.fff"), package.DT);
                    PublicVar.FillDebugLog(log);
                }
                else
                {
                    logm = PublicVar.tct.tfcom.GetMessageMap(_PT02002.ErrorCode);
                    log = string.Format("RCV {6} : NID=[{0}], REQ=[{1}], OrderNo=[{2}], ERR=[{3}]{4}, FrontOffice=[{5}]", 
                        _PT02002.CNT,_PT02002.RequestId,_PT02002.OrderNo,_PT02002.ErrorCode.ToString(),logm, _PT02002.FrontOffice, package.DT);
                    PublicVar.FillMsgLog(log);
                }
                // A registered cancel acknowledged by a non-fast front office matches here but
                // does nothing, and its rows are not touched. Every other acknowledgement,
                // including a failed cancel, goes to the row update in the else branch.
                if (CancelOrderAckHT.Contains(_PT02002.RequestId.ToString()) && _PT02002.ErrorCode == 0)
                {
                    if (IsSpeedyOrder(_PT02002.FrontOffice))
                    {
                        // lock is re-entrant on the same thread, so CancelReport's own lock on
                        // this same CancelDetail does not block.
                        lock (CancelOrderAckHT[_PT02002.RequestId.ToString()]) 
                        {
                            CancelReport(_PT02002);
                        }
                    }
                }
                else
                {
                    DataTable dt;
                    lock (dt = PublicVar.dsTrade.Tables[PublicVar.TradeTableList.order.ToString()])
                    {
                        DataTable dr = PublicVar.dsTrade.Tables[PublicVar.TradeTableList.order.ToString()];
                        // Selects by ReqId, the value AddTradeDataRow wrote, so normally this
                        // finds the single provisional row of the request.
                        DataRow[] drs = dr.Select("ReqId='" + _PT02002.RequestId + "'");
                        foreach (DataRow _dr in drs)
                        {
                            // WEBID and CNT become CliOrderNo and NetNo, the two values
                            // ErrorReport later joins as WebID-CNT.
                            _dr["CliOrderNo"] = _PT02002.WEBID;
                            _dr["NetNo"] = _PT02002.CNT;
                            if (_PT02002.ErrorCode == 0)
                            {
                                _dr["Status"] = "已收單";
                            }
                            else
                            {
                                _dr["Status"] = "委託失敗";
                                _dr["ErrMsg"] = logm;
                                _dr["LeaveQty"] = 0;
                                _dr["Delete"] = "";
                                _dr["Reduction"] = "";
                                _dr["Modify"] = "";
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                PublicVar.FillDebugLog("OrderReport.PT02002Report:" + exc.Message);
            }
        }
        /// <summary>
        /// Entry point for order reports. It builds an OrderDetail from a PT03310 or PT02010 and
        /// makes DT 3310 look like DT 2010. It then dispatches on OrderFunc for success, or records
        /// the failure.
        /// </summary>
        public static void SetReport(PackageBase package)
        {
            try
            {
                OrderDetail od;
                if (package.DT == 3310)
                {
                    od = new OrderDetail(PublicVar.tct.tfcom, (PT03310)package);
                }
                else
                {
                    od = new OrderDetail(PublicVar.tct.tfcom, (PT02010)package);
                }
                PublicVar.FillDebugLog(od.ToLog(package.DT.ToString()));
                // For DT 3310 the function code 'O' becomes 'I' and 'C' becomes 'D', so such a
                // report reaches the same cases as a DT 2010 one. A 'C' below can therefore only
                // come from a DT 2010 report.
                if (package.DT == 3310)
                {
                    if (od.OrderFunc == 'O')
                    {
                        od.OrderFunc = 'I';
                    }
                    else if (od.OrderFunc == 'C')
                    {
                        od.OrderFunc = 'D';
                    }
                    CommodityBase cb = CommodityFunction.GetCommodityBase(PublicVar.tct.tfcom, od.Exchange, od.Symbol);
                    // DT 3310 prices are scaled like AddTradeDataRow's, with the product taken in
                    // decimal. For example 12.5 with multiplier 10 becomes 125.
                    od.OrderPrice = Convert.ToDouble(Convert.ToDecimal(od.OrderPrice) * cb.PriceMultiplier);
                }
                // Only the exact string "0" is success; any other code, empty included, takes the
                // failure branch.
                switch (od.ErrCode)
                {
                    case "0":
                        {
                            switch (od.OrderFunc)
                            {
                                case 'I':
                                    {
                                        NewOrderReport(od);
                                        break;
                                    }
                                case 'C':
                                    {
                                        // A 'C' report is applied as a quantity reduction, the
                                        // same way as a delete.
                                        ModifyReport(od);
                                        break;
                                    }
                                case 'D':
                                    {    
                                        // A delete may be the first half of a price change made as
                                        // cancel and re-send. Once the delete is applied, the
                                        // order stored under the same key is sent at the new
                                        // price, once: a repeated delete report sends nothing.
                                        ModifyReport(od);
                                        if (PublicVar.hsOrderChangePrice_Cancel.ContainsKey(od.Key))
                                        {
                                            OrderObject order = (OrderObject)PublicVar.hsOrderChangePrice_Cancel[od.Key];
                                            PublicVar.hsOrderChangePrice_Cancel.Remove(od.Key);
                                            PublicVar.tct.TradeSentChangePrice(order);
                                        }
                                        break;
                                    }
                                case 'R':
                                    {
                                        // 'R' is the domestic price change and 'M' the foreign
                                        // change that may alter both price and quantity.
                                        ChangePriceReport(od);
                                        break;
                                    }
                                case 'M':
                                    {
                                        ForeighChangeReport(od);
                                        break;
                                    }
                                default:
                                    {
                                        // Unknown function codes change no rows, but a DT 2010
                                        // package still raises OnOrderReport below.
                                        break;
                                    }
                            }
                            // Subscribers hear only about successful DT 2010 packages, after the
                            // table has been updated; DT 3310 packages never raise the event.
                            if (package.DT == 2010)
                            {
                                if (em != null)
                                {
                                    em((PT02010)package);
                                }
                            }
                            break;
                        }
                    default:
                        {
                            // When the report carries no text, the code is parsed and looked up; a
                            // code that does not parse leaves err at 0 and looks up that.
                            if (string.IsNullOrEmpty(od.ErrMsg))
                            {
                                int err = 0;
                                int.TryParse(od.ErrCode, out err);
                                od.ErrMsg = PublicVar.tct.tfcom.GetMessageMap(err);
                            }
                            // While recovering, replayed failures are not written to the message
                            // log again.
                            if (!PublicVar.isRecover)
                            {
                                PublicVar.FillMsgLog(string.Format("RCV {3} : REQ=[{0}], OrderNo=[{1}], ErrMsg=[{2}]",
                                    od.RequestId, od.OrderNo, od.ErrMsg, package.DT));
                            }
                            // Only a failed new order reaches the table; failed deletes or changes
                            // are only logged above.
                            if (od.OrderFunc == 'I')
                            {
                                ErrorReport(od);
                            }
                            break;
                        }
                }
            }
            catch (Exception exc)
            {
                PublicVar.FillDebugLog("OrderReport.SetReport:" + exc.Message);
            }
        }
        /// <summary>
        /// 失敗回報
        /// </summary>
        /// <param name="orderDetail">.</param>
        public static void ErrorReport(OrderDetail orderDetail)
        {
            try
            {
                string orderno = orderDetail.OrderNo;
                DataTable dtErr;
                lock (dtErr = PublicVar.dsTrade.Tables[PublicVar.TradeTableList.order.ToString()])
                {
                    DataTable dt = PublicVar.dsTrade.Tables[PublicVar.TradeTableList.order.ToString()];
                    // Matches a row whose order number already equals the report's, such as one
                    // NewOrderReport wrote earlier.
                    DataRow dr = dt.Rows.Find(new object[] { orderDetail.Company, orderDetail.Account, orderno });
                    if (dr != null)
                    {
                        dr["Status"] = "委託失敗";
                        dr["ErrMsg"] = orderDetail.ErrMsg;
                        dr["LeaveQty"] = 0;
                        dr["Delete"] = "";
                        dr["Reduction"] = "";
                        dr["Modify"] = "";
                        dr.AcceptChanges();
                        PublicVar.PopMessage("委託失敗", orderDetail.ErrMsg);
                        return;
                    }
                    else
                    {
                        // Falls back to the request id recorded for this CNT, which finds a
                        // provisional row still keyed by request id.
                        if (PublicVar.hsOrderRequestId.Contains(orderDetail.CNT))
                        {
                            orderno = PublicVar.hsOrderRequestId[orderDetail.CNT].ToString();
                            dr = dt.Rows.Find(new object[] { orderDetail.Company, orderDetail.Account, orderno });
                            if (dr != null)
                            {
                                dr["Status"] = "委託失敗";
                                dr["ErrMsg"] = orderDetail.ErrMsg;
                                dr["LeaveQty"] = 0;
                                dr["Delete"] = "";
                                dr["Reduction"] = "";
                                dr["Modify"] = "";
                                dr.AcceptChanges();
                                PublicVar.PopMessage("委託失敗", orderDetail.ErrMsg);
                                return;
                            }
                        }
                    }
                    // No row exists, so one is built from the report alone, with LeaveQty 0 and no
                    // action markers.
                    dr = dt.NewRow();
                    dr["TradeDate"] = DateTime.Today.ToString("yyyyMMdd");
                    dr["Company"] = orderDetail.Company;
                    dr["ActNo"] = orderDetail.Account;
                    dr["ActName"] = (PublicVar.AccNameMap.ContainsKey(orderDetail.Account)) ? PublicVar.AccNameMap[orderDetail.Account] : "";
                    // Built as WebID-CNT, e.g. "W1" and "7" give "W1-7", since a rejected order
                    // may have no order number of its own.
                    dr["OrderNo"] = orderDetail.WebID + "-" + orderDetail.CNT;
                    dr["MatchQty"] = 0;
                    dr["ReqId"] = orderDetail.RequestId;
                    dr["ServerTime"] = orderDetail.ServerTime;
                    dr["OrderTimeEx"] = orderDetail.OrderTimeEx;
                    dr["Sel"] = false;
                    dr["LeaveQty"] = 0;
                    dr["DeleteQty"] = 0;
                    dr["NetNo"] = orderDetail.CNT;
                    dr["Exchange"] = orderDetail.Exchange;
                    dr["ComID"] = orderDetail.Symbol;
                    dr["BS"] = orderDetail.Side;
                    dr["OrderType"] = orderDetail.PriceMark;
                    dr["OrderCondition"] = orderDetail.TimeInForce.ToString();
                    // "D", "T" and "2" show as DayTrade, "C" and "1" as Close, and "O" and "0" as
                    // Open; any other code is copied as it is. NewOrderReport uses the same
                    // mapping.
                    switch (orderDetail.PositionEffect)
                    {
                        case "D":
                        case "T":
                        case "2":
                            {
                                dr["EffectPosit"] = "DayTrade";
                                break;
                            }
                        case "C":
                        case "1":
                            {
                                dr["EffectPosit"] = "Close";
                                break;
                            }
                        case "O":
                        case "0":
                            {
                                dr["EffectPosit"] = "Open";
                                break;
                            }
                        default:
                            {
                                dr["EffectPosit"] = orderDetail.PositionEffect;
                                break;
                            }

                    }
                    dr["Status"] = "委託失敗";
                    dr["ErrMsg"] = orderDetail.ErrMsg;
                    dr["TradeTimeCli"] = DateTime.Now.ToString("HH:mm:ss:fff");
                    dr["CliOrderNo"] = orderDetail.WebID;
                    dr["OrderQty"] = orderDetail.OrderQty;
                    dr["OrderPrice"] = orderDetail.OrderPrice;
                    dr["AreaCode"] = orderDetail.AreaCode;
                    dr["Trader"] = orderDetail.AE;
                    dr["Market"] = orderDetail.ComType;
                    dr["ComView"] = orderDetail.ComView;
                    dr["ComName"] = orderDetail.ComName;
                    dr["ComYM"] = orderDetail.ComYM;
                    dr["ComStrikePrice"] = orderDetail.ComStrikePrice;
                    dr["ComCP"] = orderDetail.ComCP;
                    dr["FCM_Company"] = orderDetail.FCM_Company;
                    dr["FCM_Account"] = orderDetail.FCM_Account;
                    dr["FCM_Source"] = orderDetail.FCM_Source;
                    dr["FCM_Date"] = orderDetail.FCM_Date;
                    dr["FCM_Keyin"] = orderDetail.FCM_Keyin;
                    dr["Delete"] = "";
                    dr["Reduction"] = "";
                    dr["Modify"] = "";
                    dr["DisplayPrice"] = Function.GetForeignCommodityDisplayPrice(orderDetail.OrderPrice, orderDetail.Denominator);
                    dt.Rows.InsertAt(dr, 0);
                    PublicVar.PopMessage("委託失敗", orderDetail.ErrMsg);
                }
            }
            catch (Exception exc)
            {
                PublicVar.FillDebugLog("OrderReport.ErrorReport:" + exc.Message);
            }
        }
        /// <summary>
        /// 新單時檢查目前 Report 是否存在
        /// </summary>
        /// <param name="orderDetail">.</param>
        /// <returns> </returns>
        private static bool IsNewReport(OrderDetail orderDetail)
        {
            bool ret = false;
            try
            {
                if (orderDetail.NewKey != null)
                {
                    lock (ReportAL)
                    {
                        if (!ReportAL.Contains(orderDetail.NewKey))
                        {
                            ReportAL.Add(orderDetail.NewKey);
                            ret = true;
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                PublicVar.FillDebugLog("OrderReport.GenKey:" + exc.Message);
            }
            return ret;
        }
        /// <summary>
        /// Applies a successful new-order report. It finds or creates the row under the request id,
        /// moves the row to the exchange order number and adds the quantity to the working order
        /// once per report key.
        /// </summary>
        public static void NewOrderReport(OrderDetail orderDetail)
        {
            try
            {
                DateTime now = DateTime.Now;
                string timenow = now.ToString("HH:mm:ss.fff");
                // AfterQty is both the order quantity and the leaving quantity of the report.
                int orderqty = orderDetail.AfterQty;
                int orderleave = orderDetail.AfterQty;
                // Called before any table change, so the key is recorded as seen even if a later
                // step throws.
                bool newreport = IsNewReport(orderDetail);
          		string	reqid = "";                
                if (PublicVar.fn.OrderReportVoice && !PublicVar.isRecover)
                {
                    GlobalFunction.PlaySound(PublicVar.fn.OrderReportVoicePath);
                }
                // The request id comes from the CNT map when the acknowledgement has been seen;
                // otherwise the order number stands in, matching rows that already use it.
                if (PublicVar.hsOrderRequestId.Contains(orderDetail.CNT))
                {
                    orderDetail.RequestId = PublicVar.hsOrderRequestId[orderDetail.CNT].ToString();
                }
                else
                {
                    orderDetail.RequestId = orderDetail.OrderNo;
                }
                // ChangeMITandProfitOrder is called only when MappingReqIDToOrderNo returns false,
                // and it gets the report's quantity.
                if (!PublicVar.StopOrderWiz.MappingReqIDToOrderNo(orderDetail.Symbol, orderDetail.RequestId, orderDetail.OrderNo))
                {
                    PublicVar.StopOrderWiz.ChangeMITandProfitOrder(orderDetail.Company, orderDetail.Account, orderDetail.Trader, orderDetail.Symbol, orderqty);
                }
                DataTable dtnew;
                lock (dtnew = PublicVar.dsTrade.Tables[PublicVar.TradeTableList.order.ToString()])
                {
                    DataTable dr = PublicVar.dsTrade.Tables[PublicVar.TradeTableList.order.ToString()];
                    // Looks for the provisional row that AddTradeDataRow keyed by request id; a
                    // miss means the order was not sent from here or the row is gone, and a new
                    // row is built.
                    DataRow _dr = dr.Rows.Find(new object[] { orderDetail.Company, orderDetail.Account, orderDetail.RequestId });
                    bool addnew = false;
                    if (_dr == null)
                    {
                        addnew = true;
                        _dr = dr.NewRow();
                        _dr["TradeDate"] = DateTime.Today.ToString("yyyyMMdd");
                        _dr["Company"] = orderDetail.Company;
                        _dr["ActNo"] = orderDetail.Account;
                        _dr["ActName"] = (PublicVar.AccNameMap.ContainsKey(orderDetail.Account)) ? PublicVar.AccNameMap[orderDetail.Account] : "";
                        _dr["OrderNo"] = orderDetail.OrderNo;
                        _dr["MatchQty"] = 0;
                        _dr["ReqId"] = reqid;
                        _dr["TradeTimeCli"] = DateTime.Now.ToString("HH:mm:ss:fff");
                    }
                    _dr["ServerTime"] = orderDetail.ServerTime;
                    _dr["OrderTimeEx"] = orderDetail.OrderTimeEx;
                    if (addnew)
                    {
                        _dr["Sel"] = false;
                        _dr["LeaveQty"] = orderleave;
                        _dr["DeleteQty"] = 0;
                        if (newreport)
                        {
                            WorkingOrder.SetWorkingOrder(orderDetail.posKey, orderDetail.OrderPrice, orderDetail.Side, orderqty);
                        }
                    }
                    else
                    {
                        // An existing row's LeaveQty can only go down. For example, a row at 5
                        // with AfterQty 3 becomes 3, while a row at 2 stays 2 because fills or
                        // deletes already applied are kept. The working order then gets the kept
                        // value.
                        int leaveqty = Convert.ToInt32(_dr["LeaveQty"]);
                        leaveqty = leaveqty > orderleave ? orderleave : leaveqty;
                        _dr["LeaveQty"] = leaveqty;
                        if (newreport)
                        {
                            WorkingOrder.SetWorkingOrder(orderDetail.posKey, orderDetail.OrderPrice, orderDetail.Side, leaveqty);
                        }
                    }
                    // The row now carries the exchange order number, which ModifyReport,
                    // ChangePriceReport and ForeighChangeReport use in their Rows.Find.
                    _dr["OrderNo"] = orderDetail.OrderNo;
                    _dr["NetNo"] = orderDetail.CNT;
                    _dr["Exchange"] = orderDetail.Exchange;
                    _dr["ComID"] = orderDetail.Symbol;
                    _dr["BS"] = orderDetail.Side;
                    _dr["OrderType"] = orderDetail.PriceMark;
                    _dr["OrderCondition"] = orderDetail.TimeInForce.ToString();
                    switch (orderDetail.PositionEffect)
                    {
                        case "D":
                        case "T":
                        case "2":
                            {
                                _dr["EffectPosit"] = "DayTrade";
                                break;
                            }
                        case "C":
                        case "1":
                            {
                                _dr["EffectPosit"] = "Close";
                                break;
                            }
                        case "O":
                        case "0":
                            {
                                _dr["EffectPosit"] = "Open";
                                break;
                            }
                        default:
                            {
                                _dr["EffectPosit"] = orderDetail.PositionEffect;
                                break;
                            }
                    }
                    // Non-empty markers make the delete, reduce and modify actions available; the
                    // failure and full-delete paths blank them again.
                    _dr["Delete"] = "X";
                    _dr["Reduction"] = "(-)";
                    _dr["Modify"] = "*";

                    _dr["Status"] = "委託成功!";

                    _dr["CliOrderNo"] = orderDetail.WebID;
                    _dr["OrderQty"] = orderDetail.OrderQty;
                    _dr["OrderPrice"] = orderDetail.OrderPrice;
                    // A zero stop price in the report keeps whatever stop price the provisional
                    // row already had.
                    if(orderDetail.StopPrice !=0)
                        _dr["StopPrice"] = orderDetail.StopPrice;
                    _dr["AreaCode"] = orderDetail.AreaCode;
                    _dr["Trader"] = orderDetail.AE;
                    _dr["Market"] = orderDetail.ComType;
                    _dr["ComView"] = orderDetail.ComView;
                    _dr["ComName"] = orderDetail.ComName;
                    _dr["ComYM"] = orderDetail.ComYM;
                    _dr["ComStrikePrice"] = orderDetail.ComStrikePrice;
                    _dr["ComCP"] = orderDetail.ComCP;
                    _dr["FCM_Company"] = orderDetail.FCM_Company;
                    _dr["FCM_Account"] = orderDetail.FCM_Account;
                    _dr["FCM_Source"] = orderDetail.FCM_Source;
                    _dr["FCM_Date"] = orderDetail.FCM_Date;
                    _dr["FCM_Keyin"] = orderDetail.FCM_Keyin;
                    _dr["DisplayPrice"] = Function.GetForeignCommodityDisplayPrice(orderDetail.OrderPrice, orderDetail.Denominator);
                    // A new row is inserted at the top. An edited existing row is accepted so it
                    // shows as Unchanged.
                    if (addnew)
                    {
                        dr.Rows.InsertAt(_dr, 0);
                    }
                    else
                    {
                        _dr.AcceptChanges();
                    }
                }
            }
            catch (Exception exc)
            {
                PublicVar.FillDebugLog("OrderReport.OrderReport:" + exc.Message);
            }
        }

        /// <summary>
        /// Applies a delete or reduction report. It recomputes the deleted quantity from the row
        /// and caps it at LeaveQty. It then updates the row and stop orders, settles any pending
        /// fast cancel and takes the quantity off the working order once per report key.
        /// </summary>
        public static void ModifyReport(OrderDetail orderDetail)
        {
            try
            {
                int orderqty = orderDetail.AfterQty;
                int before = orderDetail.BeforeQty;
                int delqty = before - orderqty;//刪單量
                object syn;
                lock (syn = PublicVar.dsTrade.Tables[PublicVar.TradeTableList.order.ToString()])
                {
                    DataTable dt = PublicVar.dsTrade.Tables[PublicVar.TradeTableList.order.ToString()];
                    object[] k = new object[] { orderDetail.Company, orderDetail.Account, orderDetail.OrderNo };
                    DataRow dr = dt.Rows.Find(k);
                    if (dr != null)
                    {
                        string comid = dr["ComID"].ToString();
                        string bs = dr["BS"].ToString();
                        double price = Convert.ToDouble(dr["OrderPrice"]);
                        int orderQty = Convert.ToInt32(dr["OrderQty"]);
                        int delQty = Convert.ToInt32(dr["DeleteQty"]);
                        int matQty = Convert.ToInt32(dr["MatchQty"]);
                        int leaveQty = Convert.ToInt32(dr["LeaveQty"]);
                        // Example: OrderQty 10, DeleteQty 2, MatchQty 3 and AfterQty 4 give
                        // 10-2-3-4 = 1. With LeaveQty 5 the cap keeps 1, so DeleteQty becomes 3
                        // and LeaveQty 4.
                        delqty = orderQty - delQty - matQty - orderqty; //刪單量
                        delqty = delqty > leaveQty ? leaveQty:delqty;
                        // Zero or less means the row already reflects this report, so a repeated
                        // report changes nothing; the pending cancel entries are left as they are
                        // on this path.
                        if (delqty <= 0)
                            return;
                        dr["DeleteQty"] = delqty + delQty;
                        dr["LeaveQty"] = orderQty - delQty- matQty-delqty;
                        // Stop orders get the remaining quantity with a sign: positive for a buy
                        // and negative for anything else. For example, 4 left on a sell is passed
                        // as -4.
                        if (bs.ToUpper() == "B")
                        {
                            PublicVar.StopOrderWiz.ModifyStopPLOrder(comid, orderDetail.OrderNo, orderQty - delQty - matQty - delqty);
                        }
                        else
                        {
                            PublicVar.StopOrderWiz.ModifyStopPLOrder(comid, orderDetail.OrderNo, (orderQty - delQty - matQty - delqty) * -1);
                        }
                        // When nothing is left the row becomes a full delete and loses its action
                        // markers; otherwise it is a partial delete.
                        if ((orderQty - delQty - matQty - delqty) <= 0)
                        {
                            dr["Status"] = "完全刪單";
                            dr["Delete"] = "";
                            dr["Reduction"] = "";
                            dr["Modify"] = "";
                        }
                        else
                        {
                            dr["Status"] = "部分刪單";
                        }
                        // If a fast cancel acknowledgement already took DelQty off the working
                        // quantity, the report only updates the row. It drops the pending entry
                        // and returns, so the same quantity is not subtracted twice.
                        // CancelOrderMapHT drops its entry on this path too.
                        if (orderDetail.OrderFunc == 'D' && CancelOrderMapHT.Contains(orderDetail.Key))
                        {
                            orderDetail.RequestId = CancelOrderMapHT[orderDetail.Key].ToString();
                            if (CancelOrderAckHT.Contains(orderDetail.RequestId) && IsSpeedyOrder(orderDetail.FrontOffice))
                            {
                                lock (CancelOrderAckHT[orderDetail.RequestId])
                                {
                                    if (((CancelDetail)CancelOrderAckHT[orderDetail.RequestId]).CancelAck) // 確保先回後來的取消不會影響庫存
                                    {
                                        CancelOrderAckHT.Remove(orderDetail.RequestId);
                                        CancelOrderMapHT.Remove(orderDetail.Key);
                                        return;
                                    }
                                    // The entry goes even when no acknowledgement came first, so a
                                    // late fast acknowledgement no longer passes SetAckReport's
                                    // check and cannot subtract a second time.
                                    CancelOrderAckHT.Remove(orderDetail.RequestId);
                                }
                            }
                        }
                        // Working quantity drops by the capped delete at the row's own price, once
                        // per report key.
                        if (IsNewReport(orderDetail))
                        {
                            WorkingOrder.SetWorkingOrder(orderDetail.posKey, price,bs, -delqty);
                        }
                        // Clears whatever cancel entries remain for this request and key, so
                        // neither table keeps a cancel this report has already settled.
                        if (CancelOrderAckHT.Contains(orderDetail.RequestId))
                        {
                            CancelOrderAckHT.Remove(orderDetail.RequestId);
                        }
                        if (CancelOrderMapHT.Contains(orderDetail.Key))
                        {
                            CancelOrderMapHT.Remove(orderDetail.Key);
                        }
                    }
                    else
                    {
                        // No row for the order yet: the report is only logged, and the quantities
                        // are not applied later.
                        PublicVar.FillMsgLog("刪單先回:" + orderDetail.Company + "-" + orderDetail.Account + "-" + orderDetail.OrderNo);
                    }
                }
            }
            catch (Exception exc)
            {
                PublicVar.FillDebugLog("OrderReport.ModifyReport:" + exc.Message);
            }
        }
        /// <summary>
        /// Applies a fast cancel acknowledgement. It marks the pending detail as acknowledged and
        /// takes DelQty off the working order at the stored price, so ModifyReport will skip the
        /// same subtraction. It expects the entry to exist: a missing one gives a null lock object,
        /// which throws and is logged.
        /// </summary>
        public static void CancelReport(OrderAck orderAck)
        {
            try
            {
                // 使用 CancelDetail 類型獲取詳細資訊
                CancelDetail cancelDetail;
                lock (CancelOrderAckHT[orderAck.RequestId.ToString()])
                {
                    cancelDetail = (CancelDetail)CancelOrderAckHT[orderAck.RequestId.ToString()];
                    
                    // 標記為已收到確認
                    cancelDetail.CancelAck = true;
                    
                    // 這裡使用cancelDetail中的資訊來進行WorkingOrder的更新
                    WorkingOrder.SetWorkingOrder(
                        cancelDetail.Company,
                        cancelDetail.Account,
                        cancelDetail.Trader,
                        cancelDetail.Exchange,
                        cancelDetail.Symbol,
                        cancelDetail.OrderPrice,
                        cancelDetail.Side,
                        -cancelDetail.DelQty,
                        "C"  
                    );
                }
            }
            catch (Exception exc)
            {
                PublicVar.FillDebugLog("OrderReport.CancelReport:" + exc.Message);
            }
        }
        /// <summary>
        /// 國內改價
        /// </summary>
        /// <param name="orderDetail">.</param>
        public static void ChangePriceReport(OrderDetail orderDetail)
        {
            try
            {
                DataTable dt;
                lock (dt = PublicVar.dsTrade.Tables[PublicVar.TradeTableList.order.ToString()])
                {
                    DataTable dr = PublicVar.dsTrade.Tables[PublicVar.TradeTableList.order.ToString()];
                    object[] k = new object[] { orderDetail.Company, orderDetail.Account, orderDetail.OrderNo };
                    DataRow _dr = dr.Rows.Find(k);
                    if (_dr != null)
                    {
                        string commodityId = _dr["ComID"].ToString();
                        double beforeprice = Convert.ToDouble(_dr["OrderPrice"]);
                        string BS = _dr["BS"].ToString();
                        int afterQty = orderDetail.AfterQty;
                        _dr["ServerTime"] = orderDetail.ServerTime;
                        _dr["OrderPrice"] = orderDetail.OrderPrice;
                        _dr["DisplayPrice"] = Function.GetForeignCommodityDisplayPrice(orderDetail.OrderPrice, orderDetail.Denominator);
                        _dr["OrderCondition"] = orderDetail.TimeInForce;
                        int LeaveQty = 0;
                        // A value that does not parse counts as 0, and with nothing left no
                        // working quantity moves and no message is logged.
                        int.TryParse(_dr["LeaveQty"].ToString(), out LeaveQty);
                        if (LeaveQty > 0)
                        {
                            // Moves at most what the row still has. For example, LeaveQty 2 with
                            // AfterQty 3 moves 2 from the old price to the new.
                            if (LeaveQty < afterQty)
                            {
                                afterQty = LeaveQty;
                            }
                            if (IsNewReport(orderDetail))
                            {
                                // The new price gets the quantity only when taking it off the old
                                // price returned true.
                                if (WorkingOrder.SetWorkingOrder(orderDetail.posKey, beforeprice, BS, -afterQty))
                                {
                                    WorkingOrder.SetWorkingOrder(orderDetail.posKey, Convert.ToDouble(orderDetail.OrderPrice), BS, afterQty);
                                }
                            }
                            string msg = orderDetail.Company + "-" + orderDetail.Account + "改" + commodityId + "由" + beforeprice.ToString() + "改為" + orderDetail.OrderPrice.ToString() + "成功:單號--" + orderDetail.OrderNo;
                            PublicVar.FillMsgLog(msg);
                        }
                    }
                    else
                    {
                        PublicVar.FillMsgLog("改價先回" + orderDetail.Company + "-" + orderDetail.Account + "-" + orderDetail.OrderNo + "-" + orderDetail.WebID);
                    }
                }
            }
            catch (Exception exc)
            {
                PublicVar.FillDebugLog("OrderReport.ChangePriceReport:" + exc.Message);
            }
        }

        /// <summary>
        /// Applies a foreign change that may alter price, quantity or both. It rewrites DeleteQty
        /// and LeaveQty from the report and moves working quantity between prices as needed.
        /// </summary>
        public static void ForeighChangeReport(OrderDetail orderDetail)
        {
            try
            {
                DataTable dt;
                lock (dt = PublicVar.dsTrade.Tables[PublicVar.TradeTableList.order.ToString()])
                {
                    DataTable dr = PublicVar.dsTrade.Tables[PublicVar.TradeTableList.order.ToString()];
                    object[] k = new object[] { orderDetail.Company, orderDetail.Account, orderDetail.OrderNo };
                    DataRow _dr = dr.Rows.Find(k);
                    if (_dr != null)
                    {
                        string commodityId = _dr["ComID"].ToString();
                        double beforeprice = Convert.ToDouble(_dr["OrderPrice"]);
                        string BS = _dr["BS"].ToString();
                        int beforeQty = orderDetail.BeforeQty;
                        int afterQty = orderDetail.AfterQty;

                        _dr["ServerTime"] = orderDetail.ServerTime;
                        _dr["OrderPrice"] = orderDetail.OrderPrice;
                        _dr["DisplayPrice"] = Function.GetForeignCommodityDisplayPrice(orderDetail.OrderPrice, orderDetail.Denominator);
                        int OrderQty = 0;
                        int leaveqty = 0;
                        int matchqty = 0;
                        int.TryParse(_dr["OrderQty"].ToString(), out OrderQty);
                        int.TryParse(_dr["LeaveQty"].ToString(), out leaveqty);
                        int.TryParse(_dr["MatchQty"].ToString(), out matchqty);
                        // Unlike ModifyReport, DeleteQty is replaced, not added to, and floored at
                        // 0. For example, OrderQty 10, MatchQty 2 and AfterQty 5 give DeleteQty 3
                        // and LeaveQty 5.
                        int del = OrderQty - matchqty - afterQty;
                        _dr["DeleteQty"] = del > 0 ? del : 0;
                        _dr["LeaveQty"] = afterQty;
                        // Nothing left after the change, so the row loses its action markers.
                        if (afterQty == 0)
                        {
                            _dr["Delete"] = "";
                            _dr["Reduction"] = "";
                            _dr["Modify"] = "";
                        }
                        if (IsNewReport(orderDetail))
                        {
                            // At an unchanged price only the difference is applied; for example,
                            // leaving 5 before and 3 after adds -2. A price change removes the old
                            // leaving quantity at the old price and adds the new quantity at the
                            // new price.
                            if (beforeprice == orderDetail.OrderPrice)
                            {
                                int showQty = afterQty - leaveqty;
                                WorkingOrder.SetWorkingOrder(orderDetail.posKey, Convert.ToDouble(beforeprice), BS, showQty);
                            }
                            else
                            {
                                WorkingOrder.SetWorkingOrder(orderDetail.posKey, Convert.ToDouble(beforeprice), BS, -leaveqty);
                                WorkingOrder.SetWorkingOrder(orderDetail.posKey, Convert.ToDouble(orderDetail.OrderPrice), BS, afterQty);
                            }
                        }

                        // Only an actual price change is logged; a quantity-only change is silent.
                        if (beforeprice != orderDetail.OrderPrice)
                        {
                            string msg = orderDetail.Company + "-" + orderDetail.Account + "改" + commodityId + "由" + beforeprice.ToString() + "改為" + orderDetail.OrderPrice.ToString() + "成功:單號--" + orderDetail.OrderNo;
                            PublicVar.FillMsgLog(msg);
                        }
                    }
                    else
                    {
                        PublicVar.FillMsgLog("國外改單先回" + orderDetail.Company + "-" + orderDetail.Account + "-" + orderDetail.OrderNo + "-" + orderDetail.WebID);
                    }
                }
            }
            catch (Exception exc)
            {
                PublicVar.FillDebugLog("OrderReport.ForeighChangeReport:" + exc.Message);
            }
        }

        /// <summary>
        /// Returns DBNull.Value for zero or negative quantities, so a column shows empty instead of
        /// 0, and the boxed int otherwise; for example 0 gives DBNull and 3 gives 3.
        /// </summary>
        private static object rtnNullIfZero(int qty)
        {
            object obj;
            if(qty<=0)
            {
                obj=System.DBNull.Value;
            }
            else
            {
                obj=qty;
            }
            return obj;
        }
    }
}
#  pragma warning restore 1591
