// Stands in for the quote lists, quote requests and subscriptions and the product look-ups of the broker API's quote
// connection Intelligence.QuoteCom. Quotes come from the simulated market (stubs/Server/Market.cs): a request answers
// the current quote at once, a subscription sends the symbol's packages on each of its moves, through the connection's
// event thread while it is logged in. The product look-ups answer from the product file (stubs/Server/Products.cs).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Package;
using Stubs;

namespace Intelligence
{
    public partial class QuoteCom
    {
        /// <summary>The domestic quote list: RETRIVE_QUOTELIST with flag byte 0 at its start and 1 at its end.</summary>
        public void RetriveQuoteList()
        {
            events.Post(() =>
            {
                int count = ProductCatalogue.Default.Products.Where(p => p.IsDomestic).Sum(p => p.Contracts.Count);
                RaiseStatus(COM_STATUS.RETRIVE_QUOTELIST, ListMessage(0, "TIMEX"));
                RaiseStatus(COM_STATUS.RETRIVE_QUOTELIST, ListMessage(1, "TIMEX " + count));
            });
        }

        private static byte[] ListMessage(byte flag, string text)
        {
            byte[] body = Encoding.UTF8.GetBytes(text);
            byte[] msg = new byte[body.Length + 1];
            msg[0] = flag;
            body.CopyTo(msg, 1);
            return msg;
        }

        /// <summary>A foreign exchange's quote list, recovered as the topic "IDC&lt;exchange&gt;.xml" that ends with END.</summary>
        public void RetriveQuoteList(MARKET_EXCHANGE exchange, MARKET_FLAG flag)
        {
            string name = exchange == MARKET_EXCHANGE.EUREX ? "EURX" : exchange == MARKET_EXCHANGE.HKEX ? "HKEX" : ProductCatalogue.ExchangeName(exchange);
            string topic = "IDC" + name + ".xml";
            events.Post(() =>
            {
                string ex = ProductCatalogue.ExchangeName(name);
                uint count = (uint)ProductCatalogue.Default.Products.Where(p => p.Exchange == ex).Sum(p => p.Contracts.Count);
                RaiseRecover(topic, RECOVER_STATUS.BEGIN, 0);
                RaiseRecover(topic, RECOVER_STATUS.END, count);
            });
        }

        #region quotes: requests and subscriptions
        // What this connection subscribed: contracts (domestic or foreign), the weighted index (Market.IndexSymbol) and
        // stocks (by number); each with the day high and low last published, for the high/low packages.
        private readonly Dictionary<string, decimal[]> fed = new Dictionary<string, decimal[]>();
        private bool listening;

        private static string Bare(string symbol)
        {
            symbol = (symbol ?? "").Trim();
            return symbol.StartsWith("TW.") ? symbol.Substring(3) : symbol;
        }

        /// <summary>The current quote of a listed contract of the wanted side (domestic or foreign); null otherwise.</summary>
        private static MarketQuote ContractQuote(string symbol, bool domestic)
        {
            Contract c = ProductCatalogue.Default.FindContract(Bare(symbol));
            return c == null || c.Product.IsDomestic != domestic ? null : Market.Get(c.Symbol);
        }

        /// <summary>The current quote of a stock under a stock future (by its number); null otherwise.</summary>
        private static MarketQuote StockQuote(string stockNo)
        {
            stockNo = (stockNo ?? "").Trim();
            return stockNo.Length == 0 || stockNo == Market.IndexSymbol ? null : Market.Get(stockNo);
        }

        /// <summary>Sends a package from the connection's thread while it is logged in, as the server answers a request.</summary>
        private void Answer(Func<PackageBase> package)
        {
            events.Post(() =>
            {
                if (comStatus == COM_STATUS.LOGINED) RaiseMessage(package());
            });
        }

