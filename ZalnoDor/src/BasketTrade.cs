/*
 * Keeps named baskets of order lines in memory, saves them to an XML file under the export path,
 * and turns them into new orders through PublicVar.tct.TradeNewOrder. BasketTradeSet holds one
 * line, and BasketTrade maps each strategy name to its list of lines. The constructor builds the
 * map and then calls LoadSetting, which fills it at most once and only when PublicVar.tct.tfcom is
 * set. SendOrder either sends one line, using and then resetting its custom values, or sends every
 * checked line scaled by a factor. SaveSetting writes the map in the same row layout that
 * LoadSetting reads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

namespace ZalnoDor
{
    /// <summary>
    /// One order line of a basket. Price and Qty are the stored values; CustomPrice and CustomQty
    /// start equal to them and can be changed for a single send. Check starts true, so new lines
    /// are included in the batch SendOrder.
    /// </summary>
    public class BasketTradeSet 
    {
        ixsaFen.CommodityBase _CB;
        double _price;
        int _qty;
        BasketTrade.TIF  _tif;
        BasketTrade.PositionEffect _effect;
        BasketTrade.MarketFlag _flag;
        bool _check = true;
        int _customQty;
        double _customPrice;

        public ixsaFen.CommodityBase Commodity
        {
            get { return _CB; }
            set { _CB = value; }
        }

        public double Price
        {
            get { return _price; }
            // Setting Price also overwrites CustomPrice, so any pending custom price is lost; this
            // is how lines loaded in LoadSetting get matching custom values.
            set {
                _price = value;
                _customPrice = value; 
            }
        }

        public int Qty
        {
            get { return _qty; }
            // Setting Qty also resets CustomQty. The sign of the quantity can flip the side in
            // SendOrder.
            set {
                _qty = value;
                _customQty = value;
            }
        }

        public int CustomQty
        {
            get { return _customQty; }
            set { _customQty = value; }
        }

        public double CustomPrice
        {
            get { return _customPrice; }
            set { _customPrice = value; }
        }
        /// <summary>
        /// Time-in-force for the line, mapped to "R", "F" or "I" when sending.
        /// </summary>
        public BasketTrade.TIF RIF
        {
            get { return _tif; }
            set { _tif = value; }
        }

        public BasketTrade.PositionEffect Effect
        {
            get { return _effect; }
            set { _effect = value; }
        }

        public BasketTrade.MarketFlag Flag
        {
            get { return _flag; }
            set { _flag = value; }
        }

        public bool Check
        {
            get { return _check; }
            set { _check = value; }
        }
    }

    public class BasketTrade
    {
        public enum Side
        { 
            Buy = 0,
            Sell = 1,
        }

        public enum PositionEffect
        { 
            Auto = 0,
            Open = 1,
            Close = 2,
            DayTrade  = 3,
        }

        public enum TIF
        {
            ROD = 0,
            FOK = 1,
            IOC = 2,
        }

        public enum MarketFlag
        { 
            Limit = 0,
            Market = 1,
        }

        /// <summary>
        /// Set by LoadSetting before the file is read, so loading happens at most once per
        /// instance, even when the file is missing. Code outside can clear it to allow another
        /// load.
        /// </summary>
        public bool ReadXmlFlag = false;

        /// <summary>
        /// Maps a strategy name to its order lines. Lists passed in are stored by reference, so
        /// later changes by the caller show up here.
        /// </summary>
        Dictionary<string, List<BasketTradeSet>> BasketTradeList;

        public BasketTrade() 
        {
            BasketTradeList = new Dictionary<string, List<BasketTradeSet>>();
            // Loads nothing if PublicVar.tct.tfcom is still null at construction. A later
            // LoadSetting call can still fill the map because ReadXmlFlag was not set.
            LoadSetting();
        }

        ~BasketTrade() 
        {
           
            BasketTradeList.Clear();
        }

        /// <summary>
        /// A name that already exists is left unchanged and the call does nothing; use
        /// ModifyBasketTrade to replace it.
        /// </summary>
        public void AddBasketTrade(string StrategyName, List<BasketTradeSet> set )
        {
            //檢查重複
            if (BasketTradeList.ContainsKey(StrategyName))
            {
                return;
            }

            BasketTradeList.Add(StrategyName, set);
        }

        public void RemoveBasketTrade(string StrategyName)
        {
            if (BasketTradeList.ContainsKey(StrategyName))
            {
                BasketTradeList.Remove(StrategyName);
            }
        }

        /// <summary>
        /// Replaces the list only for an existing name; an unknown name is ignored, not added.
        /// </summary>
        public void ModifyBasketTrade(string StrategyName, List<BasketTradeSet> set)
        {
            if (BasketTradeList.ContainsKey(StrategyName))
            {
                BasketTradeList[StrategyName] = set;
            }
        }

        /// <summary>
        /// Returns a new list holding the same BasketTradeSet objects. Adding or removing entries
        /// does not change the stored basket, but editing an item does. Returns null for an unknown
        /// name.
        /// </summary>
        public List<BasketTradeSet> GetBasketSet(string StrategyName)
        {
            if (BasketTradeList.ContainsKey(StrategyName))
            {
                 
                return BasketTradeList[StrategyName].ToList<BasketTradeSet>();
            }

            return null;
        }

        /// <summary>
        /// Names are sorted with the default string comparison before they are returned.
        /// </summary>
        public List<string> GetAllStrategyName()
        {
            List<string> ret = new List<string>();
            
            foreach (KeyValuePair<string, List<BasketTradeSet>>  kp in BasketTradeList)
            {
                ret.Add(kp.Key);
            }
            ret.Sort();
            return ret;
        }

        /// <summary>
        /// Sends the single line at position idx. An unknown name or an out-of-range index returns
        /// without sending.
        /// </summary>
        public void SendOrder(string StrategyName, Side BS, string effect, string company, string account, string trader, int idx)
        {
            if (!BasketTradeList.ContainsKey(StrategyName))
            {
                return;
            }

            List<BasketTradeSet> TempList = BasketTradeList[StrategyName];
            if (idx < 0 || idx >= TempList.Count)
            {
                return;
            }

            BasketTradeSet BsItem = TempList[idx];

            string TradeSide = "";
            string TradeTIF = "";

            
            // The side comes from the requested side combined with the sign of CustomQty: Buy with
            // -3 gives "S", and Sell with -3 gives "B". A CustomQty of 0 matches neither branch
            // and leaves TradeSide empty.
            if ( ( BS == Side.Buy && BsItem.CustomQty > 0 ) || (BS== Side.Sell && BsItem.CustomQty < 0))
            {
                TradeSide = "B";
            }
            else if ((BS == Side.Sell && BsItem.CustomQty > 0) || (BS == Side.Buy && BsItem.CustomQty < 0))
            {
                TradeSide = "S";
            }

            if (BsItem .RIF == TIF.ROD)
            { 
                TradeTIF="R";
            }
            else if (BsItem.RIF == TIF .IOC )
            {
                TradeTIF = "I";
            }
            else if (BsItem.RIF == TIF.FOK)
            {
                TradeTIF = "F";
            }

            
            // Returning here also skips the reset at the end, so a non-Timex line keeps its custom
            // values.
            if (!BsItem.Commodity.IsTimexCommodity)
                return;

            // The order type here is chosen by price alone, not by the line's Flag. A zero price
            // sends a market order "M", with ROD turned into "I". Any other price sends a limit
            // order "L" with the line's own time-in-force. Example: price 0 with FOK sends "M"
            // with "F".
            if (BsItem.CustomPrice ==0 && TradeTIF =="R")
            {
                PublicVar.tct.TradeNewOrder(BsItem.Commodity, company, account, trader, "M", effect, BsItem.CustomPrice, Math.Abs(BsItem.CustomQty), TradeSide, "I");
            }
            else
            {
                if (BsItem.CustomPrice == 0)
                {

                    PublicVar.tct.TradeNewOrder(BsItem.Commodity, company, account, trader, "M", effect, BsItem.CustomPrice, Math.Abs(BsItem.CustomQty), TradeSide, TradeTIF);
                }
                else
                {

                    PublicVar.tct.TradeNewOrder(BsItem.Commodity, company, account, trader, "L", effect, BsItem.CustomPrice, Math.Abs(BsItem.CustomQty), TradeSide, TradeTIF);
                }
            }

            // After sending, the custom values go back to the stored Price and Qty, so a custom
            // edit applies to one send only.
            BsItem.CustomPrice = BsItem.Price;
            BsItem.CustomQty = BsItem.Qty;

        }

        /// <summary>
        /// Sends every checked line of the basket, with each quantity multiplied by factor. The
        /// custom values are reset to the stored ones first, so custom edits are not used on this
        /// path.
        /// </summary>
        public void SendOrder(string StrategyName, int factor, Side BS, string effect, string company, string account, string trader)
        {
            if (!BasketTradeList.ContainsKey(StrategyName))
            {
                return;
            }
     
            List <BasketTradeSet> TempList = BasketTradeList[StrategyName];
            string TradeSide ;
            string TradeTIF ;
            string TradeFlag ;

            foreach (BasketTradeSet  Item in TempList )
            {
                if (Item.Check)
                {
                    TradeSide = "";
                    TradeTIF = "";
                    TradeFlag = "";
                    Item.CustomPrice = Item.Price;
                    Item.CustomQty = Item.Qty;

                    // Unlike the single-line SendOrder, the order type here follows the line's
                    // Flag.
                    if (Item.Flag  == MarketFlag.Limit )
                    {
                        TradeFlag = "L";
                    }
                    else if (Item.Flag == MarketFlag.Market)
                    {
                        TradeFlag = "M";                    
                    }

                    if ((BS == Side.Buy  &&  Item.CustomQty> 0) || (BS == Side.Sell && Item.CustomQty < 0))
                    {
                        TradeSide = "B";
                    }
                    else if ((BS == Side.Sell  && Item.CustomQty >0) || (BS== Side.Buy  && Item.CustomQty <0))
                    {
                        TradeSide = "S";
                    }

                    if (Item.RIF == TIF.ROD)
                    {
                        TradeTIF = "R";
                    }
                    else if (Item.RIF == TIF.IOC)
                    {
                        TradeTIF = "I";
                    }
                    else if (Item.RIF == TIF.FOK)
                    {
                        TradeTIF = "F";
                    }

                    
                    // This skips the item, so one non-Timex item does not stop the items after it
                    // from being sent.
                    if (!Item.Commodity.IsTimexCommodity)
                        continue;

                    // A zero price with ROD is still sent as market with "I", overriding both Flag
                    // and TIF. Example: Qty -2, factor 3 and Buy give side "S" and quantity 6.
                    if (Item.Price == 0 && TradeTIF =="R")
                    {
                        PublicVar.tct.TradeNewOrder(Item.Commodity, company, account, trader, "M", effect, Item.CustomPrice, Math.Abs(Item.CustomQty * factor), TradeSide, "I");
                    }
                    else
                    {
                        PublicVar.tct.TradeNewOrder(Item.Commodity, company, account, trader, TradeFlag, effect, Item.CustomPrice, Math.Abs(Item.CustomQty * factor), TradeSide, TradeTIF);
                    }
                }

            }
        }

        /// <summary>
        /// Writes one row per line, keyed by strategy name and by Sn, the line's index in its list.
        /// Enum values are written by name, so LoadSetting can match the same strings.
        /// </summary>
        public void SaveSetting()
        {
            //https://docs.microsoft.com/en-us/dotnet/framework/winforms/controls/tutorial-save-and-load-datatable-xml-file
            DataTable bdt = new DataTable("BasketTrade");


            bdt.PrimaryKey = new System.Data.DataColumn[2]{
                          bdt.Columns["StrategyName"],
                          bdt.Columns["Sn"]
                         };
            
            bdt.Columns.Add("StrategyName", System.Type.GetType("System.String"));
            bdt.Columns.Add("Sn", System.Type.GetType("System.Int32"));
            bdt.Columns.Add("Symbol", System.Type.GetType("System.String"));
            bdt.Columns.Add("Price", System.Type.GetType("System.Double"));
            bdt.Columns.Add("Qty", System.Type.GetType("System.Int32"));
            bdt.Columns.Add("Tif", System.Type.GetType("System.String"));
            bdt.Columns.Add("Effect", System.Type.GetType("System.String"));
            bdt.Columns.Add("Flag", System.Type.GetType("System.String"));

            foreach (KeyValuePair<string, List<BasketTradeSet>> kp in BasketTradeList)
            {
                string key = kp.Key;
                List<BasketTradeSet> list = kp.Value;

                for (int t = 0; t < list.Count; t++)
                {
                    DataRow dr = bdt.NewRow();
                    dr["StrategyName"] = key;
                    dr["Sn"] = t;
                    dr["Symbol"] = list[t].Commodity.Symbol;
                    dr["Price"] = list[t].Price.ToString();
                    dr["Qty"] = list[t].Qty.ToString();
                    dr["Tif"] = list[t].RIF.ToString();
                    dr["Effect"] = list[t].Effect.ToString();
                    dr["Flag"] = list[t].Flag.ToString();
                    bdt.Rows.Add(dr);                    
                }
            }

            string filename = "BasketTrade.xml";
            // Any existing file is deleted first, so WriteXml writes a fresh file at the same
            // path.
            if (System.IO.File.Exists(ixsaFen.Variables.pathExport + @"\" + filename))
            {
                System.IO.File.Delete(ixsaFen.Variables.pathExport + @"\" + filename);
            }

            bdt.WriteXml(ixsaFen.Variables.pathExport + @"\" + filename);

            
        }

        /// <summary>
        /// Fills the map from the XML file. Rows are appended to each strategy's list in file
        /// order; Sn is not used to order them.
        /// </summary>
        public void LoadSetting()
        {
            if (PublicVar.tct.tfcom == null || ReadXmlFlag )
            {
                return;
            }

            // Set before the file check, so a missing file still counts as loaded.
            ReadXmlFlag = true;
            DataTable bdt = new DataTable("BasketTrade");

            bdt.PrimaryKey = new System.Data.DataColumn[2]{
                          bdt.Columns["StrategyName"],
                          bdt.Columns["Sn"]
                         };

            bdt.Columns.Add("StrategyName", System.Type.GetType("System.String"));
            bdt.Columns.Add("Sn", System.Type.GetType("System.Int32"));
            bdt.Columns.Add("Symbol", System.Type.GetType("System.String"));
            bdt.Columns.Add("Price", System.Type.GetType("System.Double"));
            bdt.Columns.Add("Qty", System.Type.GetType("System.Int32"));
            bdt.Columns.Add("Tif", System.Type.GetType("System.String"));
            bdt.Columns.Add("Effect", System.Type.GetType("System.String"));
            bdt.Columns.Add("Flag", System.Type.GetType("System.String"));

            string filename = "BasketTrade.xml";
            if (System.IO.File.Exists(ixsaFen.Variables.pathExport + @"\" + filename))
            {
                bdt.ReadXml(ixsaFen.Variables.pathExport + @"\" + filename);
            }

            // Names already in the map, such as ones added before this call, get the loaded rows
            // appended to their existing list.
            foreach (DataRow dr in bdt.Rows)
            {
                string key = dr["StrategyName"].ToString();
                if (!BasketTradeList.ContainsKey(key))
                {
                    BasketTradeList.Add(key, new List<BasketTradeSet>());
                }

                BasketTradeSet item = new BasketTradeSet();
                item.Commodity = ixsaFen.CommodityFunction.GetCommodityBase( PublicVar.tct.tfcom, dr["Symbol"].ToString());
                item.Price = Convert.ToDouble( dr["Price"].ToString());
                item.Qty = Convert.ToInt32(dr["Qty"].ToString());

                // A Tif, Effect or Flag string that matches none of the cases below leaves the
                // enum at its zero value: ROD, Auto or Limit.
                if (dr["Tif"].ToString() == "ROD")
                {
                    item.RIF = TIF.ROD;
                }
                else if (dr["Tif"].ToString() == "IOC")
                {
                    item.RIF = TIF.IOC;
                }
                else if  (dr["Tif"].ToString() == "FOK")
                {
                    item.RIF = TIF.FOK;
                }

                if (dr["Effect"].ToString() == "Auto")
                {
                    item.Effect = PositionEffect.Auto;
                }
                else if (dr["Effect"].ToString() == "Open")
                {
                    item.Effect = PositionEffect.Open;
                }
                else if (dr["Effect"].ToString() == "Close")
                {
                    item.Effect = PositionEffect.Close;
                }
                else if (dr["Effect"].ToString() == "DayTrade")
                {
                    item.Effect = PositionEffect.DayTrade;
                }

                if (dr["Flag"].ToString() == "Market")
                {
                    item.Flag = MarketFlag.Market;
                }
                else if (dr["Flag"].ToString() == "Limit")
                {
                    item.Flag = MarketFlag.Limit;
                }

                BasketTradeList[key].Add(item);
            }
        }
    }
}
