/*
 * Keeps a process-wide cache of CommodityBase objects and the string keys that lead to them, plus
 * helpers that map exchange names to enum values and build or split spread symbols.
 * hsCommodityBase stores each object under its Key1, while hsCommodityBaseMap sends every known
 * alias (the caller's "exchange symbol" text, Key1, Key4, QuoteKey) to that Key1, so lookups
 * always go through the map first. On a miss, GetCommodityBase builds a new CommodityBase, stores
 * it, adds the extra aliases only when the object is Checked, and otherwise logs the missing data
 * once. AddsubQuoteCB fills a separate table that hsReconnectCBaseList exposes.
 */
#region

using System;
using System.Collections;
using System.Linq;

#endregion

namespace ixsaFen
{
	public class CommodityFunction
	{
		/// <summary>
		/// CommodityBase objects keyed by their Key1; only the GetCommodityBase overloads write to
		/// it.
		/// </summary>
		private static Hashtable hsCommodityBase = new Hashtable();
		/// <summary>
		/// Alias key to Key1; every value is meant to be a key of hsCommodityBase.
		/// </summary>
		private static Hashtable hsCommodityBaseMap = new Hashtable();
		private static Hashtable hsReconnectCBase = new Hashtable();
		/// <summary>
		/// Key1 values already reported as missing, so each one is logged only once.
		/// </summary>
		private static ArrayList ErrorCommodityList = new ArrayList();
		#region ***** public property/method *****

		/// <summary>
		/// Returns the table instance itself, so callers see every later AddsubQuoteCB change.
		/// </summary>
		static public Hashtable hsReconnectCBaseList
		{
			get { return hsReconnectCBase; }
		}

		/// <summary>
		/// Returns the same table instance the GetCommodityBase overloads write to, not a snapshot.
		/// </summary>
		static public Hashtable hsCommBaseList
		{
			get { return hsCommodityBase; }
		}

		/// <summary>
		/// Several aliases collapse onto one value, e.g. "CME_CBT" gives CBOT and "IPE" gives
		/// NYBOT; any unlisted name, null included, falls to default and gives TIMEX.
		/// </summary>
		static public Intelligence.MARKET_EXCHANGE GetMarketExchange(string ddscExchange)//把exchangeNM轉換為ddscexchange的enum相對應
		{
			switch (ddscExchange)
			{
				case "HKFE":
				case "HKEX":
					return Intelligence.MARKET_EXCHANGE.HKFE;
				case "CME":
					return Intelligence.MARKET_EXCHANGE.CME;
				case "CBOT":
				case "CME_CBT":
					return Intelligence.MARKET_EXCHANGE.CBOT;
				case "EUREX":
				case "EURX":
					return Intelligence.MARKET_EXCHANGE.EUREX;
				case "COMEX":
					return Intelligence.MARKET_EXCHANGE.COMEX;
				case "NYMEX":
					return Intelligence.MARKET_EXCHANGE.NYMEX;
				case "NYBOT":
				case "CSCE":
				case "IPE":
				case "NYCE":
				case "ICE_US":
					return Intelligence.MARKET_EXCHANGE.NYBOT;
				case "ICE_EU":
				case "ICE_UK":
				case "ICE":
					return Intelligence.MARKET_EXCHANGE.ICE_EU;
				case "TOCOM":
					return Intelligence.MARKET_EXCHANGE.TOCOM;
				case "OSE":
				case "JPX":
					return Intelligence.MARKET_EXCHANGE.OSE;
				case "ENXT":
				case "ENXT_PAR":
					return Intelligence.MARKET_EXCHANGE.ENXT;
				case "CFE":
					return Intelligence.MARKET_EXCHANGE.CFE;
				case "ICE_SG":
					return Intelligence.MARKET_EXCHANGE.ICE_SG;
				case "LME":
					return Intelligence.MARKET_EXCHANGE.LME;
				case "KRX":
					return Intelligence.MARKET_EXCHANGE.KRX;
				case "TFEX":
					return Intelligence.MARKET_EXCHANGE.TFEX;
				default:
					return Intelligence.MARKET_EXCHANGE.TIMEX;
			}
		}

