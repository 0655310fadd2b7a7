/*
 * Keeps one shared open-position table and tells subscribers, such as the main screen, whenever a
 * row in it changes. Feed messages come in through the SetOpenPositionSub overloads, trades
 * through SetNetOI, and quotes through SetQuote. Each path updates the shared OpenPositionData
 * instance under a lock on it, then raises onPositionChanged with the changed row. After a full
 * snapshot, rows seen earlier today but missing from the snapshot are published again. Looking up
 * a key that has no row creates an empty row and publishes it.
 */
using System;
using System.Collections;
using ixsaFen;

using Package;

namespace ZalnoDor
{
	//當未平倉檔有更新的時候，發生此事件，
	//主畫面收到此事件後，會刷新未平倉檔的畫面資料。
	internal class OpenPosition
	{
		public delegate void PositionChangedHandle(OpenPositionObj obj);
		/// <summary>
		/// Backing delegate for onPositionChanged; the custom add/remove accessors and
		/// PublishPositionChanged are its only readers and writers here.
		/// </summary>
		private static PositionChangedHandle  en;
		public static event PositionChangedHandle onPositionChanged
		{	
			add {
				
				PositionChangedHandle lastHandle;
				PositionChangedHandle curHandle;
				PositionChangedHandle initHandle;
				
				// Lock-free add: build the combined delegate from the value just read, and swap it
				// in only if no other thread has replaced en in the meantime; otherwise read again
				// and retry.
				do
				{
					lastHandle = en;
					curHandle = (PositionChangedHandle) Delegate.Combine(lastHandle, value);
					initHandle = System.Threading.Interlocked.CompareExchange(ref en, curHandle, lastHandle);
				}
					
				while (initHandle != lastHandle);
			
			}
			remove {
				
				
				PositionChangedHandle lastHandle;
				PositionChangedHandle curHandle;
				PositionChangedHandle initHandle;
				
				// Same compare-and-swap retry as add, so a concurrent add or remove is never lost.
				do
				{
					lastHandle = en;
					curHandle = (PositionChangedHandle) Delegate.Remove(lastHandle, value);
					initHandle = System.Threading.Interlocked.CompareExchange(ref en, curHandle, lastHandle);
				}
					
				while (initHandle != lastHandle);
				
		
			}
		}

		public static void PublishPositionChanged(OpenPositionObj obj)
		{
            // Any exception from a handler, or from building the log line (for example a null
            // obj), is swallowed, so the debug entry is written only after every handler returns.
            try
			{
				if(en != null)
					en(obj);
				PublicVar.FillDebugLog("PublishPositionChanged:" + obj.Key + "/" + obj.Qty + "/" + obj.Price);
			}
			catch
			{
			}
		}
		
		/// <summary>
		/// OpenPosition 的摘要描述。
		/// </summary>

		public static OpenPositionData OpenPos = new OpenPositionData();
			
		public static int RowCount
		{
			get 
			{	
				return OpenPos.RowCount;
			}
		}
		
		public static void Dispose()
		{
			// After this call the inner tables are null, so later calls through OpenPos, RowCount
			// included, fail.
			OpenPos.Dispose();
		}
		
		public static OpenPositionObj GetOpenPosition(PositionKey posKey)
		{
			// Creates and publishes an empty row when the key is not yet present, so this lookup
			// can change RowCount.
			return OpenPos.GetOpenPosition(posKey);
		}

		public static OpenPositionObj GetOpenPosition(TradeBoxItem TBitem)
		{
			// Arguments follow PositionKey's order: company, account, trader, exchange, symbol.
			PositionKey posKey = new PositionKey(TBitem.Company,TBitem.Actno,TBitem.Trader,TBitem.Exchange,TBitem.Symbol);
			return GetOpenPosition(posKey);
		}
	
		public static OpenPositionObj GetOpenPosition(int index)
		{
			OpenPositionObj obj=null;

			try
			{
				// Yields null for an index outside 0..RowCount-1 rather than throwing.
				obj = OpenPos.GetOpenPosition(index);
			}
			catch(Exception e)
			{
				PublicVar.FillDebugLog("OpenPosition.GetOpenPosition(index):" + e.Message);
			}

			return obj;
		}

