/*
 * Accumulates matched trades into per-side totals and holds position rows for display.
 * DealSummaryData sums fills by side, recomputes average prices from the running totals, and adds
 * up fees and taxes. OpenPositionObj describes one open position built from a PositionKey and
 * commodity data. It takes its fee and tax from a DealSummaryData and recomputes floating profit
 * when the quote changes. PositionDetailObj is one open lot, built from either one leg of an
 * open-interest record or a single deal. Price arithmetic is delegated to Function helpers.
 */
using System;

using Package;

namespace ixsaFen
{
  /// <summary>
  /// The fields are public and are also exposed through read-only properties, so callers can read
  /// or write the same totals either way.
  /// </summary>
  public class DealSummaryData
  {
    // 交易部位明細資料
    public int txBuyQty = 0;
    public int txSellQty = 0;
    public double txBuyAmount = 0;
    public double txSellAmount = 0;
    public double txBuyAvgPrice = 0;
    public double txSellAvgPrice = 0;
    public double Fee = 0;
    public double Tax = 0;

    public int TxBuyQty
    {
      get { return this.txBuyQty; }
    }

    public int TxSellQty
    {
      get { return this.txSellQty; }
    }

    public double TxBuyAmount
    {
      get { return this.txBuyAmount; }
    }

    public double TxSellAmount
    {
      get { return this.txSellAmount; }
    }

    public double TxBuyAvgPrice
    {
      get { return this.txBuyAvgPrice; }
    }

    public double TxSellAvgPrice
    {
      get { return this.txSellAvgPrice; }
    }

    /// <summary>
    /// The raw match price is first divided by PriceMultiplier; for example, 1700000 with
    /// multiplier 100 gives 17000. When denominator is above 1, the fractional-price helper
    /// replaces that result and the multiplier is not used.
    /// </summary>
    public void SetMatchData(DealDetail dealDetail, int denominator, decimal PriceMultiplier)
    {
      try
      {
        double matchPrice = dealDetail.MatchPrice / Convert.ToDouble(PriceMultiplier);
        if (denominator > 1)
        {
          matchPrice = Function.GetForeignCommodityDecimalPrice(dealDetail.MatchPrice, denominator);
        }
        // Fee and tax are added for every fill regardless of side.
        this.Fee += dealDetail.Fee;
        this.Tax += dealDetail.Tax;

        // Only "B" counts as a buy; every other side value is added to the sell totals.
        if (dealDetail.Side == "B")
        {
          this.txBuyQty += dealDetail.MatchQty;
          // The amount is a running sum of qty × price. Buys of 2 at 100 and then 1 at 103 give
          // amount 303 and qty 3, which are the totals passed to the average helper. Because the
          // average is recomputed from the totals on each call, the order of fills does not
          // matter.
          this.txBuyAmount += dealDetail.MatchQty * matchPrice;
          this.txBuyAvgPrice = (txBuyQty > 0) ? Function.GetForeignCommodityAveragePrice(dealDetail.AreaCode, txBuyAmount, txBuyQty, denominator) : 0.0;
          Function.FillDebugLog("DealSummaryData.SetMatchData: Side B txBuyQty : " + txBuyQty + " txBuyAmount: " + txBuyAmount + " txBuyAvgPrice: " + txBuyAvgPrice);
        }
        else
        {
          this.txSellQty += dealDetail.MatchQty;
          this.txSellAmount += dealDetail.MatchQty * matchPrice;
          this.txSellAvgPrice = (txSellQty > 0) ? Function.GetForeignCommodityAveragePrice(dealDetail.AreaCode, txSellAmount, txSellQty, denominator) : 0.0;
          Function.FillDebugLog("DealSummaryData.SetMatchData: Side S txSellQty : " + txSellQty + " txSellAmount: " + txSellAmount + " txSellAvgPrice: " + txSellAvgPrice);
        }
      }
      catch (Exception exc)
      {
        Function.FillDebugLog("DealSummaryData.SetMatchData:" + exc.Message);
      }
    }
  }

