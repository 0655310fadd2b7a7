/*
 * Holds one futures or options order (new, cancel, price change or quantity change) and sends it
 * through a TaiFexCom connection. The constructors fix the account. SetSymbol or GetOrigOrder
 * supply the commodity, and the Set methods parse codes into the enum fields. SentOrder then
 * validates with CheckOrder, applies the per-account symbol permission list, takes a request id,
 * registers the order with OrderReport, queues a log line and calls Order or FOrder depending on
 * Exchange. Any failure text is left in ErrMsg for GetErrMsg, and the string properties map the
 * enum fields back to one-letter codes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;


using Smart;
using Intelligence;
using ixsaFen;



namespace ZalnoDor
{

	internal class OrderObject
	{

		/// <summary>
		/// Both constructors replace this default key.
		/// </summary>
		private AccountKey accountData = new AccountKey();
		/// <summary>
		/// Replaced by SetSymbol or GetOrigOrder; CheckOrder calls Symbol.Trim(), so a symbol must
		/// be supplied before sending.
		/// </summary>
		private CommodityKey commodityData = new CommodityKey();

		/// <summary>
		/// Zero means unassigned: SentOrder asks tfcom for an id only while this is 0, so an id
		/// fetched earlier through GetRequestId is reused.
		/// </summary>
		public long RequestId = 0;

		/// <summary>
		/// CheckOrder requires a nonzero value for new orders and quantity changes; cancels and
		/// price changes accept 0.
		/// </summary>
		public ushort Qty = 0;
		public decimal Price = 0;

		public string Company { get { return accountData.Company; } }
		public string ActNo { get { return accountData.Account; } }
		public string Trader { get { return accountData.Trader; } }
		public string Exchange { get { return commodityData.Exchange; } }
		public string Symbol { get { return commodityData.Symbol; } }
		public string AreaCode { get { return commodityData.AreaCode; } }

		public string ComView = "";
		public string OrderNo = "";
			/// <summary>
			/// WebId and Cnt come from the CliOrderNo and NetNo columns in GetOrigOrder and go to
			/// both send calls.
			/// </summary>
			public string WebId = "";
		public string Cnt = "";

		/// <summary>
		/// SentOrder resets this to "" after a send call, so an empty value afterwards means the
		/// call returned 0.
		/// </summary>
		string ErrMsg = "";

		/// <summary>
		/// Defaults describe a new limit buy futures order, valid for the day, with automatic
		/// position effect; the Set methods overwrite these through ref.
		/// </summary>
		ORDER_TYPE OrderType = ORDER_TYPE.ORDER_TYPE_NEW_ORDER;
		MARKET_FLAG MarketFlag = MARKET_FLAG.MARKET_FUTURES;
		SIDE_FLAG SideFlag = SIDE_FLAG.SIDE_BUY;
		PRICE_FLAG PriceFlag = PRICE_FLAG.PRICE_FLAG_LIMIT;
		TIME_IN_FORCE TimeInForce = TIME_IN_FORCE.TIME_IN_FORCE_DAY;
		POSITION_EFFECT PositionEffect = POSITION_EFFECT.POSITION_EFFECT_AUTO;
		OFFICE_FLAG OfficeFlag = OFFICE_FLAG.OFFICE_FLAG_NORMAL;

		/// <summary>
		/// Commodity details used only by the FOrder path, filled by SetSymbol or GetOrigOrder.
		/// </summary>
		string ComName = "";
		string ComYM = "";
		char ComCP = ' ';
		decimal ComStrikePrice = 0M;

		// fcm temp
		public string FCM_Company = "";
		/// <summary>
		/// These fields and StopPrice are passed only to FOrder; GetOrigOrder copies them from the
		/// stored order row.
		/// </summary>
		public string FCM_Account = "";
		public string FCM_Source = "";
		public string FCM_Date = "";
		public string FCM_Keyin = "";
		public decimal StopPrice = 0M;

		
	

		public string Market
		{
			get
			{
				if (MarketFlag != MARKET_FLAG.MARKET_FUTURES)
				{
					return "O";
				}
				else
				{
					return "F";
				}
			}
		}

		public string BS
		{
			get
			{
				if (SideFlag != SIDE_FLAG.SIDE_BUY)
				{
					return "S";
				}
				else
				{
					return "B";
				}
			}
		}

		/// <summary>
		/// Only market maps to "M"; limit and market-if-touched, which SentOrder can set, both read
		/// "L".
		/// </summary>
		public string PriceType
		{
			get
			{
				if (PriceFlag == PRICE_FLAG.PRICE_FLAG_MARKET)
				{
					return "M";
				}
				else
				{
					return "L";
				}
			}
		}
		/// <summary>
		/// Day gives "R", FOK gives "F", and every other value, IOC included, gives "I".
		/// </summary>
		public string OrderCondition
		{
			get
			{
				switch (TimeInForce)
				{
					case TIME_IN_FORCE.TIME_IN_FORCE_DAY:
						return "R";
					case TIME_IN_FORCE.TIME_IN_FORCE_FOK:
						return "F";
					default:
						return "I";
				}
			}
		}
		/// <summary>
		/// On the FOrder path SentOrder rewrites day-trade to auto, so after sending this reads "A"
		/// rather than "D".
		/// </summary>
		public string EffectPosit
		{
			get
			{
				switch (PositionEffect)
				{
					case POSITION_EFFECT.POSITION_EFFECT_OPEN:
						return "O";
					case POSITION_EFFECT.POSITION_EFFECT_CLOSE:
						return "C";
					case POSITION_EFFECT.POSITION_EFFECT_DAY_TRADE:
						return "D";
					default:
						return "A";
				}
			}
		}

		public OrderObject(ixsaFen.LanverelAccount TAC)
		{
			OrderType = ORDER_TYPE.ORDER_TYPE_NEW_ORDER;
			accountData = new AccountKey(TAC.Company, TAC.Account, TAC.Trader);
		}

		/// <summary>
		/// Used for cancels and changes; the caller then loads the original order with
		/// GetOrigOrder.
		/// </summary>
		public OrderObject(ORDER_TYPE order_type, string brokerid, string account, string trader)
		{
			OrderType = order_type;
			accountData = new AccountKey(brokerid, account, trader);
		}

		/// <summary>
		/// Rules run in a fixed order and the first failure sets ErrMsg and returns false. With
		/// QtyMaximum on and a limit of 3, a new order of Qty 5 is rejected with both numbers in
		/// the message.
		/// </summary>
		bool CheckOrder()
		{
			//'檢查送出單是否錯誤
			if ((MarketFlag != MARKET_FLAG.MARKET_FUTURES) && (MarketFlag != MARKET_FLAG.MARKET_OPTIONS))
			{
				ErrMsg = "市場別設定錯誤";
				return false;
			}
			else if ((SideFlag != SIDE_FLAG.SIDE_BUY) && (SideFlag != SIDE_FLAG.SIDE_SELL))
			{
				ErrMsg = "買賣別設定錯誤";
				return false;
			}
			else if ((TimeInForce != TIME_IN_FORCE.TIME_IN_FORCE_FOK) && (TimeInForce != TIME_IN_FORCE.TIME_IN_FORCE_IOC) && (TimeInForce != TIME_IN_FORCE.TIME_IN_FORCE_DAY))
			{
				ErrMsg = "TimeInForce條件設定錯誤";
				return false;
			}
			else if ((PositionEffect != POSITION_EFFECT.POSITION_EFFECT_AUTO) && (PositionEffect != POSITION_EFFECT.POSITION_EFFECT_OPEN) && (PositionEffect != POSITION_EFFECT.POSITION_EFFECT_DAY_TRADE) && (PositionEffect != POSITION_EFFECT.POSITION_EFFECT_CLOSE))
			{
				ErrMsg = "新平倉碼設定錯誤";
				return false;
			}
			else if (Symbol.Trim().Length == 0)
			{
				ErrMsg = "商品代碼設定錯誤";
				return false;
			}
			else if (OrderType == ORDER_TYPE.ORDER_TYPE_NEW_ORDER || OrderType == ORDER_TYPE.ORDER_TYPE_CHANGE_QUANTITY)
			{
				if (Qty == 0)
				{
					ErrMsg = "口數設定錯誤";
					return false;
				}
			}

			if (OrderType == ORDER_TYPE.ORDER_TYPE_NEW_ORDER)
			{
				if (PublicVar.fn.QtyMaximum && Qty > PublicVar.fn.QtyMaximumNum)
				{
					ErrMsg = "下單口數(" + Qty + ")超過你所設定之上限(" + PublicVar.fn.QtyMaximumNum + ")";
					return false;
				}
			}
			else if (OrderNo == "")
			{
				ErrMsg = "委託書號設定錯誤";
				return false;
			}
			return true;
		}



		public string GetErrMsg()
		{
			//'取得錯誤訊息
			return ErrMsg;
		}

		/// <summary>
		/// Each Set pair accepts a string or char code and lets the Function helper write the enum
		/// through ref; GetOrigOrder stops loading on a false result.
		/// </summary>
		public bool SetMarketFlag(string market_flag)
		{
			//'設定市場別
			return Function.GetMarketFlag(market_flag, ref MarketFlag);
		}

		public bool SetMarketFlag(char market_flag)
		{
			//'設定市場別
			return Function.GetMarketFlag(market_flag, ref MarketFlag);
		}

		public bool SetSideFlag(string side_flag)
		{
			//'設定買賣別
			return Function.GetSideFlag(side_flag, ref SideFlag);
		}

		public bool SetSideFlag(char side_flag)
		{
			//'設定買賣別
			return Function.GetSideFlag(side_flag, ref SideFlag);
		}
		public bool SetPriceFlag(string price_flag)
		{
			//'設定價格旗標
			return Function.GetPriceFlag(price_flag, ref PriceFlag);
		}

		public bool SetPriceFlag(char price_flag)
		{
			//'設定價格旗標
			return Function.GetPriceFlag(price_flag, ref PriceFlag);
		}

		/// <summary>
		/// The only setter that skips parsing.
		/// </summary>
		public void SetMarketPrice()
		{
			PriceFlag = PRICE_FLAG.PRICE_FLAG_MARKET;
		}

		public bool SetTimeInForce(string time_in_force)
		{
			//'設定時間有效條件
			return Function.GetTimeInForce(time_in_force, ref TimeInForce);
		}

		public bool SetTimeInForce(char time_in_force)
		{
			//'設定時間有效條件
			return Function.GetTimeInForce(time_in_force, ref TimeInForce);
		}

		public bool SetPositionEffect(string position_effect)
		{
			//'設定開平倉位
			return Function.GetPositionEffect(position_effect, ref PositionEffect);
		}

		public bool SetPositionEffect(char position_effect)
		{
			//'設定開平倉位
			return Function.GetPositionEffect(position_effect, ref PositionEffect);
		}

		/// <summary>
		/// Action stays empty for any unlisted order type; the enum fields are formatted by name.
		/// </summary>
		public string GetLogMessage()
		{
			string action = "";
			switch (OrderType)
			{
				case ORDER_TYPE.ORDER_TYPE_NEW_ORDER:
					action = "NewOrder";
					break;
				case ORDER_TYPE.ORDER_TYPE_CANCEL:
					action = "CancelOrder";
					break;
				case ORDER_TYPE.ORDER_TYPE_CHANGE_PRICE:
					action = "ChangePrice";
					break;
				case ORDER_TYPE.ORDER_TYPE_CHANGE_QUANTITY:
					action = "ChangeQty";
					break;
			}

			return String.Format("Send,APTime={0},Action={1},RequestId={2},Broker={3},ActNo={4},Symbol={5},Price={6},Qty={7},Side={8},OrderNo={9},PriceFlag={10},TimeInForce={11},PositionEffect={12}",
			DateTime.Now.ToString("HH:mm:ss.fff"), action, RequestId, Company, ActNo, Symbol, Price, Qty, SideFlag, OrderNo, PriceFlag, TimeInForce, PositionEffect);

		}

		public void SetSymbol(CommodityBase commBase)
		{
			commodityData = new CommodityKey(commBase.Exchange, commBase.Symbol);
			ComName = commBase.ComName;
			ComYM = commBase.ComYM1;
			ComCP = commBase.ComCP;
			// ComStrikePrice is converted to decimal here, so a value Convert.ToDecimal rejects
			// throws before any field after it is set.
			ComStrikePrice = Convert.ToDecimal(commBase.ComStrikePrice);
			ComView = commBase.ComNameDisplay;
		}

		public bool SentOrder(Smart.TaiFexCom tfcom, Queue logQ)
		{

			long RetVal = 0;

			try
			{
				if (!CheckOrder())
				{
					PublicVar.FillMsgLog(ErrMsg);
					return false;
				}

				// Runs only when the control is on and the account has an entry, so accounts
				// missing from the map are not restricted.
				if ((PublicVar.OrderByAccountControl) && (PublicVar.AccountToCMDID.ContainsKey(ActNo)))
				{
					bool isExist = false;
					List<string> CMDIDs = PublicVar.AccountToCMDID[ActNo];
					for (int i = 0; i < CMDIDs.Count; i++)
					{
						//merge TX/TXF/TXO
						if (Symbol.Contains('-'))
						{
							if (Symbol.Substring(0, Symbol.IndexOf('-')).Equals(CMDIDs[i]))
							{
								isExist = true;
							}
						}
						else
						{
							if (Symbol.Substring(0, Symbol.Length - 2).Equals(CMDIDs[i]))
							{
								isExist = true;
							}
						}
					}
					if (!isExist)
					{
						PublicVar.FillMsgLog(" [" + ActNo + " ] 對商品 [ " + Symbol + " ] 無下單權限 !!");
						PublicVar.PopMessage("下單權限管控", " [" + ActNo + " ] 對商品 [ " + Symbol + " ] 無下單權限 !!");
						return false;
					}
				}

				if (RequestId == 0)
					RequestId = tfcom.GetRequestId();

				// The new-order row is added before sending; on a nonzero result it is passed to
				// UpdateErrorOrder.
				if (OrderType == ORDER_TYPE.ORDER_TYPE_NEW_ORDER)
				{
					OrderReport.AddTradeDataRow(this);
				}
				else if (OrderType == ORDER_TYPE.ORDER_TYPE_CANCEL)
				{
					OrderReport.AddCancelOrderHT(this);
				}

				// The queue is locked while enqueueing. The line is built before the TIMEX branch,
				// so it records the price flag as it was before any rewrite.
				lock (logQ)
				{
					logQ.Enqueue(GetLogMessage());
				}

				// On this path a market order becomes market-if-touched when isNormalMarketOrder
				// is off. The change stays on the object, so PriceType reads "L" afterwards.
				if (Exchange == "TIMEX")
				{
					if (!PublicVar.fn.isNormalMarketOrder && PriceFlag == PRICE_FLAG.PRICE_FLAG_MARKET)
					{
						PriceFlag = PRICE_FLAG.PRICE_FLAG_MARKET_IF_TOUCHED;
						RetVal = tfcom.Order(OrderType, MarketFlag, RequestId, Company, ActNo, Trader, Symbol, SideFlag, PriceFlag, Price, TimeInForce, Qty, PositionEffect, OfficeFlag, WebId, Cnt, OrderNo);
					}
					else
					{
						RetVal = tfcom.Order(OrderType, MarketFlag, RequestId, Company, ActNo, Trader, Symbol, SideFlag, PriceFlag, Price, TimeInForce, Qty, PositionEffect, OfficeFlag, WebId, Cnt, OrderNo);
					}
				}
				else
				{
					// Day trading is sent as the 'Y'/'N' flag, and PositionEffect is overwritten
					// to auto for FOrder; the later debug line shows the auto value.
					char sDT = PositionEffect == POSITION_EFFECT.POSITION_EFFECT_DAY_TRADE ? 'Y' : 'N';
					if (PositionEffect == POSITION_EFFECT.POSITION_EFFECT_DAY_TRADE)
					{
						PositionEffect = POSITION_EFFECT.POSITION_EFFECT_AUTO;
					}
					RetVal = tfcom.FOrder(ORDER_KIND.ORDER_KIND_NORMAL, OrderType, RequestId, MarketFlag, Company, ActNo, Trader, Exchange, ComName, ComYM, ComStrikePrice, ComCP, SideFlag, PriceFlag, sDT, PositionEffect, TimeInForce, Price, StopPrice, Qty, "", FCM_Company, FCM_Account, FCM_Source, Cnt, OrderNo, FCM_Date, WebId, FCM_Keyin);
				}

				ErrMsg = "";
				// Codes -1 to -13 have local texts; any other nonzero code is shown as "[code]"
				// followed by GetMessageMap's text.
				switch (RetVal)
				{
					case 0:
						break;
					case -1:
						ErrMsg = "尚未連線!";
						break;
					case -2:
						ErrMsg = "非允許下單帳號!";
						break;
					case -3:
						ErrMsg = "尚未安裝簽章元件!";
						break;
					case -4:
						ErrMsg = "非回傳帳號!";
						break;
					case -5:
						ErrMsg = "內部IP不允許非員工戶下單!";
						break;
					case -6:
						ErrMsg = "複式單只可使用 FOK/IOC!";
						break;
					case -7:
						ErrMsg = "內部IP申請員工戶下單但IP不允許!";
						break;
					case -8:
						ErrMsg = "沒有當沖權限!";
						break;
					case -9:
						ErrMsg = "送單序號(RequestID)有誤,須使用GetRequestID取得,且不可重複!";
						break;
					case -10:
						ErrMsg = "刪改單時，平台,來源別,網路單號及委託書號不可為空白!";
						break;
					case -11:
						ErrMsg = "Group 無下單權限!";
						break;
					case -12:
						ErrMsg = "非回傳 Trader!";
						break;
					case -13:
						ErrMsg = "找不到有效憑證!";
						break;
					default:
						ErrMsg = "[" + RetVal + "]" + tfcom.GetMessageMap((ushort) RetVal);
						break;
				}

				if (ErrMsg != "")
				{
					PublicVar.FillMsgLog(ErrMsg);
					PublicVar.PopMessage("下單錯誤", ErrMsg);
				}
			}
			catch (Exception ex)
			{
				PublicVar.FillDebugLog("OrderObject.SentOrder:" + ex.Message);
				if (RetVal == 0)
					RetVal = -1;
			}

			// The debug line has its own try with an empty catch, so a logging failure cannot
			// change the result.
			try
			{
				string s = String.Format("SND 2001 : ACT=[{0}], REQ=[{1}], OrderNo=[{2}], Symbol=[{3}], APTime=[{4}], Qty=[{5}], Price=[{6}], Trader={7}, PositionEffect={8}",
							ActNo, RequestId.ToString(), OrderNo, Symbol, DateTime.Now.ToString("HH:mm:ss.fff"), Qty, Price, Trader, PositionEffect);
				PublicVar.FillDebugLog(s);
			}
			catch { }

			if (RetVal == 0)
			{
				return true;
			}
			else
			{
				// Only failed new orders go to UpdateErrorOrder; failed cancels and changes just
				// return false.
				if (OrderType == ORDER_TYPE.ORDER_TYPE_NEW_ORDER)
				{
					OrderReport.UpdateErrorOrder(this);
				}
				return false;
			}
		}


		/// <summary>
		/// Finds the row by Company, ActNo and OrderNo, so OrderNo must be set first; a missing row
		/// makes Find return null and this returns false.
		/// </summary>
		public bool GetOrigOrder()
		{
			DataTable dt = PublicVar.dsTrade.Tables[PublicVar.TradeTableList.order.ToString()];
			DataRow dr = dt.Rows.Find(new object[] { Company, ActNo, OrderNo });

			return GetOrigOrder(dr);
		}

		//'使用已查詢到的委託書，帶入OderObject ，供 刪改單建構式 使用 2007/11/08
		public bool GetOrigOrder(DataRow dr)
		{
			if (dr == null)
				return false;

			OrderNo = dr["OrderNo"].ToString();
			if (!SetMarketFlag(dr["Market"].ToString()))
				return false;
			if (!SetSideFlag(dr["BS"].ToString()))
				return false;
			if (!SetPriceFlag(dr["OrderType"].ToString()))
				return false;
			if (!SetTimeInForce(dr["OrderCondition"].ToString()))
				return false;
			if (!SetPositionEffect(dr["EffectPosit"].ToString()))
				return false;
			commodityData = new CommodityKey(dr["Exchange"].ToString(), dr["ComID"].ToString());
			ComName = dr["ComName"].ToString();
			ComYM = dr["ComYM"].ToString();
			ComCP = Convert.ToChar(dr["ComCP"]);
			ComStrikePrice = Convert.ToDecimal(dr["ComStrikePrice"].ToString());

			FCM_Company = dr["FCM_Company"].ToString();
			FCM_Account = dr["FCM_Account"].ToString();
			FCM_Source = dr["FCM_Source"].ToString();
			FCM_Date = dr["FCM_Date"].ToString();
			FCM_Keyin = dr["FCM_Keyin"].ToString();
			WebId = dr["CliOrderNo"].ToString();
			Cnt = dr["NetNo"].ToString();
			// A cancel takes the remaining quantity: an order of 10 with 4 left sends 4.
			if (OrderType == ORDER_TYPE.ORDER_TYPE_CANCEL)
				Qty = Convert.ToUInt16(dr["LeaveQty"]);
			else
				Qty = Convert.ToUInt16(dr["OrderQty"]);

			Price = Convert.ToDecimal(dr["OrderPrice"]);
			// TryParse sets StopPrice to 0 when the column text does not parse.
			decimal.TryParse(dr["StopPrice"].ToString(), out StopPrice);

			return true;
		}


		//' 取得下一個下單ID
		//' 下單前必 先取得下單ID
		public long GetRequestId(Smart.TaiFexCom tfcom)
		{
			RequestId = tfcom.GetRequestId();
			return RequestId;
		}
	}
}