		/// <summary>
		/// Builds a two-month spread symbol from the full symbols that tfcom gives for each month;
		/// markets outside both groups, such as COMEX or OSE, return "".
		/// </summary>
		static public string GenSpreadSymbol(Smart.TaiFexCom tfcom, Intelligence.MARKET_EXCHANGE market, string cmdid, string YM1, string YM2)
		{
			string ret = "";
			switch (market)
			{
				case Intelligence.MARKET_EXCHANGE.TIMEX:
				case Intelligence.MARKET_EXCHANGE.HKFE:
				case Intelligence.MARKET_EXCHANGE.EUREX:
				case Intelligence.MARKET_EXCHANGE.NYBOT:
				case Intelligence.MARKET_EXCHANGE.ICE_EU:
				case Intelligence.MARKET_EXCHANGE.CFE:
				case Intelligence.MARKET_EXCHANGE.ICE_SG:
				case Intelligence.MARKET_EXCHANGE.TFEX:
				case Intelligence.MARKET_EXCHANGE.KRX:
					{
						string symbol1 = tfcom.GenForeignFullComID(market, 0, cmdid, YM1, "", "", "");
						string symbol2 = tfcom.GenForeignFullComID(market, 0, cmdid, YM2, "", "", "");
						// Keeps the first full symbol and appends the second from its first '-',
						// e.g. "ABC-2403" and "ABC-2406" give "ABC-2403-2406"; without a '-' in
						// the second symbol the result stays "".
						if (!string.IsNullOrEmpty(symbol1) && !string.IsNullOrEmpty(symbol2) && symbol2.IndexOf('-') >= 0)
							ret = symbol1 + symbol2.Substring(symbol2.IndexOf('-'));
					}
					break;
				case Intelligence.MARKET_EXCHANGE.CME:
				case Intelligence.MARKET_EXCHANGE.CBOT:
				case Intelligence.MARKET_EXCHANGE.NYMEX:
					{
						string symbol1 = tfcom.GenForeignFullComID(market, 0, cmdid, YM1, "", "", "");
						string symbol2 = tfcom.GenForeignFullComID(market, 0, cmdid, YM2, "", "", "");
						if (!string.IsNullOrEmpty(symbol1) && !string.IsNullOrEmpty(symbol2))
						{
							// Dashes are removed, then each leg drops its second-to-last character
							// and the legs are joined by '&', e.g. "ABC-2403" becomes "ABC2403",
							// then "ABC243", giving "ABC243&ABC246".
							symbol1 = symbol1.Replace("-", "");
							symbol2 = symbol2.Replace("-", "");
							ret = symbol1.Substring(0, symbol1.Length - 2) + symbol1.Substring(symbol1.Length - 1, 1) +
								"&" +
								symbol2.Substring(0, symbol2.Length - 2) + symbol2.Substring(symbol2.Length - 1, 1);
						}
					}
					break;
				default: ret = ""; break;
			}
			return ret;
		}

