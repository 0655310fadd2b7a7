// Part of the stand-in for the broker's trade server: the orders of each account and their fills against the simulated
// market (Market.cs): a limit buy fills when the ask reaches its price, a limit sell when the bid does, a market order at
// once; on entry an order takes the book level by level (partial fills), a resting one fills at its price when the market
// moves through it; IOC/FOK that can't fill at once are cancelled; a foreign stop order waits for its trigger price.
// Each fill becomes open lots (first in, first out) and closed-out pairs; the positions, cover, inventory and margin
// answers are computed from them, the current market and the money of stubdata/currencies.csv. Error codes and their
// texts are stubdata/messages.csv. Reports go to every connection subscribed to the account (its report recovery).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Intelligence;
using Package;
using Smart;

namespace Stubs
{
    /// <summary>An order or a cancel/change as a connection sends it.</summary>
    internal sealed class OrderRequest
    {
        public bool Foreign;
        public ORDER_TYPE Type;
        public long RequestId;
        public string BrokerId = "", Account = "", Trader = "", OrderNo = "", Cnt = "", WebId = "";
        public Contract Contract;
        public char Side, PriceMark, TimeInForce, PositionEffect, FrontOffice = ' ';
        public decimal Price, StopPrice;
        public int Qty;
        public string Fcm = "", FcmAccount = "", Source = "", KeyIn = "";
    }

    internal sealed class ServerOrder
    {
        public bool Foreign;
        public long RequestId;
        public string BrokerId, Account, Trader, OrderNo, Cnt, WebId, ClientTime;
        public Contract Contract;
        public char Side, PriceMark, TimeInForce, PositionEffect, FrontOffice;
        public decimal Price, StopPrice, FilledAmount;
        public int Qty, Leave, Cum;
        public bool Triggered;
        public string Fcm, FcmAccount, Source, KeyIn;

        /// <summary>Stop orders (3 stop market, 4 stop limit) wait for their trigger price.</summary>
        public bool IsStop { get { return PriceMark == '3' || PriceMark == '4'; } }
        public bool IsMarket { get { return PriceMark == 'M' || PriceMark == '3'; } }
    }

    internal sealed class Lot
    {
        public Contract Contract;
        public char Side;
        public int Qty;
        public decimal Price;
        public string TradeDate, OrderNo, MatchNo;
    }

    /// <summary>A closed-out pair: an open lot (or part of it) and the fill that closed it.</summary>
    internal sealed class ClosedPair
    {
        public Lot Open, Close;
        public int Qty;
        public decimal Profit, Fee, Tax;
    }

    internal sealed class FillRecord
    {
        public Contract Contract;
        public char Side;
        public int Qty;
        public decimal Price, Fee, Tax;
    }

    internal sealed class TradingAccount
    {
        public string BrokerId, Account;
        public readonly List<ServerOrder> Orders = new List<ServerOrder>();
        public readonly List<Lot> Lots = new List<Lot>();                 // open lots, oldest first
        public readonly List<ClosedPair> Closed = new List<ClosedPair>();
        public readonly List<FillRecord> Fills = new List<FillRecord>();
        /// <summary>The order reports and fills sent, in order, replayed at a report recovery: (foreign, trader, package).</summary>
        public readonly List<Tuple<bool, string, PackageBase>> Journal = new List<Tuple<bool, string, PackageBase>>();
        public readonly List<TaiFexCom> Listeners = new List<TaiFexCom>();
    }

    internal static class Trading
    {
        public const string AllSymbols = "**********";
        private const decimal PriceScale = 1000000m;   // foreign prices and strikes travel ×1,000,000

        private static readonly object sync = new object();
        private static readonly Dictionary<string, TradingAccount> accounts = new Dictionary<string, TradingAccount>();
        private static int orderCount, foreignOrderCount, cntCount, matchCount;
        private static Dictionary<int, string> messages;
        private static Dictionary<string, string[]> currencies;

        static Trading()
        {
            Market.Moved += OnMarketMoved;
        }

        private static CultureInfo Inv { get { return CultureInfo.InvariantCulture; } }
        private static string Text(decimal value) { return value.ToString("0.########", Inv); }
        private static string Scaled(decimal value) { return Math.Round(value * PriceScale).ToString("0", Inv); }
        private static string Today { get { return DateTime.Today.ToString("yyyyMMdd"); } }
        private static string ReportTime { get { return DateTime.Now.ToString("HHmmssfff"); } }

        #region data files
        public static string Message(int code)
        {
            lock (sync)
            {
                if (messages == null)
                {
                    messages = new Dictionary<int, string>();
                    foreach (Dictionary<string, string> row in DataFiles.ReadCsv("messages.csv"))
                        messages[int.Parse(row["Code"], Inv)] = row["Message"];
                }
                string text;
                return messages.TryGetValue(code, out text) ? text : "";
            }
        }

