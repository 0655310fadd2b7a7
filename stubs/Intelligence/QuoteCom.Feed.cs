// Stands in for the quote lists, quote requests and product look-ups of the broker API's quote connection
// Intelligence.QuoteCom. The product look-ups answer from the stand-in's product file (stubs/Server/Products.cs).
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

        public void RetriveLastPrice(string symbol)
        {
            // Filled by the issue: The stand-in quotes: subscriptions, ticks and depth, and the quote cache
        }

        public void RetriveLastPrice(MARKET_EXCHANGE exchange, MARKET_FLAG flag, FOREIGN_SESSION session, string symbol)
        {
            // Filled by the issue: The stand-in quotes: subscriptions, ticks and depth, and the quote cache
        }

        public void SubQuote(string symbol)
        {
            // Filled by the issue: The stand-in quotes: subscriptions, ticks and depth, and the quote cache
        }

        public void SubQuote(MARKET_EXCHANGE exchange, MARKET_FLAG flag, string symbol)
        {
            // Filled by the issue: The stand-in quotes: subscriptions, ticks and depth, and the quote cache
        }

        public void RetriveLastIndex(IdxKind kind)
        {
            // Filled by the issue: The stand-in quotes: subscriptions, ticks and depth, and the quote cache
        }

        public void SubQuotesIndex()
        {
            // Filled by the issue: The stand-in quotes: subscriptions, ticks and depth, and the quote cache
        }

        public void RetriveLastPriceStock(string stockNo)
        {
            // Filled by the issue: The stand-in quotes: subscriptions, ticks and depth, and the quote cache
        }

        public short SubQuotesMatch(string stockNo)
        {
            // Filled by the issue: The stand-in quotes: subscriptions, ticks and depth, and the quote cache
            return 0;
        }

        private static PI40003 ProductBase(Contract c)
        {
            PI40003 b = new PI40003();
            b.Comid = c.Product.ComId;
            b.ComType = c.Product.ComType;
            b.ClosePrice = c.RefPrice;
            b.ExpiredDate = c.Expiry.ToString("yyyyMMdd");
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
