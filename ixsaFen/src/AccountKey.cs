/*
 * Holds a broker account's identity as company, account and trader strings and derives one
 * concatenated key from them. AccountKey stores the three parts. SmartAccount wraps an AccountKey
 * filled from a login record, plus a display name and three trading flags. LanverelAccount can
 * rebuild its key by cutting a fixed-width string, and it reports each successful parse to a
 * global callback.
 */
using System;

namespace ixsaFen
{
  /// <summary>
  /// 存取帳號簡易式資料結構，建構式設定欄位參數，Key為嵌套式資料結構 
  /// </summary>
  public class AccountKey
  {
    /// <summary>
    /// The key is rebuilt on every read by plain concatenation with no separator: company
    /// "1234567", account "7654321" and trader "" give "12345677654321".
    /// </summary>
    public string Key { get { return this.Company + this.Account + this.Trader; } }
    public string Company = "";
    public string Account = "";
    public string Trader = "";

    public AccountKey() { }
    public AccountKey(string company, string accont, string trader)
    {
      this.Company = company;
      this.Account = accont;
      this.Trader = trader;
    }
  }

  /// <summary>
  /// 存取完整帳號資料結構，多出來完整帳號Key跟登入名稱
  /// </summary>
  public class SmartAccount
  {
    public bool DayTrade = false;
    public bool MIT = false;
    public bool SPEEDY = false;
    public string Company { get { return this.accountKey.Company; } }
    public string Account { get { return this.accountKey.Account; } }
    public string Trader  { get { return this.accountKey.Trader;  } }
    public string FullAccount { get { return this.accountKey.Key; } }
    public string AccountName { get { return this.accountName; } }

    private AccountKey accountKey = new AccountKey();
    private string accountName = "";

    /// <summary>
    /// Login type 'A' names the account as the trimmed account plus the given name. Any other type
    /// uses the record's trader id and trader name and ignores the name argument. All three key
    /// parts are trimmed before they are stored.
    /// </summary>
    public SmartAccount(char loginType, string name, Package.P001503_2 p1503_2)
    {
      if (loginType == 'A')
      {
        this.accountName = p1503_2.Account.Trim() + "-" + name;
      }
      else
      {
        this.accountName = p1503_2.TRADER.Trim() + "-" + p1503_2.TRDNAME.Trim();
      }

      this.accountKey = new AccountKey(p1503_2.BrokeId.Trim(),
                                       p1503_2.Account.Trim(),
                                       p1503_2.TRADER.Trim());

      this.DayTrade = p1503_2.DayTrade;
      this.MIT = p1503_2.MIT;
      this.SPEEDY = p1503_2.isSpeedy;
    }

    /// <summary>
    /// Values are stored exactly as given, without trimming, and DayTrade, MIT and SPEEDY stay
    /// false.
    /// </summary>
    public SmartAccount(string company, string account, string trader, string name)
    {
      this.accountKey = new AccountKey(company, account, trader);
      this.accountName = name;
    }
  }

  // 單一帳戶的帳號資料，可由完整帳號字串解析
  public class LanverelAccount
  {
    private AccountKey accountKey = new AccountKey();
    
    public string Key
    {
      get { return this.accountKey.Key; }
    }
    
    public string Company 
    { 
      get { return this.accountKey.Company; } 
    }
    
    public string Account 
    { 
      get { return this.accountKey.Account; } 
    }
    
    public string Trader  
    { 
      get { return this.accountKey.Trader;  } 
    }

    public LanverelAccount() { }
    public LanverelAccount(string company, string account, string trader)
    {
      this.accountKey = new AccountKey(company, account, trader);
    }

    public void Reset()
    {
      this.accountKey = new AccountKey();
    }
    
    public void SetValue(SmartAccount sAccount)
    {
      this.accountKey = new AccountKey(sAccount.Company, sAccount.Account, sAccount.Trader);
    }
    
    /// <summary>
    /// The layout is fixed width: 7 characters of company, then 7 of account, then the rest as
    /// trader. A 5-character string leaves every part empty, and 10 characters fill only the
    /// company. A 16-character string gives a 2-character trader. Any non-null input returns true
    /// even if it was too short to fill the parts; null or an exception returns false after the
    /// reset.
    /// </summary>
    public bool Parse(string accounts)
    {
      try
      {
        // Resetting first means a short input leaves the unfilled parts empty instead of keeping
        // values from an earlier parse.
        this.Reset();
        if (accounts != null)
        {
          if (accounts.Length >= 7) this.accountKey.Company = accounts.Substring(0, 7);
          if (accounts.Length >= 14) this.accountKey.Account = accounts.Substring(7, 7);
          if (accounts.Length > 14) this.accountKey.Trader = accounts.Substring(14);
          
          // The callback runs only when one is registered, and it receives the parts just parsed,
          // which may be empty.
          if (Variables.accountCallBack != null)
          {
            Variables.accountCallBack(this.Company, this.Account, this.Trader);
          }

          return true;
        }
      }
      catch (Exception exc)
      {
        Function.FillDebugLog("LanverelAccount.Parse:" + exc.Message);        
      }

      return false;
    }
  }
}
