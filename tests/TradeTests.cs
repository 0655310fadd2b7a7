using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ixsaFen;
using Package;
using Xunit;
using ZalnoDor;

// The program's own trade path against the trade stand-in (stubs/Server/Trading.cs): frmMain starts and signs in with a
// stand-in account (MainProgramTests.LogIn), TradeComTrade sends the orders, and frmMain's router hands the acks, reports,
// fills and query answers to OrderReport, MatchReport, FinacialReport, OpenPosition and QueryObjects.
public class TradeTests
{
    const string Company = "F002000", Account = "9800001";

    static DataTable Orders { get { return PublicVar.dsTrade.Tables["order"]; } }
    static DataTable Matches { get { return PublicVar.dsTrade.Tables["matchdetail"]; } }

    static void Wait(Func<bool> done) { MainProgramTests.WaitFor(done); }

    /// <summary>The program started and signed in as a user does, its reports recovered; the nearest TXF future.</summary>
    static CommodityBase SignIn(string id = "A123456789")
    {
        MainProgramTests.LogIn(id, "1234");
        Wait(() => PublicVar.tct.LoginSuccess && !PublicVar.isRecover);
        return CommodityFunction.GetCommodityBase(PublicVar.tct.tfcom, PublicVar.tct.tfcom.GetProcuctDetailList("TXF")[0].ComId);
    }

    /// <summary>One lot at a limit the market is inside of, so it fills at once; its fill price.</summary>
    static double Fill(CommodityBase cb, string side)
    {
        int count = Matches.Rows.Count;
        PublicVar.tct.TradeNewOrder(cb, Company, Account, "", "L", "A", side == "B" ? cb.RisePrice : cb.FallPrice, 1, side, "ROD");
        Wait(() => Matches.Rows.Count == count + 1);
        return Convert.ToDouble(Matches.Rows[0]["Price"]);
    }

    [Fact]
    public void LimitOrdersFillIntoTheMatchesAndAFirstInFirstOutPosition() => ProgramFolder.Run(() =>
    {
        string userDefine = Path.Combine(Application.StartupPath, "UserDefine.xml");
        File.WriteAllText(userDefine, "<NewDataSet><UserDefine><VersionModel>C</VersionModel></UserDefine></NewDataSet>"); // fee trial on
        try
        {
            CommodityBase cb = SignIn();
            var buys = new List<double> { Fill(cb, "B") };
            do { DateTime later = DateTime.Now.AddMilliseconds(500); Wait(() => DateTime.Now > later); buys.Add(Fill(cb, "B")); } while (buys.Last() == buys[0] && buys.Count < 10);
            Fill(cb, "S");

            OpenPositionObj position = OpenPosition.GetOpenPosition(new PositionKey(Company, Account, "", "TIMEX", cb.Symbol));
            Assert.Equal((buys.Count - 1, Math.Round(buys.Skip(1).Average(), 5)), (position.Qty, position.Price)); // the first lot closed first
            Assert.All(Orders.Rows.Cast<DataRow>(), r => Assert.Equal(("完全成交", 1, 0), ((string)r["Status"], Convert.ToInt32(r["MatchQty"]), Convert.ToInt32(r["LeaveQty"]))));
            Assert.All(Matches.Rows.Cast<DataRow>(), r => Assert.Equal(
                (PublicVar.calculator.CalFee(cb, 1), PublicVar.calculator.CalTax(cb, Convert.ToDouble(r["Price"]), 1)), ((decimal)r["Fee"], (decimal)r["Tax"])));
        }
        finally { File.Delete(userDefine); }
    });

    [Fact]
    public void PriceChangesAndACancelOfWorkingOrdersReachTheOrderReport() => ProgramFolder.Run(() =>
    {
        CommodityBase cb = SignIn();
        double low = cb.FallPrice + 100, high = cb.RisePrice - 100; // far from the market: the orders keep working
        PublicVar.tct.TradeNewOrder(cb, Company, Account, "", "L", "A", low, 2, "B", "ROD");
        Wait(() => Orders.Rows.Count == 1 && (string)Orders.Rows[0]["Status"] == "委託成功!");
        DataRow buy = Orders.Rows[0];
        PublicVar.tct.TradeChangePrice(buy, "B", low - 50);
        Wait(() => (double)buy["OrderPrice"] == low - 50);
        PublicVar.tct.TradeChangePrice(buy, "S", high); // the other side: the buy is cancelled, then a sell is sent
        Wait(() => Orders.Rows.Count == 2 && (string)Orders.Rows[0]["Status"] == "委託成功!");
        DataRow sell = Orders.Rows[0];
        Assert.Equal(("完全刪單", 0, 2), ((string)buy["Status"], Convert.ToInt32(buy["LeaveQty"]), Convert.ToInt32(buy["DeleteQty"])));
        Assert.Equal(("S", high, 2), ((string)sell["BS"], (double)sell["OrderPrice"], Convert.ToInt32(sell["LeaveQty"])));

        PublicVar.tct.CancelByOrderNo(Company, Account, (string)sell["OrderNo"], cb.Symbol, "S");
        Wait(() => (string)sell["Status"] == "完全刪單");
        Assert.Equal(2, Orders.Rows.Count);
    });

