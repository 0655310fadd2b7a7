using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ixsaFen;
using Xunit;
using ZalnoDor;

// The main program (ZalnoDor): frmMain starts, logs in to the stand-in servers through the login dialog, and closes,
// through its own code. LogIn is the shared start for every test that needs a logged-in program.
public class MainProgramTests
{
    /// <summary>
    /// Starts frmMain with no saved layout (so no window a former test left open comes back) and logs in through the
    /// stand-in's login dialog as a user does. Returns the main window once the quote login has set it up; when the
    /// login is refused, the dialog is closed as a user gives up, which ends the program's process. For ProgramFolder.Run
    /// bodies.
    /// </summary>
    public static frmMain LogIn(string id, string password)
    {
        Delete(@"Log\forms.xml", @"Export\Template.xml");
        return Start(id, password);
    }

    public static frmMain Start(string id, string password)
    {
        PublicVar.InitPopMessageForm();     // as Program.Main does
        var main = new frmMain();
        DateTime deadline = DateTime.Now.AddSeconds(30);
        var timer = new Timer { Interval = 100 };
        timer.Tick += (sender, e) =>
        {
            Form login = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "LoginForm");
            if (login == null) return;
            if (login.Controls["txtId"].Text == "")
            {
                login.Controls["txtId"].Text = id;
                login.Controls["txtPassword"].Text = password;
                ((Button)login.Controls["btnLogin"]).PerformClick();
            }
            else if (Messages(main).Any(m => m.Contains("LOGIN FAIL")) || DateTime.Now > deadline)
                login.Close();
        };
        timer.Start();
        main.Show();    // its Shown handler connects, shows the login dialog and waits for the login
        WaitFor(() => PublicVar.tct.ConnDispose || !PublicVar.firstLogin);
        timer.Dispose();
        return main;
    }

    [Fact]
    public void InvestorLogsIn() => ProgramFolder.Run(() => CheckLogIn("A123456789", 'A', 2, true));

    [Fact]
    public void TraderLogsIn() => ProgramFolder.Run(() => CheckLogIn("S123456789", 'S', 2, true));

    [Fact]
    public void GroupLogsIn() => ProgramFolder.Run(() => CheckLogIn("G123456789", 'G', 1, false));

    // The account list (1503), both connections green, the connection messages, and the menus by LoginType and MIT.
    static void CheckLogIn(string id, char loginType, int accounts, bool mit)
    {
        frmMain main = LogIn(id, "1234");
        Assert.Equal(loginType, Variables.LoginType);
        Assert.Equal(accounts, PublicVar.AccountList.Count);
        Assert.Equal(Color.Green, Item(main, "ssPanel2").BackColor);
        Assert.Equal(Color.Green, Item(main, "ssPanel1").BackColor);
        WaitFor(() => Messages(main).Any(m => m.EndsWith("TradeCom LOGIN READY")) && Messages(main).Any(m => m.Contains("Quote:Connected")));
        Assert.True(main.Controls["menuStrip1"].Enabled);
        Assert.Equal(loginType != 'G', Item(main, "下單ToolStripMenuItem").Available);
        Assert.Equal(loginType != 'G', Item(main, "多帳號設定ToolStripMenuItem").Available);
        Assert.Equal(loginType == 'S', Item(main, "下單設定ToolStripMenuItem").Available);
        Assert.Equal(mit, Item(main, "交易精靈ToolStripMenuItem").Available);
    }

    // The stand-in servers go down while stubdata/offline exists: both connections turn red; once it is gone the
    // program's own reconnect (TradeComTrade's timer and ReDoLogin, iQuote's LoginToValidServer) signs in again.
    [Fact]
    public void LostConnectionsComeBackThroughTheReconnect() => ProgramFolder.Run(() =>
    {
        string offline = Path.Combine(ProgramFolder.Folder, "stubdata", "offline");
        frmMain main = LogIn("A123456789", "1234");
        PublicVar.fn.AutoReConnectGap = 1;
        int recovered = Messages(main).Count(m => m.Contains("交易檔接收完成"));
        try
        {
            File.WriteAllText(offline, "");
            WaitFor(() => PublicVar.tct.DisConnected && Item(main, "ssPanel2").BackColor == Color.Red && Item(main, "ssPanel1").BackColor == Color.Red);
        }
        finally { File.Delete(offline); }
        WaitFor(() => Item(main, "ssPanel2").BackColor == Color.Green && Item(main, "ssPanel1").BackColor == Color.Green);
        WaitFor(() => Messages(main).Count(m => m.Contains("交易檔接收完成")) > recovered);
        Assert.Contains(Messages(main), m => m.EndsWith("Trade:斷線重連!"));
        Assert.Equal(2, PublicVar.AccountList.Count);
    });

    // While the trade server is down the connect fails, and the start is told so instead of waiting for ever.
    [Fact]
    public void AFailedTradeConnectReturnsFalse() => ProgramFolder.Run(() =>
    {
        string offline = Path.Combine(ProgramFolder.Folder, "stubdata", "offline");
        File.WriteAllText(offline, "");
        try
        {
            PublicVar.AppVer = Application.ProductVersion;     // as frmMain's start sets it
            var connect = System.Threading.Tasks.Task.Run(() => PublicVar.tct.ConnToTaiFexCom());
            Assert.True(connect.Wait(30000), "the connect never returned");
            Assert.False(connect.Result);
        }
        finally { File.Delete(offline); }
    });

    [Fact]
    public void WrongPasswordIsRefusedAndGivingUpEndsTheProgram()
    {
        ProgramFolder.Run(() =>
        {
            LogIn("A123456789", "0000");
            Assert.Fail("giving up at the dialog did not end the program");
        });
        string log = Path.Combine(ProgramFolder.Folder, "Log", DateTime.Today.ToString("yyyyMMdd") + "Lanverel_Message.log");
        Assert.Contains("LOGIN FAIL:[密碼錯誤]", File.ReadAllText(log));
    }

    // UserDefine.xml without VersionModel: the version stays A; an order flag swaps 下單 for the order submenu.
    [Fact]
    public void UserDefineSetsTheOrderMenus() => ProgramFolder.Run(() =>
    {
        string file = Path.Combine(Application.StartupPath, "UserDefine.xml");
        File.WriteAllText(file, "<NewDataSet><UserDefine><SpreadOrderVisible>Y</SpreadOrderVisible>" +
            "<QueryCoverSleepMilliseconds>300</QueryCoverSleepMilliseconds></UserDefine></NewDataSet>");
        frmMain main;
        try { main = LogIn("A123456789", "1234"); }
        finally { File.Delete(file); }
        Assert.Equal("A", PublicVar.UserDefineVersion);
        Assert.Equal(1000, PublicVar.QueryCoverSleepMilliseconds);
        Assert.False(Item(main, "下單ToolStripMenuItem").Available);
        Assert.True(Item(main, "toolStripMenuItem_Order").Available);
        Assert.True(Item(main, "價差下單ToolStripMenuItem").Available);
        Assert.False(Item(main, "批次下單ToolStripMenuItem").Available);
    });

    static readonly string[] SettingsFiles = { "Userinfo.xml", "UserFee.xml", @"Log\ShortKey.xml", @"Log\SpecialFunction.xml", @"Log\forms.xml", @"Export\Template.xml" };

    [Fact]
    public void ClosingSavesLayoutAndSettingsThatTheNextStartRestores()
    {
        ProgramFolder.Run(() =>
        {
            Delete(SettingsFiles);
            frmMain main = LogIn("A123456789", "1234");
            Assert.Equal(3, PublicVar.fn.OffsetTickNum);    // no settings files: the defaults
            main.SetBounds(40, 50, 700, 300);
            DataRow key = PublicVar.dsShortKey.Tables["ShortKey"].NewRow();
            key["Kind"] = "A1";
            key["SKey"] = "F5";
            PublicVar.dsShortKey.Tables["ShortKey"].Rows.Add(key);
            DataRow special = PublicVar.dsSpecialFun.Tables[0].NewRow();
            special["OffsetTickNum"] = 7;
            PublicVar.dsSpecialFun.Tables[0].Rows.Add(special);
            Delete(SettingsFiles);
            string oldLog = @".\Log\" + DateTime.Today.AddDays(-31).ToString("yyyyMMdd") + "Lanverel_Message.log";
            File.WriteAllText(oldLog, "");
            main.Close();
            Assert.True(main.IsDisposed);
            Assert.All(SettingsFiles, file => Assert.True(File.Exists(@".\" + file), file));
            Assert.False(File.Exists(oldLog));
            Assert.True(File.Exists(@".\Log\" + DateTime.Today.ToString("yyyyMMdd") + "Lanverel_Message.log"));
        });
        ProgramFolder.Run(() =>
        {
            frmMain main = Start("A123456789", "1234");
            Delete(SettingsFiles);
            Assert.Equal(new Rectangle(40, 50, 700, 300), main.Bounds);
            Assert.Equal("A1", PublicVar.dsShortKey.Tables["ShortKey"].Rows.Find("F5")["Kind"]);
            Assert.Equal(7, PublicVar.fn.OffsetTickNum);
        });
    }

    [Fact]
    public void SpecialFunctionSettingsRoundTrip() => ProgramFolder.Run(() =>
    {
        PublicVar.pathLog = @".\Log";
        string file = @".\Log\" + PublicVar.SpecialFunFile;
        Directory.CreateDirectory(PublicVar.pathLog);
        Delete(@"Log\" + PublicVar.SpecialFunFile);
        PublicVar.CreateTradeTable();
        PublicVar.ReadSpecialFunction();    // no file: an empty one is written and the defaults stay
        Assert.True(File.Exists(file));
        Assert.True(PublicVar.fn.AutoReConnect);
        DataRow row = PublicVar.dsSpecialFun.Tables[0].NewRow();
        row["Voice"] = true;
        row["Key1"] = "5";
        row["AutoReConnect"] = false;
        row["OffsetTickNum"] = 7;
        row["ShowClockInTradeBox"] = false;
        row["ForeColorBidWorking"] = Color.Blue.ToArgb();
        PublicVar.dsSpecialFun.Tables[0].Rows.Add(row);
        PublicVar.dsSpecialFun.WriteXml(file);    // as closing saves it
        PublicVar.dsSpecialFun.Tables[0].Clear();
        PublicVar.fn = new UserDefineFunction();
        PublicVar.ReadSpecialFunction();
        File.Delete(file);
        UserDefineFunction fn = PublicVar.fn;
        Assert.True(fn.Voice);
        Assert.Equal("5", fn.Key1);
        Assert.False(fn.AutoReConnect);
        Assert.Equal(7, fn.OffsetTickNum);
        Assert.False(fn.ShowClockInTradeBox);
        Assert.Equal(Color.Blue.ToArgb(), fn.ForeColorBidWorking.ToArgb());
        // Empty cells keep the defaults, also those that default to true.
        Assert.Equal(100, fn.QtyMaximumNum);
        Assert.True(fn.MarketBtnVisible);
        Assert.True(fn.ShowQuantityOfQuoteInTradeBox);
    });

    /// <summary>The lines of the main window's message grid, newest first.</summary>
    public static string[] Messages(frmMain main)
    {
        var grid = (DataGridView)main.Controls.Find("dgvMsgList", true)[0];
        return Enumerable.Range(0, grid.RowCount).Select(i => Convert.ToString(grid.Rows[i].Cells[0].Value)).ToArray();
    }

    /// <summary>A menu item or status panel of the main window, by name.</summary>
    public static ToolStripItem Item(frmMain main, string name) =>
        main.Controls.OfType<ToolStrip>().SelectMany(strip => All(strip.Items)).First(item => item.Name == name);

    static IEnumerable<ToolStripItem> All(ToolStripItemCollection items) => items.Cast<ToolStripItem>()
        .SelectMany(item => new[] { item }.Concat(item is ToolStripDropDownItem menu ? All(menu.DropDownItems) : new ToolStripItem[0]));

    static void Delete(params string[] files)
    {
        foreach (string file in files)
            if (File.Exists(@".\" + file)) File.Delete(@".\" + file);
    }

    public static void WaitFor(Func<bool> done, int seconds = 30)
    {
        DateTime deadline = DateTime.Now.AddSeconds(seconds);
        while (!done() && DateTime.Now < deadline)
        {
            Application.DoEvents();
            System.Threading.Thread.Sleep(20);
        }
        Assert.True(done(), "timed out");
    }
}
