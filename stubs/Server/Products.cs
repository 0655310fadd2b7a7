// Part of the stand-in for the broker's servers: the product file (stubdata/products.csv), the contracts it lists
// from today's date (contract months, option strikes around the underlying, reference prices and daily limits) and
// the symbol forms of the stand-in:
//   domestic future  TXFL5     (product, month letter A-L, last digit of the year)
//   domestic spread  TXFL5/A6  (near month / far month)
//   domestic option  TXO23000L5 (product, strike x 10^StrikeDecimal in 5 digits, month letter: call A-L, put M-X, year digit)
//   domestic option combinations (GenOptDoubleSymbol): TXO23000/23100L5 price spread, TXO23000L5/A6 time spread,
//                    TXO23000L5:X5 straddle, TXO23000L5-X5 conversion/reversal, TXO23000L5:23500X5 strangle
//   foreign future   ES-2603  (product-yyMM);  foreign option ESO-2603C6000 (product-yyMM, C/P, strike)
//   foreign spread   HSI-2603-2606, and ES263&ES266 on the CME exchanges (CME, CBOT, NYMEX, COMEX)
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Intelligence;

namespace Stubs
{
    internal sealed class Product
    {
        public string Exchange, ComId, Name, Currency, DDSCExchange, DDSCComID, QuoteExchange, StockNo, StockKind, StockKindName;
        public char ComType, ContractType;
        public decimal Tick, RefPrice, LimitPercent, ContractValue, PMultiplier, TaxRate, Margin, MaintenanceMargin;
        public int PriceDecimal, StrikeDecimal;
        public string Hours, PFlags, ExpiryRule;
        public readonly List<Contract> Contracts = new List<Contract>();
        public readonly List<string> Months = new List<string>();

        public bool IsDomestic { get { return Exchange == "TIMEX"; } }
        public bool IsOption { get { return ComType == 'O'; } }
    }

    internal sealed class Contract
    {
        public Product Product;
        public string Symbol;
        public string YM, YM2 = "";
        public char CP = ' ';
        public decimal Strike;
        public decimal RefPrice, RisePrice, FallPrice;
        public DateTime Expiry;
        public bool Hot;
    }

    internal sealed class ProductCatalogue
    {
        private static ProductCatalogue instance;
        private static readonly object instanceLock = new object();

        public static ProductCatalogue Default
        {
            get
            {
                lock (instanceLock)
                {
                    if (instance == null || instance.day != DateTime.Today) instance = new ProductCatalogue(DateTime.Today);
                    return instance;
                }
            }
        }

        public readonly List<Product> Products = new List<Product>();
        private readonly Dictionary<string, Contract> bySymbol = new Dictionary<string, Contract>();
        private readonly DateTime day;

        public int ContractCount { get { return bySymbol.Count; } }

        private ProductCatalogue(DateTime today)
        {
            day = today;
            foreach (Dictionary<string, string> row in DataFiles.ReadCsv("products.csv"))
            {
                Product p = new Product();
                p.Exchange = row["Exchange"];
                p.ComId = row["ComId"];
                p.ComType = row["ComType"][0];
                p.ContractType = row["ContractType"][0];
                p.Name = row["Name"];
                p.Tick = Number(row["Tick"]);
                p.PriceDecimal = (int)Number(row["PriceDecimal"]);
                p.StrikeDecimal = (int)Number(row["StrikeDecimal"]);
                p.RefPrice = Number(row["RefPrice"]);
                p.LimitPercent = Number(row["LimitPercent"]);
                p.ContractValue = Number(row["ContractValue"]);
                p.PMultiplier = Number(row["PMultiplier"]);
                p.TaxRate = Number(row["TaxRate"]);
                p.Currency = row["Currency"];
                p.Margin = Number(row["Margin"]);
                p.MaintenanceMargin = Number(row["MaintenanceMargin"]);
                p.ExpiryRule = row["Expiry"];
                p.Hours = row["Hours"];
                p.PFlags = row["PFlags"];
                p.DDSCExchange = row["DDSCExchange"];
                p.DDSCComID = row["DDSCComID"];
                p.QuoteExchange = row["QuoteExchange"];
                p.StockNo = row["StockNo"];
                p.StockKind = row["StockKind"];
                p.StockKindName = row["StockKindName"];
                p.Months.AddRange(ListMonths(row["Months"], p.ExpiryRule, today));
                ListContracts(p, row["Strikes"], today);
                Products.Add(p);
                foreach (Contract c in p.Contracts) bySymbol[c.Symbol] = c;
            }
        }

