/*
 * Sends grouped orders that fan one order request out to several accounts, and tracks those groups
 * by symbol. GroupTradeManager builds a GroupTradeObj, has it send its orders, then files it in a
 * per-symbol list so later delete calls can reach every group for a symbol, or only those at a
 * given price. SendOrder places one order for each AccountInfo, scaling quantity by that account's
 * per-set size, and records each result as a PhysicalOrder holding the returned request id.
 */
using System.Collections.Generic;
using ixsaFen;

namespace ZalnoDor
{
    public class GroupTradeManager
    {
        /// <summary>
        /// Key is the symbol; each list keeps every group sent for that symbol, in send order.
        /// Lists are never removed here, so entries stay after their orders are deleted.
        /// </summary>
        Dictionary<string, List<GroupTradeObj>> GroupTradManageList = new Dictionary<string, List<GroupTradeObj>>();


        /// <summary>
        /// The order is sent before the object is stored. If SendOrder throws, nothing is added
        /// under the symbol.
        /// </summary>
        public void SendGroupTrade(string symbol)
        {
            GroupTradeObj GPobj = new GroupTradeObj();
            GPobj.SendOrder();

            //store by symbol
            if (!GroupTradManageList.ContainsKey(symbol))
            {
                // The list is created on first use so the Add below never fails on a new symbol.
                GroupTradManageList.Add(symbol, new List<GroupTradeObj>());
            }

            GroupTradManageList[symbol].Add(GPobj);
        }

        /// <summary>
        /// An unknown symbol does nothing. Otherwise DeleteOrder is called on every group stored
        /// under the symbol.
        /// </summary>
        public void DeleteGroupTrade(string symbol)
        {
            if (GroupTradManageList.ContainsKey(symbol))
            {
                foreach (var tmpGPObj in GroupTradManageList[symbol])
                {
                    tmpGPObj.DeleteOrder();
                }
            }
        }

        /// <summary>
        /// 刪除每個商品下，同一價位的Order
        /// </summary>
        /// <param name="symbol"></param>
        /// <param name="price"></param>
        public void DeleteGroupTrade(string symbol, double price)
        {
            if (GroupTradManageList.ContainsKey(symbol))
            {
                foreach (var tmpGPObj in GroupTradManageList[symbol])
                {
                    // The price match uses exact double equality. A price of 10.0 does not match a
                    // stored 10.0000001.
                    if (tmpGPObj.Price == price)
                    {
                        tmpGPObj.DeleteOrder();
                    }
                }
            }
        }



    }

    /// <summary>
    /// One order as placed for a single account, linked back to that account's details through the
    /// stored AccountInfo.
    /// </summary>
    public class PhysicalOrder
    {
        private AccountInfo _accInfo;
        private string _ReqID;
        private string _Symbol;
        private string _BS;
        private int _qty;
        private int _remainQty;


        /// <summary>
        /// Account and Company are read from the shared AccountInfo on each access and are not
        /// copied.
        /// </summary>
        public string Account { get { return _accInfo.Account; } }
        public string Company { get { return _accInfo.Company; } }
        public string ReqID
        {
            get { return _ReqID; }
        }
        public string Symbol
        {
            get { return _Symbol; }
        }
        public string BS
        {
            get { return _BS; }

        }
        public int Qty
        {
            get { return _qty; }
            // Changing Qty leaves RemainQty at the quantity given to the constructor.
            set { _qty = value; }
        }

        public int RemainQty
        {
            get { return _remainQty; }
        }

        public PhysicalOrder(AccountInfo accinto, string reqid, string symbol, string bs, int qty)
        {
            _accInfo = accinto;
            _ReqID = reqid;
            _Symbol = symbol;
            _BS = bs;
            _qty = qty;
            // The remaining quantity starts equal to the full order quantity.
            _remainQty = qty;

        }
    }


    public class AccountInfo
    {
        private string _Company;
        private string _Account;
        private string _Trader;

