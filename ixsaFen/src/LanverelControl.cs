/*
 * Turns order report packets of three kinds (PT02010, PT03310, PT03314) into a flat OrderDetail
 * record for display and logging. It also defines a double-buffered grid control and a small
 * value/text pair type for list items. Each OrderDetail constructor copies packet fields and
 * builds a PositionKey from broker, account, a trader that is blank for login type 'A', exchange
 * and symbol. It then fills the commodity fields from CommodityFunction.GetCommodityBase. DT keeps
 * the packet kind so ToLog can pick the right set of order-function codes, and every constructor
 * only logs exceptions, so a bad packet gives a partly filled object instead of an error.
 */
using System;
using System.Windows.Forms;
using Package;
using Intelligence;
using Smart;

namespace ixsaFen
{
    /// <summary>
    /// A DataGridView that paints through a back buffer so frequent cell updates redraw without
    /// flicker; it adds no other behaviour.
    /// </summary>
    public class LanverelDataGridView : DataGridView
    {
        public LanverelDataGridView()
            : base()
        {
            // AllPaintingInWmPaint together with the double-buffer flags makes the control draw
            // background and content in one pass from an off-screen buffer, and UpdateStyles
            // reapplies the styles so they take effect on the control at once.
            this.SetStyle(System.Windows.Forms.ControlStyles.AllPaintingInWmPaint | System.Windows.Forms.ControlStyles.DoubleBuffer | System.Windows.Forms.ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();
        }
    }

    /// <summary>
    /// Pairs a value with display text for use as a list item: list controls show ToString, which
    /// returns the text, while Value returns the value as a string.
    /// </summary>
    public class GenericList<Tvalue, Ttext>
    {
        /// <summary>
        /// 值
        /// </summary>
        private Tvalue val;

        /// <summary>
        /// 值文字
        /// </summary>
        private Ttext txt;

        /// <summary>
        /// 取值
        /// </summary>
        public Tvalue value { get { return val; } set { val = value; } }

        /// <summary>
        /// 取文字
        /// </summary>
        public Ttext text { get { return txt; } set { txt = value; } }

        /// <summary>
        /// The parameter named key becomes the value and the parameter named value becomes the
        /// text, so new GenericList&lt;int, string&gt;(3, "Buy") shows "Buy" and Value() returns
        /// "3".
        /// </summary>
        public GenericList(Tvalue key, Ttext value)
        {
            this.val = key;
            this.txt = value;
        }

        public override string ToString()
        {
            return txt.ToString();
        }

        public string Value()
        {
            return val.ToString();
        }
    }

    /// <summary>
    /// Flattened view of one order report; any field a packet does not supply, or that comes after
    /// a failing step in a constructor, keeps its default (empty string, 0, ' ' or Denominator 1).
    /// </summary>
    public class OrderDetail
    {
        /// <summary>
        /// Holds company, account, trader, exchange and symbol for the order; the six read-only
        /// properties below only forward to it, so they show exactly what the constructor chose,
        /// including the blank trader for login type 'A'.
        /// </summary>
        public PositionKey posKey;
        /// <summary>
        /// Packet kind copied from the packet's DT; ToLog treats 2010 as the PT02010 code set and
        /// any other value as the PT03310/PT03314 code set.
        /// </summary>
        public ushort DT = 0;
        /// <summary>
        /// For PT03310 and PT03314 the price arrives scaled by 1000000 and is divided, so "1500000"
        /// becomes 1.5; PT02010's price is parsed as is.
        /// </summary>
        public double OrderPrice = 0;
        public double StopPrice = 0;
        /// <summary>
        /// Every constructor fills OrderQty and AfterQty from the packet's AfterQty, so the two
        /// hold the same number, while BeforeQty keeps the packet's BeforeQty.
        /// </summary>
        public int OrderQty = 0;
        public int AfterQty = 0;
        public int BeforeQty = 0;
        public double ComStrikePrice = 0;

