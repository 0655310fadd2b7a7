/*
 * Tracks the day high and low and the per-minute high and low for one symbol from quote packets,
 * and raises onHighLowEvent when they change. Snapshot packets (PI20026, PI40026) overwrite the
 * state through SetLastQuote. Tick packets (PI20020, PI40020) go through the private SetQuoteData,
 * which widens the day range and, when Variables.OneMinHighLowPrice is on, rolls minute bars.
 * Prices from 40-series packets pass through PriceConvert using the CommodityBase.
 */
using System;

namespace ixsaFen
{
  public class QuoteHighLow
  {
    string _Symbol;
    CommodityBase _CB;
    decimal _HighPrice;
    decimal _LowPrice;
    decimal _MinHighPrice;
    decimal _MinLowPrice;
    string _LastTime;

    // Event
    public event HighLowHandle onHighLowEvent;

    public string Symbol
    {
      get { return _Symbol; }
    }

    public QuoteHighLow(string symbol, CommodityBase cb)
    {
      _Symbol   = symbol;
      _CB       = cb;
      _HighPrice = 0;
      _LowPrice  = 0;
      _MinHighPrice = 0;
      _MinLowPrice  = 0;
      _LastTime     = "";
    }

    public void SetQuoteData(Package.PI20026 data)
    {
      // 歷史高低價、當日開盤價
      SetLastQuote(data.DayHighPrice
        , data.DayLowPrice
        , Convert.ToDecimal(data.MatchPrice));
    }

    public void SetQuoteData(Package.PI40026 data)
    {
      // 歷史高低價、當日開盤價
      SetLastQuote(PriceConvert(data.DayHighPrice)
        , PriceConvert(data.DayLowPrice)
        , PriceConvert(data.LastPrice));
    }

    /// <summary>
    /// The minute high and low both start at the last price, and all three events fire every time,
    /// even when the values did not change.
    /// </summary>
    private void SetLastQuote(decimal highp, decimal lowp, decimal matchp)
    {
      // 當日高低價
      _HighPrice = highp;
      _LowPrice = lowp;
      // 當分高低價
      _MinHighPrice = matchp;
      _MinLowPrice = matchp;

      // 觸發當日新高、新低事件
      FireEvent(EventType.OverHighPriceEvent, _HighPrice);
      FireEvent(EventType.AboveLowPriceEvent, _LowPrice);
      // 觸發當分新高、新低事件
      FireEvent(EventType.OneMinHighLow, _MinHighPrice, _MinLowPrice);

    }

    /// <summary>
    /// MatchTime is zero-padded to at least 8 digits and its last 4 digits are dropped; for
    /// example, 9053012 becomes "09053012" and then "0905".
    /// </summary>
    public void SetQuoteData(Package.PI20020 data)
    {
      uint mtime = data.MatchTime;
      string datastr = String.Format(@"{0:00000000}", mtime);
      // 不需要秒
      string mintime = datastr.Substring(0, datastr.Length - 4);

      SetQuoteData(mintime, data.Price);
    }

    public void SetQuoteData(Package.PI40020 data)
    {
      // The first 5 characters are kept; for example, "09:05:30" becomes "09:05". A shorter string
      // throws.
      string mintime = data.TradeTime.Substring(0 , 5);    // 不需秒
      SetQuoteData(mintime, PriceConvert(_CB != null ? _CB.ComName : null, data.Price));
    }

