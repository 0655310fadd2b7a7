using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Package;
using Xunit;
using ZalnoDor;
using EventType = ZalnoDor.EventType;

// The quote path as the program joins it: iQuote connected and logged in to the stand-in quote server, its packages
// through frmMain's router to QuoteReport, QuoteManager and the BasicQuote the boards show.
public class QuoteTests
{
    static void Pump(Func<bool> done)
    {
        DateTime end = DateTime.Now.AddSeconds(30);
        while (!done() && DateTime.Now < end) { Application.DoEvents(); Thread.Sleep(10); }
        Assert.True(done(), "timed out");
    }

    // The futures' underlyings, read when the program's classes start (TX, MX: the index), so written before the body runs.
    static void WriteProList()
    {
        var products = new DataTable("ProList");
        products.Columns.Add("StockCode"); products.Columns.Add("StockNo"); products.Columns.Add("StockName");
        products.Rows.Add("CD", "2330", "台積電");
        new DataSet("ProList") { Tables = { products } }.WriteXml(System.IO.Path.Combine(ProgramFolder.Folder, "ProList.xml"));
    }

    // Logs the quote connection in with frmMain's router on its packages; received gets each package before the router.
    static void ConnectQuotes(List<PackageBase> received)
    {
        PublicVar.AppVer = Application.ProductVersion;                          // as frmMain's start sets it
        PublicVar.tct.tfcom = new Smart.TaiFexCom("localhost", 8000, "TDX");  // the product look-ups the quote path makes
        var main = new frmMain();
        IntPtr handle = main.Handle;
        PublicVar.iQ.onQuoteComReceiveMessage += package => { lock (received) received.Add(package); };
        PublicVar.iQ.onQuoteComReceiveMessage += (iQuote.QuoteComReceiveMessageHandle)Delegate.CreateDelegate(
            typeof(iQuote.QuoteComReceiveMessageHandle), main, "iQ_onQuoteComReceiveMessage");
        bool logined = false;
        PublicVar.iQ.onQuoteLogined += success => logined = success;
        PublicVar.iQ.ConnToiQuote();
        Pump(() => logined);
    }

    static string NearMonth(string product) => PublicVar.tct.tfcom.GetProcuctDetailList(product).First(d => d.Hot == "Y").ComId;

    [Fact]
    public void SubscriptionFillsTheBasicQuoteWithWhatTheServerSent()
    {
        WriteProList();
        ProgramFolder.Run(() =>
        {
            var received = new List<PackageBase>();
            ConnectQuotes(received);
            BasicQuote quote = PublicVar.QM.GetQuote(NearMonth("TXF"), "TIMEX");
            var events = new List<EventType>();
            var expected = new List<object>();
            var actual = new List<object>();
            // At a tick the book shows the depth sent before it (each move sends its tick, then its depth).
            quote.onQuoteEvent += (type, q) =>
            {
                events.Add(type);
                PackageBase last = received.Last();
                PI20080 depth = received.OfType<PI20080>().LastOrDefault();
                if (type == EventType.IndexQuoteArrived)
                {
                    expected.Add(last is PI31011 weighted ? weighted.IDX[0].VALUE : ((PI31026)last).IDX[0].LastIndex);
                    actual.Add((long)Math.Round(q.IndexPrice * 100));
                }
                if (type != EventType.MatchEvent || !(last is PI20020 tick) || depth == null) return;
                expected.Add((tick.Price, tick.MatchQuantity, tick.MatchTotalQty, tick.Price - received.OfType<PI20026>().First().ReferencePrice,
                    string.Join(",", depth.BUY_DEPTH.Concat(depth.SELL_DEPTH).Select(l => l.PRICE + "x" + l.QUANTITY)),
                    depth.BUY_DEPTH.Sum(l => l.QUANTITY), depth.SELL_DEPTH.Sum(l => l.QUANTITY)));
                actual.Add(((decimal)q.LastPrice, q.LastQty, q.TotalQty, q.UpDownPts,
                    string.Join(",", q.BidPrice.Zip(q.BidQty, (p, n) => p + "x" + n).Concat(q.AskPrice.Zip(q.AskQty, (p, n) => p + "x" + n))),
                    q.BidTotalQty, q.AskTotalQty));
            };
            Pump(() => actual.Count >= 5 && events.Contains(EventType.IndexQuoteArrived));
            Assert.Equal(expected, actual);
            Assert.Contains(EventType.BestPriceEvent, events);
        });
    }

