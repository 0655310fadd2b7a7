/*
 * Drives the commodity picker frmCommodity in process. Each body builds a TaiFexCom on localhost
 * and shows the form with a callback that stores the picked symbol. It pumps messages so the lists
 * load, switches tabs, and clicks a product cell with simulated mouse events. Clicking a month or
 * strike cell then picks a contract. The result is compared with the symbol that the same
 * TaiFexCom generates. Mouse input reaches the grids by calling DataGridView's protected On*
 * handlers through reflection. Variables.ShowForeignCommodity is static and stays set for the rest
 * of the process.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ixsaFen;
using Xunit;

// The commodity picker frmCommodity (ixsaFen), shown over the stand-in's products: picking a contract calls back with its symbol.
public class CommodityPickerTests
{
    [Fact]
    public void PickingAFutureMonthCallsBackWithItsSymbol() => ProgramFolder.Run(PickFuture);

    [Fact]
    public void PickingAnOptionCellCallsBackWithTheColumnsMonthAndSide() => ProgramFolder.Run(PickOptions);

    [Fact]
    public void PickingAForeignFutureMonthCallsBackWithItsSymbol() => ProgramFolder.Run(PickForeignFuture);

    [Fact]
    public void APickerOpenedWithoutAQuoteConnectionListsCmeAndEurexMonthsAndForeignOptions() => ProgramFolder.Run(ListWithTheProgramsQuoteCom);

    static void PickFuture()
    {
        // Each body builds its own TaiFexCom, and the expected symbol comes from the same
        // instance.
        var tfcom = new Smart.TaiFexCom("localhost", 1, "");
        string picked = null;
        var form = new frmCommodity(tfcom, symbol => picked = symbol, new PersonalSetting());
        form.Show();
        Pump(300);
        Find<TabControl>(form, "tabComm").SelectedIndex = 1;        // 期貨
        Pump(300);
        DataGridView products = Find<DataGridView>(form, "gv0"), months = Find<DataGridView>(form, "gv0List");
        // Products sit in any cell of the grid, not in one column, so every cell is searched.
        DataGridViewCell txf = products.Rows.Cast<DataGridViewRow>().SelectMany(r => r.Cells.Cast<DataGridViewCell>())
            .First(c => Convert.ToString(c.Value).StartsWith("TXF"));
        ClickText(products, txf);
        // At least two months are needed, because row 1 is clicked.
        Assert.True(months.RowCount > 1);
        // The second month: its display ends with its year and month.
        string ym = months["ComNameDisplay", 1].Value.ToString().Split(' ').Last();
        Click(months, months.Columns["ComNameDisplay"].Index, 1);
        Assert.Equal(tfcom.GenFutSymbol("TXF", ym, ""), picked);
        // After a pick the form is either disposed or hidden.
        Assert.True(form.IsDisposed || !form.Visible);
    }

    static void PickOptions()
    {
        var tfcom = new Smart.TaiFexCom("localhost", 1, "");
        // Calls and puts each get a fresh form and a fresh picked value.
        foreach (char cp in new[] { 'C', 'P' })
        {
            string picked = null;
            var form = new frmCommodity(tfcom, symbol => picked = symbol, new PersonalSetting());
            form.Show();
            Pump(300);
            Find<TabControl>(form, "tabComm").SelectedIndex = 2;    // 選擇權
            Pump(300);
            DataGridView products = Find<DataGridView>(form, "gv1"), chain = Find<DataGridView>(form, "gv1List");
            DataGridViewCell txo = products.Rows.Cast<DataGridViewRow>().SelectMany(r => r.Cells.Cast<DataGridViewCell>())
                .First(c => Convert.ToString(c.Value).StartsWith("TXO"));
            ClickText(products, txo);
            // Calls are left of the strike column, puts right of it; the nearest month sits next to the strikes.
            int strikeColumn = chain.Columns["StrikePrice"].Index;
            // From the visible columns on the wanted side of the strike column, this takes the one
            // closest to it.
            DataGridViewColumn month = chain.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible && c.Index != strikeColumn)
                .OrderBy(c => Math.Abs(c.Index - strikeColumn)).First(c => cp == 'C' ? c.Index < strikeColumn : c.Index > strikeColumn);
            // The first row whose cell in that column holds text, that is, one with a listed
            // contract.
            int row = chain.Rows.Cast<DataGridViewRow>().First(r => r.Cells[month.Index].Value is string).Index;
            double strike = Convert.ToDouble(chain[strikeColumn, row].Value);
            Click(chain, month.Index, row);
            // The contract the stand-in lists for that month, side and strike.
            string expected = tfcom.GetProcuctDetailList("TXO").Select(p => new CommodityBase(tfcom, p.ComId))
                .Single(c => c.ComYM1.EndsWith(month.HeaderText) && c.ComCP == cp && c.ComStrikePrice == strike).Symbol;
            Assert.Equal(expected, picked);
        }
    }

    // 國外期貨 opens on its first exchange, Singapore; foreign products are listed with UserDefine.xml's ShowForeignCommodity=Y.
    static void PickForeignFuture()
    {
        // A static flag: it stays true for later tests in the same process.
        Variables.ShowForeignCommodity = true;      // as frmMain sets it from UserDefine.xml
        var tfcom = new Smart.TaiFexCom("localhost", 1, "");
        string picked = null;
        var form = new frmCommodity(tfcom, symbol => picked = symbol, new PersonalSetting());
        form.Show();
        Pump(300);
        Find<TabControl>(form, "tabArea").SelectedIndex = 1;
        Pump(300);
        DataGridView products = Find<DataGridView>(form, "gvSGX"), months = Find<DataGridView>(form, "gvSGXList");
        ClickText(products, products.Rows.Cast<DataGridViewRow>().SelectMany(r => r.Cells.Cast<DataGridViewCell>()).First(c => Convert.ToString(c.Value) == "新加坡台指期貨"));
        Click(months, months.Columns["ComNameDisplay"].Index, 1);
        // Index 1 is the second month, the same one as month row 1 clicked above.
        string ym = tfcom.GetComYM(Intelligence.MARKET_FLAG.NORMAL, "SGX", "STW")[1];
        Assert.Equal(tfcom.GenForeignFullComID(Intelligence.MARKET_EXCHANGE.CSGX, Intelligence.MARKET_FLAG.NORMAL, "STW", ym, "", "", ""), picked);
    }

    // Opened as 十檔報價表 opens it, without a quote connection: the CME/EUREX spread rows and the foreign
    // option months come from the QuoteCom that the program's iQuote created.
    static void ListWithTheProgramsQuoteCom()
    {
        Variables.ShowForeignCommodity = true;
        // The program's own iQ is connected here. The form is built with a last argument of false,
        // and its foreign lists must come from that connection.
        ZalnoDor.PublicVar.iQ.ConnToServer("localhost");
        var form = new frmCommodity(new Smart.TaiFexCom("localhost", 1, ""), symbol => { }, new PersonalSetting(), false);
        form.Show();
        // Each tuple holds the area tab index, the inner tab control and its index, the product
        // grid, its month grid and the product to click.
        foreach (var (area, tabs, tab, grid, list, name) in new[] { (1, "tabCommF", 2, "gvCME", "gvCMEList", "小型S&P500期貨"),
            (1, "tabCommF", 4, "gvEUREX", "gvEUREXList", "德國DAX指數期貨"), (2, "tabCommO", 2, "gvCMEOPT", "gvCMEOPTlist", "小型S&P500選擇權") })
        {
            Find<TabControl>(form, "tabArea").SelectedIndex = area;
            Find<TabControl>(form, tabs).SelectedIndex = tab;
            Pump(300);
            DataGridView products = Find<DataGridView>(form, grid);
            ClickText(products, products.Rows.Cast<DataGridViewRow>().SelectMany(r => r.Cells.Cast<DataGridViewCell>()).First(c => Convert.ToString(c.Value) == name));
            Assert.True(Find<DataGridView>(form, list).RowCount > 1, name);
        }
    }

    static T Find<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, true)[0];

    /// <summary>
    /// Finds the nonpublic instance overload whose single parameter is exactly e's runtime type.
    /// When there is none, GetMethod returns null and Invoke throws.
    /// </summary>
    static void Raise(DataGridView grid, string method, EventArgs e) =>
        typeof(DataGridView).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null).Invoke(grid, new object[] { e });

    // A mouse click where the cell's text is drawn (centred): down, up and click at the middle of the cell.
    static void ClickText(DataGridView grid, DataGridViewCell cell)
    {
        // For a cell that is not displayed the rectangle is empty, so the click would land at the
        // grid's corner.
        var box = grid.GetCellDisplayRectangle(cell.ColumnIndex, cell.RowIndex, false);
        var mouse = new MouseEventArgs(MouseButtons.Left, 1, box.X + box.Width / 2, box.Y + box.Height / 2, 0);
        foreach (string method in new[] { "OnMouseDown", "OnMouseUp", "OnMouseClick" })
            Raise(grid, method, mouse);
        Pump(100);
    }

    /// <summary>
    /// Raises only the cell click, with one click at (1, 1) in the cell, and no mouse down or up.
    /// </summary>
    static void Click(DataGridView grid, int column, int row) =>
        Raise(grid, "OnCellMouseClick", new DataGridViewCellMouseEventArgs(column, row, 1, 1, new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0)));

    /// <summary>
    /// Runs the message loop for at least the given time, sleeping 10 ms between passes, so timers
    /// and queued callbacks can run.
    /// </summary>
    static void Pump(int milliseconds)
    {
        var watch = Stopwatch.StartNew();
        while (watch.ElapsedMilliseconds < milliseconds)
        {
            Application.DoEvents();
            System.Threading.Thread.Sleep(10);
        }
    }
}