		/// <summary>
		/// Splits a spread symbol into its legs: 0 means accepted, -1 rejected, and the '&amp;'
		/// form returns tfcom's own code. All outputs start as "", so a rejected call still leaves
		/// defined values.
		/// </summary>
		static public int AnalysisFSymbol(Smart.TaiFexCom tfcom, Intelligence.MARKET_EXCHANGE market, Intelligence.MARKET_FLAG flag, string symbol,
			out string Cmdid, out string ComYM1, out string ComYm2, out string ComCP1, out string ComCP2, out string ComStrike1, out string ComStrike2,
			out string day1, out string day2, out string Symbol1, out string Symbol2)
		{
			Cmdid = ""; ComYM1 = ""; ComYm2 = ""; ComCP1 = ""; ComCP2 = ""; ComStrike1 = ""; ComStrike2 = ""; Symbol1 = ""; Symbol2 = "";
			day1 = ""; day2 = "";
			if (tfcom == null)
				return -1;
			switch (market)
			{
				case Intelligence.MARKET_EXCHANGE.TIMEX:
				case Intelligence.MARKET_EXCHANGE.EUREX:
				case Intelligence.MARKET_EXCHANGE.CFE:
				case Intelligence.MARKET_EXCHANGE.CME:
				case Intelligence.MARKET_EXCHANGE.ICE_EU:
				case Intelligence.MARKET_EXCHANGE.ICE_SG:
				case Intelligence.MARKET_EXCHANGE.KRX:
				case Intelligence.MARKET_EXCHANGE.TFEX:
				case Intelligence.MARKET_EXCHANGE.HKFE:
				case Intelligence.MARKET_EXCHANGE.NYBOT:
				case Intelligence.MARKET_EXCHANGE.CBOT:
				case Intelligence.MARKET_EXCHANGE.NYMEX:
					break;
				default: return -1;
			}
			// Only SPLIT2 is handled; every other flag returns -1.
			switch (flag)
			{
				case Intelligence.MARKET_FLAG.SPLIT2:
					{
						// Two or more dashes mean the "CMD-YM1-YM2" form; otherwise the '&' form
						// is tried.
						if (symbol.IndexOf('-') != symbol.LastIndexOf('-'))
						{
							string[] str = symbol.Split('-');
							if (str.Count() != 3) return -1;
							// The third part is the second month, so it must parse as a nonzero
							// number; a failed parse leaves zero and the symbol is rejected.
							double tmp; double.TryParse(str[2], out tmp);
							if (tmp == 0.0) return -1;
							Cmdid = str[0];
							// Each leg is rebuilt as "CMD-YM" and parsed as a full symbol; Cmdid
							// is passed by ref to both calls, so tfcom may replace the value taken
							// from str[0].
							Symbol1 = str[0] + '-' + str[1];
							Symbol2 = str[0] + '-' + str[2];
							tfcom.AnalysisFSymbol(market, Intelligence.MARKET_FLAG.FULL, Symbol1, ref Cmdid, ref ComYM1, ref day1, ref ComCP1, ref ComStrike1);
							tfcom.AnalysisFSymbol(market, Intelligence.MARKET_FLAG.FULL, Symbol2, ref Cmdid, ref ComYm2, ref day2, ref ComCP2, ref ComStrike2);
							decimal d1, d2;
							decimal.TryParse(ComStrike1, out d1);
							decimal.TryParse(ComStrike2, out d2);
							// Any leg with a nonzero strike is rejected; a strike that is empty or
							// does not parse reads as 0 and passes.
							if (d1 != 0 || d2 != 0) return -1;
							return 0;
						}
						else
						{
							// A '&' at position 0 is rejected as well as a missing one, since the
							// commodity part must come first.
							if (symbol.IndexOf('&') <= 0) return -1;
							Smart.TBasicSymbol comInfo;
							short ret = tfcom.AnalysisFSymbol(market, Intelligence.MARKET_FLAG.COMBINATION, symbol, out comInfo);
							// Only Cmdid and both months are filled here; CP, strike, day and
							// Symbol1/Symbol2 stay "".
							Cmdid = comInfo.ComID; ComYM1 = comInfo.ComYM; ComYm2 = comInfo.ComYM2; return ret;
						}
					}
				default:
					return -1;
			}
		}

		static public CommodityBase GetCommodityBase(Smart.TaiFexCom tfcom, string symbol)
		{
			// Treats the symbol as belonging to "TIMEX".
			return GetCommodityBase(tfcom, "TIMEX", symbol);
		}

