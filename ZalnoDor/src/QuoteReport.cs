/*
 * Keeps the latest quote state per symbol in four static hashtables and passes incoming
 * market-data messages on to subscribers through static events. Each public SetQuote overload
 * takes one message type, converts its prices to double, stores the last trade, day high/low,
 * reference or depth values under a key, and raises the matching events. The lookup methods read
 * those tables back and return false or a sentinel when the key is missing. Domestic messages are
 * keyed by bare symbol and reported under the exchange name "TIMEX". Foreign ones are keyed as
 * exchange plus Variables.SymbolSeparator plus symbol, after their prices pass through
 * GetForeignCommodityOrderPrice.
 */
using System;
using System.Collections;
using Package;
using System.Windows.Forms;

using ixsaFen;


namespace ZalnoDor
{
    /// <summary>
    /// All members are static, so the tables, the ShowAllRealTimeQuote switch and the event
    /// subscribers are shared by every caller in the process, and nothing needs constructing.
    /// </summary>
    class QuoteReport
    {
        /// <summary>
        /// Last trade per key as strcLastQuote. Domestic entries use the bare symbol and foreign
        /// entries use exchange + SymbolSeparator + symbol, so a foreign lookup through
        /// GetLastQuote must pass the composite key.
        /// </summary>
        private static Hashtable LastQuoteHT = new Hashtable();
        /// <summary>
        /// Depth snapshots as clsBest5, keyed symbol + "_" + "Bid" or "Ask" (the enum name from
        /// ToString). Only the domestic depth path fills it; foreign depth goes straight to
        /// onBest10QuoteArrived and is never stored.
        /// </summary>
        private static Hashtable LastBest5HT = new Hashtable();
        /// <summary>
        /// Day high/low per key as stcLimitQuote, using the same key scheme as LastQuoteHT.
        /// </summary>
        private static Hashtable LimitQuoteHT = new Hashtable();
        /// <summary>
        /// Last, reference and open prices per key as stcReferenceQuote, using the same key scheme
        /// as LastQuoteHT.
        /// </summary>
        private static Hashtable ReferenceQuoteHT = new Hashtable();
        /// <summary>
        /// When false, SetQuote(PI20020) raises onQuoteArrived and onNewQuoteArrived only for
        /// messages whose LastItem is '1'; onQuoteDetailArrived is raised either way.
        /// </summary>
        public static bool ShowAllRealTimeQuote = false;

        #region 公開 Quote Function
        #region EventHandlers
        /// <summary>
        /// Raised by SetQuote(PI20020), which passes the accumulated CumQty, and by
        /// SetQuote(PI20026), which always passes qty 1, cumQty 1, totalQty 0 and an empty time.
        /// </summary>
        public delegate void QuoteArrivedHandle(char comType, string symbol, double matchPrice, int matchQty, int cumQty ,int totalQty, string matchTime);
        /// <summary>
        /// Raises the callback that returns real-time quotes for stocks, futures, and options.
        /// </summary>
        /// <param name="onQuoteArrived">the subroutin of QuoteArrivedHandle to be execute once arrived.</param>
        public static event QuoteArrivedHandle onQuoteArrived;

        /// <summary>
        /// Raised by the domestic overloads with exchange "TIMEX" and by the foreign overloads with
        /// the mapped exchange name, carrying the same strcLastQuote that was built for the table.
        /// </summary>
        public delegate void NewQuoteArrivedHandle(string exchange, string symbol, ixsaFen.strcLastQuote lastQuote);
        /// <summary>
        /// Raises the callback that returns real-time quotes for stocks, futures, and options.
        /// </summary>
        ///  <param name="onNewQuoteArrived">the subroutin of NewQuoteArrivedHandle to be execute once arrived.</param>
        public static event NewQuoteArrivedHandle onNewQuoteArrived;
        


        /// <summary>
        /// Raised for every trade with positive quantity, with no ShowAllRealTimeQuote gate, by
        /// both the domestic and the foreign trade overloads.
        /// </summary>
        public delegate void QuoteDetailArrivedHandle(char comType, string exchange, string symbol, double matchPrice, int matchQty);
        /// <summary>
        /// Raises the callback that returns real-time quotes for stocks, futures, and options.
        /// </summary>
        /// <param name="onQuoteDetailArrived">the subroutin of QuoteDetailArrivedHandle to be execute once arrived.</param>
        public static event QuoteDetailArrivedHandle onQuoteDetailArrived;

        /// <summary>
        /// Raised only from the private depth SetQuote, once for the bid side and once for the ask
        /// side, each subject to that method's change test.
        /// </summary>
        public delegate void Bast5QuoteArrivedHandle(string symbol, ixsaFen.clsBest5 best5New);
        /// <summary>
        /// Raises the callback that returns Best 5 offer and bid quotes for a specified symbol.
        /// </summary>
        /// <param name="onBast5QuoteArrived">the subroutin of Bast5QuoteArrivedHandle to be execute once arrived.</param>
        public static event Bast5QuoteArrivedHandle onBast5QuoteArrived;