  public class OpenPositionObj
  {
    private PositionKey PosKey = new PositionKey();
    public string  AccKey { get { return this.PosKey.AccountItem.Key; } }
    public string        Key { get { return this.PosKey.Key;          } }
    public string    Company { get { return this.PosKey.Company;      } }
    public string      ActNo { get { return this.PosKey.Account;      } }
    public string     Trader { get { return this.PosKey.Trader;       } }
    public string   Exchange { get { return this.PosKey.Exchange;     } }
    public string     Symbol { get { return this.PosKey.Symbol;       } }
    public string   AreaCode { get { return this.PosKey.AreaCode;     } }
    /// <summary>
    /// CB is set only by the commodity constructor. MarketValueTemp dereferences it, so it needs a
    /// successful construction.
    /// </summary>
    public CommodityBase CB;
    public string    ComView = "";
    public char      ComType = ' ';
    public int   Denominator = 1;
    public double  TickValue = 0;
    public string DDSCExchange = "";
    public string Currency = "NTD";
    public string BS = "";
    /// <summary>
    /// QtyView is the unsigned size, and Qty applies the sign, making it negative when BS is "S".
    /// </summary>
    public int     QtyView = 0;
    private double _Price = 0;
    private double    Quote = 0;
    public double OffsetGL = 0;
    public double NetOffsetGL = 0;
    public double NetOffsetGL_TWD = 0;
    public double  PrtLos = 0;
    public double Fee = 0;
    public double Tax = 0;
    public bool visible = true;
    public ClosePositionOrderObject ClosePosition = new ClosePositionOrderObject();

    public double QuotePrice
    {
      get { return Quote; }
    }
    public int Qty
    {
      get { return (this.BS == "S") ? (-1) * this.QtyView : this.QtyView; }
    }
    /// <summary>
    /// Market value is qty × contract value × quote; for example, 2 × 50 × 17000 = 1,700,000.
    /// MarketValue negates this for short positions.
    /// </summary>
    public double MarketValueTemp
    {
      get { return (this.QtyView * this.CB.ContractValue * this.QuotePrice); }
    }
    public double MarketValue
    {
      get
      {
        double marketValueTemp = this.MarketValueTemp;
        return (this.BS == "S") ? (-marketValueTemp) : marketValueTemp;
      }
    }
    public double Price
    {
      get { return _Price; }
      set { _Price = value; }
    }
    /// <summary>
    /// For example, offset gain 1000, floating profit 500, fee 60 and tax 20 give 1420.
    /// </summary>
    public double RealGL
    {
      get { return OffsetGL + PrtLos - Fee - Tax; }
    }

    public OpenPositionObj() { }
    /// <summary>
    /// The key parts are copied into new objects, so later changes to the caller's positionKey do
    /// not reach this position. If the commodity lookup throws or returns null, the error is logged
    /// and the defaults remain, leaving CB null.
    /// </summary>
    public OpenPositionObj(Smart.TaiFexCom tfcom, PositionKey positionKey)
    {
      try
      {
        this.PosKey = new PositionKey(positionKey.AccountItem, positionKey.CommodityItem);

        CommodityBase cb = CommodityFunction.GetCommodityBase(
                              tfcom, positionKey.Exchange, PosKey.Symbol);
        
        this.ComView = cb.ComNameDisplay;
        this.ComType = cb.ComType;
        this.TickValue = cb.TickValue;
        this.Denominator = cb.Denominator;
        this.Currency = cb.Currency;
        this.DDSCExchange = cb.DDSCExchange;
        this.CB = cb;
      }
      catch (Exception exc)
      {
        Function.FillDebugLog("OpenPositionObj.Constructor:" + exc.Message);
      }
    }

    public void SetFeeAndTax(DealSummaryData dealSummaryData)
    {
      try
      {
        this.Fee = dealSummaryData.Fee;
        this.Tax = dealSummaryData.Tax;
      }
      catch (Exception exc)
      {
        Function.FillDebugLog("OpenPositionObj.SetFeeAndTax:" + exc.Message);
      }
    }

    /// <summary>
    /// An unchanged quote returns false and skips the recalculation. Otherwise the floating profit
    /// is recomputed from side, size, entry price, quote, tick value and denominator.
    /// </summary>
    public bool SetQuote(double quote)
    {
      if (quote == Quote) return false;

      Quote = quote;
      PrtLos = Function.CalPrtLos(Currency, BS, QtyView, _Price, Quote, TickValue, Denominator);

      return true;
    }

    /// <summary>
    /// Changing Price or QtyView does not update PrtLos, so call this method after such changes.
    /// </summary>
    public void CalPrtLos()
    {
      PrtLos = Function.CalPrtLos(Currency, BS, QtyView, _Price, Quote, TickValue, Denominator);
    }

    public void SetOffsetGL(double offsetGL, double netOffsetGL)
    {
      try
      {
        this.OffsetGL = offsetGL;
        this.NetOffsetGL = netOffsetGL;
      }
      catch (Exception exc)
      {
        Function.FillDebugLog("OpenPositionObj.SetOffsetGL:" + exc.Message);
      }
    }
  }

  public class PositionDetailObj
  {
    private PositionKey PosKey = new PositionKey();
    private string TradeDate = "";
    private string OrderNo = "";
    private string MarketNo = "";
    private string MatchTime = "";
    private string BS = "";
    private int Qty = 0;
    private double MatchPrice = 0;

