/*
 * Holds the strike prices and contract months of one option product, loaded once from a
 * Smart.TaiFexCom product list, and builds the second leg of a two-leg spread against a chosen
 * first leg. The constructor fetches the PT01802 records and parses each ComId into a strike and a
 * decoded month. Those results fill a sorted strike list, a per-strike month index keyed by
 * product plus strike, and a sorted list of all months. A caller then picks the strategy and first
 * leg with SetStrategyFeet, which seeds the second leg. GetStrikePriceList2 and GetComym2 offer
 * the allowed second-leg choices, SetFeet2 and SetBuySell adjust the legs, and GenerateSymbol
 * joins both legs into one combined symbol once the required fields are filled.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Package;
using Smart;

namespace ixsaFen
{
    public class clsOption
    {
        #region Public Parameter
        /// <summary>
        /// Chosen by SetStrategyFeet or SetTimeSpread; SetBuySell, GetStrikePriceList2, GetComym2
        /// and SetInitFeet2 all branch on it, so it must be set before those are used.
        /// </summary>
        private Function.SpreadKind _Strategy;
        public int Feet2Strategy;
        
        public string Comid;
        
        public double StrikePrice;
        public string ComYM;
        public string BS;
        public string CP;
        
        public string Comid2;
        public double StrikePrice2;
        public string ComYM2;
        public string BS2;
        public string CP2;

        #endregion
        private Smart.TaiFexCom tfcom;
        /// <summary>
        /// Divisor 10^StkPriceDecimal taken from the first record, turning the five strike digits
        /// in a ComId into a price.
        /// </summary>
        private double pow;
        public string Key { get { return this.Comid.Substring(0, 3); } }
        public string DisplayBS { get { if (this.BS == "B") { return "買 "; } else { return "賣 "; } } }
        public string DisplayBS2 { get { if (this.BS2 == "B") { return "買 "; } else { return "賣 "; } } }
        public string DisplayCom1 { get { return this.DisplayBS + this.Comid + " " + this.StrikePrice + " " + this.ComYM + " " + this.CP; } }
        public string DisplayCom2 { get { return this.DisplayBS2 + this.Comid2 + " " + this.StrikePrice2 + " " + this.ComYM2 + " " + this.CP2; } }
        /// <summary>
        /// True for the TX product family, whose ids may carry a weekly digit in the third
        /// position; SetFeet2 only swaps the second-leg id for these products.
        /// </summary>
        public bool hasWeekly { get { return this.Comid.Substring(0, 2) == "TX"; } }
        /// <summary>
        /// A digit in the third position marks a weekly series, e.g. "TX1" is weekly while "TXO" is
        /// not.
        /// </summary>
        public bool isWeekly { get { String weeksign = this.Comid.Substring(2, 1); int num; return int.TryParse(weeksign, out num); } }
        public bool isWeekly2 { get { String weeksign = this.Comid2.Substring(2, 1); int num; return int.TryParse(weeksign, out num); } }

        private int SPPoint = 1;
        private List<double> _lstStrikeprice = new List<double>();
        /// <summary>
        /// Maps Comid plus strike text (e.g. "TXO" + 18000 gives "TXO18000") to that strike's
        /// months, in insertion order; only keys built from this object's own Comid are ever
        /// stored.
        /// </summary>
        private Dictionary<string, List<string>> _dictPriceYM = new Dictionary<string, List<string>>();
		/// <summary>
		/// Every distinct decoded month across all strikes, sorted as text once loading finishes.
		/// </summary>
		private List<string> lstAllMonth = new List<string>();

        private string csName = "clsOption";
        /// <summary>
        /// Only the first three characters of comid are kept, so comid must be at least three long;
        /// the whole product list is loaded here.
        /// </summary>
        public clsOption(string comid, Smart.TaiFexCom taifcom)
        {
            tfcom = taifcom;

            Comid = comid.Substring(0, 3);
            GetDetail();
        }

        #region 取得指定商品內容
        /// <summary>
        /// Fetch or parse errors are logged and swallowed, so the object is still built, possibly
        /// with empty or partial lists.
        /// </summary>
        private void GetDetail()
        {
            try
            {
                List<PT01802> listvalue = tfcom.GetProcuctDetailList(Comid);
                SetDetailValue(listvalue, false);
                // Sorting here gives every later filter and caller ascending strikes; the
                // per-strike month lists are not sorted.
                _lstStrikeprice.Sort();
                lstAllMonth.Sort();
            }
            catch (Exception ex)
            {
                Function.FillDebugLog(" clsOption: GetDetail" + ex);
            }
        }

        private void SetDetailValue(List<PT01802> qvalue, bool isweek)
        {
            if (qvalue.Count > 0)
            {
                // e.g. StkPriceDecimal 1 makes pow 10, so strike digits "01805" become 180.5.
                pow = Convert.ToDouble(Math.Pow(10, qvalue[0].StkPriceDecimal));
            }
            for (int i = 0; i < qvalue.Count; i++)
            {
                string value = qvalue[i].ComId;
                // ComId layout read here: characters 3–7 are the strike digits and characters 8–9
                // the month/year code decoded by DecodeYMCode.
                string ssprice = value.Substring(3, 5);
                string comym = value.Substring(8, 2);
                
                double sprice = ConvertSPPrice(ssprice);
                comym = DecodeYMCode('O', comym);
                if (isweek)
                {
                    // Weekly records get the series digit appended, e.g. a decoded month plus "W"
                    // plus the third ComId character.
                    comym = comym + "W" + value.Substring(2, 1);
                }
                // The strike is recorded even when its month decodes to empty, so a strike can
                // appear in the list with no stored months.
                if (!_lstStrikeprice.Contains(sprice))
                {
                    _lstStrikeprice.Add(sprice);
                }
                SaveOptionYM(sprice, comym);
            }
        }

        private void SaveOptionYM(double sprice, string comym)
        {
            try
            {
                // An empty month, which is what DecodeYMCode returns for a skipped or failed code,
                // adds nothing to either index.
                if (comym == "") { return; }
                // The strike is turned into text with the default double formatting, and GetComym
                // and GetComymFeet2 build keys the same way, so lookups match.
                string key = Comid + sprice;
                List<string> lstYM;
                if (_dictPriceYM.TryGetValue(key, out lstYM))
                {
                    if (!lstYM.Contains(comym))
                    { lstYM.Add(comym); }
                }
                else
                {
                    lstYM = new List<string>();
                    lstYM.Add(comym);
                    _dictPriceYM.Add(key, lstYM);
                }

                if (!lstAllMonth.Contains(comym))
                { lstAllMonth.Add(comym); }
            }
            catch (Exception ex)
            {
                Function.FillDebugLog(" clsOption: SaveOptionYM" + ex);
            }
        }

        #endregion

        #region set property
        /// <summary>
        /// Only changes the strategy; it does not seed the second leg the way SetStrategyFeet does.
        /// </summary>
        public void SetTimeSpread()
        {
            _Strategy = Function.SpreadKind.TimeSpread;
        }
        
        /// <summary>
        /// Sets the first leg and then resets the whole second leg from it, overwriting any earlier
        /// SetFeet2 or SetBuySell choices.
        /// </summary>
        public void SetStrategyFeet(Function.SpreadKind strategy, double strikeprice, string comym, string cp, string bs)
        {
            _Strategy = strategy;
            StrikePrice = strikeprice;
            ComYM = comym;
            CP = cp;
            BS = bs;
            SetInitFeet2();
        }
        
        /// <summary>
        /// Spreads and reversals get the opposite side for leg two, while straddles and strangles
        /// keep the same side. Any value other than "B" counts as a sell, and other strategies
        /// leave BS2 unchanged.
        /// </summary>
        public void SetBuySell(string bs1)
        {
            BS = bs1;
            switch (_Strategy)
            {
                case Function.SpreadKind.PriceSpread:
                case Function.SpreadKind.TimeSpread:
                case Function.SpreadKind.Reversals:
                    BS2 = (BS == "B") ? "S" : "B";
                    break;
                case Function.SpreadKind.Straddles:
                case Function.SpreadKind.Strangles:
                    BS2 = (BS);
                    break;
            }
        }
        /// <summary>
        /// For non-TX products, or when id equals Comid, Comid2 is left as it was and only the
        /// month changes.
        /// </summary>
        public void SetFeet2(string id, string ym)
        {
            if (hasWeekly == true && Comid != id)
            {
                Comid2 = id;
            }
            ComYM2 = ym;
        }

        public void SetFeet2(double strikeprice)
        {
            StrikePrice2 = strikeprice;
        }
        #endregion

        #region 取得篩選後參數列表
        /// <summary>
        /// Returns the internal sorted list itself, so changes made by a caller alter the stored
        /// strikes.
        /// </summary>
        public List<double> GetStrikePriceList()
        {
            return _lstStrikeprice;
        }

        public List<string> GetAllContractMonth()
        {
            return lstAllMonth;
        }
        /// <summary>
        /// When the strike has no stored months, callers get an empty list.
        /// </summary>
        public List<string> GetComym(double strikeprice)
        {
            string key = Comid + strikeprice;
            List<string> lstYM;
            if (_dictPriceYM.TryGetValue(key, out lstYM))
            {
                return lstYM;
            }
            else
            {
                return new List<string>();
            }
            
        }
        /// <summary>
        /// Unlike GetComym, a missing key yields null, which is the out value TryGetValue leaves.
        /// Only keys built from Comid exist, so a match needs Comid2 to equal Comid.
        /// </summary>
        public List<string> GetComymFeet2(double strikeprice)
        {
            string key = Comid2 + strikeprice;
            List<string> lstYM;
            if (_dictPriceYM.TryGetValue(key, out lstYM))
            {
                return lstYM;
            }
            else
            {
                return lstYM;
            }
        }

        public List<double> GetStrikePriceList2()
        {
            List<double> lststrikeprice = new List<double>();
            switch (_Strategy)
            {
                case Function.SpreadKind.PriceSpread:
                    // For calls the second leg is offered only strikes below StrikePrice, for any
                    // other CP only strikes above it. e.g. strikes 17900, 18000, 18100 with a call
                    // at 18000 give [17900].
                    if (CP == "C")
                    {
                        lststrikeprice = FilterStrikePrice(1);
                    }
                    else
                    {
                        lststrikeprice = FilterStrikePrice(0);
                    }
                    break;
                case Function.SpreadKind.TimeSpread:
                case Function.SpreadKind.Straddles:
                case Function.SpreadKind.Reversals:
                    lststrikeprice.Add(StrikePrice);
                    break;
                case Function.SpreadKind.Strangles:
                    // Strangles get the internal strike list itself rather than a copy.
                    lststrikeprice = _lstStrikeprice;
                    break;
                default:
                    break;
            }
            return lststrikeprice;
        }
        /// <summary>
        /// Only TimeSpread consults ktype; the other listed strategies return just the first leg's
        /// month, and unknown strategies get an empty list.
        /// </summary>
        public List<string> GetComym2(double strikeprice, int ktype)
        {
            List<string> lstym = new List<string>();
            switch (_Strategy)
            {
                case Function.SpreadKind.TimeSpread:
                    lstym = FilterComym(ktype);
                    break;
                case Function.SpreadKind.PriceSpread:
                    //只允許同一契約月份
                    lstym.Add(ComYM);
                    break;
                case Function.SpreadKind.Straddles:
                case Function.SpreadKind.Strangles:
                case Function.SpreadKind.Reversals:
                    lstym.Add(ComYM);
                    break;
                default:
                    break;
            }
            return lstym;
        }
        #endregion

        #region private method
        /// <summary>
        /// GenerateSymbol returns "" until both months and both strikes are non-empty or non-zero,
        /// which forces callers to finish the second leg first.
        /// </summary>
        private bool CheckInputValue()
        {
            if (ComYM == "" || ComYM2 == "") { return false; }//契約月份
            if (StrikePrice == 0 || StrikePrice2 == 0) { return false; }//履約
            if (CP == "" || CP == "") { return false; }
            if (BS == "" || BS == "") { return false; }
            return true;
        }
        /// <summary>
        /// A TX id whose third character is not "O" is a weekly series, e.g. "TX2".
        /// </summary>
        private bool isWeek(string comid)//判斷是否是週選商品
        {
            return (comid.Substring(0, 2) == "TX" && comid.Substring(2, 1) != "O");
        }

        /// <summary>
        /// Comid2 must be set, by SetStrategyFeet or SetFeet2, before this runs, since its third
        /// character is read below.
        /// </summary>
        public string GenerateSymbol()
        {
            if (!CheckInputValue())
            {
                return "";
            }
            string symbol = "";
            string astrsym1 = Comid;
            string acomym1 = ComYM;
            if (isWeek(Comid))
            { //週選
                // e.g. first leg "TX2" is sent as product "TXO" with its month plus "W2".
                astrsym1 = Comid.Substring(0, 2) + "O";
                acomym1 = ComYM + "W" + Comid.Substring(2, 1); ;//週選契約月份
            }
            //第二隻
            string acomym2 = ComYM2;
            string wn = Comid2.Substring(2, 1);
            int wn2;
            // The second leg is weekly when its third character parses as a digit; only its month
            // carries the "W" suffix, because the product id sent for both legs is astrsym1.
            if (int.TryParse(wn, out wn2))
            { //週選
                acomym2 = (ComYM2 + "W" + wn2);//週選契約月份
            }
            symbol = tfcom.GenOptDoubleSymbol(astrsym1, acomym1, StrikePrice.ToString(),
                CP, BS, acomym2, StrikePrice2.ToString(), CP2, BS2);
            return symbol;
        }

        /// <summary>
        /// Returns 0 after logging when the digits do not parse.
        /// </summary>
        private double ConvertSPPrice(string price)
        {
            try
            {
                double sprice = Convert.ToDouble(price);
                if (pow != 0)
                { sprice = sprice / pow; }
                return sprice;
            }
            catch (Exception ex)
            {
                Function.FillDebugLog("clsOption ConvertSPPrice: "+ price + "ex:" + ex);
            }
            return 0;
        }

        /// <summary>
        /// The first code character is decoded as the month and the second as the year. If
        /// MonthDecode changes the type from 'O' to 'P', the record is skipped by returning an
        /// empty month.
        /// </summary>
        private string DecodeYMCode(char comtype, string code)
        {
            try
            {
                string m = "";
                char c = comtype;
                string y = "";
                y = Function.GetComYear(code.Substring(1, 1));  //年
                Function.MonthDecode(code.Substring(0, 1), ref m, ref c);  //月份解析
                if (c == 'P')
                { return ""; }
                return y + m;
            }
            catch (Exception ex)
            {
                Function.FillDebugLog("clsOption + SaveOptionYM : [Err]"+ex);
                return "";
            }
        }
        #endregion 

        #region 根據價格差指定篩選履約價
        /// <summary>
        /// Strict comparisons, so the first leg's own strike is never offered; output keeps the
        /// ascending order of _lstStrikeprice.
        /// </summary>
        private List<double> FilterStrikePrice(int kind)
        {
            List<double> lstsp = new List<double>();
            if (kind == 0) { //篩選履約價 > 目前商品
                for (int k = 0; k < _lstStrikeprice.Count; k++)
                {
                    if (_lstStrikeprice[k] > StrikePrice)
                    {
                        lstsp.Add(_lstStrikeprice[k]);
                    }
                }
            }
            else
            {//篩選履約價 < 目前商品
                for (int k = 0; k < _lstStrikeprice.Count; k++)
                {
                    if (_lstStrikeprice[k] < StrikePrice)
                    {
                        lstsp.Add(_lstStrikeprice[k]);
                    }
                }
            }
            return lstsp;
        }
        private bool isBiger(string ym2, string ym)
        {
            return Convert.ToDouble(ym2) > Convert.ToDouble(ym);
        }
        private bool isEqual(string ym2, string ym)
        {
            return Convert.ToDouble(ym2) == Convert.ToDouble(ym);
        }
        /// <summary>
        /// The ktype values are: 0 keeps later months only, 2 keeps the same month, 3 keeps the
        /// same or later months. Any other value, including 1, gives an empty list. The list comes
        /// from GetComym, so a strike with no stored months gives an empty list too.
        /// </summary>
        private List<string> FilterComym(int kind)
        {
            List<string> lstym2 = new List<string>();
            List<string> lstym = GetComymFeet2(StrikePrice);
            lstym = GetComym(StrikePrice);
            GetAllContractMonth();

            if (kind == 0)//時間差-大於近月
            {
                // e.g. with ComYM 10 and stored months 9, 10, 11: kind 0 gives 11, kind 2 gives
                // 10, kind 3 gives 10 and 11, in stored order.
                for (int k = 0; k < lstym.Count; k++)
                {
                    if (isBiger(lstym[k], ComYM))
                    {
                        lstym2.Add(lstym[k]);
                    }
                }
                return lstym2;
            }
            else if (kind == 2)//時間差-跨月價差 = 相同
            {
                for (int k = 0; k < lstym.Count; k++)
                {
                    if (isEqual(lstym[k], ComYM))
                    {
                        lstym2.Add(lstym[k]);
                    }
                }
                return lstym2;
            }
            else if (kind == 3)//時間差-相同或大於近月
            {
                for (int k = 0; k < lstym.Count; k++)
                {
                    if (isEqual(lstym[k], ComYM))
                    {
                        lstym2.Add(lstym[k]);
                    }
                    if (isBiger(lstym[k], ComYM))
                    {
                        lstym2.Add(lstym[k]);
                    }
                }
                return lstym2;
            }
            else
            {
                return lstym2;
            }
        }
        #endregion 

        #region 初始化 第二隻下單商品
        private void SetInitFeet2()
        {
            // The second leg starts on the same product; SetFeet2 may later switch it to a weekly
            // id.
            Comid2 = Comid;
            switch (_Strategy)
            {
                case Function.SpreadKind.PriceSpread:
                    ComYM2 = ComYM;
                    CP2 = CP;
                    BS2 = BS == "B" ? "S" : "B";
                    // A zero strike keeps CheckInputValue false until SetFeet2(double) supplies
                    // the second strike.
                    StrikePrice2 = 0;
                    Feet2Strategy = 0;
                    break;
                case Function.SpreadKind.TimeSpread:
                    StrikePrice2 = StrikePrice;
                    // An empty month keeps GenerateSymbol returning "" until SetFeet2(id, ym)
                    // supplies the later month.
                    ComYM2 = "";

                    CP2 = CP;
                    BS2 = BS == "B" ? "S" : "B";
                    // TX products get 2 and others get 1.
                    Feet2Strategy = hasWeekly ? 2 : 1;
                    break;
                case Function.SpreadKind.Straddles:
                    StrikePrice2 = StrikePrice;
                    ComYM2 = ComYM;
                    CP2 = "P";
                    BS2 = BS;
                    Feet2Strategy = -1;


                    break;
                case Function.SpreadKind.Strangles:
                    // Unlike the other cases, StrikePrice2 is not reset here, so it keeps whatever
                    // value it held before.
                    ComYM2 = ComYM;
                    CP2 = "P";
                    BS2 = BS;
                    Feet2Strategy = 0;
                    break;
                case Function.SpreadKind.Reversals:
                    StrikePrice2 = StrikePrice;
                    ComYM2 = ComYM;
                    CP2 = "P";
                    BS2 = BS == "B" ? "S" : "B";
                    Feet2Strategy = -1;
                    break;
            }
        }
        #endregion
    }
}
