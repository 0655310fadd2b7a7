/*
 * Tests the account-query windows of frmMain against real fills. Trade clears old exports and logs
 * in through MainProgramTests.LogIn. It then places three one-lot TXF orders, and each order waits
 * for its own match row. Each UI test opens one window from its menu item. It then compares grid
 * cells or labels with profits worked out from the fill prices and the contract value. All of this
 * runs through the shared PublicVar state (tct, dsTrade), so orders can only be placed after the
 * login. The two theories check lot closing and unrealised profit directly in the library, without
 * any window.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ixsaFen;
using ixsaFen.Query;
using Package;
using Xunit;
using ZalnoDor;
using ZalnoDor.Query;

// The account and position queries of frmMain's 帳務資料查詢 menu, opened from the menu after a buy and a sell that close a
// position and a buy that stays open; the trade stand-in answers their queries (1626, 1616, 1618, 1624) from those fills.
public class AccountQueryTests
{
    /// <summary>
    /// The broker id and account that every order is placed for; together they also form the
    /// position group's key.
    /// </summary>
    const string Company = "F002000", Account = "9800001";

    static void Wait(Func<bool> done) { MainProgramTests.WaitFor(done); }

    /// <summary>
    /// Buys at the contract's RisePrice and sells at its FallPrice, so a one-lot ROD order crosses
    /// the book and fills. The row count is read before the order so that the wait needs exactly
    /// one new match row, and the Price of row 0 is returned as the fill.
    /// </summary>
    static double Fill(CommodityBase cb, string side)
    {
        DataTable matches = PublicVar.dsTrade.Tables["matchdetail"];
        int count = matches.Rows.Count;
        PublicVar.tct.TradeNewOrder(cb, Company, Account, "", "L", "A", side == "B" ? cb.RisePrice : cb.FallPrice, 1, side, "ROD");
        Wait(() => matches.Rows.Count == count + 1);
        return Convert.ToDouble(matches.Rows[0]["Price"]);
    }

    /// <summary>Signed in with no saved query windows; TXF bought, sold (the position closed) and bought again.</summary>
    static (frmMain main, double bought, double sold, double open, double multiplier) Trade()
    {
        // The five query exports are deleted from Export before every run, so no file from an
        // earlier test is present.
        Directory.CreateDirectory("Export");
        foreach (string file in new[] { "Margin.xml", "FullMargin.xml", "OISummary.xml", "OI.xml", "OffsetDetail.xml" })
            File.Delete(Path.Combine("Export", file));
        frmMain main = MainProgramTests.LogIn("A123456789", "1234");
        // Fill counts rows of matchdetail, so orders must wait until the login has succeeded and
        // recovery is over.
        Wait(() => PublicVar.tct.LoginSuccess && !PublicVar.isRecover);
        // The first TXF contract listed for the product.
        CommodityBase cb = CommodityFunction.GetCommodityBase(PublicVar.tct.tfcom, PublicVar.tct.tfcom.GetProcuctDetailList("TXF")[0].ComId);
        // Tuple elements are evaluated left to right, so this places the buy, then the sell, then
        // the buy. The sell closes the first buy, and ContractValue is the multiplier for every
        // profit below.
        return (main, Fill(cb, "B"), Fill(cb, "S"), Fill(cb, "B"), cb.ContractValue);
    }

    /// <summary>
    /// Single throws when no window or more than one window of type T is owned. LogIn deletes the
    /// saved forms list, so only the window opened here is found.
    /// </summary>
    static T Open<T>(frmMain main, string menu) where T : Form
    {
        MainProgramTests.Item(main, menu).PerformClick();
        Application.DoEvents();
        return main.OwnedForms.OfType<T>().Single();
    }

    /// <summary>
    /// Searches all nested controls and throws when no control has the name.
    /// </summary>
    static C Find<C>(Form form, string name) where C : Control => (C)form.Controls.Find(name, true)[0];

    /// <summary>
    /// NumberStyles.Number accepts thousands separators and a sign, so a label reading "-2,000"
    /// parses to -2000.
    /// </summary>
    static double Number(Form form, string label) => double.Parse(Find<Label>(form, label).Text, NumberStyles.Number);

    [Fact]
    public void MarginSummaryShowsTheRealisedProfitAndWhatRemainsAfterFeesAndTax() => ProgramFolder.Run(() =>
    {
        var trade = Trade();
        frmAccounts form = Open<frmAccounts>(trade.main, "帳務簡覽ToolStripMenuItem");
        // A fee above zero shows that the summary has been filled.
        Wait(() => Number(form, "labFee") > 0);
        // Example: bought at 20000, sold at 19990, multiplier 200, gives (19990 − 20000) × 200 =
        // −2000.
        double realised = (trade.sold - trade.bought) * trade.multiplier;
        Assert.Equal((realised, realised - Number(form, "labFee") - Number(form, "labTax")), (Number(form, "labRealPL"), Number(form, "labNetPL")));
    });

    [Fact]
    public void FullAccountsListEveryAccountAndTheirSubtotalAndRefreshFromTheMenu() => ProgramFolder.Run(() =>
    {
        var trade = Trade();
        frmAccountsFull form = Open<frmAccountsFull>(trade.main, "完整帳務ToolStripMenuItem");
        DataGridView grid = Find<DataGridView>(form, "dgvData");
        // Three rows: the accounts plus the 小計 subtotal row.
        Wait(() => grid.RowCount == 3);
        // Right after the click the grid is already empty, before it fills again.
        MainProgramTests.Item(trade.main, "完整帳務ToolStripMenuItem").PerformClick();  // the open window asks again
        Assert.Equal(0, grid.RowCount);
        Wait(() => grid.RowCount == 3);
        double realised = (trade.sold - trade.bought) * trade.multiplier;
        // The 9800002 row is excluded so that Single finds exactly one row for the company.
        Func<string, double> offset = company => double.Parse((string)grid.Rows.Cast<DataGridViewRow>()
            .Single(r => (string)r.Cells["Company"].Value == company && (string)r.Cells["ActNo"].Value != "9800002").Cells["OSPRTLOS"].Value, NumberStyles.Number);
        Assert.Equal((realised, realised), (offset(Company), offset("小計")));
    });

    [Fact]
    public void PositionSummaryShowsTheOpenLotAtItsPriceAndItsProfitAtTheMarket() => ProgramFolder.Run(() =>
    {
        var trade = Trade();
        DataGridView grid = Find<DataGridView>(Open<frmOISummary>(trade.main, "部位查詢ToolStripMenuItem"), "dgvData");
        // The profit needs a market price, so the wait lasts until the quote has arrived.
        Wait(() => grid.RowCount == 1 && (double)grid["QuotePrice", 0].Value != 0);
        double market = (double)grid["QuotePrice", 0].Value;
        // Example for the long lot: open at 20000, market at 20005, multiplier 200, gives 5 × 200
        // = 1000.
        Assert.Equal(("B", 1, trade.open, (market - trade.open) * trade.multiplier),
            ((string)grid["BS", 0].Value, (int)grid["Qty", 0].Value, (double)grid["Price", 0].Value, (double)grid["PrtLos", 0].Value));
    });

    [Fact]
    public void PositionDetailListsTheLotStillOpenFilteredBySide() => ProgramFolder.Run(() =>
    {
        var trade = Trade();
        frmOI form = Open<frmOI>(trade.main, "部位匯總ToolStripMenuItem");
        DataGridView grid = Find<DataGridView>(form, "dgvData");
        Wait(() => grid.RowCount == 1);
        Assert.Equal(("B", 1, trade.open), ((string)grid["BS", 0].Value, (int)grid["Qty", 0].Value, (double)grid["DealPrice", 0].Value));
        // The sell filter hides the open buy lot, and QueryStatus records the chosen radio
        // button's name.
        Find<RadioButton>(form, "rdSell").PerformClick();
        Assert.Equal((0, "rdSell"), (grid.RowCount, form.QueryStatus));
    });

    [Fact]
    public void OffsetDetailShowsTheClosedPairAndItsTotal() => ProgramFolder.Run(() =>
    {
        var trade = Trade();
        frmOffsetDetail form = Open<frmOffsetDetail>(trade.main, "平倉明細ToolStripMenuItem");
        DataGridView grid = Find<DataGridView>(form, "dgvData");
        // This window lists nothing until 查詢 is clicked.
        Find<Button>(form, "btnQuery").PerformClick();
        // Three rows: the opening buy, the closing sell and the 合計 row.
        Wait(() => grid.RowCount == 3);
        Func<int, string, object> cell = (row, column) => grid.Rows[row].Cells[column].Value;
        Assert.Equal(("B", trade.bought, "S", trade.sold), (cell(0, "BS"), cell(0, "TrdPrc"), cell(1, "BS"), cell(1, "TrdPrc")));
        Assert.Equal(("合計", "1/1", (trade.sold - trade.bought) * trade.multiplier), (cell(2, "ActNo"), cell(2, "Qty"), cell(2, "Prtlos")));

        // 匯出: every cell under its column's header, also in the close leg's and the totals' rows that start empty.
        string file = Path.GetFullPath("平倉明細.csv");
        File.Delete(file);
        // The timer runs on the UI thread while the modal dialog's own message loop runs. It waits
        // for the dialog, stops itself, types the full path into the file-name box and clicks the
        // accept button.
        var timer = new Timer { Interval = 100 };   // the save dialog is modal: the user names the file and saves
        timer.Tick += (sender, e) =>
        {
            Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "匯出為csv檔");
            if (dialog == null) return;
            timer.Stop();
            dialog.Controls.OfType<ComboBox>().First(c => c.Text.StartsWith("平倉明細")).Text = file;
            ((Button)dialog.AcceptButton).PerformClick();
        };
        timer.Start();
        // PerformClick returns only after the dialog has closed and the file has been written.
        Find<Button>(form, "btnExcel").PerformClick();
        string[][] lines = File.ReadAllLines(file, System.Text.Encoding.Default).Select(l => l.Split(',')).ToArray();
        int qty = Array.IndexOf(lines[0], grid.Columns["Qty"].HeaderText);
        Assert.Equal(("S", "1/1"), (lines[2][Array.IndexOf(lines[0], grid.Columns["BS"].HeaderText)], lines[3][qty]));
    });

    // Three one-lot buys at 100, 110 and 120, in that order; a sale leaves `open` lots: the latest, first in first out.
    [Theory]
    [InlineData(2, 115.0)]
    [InlineData(1, 120.0)]
    public void ClosingTakesTheEarliestLotsFirst(int open, double price)
    {
        // The group is keyed by broker id plus account.
        var group = new PositionDetailGroup(Company + Account, "I");
        for (int i = 0; i < 3; i++)
            group.Add(new PositionDetailObj(new DealDetail(null, new PT02011
            {
                BrokerId = Company, Account = Account, Symbol = "TXFL6", Side = 'B', DealQty = "1", DealPrice = (100 + 10 * i).ToString(),
                LeaveQty = "0", CumQty = "1", TradeDate = "20250102", ReportTime = "09300" + i + "000", OrderNo = "A000" + i, MarketNo = "0000000" + i
            }, '0')));
        // Count is read after GetAveragePrice has run. Example: open = 2 keeps 110 and 120, whose
        // average is 115.
        Assert.Equal((price, open), (group.GetAveragePrice(open, 1), group.Count));
    }

    // Unrealised P&L: the price difference (fractional prices in their 1/denominator units) × lots × the value of one unit.
    [Theory]
    [InlineData("NTD", "B", 2, 23000.0, 23010.0, 200.0, 1, 4000.0)]
    [InlineData("NTD", "S", 1, 23000.0, 23010.0, 50.0, 1, -500.0)]
    [InlineData("USD", "B", 3, 2000.25, 2001.5, 50.0, 1, 187.5)]
    [InlineData("USD", "B", 1, 100.16, 101.00, 31.25, 32, 500.0)]
    public void UnrealisedProfitCountsThePointsAtTheProductsValue(string currency, string side, int lots, double price, double market, double unitValue, int denominator, double profit)
    {
        // Example rows: (23010 − 23000) × 2 × 200 = 4000; a sell gives (23000 − 23010) × 50 =
        // −500. With denominator 32, 100.16 stands for 100 16/32 = 100.5, so 0.5 points = 16 units
        // × 31.25 = 500.
        Assert.Equal(profit, Function.CalPrtLos(currency, side, lots, price, market, unitValue, denominator));
    }
}