        /// <summary>
        /// Company and account are joined with no separator, then a dash and the order number:
        /// company "F1", account "123" and order "A01" give "F1123-A01".
        /// </summary>
        public string Key
        {
            get
            {
                return this.Company + this.Account + "-" + this.OrderNo;
            }
        }

        /// <summary>
        /// The first four parts are dash-separated, but time, quantity and price are appended with
        /// nothing between them: OrderNo "A01", WebID "W", CNT "N", OrderFunc 'O', time
        /// "09:30:15.123", AfterQty 2 and price 1.5 give "A01-W-N-O-09:30:15.12321.5".
        /// </summary>
        public string NewKey
        {
            get
            {
                return this.OrderNo + "-" + this.WebID + "-" + this.CNT + "-" + this.OrderFunc.ToString() + "-" + this.OrderTimeEx + this.AfterQty + this.OrderPrice;
            }
        }

        public string Company
        {
            get
            {
                return this.posKey.Company;
            }
        }

        public string Account
        {
            get
            {
                return this.posKey.Account;
            }
        }

        public string Trader
        {
            get
            {
                return this.posKey.Trader;
            }
        }

        public string AreaCode
        {
            get
            {
                return this.posKey.AreaCode;
            }
        }

        public string Exchange
        {
            get
            {
                return this.posKey.Exchange;
            }
        }

        public string Symbol
        {
            get
            {
                return this.posKey.Symbol;
            }
        }

        //Order Key
        public char OrderFunc = ' ';		//委託交易功能:O新單/C刪單/M改單
        public string TradeDate = "";     //交易日
        public string RequestId = "";   //Request Id 失敗原因(委託錯誤才有)
        public string OrderNo = "";     //委託序號   

        public string ComView = ""; //商品代碼(T5F 178 5天TXO178)
        public string CNT = "";             //原始委託者		
        public string WebID = "";           //櫃號  
        public string Market = "";          //交易市場
        public string Side = "";            //買賣別
        public string PriceMark = "";       //市價
        public string TimeInForce = "";     //委託條件A/F/O/I
        public string PositionEffect = "";  //當沖
        public string TradeTimeCli = "";    //客戶端產生的時間
        public string ServerTime = "";      //Server時間
        public string OrderTimeEx = "";      //交易所傳回時間
        public string ComType = "";          // 商品類型  期貨-F 選擇權-O 證券-S
        public string ErrCode = "";          //錯誤訊息
        public char FrontOffice = ' ';      //0 一般 3營業員
        public string ErrMsg = "";
        public string AE = "";
        public string DCode = "";
        public string ComName = "";
        public string ComYM = "";
        public string ComYM2 = "";
        public char ComCP = ' ';
        public string FCM_Company = "";		//送出單的期貨公司
        public string FCM_Account = "";		//送出單的期貨帳號
        public string FCM_Source = "";		//送出來源
        public string FCM_Date = "";		//成交日期
        public string FCM_Keyin = "";		//輸入類別

        /// <summary>
        /// Copied from the commodity by the PT03310 and PT03314 constructors; PT02010 leaves it at
        /// 1.
        /// </summary>
        public int Denominator = 1;

