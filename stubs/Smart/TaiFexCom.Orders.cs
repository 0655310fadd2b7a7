// Stands in for the order calls of the broker API's trade connection Smart.TaiFexCom. The library's own checks answer at
// once with the codes the program knows (-1 not connected, -2 an account not signed in here, -8 no day trade, -9 a used
// request id, -10 a cancel/change without order number, -11 a view-only group, -12 another trader, -13 no valid
// certificate); the server (stubs/Server/Trading.cs) answers the rest with its acknowledgement, reports and fills.
using System.Collections.Generic;
using Intelligence;
using Package;
using Stubs;

namespace Smart
{
    public partial class TaiFexCom
    {
        private long lastRequestId;
        private readonly HashSet<long> usedRequestIds = new HashSet<long>();

        public long GetRequestId()
        {
            return System.Threading.Interlocked.Increment(ref lastRequestId);
        }

        internal bool Alive { get { return !disposed; } }

        /// <summary>Raises a package of the server on this connection's event thread (none while it is lost).</summary>
        internal void Deliver(PackageBase package)
        {
            events.Post(() => { if (connected) RaiseMessage(package); });
        }

        public long Order(ORDER_TYPE orderType, MARKET_FLAG marketFlag, long requestId, string company, string account, string trader, string symbol,
            SIDE_FLAG side, PRICE_FLAG priceFlag, decimal price, TIME_IN_FORCE timeInForce, ushort qty, POSITION_EFFECT positionEffect,
            OFFICE_FLAG officeFlag, string webId, string cnt, string orderNo)
        {
            OrderRequest r = Request(orderType, requestId, company, account, trader, side, priceFlag, price, timeInForce, qty, positionEffect, webId, cnt, orderNo);
            Contract contract = ProductCatalogue.Default.FindContract(symbol);
            r.Contract = contract != null && contract.Product.IsDomestic ? contract : null;
            return Send(r, positionEffect == POSITION_EFFECT.POSITION_EFFECT_DAY_TRADE);
        }

        public long FOrder(ORDER_KIND orderKind, ORDER_TYPE orderType, long requestId, MARKET_FLAG marketFlag, string company, string account, string trader,
            string exchange, string comName, string comYM, decimal strike, char cp, SIDE_FLAG side, PRICE_FLAG priceFlag, char dayTrade,
            POSITION_EFFECT positionEffect, TIME_IN_FORCE timeInForce, decimal price, decimal stopPrice, ushort qty, string reserved,
            string fcmCompany, string fcmAccount, string fcmSource, string cnt, string orderNo, string fcmDate, string webId, string fcmKeyin)
        {
            OrderRequest r = Request(orderType, requestId, company, account, trader, side, priceFlag, price, timeInForce, qty, positionEffect, webId, cnt, orderNo);
            r.Foreign = true;
            if (dayTrade == 'Y') r.PositionEffect = 'D';
            r.StopPrice = stopPrice;
            r.Contract = Trading.FindContract(exchange, comName, comYM, cp.ToString(), strike.ToString(System.Globalization.CultureInfo.InvariantCulture));
            r.Fcm = fcmCompany ?? "";
            r.FcmAccount = fcmAccount ?? "";
            r.Source = fcmSource ?? "";
            r.KeyIn = fcmKeyin ?? "";
            return Send(r, dayTrade == 'Y');
        }

        private static OrderRequest Request(ORDER_TYPE orderType, long requestId, string company, string account, string trader, SIDE_FLAG side,
            PRICE_FLAG priceFlag, decimal price, TIME_IN_FORCE timeInForce, ushort qty, POSITION_EFFECT positionEffect, string webId, string cnt, string orderNo)
        {
            OrderRequest r = new OrderRequest();
            r.Type = orderType;
            r.RequestId = requestId;
            r.BrokerId = (company ?? "").Trim();
            r.Account = (account ?? "").Trim();
            r.Trader = (trader ?? "").Trim();
            r.Side = side == SIDE_FLAG.SIDE_SELL ? 'S' : 'B';
            // The reports' price marks as the program reads them back: L limit, M market (a market order within a range
            // too), 3 stop market, 4 stop limit.
            switch (priceFlag)
            {
                case PRICE_FLAG.PRICE_FLAG_MARKET:
                case PRICE_FLAG.PRICE_FLAG_MARKET_IF_TOUCHED: r.PriceMark = 'M'; break;
                case PRICE_FLAG.PF_M_LIMIT: r.PriceMark = '3'; break;
                case PRICE_FLAG.PF_RADICAL: r.PriceMark = '4'; break;
                default: r.PriceMark = 'L'; break;
            }
            r.Price = price;
            r.TimeInForce = timeInForce == TIME_IN_FORCE.TIME_IN_FORCE_FOK ? 'F' : timeInForce == TIME_IN_FORCE.TIME_IN_FORCE_IOC ? 'I' : 'R';
            r.Qty = qty;
            switch (positionEffect)
            {
                case POSITION_EFFECT.POSITION_EFFECT_OPEN: r.PositionEffect = 'O'; break;
                case POSITION_EFFECT.POSITION_EFFECT_CLOSE: r.PositionEffect = 'C'; break;
                case POSITION_EFFECT.POSITION_EFFECT_DAY_TRADE: r.PositionEffect = 'D'; break;
                default: r.PositionEffect = 'A'; break;
            }
            r.WebId = webId ?? "";
            r.Cnt = cnt ?? "";
            r.OrderNo = orderNo ?? "";
            return r;
        }

        /// <summary>The login of this connection that holds an account, and the account's row in it.</summary>
        private P001503_2 SignedInAccount(string company, string account, out P001503 login)
        {
            lock (accountList)
            {
                foreach (P001503 p in accountList.Values)
                    foreach (P001503_2 row in p.p001503_2)
                        if (row.BrokeId.Trim() == company && row.Account.Trim() == account)
                        {
                            login = p;
                            return row;
                        }
            }
            login = null;
            return null;
        }

        private long Send(OrderRequest r, bool dayTrade)
        {
            if (!connected) return -1;
            P001503 login;
            P001503_2 row = SignedInAccount(r.BrokerId, r.Account, out login);
            if (row == null) return -2;
            if (login.LoginType == 'G') return -11;
            if (login.LoginType != 'A' && row.TRADER.Trim() != r.Trader) return -12;
            LoginAccount signedIn = AccountBook.Find(login.ID);
            if (signedIn == null || signedIn.Cert != CERT_STATUS.OK) return -13;
            if (dayTrade && !row.DayTrade) return -8;
            if (r.Type != ORDER_TYPE.ORDER_TYPE_NEW_ORDER && r.OrderNo.Trim().Length == 0) return -10;
            lock (usedRequestIds)
                if (r.RequestId <= 0 || !usedRequestIds.Add(r.RequestId)) return -9;
            r.FrontOffice = row.isSpeedy ? '1' : ' ';
            Trading.Submit(this, r);
            return 0;
        }

        /// <summary>Replays an account's orders and fills at its report recovery; the number of packages replayed.</summary>
        private uint ReplayReports(Package.P001503_2 account, bool foreign)
        {
            List<PackageBase> journal = Trading.Subscribe(this, account.BrokeId, account.Account, account.TRADER, foreign);
            foreach (PackageBase package in journal)
                RaiseMessage(package);
            return (uint)journal.Count;
        }

        /// <summary>The text of a server's error code ("" for a code it doesn't have).</summary>
        public string GetMessageMap(int code)
        {
            return Trading.Message(code);
        }
    }
}
