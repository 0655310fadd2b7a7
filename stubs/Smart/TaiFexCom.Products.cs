// Stands in for the product getters of the broker API's trade connection Smart.TaiFexCom; they answer from the
// stand-in's product file (stubs/Server/Products.cs tells the symbol forms).
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Intelligence;
using Package;
using Stubs;

namespace Smart
{
    public partial class TaiFexCom
    {
        private static ProductCatalogue Catalogue { get { return ProductCatalogue.Default; } }

        /// <summary>The domestic products, each as its three-letter id followed by its name (e.g. "TXF臺股期貨").</summary>
        public List<string> GetProcuctBaseList()
        {
            return Catalogue.Products.Where(p => p.IsDomestic).Select(p => p.ComId + p.Name).ToList();
        }

        /// <summary>
        /// Product lists by kind: domestic ones as "TXF臺股期貨" (FUTURE, MARKETKIND_IN); the domestic options as
        /// '|' records (MARKET_KIND_FOREIGN_EXCHANGE with MARKET_FLAG_TRADING); foreign ones as "exchange,id,name",
        /// the exchange as the quote feed names it for FUTURE_OS and as the trade side names it otherwise.
        /// The flag chooses futures or options (INTERNAL: both).
        /// </summary>
        public List<string> GetProcuctBaseList(MARKET_KIND kind, MARKET_FLAG flag)
        {
            IEnumerable<Product> products = Catalogue.Products;
            if (flag == MARKET_FLAG.NORMAL) products = products.Where(p => !p.IsOption);
            else if (flag == MARKET_FLAG.OPTION) products = products.Where(p => p.IsOption);
            switch (kind)
            {
                case MARKET_KIND.MARKET_MARKETKIND_IN:
                case MARKET_KIND.FUTURE:
                    return products.Where(p => p.IsDomestic).Select(p => p.ComId + p.Name).ToList();
                case MARKET_KIND.MARKET_KIND_FOREIGN_EXCHANGE:
                    // product kind | id | name | class (1 index, 2 stock) | last trading day | order/fill flag | contract value |
                    // tick | tick value | option id | - | - | available | note
                    return Catalogue.Products.Where(p => p.IsDomestic && p.IsOption).Select(p => string.Join("|", new string[] {
                        p.ComType.ToString(), p.ComId, p.Name, p.ContractType.ToString(),
                        p.Contracts.Count > 0 ? p.Contracts[0].Expiry.ToString("yyyyMMdd") : "", "Y",
                        p.ContractValue.ToString(CultureInfo.InvariantCulture), p.Tick.ToString(CultureInfo.InvariantCulture),
                        (p.Tick * p.ContractValue).ToString(CultureInfo.InvariantCulture), p.ComId, "", "", "Y", "" })).ToList();
                case MARKET_KIND.FUTURE_OS:
                    return products.Where(p => !p.IsDomestic).Select(p => p.QuoteExchange + "," + p.ComId + "," + p.Name).ToList();
                default:
                    return products.Where(p => !p.IsDomestic).Select(p => p.Exchange + "," + p.ComId + "," + p.Name).ToList();
            }
        }

        /// <summary>The contracts of a domestic product (by id or name): futures with their spreads, options by month and strike.</summary>
        public List<PT01802> GetProcuctDetailList(string comId)
        {
            Product p = Catalogue.FindDomestic(comId);
            if (p == null) return new List<PT01802>();
            return p.Contracts.Select(Detail).ToList();
        }

        private static PT01802 Detail(Contract c)
        {
            PT01802 d = new PT01802();
            d.ComId = c.Symbol;
            d.RisePrice = c.RisePrice;
            d.FallPrice = c.FallPrice;
            d.StkPriceDecimal = c.Product.StrikeDecimal;
            d.Hot = c.Hot ? "Y" : "N";
            return d;
        }

        /// <summary>The base of a domestic product by its id; null if there is none.</summary>
        public PT01801 GetProductBase(string comId)
        {
            Product p = Catalogue.FindDomestic(comId);
            if (p == null || p.ComId != (comId ?? "").Trim()) return null;
            PT01801 b = new PT01801();
            b.ComId = p.ComId;
            b.ComCName = p.Name;
            b.ComType = p.ComType;
            b.ContractType = p.ContractType;
            return b;
        }

        public PT01805 GetProductBase(MARKET_KIND kind, string exchange, string comName)
        {
            return GetProductBase(kind, exchange, comName, MARKET_FLAG.MARKET_MARKETINDEX_FUTURE);
        }