        /// <summary>A column of stubdata/currencies.csv for a currency (0 for a currency it doesn't list).</summary>
        private static decimal Money(string currency, string column)
        {
            if (currencies == null)
            {
                currencies = new Dictionary<string, string[]>();
                foreach (Dictionary<string, string> row in DataFiles.ReadCsv("currencies.csv"))
                    currencies[row["Currency"]] = new string[] { row["RateToNTD"], row["FeePerLot"], row["OpeningBalance"] };
            }
            string[] values;
            if (!currencies.TryGetValue(currency, out values)) return 0;
            int index = column == "RateToNTD" ? 0 : column == "FeePerLot" ? 1 : 2;
            return decimal.Parse(values[index], Inv);
        }

        private static IEnumerable<string> Currencies()
        {
            Money("NTD", "RateToNTD");
            return currencies.Keys;
        }
        #endregion

        private static TradingAccount Book(string brokerId, string account)
        {
            string key = (brokerId ?? "").Trim() + "-" + (account ?? "").Trim();
            TradingAccount book;
            if (!accounts.TryGetValue(key, out book))
            {
                book = new TradingAccount();
                book.BrokerId = (brokerId ?? "").Trim();
                book.Account = (account ?? "").Trim();
                accounts.Add(key, book);
            }
            return book;
        }

        private static void Listen(TradingAccount book, TaiFexCom connection)
        {
            book.Listeners.RemoveAll(c => !c.Alive);
            if (!book.Listeners.Contains(connection)) book.Listeners.Add(connection);
        }

        /// <summary>Sends a package to the account's connections; order reports and fills are kept for the report recovery.</summary>
        private static void Send(TradingAccount book, ServerOrder order, PackageBase package, bool journal)
        {
            if (journal) book.Journal.Add(Tuple.Create(order.Foreign, order.Trader, package));
            foreach (TaiFexCom connection in book.Listeners)
                if (connection.Alive) connection.Deliver(package);
        }

        #region orders
        public static void Submit(TaiFexCom connection, OrderRequest r)
        {
            lock (sync)
            {
                TradingAccount book = Book(r.BrokerId, r.Account);
                Listen(book, connection);
                if (r.Type == ORDER_TYPE.ORDER_TYPE_NEW_ORDER)
                    NewOrder(connection, book, r);
                else
                    ChangeOrder(connection, book, r);
            }
        }

        private static void NewOrder(TaiFexCom connection, TradingAccount book, OrderRequest r)
        {
            int error = 0;
            if (r.Contract == null) error = 2;
            else if (r.Qty <= 0) error = 3;
            else if (r.PriceMark != 'M' && r.PriceMark != '3' && r.Price <= 0 && r.Contract.YM2.Length == 0) error = 7;
            else if ((r.PriceMark == '3' || r.PriceMark == '4') && r.StopPrice <= 0) error = 8;
            if (error != 0)
            {
                connection.Deliver(Ack(r, "", r.Cnt, error));
                return;
            }
            ServerOrder order = new ServerOrder();
            order.Foreign = r.Foreign;
            order.RequestId = r.RequestId;
            order.BrokerId = book.BrokerId;
            order.Account = book.Account;
            order.Trader = r.Trader.Trim();
            order.OrderNo = r.Foreign ? "F" + (++foreignOrderCount).ToString("000000") : "A" + (++orderCount).ToString("0000");
            order.Cnt = (++cntCount).ToString("000000");
            order.WebId = r.WebId;
            order.ClientTime = DateTime.Now.ToString("yyyyMMddHHmmssfff");
            order.Contract = r.Contract;
            order.Side = r.Side;
            order.PriceMark = r.PriceMark;
            order.TimeInForce = r.TimeInForce;
            order.PositionEffect = r.PositionEffect;
            order.FrontOffice = r.FrontOffice;
            order.Price = r.PriceMark == 'M' || r.PriceMark == '3' ? 0 : r.Price;
            order.StopPrice = r.StopPrice;
            order.Qty = r.Qty;
            order.Fcm = r.Fcm;
            order.FcmAccount = r.FcmAccount;
            order.Source = r.Source;
            order.KeyIn = r.KeyIn;
            connection.Deliver(Ack(r, order.OrderNo, order.Cnt, 0));
            if (!order.IsMarket && OutsideLimits(order.Contract, order.Price))
            {
                Send(book, order, Report(order, 'I', r.RequestId, 0, 0, 4), true);
                return;
            }
            book.Orders.Add(order);
            order.Leave = order.Qty;
            Send(book, order, Report(order, 'I', r.RequestId, 0, order.Qty, 0), true);
            Market.Watch(order.Contract.Symbol);
            Match(book, order, Market.Get(order.Contract.Symbol), true);
        }

