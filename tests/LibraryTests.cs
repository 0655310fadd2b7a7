using System;
using System.Collections;
using System.IO;
using System.Linq;
using ixsaFen;
using Xunit;

// The rules of the library (ixsaFen) that the order screens, quote boards and reports rest on, through its own code.
public class LibraryTests
{
    // The products come from the stand-in's data file, which the programs' code reads beside the program: these bodies run in ProgramFolder.
    static readonly Smart.TaiFexCom Tfcom = new Smart.TaiFexCom("localhost", 0, "");
    static string FirstContract(string comName, int length) => Tfcom.GetProcuctDetailList(comName).First(detail => detail.ComId.Length == length).ComId;
    static CommodityBase Txf => CommodityFunction.GetCommodityBase(Tfcom, FirstContract("TXF", 5));
    static CommodityBase Mxf => CommodityFunction.GetCommodityBase(Tfcom, FirstContract("MXF", 5));
    static CommodityBase Txo => CommodityFunction.GetCommodityBase(Tfcom, FirstContract("TXO", 10));

    // Each band starts at its lower edge; the overload with QuoteDot gives the same tick and the decimals to show.
    [Theory]
    [InlineData("StkFut", 9.99, 0.01, 2)] [InlineData("StkFut", 10, 0.05, 2)] [InlineData("StkFut", 50, 0.1, 1)]
    [InlineData("StkFut", 100, 0.5, 1)] [InlineData("StkFut", 500, 1, 0)] [InlineData("StkFut", 1000, 5, 0)]
    [InlineData("StkOpt", 4.99, 0.01, 2)] [InlineData("StkOpt", 5, 0.05, 2)] [InlineData("StkOpt", 15, 0.1, 1)]
    [InlineData("StkOpt", 50, 0.5, 1)] [InlineData("StkOpt", 150, 1, 0)] [InlineData("StkOpt", 1000, 5, 0)]
    [InlineData("ETFFut", 49.99, 0.01, 2)] [InlineData("ETFFut", 50, 0.05, 2)]
    [InlineData("TXO", 9.9, 0.1, 1)] [InlineData("TXO", 10, 0.5, 1)] [InlineData("TXO", 50, 1, 0)]
    [InlineData("TXO", 500, 5, 0)] [InlineData("TXO", 1000, 10, 0)] [InlineData("ZZO", 10, 0.5, 1)]
    public void PriceTicksStepUpAtEachBandsLowerEdge(string family, double price, double tick, int decimals)
    {
        int dot = -1;
        double plain = family == "StkFut" ? Function.GetStkFutQuoteGap(price) : family == "StkOpt" ? Function.GetStkOptQuoteGap(price)
            : family == "ETFFut" ? Function.GetETFFutQuoteGap(price) : Function.GetOptQuoteGap(family, price, 0.01);
        double withDot = family == "StkFut" ? Function.GetStkFutQuoteGap(price, ref dot) : family == "StkOpt" ? Function.GetStkOptQuoteGap(price, ref dot)
            : family == "ETFFut" ? Function.GetETFFutQuoteGap(price, ref dot) : Function.GetOptQuoteGap(family, price, 0.01, ref dot);
        Assert.Equal((tick, tick, decimals), (plain, withDot, dot));
    }

    // Listed futures have a fixed tick whatever the product record says (name in any case); others keep the record's tick.
    [Theory]
    [InlineData("TXF", 1, 0)] [InlineData("mxf", 1, 0)] [InlineData("EXF", 0.05, 2)] [InlineData("GBF", 0.005, 3)]
    [InlineData("TGF", 0.5, 1)] [InlineData("ZZF", 0.25, 2)]
    public void FutureTicksComeFromTheListedContract(string comName, double tick, int decimals)
    {
        int dot = -1;
        Assert.Equal((tick, tick, decimals), (Function.GetFutQuoteGap(comName, 0.25), Function.GetFutQuoteGap(comName, 0.25, ref dot), dot));
    }

