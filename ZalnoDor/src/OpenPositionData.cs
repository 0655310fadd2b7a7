/*
 * Holds the open-position rows and their display order, along with per-account profit/loss totals.
 * Rows live in a hashtable keyed by the position key string. A list of the same keys gives row
 * index order and is re-sorted with ReverserClass each time CheckOpenPosition adds a row. All
 * lookups by PositionKey go through CheckOpenPosition, so an unknown key gets a default row and is
 * published. Each update that changes a row's PrtLos passes the old and new values to SetSum,
 * which adds the difference to the account's total and, when there is more than one account, to
 * the "小計" total; this runs only when UserDefineVersion is "B".
 */
using System;
using System.Collections;
using ixsaFen;

using Package;

namespace ZalnoDor
{
	/// <summary>
	/// OpenPosition 的摘要描述。
	/// </summary>
	public class OpenPositionData
	{
		/// <summary>
		/// Key string to row object; it must hold exactly the keys in ALOpenPosition, because
		/// RowCount counts this table while indexes read the list.
		/// </summary>
		private Hashtable HTOpenPosition = new Hashtable();
		/// <summary>
		/// Row keys in display order; position i here is row i for GetOpenPosition(int) and GetKey.
		/// </summary>
		private ArrayList ALOpenPosition = new ArrayList();
		/// <summary>
		/// Account to Finacial_B total, plus the "小計" entry once two accounts exist.
		/// </summary>
		public Hashtable htSum = new Hashtable();
		public ArrayList alSum = new ArrayList();
        /// <summary>
        /// Key string to a PositionKey copy for every row created; Clear and Dispose do not remove
        /// entries from it.
        /// </summary>
        public Hashtable TodayPositionHT = new Hashtable();
		public double InventoryPrtLos;

		public int RowCount
        {
            get
            {
                return HTOpenPosition.Count;
            }
        }

		public int SumRowCount
        {
            get
            {
                return alSum.Count;
            }
        }

		public class ReverserClass : IComparer
		{
			int IComparer.Compare(Object x, Object y)
			{
				// Both objects are compared by their rearranged ToString text, so keys that do not
				// fit the expected pattern compare as their plain text.
				return String.Compare(resortStr(x.ToString()), resortStr(y.ToString()));
			}

            // 依照帳號-幣別-商品(交易人-帳號-商品)
            private string resortStr(string oriStr)
            {
                // Expects three dash-separated parts whose last part is 5 or 10 characters long;
                // anything else sorts unchanged.
                string[] strs = oriStr.Split('-');

                // 商品代碼
                if (strs.Length != 3 || (strs[2].Length != 5 && strs[2].Length != 10))
                {
                    return oriStr;
                }

                string id;
                // A "TXF" prefix is rewritten to "TX0" so it sorts before other three-letter codes
                // that start with "TX".
                if (strs[2].Substring(0, 3) == "TXF")
                {
                    id = "TX0";
                }
                else
                {
                    id = strs[2].Substring(0, 3);
                }
                string yr = strs[2].Substring(strs[2].Length - 1);
                string mth = strs[2].Substring(strs[2].Length - 2, 1);
                int month;
                // Letters A to L give 1 to 12 and letters from M give 1 onward again, for example
                // 'C' gives 3 and 'O' gives 3.
                if (mth[0] < 'M')
                {
                    month = mth[0] - 'A' + 1;
                }
                else
                {
                    month = mth[0] - 'M' + 1;
                }

                string str = strs[2].Substring(3, strs[2].Length - 5);

                // For example "X-Y-TXFC5" becomes "X-Y-TX053C" and "X-Y-TXO18000C5" becomes
                // "X-Y-TXO5318000C": the last character and the converted letter move ahead of the
                // middle digits, and the letter is kept at the end.
                return strs[0] + "-" + strs[1] + "-" + id + yr + month + str + mth;
            }
		}

		public void AddSummaryData(SmartAccount sAccount)
		{
			// An account is added only once; when the second one arrives, the "小計" entry is
			// appended once after it, and later accounts go after "小計".
			if ( alSum.Contains(sAccount.Account)==false )
			{
				this.htSum.Add(sAccount.Account,new Finacial_B(sAccount));
				this.alSum.Add(sAccount.Account);
			
				if (alSum.Count>1)
				{
					if (alSum.Contains("小計")==false)
					{
						this.htSum.Add("小計",new Finacial_B("","小計"));
						this.alSum.Add("小計");
					}		
				}
			}
		}
		/// <summary>
		/// 釋放資源
		/// </summary>
		public void Dispose()
		{
			try {
				this.HTOpenPosition.Clear();
				this.HTOpenPosition=null;
				this.ALOpenPosition.Clear();
				this.ALOpenPosition=null;
			} catch (Exception e) {
				PublicVar.FillDebugLog("OpenPositionData.CheckOpenPosition(1):" + e.Message);
			}
		}

