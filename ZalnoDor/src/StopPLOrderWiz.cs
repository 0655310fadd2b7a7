/*
 * Tracks stop/profit orders per cmdid as a list of keys plus a signed quantity per key, and
 * shrinks or drops them as fills and manual closing trades arrive. AddStopPLOrder files an order
 * under its request ID. MappingReqIDToOrderNo later rekeys it to the order number, and
 * ModifyStopPLOrder and ChangeMITandProfitOrder then find it by that number. The two dictionaries
 * have to stay in step: every key in a cmdid list should also be a key of StopPLOrders. Writers
 * lock StopPLOrderList, and ModifyStopPLOrder takes the StopPLOrders lock before it.
 */
using System;
using System.Collections.Generic;
using ixsaFen;

namespace ZalnoDor
{
    public class StopPLOrderWiz
    {
        /// <summary>
        /// Per cmdid, the keys of its orders in the order they were added; ChangeMITandProfitOrder
        /// works through them in this order.
        /// </summary>
        Dictionary<string, List<string>> StopPLOrderList = new Dictionary<string, List<string>>();
        /// <summary>
        /// Signed remaining quantity per key; CheckStopProfitSide reads a positive value as side B
        /// and a negative one as side S.
        /// </summary>
        Dictionary<string, int> StopPLOrders = new Dictionary<string, int>();

        // 此方法於下單STOP停利單是判斷是否有手動平倉的單
        public bool CheckStopProfitSide(string cmdid, string BS)
        {
            PublicVar.FillDebugLog("檢查同向委託單 : " + cmdid + " " + BS);

            if (StopPLOrderList.ContainsKey(cmdid))
            {
                List<string> tmp = StopPLOrderList[cmdid];

                // Only the first key in the list decides, because every branch returns on the
                // first pass; an unknown cmdid or an empty list falls through to false.
                foreach (string str in tmp)
                {
                    if (BS == "B" && StopPLOrders[str] > 0)
                        return true;
                    else if (BS == "S" && StopPLOrders[str] < 0)
                        return true;
                    else
                        return false;
                }

            }
            return false;
        }

