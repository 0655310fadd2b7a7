/*
 * Builds and maintains a vertical price ladder for one commodity, or for a spread with no
 * commodity. TradeBoxList maps each price to its TradeBoxData row, and TradeBoxIndex gives the row
 * order, highest price first, with a Double.MaxValue totals row at index 0. The constructors fill
 * the ladder in one of two ways: between rise and fall limits through FillQuoteList, or, for
 * non-Timex commodities, outward from a reference price in tick steps; working order quantities
 * are seeded afterwards. The later order, MIT, trade, best-quote and limit setters find rows by
 * exact price, change them while holding a lock on the row, and return the row indexes they
 * touched so the caller can repaint just those rows.
 */
using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel.Design;
using Package;

namespace ZalnoDor
{
	/// <summary>
	/// Every price added to TradeBoxList is also added to TradeBoxIndex, so the two collections
	/// must stay in step whenever rows are added.
	/// </summary>
	public class TradeBoxInfo
	{
		/// <summary>
		/// A price's position in this list is the row index that the methods return. Index 0 holds
		/// Double.MaxValue once the ladder is built.
		/// </summary>
		public System.Collections.ArrayList TradeBoxIndex = new System.Collections.ArrayList();
		/// <summary>
		/// Keys are boxed doubles, so a lookup matches only on exact double equality with the
		/// stored key.
		/// </summary>
		public System.Collections.Hashtable TradeBoxList = new System.Collections.Hashtable();
		/// <summary>
		/// Stays NaN for Timex and spread ladders; only the non-Timex build sets it.
		/// </summary>
		public double ReferencePrice = Double.NaN;
		private ixsaFen.CommodityBase CommBase = null;
		
		/// <summary>
		/// For Timex commodities these are the limit bounds the ladder is built between. For
		/// non-Timex ones the build overwrites them with the highest and lowest prices actually
		/// added, and AddForeignCommodityTickData keeps moving them outward.
		/// </summary>
		public double RisePrice = 0;
		public double FallPrice = 0;

		//TimeX
		private double prePrice = 0;
		/// <summary>
		/// prePrice and preQty hold the last trade. SetLastQuote uses prePrice to clear the mark on
		/// the previous trade row.
		/// </summary>
		private int preQty = 0;
		/// <summary>
		/// The last five-level books. SetFiveQuote clears the rows at their prices before it
		/// applies a new book, and GetBestQty reads quantities from them.
		/// </summary>
		private ixsaFen.clsBest5 BidQuote = null;
		private ixsaFen.clsBest5 AskQuote = null;
		
		/// <summary>
		/// The first SetLimitQuote call compares against these -1 values and clears a row only if
		/// the ladder holds that exact key.
		/// </summary>
		private ixsaFen.stcLimitQuote LimitQuote = new ixsaFen.stcLimitQuote(-1, -1);
		
		//損益及外盤
		private ixsaFen.clsBest10 BidQuote10 = null;
		/// <summary>
		/// Only the non-Timex build creates these ten-level books, and SetBest10Quote dereferences
		/// them.
		/// </summary>
		private ixsaFen.clsBest10 AskQuote10 = null;
		
		public ixsaFen.CommodityBase CommInfo
		{
			get
			{
				return CommBase;
			}
		}
		
		public string Symbol
		{
			get
			{
				return CommBase.Symbol;
			}
		}
		
		public string MarketType
		{
			get
			{
				return CommBase.ComType.ToString();
			}
		}
		
		public char ComType
		{
			get
			{
				return CommBase.ComType;
			}
		}
		
		public int Count
		{
			get
			{
				return TradeBoxList.Count;
			}
		}
		
		public TradeBoxInfo(string company , string actno , ixsaFen.CommodityBase commodity)
		{
			// Passes an empty trader to Init.
			Init(company , actno , "" , commodity);
		}
		
		public TradeBoxInfo(string company , string actno , string trader , ixsaFen.CommodityBase commodity)
		{
			Init(company , actno , trader , commodity);
		}
		