		public bool Contains(String key)
		{	
			return HTOpenPosition.Contains(key);
		}
		
		private void CheckOpenPosition(PositionKey posKey)
		{
			try
			{
                // Check and insert happen under one lock, so two callers cannot both add the same
                // key.
                lock (HTOpenPosition) 
                {
                    if (HTOpenPosition.Contains(posKey.Key) == false)
                    {
                        OpenPositionObj newData = new OpenPositionObj(PublicVar.tct.tfcom, posKey);
                        // New rows start with side "B" and the object's default quantity and
                        // price.
                        newData.BS = "B";
                        HTOpenPosition.Add(posKey.Key, newData);
                        ALOpenPosition.Add(posKey.Key);
                        if (TodayPositionHT.Contains(posKey.Key) == false)
                        {
                            // A fresh PositionKey is stored, so later changes to the caller's key
                            // object do not affect this record.
                            PositionKey posKey2 = new PositionKey(posKey.Company, posKey.Account, posKey.Trader, posKey.Exchange, posKey.Symbol);
                            TodayPositionHT.Add(posKey2.Key, posKey2);
                        }

                        IComparer reverser = new ReverserClass();
                        // The whole list is re-sorted on every insert, so a row's index can shift
                        // whenever another row is added.
                        if (ALOpenPosition.Count > 1)
                            ALOpenPosition.Sort(reverser);
                        // Published while still holding the table lock.
                        OpenPosition.PublishPositionChanged(newData);
                    }  
                } 
			}
			catch(Exception e)
			{
				PublicVar.FillDebugLog("OpenPositionData.CheckOpenPosition(1):" + e.Message);	
			}
		}

		public OpenPositionObj GetOpenPosition(PositionKey posKey)
		{
			OpenPositionObj obj=null;

			try
			{
				CheckOpenPosition(posKey);

				obj = (OpenPositionObj)HTOpenPosition[posKey.Key];
			}
			catch(Exception e)
			{
				PublicVar.FillDebugLog("OpenPositionData.GetOpenPosition:" + e.Message);
			}
			
			return obj;
		}

		public OpenPositionObj GetOpenPosition(int index)
		{
			OpenPositionObj obj = null;

			try
			{
				// The bound is the table count, which relies on the table and list having the same
				// size.
				if (index > -1 && index < HTOpenPosition.Count)
				{
					String key = (String)ALOpenPosition[index];
					obj = (OpenPositionObj)HTOpenPosition[key];
				}
			}
			catch(Exception e)
			{
				PublicVar.FillDebugLog("OpenPositionData.GetOpenPosition:" + e.Message);
			}

			return obj;
		}

        /// <summary>
        /// 依據MatchReport之K值決定某未平倉序號淨部位。置入OpenPosition之QtyView
        /// </summary>
        /// <param name="posKey"></param>
        /// <param name="price"></param>
        /// <param name="bs"></param>
        /// <param name="qty"></param>
        /// <returns></returns>
		public OpenPositionObj SetNetOI(PositionKey posKey,double price,string bs,int qty)
		{
			OpenPositionObj tf_oi=null;

			try
			{
				tf_oi = this.GetOpenPosition(posKey);
                OpenPositionObj old_tf_oi = new OpenPositionObj(PublicVar.tct.tfcom, posKey);
                old_tf_oi.BS = tf_oi.BS;
                old_tf_oi.QtyView = tf_oi.QtyView;
                old_tf_oi.PrtLos = tf_oi.PrtLos;

                double absQty = Math.Abs(tf_oi.Qty);  //原部位
                double orgPrtLos = tf_oi.PrtLos;                
                tf_oi.BS = bs;
                tf_oi.QtyView = qty;

                // NaN means keep the row's current price; the overload below always passes NaN.
                if (!Double.IsNaN(price))
                    tf_oi.Price = price;
				// PrtLos is recalculated from the new side, quantity and price, and only its
				// change reaches the totals.
				tf_oi.CalPrtLos();

				this.SetSum(posKey.Account,orgPrtLos,tf_oi.PrtLos);
			}
			catch(Exception e)
			{
				PublicVar.FillDebugLog("OpenPositionData.SetNetOI:" + e.Message);
			}
			
			return tf_oi;
			
		}

