/*
 * Keeps unrealized gain/loss figures per account and per symbol in a static Hashtable, and turns
 * incoming report packages into position, margin and profit updates. Report1614 parses the first
 * row of a 1614 package, stores it through SetTotalOffsetGL or SetOffsetGL, and then raises the
 * matching reply event. GetTotalOffsetGL and GetOffsetGL read stored values back and seed zero
 * entries for keys not seen yet. The other Report methods cast the package to its concrete type
 * and pass its rows on to OpenPosition, OpenPositionDetail or QueryObjects; most also log a
 * completion message or raise a finishing event on PublicVar. Each access to the table locks the
 * table itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Package;
using ixsaFen;
using System.Collections;

namespace ZalnoDor
{
    internal class FinacialReport
    {
        /// <summary>
        /// Holds both kinds of figure. The account total is a double stored under company+actno.
        /// Each symbol's figures are a two-element double[] {offsetGL, netOffsetGL} stored under
        /// company+actno+"-"+symbol. The table is also the lock object for every read and write.
        /// </summary>
        private static Hashtable HTTotalOffsetGL = new Hashtable();

        #region 總未實現損益回報Event

        public static event TotalOffsetGLReplyHandle onTotalOffsetGLReply;

        /// <summary>
        /// Raises onTotalOffsetGLReply only when it has subscribers. An exception from a handler is
        /// swallowed, which also skips any handlers after it in the invocation list.
        /// </summary>
        public static void PublishTotalOffsetGLReply(string company, string actno, double netTotalOffsetGL)
        {
            try
            {
                if (onTotalOffsetGLReply != null)
                    onTotalOffsetGLReply(company, actno, netTotalOffsetGL);
            }
            catch
            { }
        }

        #endregion 總未實現損益回報Event

        #region 單筆未實現損益回報Event

        private static Hashtable HTOffsetGL = new Hashtable();

        public static event OffsetGLReplyHandle onOffsetGLReply;

        /// <summary>
        /// Same pattern as PublishTotalOffsetGLReply: a throwing handler is silenced and stops the
        /// handlers after it.
        /// </summary>
        public static void PublishOffsetGLReply(string company, string actno, string symbol, double offsetGL, double netOffsetGL)
        {
            try
            {
                if (onOffsetGLReply != null)
                    onOffsetGLReply(company, actno, symbol, offsetGL, netOffsetGL);
            }
            catch
            { }
        }

        public delegate void TotalOffsetGLReplyHandle(string company, string actno, double netTotalOffsetGL);

        public delegate void OffsetGLReplyHandle(string company, string actno, string symbol, double offsetGL, double netOffsetGL);

        #endregion 單筆未實現損益回報Event

        /// <summary>
        /// Empties both tables and sets them to null, so this must be the last call. After it, lock
        /// on the null table throws ArgumentNullException. The Get and Set catch blocks log that
        /// exception, so getters return 0 and setters store nothing.
        /// </summary>
        public static void Dispose()
        {
            HTTotalOffsetGL.Clear();
            HTTotalOffsetGL = null;

            HTOffsetGL.Clear();
            HTOffsetGL = null;
        }

        /// <summary>
        /// 總未實現損益取得(自訂意義)
        /// </summary>
        /// <param name="Account"></param>
        /// <returns></returns>
        public static double GetTotalOffsetGL(LanverelAccount Account)
        {
            // Stays 0 when the key is new or when the lookup throws.
            double TotalOffsetGL = 0;
            try
            {
                lock (HTTotalOffsetGL)
                {
                    if (HTTotalOffsetGL.Contains(Account.Key))
                    {
                        TotalOffsetGL = (double)HTTotalOffsetGL[Account.Key];
                    }
                    else
                    {
                        // The first lookup of an account seeds 0.0, so later writes to that key
                        // replace a value instead of adding one. The caller still gets 0.
                        HTTotalOffsetGL.Add(Account.Key, 0.0);
                    }
                }
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog("FinacialReport.GetTotalOffsetGL:" + ex.Message);
            }
            return TotalOffsetGL;
        }

        /// <summary>
        /// 口未實現損益 取得
        /// </summary>
        /// <param name="company"></param>
        /// <param name="actno"></param>
        /// <param name="symbol"></param>
        /// <param name="offsetGL"></param>
        /// <param name="netOffsetGL"></param>
        public static void GetOffsetGL(string company, string actno, string symbol, ref double offsetGL, ref double netOffsetGL)
        {
            try
            {
                // The outputs are zeroed first, so they are still 0 if anything below throws.
                offsetGL = 0;
                netOffsetGL = 0;

                // A fresh zero array is the default. If the key is absent, this array is stored,
                // so a first call gives offsetGL = 0 and netOffsetGL = 0.
                double[] offs = new double[2];
                // The key must match SetOffsetGL exactly. For example, company "A1", actno "123"
                // and symbol "TXF" give "A1123-TXF".
                string ky = company + actno + "-" + symbol;

                lock (HTTotalOffsetGL)
                {
                    if (HTTotalOffsetGL.Contains(ky))
                    {
                        offs = (double[])HTTotalOffsetGL[ky];
                    }
                    else
                    {
                        HTTotalOffsetGL.Add(ky, offs);
                    }
                }
                // Read outside the lock from the array reference. SetOffsetGL stores a new array
                // instead of writing into the old one, so both values here come from the same
                // stored pair.
                offsetGL = offs[0];
                netOffsetGL = offs[1];
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog("FinacialReport.GetTotalOffsetGL:" + ex.Message);
            }
        }

        /// <summary>
        /// 總未實現損益設定
        /// </summary>
        /// <param name="company"></param>
        /// <param name="actno"></param>
        /// <param name="offsetgl"></param>
        public static void SetTotalOffsetGL(string company, string actno, double offsetgl)
        {
            try
            {
                // The account total key is company and actno joined with no separator, unlike the
                // per-symbol key, which adds "-" and the symbol.
                string ky = company + actno;
                lock (HTTotalOffsetGL)
                {
                    if (HTTotalOffsetGL.Contains(ky))
                    {
                        HTTotalOffsetGL[ky] = offsetgl;
                    }
                    else
                    {
                        HTTotalOffsetGL.Add(ky, offsetgl);
                    }
                }
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog("FinacialReport.SetTotalOffsetGL:" + ex.Message);
            }
        }

        public static void SetOffsetGL(string company, string actno, string symbol, double offsetGL, double netOffsetGL)
        {
            try
            {
                // A new array on each call keeps readers that already hold the previous array from
                // seeing a half-written pair.
                double[] offs = new double[] { offsetGL, netOffsetGL };
                string ky = company + actno + "-" + symbol;

                lock (HTTotalOffsetGL)
                {
                    if (HTTotalOffsetGL.Contains(ky))
                    {
                        HTTotalOffsetGL[ky] = offs;
                    }
                    else
                    {
                        HTTotalOffsetGL.Add(ky, offs);
                    }
                }
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog("FinacialReport.SetTotalOffsetGL:" + ex.Message);
            }
        }

        public static void Report1601(PackageBase package)
        {
            try
            {
                PublicVar.FillDebugLog(string.Format("FinacialReport.Report1601(0):Count={1}", package.DT.ToString(), ((P001601)package).Count));

                P001601 p1601 = (P001601)package;

                // A package without a detail array is ignored, and no completion message is
                // logged.
                if (p1601.p001601_2 == null) return;

                double GL = 0;
                foreach (P001601_2 d in p1601.p001601_2)
                {
                    // Only rows whose BrokerId+Account appears in PublicVar.AccountList are
                    // summed; other rows are skipped.
                    if (PublicVar.AccountList.Contains(d.BrokerId + d.Account))//同一個公司帳號
                    {
                        GL = 0;
                        PublicVar.FillDebugLog(p1601.ToLog());

                        // A Profit value that does not parse is skipped. A parsed value is added
                        // to the account's Finacial_B entry in htSum, which is looked up by
                        // Account alone. When htSum holds more than one entry, the same amount is
                        // also added to the 小計 entry. For example, rows of 100 and -30 for one
                        // account add 70 to both entries.
                        if (double.TryParse(d.Profit, out GL))
                        {
                            ((Finacial_B)OpenPosition.OpenPos.htSum[d.Account]).PrePrtLos += GL;
                            if (OpenPosition.OpenPos.htSum.Count > 1)
                            {
                                ((Finacial_B)OpenPosition.OpenPos.htSum["小計"]).PrePrtLos += GL;
                            }
                        }
                    }
                }
                // The message names only the first row's broker and account.
                if (p1601.p001601_2.Length > 0)
                {
                    PublicVar.FillMsgLog(string.Format("{0}-{1}取回留倉檔1601完成", p1601.p001601_2[0].BrokerId, p1601.p001601_2[0].Account, p1601.p001601_2.Length));
                }
                else
                {
                    PublicVar.FillMsgLog(string.Format("取回留倉檔1601完成"));
                }
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog("FinacialReport.Report1609:" + ex.Message);
            }
        }

        //原本呼叫1616來更新留倉檔, 20160105因為留倉檔要保持從大商檔取回的分單檔, 直接把1618(大商)的資料轉成1616, 故不呼叫1616了
        public static void Report1614(PackageBase package)
        {
            try
            {
                P001614 p1614 = (P001614)package;

                double SoftMargin = 0, OffsetGL = 0, strike = 0;//Strike是履約价格
                string prevSymbol = "", symbol = "";
                PositionKey key = null;
                char cp;
                PublicVar.FillDebugLog("TradeComTrade.Report1614(" + p1614.p001614_2.Length + ")");
                // Held on tct.HashOffsetGL for the whole update, so storing, updating OpenPosition
                // and raising the event form one step relative to other code that locks that
                // table.
                lock (PublicVar.tct.HashOffsetGL)
                {
                    // Only the first row is processed; an empty array returns without changes.
                    if (p1614.p001614_2.Length > 0)
                    {
                        P001614_2 d1 = p1614.p001614_2[0];
                        PublicVar.FillDebugLog("TradeComTrade.Report1614(" + d1.ComID + ")");

                        if (d1.ComID.StartsWith("*"))//未實現總損益
                        {
                            symbol = d1.ComID;
                            key = new PositionKey(d1.BrokerId, d1.Account, d1.Trader, d1.Exchange, symbol);
                        }
                        else
                        {
                            double.TryParse(d1.StrikePrice, out strike);
                            // An empty CP becomes 'F', so the lookup treats the row as a contract
                            // rather than an option.
                            cp = (d1.CP.Length > 0 ? d1.CP.ToCharArray()[0] : 'F');//F為合約
                            // Maps the exchange's product fields to the program's symbol and
                            // exchange. The symbol is then used in the per-symbol key, the
                            // PositionKey and the event.
                            CommodityBase cx = CommodityFunction.GetCommodityBase(PublicVar.tct.tfcom, d1.Exchange, d1.ComID, d1.ComYM, cp, strike);
                            symbol = cx.Symbol;
                            key = new PositionKey(d1.BrokerId, d1.Account, d1.Trader, cx.Exchange, symbol);
                        }

                        //未實現
                        OffsetGL = 0;
                        SoftMargin = 0;
                        // PRTLOS and OSPRTLOS_TWD must both parse, or the row is dropped. The
                        // total path stores only the OSPRTLOS_TWD value. The per-symbol path
                        // stores PRTLOS as offsetGL and OSPRTLOS_TWD as netOffsetGL.
                        if (double.TryParse(d1.PRTLOS, out OffsetGL))
                        {
                            if (double.TryParse(d1.OSPRTLOS_TWD, out SoftMargin))
                            {
                                if (symbol.StartsWith("*"))//未實現總損益
                                {
                                    FinacialReport.SetTotalOffsetGL(d1.BrokerId, d1.Account, SoftMargin);
                                    FinacialReport.PublishTotalOffsetGLReply(d1.BrokerId, d1.Account, SoftMargin);
                                }
                                else
                                {
                                    // The value is stored before the event is raised, so a handler
                                    // that calls GetOffsetGL with the same company, account and
                                    // symbol reads the new pair.
                                    FinacialReport.SetOffsetGL(d1.BrokerId, d1.Account, symbol, OffsetGL, SoftMargin);
                                    OpenPosition.SetOffsetGL(key, OffsetGL, SoftMargin);
                                    FinacialReport.PublishOffsetGLReply(d1.BrokerId, d1.Account, symbol, OffsetGL, SoftMargin);
                                }
                                if (PublicVar.tct.HashOffsetGL.Contains(prevSymbol))
                                {
                                    PublicVar.tct.HashOffsetGL[prevSymbol] = OffsetGL;
                                }
                            }
                        }
                    }
                    else return;
                }
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog("FinacialReport.Report1614:" + ex.Message);
            }
        }

        public static void Report1618(PackageBase package)
        {
            try
            {
                // A null detail array returns early, so On1609RecvFinishingEvent is not raised for
                // that package.
                P001618 p1618 = (P001618)package;
                if (p1618.p001618_2 == null) return;

                foreach (P001618_2 d in p1618.p001618_2)
                {
                    OpenPositionDetail.FillPositForPLSub(d);
                }

                if (p1618.p001618_2.Length > 0)
                {
                    PublicVar.FillMsgLog(string.Format("{0}-{1}取回留倉檔1618({2})完成", p1618.p001618_2[0].BrokerId, p1618.p001618_2[0].Account, p1618.p001618_2.Length));
                }
                else
                {
                    PublicVar.FillMsgLog(string.Format("取回留倉檔1618完成"));
                }
                // Raised only after every row has been handed to OpenPositionDetail; it receives
                // the 1618 package itself.
                PublicVar.On1609RecvFinishingEvent(package);
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog("FinacialReport.Report1618:" + ex.Message);
            }
        }

        /// <summary>
        /// 把1618的資料轉成1616留倉檔
        /// </summary>
        /// <param name="p1618"></param>
        private static void FillPosition1616(P001618 p1618)
        {
            // One P001616 collects all merged rows and is passed to Report1616 at the end, so
            // positions are set once per 1618 package.
            P001616 p1616 = new P001616();
            bool exist;
            // Convert.ToDecimal uses the current culture and throws on text it cannot parse. This
            // method has no try block, so such an exception leaves before Report1616 runs.
            decimal oldQty, newqy;
            foreach (P001618_2 d in p1618.p001618_2)
            {
                exist = false;

                // Rows that carry a ComID2 are left out of the result entirely.
                if (d.ComID2 == null)//沒有合約 OID
                {
                    //檢查是否與某個1616留倉檔的部位相同, 若有則合併
                    if (p1616.p001616_2 != null && p1616.p001616_2.Length > 0)
                    {
                        foreach (P001616_2 op in p1616.p001616_2)
                        {
                            // A match needs the same broker, account, trader, commodity type, id,
                            // year-month, call/put and strike. The char fields of the 1618 row are
                            // compared as strings.
                            if (op.BrokerId == d.BrokerId && op.Account == d.Account
                                            && op.Trader == d.Trader && op.ComType == d.ComType.ToString() && op.ComID == d.ComID
                                            && op.ComYM == d.ComYM && op.CP == d.CP.ToString() && op.StrikePrice == d.StrikePrice)
                            {
                                //第一筆TX多單1口@9000，第二筆TX空單1口@9050，加總後成為Pos TX空單0口@0(因為Price為0)
                                //多空相減

                                oldQty = Convert.ToDecimal(op.OTQty);
                                newqy = Convert.ToDecimal(d.Qty);

                                // Sells count as negative quantity, so opposite sides of the same
                                // position net against each other.
                                if (d.BS == 'S') newqy *= -1;
                                if (op.BS == "S") oldQty *= -1;

                                // Prices are weighted by signed quantity and divided by the
                                // absolute net. For example, an existing B 2 @ 100 plus a new S 1
                                // @ 110 gives oldQty 2, newqy -1 and DealPrice (200 - 110) / 1 =
                                // 90, with BS B and OTQty 1.
                                if ((oldQty + newqy) != 0)
                                {
                                    op.DealPrice = ((Convert.ToDecimal(op.DealPrice) * oldQty +
                                                                        Convert.ToDecimal(d.DealPrice) * newqy) / Math.Abs(oldQty + newqy)).ToString();
                                    op.MPrice = ((Convert.ToDecimal(op.MPrice) * oldQty +
                                                    Convert.ToDecimal(d.MPrice) * newqy) / Math.Abs(oldQty + newqy)).ToString();
                                    op.TrdPrice = ((Convert.ToDecimal(op.TrdPrice) * oldQty +
                                                    Convert.ToDecimal(d.TrdPrice) * newqy) / Math.Abs(oldQty + newqy)).ToString();
                                }
                                else
                                {
                                    op.DealPrice = "0.0";
                                    op.MPrice = "0.0";
                                    op.TrdPrice = "0.0";
                                }
                                // A zero net is stored as side S with quantity 0.
                                if ((oldQty + newqy) > 0) op.BS = "B";
                                else op.BS = "S";
                                op.OTQty = Math.Abs(oldQty + newqy).ToString();

                                // PRTLOS is summed whenever rows merge, even when the net quantity
                                // is zero.
                                op.PRTLOS = (Convert.ToDecimal(d.PRTLOS) + Convert.ToDecimal(op.PRTLOS)).ToString();

                                exist = true;
                                break;
                            }
                        }
                    }
                    if (!exist)//此留倉檔部位第一次有
                    {
                        P001616_2 newd = new P001616_2();
                        newd.Account = d.Account;
                        newd.BrokerId = d.BrokerId;
                        newd.BS = d.BS.ToString();
                        newd.ComID = d.ComID;
                        newd.ComType = d.ComType.ToString();
                        newd.ComYM = d.ComYM;
                        newd.CP = d.CP.ToString();
                        newd.Currency = d.Currency;
                        newd.DealPrice = d.DealPrice;
                        newd.DeliveryDate = d.DeliveryDate;
                        newd.Exchange = d.Exchange;
                        newd.Group = d.Group;
                        newd.MPrice = d.MPrice;
                        newd.OTQty = d.Qty;
                        newd.PRTLOS = d.PRTLOS;
                        newd.StrikePrice = d.StrikePrice;
                        newd.Trader = d.Trader;
                        newd.TrdPrice = d.TrdPrice;

                        // The array is rebuilt through a list for each new position, so later rows
                        // in this loop can match against it.
                        List<P001616_2> newList = null;
                        if (p1616.p001616_2 != null)
                            newList = p1616.p001616_2.ToList();
                        else newList = new List<P001616_2>();
                        newList.Add(newd);

                        p1616.p001616_2 = newList.ToArray();
                    }
                }
            }

            Report1616(p1616);//呼叫1616來更新留倉檔
        }

        public static void Report1624(PackageBase package)
        {
            try
            {
                P001624 p1624 = (P001624)package;
                // With no detail array, nothing is logged and On1624RecvFinishingEvent is not
                // raised.
                if (p1624.p001624_2 == null) return;
                if (p1624.p001624_2.Length > 0)
                {
                    PublicVar.FillMsgLog(string.Format("{0}-{1}取回平倉明細1624({2})完成", p1624.p001624_2[0].BrokerId, p1624.p001624_2[0].Account, p1624.p001624_2.Length));
                }
                else
                {
                    PublicVar.FillMsgLog(string.Format("取回平倉明細1624完成"));
                }
                PublicVar.On1624RecvFinishingEvent(package);
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog("FinacialReport.Report1624:" + ex.Message);
            }
        }

        public static void Report1616(PackageBase package)
        {
            try
            {
                P001616 p1616 = (P001616)package;
                // Positions are set even when the detail array is null or empty; only the log text
                // differs.
                OpenPosition.SetOpenPositionSub(p1616);
                if (p1616.p001616_2 != null && p1616.p001616_2.Length > 0)
                    PublicVar.FillMsgLog(string.Format("{0}-{1}取回留倉檔1616({2})完成", p1616.p001616_2[0].BrokerId, p1616.p001616_2[0].Account, p1616.p001616_2.Length));
                else
                {
                    PublicVar.FillMsgLog(string.Format("取回留倉檔1616完成"));
                }
                // Raised after the positions are set. It is skipped if SetOpenPositionSub or the
                // logging throws.
                PublicVar.On1607RecvFinishingEvent();

            }
            catch (Exception ex) 
            {
                PublicVar.FillDebugLog("FinacialReport.Report1616:" + ex.Message);
            }
        }

        public static void Report1626(PackageBase package)
        {
            try 
            {

                P001626 p1626 = (P001626)package;
                // A null detail array does nothing; otherwise each row goes to
                // QueryObjects.MarginReport in order.
                if (p1626.p001626_2 != null)
                {
                    foreach (P001626_2 d in p1626.p001626_2)
                    {
                        QueryObjects.MarginReport(d);
                    }
                }
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog("FinacialReport.Report1626:" + ex.Message);
            }
        }
    }
}
