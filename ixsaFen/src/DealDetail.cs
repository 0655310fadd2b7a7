/*
 * Builds one trade-fill record from one of three feed packet types (PT02011, PT03311, PT03315) and
 * formats it as a single log line. Each constructor copies the packet's fields, turns the report
 * time into HH:mm:ss.fff, and picks the trader shown in the position key from the shared
 * Variables.AccountLoginType table. The position key must be set before the symbol is read,
 * because Company, Account, Trader, AreaCode, Exchange and Symbol all read through posKey. Any
 * exception inside a constructor is written to the debug log and swallowed, so the object keeps
 * only the fields assigned before the failure.
 */
using System;

namespace ixsaFen
{
    public class DealDetail
    {
        /// <summary>
        /// Copied unchanged from the packet's DT field and printed after "RCV" in ToLog.
        /// </summary>
        public ushort DT;
        /// <summary>
        /// Holds company, account, trader, area code, exchange and symbol; the read-only properties
        /// below all return its parts.
        /// </summary>
        public PositionKey posKey;
        public int MatchQty;
        public int TotalQty;
        public double MatchPrice;
        public double AvgPrice;
        public int LeaveQty;
        public double Fee;
        public double Tax;
        public string Company { get { return posKey.Company; } }
        public string Account { get { return posKey.Account; } }
        public string Trader { get { return posKey.Trader; } }
        public string AreaCode { get { return posKey.AreaCode; } }
        public string Exchange { get { return posKey.Exchange; } }
        public string Symbol { get { return posKey.Symbol; } }

        public string TradeDate = "";
        public string OrderNo = "";
        public string MatchNo = "";
        /// <summary>
        /// The leg selector passed to the PT02011 constructor, stored as text; it stays "0" for the
        /// PT03311 and PT03315 constructors.
        /// </summary>
        public string Ping = "0";
        /// <summary>
        /// Display name of the commodity, or the raw symbol when the commodity lookup returns an
        /// empty display name.
        /// </summary>
        public string ComView = "";
        public string Side = "";
        public string MatchTime = "";
        public string AE = "";
        public string Market = "";
        public string FuncCode = "";

        /// <summary>
        /// The ping character picks which leg's side, quantity, price and symbol are used: '1' for
        /// leg 1, '2' for leg 2, any other value for the single-leg fields. Prices here are parsed
        /// as they stand, with no scaling, and the exchange is fixed to "TIMEX".
        /// </summary>
        public DealDetail(Smart.TaiFexCom tfcom, Package.PT02011 pt02011, char ping)
        {
            try
            {
                DT = pt02011.DT;
                TradeDate = pt02011.TradeDate;
                AE = pt02011.Trader;
                OrderNo = pt02011.OrderNo;
                MatchNo = pt02011.MarketNo;
                Ping = ping.ToString();
                Market = pt02011.Market.ToString();
                // Left-pads the report time to nine digits in HHmmssfff form, so "93015123"
                // becomes "093015123" and is formatted as "09:30:15.123".
                string time = pt02011.ReportTime.PadLeft(9, '0');
                MatchTime = string.Format("{0}:{1}:{2}.{3}", time.Substring(0, 2), time.Substring(2, 2),
                    time.Substring(4, 2), time.Substring(6, 3));
                // When the reported hour is below 06, the packet's trade date is replaced with
                // today's local date; for example, a 02:10 report is stamped with the date on
                // which the record is built.
                if (Convert.ToInt16(time.Substring(0, 2)) < 6)
                    TradeDate = DateTime.Now.ToString("yyyyMMdd");

                // A missing entry in the table counts as 'A'. Under 'A' the trader is left blank
                // in the position key; any other value keeps the packet's trader. The table is
                // looked up by account and trader concatenated with no separator.
                char loginType = 'A';
                if (Variables.AccountLoginType.ContainsKey(pt02011.Account + pt02011.Trader))
                    loginType = Convert.ToChar(Variables.AccountLoginType[pt02011.Account + pt02011.Trader]);
                string showTrader = (loginType == 'A') ? "" : pt02011.Trader;
                switch (ping)
                {
                    case '1':
                        Side = pt02011.BS1.ToString();
                        MatchQty = int.Parse(pt02011.Qty1);
                        MatchPrice = double.Parse(pt02011.DealPrice1);
                        posKey = new PositionKey(pt02011.BrokerId, pt02011.Account, showTrader, "TIMEX", pt02011.Symbol1);
                        break;

                    case '2':
                        Side = pt02011.BS2.ToString();
                        MatchQty = int.Parse(pt02011.Qty2);
                        MatchPrice = double.Parse(pt02011.DealPrice2);
                        posKey = new PositionKey(pt02011.BrokerId, pt02011.Account, showTrader, "TIMEX", pt02011.Symbol2);
                        break;

                    default:
                        Side = pt02011.Side.ToString();
                        MatchQty = int.Parse(pt02011.DealQty);
                        MatchPrice = double.Parse(pt02011.DealPrice);
                        posKey = new PositionKey(pt02011.BrokerId, pt02011.Account, showTrader, "TIMEX", pt02011.Symbol);
                        break;
                }
                LeaveQty = int.Parse(pt02011.LeaveQty);
                // This lookup must come after the switch, because Symbol reads posKey, which is
                // only set inside the switch.
                CommodityBase comBase = CommodityFunction.GetCommodityBase(tfcom, "TIMEX", Symbol);
                ComView = (comBase.ComNameDisplay == "") ? Symbol : comBase.ComNameDisplay;
                TotalQty = int.Parse(pt02011.CumQty);
            }
            catch (Exception ex) { Function.FillDebugLog("DealDetail(PT02011):" + ex.Message); }
        }

