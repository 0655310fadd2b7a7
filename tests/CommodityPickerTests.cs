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

    static void PickFuture()
    {
        var tfcom = new Smart.TaiFexCom("localhost", 1, "");
        string picked = null;
        var form = new frmCommodity(tfcom, symbol => picked = symbol, new PersonalSetting());
        form.Show();
        Pump(300);
        Find<TabControl>(form, "tabComm").SelectedIndex = 1;        // 期貨
        Pump(300);
        DataGridView products = Find<DataGridView>(form, "gv0"), months = Find<DataGridView>(form, "gv0List");
        DataGridViewCell txf = products.Rows.Cast<DataGridViewRow>().SelectMany(r => r.Cells.Cast<DataGridViewCell>())
            .First(c => Convert.ToString(c.Value).StartsWith("TXF"));
        Raise(products, "OnCellContentClick", new DataGridViewCellEventArgs(txf.ColumnIndex, txf.RowIndex));
        Pump(100);
        Assert.True(months.RowCount > 1);
        // The second month: its display ends with its year and month.
        string ym = months["ComNameDisplay", 1].Value.ToString().Split(' ').Last();
        Click(months, months.Columns["ComNameDisplay"].Index, 1);
        Assert.Equal(tfcom.GenFutSymbol("TXF", ym, ""), picked);
        Assert.True(form.IsDisposed || !form.Visible);
    }

    static void PickOptions()
    {
        var tfcom = new Smart.TaiFexCom("localhost", 1, "");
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
            Raise(products, "OnCellContentClick", new DataGridViewCellEventArgs(txo.ColumnIndex, txo.RowIndex));
            Pump(100);
            // Calls are left of the strike column, puts right of it; the nearest month sits next to the strikes.
            int strikeColumn = chain.Columns["StrikePrice"].Index;
            DataGridViewColumn month = chain.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible && c.Index != strikeColumn)
                .OrderBy(c => Math.Abs(c.Index - strikeColumn)).First(c => cp == 'C' ? c.Index < strikeColumn : c.Index > strikeColumn);
            int row = chain.Rows.Cast<DataGridViewRow>().First(r => r.Cells[month.Index].Value is string).Index;
            double strike = Convert.ToDouble(chain[strikeColumn, row].Value);
            Click(chain, month.Index, row);
            // The contract the stand-in lists for that month, side and strike.
            string expected = tfcom.GetProcuctDetailList("TXO").Select(p => new CommodityBase(tfcom, p.ComId))
                .Single(c => c.ComYM1.EndsWith(month.HeaderText) && c.ComCP == cp && c.ComStrikePrice == strike).Symbol;
            Assert.Equal(expected, picked);
        }
    }

    static T Find<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, true)[0];

    static void Raise(DataGridView grid, string method, EventArgs e) =>
        typeof(DataGridView).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null).Invoke(grid, new object[] { e });

    static void Click(DataGridView grid, int column, int row) =>
        Raise(grid, "OnCellMouseClick", new DataGridViewCellMouseEventArgs(column, row, 1, 1, new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0)));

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