        private void Feed(MarketQuote q)
        {
            lock (fed)
            {
                if (!fed.ContainsKey(q.Symbol)) fed.Add(q.Symbol, new decimal[] { q.High, q.Low });
                if (!listening)
                {
                    listening = true;
                    Market.Moved += Market_Moved;
                }
            }
            Market.Watch(q.Symbol);
        }

        /// <summary>The current snapshot of a domestic contract (PI20026).</summary>
        public void RetriveLastPrice(string symbol)
        {
            MarketQuote q = ContractQuote(symbol, true);
            if (q != null) Answer(() => Snapshot20026(q));
        }

        /// <summary>The current snapshot of a foreign contract (PI40026); the session changes nothing here.</summary>
        public void RetriveLastPrice(MARKET_EXCHANGE exchange, MARKET_FLAG flag, FOREIGN_SESSION session, string symbol)
        {
            MarketQuote q = ContractQuote(symbol, false);
            if (q != null) Answer(() => Snapshot40026(q));
        }

        /// <summary>Starts a domestic contract's feed ("TW." + symbol): ticks PI20020, high/low PI20021, depth PI20080.</summary>
        public void SubQuote(string symbol)
        {
            MarketQuote q = ContractQuote(symbol, true);
            if (q != null) Feed(q);
        }

        /// <summary>Starts a foreign contract's feed: ticks PI40020, high/low in PI40026, depth levels PI40080.</summary>
        public void SubQuote(MARKET_EXCHANGE exchange, MARKET_FLAG flag, string symbol)
        {
            MarketQuote q = ContractQuote(symbol, false);
            if (q != null) Feed(q);
        }

        /// <summary>The weighted index now (PI31011, the value in hundredths).</summary>
        public void RetriveLastIndex(IdxKind kind)
        {
            MarketQuote q = Market.Get(Market.IndexSymbol);
            if (q == null) return;
            Answer(() =>
            {
                PI31011 p = new PI31011();
                p.IDX[0].VALUE = (long)(q.Last * 100);
                return p;
            });
        }

        /// <summary>Starts the index feed: PI31026 on each move.</summary>
        public void SubQuotesIndex()
        {
            MarketQuote q = Market.Get(Market.IndexSymbol);
            if (q != null) Feed(q);
        }

        /// <summary>A stock's last price (PI30026).</summary>
        public void RetriveLastPriceStock(string stockNo)
        {
            MarketQuote q = StockQuote(stockNo);
            if (q == null) return;
            Answer(() =>
            {
                PI30026 p = new PI30026();
                p.StockNo = q.Symbol;
                p.LastMatchPrice = q.Last;
                return p;
            });
        }

        /// <summary>Starts a stock's trade feed (PI31001); 0 when started, -1 for an unknown stock.</summary>
        public short SubQuotesMatch(string stockNo)
        {
            MarketQuote q = StockQuote(stockNo);
            if (q == null) return -1;
            Feed(q);
            return 0;
        }

        private void Market_Moved(MarketQuote q)
        {
            if (disposed)
            {
                Market.Moved -= Market_Moved;
                return;
            }
            decimal[] highLow;
            lock (fed)
            {
                if (!fed.TryGetValue(q.Symbol, out highLow)) return;
            }
            events.Post(() =>
            {
                if (comStatus != COM_STATUS.LOGINED) return;
                bool highLowMoved;
                lock (fed)
                {
                    highLowMoved = highLow[0] != q.High || highLow[1] != q.Low;
                    highLow[0] = q.High;
                    highLow[1] = q.Low;
                }
                foreach (PackageBase p in Packages(q, highLowMoved)) RaiseMessage(p);
            });
        }