        private static decimal Number(string text)
        {
            decimal value;
            return decimal.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out value) ? value : 0;
        }

        #region months and contracts
        /// <summary>
        /// Expiry here is always the third Friday for rule "W3FRI", otherwise the third Wednesday,
        /// with no allowance for holidays, unlike exchange calendars, which move an expiry that
        /// falls on a holiday.
        /// </summary>
        public static DateTime ExpiryOf(string rule, int year, int month)
        {
            DayOfWeek weekday = rule == "W3FRI" ? DayOfWeek.Friday : DayOfWeek.Wednesday;
            DateTime d = new DateTime(year, month, 1);
            while (d.DayOfWeek != weekday) d = d.AddDays(1);
            return d.AddDays(14);
        }

        /// <summary>"N+MQ": N consecutive months from the first one not yet expired, then M further quarter months.</summary>
        private static List<string> ListMonths(string rule, string expiryRule, DateTime today)
        {
            string[] parts = rule.Split('+');
            int consecutive = int.Parse(parts[0]);
            int quarters = parts.Length > 1 ? int.Parse(parts[1].TrimEnd('Q', 'q')) : 0;
            DateTime month = new DateTime(today.Year, today.Month, 1);
            if (ExpiryOf(expiryRule, month.Year, month.Month) < today) month = month.AddMonths(1);
            List<string> result = new List<string>();
            for (int i = 0; i < consecutive; i++, month = month.AddMonths(1))
                result.Add(month.ToString("yyyyMM"));
            while (quarters > 0)
            {
                if (month.Month % 3 == 0) { result.Add(month.ToString("yyyyMM")); quarters--; }
                month = month.AddMonths(1);
            }
            return result;
        }

        private void ListContracts(Product p, string strikes, DateTime today)
        {
            for (int m = 0; m < p.Months.Count; m++)
            {
                string ym = p.Months[m];
                DateTime expiry = ExpiryOf(p.ExpiryRule, int.Parse(ym.Substring(0, 4)), int.Parse(ym.Substring(4, 2)));
                if (!p.IsOption)
                {
                    Contract c = new Contract();
                    c.Product = p;
                    c.YM = ym;
                    c.Expiry = expiry;
                    c.Hot = m == 0;
                    c.Symbol = p.IsDomestic ? DomesticFuture(p.ComId, ym) : ForeignSymbol(p.ComId, ym, ' ', 0);
                    // Every month of a future gets the product file's single reference price,
                    // whereas a real market gives each contract month its own.
                    c.RefPrice = p.RefPrice;
                    SetLimits(c, p.RefPrice);
                    p.Contracts.Add(c);
                    continue;
                }
                string[] stepCount = strikes.Split('x');
                decimal step = Number(stepCount[0]);
                int count = int.Parse(stepCount[1]);
                decimal atTheMoney = Math.Round(p.RefPrice / step, 0, MidpointRounding.AwayFromZero) * step;
                for (int i = -count; i <= count; i++)
                {
                    foreach (char cp in new char[] { 'C', 'P' })
                    {
                        Contract c = new Contract();
                        c.Product = p;
                        c.YM = ym;
                        c.CP = cp;
                        c.Strike = atTheMoney + i * step;
                        c.Expiry = expiry;
                        c.Hot = m == 0;
                        c.Symbol = p.IsDomestic ? DomesticOption(p.ComId, ym, c.Strike, cp, p.StrikeDecimal) : ForeignSymbol(p.ComId, ym, cp, c.Strike);
                        // Option reference prices come from this formula of underlying and strike,
                        // not from any market settlement price.
                        c.RefPrice = OptionPrice(p, c, today);
                        SetLimits(c, p.RefPrice);
                        p.Contracts.Add(c);
                    }
                }
            }
            // Domestic futures also list the spreads of the nearest month against each later month.
            if (p.IsDomestic && !p.IsOption && p.Contracts.Count > 1)
            {
                Contract near = p.Contracts[0];
                foreach (Contract far in p.Contracts.ToList().Skip(1))
                {
                    Contract c = new Contract();
                    c.Product = p;
                    c.YM = near.YM;
                    c.YM2 = far.YM;
                    c.Expiry = near.Expiry;
                    c.Symbol = DomesticFuture(p.ComId, near.YM) + "/" + DomesticFuture(p.ComId, far.YM).Substring(p.ComId.Length);
                    c.RefPrice = far.RefPrice - near.RefPrice;
                    c.RisePrice = far.RisePrice - near.FallPrice;
                    c.FallPrice = far.FallPrice - near.RisePrice;
                    p.Contracts.Add(c);
                }
            }
        }