		/// <summary>
		/// Builds the ladder and seeds order quantities. Any exception is logged and swallowed,
		/// which can leave the ladder partly built.
		/// </summary>
		private void Init(string company , string actno , string trader , ixsaFen.CommodityBase commodity)
		{
			try
			{
				CommBase = commodity;
				Intelligence.MARKET_EXCHANGE market;
				Intelligence.MARKET_FLAG sessionFlag;
				decimal referencePrice;
				decimal tick;
				TradeBoxData tradeboxData;
				decimal firstprice;
				decimal lastprice;
				decimal tempprice;
				TradeBoxData newTradeboxData;
				string key;
				
				PI40003 ProdBase;
				
				// Timex: the limits come from the commodity, or from GetLimitPrice when either one
				// is zero. FillQuoteList then builds every row between them.
				if(CommBase.IsTimexCommodity)
				{
					if(commodity.RisePrice == 0 || commodity.FallPrice == 0)
						commodity.GetLimitPrice(PublicVar.tct.tfcom , ref RisePrice , ref FallPrice);
					else
					{
						RisePrice = commodity.RisePrice;
						FallPrice = commodity.FallPrice;
					}
					FillQuoteList();
					// With no cached last trade, the last price falls back to the lowest limit.
					if(!QuoteReport.GetLastQuote(CommBase.Symbol , ref prePrice , ref preQty))
					{//可能目前遠在範圍之外
						prePrice = FallPrice;
						preQty = 0;
					}
					// Book keys join the symbol and the side name, for example "ABC_Bid". Without
					// a cached book, an empty five-level book of zero prices and quantities is
					// used.
					key = CommBase.Symbol+"_"+ixsaFen.BestTypeEnum.Bid.ToString();
					if(!QuoteReport.GetLastBest5(key , ref BidQuote))
						BidQuote = new ixsaFen.clsBest5(CommBase.Symbol , ixsaFen.BestTypeEnum.Bid , new double[5] , new int[5]);
					key = CommBase.Symbol+"_"+ixsaFen.BestTypeEnum.Ask.ToString();
					if(!QuoteReport.GetLastBest5(key , ref AskQuote))
						AskQuote = new ixsaFen.clsBest5(CommBase.Symbol , ixsaFen.BestTypeEnum.Ask , new double[5] , new int[5]);
				}
				else
				{
					// Non-Timex: the reference is the product base ClosePrice for the night
					// session. The option flag is used when ComCP is 'C' or 'P', the future flag
					// otherwise.
					market = ixsaFen.CommodityFunction.GetMarketExchange(CommBase.DDSCExchange);
					sessionFlag = (CommBase.ComCP == 'C' || CommBase.ComCP == 'P')?Intelligence.MARKET_FLAG.OPTION:Intelligence.MARKET_FLAG.FUTURE;
					ProdBase = PublicVar.iQ.quoteCom.GetProdcutBase(market , sessionFlag , Intelligence.FOREIGN_SESSION.NIGHT , CommBase.Symbol);
					// Without a product base, the method returns with an empty ladder and no
					// working quantities filled.
					if(ProdBase == null)
					{
						PublicVar.FillMsgLog("無[" + CommBase.DDSCExchange + "]-[" + CommBase.ComNameDisplay + "]參考價資料, 請洽客服人員!");
						return;
					}
					referencePrice = ProdBase.ClosePrice;
					tick = Convert.ToDecimal(CommBase.Tick);
					if(CommBase.Exchange == "CME" && CommBase.ComName.StartsWith("6J"))
						referencePrice = referencePrice * 1000000;
					else if(ComType == 'O')//555選擇數字乘
						referencePrice = referencePrice * CommBase.PriceMultiplier;
					
					// Rounds up to the next tick. Example: tick 0.25 and reference 100.1 give
					// 100.1/0.25 = 400.4, ceiling 401, so the reference becomes 100.25.
					if(referencePrice % tick != 0)
						referencePrice  = Math.Ceiling(referencePrice / tick) * tick;
					
					tradeboxData = new TradeBoxData(Convert.ToDouble(referencePrice) , CommBase.Denominator , CommBase.GetPriceFormat());
					ReferencePrice = tradeboxData.Price;
					// The range starts at 170% and 30% of the reference. Each side is then clamped
					// to between 100 and 3000 ticks, and the low end never drops below one tick.
					// Example: reference 50 and tick 1 give a top of 85, which is only 35 ticks
					// away, so it rises to 150; the bottom of 15 becomes 50-100 = -50, which is
					// not positive, so it becomes 1.
					firstprice = referencePrice * Convert.ToDecimal(1.7);
					lastprice = referencePrice * Convert.ToDecimal(0.3);
					
					if((firstprice - referencePrice) / tick < 100)
						firstprice = referencePrice + (tick * 100);
					
					if((referencePrice - lastprice) / tick < 100)
					{
						lastprice = referencePrice - (tick * 100);
						if(lastprice <= 0)
							lastprice = tick;
					}
					// Example: reference 10000 and tick 1 give a top of 17000, which is 7000 ticks
					// away, so it is cut to 13000.
					if((firstprice - referencePrice) / tick > 3000)
						firstprice = referencePrice + (tick * 3000);
					
					if((referencePrice - lastprice) / tick > 3000)
					{
						lastprice = referencePrice - (tick * 3000);
						if(lastprice <= 0)
							lastprice = tick;
					}
					
					// Walks down from the reference to lastprice inclusive. Appending makes the
					// index grow as price falls, and FallPrice ends at the last price added.
					// Options step through GlobalFunction.ForeignOptionNextTick instead of
					// subtracting a fixed tick.
					tempprice = referencePrice;
					while(tempprice >= lastprice)
					{
						FallPrice = Convert.ToDouble(tempprice);
						tradeboxData = new TradeBoxData(Convert.ToDouble(tempprice) , CommBase.Denominator , CommBase.GetPriceFormat());
						// Hashtable.Add throws on a duplicate price; the outer catch then ends the
						// build.
						TradeBoxList.Add(tradeboxData.Price , tradeboxData);
						TradeBoxIndex.Add(tradeboxData.Price);
						if(!CommBase.IsTimexCommodity && CommBase.ComType == 'O')
							tempprice = GlobalFunction.ForeignOptionNextTick(CommBase.Exchange, CommBase.ComName, tempprice, GlobalFunction.TickSide.Down, tick);
						else
							tempprice -= tick;
					}
					
					// The upward walk starts one step above the reference, so the reference row is
					// not added twice.
					if(!CommBase.IsTimexCommodity && CommBase.ComType == 'O')
						tempprice = GlobalFunction.ForeignOptionNextTick(CommBase.Exchange, CommBase.ComName, referencePrice, GlobalFunction.TickSide.Up, tick);
					else
						tempprice = referencePrice + tick;
					
					while(firstprice >= tempprice)
					{
						RisePrice = Convert.ToDouble(tempprice);
						newTradeboxData = new TradeBoxData(Convert.ToDouble(tempprice) , CommBase.Denominator , CommBase.GetPriceFormat());
						TradeBoxList.Add(newTradeboxData.Price , newTradeboxData);
						// Inserting at 0 puts each higher price above the ones already added,
						// which keeps the order highest first.
						TradeBoxIndex.Insert(0 , newTradeboxData.Price);
						if(!CommBase.IsTimexCommodity && CommBase.ComType == 'O')
							tempprice = GlobalFunction.ForeignOptionNextTick(CommBase.Exchange, CommBase.ComName, tempprice, GlobalFunction.TickSide.Up, tick);
						else
							tempprice += tick;
					}
					// The totals row is keyed by Double.MaxValue and sits at index 0. The order,
					// MIT and quote setters write totals into it.
					TradeBoxList.Add(Double.MaxValue , new TradeBoxData(Double.MaxValue));
					TradeBoxIndex.Insert(0 , Double.MaxValue);
					
					// The last trade is looked up by Key1 and falls back to the reference price.
					if(!QuoteReport.GetLastQuote(CommBase.Key1 , ref prePrice , ref preQty))
					{
						prePrice = ReferencePrice;
						preQty = 0;
					}
					// The ten-level books are sized by the exchange's maximum depth.
					BidQuote10 = new ixsaFen.clsBest10(ixsaFen.BestTypeEnum.Bid , ixsaFen.CommodityFunction.GetMaxDepthCount(CommBase.DDSCExchange));
					AskQuote10 = new ixsaFen.clsBest10(ixsaFen.BestTypeEnum.Ask , ixsaFen.CommodityFunction.GetMaxDepthCount(CommBase.DDSCExchange));
				}
				// Runs for both branches after the ladder exists, so working orders can find their
				// price rows.
				WorkingOrder.FillWorkingQty(company , actno , trader , CommBase.Exchange , CommBase.Symbol , ref TradeBoxList);
			}
			catch(Exception ex)
			{
				PublicVar.FillDebugLog("TradeBoxInfo.Constructor:" + ex.Message);
			}
		}
		