		/// <summary>
		/// Resolves "exchange symbol" through the alias map, e.g. a registered Key4 returns its
		/// Key1; an unknown key comes back as the raw "exchange symbol" text.
		/// </summary>
		static public string GetCommodityKey(string exchange, string symbol)
		{
			string ret = string.Format("{0} {1}", exchange, symbol);
			try
			{
				if (hsCommodityBaseMap.Contains(ret))
				{
					ret = (string)hsCommodityBaseMap[ret];
					return ret;
				}
			}
			catch (Exception exc)
			{ Function.FillDebugLog("CommodifyFunction.GetCommodityBase(" + exchange + "," + symbol + "):" + exc.Message + exc.StackTrace.ToString()); }
			return ret;
		}

		// 取得商品基本資訊
		static public CommodityBase GetCommodityBase(Smart.TaiFexCom tfcom, string exchange, string symbol)
		{
			CommodityBase retComBase = null;
			CommodityKey comKey = new CommodityKey(exchange, symbol);
			try
			{
				string key1 = string.Format("{0} {1}", exchange, symbol);
				// The map check and all inserts happen under one lock on hsCommodityBase, so
				// concurrent callers of this overload cannot add the same alias twice.
				lock (hsCommodityBase)
				{
					if (hsCommodityBaseMap.Contains(key1))
					{
						string key2 = (string)hsCommodityBaseMap[key1];
						// A hit returns the cached object, even one that was not Checked, because
						// key1 is mapped below whatever the outcome; a failed lookup is therefore
						// not retried.
						retComBase = (CommodityBase)hsCommodityBase[key2];
					}
					else
					{
						retComBase = new CommodityBase(tfcom, exchange, symbol);

						// When another alias already produced the same Key1, the new object
						// replaces the stored one, and all aliases then resolve to it.
						if (hsCommodityBase.Contains(retComBase.Key1))
						{
							hsCommodityBase[retComBase.Key1] = retComBase;
						}
						else
						{
							hsCommodityBase.Add(retComBase.Key1, retComBase);
						}

						if (!hsCommodityBaseMap.Contains(key1)) hsCommodityBaseMap.Add(key1, retComBase.Key1);

						// Key4 and QuoteKey aliases are added only for objects whose data was
						// found, and only when neither the key nor the alias is already present.
						if (retComBase.Checked)
						{
							if (retComBase.Key1 != "" && !hsCommodityBaseMap.Contains(retComBase.Key1)) hsCommodityBaseMap.Add(retComBase.Key1, retComBase.Key1);
							if (retComBase.Key4 != "" && !hsCommodityBaseMap.Contains(retComBase.Key4)) hsCommodityBaseMap.Add(retComBase.Key4, retComBase.Key1);
							if (retComBase.QuoteKey != "" && !hsCommodityBaseMap.Contains(retComBase.QuoteKey)) hsCommodityBaseMap.Add(retComBase.QuoteKey, retComBase.Key1);
						}
						else
						{
							if (!ErrorCommodityList.Contains(retComBase.Key1))
							{
								ErrorCommodityList.Add(retComBase.Key1);

								if (Variables.UI_Language == "en-US")
								{
									Function.FillMsgLog("Commodity [" + key1 + "] basic information no exists!");
								}
								else
								{
									Function.FillMsgLog("商品檔無[" + key1 + "]基本資料!");
								}

							}
						}
					}
				}
			}
			catch (Exception exc)
			{ Function.FillDebugLog("CommodifyFunction.GetCommodityBase(" + comKey.Key + "):" + exc.Message + exc.StackTrace.ToString()); }
			// After an exception this may be null or a constructed object that was never fully
			// registered.
			return retComBase;
		}

