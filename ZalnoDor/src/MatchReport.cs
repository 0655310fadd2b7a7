/*
 * Applies fill reports to the in-memory trade tables and positions. SetReport converts an incoming
 * package into one or two DealDetail objects and hands each to DealReport. DealReport discards
 * duplicates, updates or creates the order row, inserts a match-detail row, adjusts working orders
 * and position summaries and, outside recovery, recalculates the position and places or reconciles
 * stop-loss and take-profit follow-ups. A static Hashtable keyed by position key collects
 * per-position summary data across fills, and SetDealSummaryData later copies its fee and tax into
 * open positions. Shared state lives in PublicVar's dataset and lookup tables, and the order and
 * match tables are locked while they are written.
 */
using System;
using System.Windows.Forms;
using TradeCom;
using ixsaFen;
using System.Collections;
using System.Data;

namespace ZalnoDor
{
    /// <summary>
    /// Holds only static members, so all fill processing shares one event, one summary table and
    /// the PublicVar state.
    /// </summary>
    class MatchReport
    {
        /// <summary>
        /// Handler signature that receives the raw PT02011 fill package.
        /// </summary>
        public delegate void MatchReportHandle(Package.PT02011 pt02011);
        /// <summary>
        /// Raised by SetReport after the trade-return notification, only for non-3311 packages and
        /// only while PublicVar.isRecover is false.
        /// </summary>
        public static event MatchReportHandle onMatchReport;
        /// <summary>
        /// Keys are position key strings and values are DealSummaryData. Entries are only added in
        /// this class, so each key keeps accumulating match data from every fill on that position.
        /// </summary>
        static Hashtable dealSummaryList = new Hashtable(); //一B委託單的價差明細（全下或部成時,要等最後一筆成交，才可提供費用及稅金）

        /// <summary>
        /// Get-or-create: returns the stored entry for key, or inserts and returns a new empty
        /// DealSummaryData. If the Hashtable throws (a null key makes Contains throw
        /// ArgumentNullException), the error is logged and null is returned, so callers can receive
        /// null.
        /// </summary>
        public static DealSummaryData GetDealSummaryData(string key)
        {
            DealSummaryData dealSummaryData = null;
            try
            {
                if (dealSummaryList.Contains(key))
                {
                    dealSummaryData = (DealSummaryData)dealSummaryList[key];
                }
                else
                {
                    dealSummaryData = new DealSummaryData();
                    dealSummaryList.Add(key, dealSummaryData);
                }
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog("MatchReport.GetDealSummaryData:" + ex.Message);
            }
            return dealSummaryData;
        }