		/// <summary>
		/// Extends a non-Timex ladder past its edge: 'U' adds rows above RisePrice, any other value
		/// adds rows below FallPrice. Futures ('F') add 50 steps and other types add 300; Timex
		/// commodities are left unchanged.
		/// </summary>
		public void AddForeignCommodityTickData(char upDown)
		{
			try
			{
				decimal referencePrice = (upDown == 'U')?Convert.ToDecimal(RisePrice):Convert.ToDecimal(FallPrice);
				decimal tick = Convert.ToDecimal(CommBase.Tick);
				TradeBoxData newTradeboxData;
				if(!CommBase.IsTimexCommodity)
				{
					int num = 50;
					if(CommBase.ComType != 'F')
						num = 300;
					
					for(int i = 0; i < num; i++)
					{
						if(upDown == 'U')
						{
							referencePrice = GlobalFunction.ForeignOptionNextTick(CommBase.Exchange, CommBase.ComName, referencePrice, GlobalFunction.TickSide.Up, tick);
							RisePrice = Convert.ToDouble(referencePrice);
						}
						else
						{
							referencePrice = GlobalFunction.ForeignOptionNextTick(CommBase.Exchange, CommBase.ComName, referencePrice, GlobalFunction.TickSide.Down, tick);
							FallPrice = Convert.ToDouble(referencePrice);
							// Stops the downward extension once the next step is zero or below,
							// before that price gets a row.
							if(referencePrice <= 0)break;
						}
						newTradeboxData = new TradeBoxData(Convert.ToDouble(referencePrice) , CommBase.Denominator , CommBase.GetPriceFormat());
						TradeBoxList.Add(newTradeboxData.Price , newTradeboxData);
						if(upDown == 'U')
							TradeBoxIndex.Insert(1 , newTradeboxData.Price);
						else
							TradeBoxIndex.Add(newTradeboxData.Price);
					}
				}
			}
			catch(Exception ex)
			{
				PublicVar.FillDebugLog("TradeBoxInfo.Constructor:" + ex.Message);
			}
		}
		