        /// <summary>
        /// Domestic only; the foreign overload raises only onNewLimitQuoteArrived.
        /// </summary>
        public delegate void LimitQuoteArrivedHandle(string symbol, ixsaFen.stcLimitQuote limitNew);
        /// <summary>
        /// Raises the callback that returns real-time quotes for stocks, futures, and options.
        /// </summary>
        /// <param name="onLimitQuoteArrived">the subroutin of LimitQuoteArrivedHandle to be execute once arrived.</param>
        public static event LimitQuoteArrivedHandle onLimitQuoteArrived;

        public delegate void NewLimitQuoteArrivedHandle(string exchange, string symbol, ixsaFen.stcLimitQuote limitNew);
        /// <summary>
        /// Raises the callback that returns real-time quotes for stocks, futures, and options.
        /// </summary>
        /// <param name="onNewLimitQuoteArrived">the subroutin of NewLimitQuoteArrivedHandle to be execute once arrived.</param>
        public static event NewLimitQuoteArrivedHandle onNewLimitQuoteArrived;

        /// <summary>
        /// Domestic only; foreign reference values go to onForeignReferenceQuoteArrived instead.
        /// </summary>
        public delegate void ReferenceQuoteArrivedHandle(string symbol, ixsaFen.stcReferenceQuote reference);
        /// <summary>
        /// Raises the callback that returns real-time quotes for stocks, futures, and options.
        /// </summary>
        /// <param name="onReferenceQuoteArrived">the subroutin of ReferenceQuoteArrivedHandle to be execute once arrived.</param>
        public static event ReferenceQuoteArrivedHandle onReferenceQuoteArrived;

        public delegate void ForeignReferenceQuoteArrivedHandle(string exchange, string symbol, ixsaFen.stcReferenceQuote reference);
        /// <summary>
        /// Raises the callback that returns real-time quotes for stocks, futures, and options.
        /// </summary>
        /// <param name="onForeignReferenceQuoteArrived">the subroutin of ReferenceQuoteArrivedHandle to be execute once arrived.</param>
        public static event ForeignReferenceQuoteArrivedHandle onForeignReferenceQuoteArrived;        

        /// <summary>
        /// Raised by four overloads; two pass the message's stock number and price, and two pass
        /// the symbol "0" with a value divided by 100.
        /// </summary>
        public delegate void IndexQuoteArrivedHandle(string symbol, double lastPrice);
        /// <summary>
        /// Raises the callback that returns real-time quotes the Taiex sent.
        /// </summary>
        /// <param name="onIndexQuoteArrived">the subroutin of IndexQuoteArrivedHandle to be execute once arrived.</param>
        public static event IndexQuoteArrivedHandle onIndexQuoteArrived;

        /// <summary>
        /// Raised per depth level from the foreign overloads; position is 1-based in
        /// SetQuote(PI40026) and parsed from the message in SetQuote(PI40080).
        /// </summary>
        public delegate void Best10QuoteArrivedHandle(string exchange, string symbol, ixsaFen.BestTypeEnum bestType, int lastTickQty, decimal lastTickPrice
            , bool isTop, int position);
        /// <summary>
        /// Best10的資訊(手號為1~10)
        /// </summary>
        /// <param name="onBest10QuoteArrived">the subroutin of Best10QuoteArrivedHandle to be execute once arrived.</param>
        public static event Best10QuoteArrivedHandle onBest10QuoteArrived;
        #endregion


        /// <summary>
        /// Clears and then nulls only the last-trade and depth tables; the limit and reference
        /// tables keep their entries. After this call, any method touching the nulled tables hits
        /// an exception inside its own try block, logs it and returns its failure value.
        /// </summary>
        public static void Dispose()
        {
            try
            {
                LastQuoteHT.Clear();
                LastQuoteHT = null;
                LastBest5HT.Clear();
                LastBest5HT = null;
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog("QuoteReport.GetLastQuote:" + ex.Message);
            }
        }

        /// <summary>
        /// Outputs are zeroed before the lookup, so a missing key yields false with price 0.0 and
        /// qty 0. Returns true only when the key is present.
        /// </summary>
        public static bool GetLastQuote(string symbol, ref double price, ref int qty)
        {
            try
            {              
                price = 0.0;
                qty = 0;

                if (LastQuoteHT.Contains(symbol))
                {
                    strcLastQuote quote = (strcLastQuote)LastQuoteHT[symbol];
                    price = quote.Price;
                    qty = quote.Qty;
                    return true;
                }

            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog("QuoteReport.GetLastQuote(3):" + ex.Message);
            }

            return false;
        }

        /// <summary>
        /// Same lookup as the three-argument overload, also returning CumQty. Unlike price and qty,
        /// cumQty is not reset, so on a miss it keeps whatever the caller passed in.
        /// </summary>
        public static bool GetLastQuote(string symbol, ref double price, ref int qty, ref int cumQty)
        {
            try
            {
                price = 0.0;
                qty = 0;

                if (LastQuoteHT.Contains(symbol))
                {
                    strcLastQuote quote = (strcLastQuote)LastQuoteHT[symbol];
                    price = quote.Price;
                    qty = quote.Qty;
                    cumQty = quote.CumQty;
                    return true;
                }

            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog("QuoteReport.GetLastQuote:" + ex.Message);
            }

            return false;
        }
        /// <summary>
        /// On a hit, best5 receives the object stored in LastBest5HT; on a miss it is left
        /// unchanged. The key must already carry the "_Bid" or "_Ask" suffix used by the depth
        /// SetQuote.
        /// </summary>
        public static bool GetLastBest5(string key, ref ixsaFen.clsBest5 best5)
        {
            try
            {
                if (LastBest5HT.Contains(key))
                {
                    ixsaFen.clsBest5 bestClone = (ixsaFen.clsBest5)LastBest5HT[key];
                    best5 = bestClone;
                    return true;
                }
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog("QuoteReport.GetLastBest5:" + ex.Message);
            }

            return false;
        }