        /// <summary>
        /// Builds a record from a PT02010 report; the exchange is fixed to "TIMEX" both in the
        /// position key and in the commodity lookup, which uses the packet's symbol.
        /// </summary>
        public OrderDetail(TaiFexCom tfcom, PT02010 pt02010)
        {
            try
            {
                this.DT = pt02010.DT;
                this.AE = pt02010.Trader;
                // Login type defaults to 'A' when account plus trader is not in
                // Variables.AccountLoginType; for 'A' the position key gets an empty trader,
                // otherwise the packet trader, while AE always keeps the packet trader.
                char LoginType = 'A';
                if (Variables.AccountLoginType.ContainsKey(pt02010.Account + pt02010.Trader))
                {
                    LoginType = Convert.ToChar(Variables.AccountLoginType[pt02010.Account + pt02010.Trader]);
                }
                string Trader = LoginType == 'A' ? "" : pt02010.Trader;

                this.posKey = new PositionKey(pt02010.BrokerId, pt02010.Account, Trader, "TIMEX", pt02010.Symbol);

                this.FrontOffice = pt02010.FrontOffice;
                this.OrderFunc = pt02010.OrderFunc;
                this.ErrCode = pt02010.Code;
                this.TradeDate = pt02010.TradeDate;
                this.OrderNo = pt02010.OrderNo;
                this.Side = pt02010.Side.ToString();
                this.PriceMark = pt02010.PriceMark.ToString();
                this.TimeInForce = pt02010.TimeInForce.ToString();
                this.PositionEffect = pt02010.PositionEffect.ToString();
                // TryParse leaves OrderPrice at 0 for an unparsable price, whereas the int.Parse
                // calls below throw and jump to the catch, leaving every later field at its
                // default.
                Double.TryParse(pt02010.Price, out this.OrderPrice);
                this.OrderQty = int.Parse(pt02010.AfterQty);
                this.CNT = pt02010.CNT;
                this.WebID = pt02010.WebID;
                this.RequestId = pt02010.RequestId;
                this.ErrMsg = pt02010.ErrMsg;
                this.DCode = pt02010.TaiDelCode;
                this.AfterQty = int.Parse(pt02010.AfterQty);
                this.BeforeQty = int.Parse(pt02010.BeforeQty);

                // ClientOrderTime is left-padded with zeros to 17 characters and characters 8 to
                // 16 are read as hour, minute, second and milliseconds; ServerTime is filled from
                // this client time.
                string clientTime = pt02010.ClientOrderTime.PadLeft(17, '0');
                ServerTime = string.Format("{0}:{1}:{2}.{3}",
                    clientTime.Substring(8, 2),
                    clientTime.Substring(10, 2),
                    clientTime.Substring(12, 2),
                    clientTime.Substring(14, 3)
                );
                // ReportTime is padded to 9 digits and split 2-2-2-3, so "93015123" becomes
                // "093015123" and then "09:30:15.123".
                string reportTime = pt02010.ReportTime.PadLeft(9, '0');
                this.OrderTimeEx = string.Format("{0}:{1}:{2}.{3}",
                    reportTime.Substring(0, 2),
                    reportTime.Substring(2, 2),
                    reportTime.Substring(4, 2),
                    reportTime.Substring(6, 3)
                );
                CommodityBase ComInfo = CommodityFunction.GetCommodityBase(tfcom, "TIMEX", this.Symbol);
                // Falls back to the raw symbol when the commodity has no display name.
                this.ComView = ComInfo.ComNameDisplay == "" ? this.Symbol : ComInfo.ComNameDisplay;
                this.ComType = (ComInfo.ComType.ToString());
                this.ComName = ComInfo.ComName;
                this.ComYM = ComInfo.ComYM1;
                this.ComCP = ComInfo.ComCP;
                this.ComStrikePrice = ComInfo.ComStrikePrice;
            }
            catch (Exception ex)
            {
                Function.FillDebugLog("OrderDetail(PT02010):" + ex.Message);
            }
        }