        /// <summary>The full base of a product, domestic ("TIMEX") or foreign; an option flag asks for the option of a foreign id.</summary>
        public PT01805 GetProductBase(MARKET_KIND kind, string exchange, string comName, MARKET_FLAG flag)
        {
            Product p;
            if ((exchange ?? "").Trim() == "TIMEX")
            {
                p = Catalogue.FindDomestic(comName);
                if (p != null && p.ComId != comName.Trim()) p = null;
            }
            else
                p = Catalogue.FindForeign(exchange, comName, flag == MARKET_FLAG.OPTION ? (bool?)true : null);
            return p == null ? null : FullBase(p);
        }

        private static PT01805 FullBase(Product p)
        {
            PT01805 b = new PT01805();
            b.ComId = p.ComId;
            b.Exchange = p.Exchange;
            b.DDSCExchange = p.DDSCExchange;
            b.DDSCComID = p.DDSCComID;
            b.ComCName = p.Name;
            b.Currency = p.Currency;
            b.TasType = "N";
            b.PMultiplier = p.PMultiplier.ToString(CultureInfo.InvariantCulture);
            b.ContractValue = p.ContractValue.ToString(CultureInfo.InvariantCulture);
            b.TaxRate = p.TaxRate.ToString(CultureInfo.InvariantCulture);
            b.ComType = p.ComType;
            b.ContractType = p.ContractType;
            b.Tick = p.Tick;
            b.SPTick = p.Tick;
            b.PriceDecimal = p.PriceDecimal;
            b.StrikeDecimal = p.StrikeDecimal;
            foreach (string session in p.Hours.Split(';'))
            {
                string[] times = session.Split('-');
                if (times.Length != 2) continue;
                PT01805.MARKET_TIME t = new PT01805.MARKET_TIME();
                t.StartTime = times[0];
                t.EndTime = times[1];
                b.List_MarketTime.Add(t);
            }
            if (p.PFlags.Length > 0) b.List_PFlag.AddRange(p.PFlags.Split(';'));
            return b;
        }

        /// <summary>Limit prices of a domestic contract; null for an unknown symbol.</summary>
        public PT01802 GetProductInfo(string symbol)
        {
            Contract c = Catalogue.FindContract(symbol);
            return c == null || !c.Product.IsDomestic ? null : Detail(c);
        }

        /// <summary>The listed contract months (yyyyMM) of a foreign product.</summary>
        public List<string> GetComYM(MARKET_FLAG flag, string exchange, string comId)
        {
            Product p = Catalogue.FindForeign(exchange, comId, flag == MARKET_FLAG.OPTION ? (bool?)true : null);
            return p == null ? new List<string>() : new List<string>(p.Months);
        }

        public string GenFutSymbol(string comId, string ym, string day)
        {
            if (string.IsNullOrEmpty(comId) || ym == null || ym.Length < 6) return "";
            return ProductCatalogue.DomesticFuture(comId, ym);
        }

        public string GenOptSymbol(string comId, string ym, string strike, string cp)
        {
            decimal value;
            if (string.IsNullOrEmpty(comId) || ym == null || ym.Length < 6 || (cp != "C" && cp != "P")
                || !decimal.TryParse(strike, NumberStyles.Number, CultureInfo.InvariantCulture, out value)) return "";
            Product p = Catalogue.FindDomestic(comId);
            return ProductCatalogue.DomesticOption(comId, ym, value, cp[0], p == null ? 0 : p.StrikeDecimal);
        }