        private static void ChangeOrder(TaiFexCom connection, TradingAccount book, OrderRequest r)
        {
            string orderNo = r.OrderNo.Trim();
            ServerOrder order = book.Orders.FirstOrDefault(o => o.OrderNo == orderNo && o.Foreign == r.Foreign);
            if (order == null)
            {
                connection.Deliver(Ack(r, orderNo, r.Cnt, 5));
                return;
            }
            connection.Deliver(Ack(r, order.OrderNo, order.Cnt, 0));
            char function = Function(order.Foreign, r.Type);
            int before = order.Leave;
            if (order.Leave == 0)
            {
                Send(book, order, Report(order, function, r.RequestId, before, 0, 6), true);
                return;
            }
            switch (r.Type)
            {
                case ORDER_TYPE.ORDER_TYPE_CANCEL:
                    order.Leave = 0;
                    Send(book, order, Report(order, function, r.RequestId, before, 0, 0), true);
                    break;
                case ORDER_TYPE.ORDER_TYPE_CHANGE_QUANTITY:
                    if (r.Qty <= 0)
                    {
                        Send(book, order, Report(order, function, r.RequestId, before, before, 3), true);
                        return;
                    }
                    order.Leave -= Math.Min(r.Qty, order.Leave);
                    Send(book, order, Report(order, function, r.RequestId, before, order.Leave, 0), true);
                    break;
                case ORDER_TYPE.ORDER_TYPE_CHANGE_PRICE:
                    if (order.IsMarket || r.Price <= 0 && order.Contract.YM2.Length == 0) { Send(book, order, Report(order, function, r.RequestId, before, before, 7), true); return; }
                    if (OutsideLimits(order.Contract, r.Price)) { Send(book, order, Report(order, function, r.RequestId, before, before, 4), true); return; }
                    order.Price = r.Price;
                    Send(book, order, Report(order, function, r.RequestId, before, before, 0), true);
                    Match(book, order, Market.Get(order.Contract.Symbol), true);
                    break;
            }
        }

        /// <summary>The report's function: domestic I new, C quantity, D delete, R price; foreign O new, C cancel, M change.</summary>
        private static char Function(bool foreign, ORDER_TYPE type)
        {
            switch (type)
            {
                case ORDER_TYPE.ORDER_TYPE_NEW_ORDER: return foreign ? 'O' : 'I';
                case ORDER_TYPE.ORDER_TYPE_CANCEL: return foreign ? 'C' : 'D';
                case ORDER_TYPE.ORDER_TYPE_CHANGE_QUANTITY: return foreign ? 'M' : 'C';
                default: return foreign ? 'M' : 'R';
            }
        }

        private static bool OutsideLimits(Contract c, decimal price)
        {
            return (c.RisePrice != 0 || c.FallPrice != 0) && (price > c.RisePrice || price < c.FallPrice);
        }

        private static void OnMarketMoved(MarketQuote quote)
        {
            lock (sync)
            {
                foreach (TradingAccount book in accounts.Values)
                    foreach (ServerOrder order in book.Orders.Where(o => o.Leave > 0 && o.Contract.Symbol == quote.Symbol).ToList())
                        Match(book, order, quote, false);
            }
        }

        /// <summary>
        /// Fills what the market allows: on entry (or a price change) level by level at the book's prices; a resting order
        /// at its own price (a market order at the best price). IOC/FOK leave nothing working.
        /// </summary>
        private static void Match(TradingAccount book, ServerOrder order, MarketQuote quote, bool entry)
        {
            if (order.Leave == 0 || quote == null) return;
            if (order.IsStop && !order.Triggered)
            {
                if (order.Side == 'B' ? quote.Last < order.StopPrice : quote.Last > order.StopPrice) return;
                order.Triggered = true;
            }
            decimal[] prices = order.Side == 'B' ? quote.AskPrices : quote.BidPrices;
            int[] qtys = order.Side == 'B' ? quote.AskQtys : quote.BidQtys;
            List<int> levels = new List<int>();
            for (int i = 0; i < prices.Length; i++)
                if (qtys[i] > 0 && (prices[i] != 0 || order.Contract.YM2.Length > 0)
                    && (order.IsMarket || (order.Side == 'B' ? prices[i] <= order.Price : prices[i] >= order.Price)))
                    levels.Add(i);
            int available = levels.Sum(i => qtys[i]);
            if (order.TimeInForce == 'F' && available < order.Leave)
                levels.Clear();
            if (entry)
            {
                foreach (int i in levels)
                {
                    if (order.Leave == 0) break;
                    Execute(book, order, Math.Min(order.Leave, qtys[i]), prices[i]);
                }
            }
            else if (levels.Count > 0)
                Execute(book, order, Math.Min(order.Leave, available), order.IsMarket ? prices[levels[0]] : order.Price);
            if (order.TimeInForce != 'R' && order.Leave > 0)
            {
                int before = order.Leave;
                order.Leave = 0;
                Send(book, order, Report(order, order.Foreign ? 'C' : 'D', order.RequestId, before, 0, 0), true);
            }
        }