        /// <summary>The packages of one move of a subscribed symbol.</summary>
        private static IEnumerable<PackageBase> Packages(MarketQuote q, bool highLowMoved)
        {
            Product product = q.Contract.Product;
            if (q.Symbol == Market.IndexSymbol)
            {
                PI31026 index = new PI31026();
                index.IDX[0].LastIndex = (long)(q.Last * 100);
                yield return index;
            }
            else if (product.ComType == 'S')
            {
                PI31001 stock = new PI31001();
                stock.StockNo = q.Symbol;
                stock.Match_Price = q.Last;
                yield return stock;
            }
            else if (product.IsDomestic)
            {
                PI20020 tick = new PI20020();
                tick.Symbol = q.Symbol;
                tick.Market = product.ComType;
                tick.Price = q.Last;
                tick.MatchQuantity = q.LastQty;
                tick.MatchTotalQty = q.TotalQty;
                tick.MatchTime = uint.Parse(q.Time.ToString("HHmmssff"));   // hhmmss and hundredths
                tick.LastItem = '1';
                yield return tick;
                if (highLowMoved)
                {
                    PI20021 highLow = new PI20021();
                    highLow.Symbol = q.Symbol;
                    highLow.DayHighPrice = q.High;
                    highLow.DayLowPrice = q.Low;
                    yield return highLow;
                }
                PI20080 depth = new PI20080();
                depth.Symbol = q.Symbol;
                FillDepth(q, depth.BUY_DEPTH, depth.SELL_DEPTH);
                yield return depth;
            }
            else
            {
                PI40020 tick = new PI40020();
                tick.ExchangeNm = product.QuoteExchange;
                tick.Symbol = q.Symbol;
                tick.ComType = product.ComType;
                tick.Price = q.Last;
                tick.Quantity = q.LastQty;
                tick.TotalQty = q.TotalQty;
                tick.TradeTime = q.Time.ToString("HH:mm:ss");
                yield return tick;
                if (highLowMoved) yield return Snapshot40026(q);
                // Each level by its position (1 = best, TopMark '0'); an empty level has price and quantity 0.
                for (int side = 0; side < 2; side++)
                    for (int i = 0; i < Market.Levels; i++)
                    {
                        PI40080 level = new PI40080();
                        level.ExchangeNm = product.QuoteExchange;
                        level.Symbol = q.Symbol;
                        level.Position = (i + 1).ToString();
                        level.Side = side == 0 ? 'B' : 'S';
                        level.TopMark = i == 0 ? '0' : '1';
                        level.Price = side == 0 ? q.BidPrices[i] : q.AskPrices[i];
                        level.Quantity = side == 0 ? q.BidQtys[i] : q.AskQtys[i];
                        yield return level;
                    }
            }
        }

        private static void FillDepth(MarketQuote q, PI20080.FIVE_LEVEL_PRICE[] buy, PI20080.FIVE_LEVEL_PRICE[] sell)
        {
            for (int i = 0; i < Market.Levels; i++)
            {
                buy[i].PRICE = q.BidPrices[i];
                buy[i].QUANTITY = q.BidQtys[i];
                sell[i].PRICE = q.AskPrices[i];
                sell[i].QUANTITY = q.AskQtys[i];
            }
        }

        private static PI20026 Snapshot20026(MarketQuote q)
        {
            PI20026 p = new PI20026();
            p.Symbol = q.Symbol;
            p.DayHighPrice = q.High;
            p.DayLowPrice = q.Low;
            p.MatchPrice = q.Last;
            p.ReferencePrice = q.Reference;
            p.FirstMatchPrice = q.Open;
            p.MatchTotalQty = q.TotalQty;
            FillDepth(q, p.BUY_DEPTH, p.SELL_DEPTH);
            return p;
        }