        /// <summary>
        /// 實際上是修正未平倉中某序號部位。
        /// </summary>
        /// <param name="posKey"></param>
        /// <param name="price"></param>
        /// <param name="bs"></param>
        /// <param name="qty"></param>
		public static void SetNetOI(PositionKey posKey,double price,string bs,int qty)
		{
			try
			{
                OpenPositionObj obj;
                lock (OpenPos) 
				{
                    PublicVar.FillDebugLog("[Match] " + posKey.Key + " : " + bs.ToString() + " - " + price.ToString() + " / " + qty.ToString());
                    // Only the size of qty is passed on, and bs carries the side, so qty -3 with
                    // bs "S" stores 3 and "S". Update and publish happen inside the same lock, so
                    // other writers that lock OpenPos cannot interleave.
                    obj = OpenPos.SetNetOI(posKey, price, bs, Math.Abs(qty));
					if (obj != null) PublishPositionChanged(obj);
				} 
			}
			catch(Exception e )
			{
				PublicVar.FillDebugLog("OpenPosition.SetNetOI(6):" + e.Message);
			}
		}
		
		public static void Clear(string areaCode,SmartAccount sAccount)
		{
			OpenPos.Clear(areaCode,sAccount);
		}

		public static void SetOpenPositionSub(P001618 p001618)
		{
			char cp;

            if (p001618.p001618_2 != null)
            {
                foreach (P001618_2 p_oi in p001618.p001618_2)
                {
                    // Only entries with an empty ComID2 are applied; others are skipped without a
                    // log entry.
                    if (string.IsNullOrEmpty(p_oi.ComID2))
                    {
                        // Each entry has its own try, so one bad entry is logged and the rest are
                        // still applied.
                        try
                        {
                            double strikeprice = 0;
                            // An unparsable strike leaves 0, which is still passed to the
                            // commodity lookup.
                            double.TryParse(p_oi.StrikePrice, out strikeprice);
                            cp = p_oi.CP;
                            CommodityBase commBase = CommodityFunction.GetCommodityBase(PublicVar.tct.tfcom, p_oi.Exchange, p_oi.ComID, p_oi.ComYM, cp, strikeprice);

                            lock (OpenPos)
                            {
                                PositionKey posKey = new PositionKey(p_oi.BrokerId, p_oi.Account, p_oi.Trader, commBase.Exchange, commBase.Symbol);
                                // This overload adds the entry's quantity to the row's current
                                // QtyView instead of replacing it.
                                OpenPositionObj obj1 = OpenPos.SetOpenPosition(p_oi, commBase);
                                if (obj1 != null) PublishPositionChanged(obj1);
                            }
                        }
                        catch (Exception e)
                        {
                            PublicVar.FillExceptionLog("OpenPosition", "SetOpenPositionSub", e);
                        }
                    }

                }
            }
		}

		public static void SetOpenPositionSub(P001616 p001616)
		{
			// Collects the key of every row this snapshot touches, so CalOpenPosition can find
			// rows that were not in it.
			ArrayList dataAL = new ArrayList();
            if (p001616.p001616_2 != null)
            {
                foreach (P001616_2 oi in p001616.p001616_2)
                {
                    try
                    {
                        decimal strikePrice = 0;
                        decimal.TryParse(oi.StrikePrice, out strikePrice);
                        // A blank CP becomes a space character.
                        char cp = oi.CP.Length > 0 ? oi.CP.ToCharArray()[0] : ' ';

                        decimal factor = Function.GetFactor(oi.Exchange, oi.ComID, Function.FactorKind.Price);

                        // The received strike is divided by the price factor before the lookup,
                        // for example 1800000 with factor 100 gives 18000.
                        CommodityBase commBase = CommodityFunction.GetCommodityBase(PublicVar.tct.tfcom, oi.Exchange, oi.ComID, oi.ComYM, cp, Convert.ToDouble(strikePrice / factor));

                        lock (OpenPos)
                        {
                            OpenPositionObj obj1 = OpenPos.SetOpenPosition(oi, commBase);
                            if (obj1 != null) PublishPositionChanged(obj1);

                            //付值給key，用以清除未收到的存量部位
                            dataAL.Add(obj1.Key);

                            //自動取消沒有部位的MIT單
                            if (PublicVar.fn.AutoCancelMIT)
                                if (obj1.Qty == 0)
                                    MITTrade.DelMITTrade("3", oi.BrokerId, oi.Account, commBase, 0,
                                        "", "全部平倉時自動刪除觸價單", 0);
                        }

                        //查詢行情
                        GlobalFunction.GetQuote(commBase);
                        //查詢COVER訊息
                        PublicVar.tct.GetCOVER(oi.BrokerId, oi.Account, oi.Trader, oi.Exchange, commBase.Symbol);

                    }
                    catch (Exception e)
                    {
                        PublicVar.FillDebugLog("OpenPosition.SetOpenPosition:" + e.Message);
                    }
                }
                // The message is disposed only when its entry list is non-null, and only after
                // every entry has been applied.
                p001616.Dispose();
            }
            // Runs even when the message had no entries, in which case every row recorded today
            // counts as missing.
            CalOpenPosition(dataAL);  //存量部位，未收到的部位刪除

            MatchReport.SetDealSummaryData();
		}
		
