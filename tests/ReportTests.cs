using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ixsaFen;
using Xunit;
using ZalnoDor;

// The 回報 menu (委託回報 frmTradeList, 成交回報 frmTradeMatch, 委託彙總 frmOrderSummary) as frmMain opens it, with orders
// placed through TradeComTrade and answered by the trade stand-in; the reduce and change-price dialogs of 委託回報.
public class ReportTests
{
    const string Company = "F002000", Account = "9800001";

    static DataTable Orders { get { return PublicVar.dsTrade.Tables["order"]; } }

    static void Wait(Func<bool> done) { MainProgramTests.WaitFor(done); }

    /// <summary>Signs in, opens the menu item's window; the nearest TXF future.</summary>
    static CommodityBase Open(string menuItem, string formName, out Form form, out DataGridView grid, string id = "A123456789")
    {
        frmMain main = MainProgramTests.LogIn(id, "1234");
        Wait(() => PublicVar.tct.LoginSuccess && !PublicVar.isRecover);
        MainProgramTests.Item(main, menuItem).PerformClick();
        form = Application.OpenForms.Cast<Form>().Single(f => f.Name == formName);
        grid = (DataGridView)form.Controls.Find("dgvData", true)[0];
        return CommodityFunction.GetCommodityBase(PublicVar.tct.tfcom, PublicVar.tct.tfcom.GetProcuctDetailList("TXF")[0].ComId);
    }

    /// <summary>A working buy at the limit-down price (it never fills); its row in the order table.</summary>
    static DataRow Working(CommodityBase cb, int qty)
    {
        PublicVar.tct.TradeNewOrder(cb, Company, Account, "", "L", "A", cb.FallPrice, qty, "B", "ROD");
        Wait(() => Orders.Rows.Count == 1 && (string)Orders.Rows[0]["Status"] == "委託成功!");
        return Orders.Rows[0];
    }

    static string[] Values(DataGridViewRow row, params string[] columns) => columns.Select(c => Convert.ToString(row.Cells[c].Value)).ToArray();