        /// <summary>Rise and fall limits: the contract's reference ± LimitPercent of the underlying's reference, on the tick.</summary>
        private static void SetLimits(Contract c, decimal underlying)
        {
            Product p = c.Product;
            if (p.LimitPercent <= 0) return;
            decimal range = underlying * p.LimitPercent / 100;
            decimal rise = c.RefPrice + range;
            decimal fall = c.RefPrice - range;
            c.RisePrice = Math.Floor(rise / TickAt(p, rise)) * TickAt(p, rise);
            fall = Math.Ceiling(fall / TickAt(p, fall)) * TickAt(p, fall);
            c.FallPrice = fall > 0 ? fall : TickAt(p, 0);
        }

        /// <summary>An option's reference price: intrinsic value plus a time value that shrinks away from the money and with time.</summary>
        private static decimal OptionPrice(Product p, Contract c, DateTime today)
        {
            double s = (double)p.RefPrice, k = (double)c.Strike;
            double months = Math.Max((c.Expiry - today).TotalDays, 1) / 30.0;
            double intrinsic = c.CP == 'C' ? Math.Max(0, s - k) : Math.Max(0, k - s);
            double time = s * 0.012 * Math.Sqrt(months) * Math.Exp(-Math.Abs(s - k) / (s * 0.04));
            decimal price = (decimal)(intrinsic + time);
            decimal tick = TickAt(p, price);
            price = Math.Round(price / tick, 0, MidpointRounding.AwayFromZero) * tick;
            return price > 0 ? price : TickAt(p, 0);
        }

        /// <summary>The price step at a price: domestic options and stock futures step by price bands, the others by their tick.</summary>
        public static decimal TickAt(Product p, decimal price)
        {
            if (p.IsDomestic && p.IsOption)
                return price < 10 ? 0.1m : price < 50 ? 0.5m : price < 500 ? 1m : price < 1000 ? 5m : 10m;
            if (p.IsDomestic && p.ContractType == '2')
                return price < 10 ? 0.01m : price < 50 ? 0.05m : price < 100 ? 0.1m : price < 500 ? 0.5m : price < 1000 ? 1m : 5m;
            return p.Tick;
        }
        #endregion

        #region look-ups
        public Contract FindContract(string symbol)
        {
            Contract c;
            return symbol != null && bySymbol.TryGetValue(symbol.Trim(), out c) ? c : null;
        }

        public Product FindDomestic(string comIdOrName)
        {
            if (string.IsNullOrEmpty(comIdOrName)) return null;
            string key = comIdOrName.Trim();
            return Products.FirstOrDefault(p => p.IsDomestic && p.ComId == key)
                ?? Products.FirstOrDefault(p => p.IsDomestic && p.Name == key);
        }