		public static void CalOpenPosition(ArrayList dataAL)
		{
			try
			{
				// TodayPositionHT holds every key ever created through a lookup today, including
				// rows that Clear has since removed from the table.
				foreach(PositionKey posKey1 in OpenPos.TodayPositionHT.Values)
				{
					if(dataAL.Contains(posKey1.Key)==false)
					{
						// This lookup recreates a removed row as an empty one before it is
						// published.
						OpenPositionObj obj1 = OpenPos.GetOpenPosition(posKey1);
						if(obj1!=null)
						{
							// Missing rows are not deleted here; they are published again so the
							// screen refreshes, and when AutoCancelMIT is on, those with zero
							// quantity have their MIT orders cancelled.
							PublishPositionChanged(obj1);
                            //自動取消沒有部位的MIT單
                            if (PublicVar.fn.AutoCancelMIT)
                            {
                                if (obj1.Qty == 0)
                                {
                                    CommodityBase commBase = CommodityFunction.GetCommodityBase(PublicVar.tct.tfcom, posKey1.Exchange, posKey1.Symbol);
                                    MITTrade.DelMITTrade("3", posKey1.Company, posKey1.Account, commBase, 0,
                                        "", "全部平倉時自動刪除觸價單", 0);
                                }
                            }
						}
					}
				}
			}
			catch(Exception e)
			{
				PublicVar.FillDebugLog("OpenPosition.CalOpenPosition:" + e.Message);
			}
		}

        /// <summary>
        /// 呼叫時請把OpenPosition的Object lock住。
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
		public static int GetIndex(String key)
		{
			int index=0;
			try
			{
				// An absent key passes through as -1; 0 is returned only when the call throws.
				index = OpenPos.GetIndex(key);
			}
			catch(Exception e)
			{
				PublicVar.FillDebugLog("OpenPosition.GetIndex:" + e.Message);
			}
			return index;
		}

		public static bool SetQuote(string company,string account,string trader,string exchange,string symbol,double price)
		{
			PositionKey posKey = new PositionKey(company,account,trader,exchange,symbol);
			// Creates the row first if the key is new; the result is what the row's SetQuote
			// returned.
			return OpenPos.SetQuote(posKey,price);
		}

		public static bool SetQuote(PositionKey posKey,double price)
		{
			return OpenPos.SetQuote(posKey,price);
		}	

		public static int GetQty(PositionKey posKey)
		{
			int Qty=0;
			try
			{
				// Goes through the creating lookup, so asking for an unknown key adds an empty
				// row.
				OpenPositionObj obj = GetOpenPosition(posKey);
				if ( obj != null )
					Qty = obj.Qty;
			}
			catch(Exception e )
			{
				PublicVar.FillDebugLog("OpenPosition.GetIndex:" + e.Message);
			}

			return Qty;
		}
        /// <summary>
        /// 僅僅置入open的OffsetGL
        /// </summary>
        /// <param name="posKey"></param>
        /// <param name="offsetGL"></param>
        /// <param name="netOffsetGL"></param>
		public static void SetOffsetGL(PositionKey posKey,double offsetGL,double netOffsetGL)
		{
			OpenPos.SetOffsetGL(posKey,offsetGL,netOffsetGL);
		}

        public static OpenPositionObj CopyOpenPosition(OpenPositionObj orgObj)
        {
            OpenPositionObj tmpObj = null;
            try
            {
                // Builds a detached copy that is neither added to OpenPos nor published; if orgObj
                // is null the exception is logged and null is returned.
                PositionKey posKey = new PositionKey(orgObj.Company, orgObj.ActNo, orgObj.Trader, orgObj.Exchange, orgObj.Symbol);
                tmpObj = new OpenPositionObj(PublicVar.tct.tfcom, posKey);
                tmpObj.BS = orgObj.BS;
                tmpObj.QtyView = orgObj.QtyView;
                tmpObj.Price = orgObj.Price;
                tmpObj.OffsetGL = orgObj.OffsetGL;
                tmpObj.NetOffsetGL = orgObj.NetOffsetGL;
                tmpObj.PrtLos = orgObj.PrtLos;
                tmpObj.Fee = orgObj.Fee;
                tmpObj.Tax = orgObj.Tax;
                // The quote goes through SetQuote rather than a field copy, so the copy's
                // quote-derived values are recalculated.
                tmpObj.SetQuote(orgObj.QuotePrice);
            }
            catch (Exception e)
            {
                PublicVar.FillDebugLog("OpenPosition.CopyOpenPosition:" + e.Message);
            }
            
            return tmpObj;
          
        }
	}
}