        /// <summary>
        /// Builds a record from a PT03310 report; the exchange comes from the packet, the commodity
        /// is looked up by symbol, month, call/put and strike, and the position key uses the symbol
        /// that lookup returns.
        /// </summary>
        public OrderDetail(TaiFexCom tfcom, PT03310 pt03310)
        {
            try
            {
                this.DT = pt03310.DT;
                double StrikePrice = 0;
                double.TryParse(pt03310.StrikePrice, out StrikePrice);
                // The strike arrives scaled by 1000000, so "17800000000" gives 17800; an
                // unparsable strike stays 0 for the lookup.
                StrikePrice /= 1000000;
                this.AE = pt03310.AE;
                char LoginType = 'A';
                if (Variables.AccountLoginType.ContainsKey(pt03310.Account + pt03310.AE))
                {
                    LoginType = Convert.ToChar(Variables.AccountLoginType[pt03310.Account + pt03310.AE]);
                }
                string Trader = LoginType == 'A' ? "" : pt03310.AE;
                CommodityBase commodity = CommodityFunction.GetCommodityBase(tfcom, pt03310.Exchange, pt03310.Symbol, pt03310.ComYM, pt03310.CP, StrikePrice);
                this.posKey = new PositionKey(pt03310.BrokerId, pt03310.Account, Trader, pt03310.Exchange, commodity.Symbol);

                this.OrderFunc = pt03310.OrderFunc;
                this.ErrCode = pt03310.ErrCode;
                this.TradeDate = pt03310.TradeDate;
                this.OrderNo = pt03310.ORDNO;
                this.Side = pt03310.BS.ToString();
                this.PriceMark = pt03310.PriceFlag.ToString();
                this.TimeInForce = pt03310.TimeInForce.ToString();
                this.PositionEffect = pt03310.PositionEffect.ToString();
                // Unlike the strike and stop price, the price uses double.Parse, so a bad value
                // throws and all remaining fields are skipped.
                this.OrderPrice = double.Parse(pt03310.Price) / 1000000;
                this.OrderQty = int.Parse(pt03310.AfterQty);
                this.CNT = pt03310.CNT;
                this.WebID = pt03310.WEBID;
                this.ErrMsg = pt03310.ErrMsg;
                this.AfterQty = int.Parse(pt03310.AfterQty);
                this.BeforeQty = int.Parse(pt03310.BeforeQty);
                string reportTime = pt03310.ReportTime.PadLeft(9, '0');
                this.OrderTimeEx = string.Format("{0}:{1}:{2}.{3}",
                    reportTime.Substring(0, 2),
                    reportTime.Substring(2, 2),
                    reportTime.Substring(4, 2),
                    reportTime.Substring(6, 3)
                );
                this.ComView = commodity.ComNameDisplay == "" ? this.Symbol : commodity.ComNameDisplay;
                this.ComType = (commodity.ComType.ToString());
                this.ComName = commodity.ComName;
                this.ComYM = commodity.ComYM1;
                this.ComCP = commodity.ComCP;
                this.ComStrikePrice = commodity.ComStrikePrice;

                this.FCM_Company = pt03310.FCM;
                this.FCM_Account = pt03310.FFUT_ACCOUNT;
                this.FCM_Source = pt03310.SOURCE;
                // FCM_Date is taken from the packet's trade date.
                this.FCM_Date = pt03310.TradeDate;
                this.FCM_Keyin = pt03310.KeyIn;
                this.Denominator = commodity.Denominator;
                // The stop price is parsed leniently, becoming 0 on failure, and then divided by
                // 1000000 like the other prices.
                Double.TryParse(pt03310.StopPrice, out this.StopPrice);
                this.StopPrice /= 1000000;
            }
            catch (Exception ex)
            {
                Function.FillDebugLog("OrderDetail(PT03310):" + ex.Message);
            }
        }

