using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Package;
using Xunit;
using ZalnoDor;
using ZalnoDor.QuoteBoard;

// The quote boards of frmMain's 行情 menu, opened from the menu of a logged-in program and fed by the stand-in's
// quotes: each shows the price the stand-in last sent for a symbol it lists.
public class QuoteBoardTests
{
    // The trades, snapshots and domestic depth the program received, each recorded before frmMain's router hands it on,
    // so a board never shows a price not yet recorded here.
    static readonly List<PackageBase> Received = new List<PackageBase>();

    static frmMain LogIn()
    {
        frmMain main = MainProgramTests.LogIn("A123456789", "1234");
        var router = (iQuote.QuoteComReceiveMessageHandle)Delegate.CreateDelegate(typeof(iQuote.QuoteComReceiveMessageHandle), main, "iQ_onQuoteComReceiveMessage");
        PublicVar.iQ.onQuoteComReceiveMessage -= router;
        PublicVar.iQ.onQuoteComReceiveMessage += package =>
        {
            if (package is PI20020 || package is PI20026 || package is PI20080 || package is PI40020 || package is PI40026)
                lock (Received) Received.Add(package);
        };
        PublicVar.iQ.onQuoteComReceiveMessage += router;
        return main;
    }

    static T Open<T>(frmMain main, string menuItem) where T : Form
    {
        MainProgramTests.Item(main, menuItem).PerformClick();
        return Application.OpenForms.OfType<T>().Last();
    }

    static T Find<T>(Control form, string name) where T : Control => (T)form.Controls.Find(name, true)[0];

    static string NearMonth(string product) => PublicVar.tct.tfcom.GetProcuctDetailList(product).First(d => d.Hot == "Y").ComId;

    // Waits until the cell shows the last price the stand-in sent for the symbol (trade or snapshot), once that price
    // differs from the first one sent, so a board that stopped at its first quote can't pass.
    static void ShowsLastPrice(string symbol, Func<object> cell)
    {
        MainProgramTests.WaitFor(() =>
        {
            List<decimal> prices;
            lock (Received)
                prices = Received.Select(p => p is PI20020 t && t.Symbol == symbol ? t.Price : p is PI20026 s && s.Symbol == symbol ? s.MatchPrice
                    : p is PI40020 f && f.Symbol == symbol ? f.Price : p is PI40026 g && g.Symbol == symbol ? g.LastPrice : (decimal?)null)
                    .Where(p => p != null).Select(p => p.Value).ToList();
            return prices.Count > 1 && prices.Last() != prices.First() && Convert.ToDecimal(cell()) == prices.Last();
        }, 60);
    }