		//建立價差組合
		public TradeBoxInfo(string company , string actno , double gap ,double risePrice , double fallPrice)
		{
			try
			{
				// Spread ladder: CommBase stays null, so Symbol, MarketType and ComType throw when
				// read. Every row, including the totals row, is flagged as a spread trade.
				RisePrice = risePrice;
				FallPrice = fallPrice;
				FillQuoteList(gap);
				foreach(TradeBoxData Data in TradeBoxList.Values)
					Data.isSpreadTrade = true;
			}
			catch(Exception ex)
			{
				PublicVar.FillDebugLog("TradeBoxInfo:" + ex.Message);
			}
		}
		
		//設定委託筆數及口數  0->Row  1->AllQtyRow
		public int[] SetOrderQty(string side , double price , int totalqty , int qty)
		{
			// Results[0] is the price row's index and Results[1] the totals row's index; each is
			// -1 when that row is absent. A buy ('B') writes the buy quantity and any other side
			// writes the sell quantity.
			int[] Results = new int[2];
			try
			{
				TradeBoxData tempTradeboxData = null;
				if(TradeBoxList.Contains(price))
				{
					tempTradeboxData = (TradeBoxData) TradeBoxList[price];
					lock(tempTradeboxData)
					{
						if(side == "B")
							tempTradeboxData.OrdBQty = qty;
						else
							tempTradeboxData.OrdSQty = qty;
					}
					Results[0] = TradeBoxIndex.IndexOf(price);
				}
				else
					Results[0] = -1;
				
				if(TradeBoxList.Contains(Double.MaxValue))
				{
					tempTradeboxData = (TradeBoxData) TradeBoxList[Double.MaxValue];
					lock(tempTradeboxData)
					{
						if(side == "B")
							tempTradeboxData.OrdBQty = totalqty;
						else
							tempTradeboxData.OrdSQty = totalqty;
					}
					Results[1] = TradeBoxIndex.IndexOf(Double.MaxValue);
				}
				else
					Results[1] = -1;
			}
			catch(Exception ex)
			{
				PublicVar.FillDebugLog("TradeBoxInfo.SetOrderQty:" + ex.Message);
			}
			return Results;
		}
		
		//設定MIT筆數及口數
		public int[] SetMITQty(string side , double price , int totalqty , int qty)
		{
			int[] Results = new int[2];
			try
			{
				// Unlike SetOrderQty, there is no Contains check. An absent price gives a null
				// row, the lock on it throws, and the catch returns {0, 0}.
				TradeBoxData tempTradeboxData = (TradeBoxData) TradeBoxList[price];
				
				lock(tempTradeboxData)
				{
					if(side == "B")
						tempTradeboxData.MITBQty = qty;
					else
						tempTradeboxData.MITSQty = qty;
				}
				Results[0] = TradeBoxIndex.IndexOf(price);
				tempTradeboxData = (TradeBoxData)TradeBoxList[Double.MaxValue];
				
				lock(tempTradeboxData)
				{
					if(side == "B")
						tempTradeboxData.MITBQty = totalqty;
					else
						tempTradeboxData.MITSQty = totalqty;
				}
				Results[1] = TradeBoxIndex.IndexOf(Double.MaxValue);
			}
			catch(Exception ex)
			{
				PublicVar.FillDebugLog("TradeBoxInfo.SetOrderBuyQty:" + ex.Message);
			}
			return Results;
		}
		