        /// <summary>
        /// Builds a record from a PT03314 spread report: it first derives the spread symbol, looks
        /// the commodity up by exchange and that symbol, and keys the position by the commodity's
        /// symbol.
        /// </summary>
        public OrderDetail(TaiFexCom tfcom, PT03314 pt03314)
        {
            try
            {
                this.DT = pt03314.DT;
                double StrikePrice = 0;
                double.TryParse(pt03314.StrikePrice, out StrikePrice);
                StrikePrice /= 1000000;
                this.AE = pt03314.AE;
                char LoginType = 'A';
                if (Variables.AccountLoginType.ContainsKey(pt03314.Account + pt03314.AE))
                {
                    LoginType = Convert.ToChar(Variables.AccountLoginType[pt03314.Account + pt03314.AE]);
                }
                string Trader = LoginType == 'A' ? "" : pt03314.AE;
                string SpreadSymbol = "";
                // Without a quote connection (Function._quotecom null) GenSpreadSymbol builds the
                // symbol; with one, GenForeignFullComID builds it with MARKET_FLAG.Spread, and an
                // empty result falls back to GenSpreadSymbol.
                if (Function._quotecom == null)
                {
                    SpreadSymbol = CommodityFunction.GenSpreadSymbol(tfcom, CommodityFunction.GetMarketExchange(pt03314.Exchange), pt03314.Symbol, pt03314.ComYM, pt03314.ComYM2);
                }
                else
                {
                    SpreadSymbol = Function._quotecom.GenForeignFullComID(CommodityFunction.GetMarketExchange(pt03314.Exchange), MARKET_FLAG.Spread, pt03314.Symbol, pt03314.ComYM, "", pt03314.CP.ToString(), StrikePrice.ToString(), pt03314.ComYM2);
                }
                if (SpreadSymbol == "")
                {
                    SpreadSymbol = CommodityFunction.GenSpreadSymbol(tfcom, CommodityFunction.GetMarketExchange(pt03314.Exchange), pt03314.Symbol, pt03314.ComYM, pt03314.ComYM2);
                }
                // For HKEX the symbol is rebuilt with the two months swapped, ComYM2 first,
                // overriding whichever branch above ran.
                if (pt03314.Exchange == "HKEX")//陸股指 MXNSEP17 740.00=>N4Z7F2
                {
                    SpreadSymbol = CommodityFunction.GenSpreadSymbol(tfcom, CommodityFunction.GetMarketExchange(pt03314.Exchange), pt03314.Symbol, pt03314.ComYM2, pt03314.ComYM);
                }

                CommodityBase commodity = CommodityFunction.GetCommodityBase(tfcom, pt03314.Exchange, SpreadSymbol);
                this.posKey = new PositionKey(pt03314.BrokerId, pt03314.Account, Trader, pt03314.Exchange, commodity.Symbol);

                this.OrderFunc = pt03314.OrderFunc;
                this.ErrCode = pt03314.ErrCode;
                this.TradeDate = pt03314.TradeDate;
                this.OrderNo = pt03314.ORDNO;
                // Side defaults to BS2, but BS is used instead when the spread rule for this
                // exchange and symbol is "SP" or "RT", or when the exchange is "EURX".
                this.Side = pt03314.BS2.ToString();
                //跨月價差--USD/KRW-SEP18/DEC18
                string Spreadrule = Function.GetSpreadRules(pt03314.Exchange, pt03314.Symbol);
                if (Spreadrule == "SP" || Spreadrule == "RT")
                {
                    this.Side = pt03314.BS.ToString();
                }

                if (pt03314.Exchange == "EURX")
                {
                    this.Side = pt03314.BS.ToString();
                }
                this.PriceMark = pt03314.PriceFlag.ToString();
                this.TimeInForce = pt03314.TimeInForce.ToString();
                this.PositionEffect = pt03314.PositionEffect.ToString();
                this.OrderPrice = double.Parse(pt03314.Price) / 1000000;
                this.OrderQty = int.Parse(pt03314.AfterQty);
                this.CNT = pt03314.CNT;
                this.WebID = pt03314.WEBID;
                this.ErrMsg = pt03314.ErrMsg;
                this.AfterQty = int.Parse(pt03314.AfterQty);
                this.BeforeQty = int.Parse(pt03314.BeforeQty);
                string reportTime = pt03314.ReportTime.PadLeft(9, '0');
                this.OrderTimeEx = string.Format("{0}:{1}:{2}.{3}",
                    reportTime.Substring(0, 2),
                    reportTime.Substring(2, 2),
                    reportTime.Substring(4, 2),
                    reportTime.Substring(6, 3)
                );
                this.ComView = commodity.ComNameDisplay == "" ? this.Symbol : commodity.ComNameDisplay;
                this.ComType = (commodity.ComType.ToString());
                this.ComName = commodity.ComName;
                this.ComYM = commodity.ComYM1;
                // Only the spread constructor fills ComYM2; the other two leave it empty.
                this.ComYM2 = commodity.ComYM2;
                this.ComCP = commodity.ComCP;
                this.ComStrikePrice = commodity.ComStrikePrice;
                this.FCM_Company = pt03314.FCM;
                this.FCM_Account = pt03314.FFUT_ACCOUNT;
                this.FCM_Source = pt03314.SOURCE;
                this.FCM_Date = pt03314.TradeDate;
                this.FCM_Keyin = pt03314.KeyIn;
                this.Denominator = commodity.Denominator;
                Double.TryParse(pt03314.StopPrice, out this.StopPrice);
                this.StopPrice /= 1000000;
            }
            catch (Exception ex)
            {
                Function.FillDebugLog("OrderDetail(PT03314):" + ex.Message);
            }
        }

