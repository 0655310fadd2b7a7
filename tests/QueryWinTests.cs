using System.Collections;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ixsaFen;
using ixsaFen.Query;
using Xunit;

// The query windows' base (ixsaFen.LanverelQueryWin), through the account windows as frmMain opens them: what a window
// shows when it closes (Export\<ConfigFile>) comes back when it opens again.
public class QueryWinTests
{
    static long Margin(string areaCode, string company, string account, string trader, string group) => 0;

    static void FillAccounts(ComboBox cbo)
    {
        cbo.DataSource = new ArrayList { new SmartAccount("F000000", "1234567", "", "1234567-甲"), new SmartAccount("F000000", "7654321", "", "7654321-乙") };
        cbo.ValueMember = "FullAccount";
        cbo.DisplayMember = "AccountName";
    }

    static T Open<T>(T form) where T : Form
    {
        Directory.CreateDirectory("Export");
        form.Show();
        Application.DoEvents();
        return form;
    }

    static C Find<C>(Form form, string name) where C : Control => (C)form.Controls.Find(name, true)[0];

    [Fact]
    public void AccountsWindowReopensWhereAndAsItWasClosed() => ProgramFolder.Run(() =>
    {
        File.Delete(Path.Combine("Export", "Margin.xml"));
        var first = Open(new frmAccounts(Margin, FillAccounts));
        first.SetPosition(120, 140, 530, 330);
        Find<ComboBox>(first, "cboAccounts").SelectedIndex = 1;
        Find<ComboBox>(first, "cboAreaCode").SelectedIndex = 1;
        first.Close();

        var second = Open(new frmAccounts(Margin, FillAccounts));
        Assert.Equal((120, 140, 530, 330), (second.Left, second.Top, second.Width, second.Height));
        Assert.Equal(("F0000007654321", "O"), (second.Accounts.Key, second.AreaCode));
        second.Close();
    });

    // Columns hidden with the column button (which offers no HideColoumn column) or resized stay so.
    [Fact]
    public void FullAccountsGridReopensWithItsColumns() => ProgramFolder.Run(() =>
    {
        File.Delete(Path.Combine("Export", "FullMargin.xml"));
        var first = Open(new frmAccountsFull(Margin, FillAccounts));
        var grid = Find<DataGridView>(first, "dgvData");
        var columnButton = Find<Button>(first, "btnColumn");
        columnButton.PerformClick();
        Application.DoEvents();
        Assert.Null(columnButton.ContextMenuStrip.Items["FullAccount"]);
        columnButton.ContextMenuStrip.Items["LCTDAB"].PerformClick();
        grid.Columns["DWAMT"].Width = 123;
        first.Close();

        grid = Find<DataGridView>(Open(new frmAccountsFull(Margin, FillAccounts)), "dgvData");
        Assert.Equal((false, 123), (grid.Columns["LCTDAB"].Visible, grid.Columns["DWAMT"].Width));
    });

    // 委託回報 opened again takes the font chosen with 字型 in the one before (kept in PublicVar.ps) for its cells.
    [Fact]
    public void AnOrderReportOpensWithTheFontChosenInTheLastOne() => ProgramFolder.Run(() =>
    {
        ZalnoDor.frmMain main = MainProgramTests.LogIn("A123456789", "1234");
        ZalnoDor.PublicVar.ps.TradeListFont = new System.Drawing.Font("DejaVu Sans", 16);   // as 字型 leaves it
        MainProgramTests.Item(main, "委託回報ToolStripMenuItem").PerformClick();
        var grid = Find<DataGridView>(Application.OpenForms.OfType<ZalnoDor.Query.frmTradeList>().Last(), "dgvData");
        Assert.Equal((16f, true), (grid.DefaultCellStyle.Font.Size, grid.RowTemplate.Height > grid.DefaultCellStyle.Font.Height));
    });

    // 字型 in an open window gives its rows room for the larger font at once: under Mono a line taller than its row is blank.
    [Fact]
    public void TheFontButtonGivesTheOpenWindowsRowsRoomForTheFont() => ProgramFolder.Run(() =>
    {
        var form = Open(new LanverelQueryWin());
        var grid = Find<DataGridView>(form, "dgvData");
        grid.Columns.Add("A", "A");
        grid.Rows.Add("x");
        var timer = new Timer { Interval = 100 };   // the font dialog is modal: the user picks size 14 and takes it
        timer.Tick += (sender, e) =>
        {
            Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "Font" && f.Visible);
            if (dialog == null) return;
            timer.Stop();
            dialog.Controls.OfType<ListBox>().Single(l => l.Items.Contains("14")).SelectedItem = "14";
            ((Button)dialog.AcceptButton).PerformClick();
        };
        timer.Start();
        Find<Button>(form, "btnFont").PerformClick();
        Assert.Equal((14f, true), (grid.DefaultCellStyle.Font.Size, grid.Rows[0].Height > grid.DefaultCellStyle.Font.Height + 4));
    });
}
