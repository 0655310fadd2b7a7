/*
 * Tracks resting order quantities at each price for a position, which is keyed by company,
 * account, trader, exchange and symbol, with separate buy and sell counts for real orders and for
 * MIT orders. The static entry points find or create the position's WorkingOrderObj through
 * CheckWorkingOrderObj. They then change one price level while holding the shared table's lock and
 * raise onWorkingOrderQtyChange or onMITQtyChanged with the side's total and the level's new
 * count. Each WorkingOrderObj keeps running totals beside its per-price levels and drops a level
 * once all four of its counts are zero. FillWorkingQty copies these counts into a caller's
 * price-keyed table and puts the totals under double.MaxValue.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using ixsaFen;
using TaoTrade;

namespace ZalnoDor
{
    /// <summary>
    /// All state lives in the static table, so every caller in the process shares one set of counts
    /// per position.
    /// </summary>
    class WorkingOrder
    {

        /// <summary>
        /// Handlers get the symbol as comid, the whole side's total as totalqty, and the changed
        /// price level's count as qty.
        /// </summary>
        public delegate void WorkingOrderQtyHandle(string company, string actNo, string comid, string side,double price, int totalqty,int qty);
        public delegate void MITQtyChangedHandle(string company, string actno, string comid, string side, double price, int totalqty, int qty);
        /// <summary>
        /// Both events are raised while the HTWorkingOrder lock is held, so a handler runs inside
        /// that lock.
        /// </summary>
        public static event WorkingOrderQtyHandle onWorkingOrderQtyChange;
        public static event MITQtyChangedHandle onMITQtyChanged;

        /// <summary>
        /// Maps a position key string to its WorkingOrderObj; Dispose sets it to null.
        /// </summary>
        private static Hashtable HTWorkingOrder = new Hashtable();
        /// <summary>
        /// Holds one price level's four counts; all start at zero.
        /// </summary>
        public class WorkingOrderQtyObj
        {
            public double Price;
            public int BuyQty;//我的實單OQR
            public int SellQty;//我的實單OQR
            public int BuyMITQty;//我的MIT
            public int SellMITQty;//我的MIT

            public WorkingOrderQtyObj(double price)
            {
                this.Price = price;
            }
        }

        /// <summary>
        /// Holds one position's price levels together with per-side totals, so a total can be read
        /// without summing the levels.
        /// </summary>
        public class WorkingOrderObj
        {

            public string Key
            {
                get
                {
                    return this.PosKey.Key;
                }
            }
            /// <summary>
            /// Stays as the default instance if the constructor's PositionKey call throws, and Key
            /// then comes from that instance.
            /// </summary>
            private PositionKey PosKey = new PositionKey();
            /// <summary>
            /// Keyed by the boxed double price, so a later call matches a level only when its price
            /// is exactly equal.
            /// </summary>
            public Hashtable HTOrder = new Hashtable();
            public int TotalBuyQty;//所有實單OQR量
            public int TotalSellQty;//所有實單OQR量
            public int TotalMITBuyQty;//所有MIT
            public int TotalMITSellQty;//所有MIT
            /// <summary>
            /// One value per side for the whole position rather than per price level; it holds the
            /// negative amount of the last over-removal, or 0, and a later underflow overwrites it.
            /// </summary>
            public int ErrorBuyQty;
            public int ErrorSellQty;

            public WorkingOrderObj(string company, string actno, string trader, string exchange, string symbol)
            {
                try
                {
                    this.PosKey = new PositionKey(company, actno, trader, exchange, symbol);
                }
                catch (Exception ex)
                {
                    PublicVar.FillDebugLog("WorkingOrderObj.Constructor:" + ex.Message);
                }
            }

            /// <summary>
            /// Adds a signed qty to one side's real-order count at price, where a negative qty
            /// removes. rQty receives the level's count afterwards. It returns true on every path
            /// unless an exception is caught, which leaves it false. For example, BuyQty 3 and qty
            /// -1 give BuyQty 2, TotalBuyQty lower by 1 and rQty 2.
            /// </summary>
            public bool Calculate(double price, string bs, int qty, ref int rQty)
            {
                bool RetVal = false;
                try
                {
                    WorkingOrderQtyObj OAoq;
                    lock (HTOrder)
                    {
                        // A level is created even for a removal; the check near the end removes it
                        // again if it is left empty.
                        if (!HTOrder.Contains(price))
                        {
                            OAoq = new WorkingOrderQtyObj(price);
                            HTOrder.Add(price, OAoq);
                        }
                        OAoq = (WorkingOrderQtyObj)HTOrder[price];
                        // Any bs other than "B", including null, is treated as sell.
                        if (bs == "B")
                        {
                            if ((OAoq.BuyQty + qty) >= 0)
                            {
                                // An add that makes up the recorded over-removal, arriving while
                                // the level is at zero, clears the error and leaves the counts
                                // unchanged.
                                if (this.ErrorBuyQty != 0 && OAoq.BuyQty == 0 && qty == -this.ErrorBuyQty)
                                {
                                    // Example: ErrorBuyQty -3, level BuyQty 0 and qty +3 match
                                    // this case, so the error is reset while BuyQty stays 0 and
                                    // rQty is 0.
                                    this.ErrorBuyQty = 0;
                                    PublicVar.FillDebugLog("WorkingOrder.Calculate: ErrBQty = " + this.ErrorBuyQty + " qty = " + qty);
                                    RetVal = true;
                                }
                                else
                                {
                                    OAoq.BuyQty += qty;
                                    this.TotalBuyQty += qty;
                                    RetVal = true;
                                }
                            }
                            else
                            {
                                // Underflow case. With BuyQty 2 and qty -5, ErrorBuyQty becomes
                                // -3, the level is set to 0, and TotalBuyQty drops by the level's
                                // 2. RetVal stays true, so callers still raise the change event.
                                this.ErrorBuyQty = OAoq.BuyQty + qty;//修正記錄絕對錯誤值
                                OAoq.BuyQty = 0;
                                this.TotalBuyQty += qty - this.ErrorBuyQty;
                                PublicVar.FillDebugLog(string.Format("WorkingOrder.Calculate: Calculate Fail!{0}+{1}<=0", OAoq.BuyQty, qty));
                                RetVal = true;
                            }
                            // Read before the empty-level removal below, so a level that is
                            // dropped still reports 0 to the caller.
                            rQty = OAoq.BuyQty;
                        }
                        else
                        {
                            if ((OAoq.SellQty + qty) >= 0)
                            {
                                if (this.ErrorSellQty != 0 && OAoq.SellQty == 0 && qty == -this.ErrorSellQty)
                                {
                                    this.ErrorSellQty = 0;
                                    PublicVar.FillDebugLog("WorkingOrder.Calculate: ErrSQty = " + this.ErrorSellQty + " qty = " + qty);
                                    RetVal = true;
                                }
                                else
                                {
                                    OAoq.SellQty += qty;
                                    this.TotalSellQty += qty;
                                    RetVal = true;
                                }
                            }
                            else
                            {
                                // Mirrors the buy underflow case. With SellQty 1 and qty -4,
                                // ErrorSellQty becomes -3, the level is set to 0, and TotalSellQty
                                // drops by the level's 1.
                                this.ErrorSellQty = OAoq.SellQty + qty;//修正記錄絕對錯誤值
                                OAoq.SellQty = 0;
                                this.TotalSellQty += qty - this.ErrorSellQty;
                                PublicVar.FillDebugLog(string.Format("WorkingOrder.Calculate: Calculate Fail!{0}+{1}<=0", OAoq.SellQty, qty));
                                RetVal = true;
                            }
                            rQty = OAoq.SellQty;
                        }
                        // A level is removed only when its real and MIT counts on both sides are
                        // all zero, so a level that still has MIT quantity survives a real-order
                        // removal.
                        if (OAoq.BuyQty == 0 && OAoq.SellQty == 0 && OAoq.BuyMITQty == 0 && OAoq.SellMITQty == 0)
                        {
                            HTOrder.Remove(price);
                        }
                    }
                }
                catch (Exception ex)
                {
                    PublicVar.FillDebugLog("WorkingOrderObj.Calculate:" + ex.Message);
                }
                return RetVal;
            }

            /// <summary>
            /// Adds a signed qty to one side's MIT count at price and returns the level's MIT count
            /// afterwards, or 0 if an exception is caught.
            /// </summary>
            public int MITCalculate(double price, string bs, int qty)
            {
                int RetVal = 0;
                try
                {
                    WorkingOrderQtyObj OAoq;
                    lock (HTOrder)
                    {
                        if (!HTOrder.Contains(price))
                        {
                            OAoq = new WorkingOrderQtyObj(price);
                            HTOrder.Add(price, OAoq);
                        }
                        OAoq = (WorkingOrderQtyObj)HTOrder[price];
                        if (bs == "B")
                        {
                            // No floor is applied here, so BuyMITQty 1 with qty -3 leaves -2 at
                            // the level and lowers the total by 3.
                            OAoq.BuyMITQty += qty;
                            this.TotalMITBuyQty += qty;
                            RetVal = OAoq.BuyMITQty;
                        }
                        else
                        {
                            OAoq.SellMITQty += qty;
                            this.TotalMITSellQty += qty;
                            RetVal = OAoq.SellMITQty;
                        }
                        // Uses the same all-zero rule as Calculate, so an MIT change can drop a
                        // level whose real counts are already zero.
                        if (OAoq.BuyQty == 0 && OAoq.SellQty == 0 && OAoq.BuyMITQty == 0 && OAoq.SellMITQty == 0)
                        {
                            HTOrder.Remove(price);
                        }
                    }
                }
                catch (Exception ex)
                {
                    PublicVar.FillDebugLog("WorkingOrderObj.MITCalculate:" + ex.Message);
                }
                return RetVal;
            }

            /// <summary>
            /// Zeroes one side's MIT count at price and takes that amount off the side's MIT total;
            /// the real-order counts are untouched.
            /// </summary>
            public void MITClear(double price, string bs)
            {
                try
                {
                    WorkingOrderQtyObj OAoq;
                    lock (HTOrder)
                    {
                        if (!HTOrder.Contains(price))
                        {
                            // An unknown price changes nothing and creates no level; the lock is
                            // released on return.
                            return;
                        }
                        OAoq = (WorkingOrderQtyObj)HTOrder[price];
                        if (bs == "B")
                        {
                            // Example: a level BuyMITQty of 4 and a TotalMITBuyQty of 10 leave a
                            // total of 6.
                            this.TotalMITBuyQty -= OAoq.BuyMITQty;
                            OAoq.BuyMITQty = 0;
                        }
                        else
                        {
                            this.TotalMITSellQty -= OAoq.SellMITQty;
                            OAoq.SellMITQty = 0;
                        }
                        if (OAoq.BuyQty == 0 && OAoq.SellQty == 0 && OAoq.BuyMITQty == 0 && OAoq.SellMITQty == 0)
                        {
                            HTOrder.Remove(price);
                        }
                    }
                }
                catch (Exception ex)
                {
                    PublicVar.FillDebugLog("WorkingOrderObj.MITClear:" + ex.Message);
                }
            }

        }

        /// <summary>
        /// After this call the static methods lock on a null table, which throws; their catch
        /// blocks log it, so SetWorkingOrder then returns false and the others do nothing.
        /// </summary>
        public static void Dispose()
        {
            try
            {
                HTWorkingOrder.Clear();
                HTWorkingOrder = null;
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog("WorkingOrder.Dispose:" + ex.Message);
            }
        }

        /// <summary>
        /// Returns the key under which the position's object can be read from HTWorkingOrder,
        /// creating the object when the built key is absent. On an exception it logs and returns
        /// whatever key was built so far, or "" if none.
        /// </summary>
        private static string CheckWorkingOrderObj(string company, string actno, string trader, string exchange, string symbol)
        {
            string RetVal = "";
            try
            {
                // Example: company "C", actno "A1", trader "T", exchange "X" and symbol "S" give
                // "CA1T-X" followed by the separator and "S".
                RetVal = company + actno + trader + "-" + exchange + Variables.SymbolSeparator + symbol;
                lock (HTWorkingOrder)
                {
                    if (!HTWorkingOrder.Contains(RetVal))
                    {
                        WorkingOrderObj tRetVal = new WorkingOrderObj(company, actno, trader, exchange, symbol);
                        // The new object is stored under its own Key, which comes from
                        // PositionKey, and that Key is returned instead of the built string.
                        HTWorkingOrder.Add(tRetVal.Key, tRetVal);
                        return tRetVal.Key;
                    }
                }
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog("WorkingOrder.AddWorkingOrderObj:" + ex.Message);
            }
            return RetVal;
        }

        /// <summary>
        /// Forwards the PositionKey's parts with an empty type.
        /// </summary>
        public static bool SetWorkingOrder(PositionKey posKey, double price, string bs, int qty)
        {
            return SetWorkingOrder(posKey.Company, posKey.Account, posKey.Trader, posKey.Exchange, posKey.Symbol, price, bs, qty, "");

        }

        /// <summary>
        /// Returns true after a successful Calculate, whether or not a handler is attached. It
        /// returns false when Calculate fails or when an exception is caught here, for example when
        /// the key lookup yields null.
        /// </summary>
        public static bool SetWorkingOrder(string company, string actno, string trader, string exchange, string symbol, double price, string bs, int qty, string type)
        {
            try
            {
                string poskey = CheckWorkingOrderObj(company, actno, trader, exchange, symbol);
                lock (HTWorkingOrder)
                {
                    // The lookup happens after CheckWorkingOrderObj has released the lock, and the
                    // lock is taken again for the read and the update.
                    WorkingOrderObj WOObj = (WorkingOrderObj)HTWorkingOrder[poskey];
                    int RetQty = 0;
                    bool RetVal = WOObj.Calculate(price, bs, qty, ref RetQty);
                    if (RetVal)
                    {
                        if (onWorkingOrderQtyChange != null)
                        {
                            if (bs == "B")
                            {
                                // The event reports the side's total after any underflow
                                // adjustment, along with the level count from rQty.
                                onWorkingOrderQtyChange(company, actno, symbol, bs, price, WOObj.TotalBuyQty, RetQty);
                            }
                            else
                            {
                                onWorkingOrderQtyChange(company, actno, symbol, bs, price, WOObj.TotalSellQty, RetQty);
                            }
                        }
                        return true;
                    }
                    else
                    {
                        // Reached only when Calculate caught an exception of its own.
                        PublicVar.FillDebugLog(string.Format("WorkingOrder.SetWorkingOrder: Calculate Fail!{0}/{1}/{2}/{3}", symbol, price, bs, qty));
                    }
                }
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog("WorkingOrder.SetWorkingOrder:" + ex.Message);
            }
            return false;
        }

        /// <summary>
        /// Applies an MIT change and raises onMITQtyChanged with the side's MIT total and the
        /// level's MIT count. The event is raised even if MITCalculate caught an exception and
        /// returned 0.
        /// </summary>
        public static void SetMITWorkingOrder(string company, string actno, string trader, string exchange, string symbol, double price, string bs, int qty)
        {
            try
            {
                string poskey = CheckWorkingOrderObj(company, actno, trader, exchange, symbol);
                lock (HTWorkingOrder)
                {
                    WorkingOrderObj WOObj = (WorkingOrderObj)HTWorkingOrder[poskey];
                    int RetVal = WOObj.MITCalculate(price, bs, qty);

                    if (onMITQtyChanged != null)
                    {
                        if (bs == "B")
                        {
                            onMITQtyChanged(company, actno, symbol, bs, price, WOObj.TotalMITBuyQty, RetVal);
                        }
                        else
                        {
                            onMITQtyChanged(company, actno, symbol, bs, price, WOObj.TotalMITSellQty, RetVal);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog("WorkingOrder.AddWorkingOrderObj:" + ex.Message);
            }
        }

        /// <summary>
        /// Clears one side's MIT count at a price and then reports a level count of 0 with the
        /// remaining side total, even when no level existed at that price.
        /// </summary>
        public static void DeleteMITWorkingOrder(string company, string actno, string trader, string exchange, string symbol, double price, string bs)
        {
            try
            {
                string poskey = CheckWorkingOrderObj(company, actno, trader, exchange, symbol);
                lock (HTWorkingOrder)
                {
                    WorkingOrderObj WOObj = (WorkingOrderObj)HTWorkingOrder[poskey];
                    WOObj.MITClear(price, bs);
                    if (onMITQtyChanged != null)
                    {
                        if (bs == "B")
                        {
                            onMITQtyChanged(company, actno, symbol, bs, price, WOObj.TotalMITBuyQty, 0);
                        }
                        else
                        {
                            onMITQtyChanged(company, actno, symbol, bs, price, WOObj.TotalMITSellQty, 0);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog("WorkingOrder.AddWorkingOrderObj:" + ex.Message);
            }
        }

        /// <summary>
        /// Copies the position's counts into the caller's table, whose TradeBoxData entries are
        /// keyed by price. Entries whose price has no level keep their previous values, because
        /// nothing here sets them to zero.
        /// </summary>
        public static void FillWorkingQty(string company, string actno, string trader, string exchange, string symbol, ref Hashtable TradeBoxList)
        {
            try
            {
                string poskey = CheckWorkingOrderObj(company, actno, trader, exchange, symbol);
                lock (HTWorkingOrder)
                {
                    // After the levels are filled, the entry keyed by double.MaxValue receives the
                    // four totals. If that entry is missing, the null cast throws after the levels
                    // were already written, and the catch logs it.
                    WorkingOrderObj WOObj = (WorkingOrderObj)HTWorkingOrder[poskey];
                    foreach (WorkingOrderQtyObj Obj in WOObj.HTOrder.Values)
                    {
                        // Only prices already present in TradeBoxList are filled; levels at other
                        // prices are skipped.
                        if (TradeBoxList.Contains(Obj.Price))
                        {
                            ((TradeBoxData)TradeBoxList[Obj.Price]).OrdBQty = Obj.BuyQty;
                            ((TradeBoxData)TradeBoxList[Obj.Price]).OrdSQty = Obj.SellQty;
                            ((TradeBoxData)TradeBoxList[Obj.Price]).MITBQty = Obj.BuyMITQty;
                            ((TradeBoxData)TradeBoxList[Obj.Price]).MITSQty = Obj.SellMITQty;
                        }
                    }
                    ((TradeBoxData)TradeBoxList[double.MaxValue]).OrdBQty = WOObj.TotalBuyQty;
                    ((TradeBoxData)TradeBoxList[double.MaxValue]).OrdSQty = WOObj.TotalSellQty;
                    ((TradeBoxData)TradeBoxList[double.MaxValue]).MITBQty = WOObj.TotalMITBuyQty;
                    ((TradeBoxData)TradeBoxList[double.MaxValue]).MITSQty = WOObj.TotalMITSellQty;
                }
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog("WorkingOrder.FillWorkingQty:" + ex.Message);
            }
        }
    }
}
