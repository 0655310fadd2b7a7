// Part of the stand-in for the broker's servers: the simulated market that the quote and trade stand-ins share.
// Each contract of the product file starts at its reference price; a watched symbol (a quote subscription or a working
// order) trades at random pauses of a few seconds (the nearest month and the underlyings every 1-3 s, later months and
// spreads every 3-9 s): a random walk of up to two price steps (the product's tick, or the exchange's price bands for
// domestic options and stock futures), kept inside the contract's rise/fall limits, with a five-level book around the
// last price. The weighted index and the stocks under the stock futures are quoted the same way.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;

namespace Stubs
{
    internal sealed class MarketQuote
    {
        public string Symbol;
        public Contract Contract;
        public decimal Last, Open, High, Low, Reference, Rise, Fall, Tick;
        public int LastQty, TotalQty;
        public decimal[] BidPrices = new decimal[Market.Levels], AskPrices = new decimal[Market.Levels];
        public int[] BidQtys = new int[Market.Levels], AskQtys = new int[Market.Levels];   // 5 levels, [0] best; an empty level has price and quantity 0
        public DateTime Time;                                                             // time of the last trade
        public DateTime Next;                                                             // time of its next trade while watched

        public MarketQuote Copy()
        {
            MarketQuote q = (MarketQuote)MemberwiseClone();
            q.BidPrices = (decimal[])BidPrices.Clone();
            q.AskPrices = (decimal[])AskPrices.Clone();
            q.BidQtys = (int[])BidQtys.Clone();
            q.AskQtys = (int[])AskQtys.Clone();
            return q;
        }
    }

    internal static class Market
    {
        public const int Levels = 5;
        public const int IntervalMilliseconds = 250;   // the market's clock: each watched symbol trades when its Next time comes
        /// <summary>The weighted index among the underlyings (Get/Watch also take a stock future's stock number).</summary>
        public const string IndexSymbol = "TAIEX";

        private static readonly object sync = new object();
        private static readonly Dictionary<string, MarketQuote> quotes = new Dictionary<string, MarketQuote>();
        private static readonly HashSet<string> watched = new HashSet<string>();
        private static readonly object moving = new object();
        private static readonly Random random = new Random();
        private static Timer timer;

        /// <summary>After each trade of a watched symbol, with a copy of its quote (raised on the market's timer thread).</summary>
        public static event Action<MarketQuote> Moved;

        /// <summary>A copy of the symbol's current quote; null for a symbol the product file doesn't list (nor an underlying).</summary>
        public static MarketQuote Get(string symbol)
        {
            lock (sync)
            {
                MarketQuote q = Find(symbol);
                return q == null ? null : q.Copy();
            }
        }

        /// <summary>Keeps the symbol trading on the market's timer; false for an unknown symbol.</summary>
        public static bool Watch(string symbol)
        {
            lock (sync)
            {
                MarketQuote q = Find(symbol);
                if (q == null) return false;
                watched.Add(q.Symbol);
                if (timer == null) timer = new Timer(Move, null, IntervalMilliseconds, IntervalMilliseconds);
                return true;
            }
        }

        private static MarketQuote Find(string symbol)
        {
            if (string.IsNullOrEmpty(symbol)) return null;
            string key = symbol.Trim();
            MarketQuote q;
            if (quotes.TryGetValue(key, out q)) return q;
            Contract c = ProductCatalogue.Default.FindContract(key) ?? Underlying(key);
            if (c == null) return null;
            q = new MarketQuote();
            q.Symbol = c.Symbol;
            q.Contract = c;
            q.Reference = c.RefPrice;
            q.Rise = c.RisePrice;
            q.Fall = c.FallPrice;
            q.Tick = c.Product.Tick;
            // The opening trade at the reference price.
            q.Last = q.Open = q.High = q.Low = c.RefPrice;
            q.LastQty = q.TotalQty = random.Next(1, 11);
            q.Time = DateTime.Now;
            q.Next = q.Time.AddMilliseconds(Pause(q));
            SetBook(q);
            quotes[key] = q;
            return q;
        }

