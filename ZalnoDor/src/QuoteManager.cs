/*
 * Keeps one live quote object per exchange and symbol and updates it from static market-data
 * events. Every handler first normalizes the exchange code with GetExchange, then looks up or
 * creates the BasicQuote, writes the new fields and usually raises that quote's QuoteEvent.
 * AddQuote creates the entry and subscribes to the feed. For exchange TIMEX it also links the
 * symbol to an index code read from ProList.xml, so that index prices can be pushed to the
 * matching futures. GetQuote is the public entry point, and it starts the weighted-index and
 * per-stock subscriptions the first time they are needed. KBarBase and PriceQtyPair are small
 * value holders: a running price bar, and one order-book level.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using Intelligence;
using System.Data;
using System.Timers;
using ixsaFen;

namespace ZalnoDor
{
    /// <summary>
    /// Quotes are held in a two-level map, normalized exchange code and then symbol. Callers of
    /// GetQuote get back the same BasicQuote instances that the event handlers keep changing.
    /// </summary>
    public class QuoteManager
    {
        /// <summary>
        /// Set once in GetQuote, so the weighted-index retrieval and subscription are issued at
        /// most once for each QuoteManager instance.
        /// </summary>
        private bool IndexSubcribe;
        //Dictionary<symbol, BasicQuote>
        Dictionary<string, Dictionary<string, BasicQuote>> ExchangeBasicQuoteList = new Dictionary<string, Dictionary<string, BasicQuote>>();
        /// <summary>
        /// Filled by the Best10 and NewQuote handlers. The first exchange seen for a symbol is kept
        /// and never replaced.
        /// </summary>
        Dictionary<string, string> Symbol2ExchangeMap = new Dictionary<string, string>();
        System.Timers.Timer _timer = new System.Timers.Timer();
        //一個List容器保存一批相鄰的價格深度
        List<List<BasicQuote>> WaitTimerEvent = new List<List<BasicQuote>>();
        /// <summary>
        /// Product map loaded from ProList.xml. If the file is missing it stays an empty table with
        /// no columns, which is why AddQuote checks Columns.Contains before selecting from it.
        /// </summary>
        System.Data.DataTable dtProMap = new System.Data.DataTable();
        //Dictionary<index, Future>
        Dictionary<string, List<string>> Index_Fut_Map = new Dictionary<string, List<string>>();

        //把已訂閱的個股放到這裡,要判斷訂閱次數才更新訂閱
        List<string> stockSubcribe = new List<string>();
        /// <summary>
        /// Subscribes instance methods to static QuoteReport events. Each QuoteManager that is
        /// constructed therefore adds its own full set of handlers to the shared events.
        /// </summary>
        public QuoteManager()
        {
            // Runs before any handler is attached, so dtProMap is already loaded when an early
            // event reaches AddQuote.
            InitIndexMap();

            #region 處理即時報價的事件  TimExchange Intelligence.dll裏的

            // Domestic feed events: best five, limit, match, match detail, reference and index
            // quotes.
            QuoteReport.onBast5QuoteArrived += new QuoteReport.Bast5QuoteArrivedHandle(QuoteReport_onBast5QuoteArrived);
            QuoteReport.onLimitQuoteArrived += new QuoteReport.LimitQuoteArrivedHandle(QuoteReport_onLimitQuoteArrived);
            QuoteReport.onQuoteArrived += new QuoteReport.QuoteArrivedHandle(QuoteReport_onQuoteArrived);
            QuoteReport.onQuoteDetailArrived += new QuoteReport.QuoteDetailArrivedHandle(QuoteReport_onQuoteDetailArrived);
            QuoteReport.onReferenceQuoteArrived += new QuoteReport.ReferenceQuoteArrivedHandle(QuoteReport_onReferenceQuoteArrived);
            QuoteReport.onIndexQuoteArrived += new QuoteReport.IndexQuoteArrivedHandle(QuoteReport_onIndexQuoteArrived);


            #endregion 即時報價的事件

            #region EVTAVIK_CDLL提供海外報價事件

            // Overseas feed events. These carry an explicit exchange code, which is normalized
            // before use.
            QuoteReport.onForeignReferenceQuoteArrived += new QuoteReport.ForeignReferenceQuoteArrivedHandle(QuoteReport_onForeignReferenceQuoteArrived);
            QuoteReport.onNewQuoteArrived += new QuoteReport.NewQuoteArrivedHandle(QuoteReport_onNewQuoteArrived);
            QuoteReport.onBest10QuoteArrived += new QuoteReport.Best10QuoteArrivedHandle(QuoteReport_onBest10QuoteArrived);
            #endregion EVTAVIK_CDLL提供海外報價事件
        }

        #region QuoteManager

        /// <summary>
        /// Removes the same handlers. Removing a new delegate instance works because delegate
        /// equality compares both the target and the method.
        /// </summary>
        ~QuoteManager()
        {
            QuoteReport.onBast5QuoteArrived -= new QuoteReport.Bast5QuoteArrivedHandle(QuoteReport_onBast5QuoteArrived);
            QuoteReport.onLimitQuoteArrived -= new QuoteReport.LimitQuoteArrivedHandle(QuoteReport_onLimitQuoteArrived);
            QuoteReport.onQuoteArrived -= new QuoteReport.QuoteArrivedHandle(QuoteReport_onQuoteArrived);
            QuoteReport.onQuoteDetailArrived -= new QuoteReport.QuoteDetailArrivedHandle(QuoteReport_onQuoteDetailArrived);
            QuoteReport.onReferenceQuoteArrived -= new QuoteReport.ReferenceQuoteArrivedHandle(QuoteReport_onReferenceQuoteArrived);
            QuoteReport.onIndexQuoteArrived -= new QuoteReport.IndexQuoteArrivedHandle(QuoteReport_onIndexQuoteArrived);

            QuoteReport.onForeignReferenceQuoteArrived -= new QuoteReport.ForeignReferenceQuoteArrivedHandle(QuoteReport_onForeignReferenceQuoteArrived);
            QuoteReport.onNewQuoteArrived -= new QuoteReport.NewQuoteArrivedHandle(QuoteReport_onNewQuoteArrived);
            QuoteReport.onBest10QuoteArrived -= new QuoteReport.Best10QuoteArrivedHandle(QuoteReport_onBest10QuoteArrived);

            _timer.Dispose();
        }
        #endregion

        #region 初始化加權指數對應商品
        /// <summary>
        /// Only loads the product map. Index-to-futures links are built later, as AddQuote meets
        /// each TIMEX symbol.
        /// </summary>
        private void InitIndexMap()
        {
            ReadProList();
        }

        /// <summary>
        /// 讀取商品對應表
        /// </summary>
        private void ReadProList()
        {
            // The file is read from the application's startup folder. When it is absent, nothing
            // below runs and no TX/MX rows exist.
            string fileName = Application.StartupPath + "\\ProList.xml";
            if (File.Exists(fileName))
            {
                DataSet tempds = new DataSet();
                // ReadXml infers the schema from the file and only the first table is kept. The
                // file must produce StockCode, StockNo and StockName columns, or the row indexers
                // below throw.
                tempds.ReadXml(fileName);
                dtProMap = tempds.Tables[0];
                // Adds rows so that symbols starting with "TX" or "MX" resolve to index code "0".
                // AddQuote then files such futures under Index_Fut_Map["0"].
                DataRow dr = dtProMap.NewRow();
                dr["StockCode"] = "TX";
                dr["StockNo"] = 0;
                dr["StockName"] = "加權指數";
                dtProMap.Rows.Add(dr);

                dr = dtProMap.NewRow();
                dr["StockCode"] = "MX";
                dr["StockNo"] = 0;
                dr["StockName"] = "加權指數";
                dtProMap.Rows.Add(dr);

            }
        }
        #endregion

        #region hlper

        /// <summary>
        /// 交易所ID修正
        /// </summary>
        /// <param name="exchange"></param>
        /// <returns></returns>
        public string GetExchange(string exchange)
        {
            // Maps exchange aliases onto one key, for example "COMEX" and "NYMEX" to "CME", and
            // "HKFE" to "HKEX". Unknown codes such as "TIMEX" pass through unchanged. All
            // dictionary lookups depend on callers normalizing first.
            switch (exchange)
            {
                case "CME":
                case "COMEX":
                case "NYMEX":
                    return "CME";
                case "CBOT":
                case "CME_CBT":
                    return "CBOT";
                case "HKFE":
                case "HKEX":
                    return "HKEX";
                case "EUREX":
                case "EURX":
                    return "EURX";

                case "SGX":
                case "SIMEX":
                    return "SGX";
                default:
                    return exchange;
            }
        }
        #endregion

        #region 生成數據或者處理數據
        /// <summary>
        /// Builds the best-price ladder one level per event. A known position (1 to 5) is written
        /// straight into the arrays. Position 0 or -1 means the level's place is unknown, so a
        /// sorted price list is kept and the five-slot window is rebuilt from the current top
        /// price.
        /// </summary>
        void QuoteReport_onBest10QuoteArrived(string exchange, string symbol, BestTypeEnum bestType, int lastTickQty, decimal lastTickPrice, bool isTop, int position)
        {
            // Levels beyond the fifth are dropped, so only positions up to 5 reach the arrays
            // below.
            if (position > 5)
            { 
                //如果位置大于5則跳過不處理；只保存5檔
                return;
            }

            // Normalizing here keeps the Symbol2ExchangeMap entry and the dictionary keys
            // consistent with those made by the other handlers.
            exchange = GetExchange(exchange);

            if (!Symbol2ExchangeMap.ContainsKey(symbol))
            {
                Symbol2ExchangeMap.Add(symbol, exchange);
            }

            if (!ExchangeBasicQuoteList.ContainsKey(exchange))
            {
                ExchangeBasicQuoteList.Add(exchange, new Dictionary<string, BasicQuote>());
            }

            // A missing symbol is created and subscribed on the spot, so the lookups inside the
            // lock always find an entry.
            if (!ExchangeBasicQuoteList[exchange].ContainsKey(symbol))
            {
                AddQuote(symbol, exchange); //如果沒有則加入,主動查詢來的要另外處理
            }
            // Locks on the BasicQuote object itself, so ladder updates for one symbol do not
            // interleave. QuoteEvent is raised after the lock is released.
            lock (ExchangeBasicQuoteList[exchange][symbol])
            {
                #region 最佳五檔

                double actPrice = 0;
                int actPosition = 0;
                switch (bestType)
                {
                    case BestTypeEnum.BESTASK:
                        // Unknown-position path. DicAsk holds price to quantity, and AskPriceList
                        // holds the same prices sorted ascending, so the lowest ask comes first.
                        if (position == 0 || position == -1)//數據來自OnTimExBest10QuoteArrived；位置信息未知則判断是否
                        {
                            actPrice = Convert.ToDouble(lastTickPrice);
                            // A price that is new is added to both the dictionary and the list,
                            // and the list is re-sorted so index order matches price order.
                            if (!ExchangeBasicQuoteList[exchange][symbol].DicAsk.ContainsKey(Convert.ToDouble(lastTickPrice)))//如果字典裏沒有這個價格
                            {
                                //則新增字典
                                ExchangeBasicQuoteList[exchange][symbol].DicAsk.Add(actPrice, lastTickQty);

                                //List裏添加價格列表
                                ExchangeBasicQuoteList[exchange][symbol].AskPriceList.Add(actPrice);

                                //將價格列表升序排列
                                ExchangeBasicQuoteList[exchange][symbol].AskPriceList.Sort();

                            }
                            // Quantity 0 deletes the level. If the deleted level was AskTop,
                            // IndexOf below returns -1 and the method leaves without raising an
                            // event.
                            if (lastTickQty == 0)//如果數量是0，清理該價格
                            {
                                ExchangeBasicQuoteList[exchange][symbol].DicAsk.Remove(actPrice);
                                ExchangeBasicQuoteList[exchange][symbol].AskPriceList.Remove(actPrice);
                            }
                            else
                            {
                                ExchangeBasicQuoteList[exchange][symbol].DicAsk[actPrice] = lastTickQty;
                            }
                            // Only an event flagged as top moves AskTop. Other levels just sit in
                            // the sorted list.
                            if (isTop)//如果想邀top則新增top
                            {
                                ExchangeBasicQuoteList[exchange][symbol].AskTop = actPrice;
                            }

                            //拿到當前top的索引
                            actPosition = ExchangeBasicQuoteList[exchange][symbol].AskPriceList.IndexOf(
                                ExchangeBasicQuoteList[exchange][symbol].AskTop);

                            // AskTop is not in the list, either because it was never set or
                            // because it was deleted. The arrays and the event are both skipped.
                            if (actPosition < 0)
                                return;
                            // Copies the window that starts at AskTop. For example, with a
                            // five-slot AskPrice, list [10.0, 10.5, 11.0] and AskTop 10.5,
                            // actPosition is 1. Slots 0 and 1 get 10.5 and 11.0, and slots 2 to 4
                            // are set to 0.
                            for (int i = actPosition; i < (ExchangeBasicQuoteList[exchange][symbol].AskPrice.Length + actPosition); i++)
                            {
                                if (ExchangeBasicQuoteList[exchange][symbol].AskPriceList.Count > i)//判斷價格List的長度是否大於索引
                                {
                                    double priceIter = ExchangeBasicQuoteList[exchange][symbol].AskPriceList[i];
                                    int qtyIter = ExchangeBasicQuoteList[exchange][symbol].DicAsk[priceIter];

                                    ExchangeBasicQuoteList[exchange][symbol].AskPrice[i - actPosition] = priceIter;
                                    ExchangeBasicQuoteList[exchange][symbol].AskQty[i - actPosition] = qtyIter;
                                }
                                else  //由於使用了索引器易知過界則賦值為0
                                {
                                    ExchangeBasicQuoteList[exchange][symbol].AskPrice[i - actPosition] = 0;
                                    ExchangeBasicQuoteList[exchange][symbol].AskQty[i - actPosition] = 0;
                                }
                            }
                        }
                        else
                        {
                            // Known-position path. The position is 1-based, so position 1 goes to
                            // slot 0. Since positions above 5 were returned earlier, the position
                            // < 10 check passes for every position that gets here.
                            ExchangeBasicQuoteList[exchange][symbol].AskPrice[position - 1] = Convert.ToDouble(lastTickPrice);
                            ExchangeBasicQuoteList[exchange][symbol].AskQty[position - 1] = lastTickQty;
                            if(position<10)//2014-07-28
                            {
                                ExchangeBasicQuoteList[exchange][symbol].AskBook[position - 1].Price=Convert.ToDouble(lastTickPrice);
                                ExchangeBasicQuoteList[exchange][symbol].AskBook[position - 1].Qty=lastTickQty;
                            }

                        }

         
                        break;
                    case BestTypeEnum.BESTBID:
                        // Bid side mirrors the ask side. BidPriceList is sorted and then reversed,
                        // so it runs descending and index 0 holds the highest bid.
                        if (position == 0 || position == -1)//數據來自OnTimExBest10QuoteArrived；位置信息未知則判断是否
                        {
                            actPrice = Convert.ToDouble(lastTickPrice);
                            if (!ExchangeBasicQuoteList[exchange][symbol].DicBid.ContainsKey(Convert.ToDouble(lastTickPrice)))//如果字典裏沒有這個價格
                            {
                                //則新增字典
                                ExchangeBasicQuoteList[exchange][symbol].DicBid.Add(actPrice, lastTickQty);

                                //List裏添加價格列表
                                ExchangeBasicQuoteList[exchange][symbol].BidPriceList.Add(actPrice);

                                //將價格列表降序排列
                                ExchangeBasicQuoteList[exchange][symbol].BidPriceList.Sort();
                                ExchangeBasicQuoteList[exchange][symbol].BidPriceList.Reverse();
                            }
                            if (lastTickQty == 0)//如果數量是0，清理該價格
                            {
                                ExchangeBasicQuoteList[exchange][symbol].DicBid.Remove(actPrice);
                                ExchangeBasicQuoteList[exchange][symbol].BidPriceList.Remove(actPrice);
                            }
                            else
                            {
                                ExchangeBasicQuoteList[exchange][symbol].DicBid[actPrice] = lastTickQty;
                            }
                            if (isTop)//如果想邀top則新增top
                            {
                                ExchangeBasicQuoteList[exchange][symbol].BidTop = actPrice;
                            }

                            //拿到當前top的索引
                            actPosition = ExchangeBasicQuoteList[exchange][symbol].BidPriceList.IndexOf(
                                ExchangeBasicQuoteList[exchange][symbol].BidTop);
                            // As on the ask side, a missing BidTop ends the method with no array
                            // update and no event.
                            if (actPosition < 0)
                                return;

                            // Same windowing as the ask side. Slots past the end of the list are
                            // zeroed, so stale levels do not linger after the ladder shrinks.
                            for (int i = actPosition; i < (ExchangeBasicQuoteList[exchange][symbol].BidPrice.Length + actPosition); i++)
                            {
                                if (ExchangeBasicQuoteList[exchange][symbol].BidPriceList.Count > i)//判斷價格List的長度是否大於索引
                                {
                                    double priceIter = ExchangeBasicQuoteList[exchange][symbol].BidPriceList[i];
                                    int qtyIter = ExchangeBasicQuoteList[exchange][symbol].DicBid[priceIter];

                                    ExchangeBasicQuoteList[exchange][symbol].BidPrice[i - actPosition] = priceIter;
                                    ExchangeBasicQuoteList[exchange][symbol].BidQty[i - actPosition] = qtyIter;
                                }
                                else  //由於使用了索引器易知過界則賦值為0
                                {
                                    ExchangeBasicQuoteList[exchange][symbol].BidPrice[i - actPosition] = 0;
                                    ExchangeBasicQuoteList[exchange][symbol].BidQty[i - actPosition] = 0;
                                }
                            }
                        }
                        else
                        {
                            // Direct write for a known bid position, mirrored into BidBook for
                            // positions 1 to 5.
                            ExchangeBasicQuoteList[exchange][symbol].BidPrice[position - 1] = Convert.ToDouble(lastTickPrice);
                            ExchangeBasicQuoteList[exchange][symbol].BidQty[position - 1] = lastTickQty;
                            if (position < 10)// 2014-07-28
                            {
                                ExchangeBasicQuoteList[exchange][symbol].BidBook[position - 1].Price = Convert.ToDouble(lastTickPrice);
                                ExchangeBasicQuoteList[exchange][symbol].BidBook[position - 1].Qty = lastTickQty;
                            }
                        }
                        break;
                }
                #endregion

            }
            // Raised whenever neither early return was taken, including when only the ladder's
            // hidden levels changed.
            ExchangeBasicQuoteList[exchange][symbol].QuoteEvent(EventType.BestPriceEvent, ExchangeBasicQuoteList[exchange][symbol]);
        }

        /// <summary>
        /// Buy side only, under a lock on BidBook. A top price not already in BidPriceList causes
        /// the last element of both BidPriceList and BidBook to be dropped, and the new pair goes
        /// to the front of BidBook. The count is read before the lock is taken, so an empty list
        /// makes RemoveAt(count - 1) throw.
        /// </summary>
        private void AddPriceToBook(string exchange, string symbol,double price, int qty, bool isTop, SIDE_FLAG side)
        {
            //情況1.
            //盤中揭示最佳五檔未滿五的時候；則需要添加五檔；位置隨機是個大問題。
            int count = ExchangeBasicQuoteList[exchange][symbol].BidPriceList.Count;

            SIDE_FLAG flag = side;
            switch(flag)
            {
                case SIDE_FLAG.SIDE_BUY:
                    lock(ExchangeBasicQuoteList[exchange][symbol].BidBook)
                    {
                        if (isTop)//已知位置
                        {
                            int iter = ExchangeBasicQuoteList[exchange][symbol].BidPriceList.IndexOf(price);
                            if (iter < 0)//返回-1則不存在.
                            {
                                //查找合適的差入位置
                                for (int i = 0; i < count; i++)
                                {
                                    if (ExchangeBasicQuoteList[exchange][symbol].BidPriceList[i] < price)
                                    { 
                                        break;
                                    }
                                }
                                //移除最後一個位置
                                ExchangeBasicQuoteList[exchange][symbol].BidPriceList.RemoveAt(count - 1);
                                ExchangeBasicQuoteList[exchange][symbol].BidPriceList.IndexOf(price,0);
                                ExchangeBasicQuoteList[exchange][symbol].BidBook.RemoveAt(count - 1);
                                ExchangeBasicQuoteList[exchange][symbol].BidBook.Insert(0, new PriceQtyPair(price, qty));
                                
                            }
                        }
                        else //未知位置
                        {
                            //有可能是沖掉後一直的一次delate。
                            if (ExchangeBasicQuoteList[exchange][symbol].BidPriceList.Contains(price))
                            {

                            }
                        }
                    }
                    break;
                case SIDE_FLAG.SIDE_SELL:
                    lock(ExchangeBasicQuoteList[exchange][symbol].AskBook)
                    {
                        if (isTop)//已知位置
                        {
                        }
                        else //未知位置
                        {
                        }
                    }
                    break;
            }
        }

        #region
        /// <summary>
        /// Edits the given arrays in place: the out parameters refer to the same arrays that were
        /// passed in. The arrays are treated as five slots, with 0 marking an empty slot.
        /// </summary>
        private void SortArray(ixsaFen.BestTypeEnum type, double newprice, int newqty, double[] pricelist, int[] qtylist, out double[] sortedprice, out int[] sortedqty)
        {

            sortedprice = pricelist;
            sortedqty = qtylist;

            //bid or ask
            //pricelist and qtylist is a 0 initialized 5 length array.

            //新的報價已經存在在此數組裏
            if (((IEnumerable<double>)sortedprice).Contains(newprice))
            {
                // For an existing price, a quantity of 0 or less removes the level by shifting
                // later slots left and zeroing slot 4. For example, [10, 9, 8, 0, 0] with 9
                // removed becomes [10, 8, 0, 0, 0]. A positive quantity only replaces the
                // quantity.
                int i = Array.IndexOf(sortedprice, newprice);
                if (newqty <= 0)
                {
                    for (int j = i + 1; j < 5; j++)
                    {
                        sortedprice[j - 1] = sortedprice[j];
                        sortedqty[j - 1] = sortedqty[j];
                    }
                    sortedprice[4] = 0;
                    sortedqty[4] = 0;
                }
                else
                {
                    sortedqty[i] = newqty;
                }

                return;
            }

            // For a new price, the scan starts at slot 1, so slot 0 is never taken here. Ask
            // prices go in the first slot holding a higher price or 0, bid prices in the first
            // slot holding a lower price or 0. If no slot qualifies, the arrays are left
            // unchanged.
            for (int i = 1; i < sortedprice.Length; i++)
            {
                if (type == BestTypeEnum.BESTASK)
                {
                    if (newprice < sortedprice[i] || sortedprice[i] == 0)
                    {
                        for (int j = i; j < 4; j++)
                        {
                            sortedprice[j + 1] = sortedprice[j];
                            sortedqty[j + 1] = sortedqty[j];
                        }
                        sortedprice[i] = newprice;
                        sortedqty[i] = newqty;
                        return;
                    }
                }
                else if (type == BestTypeEnum.BESTBID)
                {
                    if (newprice > sortedprice[i] || sortedprice[i] == 0)
                    {
                        for (int j = i; j < 4; j++)
                        {
                            sortedprice[j + 1] = sortedprice[j];
                            sortedqty[j + 1] = sortedqty[j];
                        }
                        sortedprice[i] = newprice;
                        sortedqty[i] = newqty;
                        return;
                    }
                }
            }

        }

        #endregion

        /// <summary>
        /// 成交信息事件的數據處理
        /// </summary>
        /// <param name="exchange"></param>
        /// <param name="symbol"></param>
        /// <param name="lastQuote"></param>
        void QuoteReport_onNewQuoteArrived(string exchange, string symbol, ixsaFen.strcLastQuote lastQuote)
        {
            // Trade event. A missing symbol is created and subscribed, then last price, total and
            // last quantity are updated. Change from reference is 0 until a reference price has
            // arrived. For example, RefPrice 100 and trade 102.5 give UpDownPts 2.5.
            exchange = GetExchange(exchange);

            if (!Symbol2ExchangeMap.ContainsKey(symbol))
            {
                Symbol2ExchangeMap.Add(symbol, exchange);
            }

            if (!ExchangeBasicQuoteList.ContainsKey(exchange))
            {
                ExchangeBasicQuoteList.Add(exchange, new Dictionary<string, BasicQuote>());
            }

            if (!ExchangeBasicQuoteList[exchange].ContainsKey(symbol))
            {
                AddQuote(symbol, exchange);
            }
            ExchangeBasicQuoteList[exchange][symbol].LastPrice = lastQuote.Price;
            ExchangeBasicQuoteList[exchange][symbol].TotalQty = lastQuote.TotalQty;

            //漲跌點數
            if (ExchangeBasicQuoteList[exchange][symbol].RefPrice == 0)
            {
                ExchangeBasicQuoteList[exchange][symbol].UpDownPts = 0;
            }
            else
            {
                ExchangeBasicQuoteList[exchange][symbol].UpDownPts = (decimal)lastQuote.Price - (decimal)ExchangeBasicQuoteList[exchange][symbol].RefPrice;
            }

            ExchangeBasicQuoteList[exchange][symbol].LastQty = lastQuote.Qty;

            // Raises MatchEvent for every trade, whether or not the reference price is known yet.
            ExchangeBasicQuoteList[exchange][symbol].QuoteEvent(EventType.MatchEvent, ExchangeBasicQuoteList[exchange][symbol]);//由於實時性調整

        }


        /// <summary>
        /// 處理海外商品參考資料事件
        /// </summary>
        /// <param name="exchange"></param>
        /// <param name="symbol"></param>
        /// <param name="reference"></param>
        void QuoteReport_onForeignReferenceQuoteArrived(string exchange, string symbol, ixsaFen.stcReferenceQuote reference)
        {
            // Reference data: opening price, last price and reference price. Unlike the trade and
            // best-price handlers, this one does not add to Symbol2ExchangeMap.
            exchange = GetExchange(exchange);

            if (!ExchangeBasicQuoteList.ContainsKey(exchange))
            {
                ExchangeBasicQuoteList.Add(exchange, new Dictionary<string, BasicQuote>());
            }

            if (!ExchangeBasicQuoteList[exchange].ContainsKey(symbol))
            {
                AddQuote(symbol, exchange);
            }

            ExchangeBasicQuoteList[exchange][symbol].OpenPrice = reference.OpenPrice;


            // Once a nonzero last price is stored, the reference's last price is copied without
            // the placeholder check. Only while LastPrice is still 0 are the three listed values
            // turned into 0.
            if (ExchangeBasicQuoteList[exchange][symbol].LastPrice != 0)
            { 
                ExchangeBasicQuoteList[exchange][symbol].LastPrice = reference.LastPrice;
                // UpDownPts here uses the incoming ReferencePrice, not the stored RefPrice, so it
                // is correct even on the first reference event.
                ExchangeBasicQuoteList[exchange][symbol].UpDownPts = (decimal)reference.LastPrice - (decimal)reference.ReferencePrice;

            }
            else if(reference.LastPrice == -999999.99||
                reference.LastPrice == -9999999.99000||
                reference.LastPrice == -99999999.90000)
            {
                ExchangeBasicQuoteList[exchange][symbol].LastPrice = 0;
                ExchangeBasicQuoteList[exchange][symbol].UpDownPts =  0;
            }
            else
            {
                ExchangeBasicQuoteList[exchange][symbol].LastPrice = reference.LastPrice;
                ExchangeBasicQuoteList[exchange][symbol].UpDownPts = (decimal)reference.LastPrice - (decimal)reference.ReferencePrice;
            }

            // Stored after the price fields so that later trade and detail handlers compute
            // UpDownPts against this value.
            ExchangeBasicQuoteList[exchange][symbol].RefPrice = reference.ReferencePrice;

            ExchangeBasicQuoteList[exchange][symbol].QuoteEvent(EventType.BasicDataArrivedEvent, ExchangeBasicQuoteList[exchange][symbol]);
        }

        void QuoteReport_onReferenceQuoteArrived(string comid, ixsaFen.stcReferenceQuote reference)
        {
            // Domestic reference quotes carry no exchange, so they are filed under "TIMEX".
            // GetExchange leaves that code unchanged.
            string exchange = "TIMEX";
            QuoteReport_onForeignReferenceQuoteArrived(exchange, comid, reference);
        }

        /// <summary>
        /// Match detail with an explicit exchange. It creates missing symbols and updates the last
        /// price, change and quantity, but raises no QuoteEvent. Listeners see these values only
        /// through events fired by other handlers.
        /// </summary>
        void QuoteReport_onQuoteDetailArrived(char comType, string exchange, string comId, double matchPrice, int matchQty)
        {
            exchange = GetExchange(exchange);

            if (!ExchangeBasicQuoteList.ContainsKey(exchange))
            {
                ExchangeBasicQuoteList.Add(exchange, new Dictionary<string, BasicQuote>());
            }

            if (!ExchangeBasicQuoteList[exchange].ContainsKey(comId))
            {
                AddQuote(comId, exchange);
            }

            // These three prices are stored as 0 with no change, rather than being copied into
            // LastPrice.
            if (matchPrice == -999999.99 ||
                matchPrice == -9999999.99000 ||
                matchPrice == -99999999.90000)
            {
                ExchangeBasicQuoteList[exchange][comId].LastPrice = 0;
                ExchangeBasicQuoteList[exchange][comId].UpDownPts = 0;
            }
            else
            {
                ExchangeBasicQuoteList[exchange][comId].LastPrice = matchPrice;
                if (ExchangeBasicQuoteList[exchange][comId].RefPrice == 0)
                {
                    ExchangeBasicQuoteList[exchange][comId].UpDownPts = 0;
                }
                else
                {
                    ExchangeBasicQuoteList[exchange][comId].UpDownPts = (decimal)matchPrice - (decimal)ExchangeBasicQuoteList[exchange][comId].RefPrice;
                }
            }

            ExchangeBasicQuoteList[exchange][comId].LastQty = matchQty;
        }

        /// <summary>
        /// Domestic trade. The exchange comes from the commodity record, and symbols that are not
        /// already tracked are ignored rather than created. No QuoteEvent is raised.
        /// </summary>
        void QuoteReport_onQuoteArrived(char comType, string comId, double matchPrice, int matchQty, int cumQty, int totalQty, string matchTime)
        {
            CommodityBase cb = CommodityFunction.GetCommodityBase(PublicVar.tct.tfcom, comId);
            string exchange = GetExchange(cb.Exchange);

            if (!ExchangeBasicQuoteList.ContainsKey(exchange) ||
                !ExchangeBasicQuoteList[exchange].ContainsKey(comId))
            {
                return;
            }

            ExchangeBasicQuoteList[exchange][comId].LastPrice = matchPrice;

            ExchangeBasicQuoteList[exchange][comId].LastQty = matchQty;

            ExchangeBasicQuoteList[exchange][comId].CumQty = cumQty;

            // A 7- or 8-digit trade time is formatted as hh:mm:ss.ff by TimeStringConverter. Any
            // other length is stored unchanged.
            ExchangeBasicQuoteList[exchange][comId].LastTime = TimeStringConverter(matchTime);

            if (ExchangeBasicQuoteList[exchange][comId].RefPrice == 0)
            {
                ExchangeBasicQuoteList[exchange][comId].UpDownPts = 0;
            }
            else
            {
                ExchangeBasicQuoteList[exchange][comId].UpDownPts = (decimal)matchPrice - (decimal)ExchangeBasicQuoteList[exchange][comId].RefPrice;
            }


            // A total of 0 keeps the previous TotalQty. Only in that case is the match price
            // checked against the placeholder values, undoing the LastPrice and UpDownPts written
            // above.
            if (totalQty != 0)
            {
                ExchangeBasicQuoteList[exchange][comId].TotalQty = totalQty;
            }
            else
            {
                if (matchPrice == -999999.99 ||
                matchPrice == -9999999.99000 ||
                matchPrice == -99999999.90000)
                {
                    ExchangeBasicQuoteList[exchange][comId].LastPrice = 0;
                    ExchangeBasicQuoteList[exchange][comId].UpDownPts = 0;
                }
            }

        }

        /// <summary>
        /// Limit quotes are received, but nothing is stored from them.
        /// </summary>
        void QuoteReport_onLimitQuoteArrived(string comid, ixsaFen.stcLimitQuote limitNew)
        {


        }

        /// <summary>
        /// Replaces the whole bid or ask side with the arrays returned by best5New, including the
        /// side total. Untracked symbols are ignored.
        /// </summary>
        void QuoteReport_onBast5QuoteArrived(string comid, ixsaFen.clsBest5 best5New)
        {
            ixsaFen.CommodityBase cb = ixsaFen.CommodityFunction.GetCommodityBase(PublicVar.tct.tfcom, comid);
            string exchange = GetExchange(cb.Exchange);

            if (!ExchangeBasicQuoteList.ContainsKey(exchange) ||
                !ExchangeBasicQuoteList[exchange].ContainsKey(comid))
            {
                return;
            }


            if (best5New.BidAsk == ixsaFen.BestTypeEnum.BESTBID)
            {
                ExchangeBasicQuoteList[exchange][comid].BidPrice = best5New.GetPrice();
                ExchangeBasicQuoteList[exchange][comid].BidQty = best5New.GetQty();
                ExchangeBasicQuoteList[exchange][comid].BidTotalQty = best5New.GetTotalQty();
            }
            else
            {
                ExchangeBasicQuoteList[exchange][comid].AskPrice = best5New.GetPrice();
                ExchangeBasicQuoteList[exchange][comid].AskQty = best5New.GetQty();
                ExchangeBasicQuoteList[exchange][comid].AskTotalQty = best5New.GetTotalQty();
            }
            ExchangeBasicQuoteList[exchange][comid].QuoteEvent(EventType.BestPriceEvent, ExchangeBasicQuoteList[exchange][comid]);
        }

        /// <summary>
        /// comid is an index code, such as the "0" given to TX/MX rows. Every TIMEX future linked
        /// to it in Index_Fut_Map gets the index price and an IndexQuoteArrived event. This reads
        /// the "TIMEX" dictionary directly, so it must already exist.
        /// </summary>
        void QuoteReport_onIndexQuoteArrived(string comid, double lastprice)
        {
            if (Index_Fut_Map.ContainsKey(comid))
            {
                List<string> symlist = Index_Fut_Map[comid];
                foreach (string i in symlist)
                {
                    if (ExchangeBasicQuoteList["TIMEX"].ContainsKey(i))
                    {
                        ExchangeBasicQuoteList["TIMEX"][i].IndexPrice = lastprice;
                        ExchangeBasicQuoteList["TIMEX"][i].QuoteEvent(EventType.IndexQuoteArrived,
                             ExchangeBasicQuoteList["TIMEX"][i]);

                    }
                }
            }
        }
        #endregion

        #region 商品列表管理

        #region 添加商品
        /// <summary>
        /// Creates and subscribes a quote. The caller must already have created
        /// ExchangeBasicQuoteList[exchange] and checked that the symbol is absent, because Add
        /// throws on a duplicate key. CBOT is looked up under "CME_CBT", the feed's own code for
        /// that exchange.
        /// </summary>
        private void AddQuote(string symbol, string exchange)//新格式
        {
            BasicQuote bq = new BasicQuote();
            ixsaFen.CommodityBase cb = null;
            exchange = GetExchange(exchange);
            if (exchange == "CBOT")
            {
                cb = CommodityFunction.GetCommodityBase(PublicVar.tct.tfcom, "CME_CBT",symbol);
            }
            else
            {
                cb = CommodityFunction.GetCommodityBase(PublicVar.tct.tfcom, exchange, symbol);
            }
            bq.AddCommodityBase(cb);
            // For TIMEX symbols, the first two characters pick the ProList row. For example, "TX"
            // matches the added row, so IndexCode becomes "0" and the symbol is appended once to
            // Index_Fut_Map["0"]. Symbols shorter than two characters make Substring throw.
            if (exchange == "TIMEX" && dtProMap.Columns.Contains("StockCode"))
            {
                // Single quotes are doubled so the symbol prefix cannot break the DataTable.Select
                // filter string.
                DataRow[] drs = dtProMap.Select("StockCode = '" + symbol.Substring(0, 2).Replace("'", "''") + "'");
                if (drs.Length > 0 && dtProMap.Columns.Contains("StockNo") && dtProMap.Columns.Contains("StockName"))
                {
                    bq.IndexCode = drs[0]["StockNo"].ToString();
                    bq.IndexCName = drs[0]["StockName"].ToString();
                    if (Index_Fut_Map.ContainsKey(drs[0]["StockNo"].ToString()))
                    {
                        List<string> symbolList = Index_Fut_Map[drs[0]["StockNo"].ToString()];
                        if (!symbolList.Contains(symbol))
                        {
                            Index_Fut_Map[drs[0]["StockNo"].ToString()].Add(symbol);
                        }
                    }
                    else
                    {
                        List<string> symbolList = new List<string>();
                        symbolList.Add(symbol);
                        Index_Fut_Map.Add(drs[0]["StockNo"].ToString(), symbolList);
                    }
                }
            }
            string key = symbol;
            ExchangeBasicQuoteList[exchange].Add(key, bq);

            // Subscription is requested only after the quote is stored, so events that arrive for
            // it find an entry.
            GlobalFunction.GetQuote(cb);//訂閱。
        }

        /// <summary>
        /// 主動訂閱個股的報價
        /// </summary>
        /// <param name="symbol"></param>
        private void AddQuote(string symbol)//新格式
        {
            // Single-argument form: the commodity is looked up by symbol alone, and the quote is
            // always filed under "TIMEX". It requires the TIMEX dictionary and a StockCode column
            // to exist, since neither is checked here.
            BasicQuote bq = new BasicQuote();
            ixsaFen.CommodityBase cb = CommodityFunction.GetCommodityBase(PublicVar.tct.tfcom, symbol);
            bq.AddCommodityBase(cb);

            DataRow[] drs = dtProMap.Select("StockCode = '" + symbol.Substring(0, 2).Replace("'", "''") + "'");
            if (drs.Length > 0 && dtProMap.Columns.Contains("StockNo") && dtProMap.Columns.Contains("StockName"))
            {
                bq.IndexCode = drs[0]["StockNo"].ToString();
                bq.IndexCName = drs[0]["StockName"].ToString();
                if (Index_Fut_Map.ContainsKey(drs[0]["StockNo"].ToString()))
                {
                    List<string> symbolList = Index_Fut_Map[drs[0]["StockNo"].ToString()];
                    if (!symbolList.Contains(symbol))
                    {
                        Index_Fut_Map[drs[0]["StockNo"].ToString()].Add(symbol);
                    }
                }
                else
                {
                    List<string> symbolList = new List<string>();
                    symbolList.Add(symbol);
                    Index_Fut_Map.Add(drs[0]["StockNo"].ToString(), symbolList);
                }
            }
            string key = symbol;
            // Add throws if the symbol is already present under TIMEX.
            ExchangeBasicQuoteList["TIMEX"].Add(key, bq);

            GlobalFunction.GetQuote(symbol);//訂閱。
        }
        #endregion
        // 提供給外部調用的接口；當訂閱該商品；



        /// <summary>
        /// QuoteManager提供給外部調用的接口
        /// </summary>
        /// <param name="symbol"></param>
        /// <param name="exchange"></param>
        /// <returns></returns>
        public BasicQuote GetQuote(string symbol, string exchange)
        {
            // Returns the live BasicQuote, creating and subscribing it on first request. For TIMEX
            // symbols, the first call also starts the weighted-index feed (once per manager) and
            // subscribes the linked stock code (once per code).
            exchange = GetExchange(exchange);
            if (!ExchangeBasicQuoteList.ContainsKey(exchange))
            {
                ExchangeBasicQuoteList.Add(exchange, new Dictionary<string, BasicQuote>());
            }
            if (!ExchangeBasicQuoteList[exchange].ContainsKey(symbol))
            {
                AddQuote(symbol, exchange); 
                
            }
            //加權指數
            if (exchange == "TIMEX" && !ExchangeBasicQuoteList[exchange][symbol]._IndexSubcribed)
            {
                // Marks the quote so repeated GetQuote calls for the same symbol skip this whole
                // block.
                ExchangeBasicQuoteList[exchange][symbol]._IndexSubcribed = true;
                if (!IndexSubcribe)
                {
                    IndexSubcribe = true;
                    PublicVar.iQ.quoteCom.RetriveLastIndex(IdxKind.WEIGHTED);
                    PublicVar.iQ.quoteCom.SubQuotesIndex();
                    PublicVar.FillDebugLog("註冊指數資料");
                }
                if (!string.IsNullOrEmpty(ExchangeBasicQuoteList[exchange][symbol].IndexCode))
                {
                    lock (stockSubcribe)
                    {
                        // stockSubcribe removes duplicate per-code subscriptions. For example, TX
                        // and MX futures both carry IndexCode "0", so only the first one triggers
                        // RetriveLastPriceStock and SubQuotesMatch.
                        if (!stockSubcribe.Contains(ExchangeBasicQuoteList[exchange][symbol].IndexCode))
                        {
                            stockSubcribe.Add(ExchangeBasicQuoteList[exchange][symbol].IndexCode);
                            PublicVar.iQ.quoteCom.RetriveLastPriceStock(ExchangeBasicQuoteList[exchange][symbol].IndexCode);
                            short res = PublicVar.iQ.quoteCom.SubQuotesMatch(ExchangeBasicQuoteList[exchange][symbol].IndexCode);
                            PublicVar.FillDebugLog(res.ToString() + " " + ExchangeBasicQuoteList[exchange][symbol].IndexCode);
                            PublicVar.FillDebugLog("註冊個股資料 " + res.ToString() + " " + ExchangeBasicQuoteList[exchange][symbol].IndexCode);
                        }
                    }
                }
            }
            return ExchangeBasicQuoteList[exchange][symbol];
        }

        /// <summary>
        /// 時間來來源為:hhmmss[s]
        /// </summary>
        /// <param name="packagetime"></param>
        /// <returns></returns>
        public string TimeStringConverter(string packagetime)
        {
            // Example: "9301512" is padded to "09301512" and returns "09:30:15.12". Empty strings
            // and other lengths come back unchanged, and a null input throws at the Length check.
            if (packagetime == "" || packagetime.Length < 7 || packagetime.Length > 8)
            {
                return packagetime;
            }
            if (packagetime.Length == 7)
            {
                packagetime = "0" + packagetime;
            }
            string h = packagetime.Substring(0, 2);
            string m = packagetime.Substring(2, 2);
            string s = packagetime.Substring(4, 2);
            string ms = packagetime.Substring(6, 2);
            return h + ":" + m + ":" + s + "." + ms;
        }

        #endregion


    }


    //仿kbarFolderItem的OnQuotes事件相關功能
    public class KBarBase
    {
        DateTime _Time;
        double _Open;
        double _High;
        double _Low;
        double _Close;
        int _CumQty;

        public double Open { get { return _Open; } }
        public double High { get { return _High; } }
        public double Low { get { return _Low; } }
        public double Close { get { return _Close; } }
        public int CumQty { get { return _CumQty; } }

        /// <summary>
        /// A new bar opens on its first trade. Open, high, low and close all start at that price,
        /// and volume starts at that quantity.
        /// </summary>
        public KBarBase(DateTime time, double price, int qty)
        {
            _Time = time;
            _Open = price;
            _High = price;
            _Low = price;
            _Close = price;
            _CumQty = qty;
        }
        /// <summary>
        /// Widens high and low, moves close and adds volume, while the open and the time stay
        /// fixed. For example, opening at (100, 2) and then updating with (102, 1) and (99, 3)
        /// gives high 102, low 99, close 99 and CumQty 6.
        /// </summary>
        public void UpdateMarketData(double price, int qty)
        {
            if (price > _High)
            { _High = price; }
            if (price < _Low)
            { _Low = price; }

            _Close = price;
            _CumQty = _CumQty + qty;
            }
    }

    /// <summary>
    /// One book level, with public mutable fields. The Best10 handler writes BidBook/AskBook
    /// entries in place, and AddPriceToBook inserts new ones.
    /// </summary>
    public class PriceQtyPair
    {
        public double Price;
        public int Qty;

        public PriceQtyPair()
        { 
            this.Price =0;
            this.Qty = 0;
        }
        public PriceQtyPair(double pri, int qty)
        {
            this.Price = pri;
            this.Qty = qty;
        }
    }
}