		//最近成交價量
		public void SetLastQuote(double price , int qty)
		{
			try
			{
				TradeBoxData tempTradeboxData = null;
				// The old trade row is cleared only when the price has moved, so repeat trades at
				// the same price only update the quantity.
				if(TradeBoxList.Contains(prePrice))
				{
					tempTradeboxData = (TradeBoxData) TradeBoxList[prePrice];
					//舊有成交價跟現在成交價無相同
					if(price != prePrice)
					{
						lock(tempTradeboxData)
						{
							tempTradeboxData.ClearQuote();
						}
					}
				}
				if(TradeBoxList.Contains(price))
				{
					tempTradeboxData = (TradeBoxData) TradeBoxList[price];
					lock(tempTradeboxData)
					{
						tempTradeboxData.SetQuote(qty);
					}
				}
				// Updated even when the new price has no row, so the next call compares against
				// this price.
				prePrice = price;
			}
			catch(Exception ex)
			{
				PublicVar.FillDebugLog("TradeBoxInfo.SetLastQuote:" + ex.Message);
			}
		}
		
		//損益及外盤數量 index pair
		public ArrayList SetBest10Quote(ixsaFen.BestTypeEnum bestType , int qty , decimal price , bool istop , int position)
		{
			ArrayList nList = new ArrayList();
			try
			{
				// Prices already in the ladder are skipped and return an empty list. Any other
				// level goes into the ten-level book, which returns the decimal prices and
				// quantities whose rows should be set.
				if(TradeBoxList.Contains(price))//已經在範圍內更新
					return nList;
				
				Hashtable NewQuote = (bestType == ixsaFen.BestTypeEnum.Bid)
									?BidQuote10.SetData(qty , price , istop , position)
									:AskQuote10.SetData(qty , price , istop , position);
				
				int index = -1;
				double P;
				TradeBoxData tempTradeboxData;
				foreach(decimal p in NewQuote.Keys)
				{
					// Book prices are decimals, so they are converted to double to match the
					// ladder keys.
					P = Convert.ToDouble(p);
					index = TradeBoxIndex.IndexOf(P);
					if(index >= 0)
					{
						tempTradeboxData = (TradeBoxData)TradeBoxList[P];
						
						lock(tempTradeboxData)
						{
							if(bestType == ixsaFen.BestTypeEnum.Bid)
								tempTradeboxData.SetBidQuote((int)NewQuote[p]);
							else
								tempTradeboxData.SetAskQuote((int)NewQuote[p]);
						}
						nList.Add(index);
					}
				}
				
				//最後一欄
				if(NewQuote.Count > 0)
				{
					// Sets the totals row to the book's total quantity and adds its index last.
					index = TradeBoxIndex.IndexOf(Double.MaxValue);
					tempTradeboxData = (TradeBoxData)TradeBoxList[Double.MaxValue] ;
					int TotalNewQty = (bestType == ixsaFen.BestTypeEnum.Bid)?BidQuote10.TotalQuantity:AskQuote10.TotalQuantity;
					
					lock(tempTradeboxData)
					{
						if(bestType == ixsaFen.BestTypeEnum.Bid)
							tempTradeboxData.SetBidQuote(TotalNewQty);
						else
							tempTradeboxData.SetAskQuote(TotalNewQty);
					}
					nList.Add(index);
				}
			}
			catch(Exception ex)
			{
				PublicVar.FillDebugLog("TradeBoxInfo.SetLastQuote:" + ex.Message);
			}
			return nList;
		}
		
		public bool Contains(double price)
		{
			if(TradeBoxList.Contains(price))
				return true;
			return false;
		}
		
