/*
 * Holds the option commodity name lists shared with the caller, hands out one clsOption per
 * three-character prefix, and builds filtered lists of TX names. GetCommodityList reads
 * '|'-separated product records from tfcom and sorts each name into list 1 or list 2 by its type
 * code. GetComList and GetSpecialFeet2Comid read those same lists, so what they return depends on
 * what was added before. GetOptionClass caches options in dictComDetail and also swaps the tfcom
 * used by the rest of the class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Intelligence;
using Smart;
using System.Windows.Forms;

namespace ixsaFen
{
    public class clsOptionManager
    {
        private clsOption workOpt;

        private TaiFexCom tfcom;

        private List<string> ListComId1 = new List<string>();        //一般選擇權 之 商品名稱

        private List<string> ListComId2 = new List<string>();        //特殊選擇權 之 商品名稱

        /// <summary>
        /// Codes that GetCommodityList leaves out of ListComId1 when they appear in a record.
        /// </summary>
        private List<string> listIndex1 = new List<string>() { "TXO", "TX1", "TX2", "TX3", "TX4", "TX5" };


        private List<string> listIndex2 = new List<string>();

        private Dictionary<string, clsOption> dictComDetail = new Dictionary<string, clsOption>();

        public clsOptionManager(TaiFexCom taiFexCom, List<string> ListComId7, List<string> ListComId8)
        {
            this.tfcom = taiFexCom;
            // Keeps the caller's list objects rather than copies, so names added here show up in
            // the caller's lists too.
            this.ListComId1 = ListComId7;
            this.ListComId2 = ListComId8;

        }

        private void GetCommodityList()
        {
            // Each entry is one record; only fields 1, 2 and 3 are read below.
            List<string> commodityList = tfcom.GetProcuctBaseList(MARKET_KIND.MARKET_KIND_FOREIGN_EXCHANGE, MARKET_FLAG.MARKET_FLAG_TRADING);

            for (int i = 0; i < commodityList.Count; i++)
            {
                //索引:  0         1       2         3            4        5         6       7       8        9          12     13
                //商品| 網站用代號 | 商品名稱 | 商品類別 | 結算日期 | 下單成交註記 | 契約值 | 跳動點 | 跳動值 | 對應OPT代號 | 可用 | 註解: 1.是否為特殊商品 2.屬於那一種期貨 3.最後交易日
                string[] commodityDetail = commodityList[i].Split('|');

                // Example: field 1 "ABC" and field 2 "DEF" give "ABC DEF".
                string comName = commodityDetail[1] + " " + commodityDetail[2];     //取 可交易::商品代號 + " " + 對應OPT代號
                //------
                string IsSpecial = commodityDetail[3];
                // Type codes "1" and "7" go to list 1, "2" and "3" to list 2; any other code is
                // dropped.
                if (IsSpecial == "1" || IsSpecial == "7")
                { //一般較特殊
                    int indexPos = listIndex1.IndexOf(commodityDetail[1]);   //撈出之商品名稱, 是否存在於自訂義陣  List listIndex1
                    // Only codes missing from listIndex1 are added. A name already in the list is
                    // skipped; the Insert branch needs a non-negative indexPos.
                    if (indexPos < 0)
                    {
                        // The Contains check keeps duplicate names out of ListComId1.
                        if (!ListComId1.Contains(comName))
                            ListComId1.Add(comName);

                        else if (indexPos >= 0)
                            ListComId1.Insert(indexPos, comName);
                    }
                }
                else if (IsSpecial == "2" || IsSpecial == "3")
                {//指數型及股票類之選擇權
                    // No duplicate check here, so a repeated record adds the same name again.
                    ListComId2.Add(comName);
                }
                //-----end
            }
        }

        public List<string> GetComList(int contracttype)
        {
            // Any value other than 1, including 0, returns the second list; the live list is
            // returned, not a copy.
            if (1==contracttype)        //一般選擇權(增搜 TX1 TX2 TX3 TX4  TX5)
                return ListComId1;
            else
                return ListComId2;
        }

        public clsOption GetOptionClass(string comname, TaiFexCom taiFcom)
        {
            // The cache key is the first three characters, so "TXO A" and "TXO B" share one
            // clsOption; a name shorter than three characters throws.
            string indexname = comname.Substring(0, 3);
            // Replaces tfcom for the whole manager, including later GetCommodityList calls.
            tfcom = taiFcom;

            clsOption o;
            if (!this.dictComDetail.TryGetValue(indexname, out o))
            {
                // Built only on the first request for a prefix; later calls return the cached
                // object even when a different taiFcom is passed.
                o = new clsOption(indexname, tfcom);
                this.dictComDetail.Add(indexname, o);
            }
            return o;
            
        }//end public optionclass GetOptionClass(string comname)

        public bool GetSpecialFeet2Comid(string comid, out List<string> comid2)
        {
            //給定與 TX* 臺指選程相關之 可交易商品代號, 改找對應OPT代號(查出與此有篇差值之契約)
            bool ret = false;
            comid2 = null;

            //TX1-201606
            string num = comid.Substring(2, 1);
            // num is the third character, so comid needs at least three characters.
            if (comid.Substring(0, 2) == "TX")
            {
                comid2 = new List<string>();
                for (int i = 0; i < this.ListComId1.Count; i++)
                {
                    // TXO always passes; other entries need a digit unlike num. With num "1", TX1
                    // is skipped and TX2 to TX5 kept; with "2", TX1 and TX2 are skipped; with "O",
                    // TX1 and TX2 are skipped.
                    if (this.ListComId1[i].Substring(0, 2) == "TX")
                    {
                        //只要不會跟差異之契約名稱(TX1-201606)一樣, 就加 進來吧
                        if (this.ListComId1[i].Substring(2, 1) == "O"
                          || ((num != this.ListComId1[i].Substring(2, 1))
                            && (num != "O" || Convert.ToInt16(this.ListComId1[i].Substring(2, 1)) >= 3)
                            && (num != "1" || Convert.ToInt16(this.ListComId1[i].Substring(2, 1)) >= 2)
                            && (num != "2" || Convert.ToInt16(this.ListComId1[i].Substring(2, 1)) >= 3)))
                        {
                            comid2.Add(this.ListComId1[i]);
                        }
                    }


                }
                // True whenever comid starts with "TX", even if comid2 ends up empty; otherwise
                // comid2 stays null.
                ret = true;
            }


            return ret;
        }

    }//end class clsOptionManager

}