        private static PI40026 Snapshot40026(MarketQuote q)
        {
            PI40026 p = new PI40026();
            p.ExchangeNm = q.Contract.Product.QuoteExchange;
            p.Symbol = q.Symbol;
            p.LastPrice = q.Last;
            p.DayHighPrice = q.High;
            p.DayLowPrice = q.Low;
            p.ReferencePrice = q.Reference;
            p.OpenPrice = q.Open;
            p.LastQty = q.LastQty;
            p.DayTradeQty = q.TotalQty;
            for (int i = 0; i < Market.Levels; i++)
            {
                p.BUY_DEPTH[i].PRICE = q.BidPrices[i];
                p.BUY_DEPTH[i].QUANTITY = q.BidQtys[i];
                p.SELL_DEPTH[i].PRICE = q.AskPrices[i];
                p.SELL_DEPTH[i].QUANTITY = q.AskQtys[i];
                if (q.BidQtys[i] > 0) p.BuyDepthCount++;
                if (q.AskQtys[i] > 0) p.SellDepthCount++;
            }
            return p;
        }
        #endregion

        private static PI40003 ProductBase(Contract c)
        {
            PI40003 b = new PI40003();
            b.Comid = c.Product.ComId;
            b.ComType = c.Product.ComType;
            b.ClosePrice = c.RefPrice;
            b.ExpiredDate = c.Expiry.ToString("yyyyMMdd");
            b.CP = c.CP;
            b.StrikePrice = c.Strike;
            return b;
        }

        /// <summary>The base of a foreign contract (its reference close price); null for an unknown symbol.</summary>
        public PI40003 GetProdcutBase(MARKET_EXCHANGE exchange, MARKET_FLAG flag, FOREIGN_SESSION session, string symbol)
        {
            Contract c = ProductCatalogue.Default.FindContract(symbol);
            return c == null || c.Product.IsDomestic ? null : ProductBase(c);
        }

        /// <summary>A foreign symbol: future "ES-2603", option "ESO-2603C6000"; with a second month a spread.</summary>
        public string GenForeignFullComID(MARKET_EXCHANGE exchange, MARKET_FLAG flag, string comId, string ym, string day, string cp, string strike)
        {
            if (string.IsNullOrEmpty(comId) || ym == null || ym.Length < 4) return "";
            decimal value;
            decimal.TryParse(strike, NumberStyles.Number, CultureInfo.InvariantCulture, out value);
            return ProductCatalogue.ForeignSymbol(comId, ym, cp != null && cp.Length > 0 ? cp[0] : ' ', value);
        }

        public string GenForeignFullComID(MARKET_EXCHANGE exchange, MARKET_FLAG flag, string comId, string ym, string day, string cp, string strike, string ym2)
        {
            if (flag != MARKET_FLAG.SPREAD || string.IsNullOrEmpty(ym2))
                return GenForeignFullComID(exchange, flag, comId, ym, day, cp, strike);
            if (string.IsNullOrEmpty(comId) || ym == null || ym.Length < 6 || ym2.Length < 6) return "";
            return ProductCatalogue.ForeignSpread(ProductCatalogue.ExchangeName(exchange), comId, ym, ym2);
        }

        /// <summary>The listed months (yyyyMM) of a foreign product; an option flag asks for its options.</summary>
        public List<string> GetFProductListOfYM(MARKET_EXCHANGE exchange, MARKET_FLAG flag, FOREIGN_SESSION session, string comName)
        {
            Product p = ProductCatalogue.Default.FindForeign(ProductCatalogue.ExchangeName(exchange), comName, flag == MARKET_FLAG.OPTION ? (bool?)true : null);
            return p == null ? new List<string>() : new List<string>(p.Months);
        }

        /// <summary>The contracts of a foreign exchange (futures for a regular flag, options for an option flag), of one product if named.</summary>
        public List<PI40003> GetProductList(MARKET_EXCHANGE exchange, MARKET_FLAG flag, FOREIGN_SESSION session, int kind, string comName)
        {
            string ex = ProductCatalogue.ExchangeName(exchange);
            return ProductCatalogue.Default.Products
                .Where(p => p.Exchange == ex && p.IsOption == (flag == MARKET_FLAG.OPTION) && (string.IsNullOrEmpty(comName) || p.ComId == comName))
                .SelectMany(p => p.Contracts).Select(ProductBase).ToList();
        }
    }
}