        /// <summary>
        /// Prices and the strike arrive as integers scaled by 1,000,000: a DealPrice of
        /// "17250000000" becomes 17250.
        /// </summary>
        public DealDetail(Smart.TaiFexCom tfcom, Package.PT03311 pt03311)
        {
            try
            {
                FuncCode = pt03311.OrderFunc.ToString();
                DT = pt03311.DT;
                double strikePrice = 0;
                // If the strike does not parse, TryParse leaves it at 0, so non-option packets
                // still reach the commodity lookup.
                double.TryParse(pt03311.StrikePrice, out strikePrice);
                strikePrice = strikePrice / 1000000;
                CommodityBase comBase = CommodityFunction.GetCommodityBase(tfcom, pt03311.Exchange, pt03311.Symbol, pt03311.ComYM, pt03311.CP, strikePrice);
                AE = pt03311.AE;
                char loginType = 'A';
                if (Variables.AccountLoginType.ContainsKey(pt03311.Account + pt03311.AE))
                    loginType = Convert.ToChar(Variables.AccountLoginType[pt03311.Account + pt03311.AE]);
                string showTrader = (loginType == 'A') ? "" : pt03311.AE;
                // The symbol comes from the commodity lookup, not directly from the packet, so
                // ComView's fallback further down shows the looked-up symbol.
                posKey = new PositionKey(pt03311.BrokerId, pt03311.Account, showTrader, pt03311.Exchange, comBase.Symbol);

                TradeDate = pt03311.DealDate;
                OrderNo = pt03311.ORDNO;
                MatchNo = pt03311.PATSNo;
                string time = pt03311.ReportTime.PadLeft(9, '0');
                MatchTime = string.Format("{0}:{1}:{2}.{3}", time.Substring(0, 2), time.Substring(2, 2),
                    time.Substring(4, 2), time.Substring(6, 3));
                Side = pt03311.BS.ToString();
                MatchQty = int.Parse(pt03311.DealQty);
                MatchPrice = double.Parse(pt03311.DealPrice) / 1000000;
                AvgPrice = double.Parse(pt03311.AvgPrice) / 1000000;
                LeaveQty = int.Parse(pt03311.LeavesQty);
                ComView = (comBase.ComNameDisplay == "") ? Symbol : comBase.ComNameDisplay;
                TotalQty = int.Parse(pt03311.CumQty);
            }
            catch (Exception ex) { Function.FillDebugLog("DealDetail(PT03311):" + ex.Message); }
        }