        /// <summary>
        /// lastLimit is replaced with a zeroed struct first, so on a miss the caller sees 0.0/0.0
        /// and false. On a hit, both fields are copied from the stored value.
        /// </summary>
        public static bool GetLimitQuote(string symbol, ref ixsaFen.stcLimitQuote lastLimit)
        {
            try
            {
                lastLimit = new ixsaFen.stcLimitQuote(0.0, 0.0);

                if (LimitQuoteHT.Contains(symbol))
                {
                    ixsaFen.stcLimitQuote limitQuote = (ixsaFen.stcLimitQuote)LimitQuoteHT[symbol];
                    lastLimit.DayHighPrice = limitQuote.DayHighPrice;
                    lastLimit.DayLowPrice = limitQuote.DayLowPrice;
                    return true;
                }

            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog("QuoteReport.GetLimitQuote:" + ex.Message);
            }

            return false;
        }

        /// <summary>
        /// lastReference is zeroed first and its three fields are copied from the stored struct on
        /// a hit; a miss returns false with all three at 0.0.
        /// </summary>
        public static bool GetReferenceQuote(string symbol, ref ixsaFen.stcReferenceQuote lastReference)
        {
            try
            {
                lastReference = new ixsaFen.stcReferenceQuote(0.0, 0.0, 0.0);

                if (ReferenceQuoteHT.Contains(symbol))
                {
                    ixsaFen.stcReferenceQuote reference = (ixsaFen.stcReferenceQuote)ReferenceQuoteHT[symbol];
                    lastReference.LastPrice = reference.LastPrice;
                    lastReference.ReferencePrice = reference.ReferencePrice;
                    lastReference.OpenPrice = reference.OpenPrice;
                    return true;
                }

            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog("QuoteReport.GetReferenceQuote:" + ex.Message);
            }

            return false;
        }

        /// <summary>
        /// Returns double.MinValue when the key is absent or the lookup throws. Callers must
        /// compare against that value, because 0.0 can be a real price here.
        /// </summary>
        public static double GetReferenceQuote(string symbol)
        {
            try
            {
                if (ReferenceQuoteHT.Contains(symbol))
                {
                    ixsaFen.stcReferenceQuote reference = (ixsaFen.stcReferenceQuote)ReferenceQuoteHT[symbol];
                    return reference.ReferencePrice;
                }
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog("QuoteReport.GetReferenceQuote:" + ex.Message);
            }

            return double.MinValue;
        }

