/*
 * Keeps one account's open-position detail records keyed by Key2 and prices a quantity against
 * them. Add stores or replaces a record under a lock on the dictionary. GetAveragePrice walks the
 * records from the highest key down and weights each open price by the quantity that record
 * supplies until the requested quantity is covered. It then removes from the group every record
 * after the one that completed the quantity and returns the rounded weighted average.
 */
using System;
using System.Collections.Generic;

namespace ixsaFen
{
    public class PositionDetailGroup
    {
        #region property

        public string AccountKey
        {
            get { return accountKey; }
        }
        public string AreaCode
        {
            get { return areaCode; }
        }

        #endregion
        
        #region "fields"
        private string accountKey = "";
        private string areaCode = "I";
        #endregion

        #region "variable"

        /// <summary>
        /// Key = PositionDetailObj.Key2
        /// value = PositionDetailObj
        /// </summary>
        private Dictionary<string, PositionDetailObj> DTPositionDetail = new Dictionary<string, PositionDetailObj>();

        #endregion

        public PositionDetailGroup(string argAccountKey, string argAreaCode)
        {
            accountKey = argAccountKey;
            areaCode = argAreaCode;
        }

        #region public method

        public int Count
        {
            get { return DTPositionDetail.Count; }
        }

        /// <summary>
        /// A second record with the same Key2 replaces the first, so Count never holds duplicates;
        /// any exception is logged, not thrown.
        /// </summary>
        public void Add(PositionDetailObj obj)
        {
            try
            {
                lock (DTPositionDetail)
                {
                    if (DTPositionDetail.ContainsKey(obj.Key2))
                    {
                        DTPositionDetail[obj.Key2] = obj;
                    }
                    else
                    {
                        DTPositionDetail.Add(obj.Key2, obj);
                    }
                }
            }
            catch (Exception ex)
            {
                Function.FillDebugLog("PositionDetailGroup.Add:" + ex.Message);
            }
        }

        /// <summary>
        /// Returns 0 when the group is empty, when ioqty is 0, or when an exception occurs before
        /// the average is set. A denominator above 1 routes prices through the Function
        /// foreign-commodity helpers; 1 or less uses the raw open prices.
        /// </summary>
        public double GetAveragePrice(int ioqty, int denominator)
        {
            double avgPrice = 0;
            try
            {
                // The keys are sorted with the default string comparer and then reversed, so the
                // largest key is consumed first.
                List<string> list = new List<string>(DTPositionDetail.Keys);
                list.Sort();

                string[] keyarray = list.ToArray();
                Array.Reverse(keyarray);
                int totalqty = 0;
                int leaveqty = 0;
                int hitindex = 0;
                double matchamt = 0;

                for (int j = 0; j < keyarray.Length; j++)
                {
                    PositionDetailObj objArray = DTPositionDetail[keyarray[j]];
                    // This is the quantity still needed. A record with more open quantity than
                    // this contributes only the remainder, and the record itself is left
                    // unchanged.
                    leaveqty = ioqty - totalqty;
                    if (leaveqty > objArray.OpenQty)
                    {
                        if (denominator > 1)
                        {
                            matchamt += Function.GetForeignCommodityDecimalPrice(objArray.OpenPrice, denominator) * objArray.OpenQty;  
                        }
                        else
                        {
                            matchamt += objArray.OpenPrice * objArray.OpenQty;
                        }
                        totalqty += objArray.OpenQty;

                        Function.FillDebugLog(String.Format("[Match] SUM leaveqty > openqty [{0}/{1}] : key = {2}, matchamt = {3}, Price = {4}, Qty = {5}, TotalQty = {6}", (j + 1).ToString(), keyarray.Length.ToString(),
                            keyarray[j], matchamt, objArray.OpenPrice.ToString(), objArray.OpenQty.ToString(), totalqty));
                    }
                    else
                    {
                        if (denominator > 1)
                        {
                            matchamt += Function.GetForeignCommodityDecimalPrice(objArray.OpenPrice, denominator) * leaveqty;
                        }
                        else
                        {
                            matchamt += objArray.OpenPrice * leaveqty;
                        }
                        totalqty += leaveqty;

                        Function.FillDebugLog(String.Format("[Match] SUM [{0}/{1}] : key = {2}, matchamt = {3}, Price = {4}, Qty = {5}, TotalQty = {6}", (j + 1).ToString(), keyarray.Length.ToString(),
                            keyarray[j], matchamt, objArray.OpenPrice.ToString(), objArray.OpenQty.ToString(), totalqty));
                    }

                    // A zero total after a record, as with ioqty 0, leaves hitindex at 0, so the
                    // removal loop below clears every record.
                    if (totalqty == 0)
                    {
                        hitindex = 0;
                        break;
                    }

                    // Example: the first two records in key order are 100×2 and 110×3, with ioqty
                    // 4. They give 200+220=420 over 4, hitindex 2 and an average of 105.
                    if (totalqty >= ioqty)
                    {
                        hitindex = j + 1;
                        break;
                    }
                }

                // Records from hitindex onward were not visited. If the quantity is never covered,
                // hitindex stays 0 and all records are removed.
                for (int k = hitindex; k < keyarray.Length; k++)
                {
                    DTPositionDetail.Remove(keyarray[k]);
                }

                if (totalqty > 0)
                {
                    if (denominator > 1)
                    {
                        avgPrice = Function.GetForeignCommodityAveragePrice(areaCode, matchamt, totalqty, denominator);
                    }
                    else
                    {
                        int digit = 5;  //最後輸出要至第五位
                        // The result keeps five decimals with midpoints rounded away from zero,
                        // e.g. 10/3 gives 3.33333.
                        avgPrice = Math.Round(matchamt / totalqty, digit, MidpointRounding.AwayFromZero);
                        Function.FillDebugLog("[Match] matchamt = " + matchamt.ToString() + " totalqty = " + totalqty.ToString() + " avgPrice = " + avgPrice.ToString());
                    }
                }

            }
            catch (Exception ex)
            {
                Function.FillDebugLog("PositionDetailGroup.GetAveragePrice:" + ex.Message);
            }
            return avgPrice;
        }

        #endregion
    }
}