        // 將手動平倉單的REQUEST ID 轉換成 OrderNo 存入停利單
        public bool MappingReqIDToOrderNo(string cmdid, string rid, string ordno)
        {
            try
            {
                lock (StopPLOrderList)
                {
                    // Both the cmdid and the request ID must already be known; otherwise nothing
                    // changes and the result is false.
                    if (StopPLOrderList.ContainsKey(cmdid) && StopPLOrders.ContainsKey(rid))
                    {
                        // The request ID is overwritten in place so the order keeps its position
                        // in the list, and its quantity then moves to the new key. Add throws if
                        // ordno is already a key, which ends in the catch with false.
                        StopPLOrderList[cmdid][StopPLOrderList[cmdid].IndexOf(rid)] = ordno;
                        StopPLOrders.Add(ordno, StopPLOrders[rid]);
                        StopPLOrders.Remove(rid);
                        PublicVar.FillDebugLog("MappingReqIDToOrderNo : " + cmdid + " " + rid + " " + ordno);
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                PublicVar.FillDebugLog("PublicVar.MappingReqIDToOrderNo : " + e.Message + e.StackTrace);
                return false;
            }

        }

        // 停利單成交
        public void ModifyStopPLOrder(string cmdid, string orderNo, int remainqty)
        {

            lock (StopPLOrders)
            {

                lock (StopPLOrderList)
                {
                    // Order numbers not tracked here are ignored.
                    if (!StopPLOrders.ContainsKey(orderNo))
                    {
                        return;
                    }


                    // A remaining quantity of zero drops the order from both maps; any other value
                    // overwrites the stored quantity exactly as given.
                    if (remainqty == 0)
                    {
                        StopPLOrders.Remove(orderNo);
                        StopPLOrderList[cmdid].Remove(orderNo);

                    }
                    else
                    {
                        StopPLOrders[orderNo] = remainqty;
                    }

                    PublicVar.FillDebugLog("ModifyStopPLOrder : "+cmdid+" "+orderNo+" "+remainqty.ToString());
                }
            }
        }

        // 回報手動平倉單成交
        public void ChangeMITandProfitOrder(string brokerid, string account, string trader, string cmdid, int qty)
        {
            try
            {

                lock (StopPLOrderList)
                {
                    if (StopPLOrderList.ContainsKey(cmdid))
                    {
                        string st = "";
                        // Spends qty on the cmdid's orders in list order. A larger order is
                        // reduced and ends the walk, an equal one is used up and ends it, and a
                        // smaller one is used up while the walk continues with what is left.
                        // Example: orders +3 and +2 with qty 4. The first asks TradeChangeQty for
                        // 3 and qty drops to 1. The second asks for 1, becomes +1 and stops the
                        // walk, so only the first is removed.
                        if (StopPLOrderList[cmdid].Count > 0)
                        {
                            List<string> tmp = new List<string>();
                            for (int i = 0; i < StopPLOrderList[cmdid].Count; i++)
                            {
                                st = StopPLOrderList[cmdid][i];

                                if (Math.Abs(StopPLOrders[st]) > qty)
                                {
                                    PublicVar.tct.TradeChangeQty(brokerid, account, trader, st, cmdid, qty);
                                    // Moves the signed value toward zero by qty, keeping its side.
                                    StopPLOrders[StopPLOrderList[cmdid][i]] = StopPLOrders[StopPLOrderList[cmdid][i]] - Math.Sign(StopPLOrders[StopPLOrderList[cmdid][i]]) * qty;
                                    CommodityBase cb = CommodityFunction.GetCommodityBase(PublicVar.tct.tfcom, "TIMEX", cmdid);
                                    PublicVar.FillDebugLog("ChangeMITandProfitOrder : 停利單 > 手動平倉 : 部分刪單停利單");
                                    break;
                                }
                                else if (Math.Abs(StopPLOrders[st]) == qty)
                                {
                                    PublicVar.tct.TradeChangeQty(brokerid, account, trader, st, cmdid, qty);
                                    tmp.Add(st);
                                    PublicVar.FillDebugLog("ChangeMITandProfitOrder : 停利單 = 手動平倉 : 刪停利單");
                                    break;
                                }
                                else
                                {
                                    PublicVar.tct.TradeChangeQty(brokerid, account, trader, st, cmdid, Math.Abs(StopPLOrders[st]));
                                    qty -= Math.Abs(StopPLOrders[st]);
                                    tmp.Add(st);
                                    PublicVar.FillDebugLog("ChangeMITandProfitOrder : 停利單 < 手動平倉 : 刪停利單 : " + st);
                                }
                            }

                            // Used-up keys are removed only after the loop, because removing them
                            // inside it would shift the indexes the loop walks.
                            if (tmp.Count > 0)
                            {
                                foreach (string str in tmp)
                                {
                                    StopPLOrders.Remove(str);
                                    StopPLOrderList[cmdid].Remove(str);
                                }
                                tmp.Clear();
                            }

                        }
                    }
                }
            }
            catch (Exception e)
            {
                PublicVar.FillDebugLog("PublicVar.ModifyMITandProfitOrder : " + e.Message + e.StackTrace);
            }
        }


        /// <summary>
        /// Duplicate rid values throw from Dictionary.Add. This method takes the StopPLOrderList
        /// lock, like the other writers.
        /// </summary>
        public void AddStopPLOrder(string cmdid, string rid, int qty)
        {
            lock (StopPLOrderList)
            {
                // The cmdid's list is created on first use.
                if (!StopPLOrderList.ContainsKey(cmdid))
                {
                    List<string> tmp = new List<string>();
                    StopPLOrderList.Add(cmdid, tmp);
                }
                StopPLOrderList[cmdid].Add(rid);
                // qty is stored as given, and its sign marks the side that CheckStopProfitSide
                // tests.
                StopPLOrders.Add(rid, qty);
            }

            PublicVar.FillDebugLog("AddStopPLOrder : "+cmdid+" "+rid+" "+qty.ToString());
        }
    }
}