        /// <summary>Exchange names as the callers spell them (trade, feed or enum names) brought to the product file's Exchange.</summary>
        public static string ExchangeName(string exchange)
        {
            switch ((exchange ?? "").Trim().ToUpperInvariant())
            {
                case "EURX": case "MARKET_EXCHANGE_EURX": return "EUREX";
                case "HKEX": return "HKFE";
                case "CME_CBT": return "CBOT";
                case "COMX": return "COMEX";
                case "NYMX": return "NYMEX";
                case "CSGX": case "SIMEX": return "SGX";
                default: return (exchange ?? "").Trim().ToUpperInvariant();
            }
        }

        /// <summary>The exchange of an enum value by its product-file name (an enum value has several names).</summary>
        public static string ExchangeName(MARKET_EXCHANGE exchange)
        {
            switch (exchange)
            {
                case MARKET_EXCHANGE.TIMEX: return "TIMEX";
                case MARKET_EXCHANGE.HKFE: return "HKFE";
                case MARKET_EXCHANGE.EUREX: return "EUREX";
                case MARKET_EXCHANGE.CME: return "CME";
                case MARKET_EXCHANGE.CBOT: return "CBOT";
                case MARKET_EXCHANGE.NYMEX: return "NYMEX";
                case MARKET_EXCHANGE.COMEX: return "COMEX";
                case MARKET_EXCHANGE.NYBOT: return "NYBOT";
                case MARKET_EXCHANGE.ICE_EU: return "ICE_EU";
                case MARKET_EXCHANGE.ICE_SG: return "ICE_SG";
                case MARKET_EXCHANGE.TOCOM: return "TOCOM";
                case MARKET_EXCHANGE.OSE: return "OSE";
                case MARKET_EXCHANGE.ENXT: return "ENXT";
                case MARKET_EXCHANGE.CFE: return "CFE";
                case MARKET_EXCHANGE.LME: return "LME";
                case MARKET_EXCHANGE.KRX: return "KRX";
                case MARKET_EXCHANGE.TFEX: return "TFEX";
                case MARKET_EXCHANGE.CSGX: return "SGX";
                case MARKET_EXCHANGE.MARKET_EXCHANGE_TASE: return "TASE";
                case MARKET_EXCHANGE.MARKET_EXCHANGE_BMF: return "BMF";
                case MARKET_EXCHANGE.EXCH_LIFFE: return "LIFFE";
                default: return "";
            }
        }

        /// <summary>A foreign product by exchange and product id; option says which kind is wanted (null: either, futures first).</summary>
        public Product FindForeign(string exchange, string comId, bool? option)
        {
            string ex = ExchangeName(exchange);
            string id = (comId ?? "").Trim();
            IEnumerable<Product> found = Products.Where(p => !p.IsDomestic && p.ComId == id &&
                (ex.Length == 0 || p.Exchange == ex || ExchangeName(p.QuoteExchange) == ex || p.DDSCExchange == ex));
            if (option.HasValue) found = found.Where(p => p.IsOption == option.Value);
            return found.OrderBy(p => p.IsOption).FirstOrDefault();
        }
        #endregion

        #region symbol forms
        private const string CallLetters = "ABCDEFGHIJKL";
        private const string PutLetters = "MNOPQRSTUVWX";

        public static string DomesticFuture(string comId, string ym)
        {
            return comId + CallLetters[int.Parse(ym.Substring(4, 2)) - 1] + ym.Substring(3, 1);
        }

        public static string MonthCode(string ym, char cp)
        {
            return (cp == 'P' ? PutLetters : CallLetters)[int.Parse(ym.Substring(4, 2)) - 1].ToString() + ym.Substring(3, 1);
        }

        public static string StrikeDigits(decimal strike, int strikeDecimal)
        {
            return ((long)Math.Round(strike * (decimal)Math.Pow(10, strikeDecimal))).ToString().PadLeft(5, '0');
        }

        public static string DomesticOption(string comId, string ym, decimal strike, char cp, int strikeDecimal)
        {
            return comId + StrikeDigits(strike, strikeDecimal) + MonthCode(ym, cp);
        }

        public static string StrikeText(decimal strike)
        {
            return strike.ToString("0.######", CultureInfo.InvariantCulture);
        }

