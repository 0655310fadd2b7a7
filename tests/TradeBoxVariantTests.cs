using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ixsaFen;
using Xunit;
using ZalnoDor;

// The ladder trade boxes of VersionModel B, C and D (frmTradeBox_B/_C/_D), each opened from 閃電下單 with its version in
// UserDefine.xml, against the stand-ins: a ladder click sends an order that shows as working; version B's spread bar keys.
public class TradeBoxVariantTests
{
    [Fact]
    public void VersionBBoxSendsFromTheLadder() => ProgramFolder.Run(() => LadderOrderShowsAsWorking("B"));

    [Fact]
    public void VersionCBoxSendsFromTheLadder() => ProgramFolder.Run(() => LadderOrderShowsAsWorking("C"));

    [Fact]
    public void VersionDBoxSendsFromTheLadder() => ProgramFolder.Run(() => LadderOrderShowsAsWorking("D"));

    static void LadderOrderShowsAsWorking(string version)
    {
        frmTradeBox box = OpenBox(version);
        double price = box.TBitem.LastMatchPrice - 10 * box.TBitem.ComInfo.Tick;
        var ladder = Find<DataGridView>(box, "dgvTradeBox");
        int row = Enumerable.Range(1, ladder.RowCount - 1).First(i => Convert.ToDouble(ladder["Price", i].Value) == price);
        typeof(DataGridView).GetMethod("OnCellMouseDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(ladder,
            new object[] { new DataGridViewCellMouseEventArgs(ladder.Columns["BidQty"].Index, row, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)) });
        MainProgramTests.WaitFor(() => Convert.ToString(ladder["OrdBQty", row].Value) == "1");
    }

    // 舖單 shows the spread bar; a buy key saved there with ticks −2 and −4 and quantity 2 sends nothing while the bar's
    // switch is off, and once it runs, a press in the box sends two limit buys of 2 at 2 and 4 ticks under the last price;
    // 清除 then drops the key, and the switch stays off.
    [Fact]
    public void VersionBSpreadBarKeySendsItsOrders() => ProgramFolder.Run(() =>
    {
        frmTradeBox box = OpenBox("B");
        Find<CheckBox>(box, "chkSpread").Checked = true;
        frmSpreadBar bar = Application.OpenForms.OfType<frmSpreadBar>().Single();
        Assert.True(Find<RadioButton>(bar, "rb_Buy2").Checked);
        var ticks = Find<DataGridView>(bar, "dataGridView2");
        ticks.ClearSelection();
        ticks[0, 12].Selected = true;     // −2
        ticks[0, 14].Selected = true;     // −4
        Find<TextBox>(bar, "TB2").Text = "q";
        Find<ComboBox>(bar, "cbQty2").SelectedIndex = 1;
        Find<Button>(bar, "btnSave2").PerformClick();
        Assert.Equal("B8", PublicVar.dsShortKey.Tables["ShortKey"].Rows.Find("Q")["Kind"]);

        MethodInfo keyUp = typeof(Control).GetMethod("OnKeyUp", BindingFlags.Instance | BindingFlags.NonPublic);
        keyUp.Invoke(box, new object[] { new KeyEventArgs(Keys.Q) });      // switch off: nothing
        Find<Button>(bar, "btnSwitch2").PerformClick();
        double last = box.TBitem.LastMatchPrice, tick = box.TBitem.ComInfo.Tick;
        keyUp.Invoke(box, new object[] { new KeyEventArgs(Keys.Q) });
        DataTable orders = PublicVar.dsTrade.Tables["order"];
        MainProgramTests.WaitFor(() => orders.Select("OrderNo <> ''").Length >= 2);     // acknowledged by the stand-in
        Pump(1);
        Assert.Equal(new[] { last - 4 * tick, last - 2 * tick }, orders.Rows.Cast<DataRow>().Select(o => (double)o["OrderPrice"]).OrderBy(p => p));
        Assert.All(orders.Rows.Cast<DataRow>(), o => Assert.Equal("B2", (string)o["BS"] + o["OrderQty"]));

        Find<Button>(bar, "btnClear2").PerformClick();       // the key is gone: the switch can't start the side again
        Find<Button>(bar, "btnSwitch2").PerformClick();
        Assert.Equal("啟動", Find<Button>(bar, "btnSwitch2").Text);
    });

    /// <summary>Signs in with the VersionModel in UserDefine.xml, opens 閃電下單 and sets the near-month TXF on the box.</summary>
    static frmTradeBox OpenBox(string version)
    {
        string file = Path.Combine(Application.StartupPath, "UserDefine.xml");
        File.WriteAllText(file, "<NewDataSet><UserDefine><VersionModel>" + version + "</VersionModel></UserDefine></NewDataSet>");
        frmMain main;
        try { main = MainProgramTests.LogIn("A123456789", "1234"); }
        finally { File.Delete(file); }
        MainProgramTests.WaitFor(() => PublicVar.tct.LoginSuccess && !PublicVar.isRecover);
        MainProgramTests.Item(main, "閃電下單ToolStripMenuItem1").PerformClick();
        frmTradeBox box = Application.OpenForms.OfType<frmTradeBox>().Single();
        Assert.Equal("frmTradeBox_" + version, box.GetType().Name);
        Assert.Equal("frmTradeBox_" + version, box.Name);
        box.ChangeTradeBoxData(PublicVar.tct.tfcom.GetProcuctDetailList("TXF")[0].ComId);     // the picker's choice
        MainProgramTests.WaitFor(() => box.TBitem.LastMatchPrice > 0);
        return box;
    }

    static void Pump(int seconds)
    {
        DateTime end = DateTime.Now.AddSeconds(seconds);
        while (DateTime.Now < end)
        {
            Application.DoEvents();
            System.Threading.Thread.Sleep(20);
        }
    }

    static T Find<T>(Control form, string name) where T : Control => (T)form.Controls.Find(name, true)[0];
}