    [Fact]
    public void FuturesBoardRowShowsTheLastPrice() => ProgramFolder.Run(() =>
    {
        var board = Open<frmQuoteBoardHorizontal>(LogIn(), "期貨行情揭示ToolStripMenuItem");
        var grid = Find<DataGridView>(board, "dgvQuoteBoard");
        string symbol = NearMonth("MXF");
        ShowsLastPrice(symbol, () => grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["CmdID"].Value == symbol).Cells["Price"].Value);
    });

    // 欄位設定 lists the board's columns; a column unticked is hidden and one moved up is shown earlier, also after the
    // board is rebuilt for another product.
    [Fact]
    public void ColumnSettingHidesAndMovesColumns() => ProgramFolder.Run(() =>
    {
        var board = Open<frmQuoteBoardHorizontal>(LogIn(), "期貨行情揭示ToolStripMenuItem");
        Find<Button>(board, "btnColumnSetting").PerformClick();
        var setting = Application.OpenForms.OfType<frmColumnSetting>().Single();
        var columns = Find<DataGridView>(setting, "dgvColumns");
        columns.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["colName"].Value == "Buy").Cells["colVisible"].Value = false;
        columns.CurrentCell = columns.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["colName"].Value == "Price").Cells["colHeader"];
        for (int i = 0; i < 4; i++) Find<Button>(setting, "btnUp").PerformClick();
        Find<Button>(setting, "btnOK").PerformClick();
        Assert.True(setting.IsDisposed);
        Find<ComboBox>(board, "cbCmd").SelectedIndex = 1;
        var grid = Find<DataGridView>(board, "dgvQuoteBoard");
        Assert.Equal(new[] { "商品別", "年月", "成交價", "賣價", "漲停價" },
            grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).Select(c => c.HeaderText).Take(5));
    });

    [Fact]
    public void OptionBoardChainShowsTheLastPrice() => ProgramFolder.Run(() =>
    {
        var board = Open<frmQuoteBoardOption>(LogIn(), "選擇權行情揭示ToolStripMenuItem");
        var chain = Find<DataGridView>(board, "dgvOption");
        string put = PublicVar.tct.tfcom.GenOptSymbol("TXO", Find<ComboBox>(board, "cbMonth").Text, "23000", "P");
        ShowsLastPrice(put, () => chain.Rows.Cast<DataGridViewRow>().First(r => (double)r.Cells["colStrikePrice"].Value == 23000).Cells["colPutPrice"].Value);
    });

    [Theory]
    [InlineData("期貨價差行情揭示ToolStripMenuItem")]
    [InlineData("個股期貨行情揭示ToolStripMenuItem")]
    [InlineData("個股期貨價差行情揭示ToolStripMenuItem")]
    public void ContractBoardRowShowsTheLastPrice(string menuItem)
    {
        Environment.SetEnvironmentVariable("QUOTE_BOARD_MENU_ITEM", menuItem);   // the body's process inherits it
        ProgramFolder.Run(() =>
        {
            var board = Open<frmBasicQuoteBoard>(LogIn(), Environment.GetEnvironmentVariable("QUOTE_BOARD_MENU_ITEM"));
            var grid = Find<DataGridView>(board, "dgvQuoteBoard");
            var row = grid.Rows[0];
            ShowsLastPrice((string)row.Cells["CmdID"].Value, () => row.Cells["Price"].Value);
            Assert.Equal(board.CommodityKind != 3, grid.Columns["YM2"].Visible);   // a second month only on the spread boards
        });
    }

    // 分時表 lists the trades of the commodity chosen, newest first; its settings are saved on closing and read back.
    [Fact]
    public void TickTableListsTheTradesAndKeepsItsSettings() => ProgramFolder.Run(() =>
    {
        frmMain main = LogIn();
        if (File.Exists(@".\Log\TickTableSetting.xml")) File.Delete(@".\Log\TickTableSetting.xml");
        var table = Open<frmTickTable>(main, "分時表ToolStripMenuItem");
        string symbol = NearMonth("TXF");
        table.ChangeData(symbol);   // as the commodity picker calls back
        var grid = Find<DataGridView>(table, "dgvTickTable");
        ShowsLastPrice(symbol, () => grid["columnMatch", 0].Value);
        Find<ComboBox>(table, "cbDisplayRows").SelectedIndex = 4;
        grid.Font = new System.Drawing.Font(grid.Font.FontFamily, 10.5f);   // a font size in half points is kept too
        table.Close();
        table = Open<frmTickTable>(main, "分時表ToolStripMenuItem");
        Assert.Equal(4, Find<ComboBox>(table, "cbDisplayRows").SelectedIndex);
        Assert.Equal(10.5f, Find<DataGridView>(table, "dgvTickTable").Font.SizeInPoints);
    });

    // 分時表 paints each trade's size in its own trade's colour: 外盤 (at or above the ask), 內盤 (at or below the bid).
    [Fact]
    public void TickTablePaintsEachTradeInItsOwnColour() => ProgramFolder.Run(() =>
    {
        var table = Open<frmTickTable>(LogIn(), "分時表ToolStripMenuItem");
        table.ChangeData(NearMonth("TXF"));
        var grid = Find<DataGridView>(table, "dgvTickTable");
        int painted = 0, wrong = 0;
        grid.CellPainting += (sender, e) =>
        {
            if (e.RowIndex < 0 || grid.Columns[e.ColumnIndex].Name != "columnMatchQty" || e.Value == null) return;
            Func<string, double> cell = column => Convert.ToDouble(grid[column, e.RowIndex].Value);
            string side = cell("columnMatch") >= cell("columnBestAsk") ? "btnOutColor" : cell("columnMatch") <= cell("columnBestBid") ? "btnInColor" : null;
            painted++;
            if (e.CellStyle.ForeColor != (side == null ? System.Drawing.Color.White : Find<Button>(table, side).BackColor)) wrong++;
        };
        MainProgramTests.WaitFor(() => painted > 100, 60);   // a trade every 1 to 3 s: 100 cells take about 30 s
        Assert.Equal(0, wrong);
    });

    // 十檔報價表: the five asks above the five bids, from the highest price down, as the stand-in's last depth sent.
    [Fact]
    public void TenQuoteBoardShowsTenLevelsInPriceOrder() => ProgramFolder.Run(() =>
    {
        var board = Open<frmTenQuoteBoard>(LogIn(), "十檔報價表ToolStripMenuItem");
        string symbol = NearMonth("TXF");
        board.ChangeData(symbol);   // as the commodity picker calls back
        var grid = Find<DataGridView>(board, "dgvBest10");
        decimal[] shown = null, sent = null;
        MainProgramTests.WaitFor(() =>
        {
            PI20080 depth;
            lock (Received) depth = Received.OfType<PI20080>().LastOrDefault(d => d.Symbol == symbol);
            if (depth == null) return false;
            sent = depth.SELL_DEPTH.AsEnumerable().Reverse().Concat(depth.BUY_DEPTH).Select(l => l.PRICE).ToArray();
            shown = Enumerable.Range(0, 10).Select(r => Convert.ToDecimal(grid["colPrice", r].Value)).ToArray();
            return shown.SequenceEqual(sent);
        });
        Assert.Equal(sent.OrderByDescending(p => p), shown);
        Assert.Equal(10, shown.Distinct().Count());
    });

    // 國外期貨行情揭示: a contract of the first exchange (SGX) added to the board with 增加 shows its last price.
    [Fact]
    public void ForeignFuturesBoardRowShowsTheLastPrice() => ProgramFolder.Run(() =>
    {
        var board = Open<frmForeignFuturesBoard>(LogIn(), "國外期貨行情揭示ToolStripMenuItem");
        var list = Find<ListBox>(board, "listAll");
        list.SelectedIndex = 0;
        string symbol = (string)list.SelectedValue;
        Find<Button>(board, "btnAdd").PerformClick();
        var grid = Find<DataGridView>(Find<Control>(board, "panel_QuoteBoard"), "dgvQuoteBoard");
        Assert.Equal(symbol, grid["column_Symbol", 0].Value);
        ShowsLastPrice(symbol, () => grid["column_LastPrice", 0].Value);
    });

    [Fact]
    public void ForeignOptionBoardChainShowsTheLastPrice() => ProgramFolder.Run(() =>
    {
        string file = Path.Combine(Application.StartupPath, "UserDefine.xml");   // the board's menu item shows with ShowForeignCommodity=Y
        File.WriteAllText(file, "<NewDataSet><UserDefine><ShowForeignCommodity>Y</ShowForeignCommodity></UserDefine></NewDataSet>");
        frmMain main;
        try { main = LogIn(); }
        finally { File.Delete(file); }
        var board = Open<frmForeignOptionBoard>(main, "國外選擇權行情揭示ToolStripMenuItem");
        var chain = Find<DataGridView>(board, "dgvOption");
        string symbol = PublicVar.tct.tfcom.GenForeignFullComID(Intelligence.MARKET_EXCHANGE.CME, Intelligence.MARKET_FLAG.OPTION, "ESO", Find<ComboBox>(board, "cbMonth").Text, "", "C", "6000");
        ShowsLastPrice(symbol, () => chain.Rows.Cast<DataGridViewRow>().First(r => (decimal)r.Cells["colStrikePrice"].Value == 6000).Cells["colCallPrice"].Value);
    });

    // 期權智多星: a straddle bought sends a buy of the call and a buy of the put at the same strike and month.
    [Fact]
    public void StrategySendsBothLegs() => ProgramFolder.Run(() =>
    {
        var strategy = Open<frmEVTAVIKStrategy>(LogIn(), "toolStripMenuItem3");
        Find<ComboBox>(strategy, "cbStrategy").SelectedIndex = 2;   // 跨式
        var legs = Find<DataGridView>(strategy, "dgvLegs");
        string[] symbols = legs.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["colSymbol"].Value).ToArray();
        MainProgramTests.WaitFor(() => legs.Rows.Cast<DataGridViewRow>().All(r => Convert.ToDouble(r.Cells["colAsk"].Value) > 0));
        Find<Button>(strategy, "btnOrder").PerformClick();
        var orders = PublicVar.dsTrade.Tables["order"];
        MainProgramTests.WaitFor(() => orders.Rows.Count == 2);
        Assert.Equal(symbols.Select(s => s + " B"), orders.Rows.Cast<System.Data.DataRow>().Select(r => r["ComID"] + " " + r["BS"]).OrderBy(s => s));
        Assert.Equal(symbols[0].Substring(0, 8), symbols[1].Substring(0, 8));   // the same product and strike
    });
}
