using System;
using System.Collections.Generic;
using ixsaFen;

namespace ZalnoDor
{
    /// <summary>
    /// 即時報價: the live quote of one commodity, kept by QuoteManager per exchange and symbol and
    /// filled by it from the quote packages. After each update QuoteManager calls QuoteEvent, which
    /// raises onQuoteEvent for the boards and grids that show this quote.
    /// </summary>
    public class BasicQuote
    {
        public delegate void QuoteEventHandle(EventType type, BasicQuote quote);
        public event QuoteEventHandle onQuoteEvent;

        /// <summary>
        /// Depth kept in BidBook and AskBook (best ten levels).
        /// </summary>
        private const int BookDepth = 10;

        public CommodityBase CB = null;

        //---成交---//
        public double LastPrice = 0;
        public int LastQty = 0;
        public int CumQty = 0;
        public int TotalQty = 0;
        public string LastTime = "";
        /// <summary>
        /// 漲跌: LastPrice - RefPrice, 0 while either is unknown.
        /// </summary>
        public decimal UpDownPts = 0;

        //---參考價, 開盤價, 漲停價---//
        public double RefPrice = 0;
        public double OpenPrice = 0;
        public double RiseLimit { get { return (CB == null) ? 0 : CB.RisePrice; } }

        //---標的指數 / 個股---//
        public string IndexCode = "";
        public string IndexCName = "";
        public double IndexPrice = 0;
        public bool _IndexSubcribed = false;

        //---最佳五檔, index 0 = best---//
        public double[] BidPrice = new double[5];
        public int[] BidQty = new int[5];
        public double[] AskPrice = new double[5];
        public int[] AskQty = new int[5];
        public int BidTotalQty = 0;
        public int AskTotalQty = 0;

        //---依價位的深度 (位置未知的更新): 價位→口數, 買方價位由高到低, 賣方由低到高---//
        public Dictionary<double, int> DicBid = new Dictionary<double, int>();
        public Dictionary<double, int> DicAsk = new Dictionary<double, int>();
        public List<double> BidPriceList = new List<double>();
        public List<double> AskPriceList = new List<double>();
        public double BidTop = 0;
        public double AskTop = 0;

        //---依位置的深度 (位置已知的更新), 位置 n 在 [n-1]---//
        public List<PriceQtyPair> BidBook = NewBook();
        public List<PriceQtyPair> AskBook = NewBook();

        public void AddCommodityBase(CommodityBase cb)
        {
            CB = cb;
        }

        /// <summary>
        /// Raises onQuoteEvent on the calling (quote) thread. A failing listener is only logged,
        /// so it cannot break the quote handling that called this.
        /// </summary>
        public void QuoteEvent(EventType type, BasicQuote quote)
        {
            try
            {
                QuoteEventHandle handle = onQuoteEvent;
                if (handle != null)
                {
                    handle(type, quote);
                }
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog("BasicQuote.QuoteEvent:" + ex.Message);
            }
        }

        private static List<PriceQtyPair> NewBook()
        {
            List<PriceQtyPair> book = new List<PriceQtyPair>();
            for (int i = 0; i < BookDepth; i++)
                book.Add(new PriceQtyPair());
            return book;
        }
    }
}
