/*
 * Identifies a position by its account and commodity. CommodityKey joins exchange and symbol with
 * Variables.SymbolSeparator and derives an area code from the exchange. PositionKey combines an
 * AccountKey and a CommodityKey into one "account-commodity" key, always storing copies of what it
 * is given.
 */
namespace ixsaFen
{
  public class CommodityKey
  {
    public string Key { get { return this.Exchange + Variables.SymbolSeparator + this.Symbol; } }
    /// <summary>
    /// Only an exchange of exactly "TIMEX" maps to "I". Every other value maps to "O", including an
    /// empty exchange.
    /// </summary>
    public string AreaCode { get { if (this.Exchange == "TIMEX") return "I"; else return "O"; } }

    public string Exchange = "";
    public string Symbol = "";

    public CommodityKey() { }
    public CommodityKey(string exchange, string symbol)
    {
      this.Exchange = exchange;
      this.Symbol = symbol;
    }
  }

  public class PositionKey
  {
    /// <summary>
    /// The account part has no separators of its own, so the single "-" here is the only divider
    /// before the commodity key.
    /// </summary>
    public string Key { get { return accountKey.Key + "-" + commodityKey.Key; } }

    public string   Company { get { return this.accountKey.Company; } }
    public string   Account { get { return this.accountKey.Account; } }
    public string   Trader  { get { return this.accountKey.Trader;  } }
    public string  Exchange { get { return this.commodityKey.Exchange; } }
    public string    Symbol { get { return this.commodityKey.Symbol;   } }
    public string  AreaCode { get { return this.commodityKey.AreaCode; } }
    public AccountKey AccountItem { get { return this.accountKey; } }
    public CommodityKey CommodityItem { get { return this.commodityKey; } }

    private AccountKey accountKey = new AccountKey();
    private CommodityKey commodityKey = new CommodityKey();

    public PositionKey(string company, string account, string trader, string exchange, string symbol)
    {
      this.accountKey = new AccountKey(company, account, trader);
      this.commodityKey = new CommodityKey(exchange, symbol);
    }
    
    /// <summary>
    /// Copying means later edits to the argument objects do not change this key, and a null
    /// argument throws NullReferenceException.
    /// </summary>
    public PositionKey(AccountKey argAccountKey, CommodityKey argCommodityKey)
    {
      this.accountKey = new AccountKey(argAccountKey.Company,
                                        argAccountKey.Account,
                                        argAccountKey.Trader);

      this.commodityKey = new CommodityKey(argCommodityKey.Exchange,
                                            argCommodityKey.Symbol);
    }
    
    /// <summary>
    /// This method and SetCommodityDetail each replace one half with a copy and leave the other
    /// half as it was.
    /// </summary>
    public void SetAccountDetail(AccountKey argAccountKey)
    {
      this.accountKey = new AccountKey(argAccountKey.Company,
                                          argAccountKey.Account,
                                          argAccountKey.Trader);
    }
    
    public void SetCommodityDetail(CommodityKey argCommodityKey)
    {
      this.commodityKey = new CommodityKey(argCommodityKey.Exchange,
                                              argCommodityKey.Symbol);
    }
    
    public PositionKey() { }
  }
}