    // A side of the depth is stored as the symbol's best five and raised while it holds quantity or when it changes;
    // a side that stays empty is not raised again.
    [Fact]
    public void DepthPackageUpdatesTheBestFive() => ProgramFolder.Run(() =>
    {
        var raised = new List<string>();
        QuoteReport.onBast5QuoteArrived += (symbol, best5) => raised.Add(best5.BidAsk + " " + best5.GetTotalQty());
        var depth = new PI20080 { Symbol = "TXFA7" };
        for (int i = 0; i < 5; i++)
        {
            depth.BUY_DEPTH[i] = new PI20080.FIVE_LEVEL_PRICE { PRICE = 22999 - i, QUANTITY = i + 1 };
            depth.SELL_DEPTH[i] = new PI20080.FIVE_LEVEL_PRICE { PRICE = 23001 + i, QUANTITY = 10 };
        }
        QuoteReport.SetQuote(depth);
        ixsaFen.clsBest5 bid = null, ask = null;
        Assert.True(QuoteReport.GetLastBest5("TXFA7_Bid", ref bid) && QuoteReport.GetLastBest5("TXFA7_Ask", ref ask));
        Assert.Equal((15, 50, true, false), (bid.GetTotalQty(), ask.GetTotalQty(), ask.ContainsPrice(23005), bid.ContainsPrice(23000)));
        Assert.True(QuoteReport.GetPriceFormBest5Level("TXFA7", 2, true, out double thirdBid));
        Assert.Equal(22997, thirdBid);

        depth.SELL_DEPTH = new PI20080.FIVE_LEVEL_PRICE[5];
        QuoteReport.SetQuote(depth);
        QuoteReport.SetQuote(depth);
        Assert.Equal(new[] { "Bid 15", "Ask 50", "Bid 15", "Ask 0", "Bid 15" }, raised);
    });

    // Every price the program receives (ticks and depth) lies on its product's tick grid, by the program's own tick
    // rules (futures, option price bands, stock future price bands), and inside the contract's limits.
    [Fact]
    public void FeedPricesStayOnTheTickGridInsideTheLimits() => ProgramFolder.Run(() =>
    {
        var received = new List<PackageBase>();
        ConnectQuotes(received);
        var contracts = new[] { "TXF", "TXO", "CDF" }.Select(product => PublicVar.QM.GetQuote(NearMonth(product), "TIMEX").CB).ToList();
        PackageBase[] got = null;
        Pump(() => { lock (received) got = received.ToArray(); return contracts.All(cb => got.OfType<PI20020>().Count(t => t.Symbol == cb.Symbol) >= 6); });
        foreach (var cb in contracts)
        {
            var prices = got.OfType<PI20020>().Where(t => t.Symbol == cb.Symbol).Select(t => t.Price)
                .Concat(got.OfType<PI20080>().Where(d => d.Symbol == cb.Symbol).SelectMany(d => d.BUY_DEPTH.Concat(d.SELL_DEPTH))
                    .Where(l => l.QUANTITY > 0).Select(l => l.PRICE)).ToList();
            Assert.True(prices.Count > 50, cb.Symbol);
            foreach (decimal price in prices)
            {
                QuoteReport.GetPriceFormTick(cb, (double)price, 1, out double up);
                decimal tick = Math.Round((decimal)up - price, 6);
                Assert.True(price % tick == 0 && (double)price >= cb.FallPrice && (double)price <= cb.RisePrice, cb.Symbol + " " + price);
            }
        }
    });

    // Each tick step takes the gap of the price it steps from: a stock future 3 ticks up from 998 passes 1000, above
    // which the gap is 5.
    [Fact]
    public void TickStepsAcrossAPriceBandTakeTheNewBandsGap() => ProgramFolder.Run(() =>
    {
        PublicVar.tct.tfcom = new Smart.TaiFexCom("localhost", 8000, "TDX");
        var cdf = ixsaFen.CommodityFunction.GetCommodityBase(PublicVar.tct.tfcom, NearMonth("CDF"));
        QuoteReport.GetPriceFormTick(cdf, 998, 3, out double up);
        Assert.Equal(1005, up);
    });
}