        /// <summary>
        /// Multiplied by a group's set quantity in SendOrder to give this account's order size.
        /// </summary>
        private int _QtyPerSet;

        public string Company { get { return _Company; } }
        public string Account { get { return _Account; } }
        public string Trader { get { return _Trader; } }

        public int QtyPerSet { get { return _QtyPerSet; } }

        public AccountInfo(string company, string account, string trader, int QtyPerSet)
        {
            _Company = company;
            _Account = account;
            _Trader = trader;
            _QtyPerSet = QtyPerSet;
        }
    }


    public class GroupTradeObj
    {
        List<AccountInfo> Accounts = new List<AccountInfo>();

        List<string> ReqIDs = new List<string>();


        List<PhysicalOrder> PhysicalOrderList = new List<PhysicalOrder>();


        /// <summary>
        /// These order settings are private and only feed SendOrder. Symbol, Qty, TimeInForce and
        /// Price are the parts set from outside.
        /// </summary>
        private string _PriceType;
        private string PriceType
        {
            get { return _PriceType; }
            set { _PriceType = value; }
        }
        private string _PositionEffect;
        private string PositionEffect
        {
            get { return _PositionEffect; }
            set { _PositionEffect = value; }
        }
        private string _Side;
        private string Side
        {
            get { return _Side; }
            set { _Side = value; }
        }
        private string _Market;
        private string Market
        {
            get { return _Market; }
            set { _Market = value; }
        }
        private string _Symbol;
        public string Symbol
        {
            get { return _Symbol; }
            set { _Symbol = value; }
        }
        private int _SetQty;
        public int Qty
        {
            get { return _SetQty; }
            set { _SetQty = value; }
        }
        private string _TimeInForce;
        public string TimeInForce
        {
            get { return _TimeInForce; }
            set { _TimeInForce = value; }
        }
        private double _Price;
        public double Price
        {
            get { return _Price; }
            set { _Price = value; }
        }
        private int _RemainQty;
        public int RemainQty
        {
            get { return _RemainQty; }
        }

        /// <summary>
        /// Sums Qty, not RemainQty, over every physical order. With orders of 6 and 4 the result is
        /// 10, and with no orders it is 0.
        /// </summary>
        private void CalRemainQty()
        {
            _RemainQty = 0;
            foreach (var tmpPHord in PhysicalOrderList)
            {
                _RemainQty += tmpPHord.Qty;
            }
        }

        /// <summary>
        /// 送出命令
        /// </summary>
        public void SendOrder()
        {
            long tmpReqID;
            int tmpOrdQty;
            CommodityBase tmpCommodity;
            foreach (var tmpAccountInfo in Accounts)
            {
                // Quantity per account is the account's per-set size times the set count. A size
                // of 2 with 3 sets gives 6.
                tmpOrdQty = tmpAccountInfo.QtyPerSet * _SetQty;
                // The commodity is looked up by symbol again for each account.
                tmpCommodity = CommodityFunction.GetCommodityBase(PublicVar.tct.tfcom, _Symbol);
                // The request id comes back through the out parameter. It is converted to a string
                // when the PhysicalOrder below is recorded.
                PublicVar.tct.TradeNewOrder_withReqID(tmpCommodity, tmpAccountInfo.Company, tmpAccountInfo.Account, tmpAccountInfo.Trader, _PriceType, _PositionEffect, _Price, tmpOrdQty, _Side, _TimeInForce, out tmpReqID);
                // Orders are appended, so calling SendOrder again adds a second batch to the same
                // list.
                PhysicalOrderList.Add(new PhysicalOrder(tmpAccountInfo, tmpReqID.ToString(), _Symbol, _Side, tmpOrdQty));
            }
        }

        /// <summary>
        /// 刪除Order
        /// </summary>
        public void DeleteOrder()
        {
            foreach (var tmpPHord in PhysicalOrderList)
            {
                if (tmpPHord.RemainQty>0)
                {
                    
                }
            }
        }



    }
}