        /// <summary>A fill of an order: the account's lots and money, then the fill report.</summary>
        private static void Execute(TradingAccount book, ServerOrder order, int qty, decimal price)
        {
            order.Leave -= qty;
            order.Cum += qty;
            order.FilledAmount += qty * price;
            string matchNo = (++matchCount).ToString("00000000");
            Contract c = order.Contract;
            if (c.YM2.Length > 0)
            {
                // A calendar spread (far month minus near month): buying it sells the near month and buys the far one.
                Contract near = ProductCatalogue.Default.FindContract(ProductCatalogue.DomesticFuture(c.Product.ComId, c.YM));
                Contract far = ProductCatalogue.Default.FindContract(ProductCatalogue.DomesticFuture(c.Product.ComId, c.YM2));
                MarketQuote nearQuote = Market.Get(near.Symbol);
                decimal nearPrice = nearQuote == null ? near.RefPrice : nearQuote.Last;
                char nearSide = order.Side == 'B' ? 'S' : 'B';
                Apply(book, near, nearSide, qty, nearPrice, order.OrderNo, matchNo);
                Apply(book, far, order.Side, qty, nearPrice + price, order.OrderNo, matchNo);
                Send(book, order, Fill(order, qty, price, matchNo, near, nearSide, nearPrice, far, order.Side, nearPrice + price), true);
            }
            else
            {
                Apply(book, c, order.Side, qty, price, order.OrderNo, matchNo);
                Send(book, order, Fill(order, qty, price, matchNo, c, order.Side, price, null, ' ', 0), true);
            }
        }

        /// <summary>The money one point of a contract is worth: its contract value, times its price multiplier when it has one.</summary>
        private static decimal PointValue(Product p)
        {
            return p.PMultiplier > 0 ? p.ContractValue * p.PMultiplier : p.ContractValue;
        }

        private static decimal FeeOf(Contract c, int qty)
        {
            return Money(c.Product.Currency, "FeePerLot") * qty;
        }

        /// <summary>The transaction tax: TaxRate per thousand of the contract value (whole NT dollars).</summary>
        private static decimal TaxOf(Contract c, decimal price, int qty)
        {
            decimal tax = Math.Abs(price) * PointValue(c.Product) * qty * c.Product.TaxRate / 1000;
            return c.Product.Currency == "NTD" ? Math.Round(tax, 0, MidpointRounding.AwayFromZero) : Math.Round(tax, 2);
        }

        /// <summary>A fill against the account's lots: it closes the oldest lots of the other side first, the rest opens a lot.</summary>
        private static void Apply(TradingAccount book, Contract c, char side, int qty, decimal price, string orderNo, string matchNo)
        {
            FillRecord fill = new FillRecord();
            fill.Contract = c;
            fill.Side = side;
            fill.Qty = qty;
            fill.Price = price;
            fill.Fee = FeeOf(c, qty);
            fill.Tax = TaxOf(c, price, qty);
            book.Fills.Add(fill);
            Lot close = new Lot { Contract = c, Side = side, Qty = qty, Price = price, TradeDate = Today, OrderNo = orderNo, MatchNo = matchNo };
            int remaining = qty;
            foreach (Lot open in book.Lots.Where(l => l.Contract.Symbol == c.Symbol && l.Side != side).ToList())
            {
                if (remaining == 0) break;
                int take = Math.Min(open.Qty, remaining);
                ClosedPair pair = new ClosedPair();
                pair.Open = new Lot { Contract = c, Side = open.Side, Qty = take, Price = open.Price, TradeDate = open.TradeDate, OrderNo = open.OrderNo, MatchNo = open.MatchNo };
                pair.Close = close;
                pair.Qty = take;
                pair.Profit = (price - open.Price) * take * PointValue(c.Product) * (open.Side == 'B' ? 1 : -1);
                pair.Fee = FeeOf(c, take) * 2;
                pair.Tax = TaxOf(c, open.Price, take) + TaxOf(c, price, take);
                book.Closed.Add(pair);
                open.Qty -= take;
                remaining -= take;
                if (open.Qty == 0) book.Lots.Remove(open);
            }
            if (remaining > 0)
                book.Lots.Add(new Lot { Contract = c, Side = side, Qty = remaining, Price = price, TradeDate = Today, OrderNo = orderNo, MatchNo = matchNo });
        }
        #endregion

        #region packages of orders
        private static PackageBase Ack(OrderRequest r, string orderNo, string cnt, int error)
        {
            if (r.Foreign)
            {
                PT03302 ack = new PT03302();
                ack.RequestId = r.RequestId;
                ack.TradeNo = orderNo;
                ack.WEBID = r.WebId;
                ack.CNT = cnt;
                ack.ErrCode = error;
                return ack;
            }
            PT02002 p = new PT02002();
            p.RequestId = r.RequestId;
            p.OrderNo = orderNo;
            p.WEBID = r.WebId;
            p.CNT = cnt;
            p.ErrorCode = error;
            p.FrontOffice = r.FrontOffice;
            return p;
        }