    // A–L are the call months 1–12, M–X the put months; the code ends with the last digit of the year.
    [Theory]
    [InlineData('C', "202401", "A4")] [InlineData('C', "202405", "E4")] [InlineData('F', "202512", "L5")]
    [InlineData('P', "202401", "M4")] [InlineData('P', "202612", "X6")]
    public void MonthCodesCarryMonthCallPutAndYearDigit(char cp, string comYM, string code)
    {
        Assert.Equal(code, Function.MonthEncode(cp, comYM));
        string month = "";
        char decodedCP = ' ';
        Function.MonthDecode(code.Substring(0, 1), ref month, ref decodedCP);
        Assert.Equal((comYM.Substring(4), cp == 'P' ? 'P' : 'C'), (month, decodedCP));
    }

    [Fact]
    public void BadMonthCodesGiveNothing()
    {
        string month = "05";
        char cp = 'C';
        Function.MonthDecode("Z", ref month, ref cp);
        Assert.Equal(("05", 'C'), (month, cp));
        Assert.Equal("", Function.MonthEncode('C', "2024"));
    }

    [Fact]
    public void Best5LooksUpLevelsInsideTheBookOnly()
    {
        var bid = new clsBest5("TXFE4", BestTypeEnum.Bid, new double[] { 20000, 19999, 19998, 0, 0 }, new int[] { 3, 5, 2, 0, 0 });
        Assert.True(bid.GetBest5PriceAndQty(0, out double price, out int qty));
        Assert.Equal((20000.0, 3), (price, qty));
        Assert.True(bid.GetBest5Price(2, out price));
        Assert.Equal(19998, price);
        Assert.False(bid.GetBest5Price(5, out price));
        Assert.Equal(0, price);
        Assert.False(bid.GetBest5Price(-1, out price));
        Assert.Equal(10, bid.GetTotalQty());
        Assert.True(bid.ContainsPrice(19999));
        Assert.False(bid.ContainsPrice(0)); // an empty level
        Assert.False(bid.ContainsPrice(20001));
        Assert.Equal(0, new clsBest5("TXFE4", BestTypeEnum.Ask).GetTotalQty());
    }

    [Fact]
    public void Best10ReportsTheLevelsEachUpdateChanges()
    {
        var ask = new clsBest10(BestTypeEnum.Ask, 2);
        ask.SetData(4, 101m, true, 1);
        Hashtable changed = ask.SetData(6, 102m, false, 2);
        Assert.Equal(6, (int)changed[102m]);
        Assert.Single(changed);
        changed = ask.SetData(1, 100m, true, -1); // a better ask of unknown position; the book holds 2 levels
        Assert.Equal((2, 1, 0), (changed.Count, (int)changed[100m], (int)changed[102m]));
        Assert.Equal(5, ask.TotalQuantity);
        changed = ask.SetData(0, 101m, false, 0);
        Assert.Equal((1, 0, 1), (changed.Count, (int)changed[101m], ask.TotalQuantity));
    }

    // A domestic symbol is product + (5-digit strike) + month letter + year digit; the product record gives type, tick and point value.
    [Fact]
    public void DomesticSymbolsDecodeToTheirProductMonthAndStrike() => ProgramFolder.Run(DecodeDomesticSymbols);

    static void DecodeDomesticSymbols()
    {
        string future = FirstContract("TXF", 5), option = FirstContract("TXO", 10);
        Assert.Equal(("TXF", 'F', 1.0, 200.0, true), (Txf.ComName, Txf.ComType, Txf.Tick, Txf.TickValue, Txf.Checked));
        Assert.Equal(future.Substring(3), Function.MonthEncode('F', Txf.ComYM1));
        Assert.Same(Txf, CommodityFunction.GetCommodityBase(Tfcom, "TIMEX", future));
        Assert.Equal(("TXO", 'O', double.Parse(option.Substring(3, 5)), 50.0), (Txo.ComName, Txo.ComType, Txo.ComStrikePrice, Txo.TickValue));
        Assert.Equal(option.Substring(8), Function.MonthEncode(Txo.ComCP, Txo.ComYM1));
        CommodityBase unknown = CommodityFunction.GetCommodityBase(Tfcom, "ZZZA5");
        Assert.Equal((false, 'F', "ZZZA5"), (unknown.Checked, unknown.ComType, unknown.ComNameDisplay));
    }

    // Fees are per contract: TXO's rate for options, MXF's for the mini future (saved as "MTX"), TXF's for other futures.
    [Fact]
    public void FeesGoByContractAndKeepInUserFeeXml() => ProgramFolder.Run(KeepFees);

