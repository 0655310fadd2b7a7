using System;
using System.Collections.Generic;
using ixsaFen;

using Package;

namespace ZalnoDor
{
	/// <summary>
	/// 未平倉明細: the open lots of every position, one PositionDetailGroup per position and side
	/// (PositionDetailObj.Key1). Filled from the position detail report (1618) and from each fill;
	/// after a fill the lots are matched first in, first out, and the average price of the lots
	/// still open becomes the position's price.
	/// </summary>
	internal class OpenPositionDetail
	{
		private static Dictionary<string, PositionDetailGroup> HTPositionDetail = new Dictionary<string, PositionDetailGroup>();

		/// <summary>
		/// 1618 留倉明細: one lot per leg; a spread row carries its second leg in ComID2.
		/// </summary>
		public static void FillPositForPLSub(P001618_2 oi)
		{
			try
			{
				Add(new PositionDetailObj(PublicVar.tct.tfcom, oi, 1));
				if (!string.IsNullOrEmpty(oi.ComID2))
					Add(new PositionDetailObj(PublicVar.tct.tfcom, oi, 2));
			}
			catch (Exception e)
			{
				PublicVar.FillDebugLog("OpenPositionDetail.FillPositForPLSub:" + e.Message);
			}
		}

		/// <summary>
		/// 成交回報: the fill is a new lot on its own side.
		/// </summary>
		public static void FillPositForPL(DealDetail dealDetail)
		{
			try
			{
				Add(new PositionDetailObj(dealDetail));
			}
			catch (Exception e)
			{
				PublicVar.FillDebugLog("OpenPositionDetail.FillPositForPL:" + e.Message);
			}
		}

		/// <summary>
		/// Sets the position to its net side and quantity after a fill. The lots of the other side
		/// are all closed; of this side only the newest lots that make up qty stay open, and their
		/// average price is the position's price. Without lots (detail not yet loaded) the
		/// position keeps its price.
		/// </summary>
		public static void OiAvgPriceFiFo(PositionKey posKey, char comType, string bs, int qty, int denominator)
		{
			try
			{
				double avgPrice = Double.NaN;
				lock (HTPositionDetail)
				{
					string otherBS = (bs == PublicVar.Bs.B.ToString()) ? PublicVar.Bs.S.ToString() : PublicVar.Bs.B.ToString();
					HTPositionDetail.Remove(posKey.Key + "-" + otherBS);

					string key = posKey.Key + "-" + bs;
					if (qty == 0)
					{
						HTPositionDetail.Remove(key);
						avgPrice = 0;
					}
					else if (HTPositionDetail.ContainsKey(key))
					{
						avgPrice = HTPositionDetail[key].GetAveragePrice(qty, denominator);
					}
				}
				PublicVar.FillDebugLog("[Match] OiAvgPriceFiFo " + posKey.Key + " (" + comType + ") : " + bs + " " + qty + " @ " + avgPrice);
				OpenPosition.SetNetOI(posKey, avgPrice, bs, qty);
			}
			catch (Exception e)
			{
				PublicVar.FillDebugLog("OpenPositionDetail.OiAvgPriceFiFo:" + e.Message);
			}
		}

		/// <summary>
		/// Drops the lots of one account in one area before its detail is queried again.
		/// </summary>
		public static void Clear(string areaCode, string fullAccount)
		{
			lock (HTPositionDetail)
			{
				List<string> removeKeys = new List<string>();
				foreach (KeyValuePair<string, PositionDetailGroup> group in HTPositionDetail)
				{
					if (group.Value.AccountKey == fullAccount && group.Value.AreaCode == areaCode)
						removeKeys.Add(group.Key);
				}
				foreach (string key in removeKeys)
					HTPositionDetail.Remove(key);
			}
		}

		public static void Dispose()
		{
			lock (HTPositionDetail)
			{
				HTPositionDetail.Clear();
			}
		}

		private static void Add(PositionDetailObj obj)
		{
			lock (HTPositionDetail)
			{
				PositionDetailGroup group;
				if (!HTPositionDetail.TryGetValue(obj.Key1, out group))
				{
					AccountKey accountKey = new AccountKey(obj.Company, obj.ActNo, obj.Trader);
					group = new PositionDetailGroup(accountKey.Key, obj.AreaCode);
					HTPositionDetail.Add(obj.Key1, group);
				}
				group.Add(obj);
			}
		}
	}
}
