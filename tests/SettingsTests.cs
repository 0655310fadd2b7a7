/*
 * These tests drive the settings menu of frmMain. Each test logs in inside ProgramFolder.Run,
 * clicks a menu item, and fills in the window that opens, then checks the shared PublicVar state
 * and the files the program writes. A modal dialog blocks the menu click until it closes, so its
 * input is queued with WhenShown before the click. The assertions placed after the click therefore
 * see the dialog's final result. Files a test writes are deleted before it and again in finally,
 * so no run reads what an earlier run saved.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ixsaFen;
using Xunit;
using ZalnoDor;
using ZalnoDor.UserConfig;

// The settings menu of frmMain (系統設定, 自設版面 and 版面1–5, 下單設定, 多帳號設定), each opened from its menu item in a
// program logged in to the stand-ins (MainProgramTests.LogIn), driven as a user fills it in.
public class SettingsTests
{
    /// <summary>
    /// The cast throws if the item is not a ToolStripMenuItem. PerformClick runs the handler
    /// synchronously, so for a modal dialog it returns only once that dialog has closed.
    /// </summary>
    static void Click(frmMain main, string item) => ((ToolStripMenuItem)MainProgramTests.Item(main, item)).PerformClick();

    /// <summary>
    /// Passing true also searches nested containers. Indexing [0] throws when no control has the
    /// name, and the cast throws when the control is of another type.
    /// </summary>
    static C Find<C>(Form form, string name) where C : Control => (C)form.Controls.Find(name, true)[0];

    /// <summary>
    /// First throws InvalidOperationException when no open form has the name, so this only suits
    /// modeless windows already open when Click returns.
    /// </summary>
    static Form Open(string name) => Application.OpenForms.Cast<Form>().First(f => f.Name == name);

    /// <summary>Runs act on the dialog once it is shown: a modal dialog keeps the menu click that opens it waiting.</summary>
    static void WhenShown<T>(Action<T> act) where T : Form
    {
        // A Windows Forms timer ticks through the message loop, which the modal dialog's own loop
        // keeps pumping, so the tick can run while ShowDialog is still waiting.
        var timer = new Timer { Interval = 100 };
        timer.Tick += (sender, e) =>
        {
            // Only a visible form counts, so a form that exists but is not yet shown is skipped
            // until a later tick.
            T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
            if (form == null) return;
            // The timer is disposed before act runs, so act is started once, even if act lets
            // messages be processed while it waits.
            timer.Dispose();
            act(form);
        };
        timer.Start();
    }

    /// <summary>Deletes a file of the program folder from the test host (which has no MONO_IOMAP for the '\').</summary>
    static void Delete(string file)
    {
        // The path is built from the directory of the assembly holding ProgramFolder, with each
        // '\' swapped for the host separator; for example, Log\SpecialFunction.xml becomes
        // Log/SpecialFunction.xml on a '/' host.
        string path = Path.Combine(Path.GetDirectoryName(new Uri(typeof(ProgramFolder).Assembly.CodeBase).LocalPath), file.Replace('\\', Path.DirectorySeparatorChar));
        // A missing file is not an error, so this works both before and after a run.
        if (File.Exists(path)) File.Delete(path);
    }

    [Fact]
    public void SystemSetupReachesTheOptionsTheTradeBoxesAndTheFile()
    {
        // Deleting first means the XML read back below can only come from this run's save.
        Delete(@"Log\SpecialFunction.xml");
        try
        {
            ProgramFolder.Run(() =>
            {
                frmMain main = MainProgramTests.LogIn("A123456789", "1234");
                string raised = null, refused = null;
                // The handler records only q1 and q2. After the accepted OK this gives "7,",
                // meaning key 1 is 7 and key 2 is empty.
                PublicVar.onFrmSetup += (voice, qtyKey, q1, q2, q3, q4, q5, q6, q7, q8, q9, q10, q11, q12, bsDel) => raised = q1 + "," + q2;
                WhenShown<frmSetup>(form =>
                {
                    Find<TextBox>(form, "txtKey1").Text = "7";
                    Find<TextBox>(form, "txtKey2").Text = "x";     // not a number of lots: refused, nothing taken
                    Find<Button>(form, "btnOK").PerformClick();
                    // The expected "數量快速鍵2須為正整數||True" shows three things: the error text, Key1
                    // still empty (so even the valid txtKey1 was not applied), and the dialog
                    // still open.
                    refused = Find<Label>(form, "labErr").Text + "|" + PublicVar.fn.Key1 + "|" + form.Visible;
                    // With key 2 emptied, the second OK is accepted, so an empty quantity key
                    // passes the check.
                    Find<TextBox>(form, "txtKey2").Text = "";
                    Find<NumericUpDown>(form, "nudOffsetTickNum").Value = 5;
                    Find<CheckBox>(form, "chkShowClockInTradeBox").Checked = false;
                    // This OK closes the dialog, which lets the Click call below return.
                    Find<Button>(form, "btnOK").PerformClick();
                });
                Click(main, "系統設定ToolStripMenuItem");
                Assert.Equal("數量快速鍵2須為正整數||True", refused);
                Assert.Equal("7,", raised);
                // The settings object holds Key1 as a string, the tick offset as a number and the
                // clock option as a bool.
                Assert.Equal(("7", 5, false), (PublicVar.fn.Key1, PublicVar.fn.OffsetTickNum, PublicVar.fn.ShowClockInTradeBox));
                var saved = new DataSet();
                saved.ReadXml(@".\Log\" + PublicVar.SpecialFunFile);
                DataRow row = saved.Tables["SpecialFun"].Rows[0];
                // The XML stores every field as text, with the bool written in lower case as
                // "false".
                Assert.Equal(("7", "5", "false"), ((string)row["Key1"], (string)row["OffsetTickNum"], (string)row["ShowClockInTradeBox"]));
            });
        }
        finally { Delete(@"Log\SpecialFunction.xml"); }
    }

    [Fact]
    public void TradeBoxFontAndRowHeightAreSavedAndRedrawTheBoxes()
    {
        try
        {
            ProgramFolder.Run(() =>
            {
                frmMain main = MainProgramTests.LogIn("A123456789", "1234");
                bool redrawn = false;
                // A generic monospace family is installed on the host, so its name passes the font
                // check that "NoSuchFont" fails.
                string refused = null, name = FontFamily.GenericMonospace.Name;
                PublicVar.onTradeBoxUserDefineHandle += () => redrawn = true;
                WhenShown<frmSetLanverelUserSetup>(form =>
                {
                    Find<ComboBox>(form, "cbFontName").Text = "NoSuchFont";
                    Find<Button>(form, "btnOK").PerformClick();
                    // redrawn is still false here, so the rejected press did not raise the redraw
                    // event.
                    refused = Find<Label>(form, "labErr").Text + "|" + redrawn;
                    Find<ComboBox>(form, "cbFontName").Text = name;
                    Find<ComboBox>(form, "cbFontStyle").SelectedIndex = 1;     // 粗體
                    Find<NumericUpDown>(form, "nudFontSize").Value = 12;
                    Find<NumericUpDown>(form, "nudRowHeight").Value = 24;
                    Find<Button>(form, "btnOK").PerformClick();
                });
                Click(main, "下單匣字體與列高ToolStripMenuItem");
                Font font = PublicVar.ps.TradeBoxfont;
                Assert.Equal("無此字型:NoSuchFont|False", refused);
                // Font.Size is a float, hence 12f, and style index 1 gives FontStyle.Bold.
                Assert.Equal((name, 12f, FontStyle.Bold, 24, true), (font.Name, font.Size, font.Style, PublicVar.GridRowHeightLanverel, redrawn));
                var saved = new DataSet();
                saved.ReadXml(@".\Userinfo.xml");
                DataRow row = saved.Tables[0].Rows[0];
                // The style is saved in upper case as "BOLD", and size and row height are saved as
                // text.
                Assert.Equal(("12", "BOLD", "24"), ((string)row["LanverelBoxFontSize"], (string)row["LanverelBoxFontNameStyle"], (string)row["LanverelBoxRowHeight"]));
            });
        }
        finally { Delete("Userinfo.xml"); }
    }

    // A local manual file is shown as text; an address no viewer takes is told in the window and logged.
    [Fact]
    public void ManualShowsALocalFileAndLogsAnAddressItCannotOpen() => ProgramFolder.Run(() =>
    {
        frmMain main = MainProgramTests.LogIn("A123456789", "1234");
        File.WriteAllText(@".\RefDoc.txt", "操作手冊 第一章");
        // An absolute path to the file just written makes the manual window show that file's text.
        ZalnoDor.Properties.Settings.Default["RefDocURL"] = Path.GetFullPath("RefDoc.txt");
        Click(main, "操作手冊toolStripMenuItem2");
        // The manual window is modeless, so it is already open when Click returns.
        Form doc = Open("frmRefDoc");
        Assert.Equal("操作手冊 第一章", Find<TextBox>(doc, "txtDoc").Text);
        doc.Close();
        File.Delete(@".\RefDoc.txt");

        // The log name is today's date as yyyyMMdd followed by Lanverel_Message.log, under Log.
        string log = @".\Log\" + DateTime.Today.ToString("yyyyMMdd") + "Lanverel_Message.log";
        // FileShare.ReadWrite lets the test read the log while the program may still hold it open
        // for writing.
        Func<string> logText = () => { using (var reader = new StreamReader(new FileStream(log, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))) return reader.ReadToEnd(); };
        // The current length is recorded so the later check looks only at text appended after this
        // point.
        int logged = logText().Length;
        Environment.SetEnvironmentVariable("PATH", "");     // no viewer to be found
        ZalnoDor.Properties.Settings.Default["RefDocURL"] = "http://localhost/RefDoc.htm";
        Click(main, "操作手冊toolStripMenuItem2");
        Assert.StartsWith("無法開啟操作手冊: http://localhost/RefDoc.htm", Find<TextBox>(Open("frmRefDoc"), "txtDoc").Text);
        // WaitFor is used because the log line may be written after Click has returned.
        MainProgramTests.WaitFor(() => logText().Substring(logged).Contains("frmRefDoc:http://localhost/RefDoc.htm:"));
    });

    [Fact]
    public void SavedTemplateReopensItsWindowsWhereTheyWere() => ProgramFolder.Run(() =>
    {
        frmMain main = MainProgramTests.LogIn("A123456789", "1234");
        try
        {
            Click(main, "期貨行情揭示ToolStripMenuItem");
            Form board = Open("frmQuoteBoardHorizontal");
            // These bounds are what the template must restore later.
            board.SetBounds(300, 260, 500, 320);
            Click(main, "自設版面ToolStripMenuItem");
            Form setup = Open("frmTemplateSetup");
            // Saving with an empty name is refused, and no row is added to dsTemplate.
            Find<Button>(setup, "btnSave").PerformClick();     // no name
            Assert.Equal("請輸入版面名稱", Find<Label>(setup, "labErr").Text);
            Assert.Empty(PublicVar.dsTemplate.Tables[0].Rows);
            Find<TextBox>(setup, "txtTemplateName").Text = "盤中";
            Find<Button>(setup, "btnSave").PerformClick();
            // Moving the board after saving means a correct reopen must restore the saved bounds,
            // not the current ones.
            board.SetBounds(10, 600, 400, 200);

            ToolStripItem layout = MainProgramTests.Item(main, "版面1ToolStripMenuItem");
            // The first saved template takes the 版面1 slot, showing its name and becoming
            // available.
            Assert.Equal(("盤中", true), (layout.Text, layout.Available));
            layout.PerformClick();
            // Applying the template disposes the open board and opens a new one at the saved
            // bounds.
            Assert.True(board.IsDisposed);
            Assert.Equal(new Rectangle(300, 260, 500, 320), Open("frmQuoteBoardHorizontal").Bounds);
        }
        finally { File.Delete(@".\Export\盤中"); }
    });

    [Fact]
    public void OrderPastTheOrderSettingLimitIsRefused()
    {
        Delete(@"Export\MaxOrderControlSetting.txt");
        try
        {
            ProgramFolder.Run(() =>
            {
                // This test signs in with a different user from the other tests.
                frmMain main = MainProgramTests.LogIn("S123456789", "1234");
                // Orders are sent only after login has succeeded and recovery has finished.
                MainProgramTests.WaitFor(() => PublicVar.tct.LoginSuccess && !PublicVar.isRecover);
                // The nearest TXF is taken as the first entry of the product's detail list.
                CommodityBase cb = CommodityFunction.GetCommodityBase(PublicVar.tct.tfcom, PublicVar.tct.tfcom.GetProcuctDetailList("TXF")[0].ComId);
                SmartAccount account = null;
                WhenShown<frmOrderSetting>(form =>
                {
                    account = (SmartAccount)Find<ComboBox>(form, "cboAccounts").SelectedItem;
                    Find<TextBox>(form, "txtComID").Text = cb.Symbol;
                    Find<NumericUpDown>(form, "nudQty").Value = 2;
                    Find<Button>(form, "btnAdd").PerformClick();
                    Find<Button>(form, "btnClose").PerformClick();
                });
                Click(main, "下單設定ToolStripMenuItem");
                // Each limit is saved as a text line of symbol, account, a fixed field and the lot
                // count.
                Assert.Equal(cb.Symbol + "," + account.Account + ",T01,2", File.ReadAllText(@".\Export\MaxOrderControlSetting.txt").Trim());

                DataTable orders = PublicVar.dsTrade.Tables["order"];
                int count = orders.Rows.Count;
                // Three lots exceed the limit of two set above, so this order is refused with a
                // message.
                PublicVar.tct.TradeNewOrder(cb, account.Company, account.Account, account.Trader, "L", "A", cb.FallPrice, 3, "B", "ROD");
                MainProgramTests.WaitFor(() => MainProgramTests.Messages(main).Any(m => m.Contains("超過下單限定口數")));
                PublicVar.tct.TradeNewOrder(cb, account.Company, account.Account, account.Trader, "L", "A", cb.FallPrice, 2, "B", "ROD");
                MainProgramTests.WaitFor(() => orders.Rows.Count == count + 1);     // only the order within the limit went out
                // The row at index 0 shows the accepted order's full two lots still working.
                Assert.Equal(2, Convert.ToInt32(orders.Rows[0]["LeaveQty"]));
            });
        }
        finally { Delete(@"Export\MaxOrderControlSetting.txt"); }
    }

    // A wrong password takes the account out of the list again; a right one is kept, saved on close, and logged in at
    // the next start; a 委託回報 window closed before does not stop the answer.
    [Fact]
    public void MultiAccountSetupKeepsOnlyAccountsThatLogIn()
    {
        // Deleting first ensures the saved account file checked later was written in this run.
        Delete("EVTAVIKSetting.evtavik");
        try
        {
            ProgramFolder.Run(() =>
            {
                frmMain main = MainProgramTests.LogIn("A123456789", "1234");
                Click(main, "委託回報ToolStripMenuItem");
                Open("frmTradeList").Close();
                string added = null;
                WhenShown<frmAccountCombine>(form =>
                {
                    var grid = Find<DataGridView>(form, "dgvAccountSetting");
                    Find<TextBox>(form, "txtAccount").Text = "B223456789";
                    Find<TextBox>(form, "txtPwd").Text = "0000";
                    Find<Button>(form, "BtnAddAccount").PerformClick();
                    MainProgramTests.WaitFor(() => grid.RowCount == 0);     // the refusing 1503 took it out
                    Find<TextBox>(form, "txtAccount").Text = "B223456789";
                    Find<TextBox>(form, "txtPwd").Text = "5678";
                    Find<Button>(form, "BtnAddAccount").PerformClick();
                    // Column 2 holds the connection status and column 1 the name the login
                    // returned.
                    MainProgramTests.WaitFor(() => grid.RowCount == 1 && (string)grid.Rows[0].Cells[2].Value == "連線成功");
                    added = (string)grid.Rows[0].Cells[1].Value;
                    // Closing the dialog saves the account list, which the File.Exists check below
                    // relies on.
                    form.Close();
                });
                Click(main, "多帳號設定ToolStripMenuItem");
                Assert.Equal("陳美華", added);
                Assert.True(File.Exists(@".\EVTAVIKSetting.evtavik"));
            });
            // A second Run starts the program again, so B's account must come from the saved file.
            ProgramFolder.Run(() =>
            {
                MainProgramTests.LogIn("A123456789", "1234");
                MainProgramTests.WaitFor(() => PublicVar.AccountList.Count == 3);  // A's two accounts and B's one
            });
        }
        finally { Delete("EVTAVIKSetting.evtavik"); }
    }
}