		//報價及揭示價量index pair
		public ArrayList SetFiveQuote(ixsaFen.clsBest5 NewQuote)
		{
			// Works in two passes: first it clears the rows at the stored book's prices, then it
			// sets rows from the new book, listing each touched index once. Example: old bids at
			// 100 and 99 and new bids at 99 and 98 clear 100 and 99, set 99 and 98, and return
			// indexes for 100, 99, 98 and the totals row.
			ArrayList nList = new ArrayList();
			try
			{
				double Price = 0;
				int Qty = 0;
				int index = 0;
				TradeBoxData tempTradeboxData;
				int i;
				for(i = 0 ; i < PublicVar.BestCount ; i++)
				{
					if(NewQuote.BidAsk == ixsaFen.BestTypeEnum.Bid)
					{
						// With no stored book for this side, there is nothing to clear.
						if(BidQuote == null) continue;
						BidQuote.GetBest5Price(i , out Price);
					}
					else
					{
						if(AskQuote == null) continue;
						AskQuote.GetBest5Price(i , out Price);
					}
					if(TradeBoxList.Contains(Price))
					{
						tempTradeboxData = (TradeBoxData)TradeBoxList[Price];
						lock(tempTradeboxData)
						{
							if(NewQuote.BidAsk == ixsaFen.BestTypeEnum.Bid)
								tempTradeboxData.ClearBidQuote();
							else
								tempTradeboxData.ClearAskQuote();
						}
					}
					
					// A price without a row gives -1 and is not listed.
					index = TradeBoxIndex.IndexOf(Price);
					if(index >= 0 && !nList.Contains(index))
						nList.Add(index);
				}
				for(i = 0 ; i < PublicVar.BestCount ; i++)
				{
					NewQuote.GetBest5PriceAndQty(i , out Price , out Qty);
					// Levels where both price and quantity are zero are skipped as empty.
					if(Price != 0 || Qty != 0)
					{
						if(TradeBoxList.Contains(Price))
						{
							tempTradeboxData = (TradeBoxData)TradeBoxList[Price];
							lock(tempTradeboxData)
							{
								if(NewQuote.BidAsk == ixsaFen.BestTypeEnum.Bid)
									tempTradeboxData.SetBidQuote(Qty);
								else
									tempTradeboxData.SetAskQuote(Qty);
							}
							index = TradeBoxIndex.IndexOf(Price);
							if(index >= 0 && !nList.Contains(index))
								nList.Add(index);
						}
					}
				}
				//設定
				tempTradeboxData = (TradeBoxData)TradeBoxList[Double.MaxValue] ;
				// Storing the new book here means the next call clears exactly these prices.
				if(NewQuote.BidAsk == ixsaFen.BestTypeEnum.Bid)
				{
					tempTradeboxData.SetBidQuote(NewQuote.GetTotalQty());
					BidQuote = NewQuote;
				}
				else
				{
					tempTradeboxData.SetAskQuote(NewQuote.GetTotalQty());
					AskQuote = NewQuote;
				}
				index = TradeBoxIndex.IndexOf(Double.MaxValue);
				nList.Add(index);
			}
			catch(Exception ex)
			{
				PublicVar.FillDebugLog("TradeBoxInfo.SetFiveQuote:" + ex.Message);
			}
			return nList;
		}

		/// <summary>
		/// Moves one level from OldPrice to NewPrice. It clears the old row and sets the new row
		/// and the totals from the stored book through GetBestQty, so that book must already hold
		/// the new level.
		/// </summary>
		public ArrayList SetFiveQuote(ixsaFen.BestTypeEnum BidAsk , double OldPrice , double NewPrice)
		{
			ArrayList nList = new ArrayList();
			try
			{
				TradeBoxData tempTradeboxData;
				int index = 0;
				if(TradeBoxList.Contains(OldPrice))
				{
					tempTradeboxData = (TradeBoxData) TradeBoxList[OldPrice];
					lock(tempTradeboxData)
					{
						if(BidAsk == ixsaFen.BestTypeEnum.Bid)
							tempTradeboxData.ClearBidQuote();
						else 
							tempTradeboxData.ClearAskQuote();
					}
					index = TradeBoxIndex.IndexOf(OldPrice);
					if(index >= 0 && !nList.Contains(index))
						nList.Add(index);
				}
				if(TradeBoxList.Contains(NewPrice))
				{
					tempTradeboxData = (TradeBoxData) TradeBoxList[NewPrice];
					lock(tempTradeboxData)
					{
						if(BidAsk == ixsaFen.BestTypeEnum.Bid)
							tempTradeboxData.SetBidQuote(GetBestQty(BidAsk , NewPrice));
						else 
							tempTradeboxData.SetAskQuote(GetBestQty(BidAsk , NewPrice));
					}
					index = TradeBoxIndex.IndexOf(NewPrice);
					if(index >= 0 && !nList.Contains(index))
						nList.Add(index);
				}
				
				if(TradeBoxList.Contains(Double.MaxValue))
				{
					tempTradeboxData = (TradeBoxData) TradeBoxList[Double.MaxValue];
					lock(tempTradeboxData)
					{
						if(BidAsk == ixsaFen.BestTypeEnum.Bid)
							tempTradeboxData.SetBidQuote(GetBestQty(BidAsk , Double.MaxValue));
						else 
							tempTradeboxData.SetAskQuote(GetBestQty(BidAsk , Double.MaxValue));
					}
					index = TradeBoxIndex.IndexOf(Double.MaxValue);
					if(index >= 0)
						nList.Add(index);
				}
			}
			catch(Exception ex)
			{
				PublicVar.FillDebugLog("TradeBoxInfo.SetFiveQuote:" + ex.Message);
			}
			return nList;
		}
		
