/*
 * Xunit tests that drive the order windows of frmMain as a user would. Each test runs inside
 * ProgramFolder.Run: it signs in, opens a window by clicking its menu item, fills controls it
 * finds by name, and presses buttons. Modal dialogs are answered from timers. PublicVar's static
 * globals are shared across everything, so each result is checked by polling the "order" table in
 * PublicVar.dsTrade with Wait until the expected rows appear, then comparing side, price and
 * quantity as tuples.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ixsaFen;
using Xunit;
using ZalnoDor;
using ZalnoDor.TradeBox;

// The order jobs of frmMain's order menu (批次下單, 價差下單, 觸時下單, the basket), each opened from its menu item as a user
// does, against the trade stand-in; the orders are read back from the order report table the stand-in's answers fill.
public class OrderJobsTests
{
    /// <summary>
    /// This is read fresh on every access, and rows arrive in it asynchronously, so checks poll it
    /// through Wait rather than reading it once.
    /// </summary>
    static DataTable Orders { get { return PublicVar.dsTrade.Tables["order"]; } }

    static void Wait(Func<bool> done) { MainProgramTests.WaitFor(done); }

    /// <summary>Signs in with the order menus on (UserDefine.xml flags); the main window.</summary>
    static frmMain SignIn()
    {
        // The flags file sits in the program's folder only for the length of the login; the
        // finally block deletes it whether LogIn returns or throws.
        string file = Path.Combine(Application.StartupPath, "UserDefine.xml");
        File.WriteAllText(file, "<NewDataSet><UserDefine><OptionBatchOrderVisible>Y</OptionBatchOrderVisible><SpreadOrderVisible>Y</SpreadOrderVisible>" +
            "<TimeOrderVisible>Y</TimeOrderVisible><BasketTradeVisible>Y</BasketTradeVisible></UserDefine></NewDataSet>");
        try
        {
            frmMain main = MainProgramTests.LogIn("A123456789", "1234");
            // Orders are sent only after the login has succeeded and PublicVar.isRecover has gone
            // false.
            Wait(() => PublicVar.tct.LoginSuccess && !PublicVar.isRecover);
            return main;
        }
        finally { File.Delete(file); }
    }

    static T Open<T>(frmMain main, string menuItem) where T : Form
    {
        // PerformClick opens the window before it returns, and Last takes the most recently opened
        // window of that type.
        MainProgramTests.Item(main, menuItem).PerformClick();
        return Application.OpenForms.OfType<T>().Last();
    }

    /// <summary>
    /// Searches nested controls too and takes the first match; a missing name throws on the index
    /// and a wrong type throws on the cast.
    /// </summary>
    static T Find<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, true)[0];

    /// <summary>
    /// Takes the first entry in the product's detail list.
    /// </summary>
    static string Nearest(string product) => PublicVar.tct.tfcom.GetProcuctDetailList(product)[0].ComId;

    /// <summary>
    /// Single throws if a symbol has no order or more than one, so it also checks that no duplicate
    /// was sent.
    /// </summary>
    static DataRow Order(string symbol) => Orders.Select("ComID='" + symbol + "'").Single();

    /// <summary>價差設定 is modal: a timer plays the user in it (the picker's choice of each leg, the base values, 確認設定).</summary>
    static void SetLegs(frmSpreadTrade spread, string leg1, string leg2)
    {
        // PerformClick on btnSetup blocks inside the modal loop, and this timer's ticks still run
        // within that loop every 100 ms.
        var timer = new Timer { Interval = 100 };
        timer.Tick += (sender, e) =>
        {
            frmSpreadTradeSetup setup = Application.OpenForms.OfType<frmSpreadTradeSetup>().FirstOrDefault();
            if (setup == null) return;
            // Stopping on the first tick that finds the window makes it act only once.
            timer.Stop();
            // The private picker callbacks are invoked by reflection to choose each leg.
            typeof(frmSpreadTradeSetup).GetMethod("SelectedCommodity1", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(setup, new object[] { leg1 });
            typeof(frmSpreadTradeSetup).GetMethod("SelectedCommodity2", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(setup, new object[] { leg2 });
            // These base values are subtracted from the leg prices in the spread test's price
            // check.
            Find<TextBox>(setup, "tb_standard1").Text = "23000";
            Find<TextBox>(setup, "tb_standard2").Text = "22990";
            Find<Button>(setup, "btnConfirm").PerformClick();
        };
        timer.Start();
        Find<Button>(spread, "btnSetup").PerformClick();
        // This runs only after the modal window has closed.
        timer.Dispose();
    }

    [Fact]
    public void ABatchOfTwoStrikesSendsOneOrderForEach() => ProgramFolder.Run(() =>
    {
        frmOptionBatchTrade batch = Open<frmOptionBatchTrade>(SignIn(), "批次下單ToolStripMenuItem");
        Find<Button>(batch, "btnSend").PerformClick();
        Assert.Equal("請選擇履約價!", Find<Label>(batch, "labErr").Text);    // no strike chosen: nothing is sent

        ComboBox from = Find<ComboBox>(batch, "cbStrikeFrom"), to = Find<ComboBox>(batch, "cbStrikeTo");
        from.SelectedIndex = 0;
        to.SelectedIndex = 1;
        Find<TextBox>(batch, "txtPrice").Text = "5";
        Find<Button>(batch, "btnSend").PerformClick();

        string month = Find<ComboBox>(batch, "cbComYM").Text;
        // The expected symbols are the first two strike items in the shown month, built with the
        // call flag "C".
        string[] symbols = new[] { (string)from.Items[0], (string)from.Items[1] }.Select(strike => PublicVar.tct.tfcom.GenOptSymbol("TXO", month, strike, "C")).ToArray();
        // Waits until exactly two orders read 委託成功!, then checks that each is a buy of 1 at 5.
        Wait(() => Orders.Select("Status='委託成功!'").Length == 2);
        Assert.All(symbols, symbol => Assert.Equal(("B", 5.0, 1), ((string)Order(symbol)["BS"], (double)Order(symbol)["OrderPrice"], (int)Order(symbol)["OrderQty"])));
    });

    [Fact]
    public void ASpreadOrderSendsBothLegsWithOppositeSidesAtTheSpreadPrice() => ProgramFolder.Run(() =>
    {
        frmSpreadTrade spread = Open<frmSpreadTrade>(SignIn(), "價差下單ToolStripMenuItem");
        Find<Button>(spread, "btnOrder").PerformClick();
        Assert.Equal("請先設定價差商品!", Find<Label>(spread, "labErr").Text);   // no legs: nothing is sent

        string txf = Nearest("TXF"), mxf = Nearest("MXF");
        SetLegs(spread, txf, mxf);

        DataGridView grid = Find<DataGridView>(spread, "dgvSpread");
        // Waits until row 2's ask cell holds a double, meaning a quote has filled it.
        Wait(() => grid.Rows[2].Cells["colAsk"].Value is double);
        double price = (double)grid.Rows[2].Cells["colAsk"].Value;   // buying the spread at its ask
        Find<TextBox>(spread, "txtSpreadPrice").Text = price.ToString();
        Find<Button>(spread, "btnOrder").PerformClick();

        Wait(() => Orders.Select("Status<>''").Length == 2);
        DataRow buy = Order(txf), sell = Order(mxf);
        Assert.Equal(("B", "S"), ((string)buy["BS"], (string)sell["BS"]));
        // For example, legs priced at 23050 and 23030 give (23050−23000)−(23030−22990) = 50−40 =
        // 10, which must equal the typed spread price.
        Assert.Equal(price, ((double)buy["OrderPrice"] - 23000) - ((double)sell["OrderPrice"] - 22990));
    });

    [Fact]
    public void ATimeOrderIsSentWhenItsTimeComes() => ProgramFolder.Run(() =>
    {
        frmTimeOrder timeOrder = Open<frmTimeOrder>(SignIn(), "觸時下單ToolStripMenuItem");
        string txf = Nearest("TXF");
        timeOrder.ChangeTradeBoxData0(txf);     // as the picker hands it the choice
        DateTimePicker picker = Find<DateTimePicker>(timeOrder, "dtpOrderTime");
        DataGridView waiting = Find<DataGridView>(timeOrder, "dgvTimeOrder"), sent = Find<DataGridView>(timeOrder, "dgvOrders");

        // A time one second in the past is refused, and the waiting grid stays empty.
        picker.Value = DateTime.Now.AddSeconds(-1);
        Find<Button>(timeOrder, "btnAdd").PerformClick();
        Assert.Equal(("觸發時間已過,請重新設定!", 0), (Find<Label>(timeOrder, "labErr").Text, waiting.RowCount));

        DateTime time = DateTime.Now.AddSeconds(2);
        picker.Value = time;
        Find<Button>(timeOrder, "btnAdd").PerformClick();   // 市價 IOC, buy 1
        Wait(() => waiting.RowCount == 1);
        Wait(() => Orders.Rows.Count == 1);
        // The trigger time is dropped to whole seconds before comparing: 10:00:05.700 becomes
        // 10:00:05.000.
        Assert.True(DateTime.Now >= time.AddMilliseconds(-time.Millisecond));  // not before its time (of whole seconds)

        Wait(() => sent.RowCount == 1 && (string)sent.Rows[0].Cells["colOrdStatus"].Value == "完全成交");
        // A fill removes the entry from the waiting grid.
        Assert.Equal(0, waiting.RowCount);
        Assert.Equal(("B", 1), ((string)Order(txf)["BS"], (int)Order(txf)["MatchQty"]));
    });

    [Fact]
    public void ASavedBasketIsReloadedAndItsSendPlacesEachItemTimesTheMultiplier() => ProgramFolder.Run(() =>
    {
        frmMain main = SignIn();
        CommodityBase txf = CommodityFunction.GetCommodityBase(PublicVar.tct.tfcom, Nearest("TXF"));
        CommodityBase mxf = CommodityFunction.GetCommodityBase(PublicVar.tct.tfcom, Nearest("MXF"));
        // Removes any earlier basket file before this one is saved.
        if (File.Exists(@".\Export\BasketTrade.xml")) File.Delete(@".\Export\BasketTrade.xml");
        var saved = new BasketTrade();      // as 批次下單設定 saves a basket
        // The sign of Qty gives the side: 1 buys TXF at market IOC, and −2 sells MXF limited at
        // its RisePrice.
        saved.AddBasketTrade("組一", new List<BasketTradeSet> {
            new BasketTradeSet { Commodity = txf, Qty = 1, Flag = BasketTrade.MarketFlag.Market, RIF = BasketTrade.TIF.IOC },
            new BasketTradeSet { Commodity = mxf, Qty = -2, Price = mxf.RisePrice } });
        saved.SaveSetting();

        frmBasketTrade2 basket = Open<frmBasketTrade2>(main, "basketToolStripMenuItem");
        var items = PublicVar.BasketTrade.GetBasketSet("組一");    // a foreign item first (not sent) must not stop the rest
        // The foreign ES item is inserted through PublicVar.BasketTrade after the window has
        // opened, at index 0 so it comes first.
        items.Insert(0, new BasketTradeSet { Commodity = CommodityFunction.GetCommodityBase(PublicVar.tct.tfcom, "CME", "ES"), Qty = 1 });
        PublicVar.BasketTrade.ModifyBasketTrade("組一", items);
        Find<ComboBox>(basket, "cbGroup").SelectedItem = "組一";
        // With a multiplier of 2, the buy of 1 becomes 2 and the sell of 2 becomes 4, as checked
        // below.
        Find<NumericUpDown>(basket, "nudFactor").Value = 2;
        Find<Button>(basket, "btnSendGroupOrder").PerformClick();

        // Exactly two orders get a status, so the ES item produces none.
        Wait(() => Orders.Select("Status<>''").Length == 2);
        Assert.Equal(("B", 2), ((string)Order(txf.Symbol)["BS"], (int)Order(txf.Symbol)["OrderQty"]));
        Assert.Equal(("S", 4, mxf.RisePrice), ((string)Order(mxf.Symbol)["BS"], (int)Order(mxf.Symbol)["OrderQty"], (double)Order(mxf.Symbol)["OrderPrice"]));
    });

    // A line's 追價口數 typed as 0 and then corrected keeps the line's side: a buy line still buys.
    [Fact]
    public void ALinesTypedLotsKeepItsSide() => ProgramFolder.Run(() =>
    {
        frmMain main = SignIn();
        CommodityBase txf = CommodityFunction.GetCommodityBase(PublicVar.tct.tfcom, Nearest("TXF"));
        if (File.Exists(@".\Export\BasketTrade.xml")) File.Delete(@".\Export\BasketTrade.xml");
        var saved = new BasketTrade();
        saved.AddBasketTrade("組一", new List<BasketTradeSet> { new BasketTradeSet { Commodity = txf, Qty = 1, Price = txf.FallPrice } });
        saved.SaveSetting();

        frmBasketTrade2 basket = Open<frmBasketTrade2>(main, "basketToolStripMenuItem");
        Find<ComboBox>(basket, "cbGroup").SelectedItem = "組一";
        DataGridView grid = Find<DataGridView>(basket, "dgvData");
        // The Qty cell of row 0 is edited to 0 and then to 3 within a single edit session.
        grid.CurrentCell = grid["Qty", 0];
        grid.BeginEdit(true);
        grid.EditingControl.Text = "0";
        grid.EditingControl.Text = "3";
        grid.EndEdit();
        // The protected handler is invoked on the Order column of row 0, as a click on that line's
        // order button.
        typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.Instance | BindingFlags.NonPublic)
            .Invoke(grid, new object[] { new DataGridViewCellEventArgs(grid.Columns["Order"].Index, 0) });

        Wait(() => Orders.Select("Status<>''").Length == 1);
        Assert.Equal(("B", 3), ((string)Order(txf.Symbol)["BS"], (int)Order(txf.Symbol)["OrderQty"]));
    });

    [Fact]
    public void TheSavedLayoutReopensTheBatchAndSpreadWindowsWithTheirSettings()
    {
        // The layout is written by the first child process and read back by the second;
        // StartsClean runs before the test, not between these Run calls, so the saved files carry
        // over.
        ProgramFolder.Run(() =>
        {
            frmMain main = SignIn();
            frmOptionBatchTrade batch = Open<frmOptionBatchTrade>(main, "批次下單ToolStripMenuItem");
            // These settings are the ones checked after the restart.
            Find<RadioButton>(batch, "rbPut").Checked = true;
            Find<ComboBox>(batch, "cbStrikeFrom").SelectedIndex = 1;
            Find<ComboBox>(batch, "cbStrikeTo").SelectedIndex = 3;
            SetLegs(Open<frmSpreadTrade>(main, "價差下單ToolStripMenuItem"), Nearest("TXF"), Nearest("MXF"));
            main.Close();   // saves the layout
        });
        ProgramFolder.Run(() =>
        {
            // Start launches the program without SignIn's flags file.
            MainProgramTests.Start("A123456789", "1234");
            // The restored windows appear after start, so this waits for the spread window; the
            // batch window is expected to be open by then too.
            Wait(() => Application.OpenForms.OfType<frmSpreadTrade>().Any());
            frmOptionBatchTrade batch = Application.OpenForms.OfType<frmOptionBatchTrade>().Single();
            ComboBox strikes = Find<ComboBox>(batch, "cbStrikeFrom");
            string positionEffect = "", condition = "", market = "", month = "", callPut = "", range = "";
            batch.GetSettingItems(ref positionEffect, ref condition, ref market, ref month, ref callPut, ref range);
            // Strikes 1 through 3 inclusive give three checked items, and the range is item 1 and
            // item 3 joined with "/".
            Assert.Equal(("P", strikes.Items[1] + "/" + strikes.Items[3], 3), (callPut, range, Find<CheckedListBox>(batch, "clbStrike").CheckedItems.Count));

            frmSpreadTrade spread = Application.OpenForms.OfType<frmSpreadTrade>().Single();
            string comID = "", queryStatus = "", standards = "";
            int units = 0;
            bool spreadOnly = true;
            spread.GetSettingItems(ref comID, ref market, ref units, ref condition, ref queryStatus, ref standards, ref spreadOnly, ref positionEffect);
            // The restored legs come back as "B1/S1", with the bases 23000/22990 set by SetLegs,
            // and spreadOnly is false.
            Assert.Equal((Nearest("TXF") + "/" + Nearest("MXF"), "B1/S1", "23000/22990", false), (comID, market, standards, spreadOnly));
        });
    }
}
