// Stands in for the account queries of the broker API's trade connection Smart.TaiFexCom: each answer is computed by the
// server (stubs/Server/Trading.cs) when asked and comes back as its package through OnRcvMessage; an account not signed
// in on this connection gets an empty answer.
using System.Collections.Generic;
using Package;
using Stubs;

namespace Smart
{
    public partial class TaiFexCom
    {
        private bool Owns(string company, string account)
        {
            P001503 login;
            return connected && SignedInAccount((company ?? "").Trim(), (account ?? "").Trim(), out login) != null;
        }

        public void RetrivePositionSum(string area, string company, string account, string trader)
        {
            Deliver(Trading.PositionSum(Owns(company, account), area, company, account, trader));
        }

        public void RetrivePositionDetail(string area, string company, string account, string trader)
        {
            Deliver(Trading.PositionDetail(Owns(company, account), area, company, account, trader));
        }

        public void RetiveInventory(string company, string account)
        {
            Deliver(Trading.Inventory(Owns(company, account), company, account));
        }

        public void RetriveCOVER(string area, string company, string account, string trader, string comName, string comYM, string strike, string cp, string exchange)
        {
            Deliver(Trading.Cover(Owns(company, account), area, company, account, trader, comName, comYM, strike, cp, exchange));
        }

        public void RetriveCOVERDetail(string area, string company, string account, string trader, string comName, string comYM, string strike, string cp, string exchange, long requestId)
        {
            Deliver(Trading.CoverDetail(Owns(company, account), area, company, account, trader, comName, comYM, strike, cp, exchange, requestId));
        }

        /// <summary>The margin of an account (answered as 1626); -1 when not connected.</summary>
        public long RetriveFMargin(string area, string company, string account, string trader, string group)
        {
            if (!connected) return -1;
            Deliver(Trading.Margin(Owns(company, account), area, company, account, trader));
            return 0;
        }

        /// <summary>Subscribes to an account's reports and replays those sent so far, domestic then foreign.</summary>
        public void ReceiveReport(string company, string account)
        {
            P001503 login;
            P001503_2 row = SignedInAccount((company ?? "").Trim(), (account ?? "").Trim(), out login);
            if (row == null) return;
            events.Post(() =>
            {
                foreach (bool foreign in new bool[] { false, true })
                    foreach (PackageBase package in Trading.Subscribe(this, row.BrokeId, row.Account, row.TRADER, foreign))
                        RaiseMessage(package);
            });
        }
    }
}
