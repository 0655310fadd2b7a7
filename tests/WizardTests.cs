using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ixsaFen;
using Package;
using Xunit;
using ZalnoDor;

// The trade wizards of frmMain's 交易精靈 menu: 停利精靈OCO (frmPorfitStop) and 觸價管理 (frmMITTrade), through
// MatchReport, StopPLOrderWiz and MITTrade against the trade stand-in. Touches are fed to the program as its quote
// router feeds a tick (QuoteReport.SetQuote); the stand-in's own feed is not subscribed, so only these ticks reach MITTrade.
public class WizardTests
{
    const string Company = "F002000", Account = "9800001";

    static DataTable Orders { get { return PublicVar.dsTrade.Tables["order"]; } }
    static DataTable MITRows { get { return MITTrade.MIT.dtMitTrade; } }

    static void Wait(Func<bool> done) { MainProgramTests.WaitFor(done); }

    static CommodityBase SignIn(out frmMain main)
    {
        main = MainProgramTests.LogIn("A123456789", "1234");
        Wait(() => PublicVar.tct.LoginSuccess && !PublicVar.isRecover);
        return CommodityFunction.GetCommodityBase(PublicVar.tct.tfcom, PublicVar.tct.tfcom.GetProcuctDetailList("TXF")[0].ComId);
    }

    static Form Open(frmMain main, string menuItem, string form)
    {
        ((ToolStripMenuItem)MainProgramTests.Item(main, menuItem)).PerformClick();
        return Application.OpenForms.Cast<Form>().Single(f => f.Name == form);
    }

    static T Find<T>(Form form, string name) where T : Control { return (T)form.Controls.Find(name, true)[0]; }

    static void Touch(CommodityBase cb, double price)
    {
        QuoteReport.SetQuote(new PI20020 { Symbol = cb.Symbol, Market = 'F', Price = (decimal)price, MatchQuantity = 1 });
    }

    /// <summary>Starts the wizard from the menu with take-profit and stop-loss ticks (after a start with no tick set).</summary>
    static void StartWizard(frmMain main, string profitTicks, string lossTicks)
    {
        Form wizard = Open(main, "停利精靈OCOToolStripMenuItem", "frmPorfitStop");
        Find<RadioButton>(wizard, "rbProfit").Checked = true;
        Form message = null;
        var closeMessage = new Timer { Interval = 200 };
        closeMessage.Tick += (sender, e) =>
        {
            message = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm") ?? message;
            message?.Close();
        };
        closeMessage.Start();
        Find<Button>(wizard, "btnStart").PerformClick();    // no tick set: 資料設定錯誤, the wizard stays off
        closeMessage.Dispose();
        message.Dispose();  // Mono leaves a closed message box undisposed; its finalizer would lay out the wizard at exit
        Assert.False(PublicVar.StopProfit);
        Find<TextBox>(wizard, "txtProfitTick").Text = profitTicks;
        Find<RadioButton>(wizard, "rbLoss").Checked = true;
        Find<TextBox>(wizard, "txtLossTick").Text = lossTicks;
        Find<Button>(wizard, "btnStart").PerformClick();
        Assert.True(PublicVar.StopProfit && MITTrade.MITEnable);
    }

    // A buy fill: the take-profit sell goes out at the fill + 50 ticks, the stop-loss waits as a sell stop at the fill - 40
    // ticks (TXF steps by 1) and 觸價管理 opens by itself to show it. A touch of the stop fires it and the take-profit is
    // cancelled by the stop's quantity.
    [Fact]
    public void AFillSendsTheTakeProfitAndAStopWhoseTouchCancelsIt() => ProgramFolder.Run(() =>
    {
        CommodityBase cb = SignIn(out frmMain main);
        StartWizard(main, "50", "40");
        PublicVar.tct.TradeNewOrder(cb, Company, Account, "", "L", "A", cb.RisePrice, 1, "B", "ROD");
        Wait(() => Orders.Select("BS='S' and Status='委託成功!'").Length == 1);
        DataRow takeProfit = Orders.Select("BS='S'")[0];
        double fill = Convert.ToDouble(PublicVar.dsTrade.Tables["matchdetail"].Rows[0]["Price"]);
        Assert.Equal((fill + 50, 1, "R"), ((double)takeProfit["OrderPrice"], Convert.ToInt32(takeProfit["LeaveQty"]), (string)takeProfit["OrderCondition"]));
        DataRow stop = MITRows.Rows.Cast<DataRow>().Single();
        Assert.Equal(("S", fill - 40, (int)EnuMITType.tStop, 1), ((string)stop["BS"], (double)stop["MPrice"], (int)stop["MITType"], (int)stop["OrdQty"]));
        var grid = Find<DataGridView>(Application.OpenForms["frmMITTrade"], "dgvMIT");
        Assert.Equal(("S", "停損"), ((string)grid.Rows[0].Cells["colBS"].Value, (string)grid.Rows[0].Cells["colMITType"].FormattedValue));

        Touch(cb, fill - 39);
        Assert.Equal(1, (int)stop["OrdQty"]);
        Touch(cb, fill - 40);
        Assert.Equal(0, (int)stop["OrdQty"]);
        Assert.EndsWith(";已觸價", (string)stop["Memo"]);
        Wait(() => (string)takeProfit["Status"] == "完全刪單" && Orders.Select("BS='S'").Length == 2);
        Assert.Equal("M", Orders.Select("BS='S' and OrderNo<>'" + takeProfit["OrderNo"] + "'")[0]["OrderType"]);
    });

