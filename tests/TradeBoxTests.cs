using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ixsaFen;
using Xunit;
using ZalnoDor;

// 閃電下單 (frmTradeBox), opened from frmMain's 下單 menu as a user does, on the nearest TXF of the stand-in market: clicks
// on its ladder send and cancel orders, its position follows the fills, its 觸價 orders fire when the market touches
// them; then the ladder rules of TradeBoxInfo and TradeBoxFunction the box rests on.
public class TradeBoxTests
{
    static DataTable Orders { get { return PublicVar.dsTrade.Tables["order"]; } }

    static void Wait(Func<bool> done) { MainProgramTests.WaitFor(done); }

    static T Find<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, true)[0];

    static CommodityBase Nearest(string product) =>
        CommodityFunction.GetCommodityBase(PublicVar.tct.tfcom, PublicVar.tct.tfcom.GetProcuctDetailList(product)[0].ComId);

    /// <summary>Signs in, opens 閃電下單 from the menu and picks the nearest TXF (as the picker hands it over); the box
    /// once the first trade is on its ladder.</summary>
    static frmTradeBox OpenBox(out frmMain main)
    {
        main = MainProgramTests.LogIn("A123456789", "1234");
        Wait(() => PublicVar.tct.LoginSuccess && !PublicVar.isRecover);
        MainProgramTests.Item(main, "閃電下單ToolStripMenuItem1").PerformClick();
        frmTradeBox box = Application.OpenForms.OfType<frmTradeBox>().Last();
        box.ChangeTradeBoxData(Nearest("TXF").Symbol);
        Wait(() => box.TBitem.LastMatchPrice > 0);
        return box;
    }

    static int Row(DataGridView ladder, double price) =>
        Enumerable.Range(1, ladder.RowCount - 1).First(i => Convert.ToDouble(ladder["Price", i].Value) == price);

    static void Click(DataGridView ladder, string column, int row, MouseButtons button = MouseButtons.Left) =>
        typeof(DataGridView).GetMethod("OnCellMouseDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(ladder,
            new object[] { new DataGridViewCellMouseEventArgs(ladder.Columns[column].Index, row, 1, 1, new MouseEventArgs(button, 1, 0, 0, 0)) });

    [Fact]
    public void ABidCellSendsABuyAtItsPriceWhoseWorkingCellCancelsIt() => ProgramFolder.Run(() =>
    {
        frmTradeBox box = OpenBox(out frmMain main);
        var ladder = Find<DataGridView>(box, "dgvTradeBox");
        Find<NumericUpDown>(box, "upQty").Value = 3;
        double price = box.TBitem.ComInfo.FallPrice + 100;     // far below the market: the buy keeps working
        int row = Row(ladder, price);
        Click(ladder, "BidQty", row);
        Wait(() => Orders.Rows.Count == 1 && (string)Orders.Rows[0]["Status"] == "委託成功!");
        DataRow order = Orders.Rows[0];
        Assert.Equal(("9800001", box.TBitem.Symbol, "B", price, 3), ((string)order["ActNo"], (string)order["ComID"], (string)order["BS"], (double)order["OrderPrice"], Convert.ToInt32(order["OrderQty"])));
        Wait(() => Convert.ToString(ladder["OrdBQty", row].Value) == "3");
        Assert.Equal("3", Convert.ToString(ladder["OrdBQty", 0].Value));   // the totals row

        Click(ladder, "OrdBQty", row);
        Wait(() => (string)order["Status"] == "完全刪單");
        Wait(() => Convert.ToString(ladder["OrdBQty", row].Value) == "");
    });

    [Fact]
    public void AFillUpdatesTheNetPositionAndADoubleClickClosesIt() => ProgramFolder.Run(() =>
    {
        frmTradeBox box = OpenBox(out frmMain main);
        Find<NumericUpDown>(box, "upQty").Value = 2;
        Find<Button>(box, "btnMarketBuy").PerformClick();
        Label netOI = Find<Label>(box, "labNetOI");
        Wait(() => netOI.Text == "2");
        Assert.NotEqual("0", Find<Label>(box, "lab_AvgPrice").Text);

        // 平倉: a sell of the position, OffsetTickNum ticks below the last price (a tick is 1 point here).
        double last = box.TBitem.LastMatchPrice;
        typeof(Control).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(netOI, new object[] { EventArgs.Empty });
        Wait(() => Orders.Select("BS='S'").Length == 1);
        DataRow close = Orders.Select("BS='S'")[0];
        Assert.Equal((last - PublicVar.fn.OffsetTickNum, 2), ((double)close["OrderPrice"], Convert.ToInt32(close["OrderQty"])));
        Wait(() => netOI.Text == "0");
    });

    [Fact]
    public void AnMITBuyFiresWhenTheMarketTouchesIt() => ProgramFolder.Run(() =>
    {
        frmTradeBox box = OpenBox(out frmMain main);
        var ladder = Find<DataGridView>(box, "dgvTradeBox");
        Find<CheckBox>(box, "chkMITT").Checked = true;
        Assert.True(ladder.Columns["MITBQty"].Visible && MITTrade.MITEnable);
        // At the last price a buy is a touch: it fires when the market trades there or lower.
        double price = box.TBitem.LastMatchPrice;
        Click(ladder, "MITBQty", Row(ladder, price));
        Assert.Equal(1, MITTrade.MIT.dtMitTrade.Rows.Count);
        // The market trades at that price again (a tick through the program's quote path, as frmMain's router hands it on).
        QuoteReport.SetQuote(new Package.PI20020 { Symbol = box.TBitem.Symbol, Market = 'F', Price = (decimal)price, MatchQuantity = 1 });
        Wait(() => Orders.Rows.Count == 1);
        DataRow mit = MITTrade.MIT.dtMitTrade.Rows[0];
        Assert.Equal((0, "B", 1), (Convert.ToInt32(mit["OrdQty"]), (string)Orders.Rows[0]["BS"], Convert.ToInt32(Orders.Rows[0]["OrderQty"])));
        Assert.EndsWith(";已觸價", (string)mit["Memo"]);
    });

    [Fact]
    public void HarmlessMistakesSendNothing() => ProgramFolder.Run(() =>
    {
        frmTradeBox box = OpenBox(out frmMain main);
        var ladder = Find<DataGridView>(box, "dgvTradeBox");
        Find<NumericUpDown>(box, "upQty").Value = 0;
        Click(ladder, "BidQty", Row(ladder, box.TBitem.ComInfo.FallPrice + 100));
        Find<NumericUpDown>(box, "upQty").Value = 1;
        Find<NumericUpDown>(box, "udPrice").Value = (decimal)box.TBitem.ComInfo.RisePrice + 1;
        Find<Button>(box, "btnBuy").PerformClick();
        Wait(() => MainProgramTests.Messages(main).Any(m => m.Contains("超過漲跌停")));
        Assert.Contains(MainProgramTests.Messages(main), m => m.Contains("口數設定錯誤"));
        Assert.Equal(0, Orders.Rows.Count);
    });

    [Fact]
    public void HotKeysOfTheShortKeyTableSetTheQuantityAndSendAMarketOrder() => ProgramFolder.Run(() =>
    {
        frmTradeBox box = OpenBox(out frmMain main);
        DataTable keys = PublicVar.dsShortKey.Tables["ShortKey"];
        foreach (var (key, kind, qty) in new[] { ("F6", "6", 4), ("F5", "1", 1) })   // 設定口數 4, 市價買進
        {
            DataRow row = keys.NewRow();
            row["SKey"] = key; row["Kind"] = kind; row["BS"] = "B"; row["Qty"] = qty; row["Price"] = 0; row["Condition"] = "IOC";
            keys.Rows.Add(row);
        }
        MethodInfo keyUp = typeof(Control).GetMethod("OnKeyUp", BindingFlags.Instance | BindingFlags.NonPublic);
        keyUp.Invoke(box, new object[] { new KeyEventArgs(Keys.F6) });
        Assert.Equal(4, Find<NumericUpDown>(box, "upQty").Value);
        keyUp.Invoke(box, new object[] { new KeyEventArgs(Keys.F5) });
        Wait(() => Orders.Rows.Count == 1);
        Assert.Equal(("B", 4), ((string)Orders.Rows[0]["BS"], Convert.ToInt32(Orders.Rows[0]["OrderQty"])));
    });

    // 刪全單 (kind 2) deletes the box's touch orders too, as its button does.
    [Fact]
    public void TheDeleteAllHotKeyAlsoDeletesTheMITOrders() => ProgramFolder.Run(() =>
    {
        frmTradeBox box = OpenBox(out frmMain main);
        Find<CheckBox>(box, "chkMITT").Checked = true;
        var ladder = Find<DataGridView>(box, "dgvTradeBox");
        Click(ladder, "MITBQty", Row(ladder, box.TBitem.ComInfo.FallPrice + 100));   // far below the market: it waits
        DataRow mit = MITTrade.MIT.dtMitTrade.Rows[0];
        Assert.True(Convert.ToInt32(mit["OrdQty"]) > 0);
        DataRow row = PublicVar.dsShortKey.Tables["ShortKey"].NewRow();
        row["SKey"] = "F7"; row["Kind"] = "2"; row["BS"] = "B"; row["Qty"] = 0; row["Price"] = 0; row["Condition"] = "ROD";
        PublicVar.dsShortKey.Tables["ShortKey"].Rows.Add(row);
        typeof(Control).GetMethod("OnKeyUp", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box, new object[] { new KeyEventArgs(Keys.F7) });
        Wait(() => Convert.ToInt32(mit["OrdQty"]) == 0);
    });

    [Fact]
    public void ANewBoxStartsWithTheSettingsTheLastOneClosedWith() => ProgramFolder.Run(() =>
    {
        frmTradeBox box = OpenBox(out frmMain main);
        PublicVar.fn.SaveTradeBoxItems = true;      // 保留下單匣設定
        Find<NumericUpDown>(box, "upQty").Value = 5;
        Find<RadioButton>(box, "rb_IOC").Checked = true;
        box.Close();                                // Export\TradeBox.xml
        MainProgramTests.Item(main, "閃電下單ToolStripMenuItem1").PerformClick();
        frmTradeBox next = Application.OpenForms.OfType<frmTradeBox>().Last();
        Assert.Equal((5, "IOC", "F0020009800001"), (next.TBitem.Qty, next.TBitem.TimeInForce, next.TBitem.TAccount.Key));
        Assert.Equal((box.Left + 5, box.Top + 5), (next.Left, next.Top));   // a new box opens just beside the last one
    });

    // A box closed with its right pane hidden leaves the next box its full width, with the pane shown.
    [Fact]
    public void ABoxClosedWithItsRightPaneHiddenLeavesTheNextOneItsFullWidth() => ProgramFolder.Run(() =>
    {
        frmTradeBox box = OpenBox(out frmMain main);
        int width = box.Width;
        Find<Button>(box, "btnHideRight").PerformClick();
        Assert.True(box.Width < width);
        box.Close();
        MainProgramTests.Item(main, "閃電下單ToolStripMenuItem1").PerformClick();
        frmTradeBox next = Application.OpenForms.OfType<frmTradeBox>().Last();
        Assert.Equal((width, false), (next.Width, Find<SplitContainer>(next, "splitContainer1").Panel2Collapsed));
    });

    /// <summary>
    /// A domestic future's ladder: the totals row first, then every tick from the rise limit down to the fall limit;
    /// an option's ladder steps by the exchange's price bands (0.1 below 10, 0.5 below 50, 1 below 500, 5 below 1000,
    /// 10 above). A working quantity lands on its price's row and in the totals.
    /// </summary>
    [Fact]
    public void TheLadderHasARowPerTickBetweenTheLimitsUnderItsTotalsRow() => ProgramFolder.Run(() =>
    {
        MainProgramTests.LogIn("A123456789", "1234");
        Wait(() => PublicVar.tct.LoginSuccess && !PublicVar.isRecover);
        CommodityBase txf = Nearest("TXF");
        var info = new TradeBoxInfo("F002000", "9800001", txf);
        double[] prices = info.TradeBoxIndex.Cast<double>().ToArray();
        Assert.Equal(double.MaxValue, prices[0]);
        Assert.Equal((txf.RisePrice, txf.FallPrice), (prices[1], prices.Last()));
        for (int i = 2; i < prices.Length; i++) Assert.Equal(prices[i - 1] - 1, prices[i]);
        Assert.Equal(new[] { 4, 0 }, info.SetOrderQty("B", txf.RisePrice - 3, 7, 2));   // its row and the totals row
        Assert.Equal((2, 7), (info.GetTradeBoxData(4).OrdBQty, info.GetTotalOrderQty("B")));

        CommodityBase txo = CommodityFunction.GetCommodityBase(PublicVar.tct.tfcom, PublicVar.tct.tfcom.GetProcuctDetailList("TXO")[0].ComId);
        double[] steps = new TradeBoxInfo("F002000", "9800001", txo).TradeBoxIndex.Cast<double>().Skip(1).Reverse().ToArray();
        for (int i = 1; i < steps.Length; i++)
        {
            double below = steps[i - 1], gap = Math.Round(steps[i] - below, 2);
            Assert.Equal(below < 10 ? 0.1 : below < 50 ? 0.5 : below < 500 ? 1 : below < 1000 ? 5 : 10, gap);
        }
    });

    /// <summary>Which cell does what: BidQty/AskQty send a limit buy/sell at the row's price (with 改價 they move the
    /// newest working order there), OrdBQty/OrdSQty cancel at it, the totals row and prices off the ladder do nothing.</summary>
    [Fact]
    public void EachLadderColumnActsOnItsSideAtTheRowsPrice() => ProgramFolder.Run(() =>
    {
        frmTradeBox box = OpenBox(out frmMain main);
        var ladder = Find<DataGridView>(box, "dgvTradeBox");
        double high = box.TBitem.ComInfo.RisePrice - 100;     // far above the market: the sell keeps working
        Click(ladder, "BidQty", 0);
        Click(ladder, "AskQty", Row(ladder, high));
        Wait(() => Orders.Rows.Count == 1 && (string)Orders.Rows[0]["Status"] == "委託成功!");
        Assert.Equal(("S", high), ((string)Orders.Rows[0]["BS"], (double)Orders.Rows[0]["OrderPrice"]));

        Find<CheckBox>(box, "chkChangePrice").Checked = true;
        Click(ladder, "AskQty", Row(ladder, high - 10));
        Wait(() => (double)Orders.Rows[0]["OrderPrice"] == high - 10);
        Click(ladder, "OrdSQty", Row(ladder, high));   // nothing works at the old price any more
        Click(ladder, "OrdSQty", Row(ladder, high - 10));
        Wait(() => (string)Orders.Rows[0]["Status"] == "完全刪單");
        Assert.Equal(1, Orders.Rows.Count);
        Assert.Empty(Orders.Select("BS='B'"));
    });

    // 群組下單 by weight: 3 lots over accounts weighted 1 and 2 send 1 on the first and 2 on the second, and the box's own
    // quantity and account stay as they were.
    [Fact]
    public void AGroupOrderSendsEachAccountItsShareAndLeavesTheBoxAsItWas() => ProgramFolder.Run(() =>
    {
        frmTradeBox box = OpenBox(out frmMain main);
        LanverelDataGridView ladder = Find<LanverelDataGridView>(box, "dgvTradeBox");
        var info = (TradeBoxInfo)typeof(frmTradeBox).GetField("TradeInfo", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box);
        PublicVar.AddGroupAccount("9800001", 1, "F0020009800001");
        PublicVar.AddGroupAccount("9800002", 2, "F0020009800002");
        box.TBitem.Qty = 3;
        int row = Row(ladder, box.TBitem.ComInfo.FallPrice + 100);
        PublicVar.SendGroupTradeOrder(ref ladder, row, ladder.Columns["BidQty"].Index, info, box.TBitem, box.TBitem.LastMatchPrice);
        Wait(() => Orders.Select("Status = '委託成功!'").Length == 2);
        Assert.Equal(new[] { "9800001 1", "9800002 2" }, Orders.Rows.Cast<DataRow>().Select(order => order["ActNo"] + " " + order["OrderQty"]).OrderBy(text => text));
        Assert.Equal((3, "9800001"), (box.TBitem.Qty, box.TBitem.Actno));
    });

    // A removal larger than a price's working quantity (a cancel reported before its order) takes the totals down by
    // that price's quantity only, and the late order, of the size that was missing, then changes nothing; on each side.
    [Fact]
    public void AnOverRemovalTakesOnlyItsPricesQuantityAndTheLateOrderMakesItUp() => ProgramFolder.Run(() =>
    {
        var changes = new System.Collections.Generic.List<string>();
        WorkingOrder.onWorkingOrderQtyChange += (company, actNo, symbol, side, price, total, qty) => changes.Add(side + price + ":" + total + "/" + qty);
        foreach (string side in new[] { "B", "S" })
            foreach (var (price, qty) in new[] { (100.0, 1), (101.0, 2), (101.0, -5), (101.0, 3), (101.0, 4) })
                WorkingOrder.SetWorkingOrder("F002000", "9800001", "", "TIMEX", "TXFL6", price, side, qty, "");
        Assert.Equal(new[] { "B100:1/1", "B101:3/2", "B101:1/0", "B101:1/0", "B101:5/4", "S100:1/1", "S101:3/2", "S101:1/0", "S101:1/0", "S101:5/4" }, changes);
    });
}