        private static PackageBase Report(ServerOrder o, char function, long requestId, int before, int after, int error)
        {
            Contract c = o.Contract;
            if (o.Foreign)
            {
                PT03310 p = new PT03310();
                p.BrokerId = o.BrokerId; p.Account = o.Account; p.AE = o.Trader;
                p.Exchange = c.Product.Exchange; p.Symbol = c.Product.ComId; p.ComYM = c.YM; p.CP = c.CP;
                p.StrikePrice = Scaled(c.Strike);
                p.ErrCode = error.ToString(Inv); p.ErrMsg = error == 0 ? "" : Message(error);
                p.TradeDate = Today; p.ORDNO = o.OrderNo;
                p.Price = Scaled(o.Price); p.StopPrice = Scaled(o.StopPrice);
                p.BeforeQty = before.ToString(Inv); p.AfterQty = after.ToString(Inv);
                p.CNT = o.Cnt; p.WEBID = o.WebId; p.ReportTime = ReportTime;
                p.FCM = o.Fcm; p.FFUT_ACCOUNT = o.FcmAccount; p.SOURCE = o.Source; p.KeyIn = o.KeyIn;
                p.OrderFunc = function; p.BS = o.Side; p.PriceFlag = o.PriceMark; p.TimeInForce = o.TimeInForce; p.PositionEffect = o.PositionEffect;
                return p;
            }
            PT02010 r = new PT02010();
            r.BrokerId = o.BrokerId; r.Account = o.Account; r.Trader = o.Trader; r.Symbol = c.Symbol;
            r.Code = error.ToString(Inv); r.ErrMsg = error == 0 ? "" : Message(error);
            r.TradeDate = Today; r.OrderNo = o.OrderNo; r.Price = Text(o.Price);
            r.BeforeQty = before.ToString(Inv); r.AfterQty = after.ToString(Inv);
            r.CNT = o.Cnt; r.WebID = o.WebId; r.RequestId = requestId.ToString(Inv);
            r.ClientOrderTime = o.ClientTime; r.ReportTime = ReportTime;
            r.FrontOffice = o.FrontOffice; r.OrderFunc = function; r.Side = o.Side; r.PriceMark = o.PriceMark;
            r.TimeInForce = o.TimeInForce; r.PositionEffect = o.PositionEffect;
            return r;
        }

        private static PackageBase Fill(ServerOrder o, int qty, decimal price, string matchNo, Contract leg1, char side1, decimal price1, Contract leg2, char side2, decimal price2)
        {
            Contract c = o.Contract;
            if (o.Foreign)
            {
                PT03311 p = new PT03311();
                p.BrokerId = o.BrokerId; p.Account = o.Account; p.AE = o.Trader;
                p.Exchange = c.Product.Exchange; p.Symbol = c.Product.ComId; p.ComYM = c.YM; p.CP = c.CP;
                p.StrikePrice = Scaled(c.Strike);
                p.DealDate = Today; p.ORDNO = o.OrderNo; p.PATSNo = matchNo; p.ReportTime = ReportTime;
                p.DealQty = qty.ToString(Inv); p.DealPrice = Scaled(price); p.AvgPrice = Scaled(o.FilledAmount / o.Cum);
                p.LeavesQty = o.Leave.ToString(Inv); p.CumQty = o.Cum.ToString(Inv);
                p.OrderFunc = 'O'; p.BS = o.Side;
                return p;
            }
            PT02011 f = new PT02011();
            f.BrokerId = o.BrokerId; f.Account = o.Account; f.Trader = o.Trader;
            f.TradeDate = Today; f.OrderNo = o.OrderNo; f.MarketNo = matchNo; f.ReportTime = ReportTime;
            f.Symbol = c.Symbol; f.DealQty = qty.ToString(Inv); f.DealPrice = Text(price);
            f.Symbol1 = leg1.Symbol; f.Qty1 = qty.ToString(Inv); f.DealPrice1 = Text(price1); f.BS1 = side1;
            f.Symbol2 = leg2 == null ? "" : leg2.Symbol; f.Qty2 = leg2 == null ? "0" : qty.ToString(Inv);
            f.DealPrice2 = Text(price2); f.BS2 = side2;
            f.LeaveQty = o.Leave.ToString(Inv); f.CumQty = o.Cum.ToString(Inv);
            f.Market = c.Product.ComType; f.Side = o.Side;
            return f;
        }
        #endregion

        #region report recovery
        /// <summary>Subscribes a connection to an account's reports and gives the reports and fills sent so far (domestic or foreign).</summary>
        public static List<PackageBase> Subscribe(TaiFexCom connection, string brokerId, string account, string trader, bool foreign)
        {
            lock (sync)
            {
                TradingAccount book = Book(brokerId, account);
                Listen(book, connection);
                string t = (trader ?? "").Trim();
                return book.Journal.Where(j => j.Item1 == foreign && (t.Length == 0 || j.Item2 == t)).Select(j => j.Item3).ToList();
            }
        }
        #endregion

        #region queries
        private static bool InArea(Contract c, string area)
        {
            return (area == "O") != c.Product.IsDomestic;
        }

        private static decimal LastOf(Contract c)
        {
            MarketQuote q = Market.Get(c.Symbol);
            return q == null ? c.RefPrice : q.Last;
        }