		public OpenPositionObj SetNetOI(PositionKey posKey,string bs,int qty)
		{
			return SetNetOI(posKey,Double.NaN,bs,qty);
		}

		public OpenPositionObj SetOpenPosition(P001618_2 oi,CommodityBase commBase)
		{
			OpenPositionObj tf_oi=null;

			try
			{
				PositionKey posKey = new PositionKey(oi.BrokerId,oi.Account,oi.Trader,commBase.Exchange,commBase.Symbol);
				//[轉倉交易]，無法取得目前未平倉部位。
                //--980806依目前未平倉的資料若不存在，則新增一筆
                tf_oi = this.GetOpenPosition(posKey); if (tf_oi == null) tf_oi = new OpenPositionObj();

                double orgPrtLos = tf_oi.PrtLos;

                tf_oi.BS = oi.BS.ToString();

                int orgQtyView = tf_oi.QtyView;
                // Incremental: with QtyView 2, a Qty of "3" gives 5 and "-1" gives 1; a blank Qty
                // keeps 2.
                tf_oi.QtyView = (oi.Qty.Trim() == "") ? orgQtyView : orgQtyView + Convert.ToInt32(oi.Qty);

                double price = 0;
                if (Double.TryParse(oi.DealPrice, out price))
				{
					// Two decimals for the TIMEX exchange, four otherwise, for example 101.23456
					// becomes 101.2346. An unparsable DealPrice leaves the price unchanged.
					int Round = (oi.Exchange == "TIMEX") ? 2 : 4;
					tf_oi.Price = Math.Round(price, Round, MidpointRounding.AwayFromZero);
                }
                tf_oi.CalPrtLos();
                this.SetSum(oi.Account, orgPrtLos, tf_oi.PrtLos);
            }
			catch(Exception e)
			{
                PublicVar.FillDebugLog("OpenPositionData.SetOpenPosition:" + e.Message + e.StackTrace);
            }
			
			return tf_oi;
		}

		//個股、期貨
		public OpenPositionObj SetOpenPosition(P001616_2 oi,CommodityBase commBase)
		{
			OpenPositionObj tf_oi=null;

            try
            {
                PositionKey posKey = new PositionKey(oi.BrokerId, oi.Account, oi.Trader, commBase.Exchange, commBase.Symbol);
			
                tf_oi = this.GetOpenPosition(posKey);
				double orgPrtLos = tf_oi.PrtLos;

                tf_oi.BS = oi.BS.ToString();
                // Snapshot semantics: the feed's OTQty replaces the quantity, and a blank value
                // sets it to 0.
                tf_oi.QtyView = (oi.OTQty.Trim() == "") ? 0 : Convert.ToInt32(oi.OTQty);

				double price=0;
				if ( Double.TryParse(oi.DealPrice,out price) )
				{
                    if (commBase.Denominator > 1)
					{
                        int priceLength = commBase.Denominator.ToString().Length;
					}
					
					int Round = (oi.Exchange == "TIMEX") ? 2 : 4;

                    tf_oi.Price = Math.Round(price, Round, MidpointRounding.AwayFromZero);
				}

                // PrtLos is taken from the feed instead of being recalculated, and SetSum then
                // adds the difference from the previous value to the totals.
                tf_oi.PrtLos = (oi.PRTLOS.Trim() == "") ? 0 : Convert.ToDouble(oi.PRTLOS);

                // The close-position order quantity follows the new quantity.
                tf_oi.ClosePosition.OrderQty = tf_oi.QtyView;
                tf_oi.SetQuote( (oi.MPrice.Trim() == "") ? 0: Convert.ToDouble(oi.MPrice) );

				this.SetSum(oi.Account,orgPrtLos,tf_oi.PrtLos);
			}
			catch ( Exception  e ) 
			{
				PublicVar.FillDebugLog("OpenPositionData.SetOpenPositionSub:" + e.Message + e.StackTrace);
			}

			return tf_oi;
		}
		

		public string GetKey(int index)
		{
			string str="";
			try
			{
				// An index out of range is logged and "" is returned.
				str = (string)this.ALOpenPosition[index];
			}
			catch(Exception e )
			{
				PublicVar.FillDebugLog("OpenPositionData.GetKey(1):" + e.Message);
			}

			return str;
		}
		
		public int GetIndex(String key)
		{
			int index=-1;
			try
			{
				// Returns -1 when the key is absent.
				index = ALOpenPosition.IndexOf(key);
			}
			catch(Exception e )
			{
				PublicVar.FillDebugLog("OpenPositionData.GetIndex(1):" + e.Message);
			}

			return index;
		}