		/// <summary>
		/// Same flow as the symbol overload, but the lookup key is built from the parts; this
		/// overload does not take the lock.
		/// </summary>
		static public CommodityBase GetCommodityBase(Smart.TaiFexCom tfcom, string exchange, string comName, string comYM, char comCP, double comStrike)
		{
			CommodityBase retComBase = null;
			try
			{
				string key1 = "";
				// Option rights 'C' or 'P' add right and strike; any other char yields the futures
				// form, matching GenKey4.
				if (comCP == 'C' || comCP == 'P') key1 = string.Format("{0} {1} {2} {3} {4}", exchange, comName, comYM, comCP, comStrike);
				else key1 = string.Format("{0} {1} {2}", exchange, comName, comYM);
				if (hsCommodityBaseMap.Contains(key1))
				{
					string key2 = (string)hsCommodityBaseMap[key1];
					retComBase = (CommodityBase)hsCommodityBase[key2];
				}
				else
				{
					retComBase = new CommodityBase(tfcom, exchange, comName, comYM, comCP, comStrike);
					if (hsCommodityBase.Contains(retComBase.Key1))
					{
						hsCommodityBase[retComBase.Key1] = retComBase;
					}
					else
					{
						hsCommodityBase.Add(retComBase.Key1, retComBase);
					}

					if (!hsCommodityBaseMap.Contains(key1)) hsCommodityBaseMap.Add(key1, retComBase.Key1);

					if (retComBase.Checked)
					{
						if (retComBase.Key1 != "" && !hsCommodityBaseMap.Contains(retComBase.Key1)) hsCommodityBaseMap.Add(retComBase.Key1, retComBase.Key1);
						if (retComBase.Key4 != "" && !hsCommodityBaseMap.Contains(retComBase.Key4)) hsCommodityBaseMap.Add(retComBase.Key4, retComBase.Key1);
						if (retComBase.QuoteKey != "" && !hsCommodityBaseMap.Contains(retComBase.QuoteKey)) hsCommodityBaseMap.Add(retComBase.QuoteKey, retComBase.Key1);
					}
					else
					{
						if (!ErrorCommodityList.Contains(retComBase.Key1))
						{
							ErrorCommodityList.Add(retComBase.Key1);

							if (Variables.UI_Language == "en-US")
							{
								Function.FillMsgLog("Commodity [" + key1 + "] basic information no exists!");
							}
							else
							{
								Function.FillMsgLog("商品檔無[" + key1 + "]基本資料!");
							}

						}
					}
				}
			}
			catch (Exception exc)
			{ Function.FillDebugLog("CommodifyFunction.GetCommodityBase4:" + exc.Message + exc.StackTrace.ToString()); }
			return retComBase;
		}

		/// <summary>
		/// E.g. ("CME","ES","202403",'F',0) gives "CME ES 202403", while 'C' with 4500 gives "CME
		/// ES 202403 C 4500".
		/// </summary>
		static public string GenKey4(string exchange, string comName, string comYM, char comCP, double comStrike)
		{//產生商品KEY - exchange + ComName + ComYm + ComCP + Strike
			string key = "";
			try
			{
				key = string.Format("{0} {1} {2}", exchange, comName, comYM);
				if (comCP == 'C' || comCP == 'P')
					key += string.Format(" {0} {1}", comCP, comStrike);
			}
			catch (Exception exc) { Function.FillDebugLog("CommodifyFunction.GenKey4:" + exc.Message); }
			return key;
		}

		static public int GetMaxDepthCount(string exchangeNm)
		{//最大委買委賣檔數
			// HKFE and HKEX report 5 bid and ask levels; every other name, null included, gets 10.
			if (exchangeNm == "HKFE" || exchangeNm == "HKEX")
				return 5;
			else
				return 10;
		}

		public static void AddsubQuoteCB(CommodityBase ComBase)
		{
			bool isLock = false;
			try
			{
				// The ref flag makes Exit run only when the lock was actually taken, even if Enter
				// throws.
				System.Threading.Monitor.Enter(hsReconnectCBase, ref isLock);

				// A later call with the same Key1 replaces the earlier object instead of adding a
				// duplicate.
				if (hsReconnectCBase.Contains(ComBase.Key1))
				{
					hsReconnectCBase[ComBase.Key1] = ComBase;
				}
				else
				{
					hsReconnectCBase.Add(ComBase.Key1, ComBase);
				}
			}
			finally
			{
				if (isLock)
					System.Threading.Monitor.Exit(hsReconnectCBase);
			}
		}
		#endregion
	}
}
