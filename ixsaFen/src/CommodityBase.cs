/*
 * Builds one tradable commodity from separate parts or from a single symbol string. It fills the
 * exchange and product codes, contract months, call/put and strike, then loads tick size, tick
 * value, contract value, sessions and order-type flags from the product record that
 * tfcom.GetProductBase returns. The domestic exchange "TIMEX" and all other exchanges take
 * different paths. TIMEX symbols are decoded by fixed character positions and get limit prices
 * from tfcom.GetProductInfo. Other exchanges are parsed with the AnalysisFSymbol helpers, and
 * their codes are replaced by the record's own Exchange, ComId and DDSC values. Key1, Key4 and
 * QuoteKey are built along the way; when a record is found, SetBaseData runs last, derives CBOT
 * fraction ticks from Denominator and Numerator, and sets Checked.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Intelligence;
using Package;
using Smart;
namespace ixsaFen
{
    /// <summary>
    /// Keeps two code pairs: Exchange/ComName as used by callers, and DDSCExchange/DDSCComName.
    /// Both pairs start equal and differ only after a non-TIMEX product record replaces them.
    /// </summary>
    public class CommodityBase
    {
        /// <summary>
        /// Always built as Exchange, one space, then the full symbol, so two commodities with the
        /// same exchange and symbol share a Key1.
        /// </summary>
        public string Key1 = "";                // 以Exchange + ComCode來判斷(TAS不合約也需要判斷)：內部使用區分各種唯一值
        public string Key4 = "";                //以ComName+YM+CP+StrikePrice來判斷
        /// <summary>
        /// Same shape as Key1, but prefixed with DDSCExchange when a non-TIMEX product record was
        /// found; on every other path it is set equal to Key1.
        /// </summary>
        public string QuoteKey = "";            

        public string Exchange = "";            // 交易所(不區分大小寫)
        public string DDSCExchange = "";        // DDSC交易所
        public string ComName = "";             // 自訂商品代號
        public string DDSCComName = "";         // DDSC商品代號
        /// <summary>
        /// Full symbol; on the TIMEX path it is decoded by character position in SetCommodityBase,
        /// DivideOptSymbol and isMulti, so its layout decides months, strike and the multi-leg
        /// flag.
        /// </summary>
        private string _Symbol = "";            // Symbol(至TFX讀來的商品代號)
        /// <summary>
        /// Leg symbols of a TIMEX multi-leg option, filled by DivideOptSymbol; _Symbol2 can also
        /// come back from CommodityFunction.AnalysisFSymbol.
        /// </summary>
        private string _Symbol1 = "";
        private string _Symbol2 = "";
        /// <summary>
        /// First derived from the call/put argument or from symbol parsing, then overwritten by the
        /// product record's ComType in SetBaseData.
        /// </summary>
        public char ComType = ' ';              // F OR O
        public string ComYM1 = "";              // 年月(202005)
        public string ComYM2 = "";              // 年月2(202005)
        /// <summary>
        /// Holds 'F' when symbol parsing yields no call/put text, not a blank.
        /// </summary>
        public char ComCP = ' ';                // C OR P
        public char ComCP2 = ' ';
        public double ComStrikePrice = 0;       // 履約價
        public double ComStrikePrice2 = 0;
        public string OptMultiBS = "";          //選擇權多式單式
        public string Strategy = "";            //選擇權多式策略

        public string ComCname = "";
        public string ComNameDisplay = "";
        public bool Checked = false;
        public double Tick = 1;
        /// <summary>
        /// Tick used for multi-leg prices in GetPriceFormat; SetBaseData falls back to Tick when
        /// the record gives 0.
        /// </summary>
        public decimal SPTick = 0;
        public double TickValue = 1;
        /// <summary>
        /// Stored as the record's tax rate divided by 1000, e.g. "2" becomes 0.002.
        /// </summary>
        public double TaxRate = 0;
        /// <summary>
        /// Only ever set for TIMEX commodities; on other exchanges both stay 0, which
        /// CheckLimitPrice and the ref overload of GetLimitPrice depend on.
        /// </summary>
        private double HighPrice = 0;
        private double LowPrice = 0;
        public char ContractType = ' ';
        public string Currency = "NTD";
        public double ContractValue = 0;
        public List<MarketTime> MarketTimeList = new List<MarketTime>();
        /// <summary>
        /// Number of decimal digits for prices: the digit count of Denominator for CBOT fractions,
        /// otherwise the record's PriceDecimal.
        /// </summary>
        public int DotLen = 0;
        public string Session = "0";
        public double Factor = 1;
        /// <summary>
        /// All three start enabled and are only ever switched off, by the product record's PFlag
        /// list.
        /// </summary>
        public bool EnableMarketPrice = true;
        public bool EnableStopMarket = true;
        public bool EnableStopLimit = true;
        public bool TasType = false;
        /// <summary>
        /// Power of ten that TIMEX multi-leg strikes are divided by, through StkPricePow; the
        /// default 0 gives a divisor of 1.
        /// </summary>
        public int StkPriceDecimal = 0;
        public string SpreadRule = "";

        /// <summary>
        /// Builds from separate parts. A 'C' or 'P' call/put marks an option, anything else a
        /// future, and "TIMEX" selects the domestic market kind for the product lookup. When no
        /// record comes back, or it has no Exchange, only the symbol and the three keys are set and
        /// the constructor returns early. On that path tick data, sessions and limits keep their
        /// defaults and Checked stays false.
        /// </summary>
        public CommodityBase(TaiFexCom tfcom, string exchange, string comName, string comYM, char comCP, double comStrike)
        {
            // ComCname starts as the raw product name; SetBaseData later replaces it with the
            // record's ComCName.
            DDSCComName = ComName = ComCname = comName;
            ComYM1 = comYM;
            ComCP = comCP;
            ComStrikePrice = comStrike;
            ComType = (comCP == 'C' || comCP == 'P' ? 'O' : 'F');

            DDSCExchange = Exchange = exchange;

            MARKET_KIND market_kind = (exchange == "TIMEX" ? MARKET_KIND.MARKET_MARKETKIND_IN : MARKET_KIND.MARKET_MARKETKIND_OUT);
            MARKET_FLAG market_flag = (ComType == 'F' ? MARKET_FLAG.MARKET_MARKETINDEX_FUTURE : MARKET_FLAG.MARKET_MARKETINDEX_OPTION);
            Package.PT01805 PT01805 = tfcom.GetProductBase(market_kind, exchange, comName, market_flag);

            // Early path: the symbol is generated from the caller's own codes, because no record
            // supplies replacement codes.
            if (PT01805 == null || PT01805.Exchange == null)
            {
                if (exchange == "TIMEX")
                {
                    if (ComType == 'F')
                        _Symbol = tfcom.GenFutSymbol(ComName, ComYM1, "");
                    else
                        _Symbol = tfcom.GenOptSymbol(ComName, ComYM1, ComStrikePrice.ToString(), ComCP.ToString());
                }
                else
                {
                    MARKET_EXCHANGE market_exchange = CommodityFunction.GetMarketExchange(exchange);
                    MARKET_FLAG market_flag1 = (comCP == 'C' || comCP == 'P' ? MARKET_FLAG.MARKET_MARKETINDEX_OPTION : MARKET_FLAG.MARKET_MARKETINDEX_FUTURE);
                    // The strike is written with format "0.0#####", so 14050 becomes "14050.0" and
                    // 0.125 stays "0.125".
                    _Symbol = tfcom.GenForeignFullComID(market_exchange, market_flag1, comName, comYM, "", comCP.ToString(), comStrike.ToString("0.0#####"));
                }

                Key1 = Exchange + " " + _Symbol;
                // DisplayNameEncode is never reached on this path, so the display name is set to
                // the same string as Key4.
                Key4 = ComNameDisplay = CommodityFunction.GenKey4(Exchange, ComName, ComYM1, ComCP, ComStrikePrice);
                QuoteKey = Key1;
                return;
            }

            // TIMEX keeps the caller's exchange and product codes; every other exchange switches
            // to the record's codes below.
            if (exchange == "TIMEX")
            {
                if (ComType == 'F')
                    _Symbol = tfcom.GenFutSymbol(ComName, ComYM1, "");
                else
                    _Symbol = tfcom.GenOptSymbol(ComName, ComYM1, ComStrikePrice.ToString(), ComCP.ToString());
            }
            else
            {
                // From here on Exchange and ComName are the record's values, so the generated
                // symbol and all keys use them rather than the constructor arguments.
                Exchange = PT01805.Exchange;
                ComName = PT01805.ComId;
                DDSCExchange = PT01805.DDSCExchange;
                DDSCComName = PT01805.DDSCComID;

                TasType = (PT01805.TasType == "Y" ? true : false);

                // An empty list, or one containing "", leaves all three order types enabled.
                // Otherwise each missing code turns its type off: {"1","4"} disables only
                // stop-market orders.
                if (PT01805.List_PFlag.Count > 0 && !PT01805.List_PFlag.Contains(""))
                {
                    if (!PT01805.List_PFlag.Contains("1"))
                        EnableMarketPrice = false;
                    if (!PT01805.List_PFlag.Contains("3"))
                        EnableStopMarket = false;
                    if (!PT01805.List_PFlag.Contains("4"))
                        EnableStopLimit = false;
                }

                // The list is cleared only when the record has entries, so an empty record list
                // keeps whatever was already loaded.
                if (MarketTimeList.Count > 0 && PT01805.List_MarketTime.Count > 0)
                    MarketTimeList.Clear();

                // SetBaseData repeats this load; its own clear-first step stops the entries loaded
                // here from being added twice.
                for (int i1 = 0; i1 < PT01805.List_MarketTime.Count; i1++)
                {
                    Package.PT01805.MARKET_TIME market_time = PT01805.List_MarketTime[i1];
                    MarketTimeList.Add(new MarketTime(market_time.StartTime, market_time.EndTime));
                }

                // The symbol is generated for the DDSC-side exchange, not Exchange. On EURX,
                // product codes starting with "YI" or "YG" are generated as BMF instead.
                MARKET_EXCHANGE market_exchange = CommodityFunction.GetMarketExchange(DDSCExchange);
                MARKET_FLAG market_flag1 = (ComCP == 'C' || ComCP == 'P' ? MARKET_FLAG.MARKET_MARKETINDEX_OPTION : MARKET_FLAG.MARKET_MARKETINDEX_FUTURE);
                if (market_exchange == MARKET_EXCHANGE.MARKET_EXCHANGE_EURX && (ComName.StartsWith("YI") || ComName.StartsWith("YG")))
                    market_exchange = MARKET_EXCHANGE.MARKET_EXCHANGE_BMF;
                _Symbol = tfcom.GenForeignFullComID(market_exchange, market_flag1, ComName, ComYM1, "", ComCP.ToString(), ComStrikePrice.ToString("0.0#####"));

                if (market_exchange == MARKET_EXCHANGE.MARKET_EXCHANGE_TASE && market_flag1 == MARKET_FLAG.MARKET_MARKETINDEX_OPTION)
                    _Symbol = tfcom.GenForeignFullComID(market_exchange, market_flag1, ComName, ComYM1, "", ComCP.ToString(), ComStrikePrice.ToString("0.0#####"));
            }

            // Key1 and Key4 use the record's Exchange, while QuoteKey uses DDSCExchange, so the
            // keys can carry different prefixes for the same symbol.
            Key1 = Exchange + " " + _Symbol;
            Key4 = CommodityFunction.GenKey4(Exchange, ComName, ComYM1, ComCP, ComStrikePrice);
            QuoteKey = DDSCExchange + " " + _Symbol;

            SpreadRule = Function.GetSpreadRules(Exchange, ComName);

            // Must run after _Symbol and Exchange are final: it fetches TIMEX limits by _Symbol
            // and reads Exchange for multipliers and display text.
            SetBaseData(tfcom, PT01805);
        }

        /// <summary>
        /// Shortcut for a domestic symbol: the exchange is fixed to "TIMEX" and the symbol is
        /// decoded by position.
        /// </summary>
        public CommodityBase(TaiFexCom tfcom, string symbol)
        {
            SetCommodityBase(tfcom, "TIMEX", symbol);
        }

        /// <summary>
        /// A symbol containing '~' after its first character is read as strategy~side~symbol. Side
        /// "買" gives OptMultiBS "B", any other text gives "S", and the third part is what gets
        /// parsed.
        /// </summary>
        public CommodityBase(TaiFexCom tfcom, string exchange, string symbol)
        {
            if (symbol.IndexOf('~') > 0)
            {
                string[] result = symbol.Split('~');
                if (result[1].Trim() == "買")
                    OptMultiBS = "B";
                else
                    OptMultiBS = "S";
                Strategy = result[0];
                symbol = result[2];
            }
            SetCommodityBase(tfcom, exchange, symbol);
        }

        /// <summary>
        /// Parses a single symbol. Key1 and QuoteKey are set before any parsing, so every early
        /// return still leaves "exchange symbol" keys. Each failed parse or missing record returns
        /// as a future whose display name is the raw symbol, without calling SetBaseData.
        /// </summary>
        private void SetCommodityBase(TaiFexCom tfcom, string exchange, string symbol)
        {
            Package.PT01805 PT01805 = null;
            DDSCExchange = Exchange = exchange;
            _Symbol = symbol;
            QuoteKey = Key1 = Exchange + " " + _Symbol;

            if (exchange == "TIMEX")
            {
                // The TIMEX product code is the first three characters; symbols of three
                // characters or fewer are used whole.
                DDSCComName = ComName = (symbol.Length > 3 ? symbol.Substring(0, 3) : symbol);
                PT01805 = tfcom.GetProductBase(MARKET_KIND.MARKET_MARKETKIND_IN, exchange, ComName);
            }
            else
            {
                MARKET_EXCHANGE market_exchange = CommodityFunction.GetMarketExchange(exchange);

                //1.依台指期權解碼
                {
                    String ComMonth1 = "", callPut = "", strikePrice = "", ComMonth2 = "", callPut2 = "", strikePrice2 = "";
                    BasicSymbol basicSymbol = new BasicSymbol();
                    // First tries to read the symbol as a multi-leg option, and a result of 0 is
                    // taken as a match. The out parameters fill ComName, both months, call/put and
                    // strikes, but _Symbol is then reset to the input symbol.
                    if (CommodityFunction.AnalysisFSymbol(tfcom, market_exchange, MARKET_FLAG.MARKET_MARKETINDEX_MULTIOPTION, symbol, out ComName, out ComYM1, out ComYM2,
                        out callPut, out callPut2, out strikePrice, out strikePrice2, out ComMonth1, out ComMonth2, out _Symbol, out _Symbol2) == 0)
                    {
                        ComType = 'F';
                        ComNameDisplay = symbol;
                        _Symbol = symbol;
                    }
                    else
                    {
                        bool analysed = false;
                        //2.依商品探測類別
                        switch (market_exchange)
                        {
                            // EUREX and HKFE skip the single-option probe and go straight to the
                            // cross/multi and plain-future checks below.
                            case MARKET_EXCHANGE.MARKET_EXCHANGE_EUREX:
                            case MARKET_EXCHANGE.MARKET_EXCHANGE_HKFE:
                                break;
                            default:
                                // On other exchanges except SGX, the option probe is kept only if
                                // it yields a nonzero strike. A zero strike retries the symbol as
                                // a future, and if that fails too, parsing stops with no product
                                // record.
                                if (market_exchange != MARKET_EXCHANGE.MARKET_EXCHANGE_SGX &&
                                    tfcom.AnalysisFSymbol(market_exchange, MARKET_FLAG.MARKET_MARKETINDEX_OPTION, symbol, ref ComName, ref ComYM1, ref ComMonth1, ref callPut, ref strikePrice) == 0)
                                {
                                    double temp = 0;
                                    // TryParse leaves temp at 0 for text it cannot read, so an
                                    // unreadable strike is handled like a zero strike.
                                    Double.TryParse(strikePrice, out temp);
                                    if (temp != 0)
                                    {
                                        ComType = 'O';
                                        ComNameDisplay = symbol;
                                    }
                                    else
                                    {
                                        if (tfcom.AnalysisFSymbol(market_exchange, MARKET_FLAG.MARKET_MARKETINDEX_FUTURE, symbol, ref ComName, ref ComYM1, ref ComMonth1, ref callPut, ref strikePrice) == 0)
                                        {
                                            ComType = 'F';
                                            ComNameDisplay = symbol;
                                        }
                                        else
                                        {
                                            ComType = 'F';
                                            ComNameDisplay = symbol;
                                            return;
                                        }
                                    }
                                    analysed = true;
                                }
                                break;
                        }

                        if (!analysed)
                        {
                            //Cross or multi
                            //考慮2個系統間的符號差異
                            if (symbol.IndexOf('-') != symbol.LastIndexOf('-') && (market_exchange == MARKET_EXCHANGE.MARKET_EXCHANGE_HKFE || market_exchange == MARKET_EXCHANGE.MARKET_EXCHANGE_EUREX || market_exchange == MARKET_EXCHANGE.MARKET_EXCHANGE_SGX))
                            {
                                string[] times = symbol.Split('-');
                                string coreSymbol = times[0] + times[1] + "-" + times[2];
                                if (tfcom.AnalysisFSymbol(market_exchange, MARKET_FLAG.MARKET_MARKETINDEX_FUTURE, coreSymbol, ref ComName, ref ComYM1, ref ComMonth1, ref callPut, ref strikePrice) == 0)
                                {
                                    ComType = 'F';
                                    ComName = times[0] + "-" + times[1];
                                    ComNameDisplay = symbol;
                                }
                                else
                                {
                                    ComType = 'F';
                                    ComNameDisplay = symbol;
                                    return;
                                }
                            }
                            //單純期貨
                            else if (tfcom.AnalysisFSymbol(market_exchange, MARKET_FLAG.MARKET_MARKETINDEX_FUTURE, symbol, ref ComName, ref ComYM1, ref ComMonth1, ref callPut, ref strikePrice) == 0)
                            {
                                ComType = 'F';
                                ComNameDisplay = symbol;
                            }
                            else
                            {
                                ComType = 'F';
                                ComNameDisplay = symbol;
                                return;
                            }
                        }
                    }

                    // Only the first character of the call/put text is kept; the strike is
                    // converted only when call/put text exists, otherwise it is 0.
                    ComCP = (callPut.Length > 0 ? callPut.ToCharArray()[0] : 'F');
                    ComStrikePrice = (callPut.Length > 0 ? Convert.ToDouble(strikePrice) : 0);
                    // The product record is looked up as an option or a future according to the
                    // ComType chosen above.
                    if (ComType == 'O')
                        PT01805 = tfcom.GetProductBase(MARKET_KIND.MARKET_MARKETKIND_OUT, exchange, ComName, MARKET_FLAG.MARKET_MARKETINDEX_OPTION);
                    else
                        PT01805 = tfcom.GetProductBase(MARKET_KIND.MARKET_MARKETKIND_OUT, exchange, ComName, MARKET_FLAG.MARKET_MARKETINDEX_FUTURE);
                }
            }

            // Without a record the commodity stays a future showing the raw symbol, and
            // SetBaseData is skipped, so Checked stays false.
            if (PT01805 == null || PT01805.Exchange == null)
            {
                ComType = 'F';
                ComNameDisplay = symbol;
                return;
            }
            else if (IsTimexCommodity)
            {
                //台指商品轉換
                //商品代碼
                string temp_YM = "";
                char temp_CP = ' ';
                string month = "";
                string year = "";

                // TIMEX futures: the month code is the fourth character. The year digit is the
                // character just before '/' when one exists, otherwise the last character, and
                // MonthDecode turns the month code into the month part of ComYM1.
                if (PT01805.ComType == 'F')
                {
                    month = _Symbol.Substring(3, 1);
                    if (_Symbol.Contains('/'))
                    {
                        year = _Symbol.Substring(_Symbol.IndexOf('/') - 1, 1);
                    }
                    else
                    {
                        year = _Symbol.Substring(_Symbol.Length - 1, 1);
                    }
                    Function.MonthDecode(month, ref temp_YM, ref temp_CP);
                    this.ComYM1 = Function.GetComYear(year) + temp_YM;
                    
                    // Second leg month: symbols longer than 10 characters take it from index 9,
                    // those of 6 to 10 characters from index 6; the year is always the last
                    // character.
                    if (_Symbol.Length > 10)
                    {
                        month = _Symbol.Substring(9, 1);
                        year = _Symbol.Substring(_Symbol.Length - 1, 1);
                        Function.MonthDecode(month, ref temp_YM, ref temp_CP);
                        this.ComYM2 = Function.GetComYear(year) + temp_YM;
                    }
                    else if (_Symbol.Length > 5)
                    {
                        month = _Symbol.Substring(6, 1);
                        year = _Symbol.Substring(_Symbol.Length - 1, 1);
                        Function.MonthDecode(month, ref temp_YM, ref temp_CP);
                        this.ComYM2 = Function.GetComYear(year) + temp_YM;
                    }
                }
                else if (isMulti)
                {
                    // Multi-leg options are split into legs first so that DisplayNameEncode can
                    // use both months and strikes.
                    DivideOptSymbol();
                    DisplayNameEncode();
                }
                else
                {
                    // Single TIMEX option: characters 3 to 7 hold the strike, index 8 a month code
                    // that MonthDecode also turns into call/put, and the last character the year
                    // digit.
                    month = _Symbol.Substring(8, 1);
                    year = _Symbol.Substring(_Symbol.Length - 1, 1);
                    Function.MonthDecode(month, ref temp_YM, ref temp_CP);

                    this.ComYM1 = Function.GetComYear(year) + temp_YM;

                    this.ComStrikePrice = Convert.ToDouble(_Symbol.Substring(3, 5));
                    //选权小数位
                    decimal divisor = 0;
                    this.ComCP = temp_CP;
                    // GetStkPriceDecimal returns the strike's decimal places n, and the strike is
                    // divided by 10^n; with n = 1, 14050 becomes 1405.
                    divisor = Convert.ToDecimal(PT01805.GetStkPriceDecimal(Convert.ToDecimal(this.ComStrikePrice)));
                    divisor = Convert.ToDecimal(Math.Pow(10, Convert.ToDouble(divisor)));
                    if (divisor != 0)
                    {
                        ComStrikePrice = ComStrikePrice / Convert.ToDouble(divisor);
                    }
                }
                // Multi-leg TIMEX commodities key on "Exchange-Symbol", because one month,
                // call/put and strike cannot describe them.
                if (isMulti)
                {
                    Key4 = String.Format("{0}-{1}", Exchange, _Symbol);
                }
                else
                    Key4 = CommodityFunction.GenKey4(Exchange, ComName, ComYM1, ComCP, ComStrikePrice);
            }
            else
            {
                // Non-TIMEX: the record's codes replace the parsed ones, and the symbol and keys
                // are rebuilt from them.
                Exchange = PT01805.Exchange;
                ComName = PT01805.ComId;
                DDSCExchange = PT01805.DDSCExchange;
                DDSCComName = PT01805.DDSCComID;
                SpreadRule = Function.GetSpreadRules(Exchange, ComName);
                TasType = (PT01805.TasType == "Y" ? true : false);

                MARKET_EXCHANGE market_exchange = CommodityFunction.GetMarketExchange(DDSCExchange);
                MARKET_FLAG market_flag = (ComCP == 'C' || ComCP == 'P' ? MARKET_FLAG.MARKET_MARKETINDEX_OPTION : MARKET_FLAG.MARKET_MARKETINDEX_FUTURE);
                // Multi-leg symbols are not regenerated, so _Symbol keeps the form that was
                // parsed.
                if (isMulti)
                    market_flag = MARKET_FLAG.MARKET_MARKETINDEX_MULTIOPTION;
                if (market_exchange == MARKET_EXCHANGE.MARKET_EXCHANGE_TASE && market_flag == MARKET_FLAG.MARKET_MARKETINDEX_OPTION)
                    _Symbol = tfcom.GenForeignFullComID(market_exchange, market_flag, ComName, ComYM1, "", ComCP.ToString(), ComStrikePrice.ToString("0.0#####"));
                else
                    if (market_flag != MARKET_FLAG.MARKET_MARKETINDEX_MULTIOPTION)
                        _Symbol = tfcom.GenForeignFullComID(market_exchange, market_flag, ComName, ComYM1, "", ComCP.ToString(), ComStrikePrice.ToString("0.0#####"));

                Key1 = Exchange + " " + _Symbol;
                // A second contract month switches Key4 to the "Exchange-Symbol" form used for
                // multi-leg products.
                if (!String.IsNullOrEmpty(ComYM2))
                {
                    Key4 = String.Format("{0}-{1}", Exchange, _Symbol);
                }
                else
                {
                    Key4 = CommodityFunction.GenKey4(Exchange, ComName, ComYM1, ComCP, ComStrikePrice);
                }
                
                QuoteKey = DDSCExchange + " " + _Symbol;

                SetBaseData(tfcom, PT01805);
            }
            // Completes the TIMEX path with tick and contract data, sessions, limit prices and the
            // display name.
            SetBaseData(tfcom, PT01805);
        }

        /// <summary>
        /// Exact, case-sensitive comparison, so only the string "TIMEX" counts as domestic.
        /// </summary>
        public bool IsTimexCommodity
        {
            get
            {
                return Exchange == "TIMEX";
            }
        }

        #region Spread
        public String Symbol
        {
            get { return _Symbol; }
        }
        public String Symbol1
        {
            get { return _Symbol1; }
        }
        public String Symbol2
        {
            get { return _Symbol2; }
        }

        /// <summary>
        /// 价差,跨式,逆价差,宽跨式,期权跨月合约
        /// </summary>
        public bool isMulti
        {
            // On the listed foreign exchanges, a commodity is multi-leg when it is a future with
            // two or more dashes, or when '&' appears after the first character; "X-Y" has one
            // dash and is not. Other foreign exchanges are never multi-leg. A TIMEX symbol is
            // multi-leg if it contains any '/', ':' or '-'.
            get
            {
                if (!IsTimexCommodity)
                {
                    if (Exchange == "SGX" || Exchange == "CME" || Exchange == "CBOT" || Exchange == "CME_CBT" ||
                        Exchange == "EURX" || Exchange == "EUREX" || Exchange == "HKFE" || Exchange == "HKEX" ||
                        Exchange == "CFE" || Exchange == "ICE" || Exchange == "KRX" || Exchange == "TFEX")
                    {
                        // 取得跨月价差，跨式，逆价差，期权跨月合约
                        if ((ComType == 'F' && Symbol.IndexOf('-') != Symbol.LastIndexOf('-')) || Symbol.IndexOf('&') > 0)
                            return true;
                        else
                            return false;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    if (Symbol.Contains("/") || Symbol.Contains(":") || Symbol.Contains("-"))
                        return true;
                    return false;
                }
            }
        }
        #endregion

        public double RisePrice
        {
            get { return HighPrice; }
        }

        public double FallPrice
        {
            get { return LowPrice; }
        }

        /// <summary>
        /// Returns 1 for TIMEX and for every non-option; only foreign options take the price factor
        /// from Function.GetFactor.
        /// </summary>
        public decimal PriceMultiplier
        {
            get
            {
                if (Exchange == "TIMEX")
                    return 1;
                else
                {
                    if (ComType == 'O')
                        return Function.GetFactor(Exchange, ComName, Function.FactorKind.PriceFactor, "O");//依Exchange 匯出的報價是直接除以因子直顯示,下單不須作轉換
                    else
                        return 1;
                }
            }
        }

        /// <summary>
        /// Same rule as PriceMultiplier, with the strike factor; DisplayNameEncode multiplies
        /// foreign option strikes by it.
        /// </summary>
        public decimal StrikeMultiplier
        {
            get
            {
                if (Exchange == "TIMEX")
                    return 1;
                else
                {
                    if (ComType == 'O')
                        return Function.GetFactor(Exchange, ComName, Function.FactorKind.StrikeFactor, "O");
                    else
                        return 1;
                }
            }
        }

        /// <summary>
        /// Same rule again, with the display factor.
        /// </summary>
        public decimal DisplayMultiplier
        {
            get
            {
                if (Exchange == "TIMEX")
                    return 1;
                else
                {
                    if (ComType == 'O')
                        return Function.GetFactor(Exchange, ComName, Function.FactorKind.DisplayFactor, "O");
                    else
                        return 1;
                }
            }
        }

        /// <summary>
        /// Fraction denominators for CBOT treasury products, matched on the DDSC codes; the first
        /// matching test wins, so order matters. TY gives 64 for options, 3200 for multi-leg
        /// futures and 320 for single futures; every product not listed gives 1, which SetBaseData
        /// and GetGap treat as decimal-priced.
        /// </summary>
        public int Denominator
        {
            get
            {
                if (DDSCExchange == "CBOT" && DDSCComName == "US" && ComType == 'O')
                    return 64;
                if (DDSCExchange == "CBOT" && DDSCComName == "US" && ComType == 'F' && !isMulti)
                    return 32;
                if (DDSCExchange == "CBOT" && DDSCComName == "TN")
                    return 320;
                if (DDSCExchange == "CBOT" && DDSCComName == "UB")
                    return 32;
                if (DDSCExchange == "CBOT" && DDSCComName == "TY" && ComType == 'O')
                    return 64;
                if (DDSCExchange == "CBOT" && DDSCComName == "TY" && ComType == 'F' && isMulti)
                    return 3200;
                if (DDSCExchange == "CBOT" && DDSCComName == "US" && ComType == 'F' && isMulti)
                    return 3200;
                if (DDSCExchange == "CBOT" && DDSCComName == "TY" && ComType == 'F' && !isMulti)
                    return 320;
                if (DDSCExchange == "CBOT" && DDSCComName == "FV")
                    return 3200;
                if (DDSCExchange == "CBOT" && DDSCComName == "TU")
                    return 32000;
                else
                    return 1;
            }
        }

        /// <summary>
        /// Follows the same cases and returns the same values as Denominator.
        /// </summary>
        public int BackOfficeDenominator
        {
            get
            {
                if (DDSCExchange == "CBOT" && DDSCComName == "US" && ComType == 'O')
                    return 64;
                if (DDSCExchange == "CBOT" && DDSCComName == "US" && ComType == 'F' && !isMulti)
                    return 32;
                if (DDSCExchange == "CBOT" && DDSCComName == "TN")
                    return 320;
                if (DDSCExchange == "CBOT" && DDSCComName == "UB")
                    return 32;
                if (DDSCExchange == "CBOT" && DDSCComName == "TY" && ComType == 'O')
                    return 64;
                if (DDSCExchange == "CBOT" && DDSCComName == "TY" && ComType == 'F' && isMulti)
                    return 3200;
                if (DDSCExchange == "CBOT" && DDSCComName == "US" && ComType == 'F' && isMulti)
                    return 3200;
                if (DDSCExchange == "CBOT" && DDSCComName == "TY" && ComType == 'F' && !isMulti)
                    return 320;
                if (DDSCExchange == "CBOT" && DDSCComName == "FV")
                    return 3200;
                if (DDSCExchange == "CBOT" && DDSCComName == "TU")
                    return 32000;
                else
                    return 1;
            }
        }

        /// <summary>
        /// Pairs with Denominator to form the tick as Numerator/Denominator. A single TY future
        /// gets 5 here and 320 there, so its tick is 5/320 = 0.015625; TU gives 125/32000 =
        /// 0.00390625.
        /// </summary>
        public int Numerator
        {
            get
            {
                if (DDSCExchange == "CBOT" && DDSCComName == "US" && ComType == 'F' && !isMulti)
                    return 1;
                if (DDSCExchange == "CBOT" && DDSCComName == "UB")
                    return 1;
                if (DDSCExchange == "CBOT" && DDSCComName == "TY" && ComType == 'O')
                    return 1;
                if (DDSCExchange == "CBOT" && DDSCComName == "TY" && ComType == 'F' && isMulti)
                    return 25;
                if (DDSCExchange == "CBOT" && DDSCComName == "US" && ComType == 'F' && isMulti)
                    return 25;
                if (DDSCExchange == "CBOT" && DDSCComName == "TY")
                    return 5;
                if (DDSCExchange == "CBOT" && DDSCComName == "TN")
                    return 5;
                if (DDSCExchange == "CBOT" && DDSCComName == "FV")
                    return 25;
                if (DDSCExchange == "CBOT" && DDSCComName == "TU")
                    return 125;
                else
                    return 1;
            }
        }

        /// <summary>
        /// Ignored for non-TIMEX commodities, whose limits stay 0.
        /// </summary>
        public void SetLimitPrice(double risePrice, double fallPrice)
        {
            try
            {
                if (Exchange == "TIMEX")
                {
                    HighPrice = risePrice;
                    LowPrice = fallPrice;
                }
            }
            catch (Exception ex)
            {
                Function.FillDebugLog("CommodityBase.SetLimitPrice::" + ex.Message);
            }
        }

        public void SetRisePrice(double risePrice)
        {
            try
            {
                if (Exchange == "TIMEX")
                {
                    HighPrice = risePrice;
                }
            }
            catch (Exception ex)
            {
                Function.FillDebugLog("CommodityBase.SetRisePrice::" + ex.Message);
            }
        }

        public void SetFallPrice(double fallPrice)
        {
            try
            {
                if (Exchange == "TIMEX")
                {
                    LowPrice = fallPrice;
                }
            }
            catch (Exception ex)
            {
                Function.FillDebugLog("CommodityBase.SetFallPrice::" + ex.Message);
            }
        }

        /// <summary>
        /// Loads limits from the TIMEX product info for _Symbol and returns true only when that
        /// info is found; conversion errors are logged and return false.
        /// </summary>
        public bool GetLimitPrice(TaiFexCom tfcom)
        {
            try
            {
                if (Exchange == "TIMEX")
                {
                    PT01802 pt01802 = tfcom.GetProductInfo(_Symbol);
                    if (pt01802 != null)
                    {
                        HighPrice = Convert.ToDouble(pt01802.RisePrice);
                        LowPrice = Convert.ToDouble(pt01802.FallPrice);
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                Function.FillDebugLog("CommodityBase.GetLimitPrice::" + ex.Message);
            }
            return false;
        }

        /// <summary>
        /// Returns true only when both loaded limits are above 0. Non-TIMEX commodities return
        /// false and leave the ref values unchanged.
        /// </summary>
        public bool GetLimitPrice(TaiFexCom tfcom, ref double risePrice, ref double fallPrice)
        {
            try
            {
                if (Exchange == "TIMEX")
                {
                    GetLimitPrice(tfcom);
                    risePrice = this.RisePrice;
                    fallPrice = this.FallPrice;

                    if (this.RisePrice > 0 && this.FallPrice > 0)
                        return true;
                    else
                        return false;
                }
            }
            catch (Exception ex)
            {
                Function.FillDebugLog("CommodityBase.GetLimitPrice:" + ex.Message);
            }
            return false;
        }

        /// <summary>
        /// Builds a .NET numeric format string with as many decimals as the tick shows. Foreign
        /// options prefer the PriceTickUnderFive factor and fall back to this.Tick, since the local
        /// Tick hides the field. Elsewhere, multi-leg products use SPTick when it is above 0.
        /// </summary>
        public string GetPriceFormat()
        {
            String pf = "0";
            try
            {
                if (!IsTimexCommodity && ComType == 'O')
                {
                    decimal Tick = Function.GetFactor(Exchange, ComName, Function.FactorKind.PriceTickUnderFive, "O");
                    int length = 1;
                    if (Tick > 0)
                        length = Tick.ToString("0.#######").Length;
                    else
                        length = this.Tick.ToString("0.#######").Length;
                    pf = "0.".PadRight(length, '0');
                }
                else
                {
                    int length = 0;
                    if (isMulti)
                    {
                        if (SPTick > 0)
                            length = SPTick.ToString("0.########").Length;
                        else
                            length = Tick.ToString("0.########").Length;
                    }
                    else
                        length = Tick.ToString("0.########").Length;

                    // A tick text of one or two characters such as "1" or "25" has no decimals and
                    // gives "0"; tick 0.25 gives "0.25", length 4, and so "0.00".
                    if (length <= 2)
                        pf = "0";
                    else
                        pf = "0.".PadRight(length, '0');
                }
            }
            catch (Exception ex)
            {
                Function.FillDebugLog("CommodityBase.GetPriceFormat:" + ex.Message);
            }
            return pf;
        }

        /// <summary>
        /// Inclusive range test against the stored limits; with limits unset, both are 0 and only a
        /// price of 0 passes.
        /// </summary>
        public bool CheckLimitPrice(double price)
        {
            try
            {
                if (price >= FallPrice && price <= RisePrice)
                    return true;
            }
            catch (Exception ex)
            {
                Function.FillDebugLog("CommodityBase.CheckLimitPrice:" + ex.Message);
            }

            return false;
        }

        /// <summary>
        /// Returns the price step and may set QuoteDot. TIMEX delegates to Function's quote-gap
        /// helpers, and ContractType '2' selects the price-dependent variants. Foreign products
        /// without a fraction denominator return 0 and leave QuoteDot untouched.
        /// </summary>
        public double GetGap(double price, ref int QuoteDot)
        {
            double gap = 0;
            try
            {
                if (Exchange == "TIMEX")
                {
                    if (ComType == 'F')
                    {
                        if (ContractType != '2')
                            gap = Function.GetFutQuoteGap(ComName, Tick, ref QuoteDot);
                        else
                            gap = Function.GetStkFutQuoteGap(price, ref QuoteDot);
                    }
                    else
                    {
                        if (ContractType != '2')
                            gap = Function.GetOptQuoteGap(ComName, price, Tick, ref QuoteDot);
                        else
                            gap = Function.GetStkOptQuoteGap(price, ref QuoteDot);
                    }
                }
                else
                {
                    if (Denominator > 1)
                    {
                        // 10 to the minus digit count of the denominator, times the numerator: a
                        // TY future gives 320 (3 digits) and 5, so 0.001 × 5 = 0.005, and TU gives
                        // 0.00001 × 125 = 0.00125.
                        double pointDot = Math.Pow(10, (-1) * Denominator.ToString().Length);
                        gap = pointDot * Numerator;
                    }
                }
            }
            catch (Exception ex)
            {
                Function.FillDebugLog("CommodityBase.GetGap:" + ex.Message);
            }
            return gap;
        }

        /// <summary>
        /// Splits a TIMEX option symbol into months, call/put, strikes and leg symbols by character
        /// position. The first strike is characters 3 to 7 divided by StkPricePow. Multi-leg kinds
        /// come from Function.GetSpreadKind, and each kind also rebuilds Key1, Key4, QuoteKey and
        /// ComNameDisplay. Any exception is logged and swallowed, which can leave fields partly
        /// updated.
        /// </summary>
        private void DivideOptSymbol()
        {
            try
            {
                string ComMonth1 = "";
                char optionCP = ' ';
                string month = "";
                string year = "";
                ComStrikePrice = Convert.ToDouble(Symbol.Substring(3, 5));
                if (StkPricePow != 0)
                    ComStrikePrice = ComStrikePrice / Convert.ToDouble(StkPricePow);

                //選擇權: TXO14050A0
                if (!isMulti)
                {
                    month = Symbol.Substring(8, 1);
                    year = Symbol.Substring(Symbol.Length - 1, 1);
                    Function.MonthDecode(month, ref ComMonth1, ref optionCP);

                    ComYM1 = Function.GetComYear(year) + ComMonth1;
                    ComCP = optionCP;
                }
                else
                {
                    switch (Function.GetSpreadKind(Symbol))
                    {
                        // Both legs share the month from the second-to-last character and the year
                        // from the last. Leg one is the first 8 characters plus the last 2, and
                        // leg two is the product code plus everything from index 9.
                        case Function.SpreadKind.PriceSpread:
                            //台指期权TXO14050F8-TXO14100C8
                            month = Symbol.Substring(Symbol.Length - 2, 1);
                            year = Symbol.Substring(Symbol.Length - 1, 1);
                            Function.MonthDecode(month, ref ComMonth1, ref optionCP);
                            ComYM1 = ComYM2 = Function.GetComYear(year) + ComMonth1;
                            ComCP = ComCP2 = optionCP;
                            ComStrikePrice2 = Convert.ToDouble(Symbol.Substring(9, 5));
                            if (StkPricePow != 0)
                                ComStrikePrice2 = ComStrikePrice2 / Convert.ToDouble(StkPricePow);
                            _Symbol = Symbol;
                            _Symbol1 = Symbol.Substring(0, 8) + Symbol.Substring(Symbol.Length - 2, 2);
                            _Symbol2 = Symbol.Substring(0, 3) + Symbol.Substring(9);
                            Key1 = Exchange + " " + _Symbol;
                            Key4 = ComNameDisplay = CommodityFunction.GenKey4(Exchange, ComName, ComYM1, ComCP, ComStrikePrice);
                            QuoteKey = Key1;
                            break;
                        // Each leg has its own month and year: leg one at indexes 8 and 9, leg two
                        // in the last two characters, with the second strike at index 11.
                        case Function.SpreadKind.Strangles:
                            //台指期权TXO14050C8A8-TXO14100C8C8
                            month = Symbol.Substring(8, 1);
                            year = Symbol.Substring(9, 1);
                            Function.MonthDecode(month, ref ComMonth1, ref optionCP);

                            ComYM1 = Function.GetComYear(year) + ComMonth1;
                            ComCP = optionCP;
                            month = Symbol.Substring(Symbol.Length - 2, 1);
                            year = Symbol.Substring(Symbol.Length - 1, 1);
                            Function.MonthDecode(month, ref ComMonth1, ref optionCP);
                            ComYM2 = Function.GetComYear(year) + ComMonth1;
                            ComCP2 = optionCP;
                            ComStrikePrice2 = Convert.ToDouble(Symbol.Substring(11, 5));
                            if (StkPricePow != 0)
                                ComStrikePrice2 = ComStrikePrice2 / Convert.ToDouble(StkPricePow);
                            _Symbol = Symbol;
                            _Symbol1 = Symbol.Substring(0, 10);
                            _Symbol2 = Symbol.Substring(0, 3) + Symbol.Substring(11);
                            Key1 = Exchange + " " + _Symbol;
                            Key4 = ComNameDisplay = CommodityFunction.GenKey4(Exchange, ComName, ComYM1, ComCP, ComStrikePrice);
                            QuoteKey = Key1;
                            break;
                        // These three kinds use the same strike for both legs and differ only in
                        // the month and call/put read from each leg's two-character suffix.
                        case Function.SpreadKind.TimeSpread:
                        case Function.SpreadKind.Straddles:
                        case Function.SpreadKind.Reversals:
                            //台指期权TXO14050C8F8-TXO14100C8Z8
                            month = Symbol.Substring(8, 1);
                            year = Symbol.Substring(9, 1);
                            Function.MonthDecode(month, ref ComMonth1, ref optionCP);

                            ComYM1 = Function.GetComYear(year) + ComMonth1;
                            ComCP = optionCP;
                            month = Symbol.Substring(Symbol.Length - 2, 1);
                            year = Symbol.Substring(Symbol.Length - 1, 1);
                            Function.MonthDecode(month, ref ComMonth1, ref optionCP);
                            ComYM2 = Function.GetComYear(year) + ComMonth1;
                            ComCP2 = optionCP;
                            ComStrikePrice2 = ComStrikePrice;
                            if (StkPricePow != 0)
                                ComStrikePrice2 = ComStrikePrice2 / Convert.ToDouble(StkPricePow);
                            _Symbol = Symbol;
                            _Symbol1 = Symbol.Substring(0, 10);
                            _Symbol2 = Symbol.Substring(0, 8) + Symbol.Substring(Symbol.Length - 2, 2);
                            Key1 = Exchange + " " + _Symbol;
                            Key4 = ComNameDisplay = CommodityFunction.GenKey4(Exchange, ComName, ComYM1, ComCP, ComStrikePrice);
                            QuoteKey = Key1;
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                Function.FillDebugLog("CommodityConvert , DivideOptSymbol" + ex);
            }
        }

        /// <summary>
        /// Copies the product record's type, name, currency, tick and value data, then reloads
        /// sessions and order flags and rebuilds the display name. It finishes by setting Checked,
        /// so a commodity whose record was never applied keeps Checked false.
        /// </summary>
        private void SetBaseData(TaiFexCom tfcom, PT01805 pt01805)
        {
            ComType = pt01805.ComType;
            ComCname = pt01805.ComCName;
            ContractType = pt01805.ContractType;
            double temp = 0;
            // PMultiplier text that cannot be parsed leaves temp at 0, which selects the
            // ContractValue-only rule below.
            Double.TryParse(pt01805.PMultiplier, out temp);

            //1)如果「合约价值」乘以「价格乘数」大于0时:使用「合约价值」乘以「价格乘数」计算损益
            //2)如果「合约价值」乘以「价格乘数」等于0时:使用「合约价值」计算损益
            if (temp > 0)
            {
                // With ContractValue 50 and PMultiplier 2 the stored value is 100; with
                // PMultiplier 0 or unparsable it stays 50.
                ContractValue = Convert.ToDouble(pt01805.ContractValue) * Convert.ToDouble(pt01805.PMultiplier);
            }
            else
            {
                ContractValue = Convert.ToDouble(pt01805.ContractValue);
            }
            Currency = pt01805.Currency;

            // Fraction-priced products ignore the record's tick. With denominator 320, numerator 5
            // and a contract value of 100000: Tick 0.015625, TickValue 312.5, DotLen 3.
            if (Denominator > 1)
            {
                Tick = Convert.ToDouble(Numerator) / Convert.ToDouble(Denominator);
                SPTick = Convert.ToDecimal(Tick);
                TickValue = (1.0 / Convert.ToDouble(Denominator)) * ContractValue;
                DotLen = Denominator.ToString().Length;
            }
            else
            {
                Tick = Convert.ToDouble(pt01805.Tick);

                // A zero spread tick in the record falls back to the plain tick.
                if (pt01805.SPTick != 0)
                {
                    SPTick = pt01805.SPTick;
                }
                else
                {
                    SPTick = pt01805.Tick;
                }

                if (temp > 0)
                {
                    //1)如果「合约价值」乘以「价格乘数」大于0时:使用「合约价值」乘以「价格乘数」计算损益
                    //2)如果「合约价值」乘以「价格乘数」等于0时:使用「合约价值」计算损益
                    TickValue = Convert.ToDouble(pt01805.ContractValue) * Convert.ToDouble(pt01805.PMultiplier);
                }
                else
                    TickValue = Convert.ToDouble(pt01805.ContractValue);
                // Computes 10^PriceDecimal and takes its base-10 log back, so DotLen equals
                // PriceDecimal rounded, e.g. 2 gives 100 and then 2.
                double drb = Math.Pow(10, pt01805.PriceDecimal);
                DotLen = (int)Math.Round(Math.Log10(drb), 0, MidpointRounding.AwayFromZero);

            }

            TaxRate = Convert.ToDouble(pt01805.TaxRate) / 1000;

            // Needs _Symbol to be final, because the TIMEX limits are looked up by it.
            if (Exchange == "TIMEX")
                GetLimitPrice(tfcom);

            // Clearing first stops sessions loaded earlier from being duplicated; an empty record
            // list keeps the existing entries.
            if (MarketTimeList.Count > 0 && pt01805.List_MarketTime.Count > 0)
                MarketTimeList.Clear();

            for (int i1 = 0; i1 < pt01805.List_MarketTime.Count; i1++)
            {
                Package.PT01805.MARKET_TIME market_time = pt01805.List_MarketTime[i1];
                MarketTimeList.Add(new MarketTime(market_time.StartTime, market_time.EndTime));
            }

            // Same PFlag rule as above: flags are only switched off here and never turned back on.
            if (pt01805.List_PFlag.Count > 0 && !pt01805.List_PFlag.Contains(""))
            {
                if (!pt01805.List_PFlag.Contains("1"))
                    EnableMarketPrice = false;
                if (!pt01805.List_PFlag.Contains("3"))
                    EnableStopMarket = false;
                if (!pt01805.List_PFlag.Contains("4"))
                    EnableStopLimit = false;
            }

            // Runs last because it reads ComCname, ComType and the multipliers set or used above.
            DisplayNameEncode();
            Checked = true;
        }

        /// <summary>
        /// Divisor for TIMEX multi-leg strikes in DivideOptSymbol: StkPriceDecimal 2 gives 100, and
        /// the default 0 gives 1.
        /// </summary>
        private decimal StkPricePow
        {
            get
            {
                return Convert.ToDecimal(Math.Pow(10, StkPriceDecimal));
            }
        }

        /// <summary>
        /// Builds ComNameDisplay from the name, months, strike and call/put. A TIMEX commodity
        /// whose ComType is neither 'F' nor 'O' keeps its previous display name, and errors are
        /// logged, not thrown.
        /// </summary>
        private void DisplayNameEncode()
        {
            try
            {
                if (IsTimexCommodity)
                {
                    //期货
                    if (ComType == 'F')
                    {
                        if (!isMulti)
                            ComNameDisplay = String.Format("{0} {1}", ComCname, ComYM1);
                        else
                            ComNameDisplay = String.Format("{0} {1}/{2}", ComCname, ComYM1, ComYM2);
                    }
                    else
                        if (ComType == 'O')
                    {
                        //期权
                        if (!isMulti)
                            ComNameDisplay = String.Format("{0} {1} {2} {3}", ComCname, ComYM1, ComStrikePrice, ComCP);
                        else
                            ComNameDisplay = String.Format("{0} {1}", ComCname, _Symbol);
                    }
                }
                else
                {
                    if (ComType == 'O')
                    {
                        // Foreign names drop the exchange text and turn underscores into spaces.
                        // The strike is scaled by StrikeMultiplier, so 14050 with factor 0.01
                        // shows as "140.5".
                        ComNameDisplay = String.Format("{0} {1} {2} {3}", ComCname.Replace(Exchange, "").Replace("_", " "), ComYM1,
                            Convert.ToDouble(Convert.ToDecimal(ComStrikePrice) * StrikeMultiplier).ToString("0.###########"), ComCP);
                    }
                    else
                    {
                        if (isMulti)
                            ComNameDisplay = String.Format("{0} {1} {2}", ComCname.Replace(Exchange, "").Replace("_", " "), ComYM1, ComYM2);
                        else
                            ComNameDisplay = String.Format("{0} {1}", ComCname.Replace(Exchange, "").Replace("_", " "), ComYM1);
                    }
                }
            }
            catch (Exception ex)
            {
                Function.FillDebugLog(String.Format("CommodityBase.DisplayNameEncode:{0}:{1}", ex.Source, ex.Message));
            }
        }

        private void SetMultiplier()
        {
        }
    }
}