		public Hashtable GetHash()
		{
			// Returns the live table, not a copy, so callers see and can change the stored rows.
			return HTOpenPosition;
		}

		public bool SetQuote(PositionKey posKey,double quote)
		{
			try
			{
				OpenPositionObj obj = this.GetOpenPosition(posKey);
				// Locks the row so the quote update and the PrtLos before/after read stay
				// together; a null row makes lock throw, which is logged and returns false.
				lock ( obj )
				{
					double orgPrtLos = obj.PrtLos;
                    bool bSetQuote = obj.SetQuote(quote);

                    // Totals change only when the row reports that the quote was applied.
                    if (bSetQuote) this.SetSum(posKey.Account, orgPrtLos, obj.PrtLos);
					return bSetQuote;                    
				}
			}
			catch(Exception e)
			{
				PublicVar.FillDebugLog("OpenPositionData.SetQuote:" + e.Message);
			}

			return false;
		}

		public void Clear(string areaCode,SmartAccount sAccount)
		{
			try
			{
				ArrayList removeAL = new ArrayList();
				lock (HTOpenPosition) 
				{
                    // First pass only collects the keys of rows belonging to this account and area
                    // code; rows are removed after the loop, because the table cannot change while
                    // it is being enumerated.
                    foreach (OpenPositionObj obj in HTOpenPosition.Values)
					{
                        if (obj.AccKey == sAccount.FullAccount && obj.AreaCode == areaCode)
							removeAL.Add(obj.Key);

                        // In version "B" the account's total PrtLos is reset to 0 once per row
                        // scanned, whether or not that row matches.
                        if (PublicVar.UserDefineVersion == "B")
                            ((Finacial_B)this.htSum[sAccount.Account]).PrtLos = 0;
					}
				}

				lock (HTOpenPosition)
				{
					foreach( string key in removeAL )
					{
						// Both collections lose the key together, keeping RowCount and row indexes
						// consistent; TodayPositionHT keeps it.
						this.ALOpenPosition.Remove(key);
						this.HTOpenPosition.Remove(key);
					}
				}
			}
			catch(Exception e )
			{
				PublicVar.FillDebugLog("OpenPosition.Clear(1):" + e.Message);
			}
		}

		public void Sort()
		{
			// Default string order, which differs from the ReverserClass order used when rows are
			// added.
			ALOpenPosition.Sort();
		}

		public void SetOffsetGL(PositionKey posKey,double offsetGL,double netOffsetGL)
		{
			try
			{
				OpenPositionObj obj = this.GetOpenPosition(posKey);

                if (obj != null)
                {
                    lock (obj)
                    {
                        // Nothing changes and nothing is published when both values are already
                        // equal.
                        if (obj.OffsetGL != offsetGL || obj.NetOffsetGL != netOffsetGL)
                        {
                            // The change in OffsetGL is added to the same PrtLos totals as
                            // unrealized changes, for example from 0 to 40 adds 40.
                            this.SetSum(posKey.Account, obj.OffsetGL, offsetGL);
                            obj.OffsetGL = offsetGL;
                            obj.NetOffsetGL = netOffsetGL;
                            OpenPosition.PublishPositionChanged(obj);
                        }
                    }
                }
                else
                {
                    PublicVar.FillDebugLog("SetNetOI:obj=null, " + posKey.Key + ",offsetGL=" + offsetGL.ToString());
                }
                
				
			}
			catch(Exception e )
			{
				PublicVar.FillDebugLog("OpenPositionData.SetOffsetGL:" + e.Message);
			}
			
		}	

		public void SetSum(string actno,double orgPrtLos,double newPrtLos)
		{
			try
			{
                // Totals are kept only in version "B", and an account without a summary entry is
                // ignored.
                if (PublicVar.UserDefineVersion != "B") return;

				if ( htSum.Contains(actno) == false )
					return;

                // Locks the account's total so concurrent updates do not lose a delta; only the
                // difference is applied, for example 100 to 150 adds 50.
                lock (htSum[actno])
                {
                    ((Finacial_B)this.htSum[actno]).PrtLos += newPrtLos - orgPrtLos;

                    // More than one entry means "小計" was added by AddSummaryData, so it gets the
                    // same difference.
                    if (htSum.Count > 1)
                        ((Finacial_B)this.htSum["小計"]).PrtLos += newPrtLos - orgPrtLos;
                }
			}
			catch(Exception e )
			{
				PublicVar.FillDebugLog("OpenPositionData.SetSum:" + e.Message);
			}
			
		}
	}
}