        /// <summary>
        /// Builds one log line from "RCV ", the given dt and an action word chosen from DT and
        /// OrderFunc, followed by bracketed fields. APTime is the local clock when ToLog runs, not
        /// a time from the order.
        /// </summary>
        public string ToLog(string dt)
        {
            string str = "RCV " + dt + " ";
            try
            {
                // The code sets differ by packet kind: for DT 2010 'C' means change quantity and
                // 'D' delete, while for other kinds 'C' means delete; 'N' and any unknown code add
                // no action word.
                if (this.DT == 2010)
                {
                    switch (this.OrderFunc)
                    {
                        case 'I':
                            str = str + "新單";
                            break;
                        case 'C':
                            str = str + "改量";
                            break;
                        case 'D':
                            str = str + "刪單";
                            break;
                        case 'R':
                            str = str + "改價";
                            break;
                    }
                }
                else
                {
                    switch (this.OrderFunc)
                    {
                        case 'O':
                            str = str + "新單";
                            break;
                        case 'C':
                            str = str + "刪單";
                            break;
                        case 'M':
                            str = str + "改單";
                            break;
                        case 'N':
                            break;
                    }
                }
                str = str + ":NID=[" + this.CNT + "]";
                str = str + ",WEBID=[" + this.WebID + "]";
                str = str + ",ONO=[" + this.OrderNo + "]";
                // Trader here is the value stored in posKey, not AE, so the lookup key is built
                // from what the constructor kept; type 'A' logs the account alone, and other types
                // log trader@account.
                char LoginType = 'A';
                if (Variables.AccountLoginType.ContainsKey(this.Account + this.Trader))
                {
                    LoginType = Convert.ToChar(Variables.AccountLoginType[this.Account + this.Trader]);
                }
                if (LoginType == 'A')
                {
                    str = str + ",AC=[" + this.Account + "]";
                }
                else
                {
                    str = str + ",AC=[" + this.Trader + "@" + this.Account + "]";
                }
                str = str + ",Trader=[" + this.Trader + "]";
                str = str + ",PositionEffect=[" + this.PositionEffect + "]";
                str = str + ",Exchange=[" + this.Exchange + "]";
                str = str + ",Symbol=[" + this.Symbol + "]";
                str = str + ",BS=[" + this.Side + "]";
                str = str + ",Price=[" + this.OrderPrice.ToString() + "]";
                str = str + ",StopPrice=[" + this.StopPrice.ToString() + "]";
                str = str + ",Qty=[" + this.OrderQty.ToString() + "]";
                str = str + ",APTime=[" + DateTime.Now.ToString("HH:mm:ss.fff") + "]";
                str = str + ",ErrCode=[" + this.ErrCode + "]";
                str = str + ",Err=[" + this.ErrMsg + "]";
            }
            catch(Exception ex)
            {
                Function.FillDebugLog("OrderDetail.ToLog:" + ex.Message);
            }
            // On an exception the partly built line is still returned, so the caller always gets a
            // string beginning with "RCV ".
            return str;            
        }
    }
}