    [Fact]
    public void RefusedOrdersReachTheProgramAsErrorsWithTheirMessages() => ProgramFolder.Run(() =>
    {
        CommodityBase cb = SignIn();
        PublicVar.tct.TradeNewOrder(cb, Company, Account, "", "L", "A", cb.RisePrice + 1, 1, "B", "ROD");   // the server refuses it
        PublicVar.tct.TradeNewOrder(cb, Company, "9999999", "", "L", "A", cb.RisePrice, 1, "B", "ROD");     // the API refuses it
        Wait(() => Orders.Select("Status='委託失敗'").Length == 2);
        Assert.Equal("非允許下單帳號!", Orders.Rows[0]["ErrMsg"]);
        Assert.Contains("漲跌停", (string)Orders.Rows[1]["ErrMsg"]);
    });

    [Fact]
    public void MarginAndCoverAnswersGiveTheProfitTheFillsImply() => ProgramFolder.Run(() =>
    {
        CommodityBase cb = SignIn();
        PublicVar.tct.StartQueryTimer(); // as a trade box does: the queued cover queries go out
        double bought = Fill(cb, "B"), sold = Fill(cb, "S"), open = Fill(cb, "B");
        double realised = (sold - bought) * cb.ContractValue;
        OpenPositionObj position = OpenPosition.GetOpenPosition(new PositionKey(Company, Account, "", "TIMEX", cb.Symbol));
        Wait(() => position.NetOffsetGL != 0); // the closing fill asks for the cover (1614)
        Assert.Equal(realised, position.OffsetGL);

        P001626_2 margin = null;
        P001618 detail = null;
        P001624 pairs = null;
        QueryObjects.onMarginRetrun += m => margin = m;
        PublicVar.On1609RecvFinishing += p => detail = (P001618)p;
        PublicVar.On1624RecvFinishing += p => pairs = (P001624)p;
        double last = 0;
        for (int attempt = 0; attempt < 3; attempt++) // the market moves by itself: ask again if it moved between the answers
        {
            margin = null;
            detail = null;
            PublicVar.tct.tfcom.RetrivePositionDetail("I", Company, Account, "");
            PublicVar.tct.tfcom.RetriveFMargin("I", Company, Account, "", "");
            Wait(() => margin != null && detail != null);
            last = double.Parse(detail.p001618_2.Single().MPrice);
            if (double.Parse(margin.PRTLOS) == (last - open) * cb.ContractValue) break;
        }
        Assert.Equal((open, "1"), (double.Parse(detail.p001618_2.Single().DealPrice), detail.p001618_2.Single().Qty));
        Assert.Equal((realised, (last - open) * cb.ContractValue), (double.Parse(margin.OSPRTLOS), double.Parse(margin.PRTLOS)));

        long requestId = PublicVar.tct.tfcom.GetRequestId();
        PublicVar.tct.tfcom.RetriveCOVERDetail("I", Company, Account, "", "**********", "", "", "", "**********", requestId);
        Wait(() => pairs != null);
        P001624_2 pair = pairs.p001624_2.Single();
        Assert.Equal((requestId, bought, sold, realised), (pairs.RequestId, double.Parse(pair.TrdPrice1), double.Parse(pair.TrdPrice2), double.Parse(pair.PRTLOS)));
    });

    [Fact]
    public void ATradersFillMakesThePositionOfTheAccountAndTrader() => ProgramFolder.Run(() =>
    {
        CommodityBase cb = SignIn("S123456789");
        PublicVar.tct.TradeNewOrder(cb, Company, "9800011", "T01", "L", "A", cb.RisePrice, 1, "B", "ROD");
        Wait(() => Matches.Rows.Count == 1);
        Assert.Equal(1, OpenPosition.GetOpenPosition(new PositionKey(Company, "9800011", "T01", "TIMEX", cb.Symbol)).Qty);
    });
}