        /// <summary>Unrealised P&amp;L of a lot at a price (for an option its market value change).</summary>
        private static decimal Floating(Lot lot, decimal last)
        {
            return (last - lot.Price) * lot.Qty * PointValue(lot.Contract.Product) * (lot.Side == 'B' ? 1 : -1);
        }

        private static string StrikeOf(Contract c)
        {
            return c.CP == 'C' || c.CP == 'P' ? Text(c.Strike) : "";
        }

        /// <summary>The contract a query names by product, month, call/put and strike (exchange as the trade side or the feed spells it).</summary>
        public static Contract FindContract(string exchange, string comName, string comYM, string cp, string strike)
        {
            char callPut = (cp ?? "").Trim().Length > 0 ? cp.Trim()[0] : ' ';
            bool option = callPut == 'C' || callPut == 'P';
            decimal strikeValue;
            decimal.TryParse(strike, NumberStyles.Number, Inv, out strikeValue);
            ProductCatalogue catalogue = ProductCatalogue.Default;
            Product p = (exchange ?? "").Trim() == "TIMEX" || exchange == null || exchange.Trim().Length == 0
                ? catalogue.Products.FirstOrDefault(x => x.IsDomestic && x.IsOption == option && (x.ComId == comName || x.DDSCComID == comName))
                : catalogue.FindForeign(exchange, comName, option);
            if (p == null) return null;
            return p.Contracts.FirstOrDefault(c => c.YM == comYM && c.YM2.Length == 0 && (!option || (c.CP == callPut && c.Strike == strikeValue)));
        }

        public static P001616 PositionSum(bool owned, string area, string brokerId, string account, string trader)
        {
            P001616 answer = new P001616();
            if (!owned) return answer;
            lock (sync)
            {
                List<P001616_2> rows = new List<P001616_2>();
                foreach (IGrouping<string, Lot> position in Book(brokerId, account).Lots.Where(l => InArea(l.Contract, area)).GroupBy(l => l.Contract.Symbol))
                {
                    Contract c = position.First().Contract;
                    int qty = position.Sum(l => l.Qty);
                    decimal last = LastOf(c);
                    P001616_2 row = new P001616_2();
                    row.BrokerId = brokerId; row.Account = account; row.Trader = trader;
                    row.Exchange = c.Product.Exchange; row.ComType = c.Product.ComType.ToString(); row.ComID = c.Product.ComId;
                    row.ComYM = c.YM; row.CP = c.CP == ' ' ? "" : c.CP.ToString(); row.StrikePrice = StrikeOf(c);
                    row.BS = position.First().Side.ToString(); row.OTQty = qty.ToString(Inv);
                    row.DealPrice = Text(Math.Round(position.Sum(l => l.Price * l.Qty) / qty, 6));
                    row.TrdPrice = row.DealPrice; row.MPrice = Text(last);
                    row.PRTLOS = Text(position.Sum(l => Floating(l, last)));
                    row.Currency = c.Product.Currency; row.DeliveryDate = c.Expiry.ToString("yyyyMMdd");
                    rows.Add(row);
                }
                answer.p001616_2 = rows.ToArray();
            }
            return answer;
        }

        public static P001618 PositionDetail(bool owned, string area, string brokerId, string account, string trader)
        {
            P001618 answer = new P001618();
            if (!owned) return answer;
            lock (sync)
            {
                List<P001618_2> rows = new List<P001618_2>();
                foreach (Lot lot in Book(brokerId, account).Lots.Where(l => InArea(l.Contract, area)))
                {
                    Contract c = lot.Contract;
                    decimal last = LastOf(c);
                    P001618_2 row = new P001618_2();
                    row.BrokerId = brokerId; row.Account = account; row.Trader = trader;
                    row.Exchange = c.Product.Exchange; row.ComType = c.Product.ComType; row.ComID = c.Product.ComId;
                    row.ComYM = c.YM; row.CP = c.CP; row.StrikePrice = StrikeOf(c); row.BS = lot.Side;
                    row.Qty = lot.Qty.ToString(Inv); row.DealPrice = Text(lot.Price); row.TrdPrice = row.DealPrice;
                    row.MPrice = Text(last); row.PRTLOS = Text(Floating(lot, last));
                    row.TradeDate = lot.TradeDate; row.OrdNo = lot.OrderNo; row.MarketNo = lot.MatchNo;
                    row.Currency = c.Product.Currency; row.DeliveryDate = c.Expiry.ToString("yyyyMMdd");
                    rows.Add(row);
                }
                answer.p001618_2 = rows.ToArray();
            }
            return answer;
        }

        /// <summary>The inventory: the unrealised P&amp;L (in NT dollars) of the lots carried from an earlier day.</summary>
        public static P001601 Inventory(bool owned, string brokerId, string account)
        {
            P001601 answer = new P001601();
            if (!owned) return answer;
            lock (sync)
            {
                decimal profit = Book(brokerId, account).Lots.Where(l => string.CompareOrdinal(l.TradeDate, Today) < 0)
                    .Sum(l => Floating(l, LastOf(l.Contract)) * Money(l.Contract.Product.Currency, "RateToNTD"));
                P001601_2 row = new P001601_2();
                row.BrokerId = brokerId; row.Account = account; row.Profit = Text(profit);
                answer.p001601_2 = new P001601_2[] { row };
                answer.Count = 1;
            }
            return answer;
        }