        /// <summary>
        /// Follows the same steps as the PT03311 constructor, except that the trade date comes from
        /// the packet's TradeDate field instead of DealDate.
        /// </summary>
        public DealDetail(Smart.TaiFexCom tfcom, Package.PT03315 pt03315)
        {
            try
            {
                FuncCode = pt03315.OrderFunc.ToString();
                DT = pt03315.DT;
                double strikePrice = 0;
                double.TryParse(pt03315.StrikePrice, out strikePrice);
                strikePrice = strikePrice / 1000000;
                CommodityBase comBase = CommodityFunction.GetCommodityBase(tfcom, pt03315.Exchange, pt03315.Symbol, pt03315.ComYM, pt03315.CP, strikePrice);
                AE = pt03315.AE;
                char loginType = 'A';
                if (Variables.AccountLoginType.ContainsKey(pt03315.Account + pt03315.AE))
                    loginType = Convert.ToChar(Variables.AccountLoginType[pt03315.Account + pt03315.AE]);
                string showTrader = (loginType == 'A') ? "" : pt03315.AE;
                posKey = new PositionKey(pt03315.BrokerId, pt03315.Account, showTrader, pt03315.Exchange, comBase.Symbol);

                TradeDate = pt03315.TradeDate;
                OrderNo = pt03315.ORDNO;
                MatchNo = pt03315.PATSNo;
                string time = pt03315.ReportTime.PadLeft(9, '0');
                MatchTime = string.Format("{0}:{1}:{2}.{3}", time.Substring(0, 2), time.Substring(2, 2),
                    time.Substring(4, 2), time.Substring(6, 3));
                Side = pt03315.BS.ToString();
                MatchQty = int.Parse(pt03315.DealQty);
                MatchPrice = double.Parse(pt03315.DealPrice) / 1000000;
                AvgPrice = double.Parse(pt03315.AvgPrice) / 1000000;
                LeaveQty = int.Parse(pt03315.LeavesQty);
                ComView = (comBase.ComNameDisplay == "") ? Symbol : comBase.ComNameDisplay;
                TotalQty = int.Parse(pt03315.CumQty);
            }
            catch (Exception ex) { Function.FillDebugLog("DealDetail(PT03315):" + ex.Message); }
        }


        /// <summary>
        /// 成交回報Log
        /// </summary>
        /// <returns></returns>
        public string ToLog()
        {
            // If a step throws, the line built so far is returned and the error goes to the debug
            // log.
            string log = "";
            try
            {
                log = "RCV " + DT.ToString() + " 成交:MNO=[" + MatchNo + "]";
                log += ",ONO=[" + OrderNo + "]";
                if (Variables.AccountLoginType.ContainsKey(Account + Trader))
                    System.Convert.ToChar(Variables.AccountLoginType[Account+Trader]);
                // Reads the global Variables.LoginType, not the per-account table. Under 'A' the
                // account is printed alone; otherwise it is printed as trader@account.
                if (Variables.LoginType == 'A')
                    log += ",AC=[" + Account + "]";
                else
                    log += ",AC=[" + Trader + "@" + Account + "]";
                log += ",Trader=[" + Trader + "]";
                log += ",Symbol=[" + Symbol + "]";
                log += ",BS=[" + Side + "]";
                log += ",Price=[" + MatchPrice.ToString() + "]";
                log += ",Qty=[" + MatchQty.ToString() + "]";
                log += ",LQty=[" + LeaveQty.ToString() + "]";
                log += ",RPT=[" + MatchTime + "]";
                // APT is the local time at which the line is built, logged alongside the report
                // time RPT so the two can be compared.
                log += ",APT=[" + DateTime.Now.ToString("HH:mm:ss.fff") + "]";
            }
            catch (Exception ex) { Function.FillDebugLog("DealDetail.ToLog:" + ex.Message); }
            return log;
        }
    }
}