    private void SetQuoteData(string mtime, decimal mprice)
    {
      // 當日是否為最高與最低價
      bool isArrartHigh = (_HighPrice < mprice);
      // A day low of 0 is treated as unset, so the first tick sets it. The day high starts at 0,
      // so any positive price sets it.
      bool isUnderLow = (_LowPrice > mprice ||
                          _LowPrice == 0);
      // 移轉至報價檔
      if (isArrartHigh) _HighPrice = mprice;
      if (isUnderLow) _LowPrice = mprice;

      // 當分報價統計高低價
      if(Variables.OneMinHighLowPrice)
      {
        // 只存一分最高與最低價
        bool newMin = (_LastTime.Equals(mtime) != true);
        // A change of minute string first reports the finished minute and then starts a new bar.
        // The first tick after construction therefore reports whatever the minute fields hold,
        // which is zeros unless a snapshot set them.
        if (newMin)
        {
          FireEvent(EventType.OneMinHighLow, _MinHighPrice, _MinLowPrice); 
          // new min
          _MinHighPrice = mprice;
          _MinLowPrice = mprice;
          _LastTime = mtime;
        }
        else
        {
          if (_MinHighPrice < mprice) _MinHighPrice = mprice;
          if (_MinLowPrice > mprice) _MinLowPrice = mprice;
        }
      }
      

      // 觸發當日新高、新低事件
      if (isArrartHigh)
        FireEvent(EventType.OverHighPriceEvent, _HighPrice);
      // Day events fire after the minute handling, so a tick that opens a new minute reports the
      // old minute first.
      if (isUnderLow)
        FireEvent(EventType.AboveLowPriceEvent, _LowPrice);
    }

    /// <summary>
    /// Day events leave price2 at its default of 0.
    /// </summary>
    private void FireEvent(EventType type, decimal price, decimal price2 = 0)
    {
      if (onHighLowEvent != null)
        onHighLowEvent(type, price, price2);
    }

    /// <summary>
    /// 外匯小數轉換
    /// </summary>
    private decimal PriceConvert(string comid, decimal price)
    {
      try
      {
        if (_CB == null) return price;

        // With a denominator, the fractional part × denominator is written as digits after the
        // point, padded to the denominator's digit count. For example, 105.5 with denominator 32
        // gives 16, then "105.16", then 105.16. Negative prices are converted as positive and
        // negated back. Convert.ToInt32 rounds a half to even.
        if (_CB.Denominator > 1)
        {
          bool isMinors = false;
          // for column of diff
          if (price < 0)
          {
            isMinors = true;
            price = price * -1;
          }

          decimal dp;
          int i;
          string ms;

          dp = price % 1;
          i = Convert.ToInt32(dp * _CB.Denominator);
          ms = Convert.ToInt32(price - dp) + "." +
                  i.ToString().PadLeft(_CB.Denominator.ToString().Length, '0');

          if (isMinors)
            return Convert.ToDecimal(ms) * -1;
          else
            return Convert.ToDecimal(ms);
        }
        // 美金日圓
        else if(_CB.Exchange == "CME" && _CB.ComName.StartsWith("6J") ||
                _CB.Exchange == "CME" && _CB.ComName.StartsWith("MJY"))
        {
          return price * 1000000;
        }

        return price * _CB.DisplayMultiplier;
      }
      catch(Exception ex){
        Function.FillDebugLog(ex.StackTrace.ToString());
        return price;
      }
    }

    /// <summary>
    /// Applies the same conversion as the other overload and is used for the snapshot prices.
    /// </summary>
    private decimal PriceConvert(decimal price)
    {
      try
      {
        if (_CB == null) return price;

        if (_CB.Denominator > 1)
        {
          bool isMinors = false;
          // for column of diff
          if (price < 0)
          {
            isMinors = true;
            price = price * -1;
          }

          decimal dp;
          int i;
          string ms;

          dp = price % 1;
          i = Convert.ToInt32(dp * _CB.Denominator);
          ms = Convert.ToInt32(price - dp) + "." +
                  i.ToString().PadLeft(_CB.Denominator.ToString().Length, '0');

          if (isMinors)
            return Convert.ToDecimal(ms) * -1;
          else
            return Convert.ToDecimal(ms);
        }
        // 美金日圓
        else if (_CB.Exchange == "CME" && _CB.ComName.StartsWith("6J") ||
                _CB.Exchange == "CME" && _CB.ComName.StartsWith("MJY"))
        {
          return price * 1000000;
        }

        return price * _CB.DisplayMultiplier;
      }
      catch (Exception ex)
      {
        Function.FillDebugLog(ex.StackTrace.ToString());
        return price;
      }
    }
  }
}
