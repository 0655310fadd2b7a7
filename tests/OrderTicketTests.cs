using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ixsaFen;
using Xunit;
using ZalnoDor;
using ZalnoDor.TradeBox;

// 一般下單 / 下單匣 (frmTraditionTradeBox), the confirmation before sending (frmOrderConfirm) and 組合商品連動下單
// (frmLinkTrade), each opened from frmMain's menu as a user does; the orders are read back from the order report
// table the trade stand-in's answers fill.
public class OrderTicketTests
{
    static DataTable Orders { get { return PublicVar.dsTrade.Tables["order"]; } }

    static void Wait(Func<bool> done) { MainProgramTests.WaitFor(done); }

    /// <summary>Signs in with 組合商品連動下單 in the order menu (UserDefine.xml flag); the main window.</summary>
    static frmMain SignIn()
    {
        string file = Path.Combine(Application.StartupPath, "UserDefine.xml");
        File.WriteAllText(file, "<NewDataSet><UserDefine><LinkTradeVisible>Y</LinkTradeVisible></UserDefine></NewDataSet>");
        try
        {
            frmMain main = MainProgramTests.LogIn("A123456789", "1234");
            Wait(() => PublicVar.tct.LoginSuccess && !PublicVar.isRecover);
            return main;
        }
        finally { File.Delete(file); }
    }

    static T Open<T>(frmMain main, string menuItem) where T : Form
    {
        MainProgramTests.Item(main, menuItem).PerformClick();
        return Application.OpenForms.OfType<T>().Last();
    }