        /// <summary>
        /// A domestic two-leg option: price spread (same month and side, two strikes), time spread (same strike and side,
        /// two months), straddle (call and put, same strike and month, same buy/sell), conversion/reversal (the same with
        /// opposite buy/sell) or strangle (call and put at two strikes). A weekly month (yyyyMMWn) uses the weekly id.
        /// "" if the legs make none of these or a leg is not listed.
        /// </summary>
        public string GenOptDoubleSymbol(string comId, string ym1, string strike1, string cp1, string bs1, string ym2, string strike2, string cp2, string bs2)
        {
            decimal s1, s2;
            if (string.IsNullOrEmpty(comId) || comId.Length < 3 || ym1 == null || ym2 == null || ym1.Length < 6 || ym2.Length < 6
                || (cp1 != "C" && cp1 != "P") || (cp2 != "C" && cp2 != "P")
                || !decimal.TryParse(strike1, NumberStyles.Number, CultureInfo.InvariantCulture, out s1)
                || !decimal.TryParse(strike2, NumberStyles.Number, CultureInfo.InvariantCulture, out s2)) return "";
            string id1 = ym1.Contains("W") ? comId.Substring(0, 2) + ym1.Substring(ym1.IndexOf('W') + 1) : comId;
            string id2 = ym2.Contains("W") ? comId.Substring(0, 2) + ym2.Substring(ym2.IndexOf('W') + 1) : comId;
            if (id1 != id2) return "";
            Product p = Catalogue.FindDomestic(id1);
            if (p == null) return "";
            string m1 = ym1.Substring(0, 6), m2 = ym2.Substring(0, 6);
            string leg1 = ProductCatalogue.DomesticOption(id1, m1, s1, cp1[0], p.StrikeDecimal);
            string leg2 = ProductCatalogue.DomesticOption(id1, m2, s2, cp2[0], p.StrikeDecimal);
            if (Catalogue.FindContract(leg1) == null || Catalogue.FindContract(leg2) == null || leg1 == leg2) return "";
            string digits1 = ProductCatalogue.StrikeDigits(s1, p.StrikeDecimal), digits2 = ProductCatalogue.StrikeDigits(s2, p.StrikeDecimal);
            string code1 = ProductCatalogue.MonthCode(m1, cp1[0]), code2 = ProductCatalogue.MonthCode(m2, cp2[0]);
            if (s1 != s2 && m1 == m2 && cp1 == cp2) return id1 + digits1 + "/" + digits2 + code1;
            if (s1 != s2 && cp1 != cp2) return id1 + digits1 + code1 + ":" + digits2 + code2;
            if (s1 == s2 && cp1 == cp2) return id1 + digits1 + code1 + "/" + code2;
            if (s1 == s2 && m1 == m2) return id1 + digits1 + code1 + (bs1 == bs2 ? ":" : "-") + code2;
            return "";
        }

        /// <summary>A foreign symbol: a future "ES-2603", an option "ESO-2603C6000" (C/P with a strike).</summary>
        public string GenForeignFullComID(MARKET_EXCHANGE exchange, MARKET_FLAG flag, string comId, string ym, string day, string cp, string strike)
        {
            if (string.IsNullOrEmpty(comId) || ym == null || ym.Length < 4) return "";
            decimal value;
            decimal.TryParse(strike, NumberStyles.Number, CultureInfo.InvariantCulture, out value);
            char c = cp != null && cp.Length > 0 ? cp[0] : ' ';
            return ProductCatalogue.ForeignSymbol(comId, ym, c, value);
        }

        /// <summary>Takes a foreign symbol apart; a future flag refuses an option symbol. 0 when it could, -1 otherwise.</summary>
        public short AnalysisFSymbol(MARKET_EXCHANGE exchange, MARKET_FLAG flag, string symbol, ref string comId, ref string ym, ref string day, ref string cp, ref string strike)
        {
            string id, month, callPut, value;
            if (!ProductCatalogue.ParseForeign(symbol, out id, out month, out callPut, out value)) return -1;
            if (flag == MARKET_FLAG.MARKET_MARKETINDEX_FUTURE && callPut.Length > 0) return -1;
            comId = id; ym = month; day = ""; cp = callPut; strike = value;
            return 0;
        }

        /// <summary>Takes a foreign spread apart ("HSI-2603-2606" or "ES263&amp;ES266"). 0 when it could, -1 otherwise.</summary>
        public short AnalysisFSymbol(MARKET_EXCHANGE exchange, MARKET_FLAG flag, string symbol, out TBasicSymbol info)
        {
            info = new TBasicSymbol();
            string id, ym1, ym2;
            if (!Catalogue.ParseForeignSpread(ProductCatalogue.ExchangeName(exchange), symbol, out id, out ym1, out ym2)) return -1;
            info.ComID = id; info.ComYM = ym1; info.ComYM2 = ym2;
            return 0;
        }

        /// <summary>The industries of the stocks that have stock futures.</summary>
        public List<string> GetProListAllKind()
        {
            return Catalogue.Products.Where(p => p.StockNo.Length > 0).Select(p => p.StockKindName).Distinct().ToList();
        }

        /// <summary>
        /// The stocks with stock futures, by industry (name or code) or by the beginning of the stock number;
        /// each row's StockCode is the first two letters of its futures id.
        /// </summary>
        public List<PIProList> GetProListByStockKind(ProListQueryField field, string value)
        {
            string v = (value ?? "").Trim();
            IEnumerable<Product> stocks = Catalogue.Products.Where(p => p.StockNo.Length > 0 && !p.IsOption);
            if (field == ProListQueryField.StockNo) stocks = stocks.Where(p => v.Length > 0 && p.StockNo.StartsWith(v));
            else stocks = stocks.Where(p => p.StockKindName == v || p.StockKind == v);
            return stocks.Select(p => { PIProList row = new PIProList(); row.StockCode = p.ComId.Substring(0, 2); return row; }).ToList();
        }
    }
}