        #region SetQuote
        /// <summary>
        /// Handles a domestic trade. Messages with MatchQuantity of 0 or less are ignored entirely:
        /// no table update and no events.
        /// </summary>
        public static void SetQuote(PI20020 i20020)
        {
            try
            {
				double matchPrice = Convert.ToDouble(i20020.Price);
                if (i20020.MatchQuantity > 0)
                {
                    // CumQty starts with whatever the strcLastQuote constructor assigns from these
                    // arguments and may be increased below.
                    strcLastQuote lastQuote = new strcLastQuote(matchPrice, i20020.MatchQuantity, i20020.MatchTotalQty, i20020.MatchTime.ToString());                    
                    
                    #region ref hashtable--begin
                    // The lock serializes concurrent writers, so the read-old/merge/write sequence
                    // for one symbol cannot interleave with another writer.
                    lock (LastQuoteHT)
                    {
                        if (LastQuoteHT.Contains(i20020.Symbol))
                        {
                            // With PublicVar.fn.LanverelQtyCumMode on, CumQty carries over while
                            // consecutive trades print at the same price. For example, old CumQty
                            // 5 at 100.0 followed by new CumQty 3 at 100.0 gives 8, but a new
                            // trade at 100.5 keeps 3 and restarts the run.
                            if (PublicVar.fn.LanverelQtyCumMode)
                            {
                                strcLastQuote oldQuote;
                                oldQuote = (strcLastQuote)LastQuoteHT[i20020.Symbol];
                                if (oldQuote.Price == matchPrice)
                                    lastQuote.CumQty = lastQuote.CumQty + oldQuote.CumQty;
                            }

                            LastQuoteHT[i20020.Symbol] = lastQuote;
                        }
                        else
                            LastQuoteHT.Add(i20020.Symbol, lastQuote);
                    }
                    #endregion

                    // The table is updated before any event fires, so handlers calling
                    // GetLastQuote already see this trade.
                    if (onQuoteDetailArrived != null)
                    {
                        onQuoteDetailArrived(i20020.Market, "TIMEX", i20020.Symbol, Convert.ToDouble(i20020.Price), i20020.MatchQuantity);
                    }

                    // ShowAllRealTimeQuote or LastItem '1' lets the summary events through;
                    // otherwise only the detail event above is raised for this message.
                    if (ShowAllRealTimeQuote == true || i20020.LastItem == '1')
                    {
                        if (onQuoteArrived != null)
                        {
                            onQuoteArrived(i20020.Market, i20020.Symbol, Convert.ToDouble(i20020.Price), i20020.MatchQuantity,lastQuote.CumQty ,i20020.MatchTotalQty, i20020.MatchTime.ToString());
                        }

                        if (onNewQuoteArrived != null)
                        {
                            onNewQuoteArrived("TIMEX", i20020.Symbol, lastQuote);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog("QuoteReport.SetQuote(020):" + ex.Message);
            }
        }

        /// <summary>
        /// Raises both limit events before storing the new value, so a handler calling
        /// GetLimitQuote during the event still reads the previous high/low.
        /// </summary>
        public static void SetQuote(PI20021 i20021)
        {
            try
            {
                // Constructor arguments are day high then day low, matching the fields
                // GetLimitQuote copies back.
                ixsaFen.stcLimitQuote limit = new ixsaFen.stcLimitQuote(Convert.ToDouble(i20021.DayHighPrice), Convert.ToDouble(i20021.DayLowPrice));

                if (onLimitQuoteArrived != null)
                {
                    onLimitQuoteArrived(i20021.Symbol, limit);
                }

                if (onNewLimitQuoteArrived != null)
                {
                    onNewLimitQuoteArrived("TIMEX", i20021.Symbol, limit);
                }

                lock (LimitQuoteHT)
                {
                    if (LimitQuoteHT.Contains(i20021.Symbol))
                        LimitQuoteHT[i20021.Symbol] = limit;
                    else
                        LimitQuoteHT.Add(i20021.Symbol, limit);
                }
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog("QuoteReport.SetQuote(021):" + ex.Message);
            }
        }

        /// <summary>
        /// Handles a domestic snapshot that carries last trade, limits, reference and five depth
        /// levels, and distributes each part as if it had arrived in its own message.
        /// </summary>
        public static void SetQuote(PI20026 pi20026)
        {
            try
            {
                // Only ComType from this commodity record is used, to fill the comType argument of
                // onQuoteArrived.
                ixsaFen.CommodityBase commBase = ixsaFen.CommodityFunction.GetCommodityBase(PublicVar.tct.tfcom, "TIMEX", pi20026.Symbol);

                #region ref hashtable--begin
                // The quote is stored only when the symbol has none yet, so a snapshot never
                // overwrites a trade already recorded by SetQuote(PI20020).
                strcLastQuote lastQuote = new strcLastQuote(Convert.ToDouble(pi20026.MatchPrice), 1, pi20026.MatchTotalQty);
                lock (LastQuoteHT)
                {
                    if (!LastQuoteHT.Contains(pi20026.Symbol))
                        LastQuoteHT.Add(pi20026.Symbol, lastQuote);
                }
                #endregion

                if (onQuoteArrived != null)
                {
                    // Quantities are fixed at 1 (qty and cumQty) and 0 (total), with an empty
                    // time, because the snapshot path does not forward the message's own volumes
                    // to this event.
                    onQuoteArrived(commBase.ComType, pi20026.Symbol, Convert.ToDouble(pi20026.MatchPrice), 1, 1, 0, "");
                }

                if (onNewQuoteArrived != null)
                {
                    onNewQuoteArrived("TIMEX", pi20026.Symbol, lastQuote);
                }

                #region limit

                ixsaFen.stcLimitQuote limit = new ixsaFen.stcLimitQuote(Convert.ToDouble(pi20026.DayHighPrice), Convert.ToDouble(pi20026.DayLowPrice));

                if (onLimitQuoteArrived != null)
                {
                    onLimitQuoteArrived(pi20026.Symbol, limit);
                }

                if (onNewLimitQuoteArrived != null)
                {
                    onNewLimitQuoteArrived("TIMEX", pi20026.Symbol, limit);
                }

                lock (LimitQuoteHT)
                {
                    if (LimitQuoteHT.Contains(pi20026.Symbol))
                        LimitQuoteHT[pi20026.Symbol] = limit;
                    else
                        LimitQuoteHT.Add(pi20026.Symbol, limit);
                }
                #endregion

                #region reference
                // Built from the match price, the reference price and the first match price; the
                // event fires before the table is updated.
                ixsaFen.stcReferenceQuote reference = new ixsaFen.stcReferenceQuote(Convert.ToDouble(pi20026.MatchPrice), Convert.ToDouble(pi20026.ReferencePrice), Convert.ToDouble(pi20026.FirstMatchPrice));

                if (onReferenceQuoteArrived != null)
                {
                    onReferenceQuoteArrived(pi20026.Symbol, reference);
                }

                lock (ReferenceQuoteHT)
                {
                    if (ReferenceQuoteHT.Contains(pi20026.Symbol))
                        ReferenceQuoteHT[pi20026.Symbol] = reference;
                    else
                        ReferenceQuoteHT.Add(pi20026.Symbol, reference);
                }
                #endregion

                #region best5
                // Copies the five snapshot levels into PI20080 depth arrays so the shared private
                // depth SetQuote can process them. Source arrays with fewer than five entries
                // throw, and the exception is caught and logged below.
                PI20080.FIVE_LEVEL_PRICE[] BUY_DEPTH = new PI20080.FIVE_LEVEL_PRICE[5];
                PI20080.FIVE_LEVEL_PRICE[] SELL_DEPTH = new PI20080.FIVE_LEVEL_PRICE[5];

                for (int i = 0; i < 5; i++)
                {
                    BUY_DEPTH[i].PRICE = pi20026.BUY_DEPTH[i].PRICE;
                    SELL_DEPTH[i].PRICE = pi20026.SELL_DEPTH[i].PRICE;
                    BUY_DEPTH[i].QUANTITY = pi20026.BUY_DEPTH[i].QUANTITY;
                    SELL_DEPTH[i].QUANTITY = pi20026.SELL_DEPTH[i].QUANTITY;
                }

                SetQuote(pi20026.Symbol, BUY_DEPTH, SELL_DEPTH);
                #endregion
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog("QuoteReport.SetQuote(026):" + ex.Message);
            }
        }

        /// <summary>
        /// Passes the depth arrays straight to the private overload, which assumes each array has
        /// at least five entries.
        /// </summary>
        public static void SetQuote(PI20080 i20080)
        {
            SetQuote(i20080.Symbol, i20080.BUY_DEPTH, i20080.SELL_DEPTH);
        }

        public static void SetQuote(PI30026 p30026)
        {
            if (onIndexQuoteArrived != null)
            {
                onIndexQuoteArrived(p30026.StockNo, (double)p30026.LastMatchPrice);
            }
        }

        public static void SetQuote(PI31001 p31001)
        {
            if (onIndexQuoteArrived != null)
            {
                onIndexQuoteArrived(p31001.StockNo, (double)p31001.Match_Price);
            }
        }

        /// <summary>
        /// The index value is scaled down by 100; for example, a VALUE of 1234567 is reported as
        /// 12345.67. Only the first IDX entry is used.
        /// </summary>
        public static void SetQuote(PI31011 p31011)
        {
            if (onIndexQuoteArrived != null)
            {
                onIndexQuoteArrived("0", (double)p31011.IDX[0].VALUE / 100);
            }
        }

        /// <summary>
        /// Same scaling as the PI31011 overload, applied to LastIndex of the first entry.
        /// </summary>
        public static void SetQuote(PI31026 p31026)
        {
            if (onIndexQuoteArrived != null)
            {
                onIndexQuoteArrived("0", (double)p31026.IDX[0].LastIndex / 100);
            }
        }

        /// <summary>
        /// Rescales a foreign quote price into the form used for orders. Rules are matched in
        /// order, and any exchange/symbol pair not listed is returned unchanged.
        /// </summary>
        public static decimal GetForeignCommodityOrderPrice(string exchange, string symbol, decimal quotePrice)
        {
            try
            {
                // "6J" is tested before the generic "6" rule, so those symbols get the larger
                // factor; for example, 0.0091 becomes 9100.
                if (exchange == "CME" && symbol.StartsWith("6J"))
                    return quotePrice * 1000000;
                else if (exchange == "CME" && symbol.StartsWith("6") && symbol.Length > 6)
                    return quotePrice * 10000;
                else if (exchange == "NYMEX" && symbol.StartsWith("ON"))
                    return quotePrice * 1000;
                else if (exchange == "COMEX" && symbol.StartsWith("SO"))
                    return quotePrice * 100;
                else if (exchange == "CBOT")
                {
                    // CBOT prices are rewritten as whole part "." fraction-count, where the
                    // fraction count is padded to the digit width of the multiplier. CBOT symbols
                    // without a listed prefix are returned as is.
                    int multiplier = 1;

                    if (symbol.StartsWith("ZB"))
                        multiplier = 32;
                    else if (symbol.StartsWith("OZB"))
                        multiplier = 64;
                    else if (symbol.StartsWith("ZN"))
                        multiplier = 320;
                    else if (symbol.StartsWith("OZN"))
                        multiplier = 64;
                    else if (symbol.StartsWith("ZF"))
                        multiplier = 3200;
                    else if (symbol.StartsWith("ZT"))
                        multiplier = 3200;
                    else
                        return quotePrice;

                    // Example with ZB (32): 120.5 gives decimalPart 0.5 and rtn 16, built as
                    // "120.16". With ZN (320), 110.25 gives 80, padded to "080", so "110.080".
                    // Convert.ToInt32 rounds to the nearest integer, so fractions that are not
                    // whole multiples of 1/multiplier lose precision.
                    decimal decimalPart = quotePrice % 1;                        
                    int rtn = Convert.ToInt32(decimalPart * multiplier);

                    string orderPrice = Convert.ToInt32(quotePrice - decimalPart) + "." + rtn.ToString().PadLeft(multiplier.ToString().Length, '0');
                    return Convert.ToDecimal(orderPrice);
                }
                    
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog("QuoteReport.GetForeignCommodityOrderPrice:" + ex.Message);
            }

            // Reached for unlisted exchanges and when the conversion throws; in both cases the
            // input price comes back unchanged.
            return quotePrice;
        }

        /// <summary>
        /// Handles a foreign trade. It has the same accumulation logic as the domestic trade
        /// overload, but it raises only the detail and exchange-aware events, with no
        /// ShowAllRealTimeQuote gate.
        /// </summary>
        public static void SetQuote(PI40020 pi40020)
        {
            try
            {
                // Maps the feed's exchange names (SGX, EURX, HKEX) to the names used elsewhere
                // (SIMEX, EUREX, HKFE); any other name passes through unchanged. The same mapping
                // is repeated in the other foreign overloads.
                string exch = pi40020.ExchangeNm == "SGX" ? "SIMEX" : pi40020.ExchangeNm == "EURX" ? "EUREX" : pi40020.ExchangeNm == "HKEX" ? "HKFE" : pi40020.ExchangeNm;

                // The converted price is written back into the message object, so any later
                // consumer of pi40020 sees the order-format price.
                pi40020.Price = GetForeignCommodityOrderPrice(exch, pi40020.Symbol, pi40020.Price);
                double matchPrice = Convert.ToDouble(pi40020.Price);
                string hashKey = exch + Variables.SymbolSeparator + pi40020.Symbol;

                // Trades with zero or negative quantity are skipped after the price rewrite, so
                // the message object is still modified in that case.
                if (pi40020.Quantity > 0)
                {
                    strcLastQuote lastQuote = new strcLastQuote(matchPrice, pi40020.Quantity, pi40020.TotalQty, pi40020.TradeTime);

                    #region ref hashtable--begin
                    lock (LastQuoteHT)
                    {
                        if (LastQuoteHT.Contains(hashKey))
                        {
                            // Same-price CumQty accumulation under
                            // PublicVar.fn.LanverelQtyCumMode, applied to the composite exchange
                            // key.
                            if (PublicVar.fn.LanverelQtyCumMode)
                            {
                                strcLastQuote oldQuote = (strcLastQuote)LastQuoteHT[hashKey];
                                if (oldQuote.Price == matchPrice)
                                    lastQuote.CumQty = lastQuote.CumQty + oldQuote.CumQty;
                            }

                            LastQuoteHT[hashKey] = lastQuote;
                        }
                        else
                        {
                            LastQuoteHT.Add(hashKey, lastQuote);
                        }
                    }
                    #endregion

                    if (onQuoteDetailArrived != null)
                        onQuoteDetailArrived(pi40020.ComType, exch, pi40020.Symbol, Convert.ToDouble(pi40020.Price), pi40020.Quantity);

                    if (onNewQuoteArrived != null)
                        onNewQuoteArrived(exch, pi40020.Symbol, lastQuote);
                }
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog("QuoteReport.SetQuote(4020):" + ex.Message);
            }
        }

        /// <summary>
        /// Handles a foreign snapshot. All five price fields and every depth price are converted in
        /// place before use, so the message object ends up holding order-format prices.
        /// </summary>
        public static void SetQuote(PI40026 pi40026)
        {
            try
            {
                string exch = pi40026.ExchangeNm == "SGX" ? "SIMEX" : pi40026.ExchangeNm == "EURX" ? "EUREX" : pi40026.ExchangeNm == "HKEX" ? "HKFE" : pi40026.ExchangeNm;
                string hashKey = exch + Variables.SymbolSeparator + pi40026.Symbol;

                pi40026.LastPrice = GetForeignCommodityOrderPrice(exch, pi40026.Symbol, pi40026.LastPrice);
                pi40026.DayHighPrice = GetForeignCommodityOrderPrice(exch, pi40026.Symbol, pi40026.DayHighPrice);
                pi40026.DayLowPrice = GetForeignCommodityOrderPrice(exch, pi40026.Symbol, pi40026.DayLowPrice);
                pi40026.ReferencePrice = GetForeignCommodityOrderPrice(exch, pi40026.Symbol, pi40026.ReferencePrice);
                pi40026.OpenPrice = GetForeignCommodityOrderPrice(exch, pi40026.Symbol, pi40026.OpenPrice);

                double lastPrice = Convert.ToDouble(pi40026.LastPrice);

                // The empty time string and the DayTradeQty total go into the stored quote, which
                // is added only when the key is absent, as in the domestic snapshot.
                strcLastQuote lastQuote = new strcLastQuote(lastPrice, pi40026.LastQty, pi40026.DayTradeQty, "");

                #region ref hashtable--begin
                lock (LastQuoteHT)
                {
                    if (!LastQuoteHT.Contains(hashKey))
                        LastQuoteHT.Add(hashKey, lastQuote);
                }
                #endregion

                if (onNewQuoteArrived != null)
                {
                    onNewQuoteArrived(exch, pi40026.Symbol, lastQuote);
                }

                #region limit
                // Only the exchange-aware limit event is raised here; onLimitQuoteArrived is never
                // raised for foreign symbols.
                ixsaFen.stcLimitQuote limit = new ixsaFen.stcLimitQuote(Convert.ToDouble(pi40026.DayHighPrice), Convert.ToDouble(pi40026.DayLowPrice));

                if (onNewLimitQuoteArrived != null)
                {
                    onNewLimitQuoteArrived(exch, pi40026.Symbol, limit);
                }

                lock (LimitQuoteHT)
                {
                    if (LimitQuoteHT.Contains(hashKey))
                        LimitQuoteHT[hashKey] = limit;
                    else
                        LimitQuoteHT.Add(hashKey, limit);
                }
                #endregion

                #region reference
                // Reuses lastPrice, which was already converted, together with the converted
                // reference and open prices.
                ixsaFen.stcReferenceQuote reference = new ixsaFen.stcReferenceQuote(lastPrice, Convert.ToDouble(pi40026.ReferencePrice), Convert.ToDouble(pi40026.OpenPrice));

                if (onForeignReferenceQuoteArrived != null)
                {
                    onForeignReferenceQuoteArrived(exch, pi40026.Symbol, reference);
                }

                lock (ReferenceQuoteHT)
                {
                    if (ReferenceQuoteHT.Contains(hashKey))
                        ReferenceQuoteHT[hashKey] = reference;
                    else
                        ReferenceQuoteHT.Add(hashKey, reference);
                }
                #endregion

                #region best5
                // Walks only BuyDepthCount levels. The first level is marked top, and positions
                // are reported 1-based, so level index 0 is sent as position 1.
                for (int i = 0; i < pi40026.BuyDepthCount; i++)
                {
                    bool isTop = i == 0 ? true : false;

                    pi40026.BUY_DEPTH[i].PRICE = GetForeignCommodityOrderPrice(exch, pi40026.Symbol, pi40026.BUY_DEPTH[i].PRICE);

                    if (onBest10QuoteArrived != null)
                    {
                        onBest10QuoteArrived(exch, pi40026.Symbol, ixsaFen.BestTypeEnum.Bid, pi40026.BUY_DEPTH[i].QUANTITY, pi40026.BUY_DEPTH[i].PRICE, isTop, i + 1);
                    }
                }

                // Ask side, with the same top-mark and 1-based position rules as the bid loop.
                for (int i = 0; i < pi40026.SellDepthCount; i++)
                {
                    bool isTop = i == 0 ? true : false;

                    pi40026.SELL_DEPTH[i].PRICE = GetForeignCommodityOrderPrice(exch, pi40026.Symbol, pi40026.SELL_DEPTH[i].PRICE);

                    if (onBest10QuoteArrived != null)
                    {
                        onBest10QuoteArrived(exch, pi40026.Symbol, ixsaFen.BestTypeEnum.Ask, pi40026.SELL_DEPTH[i].QUANTITY, pi40026.SELL_DEPTH[i].PRICE, isTop, i + 1);
                    }                    
                }
                #endregion
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog("QuoteReport.SetQuote(40026):" + ex.Message);
            }
        }

        private static void SetQuote(char topMark, string exchange, string symbol, int depthCount, char side        
            , decimal price, int qty)
        {
        }

        /// <summary>
        /// Handles one foreign depth level at a time. It forwards the level to onBest10QuoteArrived
        /// without storing anything.
        /// </summary>
        public static void SetQuote(PI40080 pi40080)
        {
            try
            {
                string exch = pi40080.ExchangeNm == "SGX" ? "SIMEX" : pi40080.ExchangeNm == "EURX" ? "EUREX" : pi40080.ExchangeNm == "HKEX" ? "HKFE" : pi40080.ExchangeNm;

                pi40080.Price = GetForeignCommodityOrderPrice(exch, pi40080.Symbol, pi40080.Price);
                
                int iPosition = -1;
                // If Position does not parse, int.TryParse overwrites iPosition with 0, so
                // handlers receive 0 rather than the -1 set above.
                int.TryParse(pi40080.Position, out iPosition);

                if (onBest10QuoteArrived != null)
                {
                    // TopMark '0' marks the top level. Side 'B' is a bid, and any other side
                    // character is reported as an ask.
                    bool isTop = pi40080.TopMark == '0' ? true : false;

                    if (pi40080.Side == 'B')
                    {
                        onBest10QuoteArrived(exch, pi40080.Symbol, ixsaFen.BestTypeEnum.Bid, pi40080.Quantity, pi40080.Price, isTop, iPosition);
                    }
                    else
                    {
                        onBest10QuoteArrived(exch, pi40080.Symbol, ixsaFen.BestTypeEnum.Ask, pi40080.Quantity, pi40080.Price, isTop, iPosition);
                    }
                }
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog("QuoteReport.SetQuote(40080):" + ex.Message);
            }
        }

        /// <summary>
        /// Builds bid and ask clsBest5 snapshots from five levels, stores them, and raises
        /// onBast5QuoteArrived per side. Change detection compares only total quantity.
        /// </summary>
        private static void SetQuote(string symbol, PI20080.FIVE_LEVEL_PRICE[] BUY_DEPTH, PI20080.FIVE_LEVEL_PRICE[] SELL_DEPTH)
        {
            try
            {
                int[] bQty = new int[5];
                int[] sQty = new int[5];

                double[] bPrice = new double[5];
                double[] sPrice = new double[5];

                for (int i = 0; i < 5; i++)
                {
                    bPrice[i] = Convert.ToDouble(BUY_DEPTH[i].PRICE);
                    sPrice[i] = Convert.ToDouble(SELL_DEPTH[i].PRICE);

                    sQty[i] = Convert.ToInt32(SELL_DEPTH[i].QUANTITY);
                    bQty[i] = Convert.ToInt32(BUY_DEPTH[i].QUANTITY);
                }

                // The key is built from the enum name, so it reads symbol_Bid.
                // GetPriceFormBest5Level builds the same key and depends on this format.
                string key = symbol + "_" + ixsaFen.BestTypeEnum.Bid.ToString();
                ixsaFen.clsBest5 bestB = new ixsaFen.clsBest5(symbol, ixsaFen.BestTypeEnum.Bid, bPrice, bQty);
                // Stays true on a symbol's first snapshot, so the first update always fires.
                bool bIsBestChanged = true;

                lock (LastBest5HT)
                {
                    if (LastBest5HT.Contains(key))
                    {
                        // Totals that match the stored snapshot count as unchanged even if prices
                        // moved. The new snapshot still replaces the old one.
                        if (((ixsaFen.clsBest5)LastBest5HT[key]).GetTotalQty() == bestB.GetTotalQty())
                        {
                            bIsBestChanged = false;
                        }

                        LastBest5HT[key] = bestB;
                    }
                    else
                    {
                        LastBest5HT.Add(key, bestB);
                    }
                }

                key = symbol + "_" + ixsaFen.BestTypeEnum.Ask.ToString();
                ixsaFen.clsBest5 best = new ixsaFen.clsBest5(symbol, ixsaFen.BestTypeEnum.Ask, sPrice, sQty);
                bool bIsBestChanged1 = true;

                lock (LastBest5HT)
                {
                    if (LastBest5HT.Contains(key))
                    {
                        if (((ixsaFen.clsBest5)LastBest5HT[key]).GetTotalQty() == best.GetTotalQty())
                        {
                            bIsBestChanged1 = false;
                        }

                        LastBest5HT[key] = best;
                    }
                    else
                    {
                        LastBest5HT.Add(key, best);
                    }
                }

                // An event is suppressed only when the side's total is zero or less and matches
                // the previous total. For example, totals 0 after 0 are skipped, 0 after 40 fires,
                // and 40 after 40 fires.
                if (bestB.GetTotalQty() > 0 || bIsBestChanged)
                {
                    if (onBast5QuoteArrived != null)
                        onBast5QuoteArrived(symbol, bestB);
                }

                if (best.GetTotalQty() > 0 || bIsBestChanged1)
                {
                    if (onBast5QuoteArrived != null)
                        onBast5QuoteArrived(symbol, best);
                }
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog("FillBest5:" + ex.Message);
            }
        }
       
        /// <summary>
        /// Reads the stored domestic depth for one side and lets clsBest5.GetBest5Price pick the
        /// level for tick. It returns false when no snapshot exists, leaving rtnPrice at 0.
        /// </summary>
        public static bool GetPriceFormBest5Level(string ComID, int tick, bool Bid, out double rtnPrice)
        {
            rtnPrice = 0;

            try
            {
                string key = ComID + "_" + (Bid ? BestTypeEnum.Bid.ToString() : BestTypeEnum.Ask.ToString());

                if (LastBest5HT.Contains(key))
                {
                    ixsaFen.clsBest5 best = (ixsaFen.clsBest5)LastBest5HT[key];
                    return best.GetBest5Price(tick, out rtnPrice);
                }               
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog("QuoteReport.GetPriceFormBest5Level:" + ex.Message);
            }

            return false;
        }

        /// <summary>
        /// Moves Price by |ticks| steps, up for positive ticks and down otherwise. The gap is
        /// recomputed from the current rtnPrice at each step, because the stock-linked and option
        /// gap functions take the price level as input.
        /// </summary>
        public static bool GetPriceFormTick(ixsaFen.CommodityBase CommBase, double Price, int ticks, out double rtnPrice)
        {
            rtnPrice = Price;

            double tickP = 0;
            
            // With ticks of 0 the loop does not run, and Price is returned unrounded.
            int cnt = Math.Abs(ticks);
            for (int i = 0; i < cnt; i++)
            {
                // A commodity that is neither 'F' nor 'O' leaves tickP at 0, so each step only
                // re-rounds the price.
                if (CommBase.ComType == 'F' && CommBase.ContractType != '2')
                {
                    tickP = ixsaFen.Function.GetFutQuoteGap(CommBase.ComName, CommBase.Tick);
                }
                else if (CommBase.ComType == 'F' && CommBase.ContractType == '2')
                {
                    tickP = ixsaFen.Function.GetStkFutQuoteGap(rtnPrice);
                }
                else if (CommBase.ComType == 'O')
                {
                    if (CommBase.ContractType != '2')
                    {
                        tickP = ixsaFen.Function.GetOptQuoteGap(CommBase.ComName, rtnPrice, CommBase.Tick);
                    }
                    else
                    {
                        tickP = ixsaFen.Function.GetStkOptQuoteGap(rtnPrice);
                    }
                }

                if (ticks > 0)
                {
                    // Rounding to DotLen after every step keeps floating-point drift from
                    // accumulating; for example, a 0.5 gap with ticks -2 from 100 gives 99.5 and
                    // then 99.0.
                    rtnPrice = Math.Round(rtnPrice + tickP, CommBase.DotLen, MidpointRounding.AwayFromZero);
                }
                else
                {
                    rtnPrice = Math.Round(rtnPrice - tickP, CommBase.DotLen, MidpointRounding.AwayFromZero);
                }
            }

            // Returns true unconditionally, so success says nothing about whether the commodity
            // type was recognized.
            return true;
        }
        #endregion
        #endregion
    }
}