    static T Find<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, true)[0];

    static CommodityBase Nearest(string product) =>
        CommodityFunction.GetCommodityBase(PublicVar.tct.tfcom, PublicVar.tct.tfcom.GetProcuctDetailList(product)[0].ComId);

    /// <summary>A ticket on the nearest TXF as the picker leaves it, with the given side, limit price and quantity.</summary>
    static frmTraditionTradeBox Ticket(frmMain main, string side, double price, int qty)
    {
        frmTraditionTradeBox ticket = Open<frmTraditionTradeBox>(main, "下單匣ToolStripMenuItem");
        ticket.ChangeSymbol(Nearest("TXF"));
        Find<RadioButton>(ticket, side == "B" ? "rbBid" : "rbAsk").Checked = true;
        Find<TextBox>(ticket, "txtPrice").Text = price.ToString();
        Find<NumericUpDown>(ticket, "nudQty").Value = qty;
        return ticket;
    }

    [Fact]
    public void TheTicketSendsTheOrderItsFieldsDescribe() => ProgramFolder.Run(() =>
    {
        frmMain main = SignIn();
        CommodityBase txf = Nearest("TXF");
        frmTraditionTradeBox ticket = Ticket(main, "S", txf.RisePrice - 100, 3);   // far above the market: it keeps working
        Find<RadioButton>(ticket, "rbDayTrade").Checked = true;
        Find<Button>(ticket, "btnSend").PerformClick();
        Wait(() => Orders.Rows.Count == 1 && (string)Orders.Rows[0]["Status"] == "委託成功!");
        DataRow order = Orders.Rows[0];
        Assert.Equal(("9800001", txf.Symbol, "S", txf.RisePrice - 100, 3, "DayTrade"),
            ((string)order["ActNo"], (string)order["ComID"], (string)order["BS"], (double)order["OrderPrice"], Convert.ToInt32(order["OrderQty"]), Convert.ToString(order["EffectPosit"])));
        Assert.NotEqual("", Find<Label>(ticket, "labLastPrice").Text);    // the chosen commodity's last price
    });

    // The price box takes the last price once, when the contract is chosen: a box the user has cleared stays empty.
    [Fact]
    public void TheTicketsPriceBoxTakesTheLastPriceOnce() => ProgramFolder.Run(() =>
    {
        frmTraditionTradeBox ticket = Open<frmTraditionTradeBox>(SignIn(), "下單匣ToolStripMenuItem");
        ticket.ChangeSymbol(Nearest("TXF"));
        TextBox price = Find<TextBox>(ticket, "txtPrice");
        Label last = Find<Label>(ticket, "labLastPrice");
        Wait(() => price.Text != "");
        price.Text = "";
        string shown = last.Text;
        Wait(() => last.Text != shown);
        Assert.Equal("", price.Text);
    });

    [Fact]
    public void WithConfirmationCancelSendsNothingAndOkSends() => ProgramFolder.Run(() =>
    {
        frmMain main = SignIn();
        PublicVar.fn.ComfirmBeforeSendOrder = true;
        frmTraditionTradeBox ticket = Ticket(main, "B", Nearest("TXF").FallPrice + 100, 2);
        foreach (string button in new[] { "btnCancel", "btnOK" })
        {
            string shown = null;
            var timer = new Timer { Interval = 100 };   // the confirmation is modal: the user answers it
            timer.Tick += (sender, e) =>
            {
                frmOrderConfirm confirm = Application.OpenForms.OfType<frmOrderConfirm>().FirstOrDefault();
                if (confirm == null) return;
                timer.Stop();
                shown = Find<Label>(confirm, "labSide").Text + Find<Label>(confirm, "labQty").Text;
                Find<Button>(confirm, button).PerformClick();
            };
            timer.Start();
            Find<Button>(ticket, "btnSend").PerformClick();
            timer.Dispose();
            Assert.Equal("買進2", shown);
            Assert.Equal(button == "btnOK" ? 1 : 0, Orders.Rows.Count);  // a sent order is in the report at once
        }
        Wait(() => (string)Orders.Rows[0]["Status"] == "委託成功!");
    });

    /// <summary>組合商品連動下單 with TXF on the first ladder and MXF on the second, linking on (啟動) in the given mode.</summary>
    static frmLinkTrade LinkWindow(string mode)
    {
        frmLinkTrade link = Open<frmLinkTrade>(SignIn(), "組合商品連動下單ToolStripMenuItem");
        link.ChangeTradeBoxData0(Nearest("TXF").Symbol);
        link.ChangeTradeBoxData1(Nearest("MXF").Symbol);
        Find<RadioButton>(link, mode).Checked = true;
        Find<Button>(link, "btnSwitch").PerformClick();
        // The linked price is looked for in the second ladder's best five, around its last price.
        var ladder1 = Find<DataGridView>(link, "dgvTradeBox1");
        Wait(() => link.TBitem[1].LastMatchPrice > 0 && Convert.ToString(ladder1["AskQty", 0].Value) != "");
        return link;
    }

    /// <summary>A left click in the first ladder's bid column at the price: a buy there.</summary>
    static void Buy(frmLinkTrade link, double price)
    {
        var ladder0 = Find<DataGridView>(link, "dgvTradeBox0");
        int row = Enumerable.Range(1, ladder0.RowCount - 1).First(i => Convert.ToDouble(ladder0["Price", i].Value) == price);
        typeof(DataGridView).GetMethod("OnCellMouseDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(ladder0,
            new object[] { new DataGridViewCellMouseEventArgs(ladder0.Columns["BidQty"].Index, row, 1, 1, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)) });
    }

    [Fact]
    public void AClickOnTheFirstLadderSendsTheLinkedOrderOnTheSecondWithTheRatiosQuantity() => ProgramFolder.Run(() =>
    {
        frmLinkTrade link = LinkWindow("rb_afterOrd");
        CommodityBase txf = Nearest("TXF"), mxf = Nearest("MXF");
        Find<NumericUpDown>(link, "udRateQty1").Value = 2;    // ratio 1 : 2
        double price = txf.FallPrice + 100;     // far below the market: the clicked order keeps working
        for (int click = 1; click <= 2; click++)
        {
            Buy(link, price);
            Wait(() => Orders.Rows.Count == 2 * click);
            Assert.All(Orders.Select("ComID='" + txf.Symbol + "'"), r => Assert.Equal(("B", price, 1), ((string)r["BS"], (double)r["OrderPrice"], Convert.ToInt32(r["OrderQty"]))));
            Assert.All(Orders.Select("ComID='" + mxf.Symbol + "'"), r => Assert.Equal(("B", 2), ((string)r["BS"], Convert.ToInt32(r["OrderQty"]))));  // same side, 2 for 1
        }
    });

    [Fact]
    public void AfterTheFillTheLinkedOrderGoesOutWhenTheClickedOrderFills() => ProgramFolder.Run(() =>
    {
        frmLinkTrade link = LinkWindow("rb_afterTx");
        CommodityBase txf = Nearest("TXF"), mxf = Nearest("MXF");
        Buy(link, txf.FallPrice + 100);     // far below the market: it keeps working and nothing is linked
        Wait(() => Orders.Rows.Count == 1 && (string)Orders.Rows[0]["Status"] == "委託成功!");
        PublicVar.tct.TradeChangePrice(Orders.Rows[0], "B", txf.RisePrice);     // 改價 to the top: it fills
        Wait(() => Orders.Rows.Count == 2);
        DataRow linked = Orders.Select("ComID='" + mxf.Symbol + "'")[0];
        Assert.Equal(("B", 1, 1), ((string)linked["BS"], Convert.ToInt32(linked["OrderQty"]), Convert.ToInt32(Orders.Rows[0]["MatchQty"])));
    });
}