        private static IEnumerable<ClosedPair> PairsOf(TradingAccount book, string area, string exchange, string comName, string comYM, string strike, string cp)
        {
            if (comName == AllSymbols) return book.Closed.Where(p => InArea(p.Open.Contract, area));
            Contract c = FindContract(exchange, comName, comYM, cp, strike);
            return book.Closed.Where(p => c != null && p.Open.Contract.Symbol == c.Symbol);
        }

        /// <summary>The offset (closed-out) P&amp;L of a contract or, for "**********", of the account: gross, and net of fee and tax in NT dollars.</summary>
        public static P001614 Cover(bool owned, string area, string brokerId, string account, string trader, string comName, string comYM, string strike, string cp, string exchange)
        {
            P001614 answer = new P001614();
            if (!owned) return answer;
            lock (sync)
            {
                List<ClosedPair> pairs = PairsOf(Book(brokerId, account), area, exchange, comName, comYM, strike, cp).ToList();
                P001614_2 row = new P001614_2();
                row.BrokerId = brokerId; row.Account = account; row.Trader = trader; row.Exchange = exchange;
                row.ComID = comName; row.ComYM = comYM; row.CP = (cp ?? "").Trim(); row.StrikePrice = strike;
                if (comName == AllSymbols)
                    row.PRTLOS = Text(pairs.Sum(p => p.Profit * Money(p.Open.Contract.Product.Currency, "RateToNTD")));
                else
                {
                    Contract c = FindContract(exchange, comName, comYM, cp, strike);
                    if (c != null) { row.Exchange = c.Product.Exchange; row.ComID = c.Product.ComId; row.CP = c.CP == ' ' ? "" : c.CP.ToString(); row.StrikePrice = StrikeOf(c); }
                    row.PRTLOS = Text(pairs.Sum(p => p.Profit));
                }
                row.OSPRTLOS_TWD = Text(pairs.Sum(p => (p.Profit - p.Fee - p.Tax) * Money(p.Open.Contract.Product.Currency, "RateToNTD")));
                answer.p001614_2 = new P001614_2[] { row };
            }
            return answer;
        }

        /// <summary>The closed-out pairs (both legs, their P&amp;L, fee and net), answering the request's id.</summary>
        public static P001624 CoverDetail(bool owned, string area, string brokerId, string account, string trader, string comName, string comYM, string strike, string cp, string exchange, long requestId)
        {
            P001624 answer = new P001624();
            answer.RequestId = requestId;
            if (!owned) return answer;
            lock (sync)
            {
                List<P001624_2> rows = new List<P001624_2>();
                foreach (ClosedPair pair in PairsOf(Book(brokerId, account), area, exchange, comName, comYM, strike, cp))
                {
                    Contract c = pair.Open.Contract;
                    P001624_2 row = new P001624_2();
                    row.BrokerId = brokerId; row.Account = account; row.Trader = trader;
                    row.Exchange = c.Product.Exchange; row.ComID = c.Product.ComId; row.ComID2 = c.Product.ComId;
                    row.ComYM = c.YM; row.StrikePrice = StrikeOf(c); row.CP = c.CP; row.BS = pair.Open.Side;
                    row.PRTLOS = Text(pair.Profit); row.ORIGNFEE = Text(pair.Fee); row.OSRTLOS = Text(pair.Profit - pair.Fee - pair.Tax);
                    row.TrdDT1 = pair.Open.TradeDate; row.OrdNo1 = pair.Open.OrderNo; row.FirmOrd1 = pair.Open.MatchNo;
                    row.Qty1 = pair.Qty.ToString(Inv); row.TrdPrice1 = Text(pair.Open.Price);
                    row.TrdDT2 = pair.Close.TradeDate; row.OrdNo2 = pair.Close.OrderNo; row.FirmOrd2 = pair.Close.MatchNo;
                    row.Qty2 = pair.Qty.ToString(Inv); row.TrdPrice2 = Text(pair.Close.Price);
                    bool option = c.Product.IsOption;
                    row.Premium1 = Text(option ? pair.Open.Price * pair.Qty * PointValue(c.Product) : 0);
                    row.Premium2 = Text(option ? pair.Close.Price * pair.Qty * PointValue(c.Product) : 0);
                    rows.Add(row);
                }
                answer.p001624_2 = rows.ToArray();
            }
            return answer;
        }