        public static string ForeignSymbol(string comId, string ym, char cp, decimal strike)
        {
            string symbol = comId + "-" + (ym.Length >= 6 ? ym.Substring(2, 4) : ym);
            if ((cp == 'C' || cp == 'P') && strike > 0) symbol += cp + StrikeText(strike);
            return symbol;
        }

        public static bool IsCmeFamily(string exchange)
        {
            string ex = ExchangeName(exchange);
            return ex == "CME" || ex == "CBOT" || ex == "NYMEX" || ex == "COMEX";
        }

        public static string ForeignSpread(string exchange, string comId, string ym1, string ym2)
        {
            if (IsCmeFamily(exchange))
                return comId + ym1.Substring(2, 2) + ym1.Substring(5, 1) + "&" + comId + ym2.Substring(2, 2) + ym2.Substring(5, 1);
            return ForeignSymbol(comId, ym1, ' ', 0) + "-" + ym2.Substring(2, 4);
        }

        /// <summary>Takes a foreign single symbol apart: product, yyyyMM, C/P ("" for a future) and strike ("" for a future).</summary>
        public static bool ParseForeign(string symbol, out string comId, out string ym, out string cp, out string strike)
        {
            comId = ym = cp = strike = "";
            if (string.IsNullOrEmpty(symbol)) return false;
            string[] parts = symbol.Trim().Split('-');
            if (parts.Length != 2 || parts[0].Length == 0 || parts[1].Length < 4) return false;
            string yymm = parts[1].Substring(0, 4);
            int month;
            if (!yymm.All(char.IsDigit) || !int.TryParse(yymm.Substring(2), out month) || month < 1 || month > 12) return false;
            comId = parts[0];
            ym = "20" + yymm;
            string rest = parts[1].Substring(4);
            if (rest.Length == 0) return true;
            decimal value;
            if ((rest[0] == 'C' || rest[0] == 'P') && decimal.TryParse(rest.Substring(1), NumberStyles.Number, CultureInfo.InvariantCulture, out value) && value > 0)
            {
                cp = rest.Substring(0, 1);
                strike = StrikeText(value);
                return true;
            }
            comId = ym = "";
            return false;
        }

        /// <summary>Takes a foreign spread apart (either form): product and the two yyyyMM months.</summary>
        public bool ParseForeignSpread(string exchange, string symbol, out string comId, out string ym1, out string ym2)
        {
            comId = ym1 = ym2 = "";
            if (string.IsNullOrEmpty(symbol)) return false;
            string[] legs = symbol.Trim().Split('&');
            if (legs.Length == 2)
            {
                string id1, id2;
                if (!ParseCmeLeg(exchange, legs[0], out id1, out ym1) || !ParseCmeLeg(exchange, legs[1], out id2, out ym2) || id1 != id2) return false;
                comId = id1;
                return true;
            }
            string[] parts = symbol.Trim().Split('-');
            string cp, strike;
            if (parts.Length != 3 || parts[2].Length != 4 || !parts[2].All(char.IsDigit)) return false;
            if (!ParseForeign(parts[0] + "-" + parts[1], out comId, out ym1, out cp, out strike) || cp.Length > 0) return false;
            ym2 = "20" + parts[2];
            return true;
        }

        /// <summary>A leg of the CME combination form (product, two year digits, last digit of the month), matched to a listed month.</summary>
        private bool ParseCmeLeg(string exchange, string leg, out string comId, out string ym)
        {
            comId = ym = "";
            if (leg.Length < 4 || !leg.Substring(leg.Length - 3).All(char.IsDigit)) return false;
            string id = leg.Substring(0, leg.Length - 3);
            string year = "20" + leg.Substring(leg.Length - 3, 2);
            char digit = leg[leg.Length - 1];
            Product p = FindForeign(exchange, id, false);
            if (p == null) return false;
            string month = p.Months.FirstOrDefault(m => m.StartsWith(year) && m[5] == digit);
            if (month == null) return false;
            comId = id;
            ym = month;
            return true;
        }
        #endregion
    }
}