		/// <summary>
		/// Returns 0 when there is no book for the side, the book total for Double.MaxValue,
		/// otherwise the quantity at the exact matching price among BestCount levels, or 0 if none
		/// matches.
		/// </summary>
		private int GetBestQty(ixsaFen.BestTypeEnum BidAsk , double price)
		{
			ixsaFen.clsBest5 quote = (BidAsk == ixsaFen.BestTypeEnum.Bid)?BidQuote:AskQuote;
			if(quote == null)
				return 0;
			if(price == Double.MaxValue)
				return quote.GetTotalQty();
			double p;
			int q;
			for(int i = 0 ; i < PublicVar.BestCount ; i++)
			{
				quote.GetBest5PriceAndQty(i , out p , out q);
				if(p == price)
					return q;
			}
			return 0;
		}
		
		//漲跌停
		public void SetLimitQuote(ixsaFen.stcLimitQuote limitNew)
		{
			// Clears the old high and low marks only when they changed, then sets the new ones.
			// Because setting comes after clearing, a row that was the old low and is now the new
			// high ends up marked.
			try
			{
				TradeBoxData tempTradeboxData = null;
				if(TradeBoxList.Contains(LimitQuote.DayHighPrice))
				{
					tempTradeboxData = (TradeBoxData) TradeBoxList[LimitQuote.DayHighPrice];
					if(limitNew.DayHighPrice != LimitQuote.DayHighPrice)
					{
						lock(tempTradeboxData)
						{
							tempTradeboxData.ClearDayHighPrice();
						}
					}
				}

				//舊有漲跌停取消
				if(TradeBoxList.Contains(LimitQuote.DayLowPrice))
				{
					tempTradeboxData = (TradeBoxData) TradeBoxList[LimitQuote.DayLowPrice];
					if(limitNew.DayLowPrice != LimitQuote.DayLowPrice)
					{
						lock(tempTradeboxData)
						{
							tempTradeboxData.ClearDayLowPrice();
						}
					}
				}
				//設新有漲跌停
				if(TradeBoxList.Contains(limitNew.DayHighPrice))
				{
					tempTradeboxData = (TradeBoxData) TradeBoxList[limitNew.DayHighPrice];
					
					lock(tempTradeboxData)
					{
						tempTradeboxData.SetDayHighPrice();
					}
				}
				
				if(TradeBoxList.Contains(limitNew.DayLowPrice))
				{
					tempTradeboxData = (TradeBoxData) TradeBoxList[limitNew.DayLowPrice];
					
					lock(tempTradeboxData)
					{
						tempTradeboxData.SetDayLowPrice();
					}
				}
				LimitQuote = limitNew;
			}
			catch(Exception ex)
			{
				PublicVar.FillDebugLog("TradeBoxInfo.SetLimitQuote:" + ex.Message);
			}
		}
		
		//依漲跌停計算排列
		private void FillQuoteList()
		{
			// Builds rows from FallPrice up to RisePrice inclusive, inserting at 0 so the highest
			// price comes first. Each step is rounded to DotLen places so repeated addition does
			// not drift; for example, 0.1 + 0.2 gives 0.30000000000000004, which rounds back to
			// 0.3 with DotLen 1.
			double fprice = FallPrice;
			double gap = 0;
			string strFormat = "0";
			int max = 0;
			int deg = 0;
			if(CommBase.ComType == 'F' && CommBase.ContractType != '2')//指數期與認購權利來決定價格
			{
				// Here the whole range is filled with one fixed gap, so the per-price loop below
				// does not run.
				gap = ixsaFen.Function.GetFutQuoteGap(CommBase.ComName , CommBase.Tick , ref deg);//int
				while(RisePrice >= fprice)//最高
				{
					TradeBoxList.Add(fprice , new TradeBoxData(fprice));
					TradeBoxIndex.Insert(0 , fprice);
					fprice = Math.Round(fprice + gap , CommBase.DotLen , MidpointRounding.AwayFromZero);//較精準
				}
				max = deg;
			}
			// Otherwise the gap is recomputed at each price by commodity type, and the largest deg
			// returned is kept for formatting.
			while(RisePrice >= fprice)//最低
			{
				if(CommBase.ComType == 'F')//指數期
					gap = ixsaFen.Function.GetStkFutQuoteGap(fprice , ref deg);//int
				else if(CommBase.ContractType != '2')//認購權利//外盤選擇權也會在這
				{
					gap = ixsaFen.Function.GetOptQuoteGap(CommBase.ComName , fprice , CommBase.Tick , ref deg);//int
				}
				else//認售權利
				{
					gap = ixsaFen.Function.GetStkOptQuoteGap(fprice , ref deg);
				}
				if(max < deg)
					max = deg;
				TradeBoxList.Add(fprice , new TradeBoxData(fprice));
				TradeBoxIndex.Insert(0 , fprice);
				fprice = Math.Round(fprice + gap , CommBase.DotLen , MidpointRounding.AwayFromZero);//較精準
			}
			TradeBoxList.Add(Double.MaxValue , new TradeBoxData(Double.MaxValue));
			TradeBoxIndex.Insert(0 , Double.MaxValue);
			// Example: a max of 2 gives the format "0.00", which every row, including the totals
			// row, uses for QuotePrice.
			if(max > 0)
			{
				strFormat = "0.";
				for(int count = 0; count < max; count ++)
				{
					strFormat += "0";
				}
			}
			foreach (TradeBoxData Data in TradeBoxList.Values)
			{
				Data.QuotePrice = Data.Price.ToString(strFormat);
			}
		}
		