    // Closing the wizard stops it: a 閃電下單 box that turns 觸價 on and off again then turns the program's MIT off.
    [Fact]
    public void AfterTheWizardIsClosedATradeBoxTurnsMITOff() => ProgramFolder.Run(() =>
    {
        SignIn(out frmMain main);
        StartWizard(main, "50", "40");
        Application.OpenForms["frmPorfitStop"].Close();
        MainProgramTests.Item(main, "閃電下單ToolStripMenuItem1").PerformClick();
        var mit = Find<CheckBox>(Application.OpenForms.OfType<frmTradeBox>().Last(), "chkMITT");
        mit.Checked = true;
        mit.Checked = false;
        Wait(() => !MITTrade.MITEnable);
    });

    // tStop fires when the market reaches the price from the side the position loses on (a buy stop at or above, a sell
    // stop at or below); tTouch the other way round. Each row fires once.
    [Fact]
    public void StopRowsFireBeyondTheirPriceAndTouchRowsShortOfIt() => ProgramFolder.Run(() =>
    {
        CommodityBase cb = SignIn(out frmMain main);
        MITTrade.MITEnable = true;
        double price = Math.Round((cb.RisePrice + cb.FallPrice) / 2);
        MITTrade.AddMITTrade(Company, Account, "", cb, price + 3, 1, "B", "", (int)EnuMITType.tStop, "", "", "A");
        MITTrade.AddMITTrade(Company, Account, "", cb, price + 3, 1, "S", "", (int)EnuMITType.tTouch, "", "", "A");
        MITTrade.AddMITTrade(Company, Account, "", cb, price - 3, 1, "S", "", (int)EnuMITType.tStop, "", "", "A");
        MITTrade.AddMITTrade(Company, Account, "", cb, price - 3, 1, "B", "", (int)EnuMITType.tTouch, "", "", "A");
        Func<string> fired = () => string.Join(",", MITRows.Select("OrdQty=0", "MPrice desc, BS").Select(r => r["BS"] + "" + r["MITType"]));
        Touch(cb, price);
        Assert.Equal("", fired());
        Touch(cb, price + 4);
        Assert.Equal("B2,S1", fired());
        Touch(cb, price - 4);
        Touch(cb, price + 4);
        Assert.Equal("B2,S1,B1,S2", fired());
        Wait(() => Orders.Rows.Count == 4);
    });

    // 觸價管理 from the menu: the 刪 button of a row retires that row in MITTrade (kept in the list as 已刪單), the others
    // stay live; 全部刪除 retires the rest.
    [Fact]
    public void DeletingARowInTheManagerRemovesItFromMITTrade() => ProgramFolder.Run(() =>
    {
        CommodityBase cb = SignIn(out frmMain main);
        MITTrade.MITEnable = true;
        MITTrade.AddMITTrade(Company, Account, "", cb, cb.FallPrice + 10, 2, "S", "", (int)EnuMITType.tStop, "", "", "A");
        MITTrade.AddMITTrade(Company, Account, "", cb, cb.RisePrice - 10, 1, "B", "", (int)EnuMITType.tStop, "", "", "A");
        Form manager = Open(main, "觸價管理ToolStripMenuItem", "frmMITTrade");
        var grid = Find<DataGridView>(manager, "dgvMIT");
        Assert.Equal(2, grid.RowCount);
        int row = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["colBS"].Value == "S").Index;
        typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.Instance | BindingFlags.NonPublic)
            .Invoke(grid, new object[] { new DataGridViewCellEventArgs(0, row) });
        Assert.Equal(1, MITTrade.MIT.dtMitTrade.Select("OrdQty>0 and BS='B'").Length);
        Assert.Empty(MITTrade.MIT.dtMitTrade.Select("OrdQty>0 and BS='S'"));
        Assert.EndsWith(";已刪單", (string)grid.Rows[row].Cells["colMemo"].Value);
        Find<Button>(manager, "btnDelAll").PerformClick();
        Assert.Empty(MITTrade.MIT.dtMitTrade.Select("OrdQty>0"));
        Assert.Equal(2, grid.RowCount);
    });
}