        /// <summary>
        /// The underlyings of the domestic products, quoted like a contract: the weighted index (IndexSymbol, from the
        /// index futures' reference price, by 0.01, no limits) and the stocks of the stock futures (by their stock
        /// number, from the stock future's reference price, by the stock price bands, ±10%).
        /// </summary>
        private static Contract Underlying(string code)
        {
            Product future = code == IndexSymbol
                ? ProductCatalogue.Default.Products.FirstOrDefault(p => p.IsDomestic && !p.IsOption && p.ContractType == '1')
                : ProductCatalogue.Default.Products.FirstOrDefault(p => p.IsDomestic && !p.IsOption && p.StockNo == code);
            if (future == null) return null;
            Product p = new Product();
            p.Exchange = "TIMEX";
            p.ComId = code;
            p.Name = code == IndexSymbol ? "加權指數" : future.StockNo;
            p.ComType = 'S';
            p.ContractType = code == IndexSymbol ? '1' : '2';
            p.Tick = 0.01m;
            p.RefPrice = future.RefPrice;
            p.LimitPercent = code == IndexSymbol ? 0 : 10;
            Contract c = new Contract();
            c.Product = p;
            c.Symbol = code;
            c.YM = "";
            c.Hot = true;
            c.RefPrice = p.RefPrice;
            if (p.LimitPercent > 0)
            {
                decimal rise = p.RefPrice * 1.1m, fall = p.RefPrice * 0.9m;
                c.RisePrice = Math.Floor(rise / ProductCatalogue.TickAt(p, rise)) * ProductCatalogue.TickAt(p, rise);
                c.FallPrice = Math.Ceiling(fall / ProductCatalogue.TickAt(p, fall)) * ProductCatalogue.TickAt(p, fall);
            }
            return c;
        }

        /// <summary>The pause before a symbol's next trade: the nearest month (and an underlying) 1-3 s, the others 3-9 s.</summary>
        private static int Pause(MarketQuote q)
        {
            return q.Contract.Hot ? random.Next(1000, 3001) : random.Next(3000, 9001);
        }

        private static bool HasLimits(MarketQuote q)
        {
            return q.Rise != 0 || q.Fall != 0;
        }

        /// <summary>The next price up from a price on the grid.</summary>
        public static decimal StepUp(Contract c, decimal price)
        {
            return price + ProductCatalogue.TickAt(c.Product, price);
        }

        /// <summary>The next price down from a price on the grid (the step of the band just below it).</summary>
        public static decimal StepDown(Contract c, decimal price)
        {
            return price - ProductCatalogue.TickAt(c.Product, price - c.Product.Tick);
        }

        /// <summary>A price is tradable when it lies inside the limits (or, with none, above zero; a spread may be at or below zero).</summary>
        private static bool Tradable(MarketQuote q, decimal price)
        {
            if (HasLimits(q)) return price >= q.Fall && price <= q.Rise;
            return price > 0 || q.Contract.YM2.Length > 0;
        }

        private static void SetBook(MarketQuote q)
        {
            decimal bid = q.Last, ask = q.Last;
            for (int i = 0; i < Levels; i++)
            {
                bid = StepDown(q.Contract, bid);
                ask = StepUp(q.Contract, ask);
                bool bidOk = Tradable(q, bid), askOk = Tradable(q, ask);
                q.BidPrices[i] = bidOk ? bid : 0;
                q.BidQtys[i] = bidOk ? random.Next(1, 51) : 0;
                q.AskPrices[i] = askOk ? ask : 0;
                q.AskQtys[i] = askOk ? random.Next(1, 51) : 0;
            }
        }

        private static void Move(object state)
        {
            // A slow listener makes the next tick wait instead of overlapping, so listeners see the moves in order.
            if (!Monitor.TryEnter(moving)) return;
            try { MoveWatched(); }
            finally { Monitor.Exit(moving); }
        }

        private static void MoveWatched()
        {
            List<MarketQuote> moved = new List<MarketQuote>();
            lock (sync)
            {
                foreach (string symbol in watched)
                {
                    MarketQuote q = quotes[symbol];
                    if (DateTime.Now < q.Next) continue;
                    q.Next = DateTime.Now.AddMilliseconds(Pause(q));
                    int steps = random.Next(-2, 3);
                    decimal price = q.Last;
                    for (int i = 0; i < Math.Abs(steps); i++)
                    {
                        decimal next = steps > 0 ? StepUp(q.Contract, price) : StepDown(q.Contract, price);
                        if (!Tradable(q, next)) break;
                        price = next;
                    }
                    q.Last = price;
                    q.LastQty = random.Next(1, 11);
                    q.TotalQty += q.LastQty;
                    if (price > q.High) q.High = price;
                    if (price < q.Low) q.Low = price;
                    q.Time = DateTime.Now;
                    SetBook(q);
                    moved.Add(q.Copy());
                }
            }
            Action<MarketQuote> handler = Moved;
            if (handler == null) return;
            foreach (MarketQuote q in moved)
            {
                try { handler(q); }
                catch (Exception ex) { Trace.WriteLine("market listener failed: " + ex); }
            }
        }
    }
}