		//價差
		private void FillQuoteList(double gap)
		{
			// The spread ladder uses a fixed gap, with each step rounded to a whole number.
			double fprice = FallPrice;
			
			while(RisePrice >= fprice)//最低
			{
				TradeBoxList.Add(fprice , new TradeBoxData(fprice));
				TradeBoxIndex.Insert(0 , fprice);
				fprice = Math.Round(fprice + gap , 0 , MidpointRounding.AwayFromZero);
			}
			TradeBoxList.Add(Double.MaxValue , new TradeBoxData(Double.MaxValue));
			TradeBoxIndex.Insert(0 , Double.MaxValue);
		}
		
		public TradeBoxData GetTradeBoxData(double price)
		{
			TradeBoxData Data = null;
			try
			{
				if(TradeBoxList.Contains(price))
					return (TradeBoxData)TradeBoxList[price];
			}
			catch(Exception ex)
			{
				PublicVar.FillDebugLog("TradeBoxInfo.GetTradeBoxData:" + ex.Message);
			}
			return Data;
		}
		
		public TradeBoxData GetTradeBoxData(int index)
		{
			TradeBoxData Data = null;
			try
			{
				// The bound is checked against TradeBoxList.Count; the index is mapped to a price
				// through TradeBoxIndex and then to the row.
				if(index >=0 && index < TradeBoxList.Count)
				{
					double Price = (double)TradeBoxIndex[index];
					return (TradeBoxData)TradeBoxList[Price];
				}
			}
			catch(Exception ex)
			{
				PublicVar.FillDebugLog("TradeBoxInfo.GetTradeBoxData:" + ex.Message);
			}
			return Data;
		}
		
		public int GetTradeBoxIndex(double price)
		{
			int index = -1;
			try
			{
				index = TradeBoxIndex.IndexOf(price);
			}
			catch(Exception ex)
			{
				PublicVar.FillDebugLog("TradeBoxInfo.GetTradeBoxData:" + ex.Message);
			}
			return index;
		}
		
		public int GetTotalOrderQty(string side)
		{
			int totalqty = 0;
			try
			{
				// Reads the totals row and returns 0 when it is missing or a read fails.
				if(TradeBoxList.Contains(Double.MaxValue))
				{
					TradeBoxData tempTradeboxData = (TradeBoxData) TradeBoxList[Double.MaxValue];
					lock(tempTradeboxData)
					{
						if(side == "B")
							totalqty = tempTradeboxData.OrdBQty;
						else
							totalqty = tempTradeboxData.OrdSQty;
					}
				}
			}
			catch(Exception ex)
			{
				PublicVar.FillDebugLog("TradeBoxInfo.SetOrderQty:" + ex.Message);
			}
			return totalqty;
		}
		
		/// <summary>
		/// Finds the longest default ToString of any non-totals price and applies it to every row.
		/// Example: prices 99.5 and 100.25 give a length of 6.
		/// </summary>
		public void SetMaxLen(bool showQty)
		{
			int max = 0;
			UInt16 QuoteViewLen = 0;
			lock(TradeBoxList)
			{
				foreach(TradeBoxData Data in TradeBoxList.Values)
				{
					if(Data.Price != Double.MaxValue && Data.Price.ToString().Length > max)
						max = Data.Price.ToString().Length;
				}
				if(max > 0)
				{
					QuoteViewLen = Convert.ToUInt16(max);
					foreach(TradeBoxData Data in TradeBoxList.Values)
					{
						Data.QuoteViewLen = QuoteViewLen;
					}
				}
			}
		}
	}
}