        /// <summary>
        /// Runs only when TrialFeeAndTax is on. For every accumulated summary it finds the open
        /// position with the same key, copies in the summary's fee and tax, and passes the
        /// position's cost before and after to OpenPos.SetSum so the account total can be shifted
        /// by the difference.
        /// </summary>
        public static void SetDealSummaryData()
        {
            try
            {
                if (PublicVar.TrialFeeAndTax)
                {
                    foreach (string key in dealSummaryList.Keys)
                    {
                        DealSummaryData dealSummaryData = (DealSummaryData)dealSummaryList[key];
                        int idx = OpenPosition.GetIndex(key);
                        OpenPositionObj opobj = OpenPosition.GetOpenPosition(idx);

                        // Only a change in Fee triggers the update. Tax is refreshed together with
                        // it inside SetFeeAndTax.
                        if (opobj.Fee != dealSummaryData.Fee)
                        {
                            // Cost is stored as a negative amount. With fee 50 and tax 12 the
                            // value before is -62; after the fee becomes 60 with tax 12, the value
                            // after is -72.
                            double dbefee = (opobj.Fee + opobj.Tax) * -1;
                            opobj.SetFeeAndTax(dealSummaryData);
                            double dafee = (opobj.Fee + opobj.Tax) * -1;
                            OpenPosition.OpenPos.SetSum(opobj.ActNo, dbefee, dafee);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception on one key ends the loop, so later keys wait until the next call.
                PublicVar.FillDebugLog("MatchReport.SetDealSummaryData:" + ex.Message);
            }
        }

        /// <summary>
        /// Chooses the package type from DT. 3311 is cast to PT03311, and anything else is cast to
        /// PT02011, where a wrong type throws InvalidCastException, which is caught and logged
        /// below.
        /// </summary>
        public static void SetReport(Package.PackageBase package)
        {
            try
            {
                // The 3311 path writes the fill but never raises the trade-return callback or
                // onMatchReport.
                if (package.DT == 3311)
                {
                    DealDetail ddl = new DealDetail(PublicVar.tct.tfcom, (Package.PT03311)package);
                    PublicVar.FillDebugLog(ddl.ToLog());
                    DealReport(ddl);
                }
                else
                {
                    Package.PT02011 pt02011 = (Package.PT02011)package;
                    int qty2 = 0;
                    // TryParse leaves qty2 at 0 for a null or non-numeric Qty2, so such packages
                    // take the single-detail branch.
                    int.TryParse(pt02011.Qty2, out qty2);
                    // When Qty2 is 0 or Market is '4', one DealDetail is built with '0'. Otherwise
                    // two are built, with '1' and then '2', and each is reported separately in
                    // that order.
                    if (qty2 == 0 || pt02011.Market == '4')
                    {
                        DealDetail ddl = new DealDetail(PublicVar.tct.tfcom, pt02011,'0');
                        PublicVar.FillDebugLog(ddl.ToLog());
                        DealReport(ddl);
                    }
                    else
                    {
                        DealDetail ddlBAO = new DealDetail(PublicVar.tct.tfcom, pt02011,'1');
                        PublicVar.FillDebugLog(ddlBAO.ToLog());
                        DealReport(ddlBAO);
                        DealDetail ddlBAU = new DealDetail(PublicVar.tct.tfcom, pt02011,'2');
                        PublicVar.FillDebugLog(ddlBAU.ToLog());
                        DealReport(ddlBAU);
                    }

                    // During recovery the tables are still rebuilt by DealReport, but no UI
                    // notifications are sent.
                    if (!PublicVar.isRecover)
                    {
                        // Identifying fields are trimmed before being passed, with "Match" as the
                        // event kind and Side as text.
                        PublicVar.onTradeReturnEvent(pt02011.BrokerId.Trim(), pt02011.Account.Trim(), pt02011.OrderNo.Trim(), pt02011.Symbol.Trim(), "Match", pt02011.Side.ToString());
                        // The null check covers the case where nothing has subscribed.
                        if (onMatchReport != null)
                        {
                            onMatchReport(pt02011);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog("MatchReport.SetReport:" + ex.Message);
            }
        }

        /// <summary>
        /// Order of work: reject duplicates, scale the price, update the stop order, update or
        /// create the order row (under the order-table lock), insert the match row (under the
        /// match-table lock), adjust the working order and position summary, and only when not
        /// recovering update P/L, position, MIT orders and stop-loss/take-profit orders. Any
        /// exception escaping these steps is logged, and the rest of the steps are skipped.
        /// </summary>
        public static void DealReport(DealDetail dealDetail)
        {
            //計算成本 20090604 
            try
            {
                // A TotalQty of 0 or less means the report has no cumulative quantity. The
                // order-row branch then derives it from the stored MatchQty plus this fill.
                int idealTotalQty = dealDetail.TotalQty;
                //寫入成交回報詳細檔
                int idealLeaveQty = dealDetail.LeaveQty;
                // Logged before the PriceMultiplier scaling, so this line shows the raw price.
                PublicVar.FillDebugLog("[Match] " + dealDetail.MatchNo + " : " + dealDetail.Symbol + " - " + dealDetail.MatchPrice.ToString() + " / " + dealDetail.MatchQty.ToString());
                
                // The sound plays only for live fills, never while recovery replays history.
                if (PublicVar.fn.Voice && !PublicVar.isRecover)
                {
                    GlobalFunction.PlaySound(PublicVar.fn.DealReportVoicePath);
                }
                DataTable tb = PublicVar.dsTrade.Tables[PublicVar.TradeTableList.matchdetail.ToString()];
                // Find needs the matchdetail primary key to be exactly these five columns in this
                // order; otherwise DataRowCollection.Find throws.
                DataRow matchRows = tb.Rows.Find(new object[] { 
                                                                    dealDetail.Company,  
                                                                    dealDetail.Account, 
                                                                    dealDetail.OrderNo, 
                                                                    dealDetail.MatchNo,
                                                                    dealDetail.Ping
                                                                 });
                // Returning before anything is changed keeps a resent report from adding its
                // quantity a second time.
                if (matchRows != null)
                {
                    //有重複回報  為什麼會有重覆回報不明
                    return;
                }
               

                // orderPrice and isOrderReport change only when an existing order row with a
                // non-null OrderPrice is found. They gate the WorkingOrder update further down.
                double orderPrice = 0;
                bool isOrderReport = false; //20110531 改成先有成交後才有委託

                // These stay empty when no usable order row exists. An empty reqid later blocks
                // automatic stop-loss/take-profit placement.
                string netno="", reqid="" , market = "", ping = ""; //20111108 add 多線委託ReqId是各線分開不會相同

                int lngIntMatchQty = 0;
                
                // comm is used without a null check; a missing commodity throws and is caught by
                // the outer handler.
                CommodityBase comm = CommodityFunction.GetCommodityBase(PublicVar.tct.tfcom, dealDetail.Exchange, dealDetail.Symbol);
                // The multiplication is done in decimal to avoid binary rounding in the product.
                // For example, a raw 1234.5 with a multiplier of 0.01 becomes 12.345. All code
                // below uses this scaled price.
                dealDetail.MatchPrice = Convert.ToDouble(Convert.ToDecimal(dealDetail.MatchPrice) * comm.PriceMultiplier);
                int matchQty = dealDetail.MatchQty;
                double matchedPrice = dealDetail.MatchPrice;
                string comId = dealDetail.Symbol;

                //停損停利單成交 先更新
                PublicVar.StopOrderWiz.ModifyStopPLOrder(comId, dealDetail.OrderNo, 0);

                // The lock is on the DataTable instance itself, so it excludes only other code
                // that locks the same table object.
                lock (PublicVar.dsTrade.Tables[PublicVar.TradeTableList.order.ToString()]) //20111027 lock
                {

                    DataTable orderTable = PublicVar.dsTrade.Tables[PublicVar.TradeTableList.order.ToString()];
                    // Order rows are keyed by Company, Account and OrderNo; the fill's MatchNo and
                    // Ping play no part here.
                    DataRow orderRows = orderTable.Rows.Find(new object[] { 
                                                                    dealDetail.Company, 
                                                                    dealDetail.Account,                                                                     
                                                                    dealDetail.OrderNo                                                                     
                                                                 });
                    // If the order report has not arrived yet, the else branch inserts a partial
                    // row instead.
                    if (orderRows != null)//揉合更新
                    {
                        // With a null OrderPrice, none of the updates below are applied,
                        // isOrderReport stays false and only a message is logged.
                        if (orderRows["OrderPrice"] != DBNull.Value)
                        {

                            if (orderRows["MatchPrice"] != DBNull.Value) //20100222加權
                            {
                                // Quantity-weighted average using the MatchQty stored before this
                                // fill, which is why MatchQty is updated only afterwards. Two lots
                                // at 100 plus three at 105 give (200 + 315) / 5 = 103.
                                double AvgPrice = (Convert.ToDouble(orderRows["MatchPrice"]) *
                                          Convert.ToDouble(orderRows["MatchQty"]) + matchedPrice * matchQty) /
                                          (Convert.ToDouble(orderRows["MatchQty"]) + matchQty);
                                // Stored as a string with at most two decimals, so 103.3333
                                // becomes "103.33".
                                orderRows["MatchPrice"] = AvgPrice.ToString("0.##");



                            }
                            else
                                orderRows["MatchPrice"] = matchedPrice;
                            // LeaveQty 0 marks the order fully filled and blanks the Delete,
                            // Reduction and Modify cells.
                            if (idealLeaveQty == 0)
                            {
                                orderRows["Status"] = "完全成交";
                                orderRows["Delete"] = "";
                                orderRows["Reduction"] = "";
                                orderRows["Modify"] = "";
                            }
                            else
                            {
                                orderRows["Status"] = "部分成交";
                            }

                            // Kept for WorkingOrder.SetWorkingOrder, which needs the order's own
                            // price, not the fill price.
                            orderPrice = Convert.ToDouble(orderRows["OrderPrice"]); //20100706 20100707 add :)
                            
                            market = orderRows["Market"].ToString();
                            
                            netno =  orderRows["NetNo"].ToString();
                            reqid = orderRows["ReqId"].ToString();

                            //多線及舊版無ReqID的補
                            if (reqid.Trim().Length == 0 && PublicVar.hsOrderRequestId.Contains(netno))
                            {
                                reqid = PublicVar.hsOrderRequestId[netno].ToString();
                                orderRows["ReqId"] = reqid;
                            }
                            
                            // The order row's EffectPosit is stored in the match row's EffectPosit
                            // column, separately from dealDetail.Ping.
                            ping = orderRows["EffectPosit"].ToString(); //20120307 For 部分歸零 看成交回報


                            //更新委託總口數
                            if (idealTotalQty > 0)
                            {
                                // A cumulative total from the report wins. Otherwise this fill is
                                // added to the stored count: stored 2 plus fill 3 gives 5, which
                                // is also carried into the match row's TotalQty.
                                orderRows["MatchQty"] = idealTotalQty;
                            }
                            else
                            {
                                lngIntMatchQty = Convert.ToInt32(orderRows["MatchQty"]);
                                idealTotalQty = lngIntMatchQty + matchQty;
                                orderRows["MatchQty"] = idealTotalQty;
                            }

                            int lngIntOrderQty = Convert.ToInt32(orderRows["OrderQty"]);

                            int lngIntDeleteQty = Convert.ToInt32(orderRows["DeleteQty"]);

                            int lngIntMatchedQty = Convert.ToInt32(orderRows["MatchQty"]);

                            int lngIntLeftOrderQty = Convert.ToInt32(orderRows["LeaveQty"]);

                            // LeaveQty can only go down. The smaller of the stored and reported
                            // values is kept, so a late report with stored 1 and reported 3 leaves
                            // 1.
                            lngIntLeftOrderQty = lngIntLeftOrderQty > idealLeaveQty ? idealLeaveQty : lngIntLeftOrderQty;
                            orderRows["LeaveQty"] = lngIntLeftOrderQty;
                            orderRows["Sel"] = false;
                            // This is the only place isOrderReport becomes true, which enables the
                            // working-order adjustment.
                            isOrderReport = true;
                        }
                        else
                        {
                            PublicVar.FillMsgLog("委託價為Null:Actno=" + dealDetail.Account + ",OrderNo=" + dealDetail.OrderNo + ",BS=" + dealDetail.Side + ",Ping=" + dealDetail.Ping);
                        }

                    }
                    else
                    {
                        // Partial row for a fill that arrived before its order report. OrderPrice,
                        // Status, Market, NetNo and ReqId are left unset, so no working-order
                        // adjustment or automatic stop placement follows from this fill.
                        orderRows = orderTable.NewRow();
                        orderRows["Sel"] = false;
                        orderRows["Company"] = dealDetail.Company;
                        orderRows["ActNo"] = dealDetail.Account;
                        orderRows["ActName"] = PublicVar.AccNameMap.ContainsKey(dealDetail.Account) ? PublicVar.AccNameMap[dealDetail.Account] : "";
                        orderRows["Trader"] = dealDetail.AE;
                        orderRows["Exchange"] = dealDetail.Exchange;
                        orderRows["ComID"] = comId;
                        orderRows["AreaCode"] = dealDetail.AreaCode;
                        orderRows["OrderNo"] = dealDetail.OrderNo;
                        // Qty values come straight from the report because no earlier state exists
                        // to merge with.
                        orderRows["LeaveQty"] = idealLeaveQty;
                        if (idealTotalQty > 0)
                        {
                            orderRows["MatchQty"] = idealTotalQty;
                        }
                        else
                        {
                            orderRows["MatchQty"] = matchQty;
                            idealTotalQty = matchQty;
                        }

                        try
                        {
                            // Inserting at index 0 puts the newest row first. A failed insert is
                            // only logged, and processing carries on to the match-detail row.
                            orderTable.Rows.InsertAt(orderRows,0);
                        }
                        catch (Exception ex)
                        {
                            PublicVar.FillMsgLog("成交回報寫入錯誤:" + ex.Message);
                        }
                        PublicVar.FillMsgLog("成交先回:" + dealDetail.Company + "-" + dealDetail.Account + "-" + dealDetail.OrderNo);


                    }
                }

                // A separate lock taken after the order-table lock is released, so the two locks
                // are never held together here.
                lock (PublicVar.dsTrade.Tables[PublicVar.TradeTableList.matchdetail.ToString()])
                {
                // add 20090604 
                DataTable matchTable = PublicVar.dsTrade.Tables[PublicVar.TradeTableList.matchdetail.ToString()];
                DataRow newRow = matchTable.NewRow();
                // TradeDate comes from the local clock when the report is processed, not from the
                // report.
                newRow["TradeDate"] = DateTime.Today.ToString("yyyyMMdd");
                newRow["Company"] = dealDetail.Company;
                newRow["ActNo"] = dealDetail.Account;
                newRow["Trader"] = dealDetail.AE;
                newRow["ActName"] = PublicVar.AccNameMap.ContainsKey(dealDetail.Account) ? PublicVar.AccNameMap[dealDetail.Account] : ""; ;
                newRow["OrderNo"] = dealDetail.OrderNo;
                newRow["MatchNo"] = dealDetail.MatchNo;

                newRow["ComID"] = comId;

                 newRow["Exchange"] = dealDetail.Exchange;
                 newRow["AreaCode"] = dealDetail.AreaCode;

                 newRow["BS"] = dealDetail.Side;

                // Falls back to the raw symbol when the commodity has no display name.
                if (comm.ComNameDisplay != "")
                    newRow["ComView"] = comm.ComNameDisplay;
                 else
                    newRow["ComView"] = comId;

                 newRow["Qty"] = matchQty;

                 newRow["Price"] = matchedPrice;

                 // DisplayPrice is the scaled fill price formatted through the commodity's
                 // Denominator.
                 newRow["DisplayPrice"] = Function.GetForeignCommodityDisplayPrice(matchedPrice, comm.Denominator);
                 newRow["MatchTime"] = dealDetail.MatchTime;

                 newRow["TotalQty"] = idealTotalQty;

                 // AvgPrice comes from the report, not from the weighted average computed into the
                 // order row.
                 newRow["AvgPrice"] = Function.GetForeignCommodityDisplayPrice(dealDetail.AvgPrice, comm.Denominator);
                 newRow["Market"] = market;
                 newRow["Ping"] = dealDetail.Ping;
                 newRow["EffectPosit"] = ping; 

                 // A ComType of ' ' or TrialFeeAndTax off leaves the Fee and Tax cells unset.
                 if (comm.ComType != ' ' && PublicVar.TrialFeeAndTax)
                 {
                     // Only Timex commodities have fee and tax recalculated locally; others keep
                     // the values already on dealDetail, which also feed the summary below.
                     if (comm.IsTimexCommodity)
                     {
                         dealDetail.Fee = Convert.ToDouble(PublicVar.calculator.CalFee(comm, matchQty));
                         dealDetail.Tax = Convert.ToDouble(PublicVar.calculator.CalTax(comm, matchedPrice, matchQty));
                     }
                     newRow["Fee"] = dealDetail.Fee;
                     newRow["Tax"] = dealDetail.Tax;
                 }
                 try
                 {
                       // As with the order row, an insert failure is logged and the position and
                       // stop handling still run.
                       matchTable.Rows.InsertAt(newRow,0);
                 }
                 catch(Exception e)
                 {
                     PublicVar.FillMsgLog("成交回報寫入錯誤:" + e.Message);
                 }
             }
                //20090604 Add End

                if (dealDetail.Ping == "0")
                {
                    // Only for Ping "0" fills on an order row with a known price, the working
                    // quantity at orderPrice is reduced by the filled amount.
                    if (isOrderReport)
                    { WorkingOrder.SetWorkingOrder(dealDetail.posKey, orderPrice, dealDetail.Side, -matchQty); }
                }

                //Add Open Position 
                OpenPositionObj opo = OpenPosition.GetOpenPosition(dealDetail.posKey);

                // Get-or-create of the position summary, applying SetMatchData once in either
                // branch. This runs even during recovery, so summaries are rebuilt from replayed
                // fills.
                DealSummaryData dealSummaryData = null;
                if (dealSummaryList.Contains(opo.Key))
                {
                    dealSummaryData = (DealSummaryData)dealSummaryList[opo.Key];
                    dealSummaryData.SetMatchData(dealDetail, comm.Denominator, comm.PriceMultiplier);
                }
                else
                {
                    dealSummaryData = new DealSummaryData();
                    dealSummaryData.SetMatchData(dealDetail, comm.Denominator, comm.PriceMultiplier);
                    dealSummaryList.Add(dealDetail.posKey.Key, dealSummaryData);
                }

         
                // Everything below is skipped during recovery: P/L, position averaging, cover, MIT
                // clean-up and stop placement.
                if (!PublicVar.isRecover) //回補的部分先不需做下面的動作
                {
                    //計算出最後的成交損益狀況：20091113 add if
                    OpenPositionDetail.FillPositForPL(dealDetail);


                    // Buys count as positive and sells as negative quantity.
                    bool isBUY = dealDetail.Side == PublicVar.Bs.B.ToString();

                    int lngNewQty = isBUY ? matchQty : -matchQty;

                    //帳號　委託 台指期 成交  
                    int lngOldQty = opo.Qty;

                    // A flat position counts as B, so from flat any sell fill differs from oldBS
                    // and triggers GetCOVER.
                    string oldBS = lngOldQty >= 0 ? PublicVar.Bs.B.ToString() : PublicVar.Bs.S.ToString();

                    //平倉
                    if (dealDetail.Side != oldBS) //委託B成交S or 委託S成交B
                    {
                        // Called when the fill's side differs from the direction of the existing
                        // position.
                        PublicVar.tct.GetCOVER(dealDetail.posKey);
                    }
                    
                    // Example: old +2 and a sell of 3 give newPos -1, so newBS is "S" and
                    // OiAvgPriceFiFo receives size 1.
                    int newPos = lngOldQty + lngNewQty;

                    
                    string newBS = newPos >= 0 ? PublicVar.Bs.B.ToString() : PublicVar.Bs.S.ToString();
                    OpenPositionDetail.OiAvgPriceFiFo(dealDetail.posKey, comm.ComType, newBS, Math.Abs(newPos), comm.Denominator);
                    //Check Cancel stop order
                    if (PublicVar.fn.AutoCancelMIT && newPos == 0)
                    {
                        // When the position becomes flat and AutoCancelMIT is set, MIT orders for
                        // this account and commodity are deleted with mode "3".
                        MITTrade.DelMITTrade("3", dealDetail.Company, dealDetail.Account, comm, 0, "", "全部平倉時自動刪除觸價單", 0);
                    }

                    // Automatic stop placement below requires both the global StopProfit switch
                    // and this per-account flag.
                    bool isMIT = GlobalFunction.GetMITFlag(dealDetail.Company, dealDetail.Account, dealDetail.Trader);


                    //20090905:Add for stop！=0  Start 
                    if (PublicVar.StopProfit)
                    {
                        if (isMIT)
                        {
                            // The lock is held through the whole placement or reconciliation,
                            // including the order calls made inside it.
                            lock(PublicVar.hsStopPLCloseOrder)
                        {
                        // A reqid already in hsStopPLCloseOrder marks this fill as one of the stop
                        // orders themselves, which the else branch reconciles.
                        if (!PublicVar.hsStopPLCloseOrder.ContainsKey(reqid)) //預防停損停利單成交後又再送出停損停利或是停損停利單先成交回報
                        {
                            try
                            {
                                // An empty reqid (no order row, or no id recovered) means no stops
                                // are created for this fill.
                                if (reqid != "") //還有防止外線單 + TOM單：手動送出下停損停利單 ，但手動A文字單則可以
                                {
                                    double newPriceStopProfit = 0;
                                    double newPriceStopLoss = 0;
                                    bool isStopProfit = false;
                                    bool isStopLoss = false;
                                    // Per-commodity settings. Mode 1 uses GetPriceFormTick on the
                                    // fill price, mode 2 uses GetPriceFormBest5Level, and any
                                    // other mode leaves the flag false, so no order is made.
                                    PublicVar._StopPLJob stopPL = PublicVar.GetCustomStopPL(comId);
                                    switch (stopPL.StopProfit)
                                    {
                                        case 1:
                                            // The offset is +StopProfitPoint for a buy fill and
                                            // -StopProfitPoint for a sell fill, placing the target
                                            // on the profitable side. A failed lookup leaves
                                            // isStopProfit false.
                                            if (QuoteReport.GetPriceFormTick(comm, matchedPrice, dealDetail.Side == PublicVar.Bs.B.ToString() ? stopPL.StopProfitPoint : stopPL.StopProfitPoint * -1, out newPriceStopProfit))
                                                isStopProfit = true;

                                            break;
                                        case 2:
                                            // The level index is StopProfitPoint - 1, so setting 1
                                            // selects index 0. The flag is false for buy fills and
                                            // true for sell fills.
                                            if (QuoteReport.GetPriceFormBest5Level(comId, stopPL.StopProfitPoint - 1, dealDetail.Side == PublicVar.Bs.B.ToString() ? false : true, out newPriceStopProfit))
                                                isStopProfit = true;

                                            break;
                                    }

                                    switch (stopPL.StopLoss)
                                    {
                                        case 1:
                                            // Sign opposite to the take-profit: a buy fill gets
                                            // -StopLossPoint and a sell fill gets +StopLossPoint.
                                            if (QuoteReport.GetPriceFormTick(comm, matchedPrice, dealDetail.Side == PublicVar.Bs.B.ToString() ? -stopPL.StopLossPoint : stopPL.StopLossPoint, out newPriceStopLoss)) isStopLoss = true;
                                            break;
                                        case 2:
                                            if (QuoteReport.GetPriceFormBest5Level(comId, stopPL.StopLossPoint - 1, dealDetail.Side == PublicVar.Bs.B.ToString() ? false : true, out newPriceStopLoss))
                                                isStopLoss = true;

                                            break;
                                    } 

                                    // The stop-loss goes through MITTrade.AddMITTrade on the
                                    // opposite side for this fill's quantity, tagged with this
                                    // OrderNo and MatchNo, rather than through TradeStopOrder.
                                    if (isStopLoss)
                                    {
                                        //add check for  cancel mit order
                                        if (PublicVar.fn.AutoCancelMIT && newPos == 0)
                                        {
                                            // Reached only when the position is flat under
                                            // AutoCancelMIT, right after MIT orders were deleted
                                            // above, so nothing new is added.
                                            PublicVar.FillDebugLog(dealDetail.OrderNo + "-" + dealDetail.MatchNo + "停損>>" + "成交價:" + matchedPrice + ",停損價:" + newPriceStopLoss + ", BS=" + dealDetail.Side + ": 部位已清空,不送停損觸價單");
                                        }
                                        else
                                        {
                                            PublicVar.FillDebugLog(dealDetail.OrderNo + "-" + dealDetail.MatchNo + "停損>>" + "成交價:" + matchedPrice + ",停損價:" + newPriceStopLoss + ", BS=" + dealDetail.Side);

                                            MITTrade.AddMITTrade(dealDetail.Company,
                                           dealDetail.Account,
                                           dealDetail.Trader,
                                           comm,
                                           newPriceStopLoss,
                                           matchQty,
                                           dealDetail.Side == PublicVar.Bs.B.ToString() ? PublicVar.Bs.S.ToString() : PublicVar.Bs.B.ToString(),
                                           "委託單" + dealDetail.OrderNo + "-" + dealDetail.MatchNo + "停損",
                                           2,
                                           dealDetail.OrderNo,
                                           dealDetail.MatchNo, "A"); //A文字單

                                        }
                                    }
                                    // Same flat-position guard as the stop-loss: a flat position
                                    // under AutoCancelMIT only logs.
                                    if (isStopProfit)
                                    {
                                        if (PublicVar.fn.AutoCancelMIT && newPos == 0)
                                        {
                                            PublicVar.FillDebugLog(dealDetail.OrderNo + "-" + dealDetail.MatchNo + "停利>>" + "成交價:" + matchedPrice + ",停利價:" + newPriceStopProfit + ", BS=" + dealDetail.Side + ": 部位已清空,不送停利委託單");
                                        }
                                        else
                                        {
                                            PublicVar.FillDebugLog(dealDetail.OrderNo + "-" + dealDetail.MatchNo + "停利>>" + "成交價:" + matchedPrice + ",停利價:" + newPriceStopProfit + ", BS=" + dealDetail.Side);
                                            // The take-profit is sent right away as an ROD limit
                                            // order on the opposite side, for this fill's
                                            // quantity, and tracked as the take-profit of this
                                            // fill so that either side's fill reduces the other.
                                            PublicVar.tct.TradeStopOrder(comm, OrderModeEnum.StopProfit,
                                            dealDetail.Company,
                                            dealDetail.Account,
                                            dealDetail.Trader,
                                            "L",
                                            "A", //自建單
                                            newPriceStopProfit,
                                            matchQty,
                                            dealDetail.Side == PublicVar.Bs.B.ToString() ? PublicVar.Bs.S.ToString() : PublicVar.Bs.B.ToString(),
                                            "ROD",
                                            dealDetail.MatchNo);
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // A failure here is logged with its stack trace and does not
                                // affect the fill already recorded.
                                PublicVar.FillDebugLog("MatchReport.DealReport : " + ex.Message + ex.StackTrace);
                            }
                        }
                        else
                        {
                            //處理停損停利單成交
                            try
                            {
                                // This branch handles the fill of a stop-loss or take-profit
                                // order, identified by its reqid.
                                if (PublicVar.StopProfit)//停損停利單成交先送出停利單
                                {
                                    PublicVar.FillDebugLog("停損停利單成交:" + dealDetail.MatchNo + "," + reqid);
                                    string profitNo = "";
                                    string newReqId = "";
                                    // For a take-profit fill, the mapped value and matchQty are
                                    // passed to MITTrade.DelMITTrade to settle the paired MIT
                                    // stop-loss.
                                    if (PublicVar.hsStopProfitOrderRequestId.ContainsKey(reqid)) //這裡有成交才可能有停利單
                                    {
                                        profitNo = PublicVar.hsStopProfitOrderRequestId[reqid].ToString();
                                        PublicVar.FillDebugLog(profitNo + "停利單成交:" + dealDetail.MatchNo + "," + reqid);
                                        MITTrade.DelMITTrade(dealDetail.Company, dealDetail.Account, comm, profitNo, matchQty);
                                    }
                                    // For a stop-loss fill, the chain is reqid to profitNo through
                                    // hsStopLossOrderRequestId, then profitNo to newReqId through
                                    // hsStopProfitOrderRequestId. If the second entry is missing,
                                    // the lookup throws and the catch below logs it, so no
                                    // quantity change is sent.
                                    if (PublicVar.hsStopLossOrderRequestId.ContainsKey(reqid))
                                    {
                                        profitNo = PublicVar.hsStopLossOrderRequestId[reqid].ToString();
                                        PublicVar.FillDebugLog(profitNo + "停損單成交:" + dealDetail.MatchNo + "," + reqid);
                                        newReqId = PublicVar.hsStopProfitOrderRequestId[profitNo].ToString();//取得刪單委託單的原停損單內碼

                                        DataTable orderTab = PublicVar.dsTrade.Tables[PublicVar.TradeTableList.order.ToString()];
                                        DataRow[] foundRows;

                                        // Single quotes are doubled so ids containing ' keep the
                                        // Select expression valid. The filter matches still-open
                                        // orders with newReqId, excluding the order just filled.
                                        foundRows = orderTab.Select("ReqId='" + newReqId.Replace("'", "''") + "' and OrderNo<>'" + (dealDetail.OrderNo ?? "").Replace("'", "''") + "' and LeaveQty>0");//20081009 update 改用刪單回報

                                        // Every matched row receives its own TradeChangeQty call
                                        // with the same matchQty.
                                        foreach (DataRow rows in foundRows)
                                        {
                                            PublicVar.tct.TradeChangeQty
                                                    (
                                                    dealDetail.Company,
                                                    dealDetail.Account,
                                                    dealDetail.Trader,
                                                    rows["OrderNo"].ToString(),//此時rows["OrderNo"]即為停利單的OrderNo，但停利單必須為刪除單
                                                    rows["ComID"].ToString(),
                                                    matchQty //部分策略剩餘數量
                                                    );
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // Logged without a stack trace, unlike the placement branch.
                                PublicVar.FillDebugLog("MatchReport:" + ex.Message);
                            }
                        }
                            }
                        }
                }
                    }

            }
            catch (Exception ex)
            {
                // Catches anything from the steps above. Work already written to the tables stays
                // in place.
                PublicVar.FillDebugLog("MatchReport2:" + ex.Message);
            }
        }
    }
}