        /// <summary>
        /// The margin of an account, domestic (NTD) or foreign (one row per currency): balance from the opening balance,
        /// fees, taxes, option premiums and the futures' offset P&amp;L; equity with the futures' floating P&amp;L; the
        /// options' market value; margins from the products' margins for the futures and the short options.
        /// </summary>
        public static P001626 Margin(bool owned, string area, string brokerId, string account, string trader)
        {
            P001626 answer = new P001626();
            if (!owned) return answer;
            lock (sync)
            {
                TradingAccount book = Book(brokerId, account);
                List<P001626_2> rows = new List<P001626_2>();
                foreach (string currency in Currencies().Where(x => (x == "NTD") == (area != "O")))
                {
                    Func<Contract, bool> mine = c => c.Product.Currency == currency && InArea(c, area);
                    List<FillRecord> fills = book.Fills.Where(f => mine(f.Contract)).ToList();
                    List<Lot> lots = book.Lots.Where(l => mine(l.Contract)).ToList();
                    List<Lot> futures = lots.Where(l => !l.Contract.Product.IsOption).ToList();
                    List<Lot> options = lots.Where(l => l.Contract.Product.IsOption).ToList();
                    decimal fee = fills.Sum(f => f.Fee), tax = fills.Sum(f => f.Tax);
                    decimal premiumIn = fills.Where(f => f.Contract.Product.IsOption && f.Side == 'S').Sum(f => f.Price * f.Qty * PointValue(f.Contract.Product));
                    decimal premiumOut = fills.Where(f => f.Contract.Product.IsOption && f.Side == 'B').Sum(f => f.Price * f.Qty * PointValue(f.Contract.Product));
                    decimal offset = book.Closed.Where(p => mine(p.Open.Contract) && !p.Open.Contract.Product.IsOption).Sum(p => p.Profit);
                    decimal floating = futures.Sum(l => Floating(l, LastOf(l.Contract)));
                    decimal buyValue = options.Where(l => l.Side == 'B').Sum(l => LastOf(l.Contract) * l.Qty * PointValue(l.Contract.Product));
                    decimal sellValue = options.Where(l => l.Side == 'S').Sum(l => LastOf(l.Contract) * l.Qty * PointValue(l.Contract.Product));
                    decimal initial = futures.Sum(l => l.Qty * l.Contract.Product.Margin)
                        + options.Where(l => l.Side == 'S').Sum(l => l.Qty * l.Contract.Product.Margin + LastOf(l.Contract) * l.Qty * PointValue(l.Contract.Product));
                    decimal maintenance = futures.Sum(l => l.Qty * l.Contract.Product.MaintenanceMargin)
                        + options.Where(l => l.Side == 'S').Sum(l => l.Qty * l.Contract.Product.MaintenanceMargin + LastOf(l.Contract) * l.Qty * PointValue(l.Contract.Product));
                    List<ServerOrder> working = book.Orders.Where(o => o.Leave > 0 && mine(o.Contract)).ToList();
                    decimal orderMargin = working.Where(o => !o.Contract.Product.IsOption || o.Side == 'S').Sum(o => o.Leave * o.Contract.Product.Margin);
                    decimal orderPremium = working.Where(o => o.Contract.Product.IsOption && o.Side == 'B').Sum(o => o.Leave * o.Price * PointValue(o.Contract.Product));

                    decimal opening = Money(currency, "OpeningBalance");
                    decimal balance = opening - fee - tax + premiumIn - premiumOut + offset;
                    decimal equity = balance + floating;
                    decimal total = equity + buyValue - sellValue;
                    decimal excess = total - initial;
                    decimal orderExcess = excess - orderMargin - orderPremium;

                    P001626_2 row = new P001626_2();
                    row.BrokerId = brokerId; row.Account = account; row.Trader = trader; row.Currency = currency;
                    row.LCTDAB = Text(opening); row.ORIGNFEE = Text(fee); row.CTAXAMT = Text(tax);
                    row.IPremium = Text(premiumIn); row.OPremium = Text(premiumOut); row.TPREMIUM = Text(premiumIn - premiumOut);
                    row.OSPRTLOS = Text(offset); row.TPRTLOS = row.OSPRTLOS; row.balance = Text(balance);
                    row.FloatProfit = Text(floating); row.PRTLOS = row.FloatProfit; row.EQUITY = Text(equity);
                    row.BMKTVAL = Text(buyValue); row.SMKTVAL = Text(sellValue); row.Premium = Text(buyValue - sellValue);
                    row.IAMT = Text(initial); row.MAMT = Text(maintenance); row.ORDIAMT = row.IAMT; row.ORDMAMT = row.MAMT;
                    row.EXCESS = Text(excess); row.MarginCall1 = row.EXCESS;
                    row.ORDAMT = Text(orderMargin); row.OPREMIUM = Text(orderPremium);
                    row.ORDEXCESS = Text(orderExcess); row.ORDAMTNOCN = row.ORDEXCESS; row.WithdrawMnt = Text(Math.Max(0, orderExcess));
                    row.FULLRISK = Text(initial == 0 ? 0 : Math.Round(total / initial * 100, 2));
                    row.FULLMTRISK = Text(maintenance == 0 ? 0 : Math.Round(total / maintenance * 100, 2));
                    row.PTime = DateTime.Now.ToString("HHmmss");
                    rows.Add(row);
                }
                answer.p001626_2 = rows.ToArray();
            }
            return answer;
        }
        #endregion
    }
}