    /// <summary>A click on a cell, as the grid raises it.</summary>
    static void Click(DataGridView grid, string column, int row, string handler = "OnCellClick") =>
        typeof(DataGridView).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic)
            .Invoke(grid, new object[] { new DataGridViewCellEventArgs(grid.Columns[column].Index, row) });

    /// <summary>Runs step once the modal dialog named so is up (steps run in its message loop) that open opens.</summary>
    static void WithDialog(string dialog, Action<Form> step, Action open)
    {
        var timer = new Timer { Interval = 100 };
        timer.Tick += (s, e) =>
        {
            Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Name == dialog && f.Visible);
            if (form == null) return;
            timer.Stop();
            step(form);
        };
        timer.Start();
        open();
        timer.Dispose();
    }

    [Fact]
    public void AnOrderShowsInTheOrderReportAndTheDeleteOfItsRowCancelsIt() => ProgramFolder.Run(() =>
    {
        CommodityBase cb = Open("委託回報ToolStripMenuItem", "frmTradeList", out Form list, out DataGridView grid);
        DataRow order = Working(cb, 2);
        Wait(() => grid.RowCount == 1);
        Assert.Equal(new[] { (string)order["OrderNo"], "B", "2" }, Values(grid.Rows[0], "OrderNo", "BS", "LeaveQty"));

        Click(grid, "Delete", 0);
        Wait(() => (string)order["Status"] == "完全刪單");
        Assert.Equal(0, grid.RowCount); // the working filter drops it
        ((RadioButton)list.Controls.Find("rdAll", true)[0]).PerformClick();
        Assert.Equal(1, grid.RowCount);
    });

    [Fact]
    public void AFillShowsInTheFillReportOfItsAccount() => ProgramFolder.Run(() =>
    {
        CommodityBase cb = Open("成交回報ToolStripMenuItem", "frmTradeMatch", out Form match, out DataGridView grid);
        PublicVar.tct.TradeNewOrder(cb, Company, Account, "", "L", "A", cb.RisePrice, 1, "B", "ROD"); // fills at once
        Wait(() => grid.RowCount == 1);
        DataRow fill = PublicVar.dsTrade.Tables["matchdetail"].Rows[0];
        Assert.Equal(new[] { (string)Orders.Rows[0]["OrderNo"], "B", "1", (string)fill["DisplayPrice"] }, Values(grid.Rows[0], "OrderNo", "BS", "Qty", "DisplayPrice"));

        var accounts = (ComboBox)match.Controls.Find("cboAccounts", true)[0];
        accounts.SelectedIndex = accounts.Items.Cast<SmartAccount>().ToList().FindIndex(a => a.Account == "9800002");
        Assert.Equal(0, grid.RowCount);
    });

    [Fact]
    public void TheOrderSummaryListsATradersWorkingOrderAtItsPriceLevelAndItsXCancelsIt() => ProgramFolder.Run(() =>
    {
        CommodityBase cb = Open("委託彙總ToolStripMenuItem", "frmOrderSummary", out Form summary, out DataGridView grid, "S123456789");
        BasicQuote quote = PublicVar.QM.GetQuote(cb.Symbol, "TIMEX");
        Wait(() => quote.BidPrice != null && quote.BidPrice[4] > 0);
        double price = quote.BidPrice[4]; // the fifth bid: shown, and far enough from the asks not to fill at once
        PublicVar.tct.TradeNewOrder(cb, Company, "9800011", "T01", "L", "A", price, 1, "B", "ROD");
        Wait(() => grid.RowCount == 1 && Convert.ToDouble(grid.Rows[0].Cells["BidPrice"].Value) > 0);
        DataGridViewCellCollection cells = grid.Rows[0].Cells;
        Assert.Equal(new[] { price.ToString(), "1", "" }, Values(grid.Rows[0], "BuyPrice", "BuyQty", "SellQty"));
        // shown while the order lies between the fifth and the best bid
        Assert.Equal(Convert.ToDouble(cells["Bid5Price"].Value) <= price && price <= Convert.ToDouble(cells["BidPrice"].Value), grid.Rows[0].Visible);

        Click(grid, "Delete", 0);
        Wait(() => grid.RowCount == 0);
        Assert.Equal("完全刪單", Orders.Rows[0]["Status"]);
    });

    // The cancel of one order takes only its row away: an order below the fifth bid stays hidden.
    [Fact]
    public void TheOrderSummaryKeepsAnOrderOutsideTheFiveLevelsHiddenWhenAnotherIsCancelled() => ProgramFolder.Run(() =>
    {
        CommodityBase cb = Open("委託彙總ToolStripMenuItem", "frmOrderSummary", out Form summary, out DataGridView grid, "S123456789");
        BasicQuote quote = PublicVar.QM.GetQuote(cb.Symbol, "TIMEX");
        Wait(() => quote.BidPrice != null && quote.BidPrice[4] > 0);
        PublicVar.tct.TradeNewOrder(cb, Company, "9800011", "T01", "L", "A", cb.FallPrice, 1, "B", "ROD");
        Wait(() => grid.RowCount == 1);
        PublicVar.tct.TradeNewOrder(cb, Company, "9800011", "T01", "L", "A", quote.BidPrice[4], 1, "B", "ROD");
        Wait(() => grid.RowCount == 2);
        Assert.False(grid.Rows[0].Visible);

        Click(grid, "Delete", 1);
        Wait(() => grid.RowCount == 1);
        Assert.False(grid.Rows[0].Visible);
    });

    // 減量 asks for the lots to take off: none or more than the working lots are refused in the dialog; the rest goes to
    // TradeChangeQty.
    [Fact]
    public void TheReduceDialogTakesOffAtMostTheWorkingLots() => ProgramFolder.Run(() =>
    {
        CommodityBase cb = Open("委託回報ToolStripMenuItem", "frmTradeList", out Form list, out DataGridView grid);
        DataRow order = Working(cb, 3);
        Wait(() => grid.RowCount == 1);
        string[] messages = new string[3];
        WithDialog("frmDeleteQty", dialog =>
        {
            Control qty = dialog.Controls["txtQty"], message = dialog.Controls["labMessage"];
            var ok = (Button)dialog.Controls["btnOK"];
            qty.Text = "0"; ok.PerformClick(); messages[0] = message.Text;
            qty.Text = "x"; ok.PerformClick(); messages[1] = message.Text;
            qty.Text = "4"; ok.PerformClick(); messages[2] = message.Text;
            qty.Text = "2"; ok.PerformClick();
        }, () => Click(grid, "Reduction", 0));
        Assert.Equal(new[] { "請輸入減量口數", "請輸入減量口數", "減量口數不可大於未成口數 3" }, messages);
        Wait(() => (string)order["Status"] == "部分刪單");
        Assert.Equal((1, 2), (Convert.ToInt32(order["LeaveQty"]), Convert.ToInt32(order["DeleteQty"])));
    });

    // 改價 lists every price from limit up to limit down by the contract's tick; a picked price changes the order, a typed
    // one outside the limits is refused by the exchange and the order keeps its price.
    [Fact]
    public void TheChangePriceDialogOffersTheLimitRangeAndSendsThePickedPrice() => ProgramFolder.Run(() =>
    {
        CommodityBase cb = Open("委託回報ToolStripMenuItem", "frmTradeList", out Form list, out DataGridView grid);
        DataRow order = Working(cb, 1);
        Wait(() => grid.RowCount == 1);
        double[] ladder = null;
        WithDialog("frmChangePriceDialog", dialog =>
        {
            var prices = (DataGridView)dialog.Controls.Find("dgvPriceList", true)[0];
            ladder = Enumerable.Range(0, prices.RowCount).Select(i => Convert.ToDouble(prices.Rows[i].Cells[0].Value)).ToArray();
            Click(prices, "Btn", ladder.Length - 2, "OnCellContentClick"); // one tick above limit down
        }, () => Click(grid, "Modify", 0));
        Assert.Equal(Enumerable.Range(0, (int)((cb.RisePrice - cb.FallPrice) / cb.Tick) + 1).Select(i => cb.RisePrice - i * cb.Tick), ladder);
        Wait(() => (double)order["OrderPrice"] == cb.FallPrice + cb.Tick);

        DialogResult onText = DialogResult.OK;
        WithDialog("frmChangePriceDialog", dialog =>
        {
            Control price = dialog.Controls.Find("txtPrice", true)[0];
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(price, new object[] { new KeyEventArgs(Keys.Return) });
            onText = dialog.DialogResult; // Enter on its 自訂 gives no price: the dialog stays
            price.Text = (cb.RisePrice + cb.Tick).ToString();
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(price, new object[] { new KeyEventArgs(Keys.Return) });
        }, () => Click(grid, "Modify", 0));
        Assert.Equal(DialogResult.None, onText);
        Wait(() => MainProgramTests.Messages((frmMain)list.Owner).Any(m => m.Contains("漲跌停")));
        Assert.Equal(cb.FallPrice + cb.Tick, (double)order["OrderPrice"]);
    });

    // 顏色 gives the rows of each side and state their colours instead of the default ones, and keeps them in SpecialFunction.xml.
    [Fact]
    public void TheColourSettingsRepaintTheOrderReportAndAreSaved() => ProgramFolder.Run(() =>
    {
        CommodityBase cb = Open("委託回報ToolStripMenuItem", "frmTradeList", out Form list, out DataGridView grid);
        Working(cb, 1);
        Wait(() => grid.RowCount == 1);
        try
        {
            WithDialog("frmTradeListColorSetting", dialog =>
            {
                ((CheckBox)dialog.Controls["chkDefaultColor"]).Checked = false;
                dialog.Controls["labBidWorking"].BackColor = Color.Yellow; // as its 底色 button's colour dialog sets it
                ((Button)dialog.Controls["btnOK"]).PerformClick();
            }, () => ((Button)list.Controls.Find("btnColorSetting", true)[0]).PerformClick());
            Wait(() => grid.Rows[0].DefaultCellStyle.BackColor.ToArgb() == Color.Yellow.ToArgb());

            var saved = new DataSet();
            saved.ReadXml(@".\Log\SpecialFunction.xml");
            Assert.Equal((false, Color.Yellow.ToArgb()), (Convert.ToBoolean(saved.Tables[0].Rows[0]["DefaultColor"]), Convert.ToInt32(saved.Tables[0].Rows[0]["BackColorBidWorking"])));
        }
        finally { File.Delete(@".\Log\SpecialFunction.xml"); } // the next start writes the defaults again
    });
}
