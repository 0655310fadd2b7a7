/*
 * Front end for timed orders: it turns enum choices into the short codes TimeOrderData stores and
 * passes adds, deletes and the send gap through to one static TimeOrderData. It also re-raises
 * that object's change event. Because TOD is static, every TimeOrder instance works on the same
 * table, and each constructor adds one more handler to it. GetTable and GetOrders return filtered
 * copies of the pending-order table and of the shared trade order table.
 */
using Package;
using System;
using System.Data;

namespace ZalnoDor
{
    class TimeOrder
    {
        /// <summary>
        /// Shared by all instances; its timer is what sends the orders.
        /// </summary>
        static public TimeOrderData TOD = new TimeOrderData();
        static public bool TimeOrderEnable = false;

        #region enum
        public enum OrderBS
        {
            Buy,
            Sell
        }

        public enum OrderType
        {
            Market,

            LimitTick,
            LimitPrice,
        }

        public enum TimeForce
        {
            ROD,
            IOC,
            FOK
        }
        #endregion

        public int RowCount
        {
            get { return TOD.RowCount; }
        }

        public TimeOrder()
        {
            // The handler stays attached to the static TOD, so every constructed instance keeps
            // relaying its changes.
            TOD.onTimeOrderChange += new TimeOrderData.TimeOrderChangeHandle(TOD_onTimeOrderChange);
        }


        void TOD_onTimeOrderChange()
        {
            TimeOrderChange();
        }

        // SelectStr = Qty > 0
        public DataTable GetTable(string SelectStr)
        {
            // The filter uses DataView RowFilter syntax, and ToTable copies the matching rows, so
            // edits to the result do not reach TOD.
            DataView dv = new DataView(TOD.DT_TimeOrder);
            dv.RowFilter = SelectStr;
            DataTable TmpTable = dv.ToTable();

            return TmpTable;
        }

        public DataTable GetTable(string SelectStr, params string[] columnNames)
        {
            DataView dv = new DataView(TOD.DT_TimeOrder);
            dv.RowFilter = SelectStr;
            // Same filter, keeping only the named columns; the false argument keeps duplicate rows
            // instead of making them distinct.
            DataTable TmpTable = dv.ToTable(false, columnNames);

            return TmpTable;
        }

        /// <summary>
        /// GetOrders : SELECT CommodityId, Bs, OrdType, Price, Qty, MatchQty, LeaveQty, OrderNo, Memo
        /// DataTable tbOrder = GetOrders("CommodityId", "Bs", "OrdType", "Price", "Qty", "MatchQty", "LeaveQty", "OrderNo", "Memo");
        /// </summary>
        /// <param name="columnNames"></param>
        /// <returns></returns>
        public DataTable GetOrders(params string[] columnNames)
        {
            string sqlReqID = "";
            // Returns null rather than an empty table when no order has been sent yet.
            if (TOD.OrderReqIDs.Count == 0)
                return null;

            for (int i = 0; i < TOD.OrderReqIDs.Count; i++)
            {
                sqlReqID += TOD.OrderReqIDs[i].ToString() + ",";
            }

            // Drops the trailing comma, so request IDs 5 and 7 give the filter "ReqID IN (5,7)".
            sqlReqID = sqlReqID.Substring(0, sqlReqID.Length - 1);

            DataView dv = new DataView(PublicVar.dsTrade.Tables[PublicVar.TradeTableList.order.ToString()]);
            dv.RowFilter = string.Format("ReqID IN ({0})", sqlReqID);
            DataTable TmpTable = dv.ToTable(false, columnNames);

            return TmpTable;
        }

        public void AddTimeOrder(string comp, string actno, DateTime time, string comid, OrderBS bs, int qty, int tick, decimal price, OrderType type, TimeForce timeforce, string memo)
        {

            string BS = "";

            // Buy maps to B and Sell to S; any other value leaves an empty string.
            switch (bs)
            {
                case OrderBS.Buy:
                    BS = "B";
                    break;
                case OrderBS.Sell:
                    BS = "S";
                    break;
                default:
                    break;
            }

            string tif = "";
            // ROD, FOK and IOC map to R, F and I.
            switch (timeforce)
            {
                case TimeForce.ROD:
                    tif = "R";
                    break;
                case TimeForce.FOK:
                    tif = "F";
                    break;
                case TimeForce.IOC:
                    tif = "I";
                    break;
                default:
                    break;
            }

            string OrderType = "";
            // LimitTick becomes LT, which the timer sends as a limit order priced off the market.
            // LimitPrice becomes LP, which keeps the given price.
            switch (type)
            {
                case ZalnoDor.TimeOrder.OrderType.Market:
                    OrderType = "M";
                    break;
                case ZalnoDor.TimeOrder.OrderType.LimitTick:
                    OrderType = "LT";
                    break;
                case ZalnoDor.TimeOrder.OrderType.LimitPrice:
                    OrderType = "LP";
                    break;
                default:
                    break;
            }

            TOD.AddTimeOrder(comp, actno, time, comid, BS, qty, tick, price, OrderType, tif, memo);
        }

        public void DelTimeOrderAll()
        {
            TOD.DelTimeOrderAll();
        }

        public void DelTimeOrder(int RowNum)
        {
            TOD.DelTimeOrder(RowNum);
        }

        /// <summary>
        /// 以n 毫秒間隔發單
        /// </summary>
        /// <param name="ms"></param>
        public void SetTimeGap(int ms)
        {

            // The int is widened to double and used as the gap in milliseconds between sends; zero
            // or less makes the timer send all due orders in one tick.
            TOD.SetOrderGap(ms);
        }


        // TimeOrderChange
        public delegate void TimeOrderChangeHandle();
        public event TimeOrderChangeHandle onTimeOrderChange;
        /// <summary>
        /// Runs on whatever thread TOD raised its own event on, including the timer's.
        /// </summary>
        private void TimeOrderChange()
        {
            if (onTimeOrderChange != null)
                onTimeOrderChange();
        }
    }
}