    static void KeepFees()
    {
        string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "LibraryTests" + Guid.NewGuid().ToString("N"))).FullName;
        string file = dir + "\\UserFee.xml"; // the path as the code writes it
        try
        {
            var calculator = new Calculator();
            calculator.ReadFeeSettings(dir);
            Assert.Equal((500m, 100m, 198m), (calculator.CalFee(Txf, 2), calculator.CalFee(Mxf, 1), calculator.CalFee(Txo, 3)));
            calculator.SetFee("MTX", 80m);
            calculator.SaveFeeSettings(dir);
            var reread = new Calculator();
            reread.ReadFeeSettings(dir);
            Assert.Equal((80m, 160m, 500m), (reread.GetFee("MTX"), reread.CalFee(Mxf, 2), reread.CalFee(Txf, 2)));
            File.WriteAllText(file, "not xml");
            var broken = new Calculator();
            broken.ReadFeeSettings(dir);
            Assert.Equal((100m, false), (broken.CalFee(Mxf, 1), File.Exists(file)));
        }
        finally
        {
            File.Delete(file);
            Directory.Delete(dir, true);
        }
    }

    // Tax = price x quantity x point value x rate, rounded: futures 0.00004, options 0.001, CPF, GBF and TGF their own.
    [Fact]
    public void TaxGoesByPriceQuantityPointValueAndRate() => ProgramFolder.Run(WorkOutTax);

    static void WorkOutTax()
    {
        var calculator = new Calculator();
        Assert.Equal((368m, 46m, 5m), (calculator.CalTax(Txf, 23000, 2), calculator.CalTax(Mxf, 23001, 1), calculator.CalTax(Txo, 100, 1)));
        Assert.Equal((0.00000125m, 0.000000125m, 0.0000025m, 0.00004m),
            (calculator.GetTaxRate("F", "CPF"), calculator.GetTaxRate("F", "GBF"), calculator.GetTaxRate("F", "TGF"), calculator.GetTaxRate("F", "ZZF")));
    }

    // A foreign spread in the dash form, product-month-month, splits into its two legs; a third part that is no month is refused.
    [Fact]
    public void ForeignDashSpreadsSplitIntoTheirTwoLegs() => ProgramFolder.Run(SplitForeignSpreads);

    static int SplitSpread(string symbol, out string comId, out string ym1, out string ym2, out string leg1, out string leg2) =>
        CommodityFunction.AnalysisFSymbol(Tfcom, Intelligence.MARKET_EXCHANGE.HKFE, Intelligence.MARKET_FLAG.SPLIT2, symbol,
            out comId, out ym1, out ym2, out _, out _, out _, out _, out _, out _, out leg1, out leg2);

    static void SplitForeignSpreads()
    {
        Assert.Equal(0, SplitSpread("HSI-2703-2706", out string comId, out string ym1, out string ym2, out string leg1, out string leg2));
        Assert.Equal(("HSI", "202703", "202706", "HSI-2703", "HSI-2706"), (comId, ym1, ym2, leg1, leg2));
        Assert.Equal(-1, SplitSpread("HSI-2703-X", out comId, out ym1, out ym2, out leg1, out leg2));
    }

    // The second leg of a time spread offers the later months of its strike; a strike with no months offers none.
    [Fact]
    public void ATimeSpreadsSecondLegOffersTheLaterMonthsOfItsStrike() => ProgramFolder.Run(OfferSecondLegMonths);

    static void OfferSecondLegMonths()
    {
        var option = new clsOption("TXO", Tfcom);
        double strike = option.GetStrikePriceList().First(price => option.GetComym(price).Count > 1);
        string near = option.GetComym(strike).Min();
        option.SetStrategyFeet(Function.SpreadKind.TimeSpread, strike, near, "C", "B");
        Assert.Equal(option.GetComym(strike).Where(month => month != near).OrderBy(month => month), option.GetComym2(strike, 0).OrderBy(month => month));
        option.SetStrategyFeet(Function.SpreadKind.TimeSpread, strike + 0.5, near, "C", "B");
        Assert.Empty(option.GetComym2(strike + 0.5, 0));
    }
}