    /// <summary>
    /// Key1 groups lots by position and side. Key2 tells lots apart by trade date, match time,
    /// market number and order number.
    /// </summary>
    public string   Key1 { get { return this.PosKey.Key + "-" + this.BS; } }
    public string   Key2 { get { return this.TradeDate + "-" + this.MatchTime + "-" + this.MarketNo + "-" + this.OrderNo; } }
    public string   Company { get { return this.PosKey.Company; } }
    public string   ActNo { get { return this.PosKey.Account; } }
    public string   Trader { get { return this.PosKey.Trader; } }
    public string   Exchange { get { return this.PosKey.Exchange; } }
    public string   Symbol { get { return this.PosKey.Symbol; } }
    public string   AreaCode { get { return this.PosKey.AreaCode; } }
    public int      OpenQty { get { return this.Qty; } }
    public double   OpenPrice { get { return this.MatchPrice; } }

    /// <summary>
    /// Leg 1 reads the first-leg fields, and any other leg value reads the "2" fields. Blank
    /// strike, quantity or price strings become 0. Only the leg-1 strike is divided by the strike
    /// factor before the commodity lookup.
    /// </summary>
    public PositionDetailObj(Smart.TaiFexCom tfcom, P001618_2 oi, int leg)
    {
      try
      {
        CommodityBase cb = null;
        decimal strikePrice = 0.0m;
        if (leg == 1)
        {
          strikePrice = (oi.StrikePrice.Trim() == "" ? 0.0m : Convert.ToDecimal(oi.StrikePrice));
          decimal factor = Function.GetFactor(oi.Exchange, oi.ComID, Function.FactorKind.StrikeFactor, "O");
          cb = CommodityFunction.GetCommodityBase(tfcom, oi.Exchange, oi.ComID, oi.ComYM, oi.CP, Convert.ToDouble(strikePrice / factor));
        }
        else
        {
          strikePrice = (oi.StrikePrice2.Trim() == "" ? 0.0m : Convert.ToDecimal(oi.StrikePrice2));
          cb = CommodityFunction.GetCommodityBase(tfcom, oi.Exchange, oi.ComID2, oi.ComYM2, oi.CP2, Convert.ToDouble(strikePrice));
        }

        // TIMEX commodities keep the record's exchange in the key, while all others take the
        // exchange from the looked-up commodity.
        if (cb.IsTimexCommodity)
        {
          this.PosKey = new PositionKey(oi.BrokerId, oi.Account, oi.Trader, oi.Exchange, cb.Symbol);
        }
        else
        {
          this.PosKey = new PositionKey(oi.BrokerId, oi.Account, oi.Trader, cb.Exchange, cb.Symbol);
        }

        this.TradeDate = (leg == 1) ? oi.TradeDate : oi.TradeDate2;
        this.OrderNo = (leg == 1) ? oi.OrdNo : oi.OrdNo2;
        this.MarketNo = (leg == 1) ? oi.MarketNo : oi.MarketNo2;
        // A fixed all-zero time goes into Key2 for every lot built from this record.
        this.MatchTime = "000000000";
        this.BS = (leg == 1) ? oi.BS.ToString() : oi.BS2.ToString();

        if (leg == 1)
        {
          this.Qty = (oi.Qty.Trim() == "" ? 0 : Convert.ToInt32(oi.Qty));
          this.MatchPrice = (oi.DealPrice.Trim() == "" ? 0 : Convert.ToDouble(oi.DealPrice));
        }
        else
        {
          this.Qty = (oi.Qty2.Trim() == "" ? 0 : Convert.ToInt32(oi.Qty2));
          this.MatchPrice = (oi.DealPrice2.Trim() == "" ? 0 : Convert.ToDouble(oi.DealPrice2));
        }
      }
      catch (Exception exc)
      {
        Function.FillDebugLog("PositionDetailObj.Constructor:" + exc.Message);
      }
    }

    public PositionDetailObj(DealDetail deal)
    {
      try
      {
        // The key parts are copied, and the match price is converted to double without any
        // multiplier scaling.
        this.PosKey = new PositionKey(deal.posKey.AccountItem, deal.posKey.CommodityItem);

        this.TradeDate = deal.TradeDate;
        this.OrderNo = deal.OrderNo;
        this.MarketNo = deal.MatchNo;
        this.BS = deal.Side.ToString();
        this.Qty = deal.MatchQty;
        this.MatchPrice = Convert.ToDouble(deal.MatchPrice);
        this.MatchTime = deal.MatchTime;
      }
      catch (Exception exc)
      {
        Function.FillDebugLog("PositionDetailObj.Constructor:" + exc.Message);
      }
    }
  }
}
