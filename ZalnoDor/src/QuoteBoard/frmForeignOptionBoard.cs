/*
 * Shows an overseas option chain chosen in three steps: exchange, then product, then month. Each
 * step repopulates the next list, and a new month selection rebuilds the grid through SetQuote.
 * StrikeRows maps each strike to its grid row, and QuoteCells maps each subscribed quote to its
 * strike and side. ShowQuote uses both maps to place each update, and drawing is left to
 * frmQuoteBoardOption.ShowChainQuote. RemoveQuote clears both maps, the grid and every
 * subscription; it runs before each rebuild, when no product or month is available, and when the
 * form closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Package;

namespace ZalnoDor.QuoteBoard
{
  /// <summary>
  /// 國外選擇權行情揭示: exchange, then option product, then month; the month's chain with one row
  /// per strike, the call on the left and the put on the right, updated from the contracts' quotes.
  /// </summary>
  public partial class frmForeignOptionBoard : Form
  {
    /// <summary>
    /// Backs cbExchange, with the Display text shown and the Exchange code as the value.
    /// </summary>
    System.Data.DataTable dt_exchange = new System.Data.DataTable();
    /// <summary>
    /// Backs cbCmdID, refilled on each exchange change, with the CmdID as the value.
    /// </summary>
    System.Data.DataTable dt_cmdlist = new System.Data.DataTable();
    /// <summary>
    /// Grid row of each strike of the month shown.
    /// </summary>
    private Dictionary<decimal, int> StrikeRows = new Dictionary<decimal, int>();
    /// <summary>
    /// The strike and side (true = call) of each quote shown.
    /// </summary>
    private Dictionary<BasicQuote, KeyValuePair<decimal, bool>> QuoteCells = new Dictionary<BasicQuote, KeyValuePair<decimal, bool>>();

    public frmForeignOptionBoard()
    {
      try
      {
        InitializeComponent();
        // DropDownList restricts each box to the listed values, so SelectedValue always comes from
        // the tables.
        cbExchange.DropDownStyle = ComboBoxStyle.DropDownList;
        cbCmdID.DropDownStyle = ComboBoxStyle.DropDownList;
        cbMonth.DropDownStyle = ComboBoxStyle.DropDownList;

        dt_exchange.Columns.Add(new System.Data.DataColumn("Display", typeof(String)));
        dt_exchange.Columns.Add(new System.Data.DataColumn("Exchange", typeof(String)));
        cbExchange.DataSource = dt_exchange;
        cbExchange.DisplayMember = "Display";
        cbExchange.ValueMember = "Exchange";

        dt_cmdlist.Columns.Add(new System.Data.DataColumn("Display", typeof(String)));
        dt_cmdlist.Columns.Add(new System.Data.DataColumn("CmdID", typeof(String)));
        cbCmdID.DataSource = dt_cmdlist;
        cbCmdID.DisplayMember = "Display";
        cbCmdID.ValueMember = "CmdID";

        dt_exchange.Rows.Add(new object[] { "芝加哥商業交易所", "CME" });
        dt_exchange.Rows.Add(new object[] { "紐約商業交易所", "NYMEX" });
        dt_exchange.Rows.Add(new object[] { "芝加哥期貨交易所", "CME_CBT" });
        dt_exchange.Rows.Add(new object[] { "歐洲期貨交易所", "EURX" });
        dt_exchange.Rows.Add(new object[] { "香港期貨交易所", "HKEX" });
        dt_exchange.Rows.Add(new object[] { "新加坡期貨交易所", "SGX" });
        cbExchange.SelectedIndex = 0;
        // Called directly so the product list is loaded even if setting the index raises no event.
        cbExchange_SelectedIndexChanged(null, null);
      }
      catch (Exception _ex)
      {
        PublicVar.FillExceptionLog(this.Name, "Init", _ex);
      }
    }

    /// <summary>
    /// The option products of the exchange, from the overseas list ("exchange,CmdID,display").
    /// </summary>
    private void cbExchange_SelectedIndexChanged(object sender, EventArgs e)
    {
      try
      {
        if (cbExchange.SelectedValue == null)
          return;
        String exchange = cbExchange.SelectedValue.ToString();
        var _ls = PublicVar.tct.tfcom.GetProcuctBaseList(Intelligence.MARKET_KIND.FUTURE_OS, Intelligence.MARKET_FLAG.OPTION);
        dt_cmdlist.Clear();
        for (int i = 0; i < _ls.Count; i++)
        {
          // Example: "CME,XX,Name" matches exchange CME and adds the row Display "Name", CmdID
          // "XX"; lines without exactly three parts are skipped.
          var _r = _ls[i].Split(',');
          if (_r.Length == 3 && _r[0] == exchange)
            dt_cmdlist.Rows.Add(new object[] { _r[2], _r[1] });
        }
        if (dt_cmdlist.Rows.Count > 0)
          cbCmdID.SelectedIndex = 0;
        // Called directly so months are refreshed even when the selected product index does not
        // change.
        cbCmdID_SelectedIndexChanged(null, null);
      }
      catch (Exception _ex)
      {
        PublicVar.FillExceptionLog(this.Name, "cbExchange_SelectedIndexChanged", _ex);
      }
    }

    private void cbCmdID_SelectedIndexChanged(object sender, EventArgs e)
    {
      try
      {
        // Clearing the items resets the index to -1, so selecting index 0 below counts as a change
        // and fires cbMonth_SelectedIndexChanged.
        cbMonth.Items.Clear();
        // An exchange without option products leaves the months and the chain empty.
        if (cbCmdID.SelectedValue == null || dt_cmdlist.Rows.Count == 0)
        {
          RemoveQuote();
          return;
        }
        var _months = PublicVar.tct.tfcom.GetComYM(Intelligence.MARKET_FLAG.OPTION, cbExchange.SelectedValue.ToString(), cbCmdID.SelectedValue.ToString());
        _months.Sort();
        foreach (string month in _months)
          cbMonth.Items.Add(month);
        if (cbMonth.Items.Count > 0)
          cbMonth.SelectedIndex = 0;
        else
          RemoveQuote();
      }
      catch (Exception _ex)
      {
        PublicVar.FillExceptionLog(this.Name, "cbCmdID_SelectedIndexChanged", _ex);
      }
    }

    private void cbMonth_SelectedIndexChanged(object sender, EventArgs e)
    {
      try
      {
        // Ignores the -1 index left by Items.Clear.
        if (cbMonth.SelectedIndex < 0)
          return;
        SetQuote(cbExchange.SelectedValue.ToString(), cbCmdID.SelectedValue.ToString(), cbMonth.Text);
      }
      catch (Exception _ex)
      {
        PublicVar.FillExceptionLog(this.Name, "cbMonth_SelectedIndexChanged", _ex);
      }
    }

    /// <summary>
    /// Lists the month's strikes in ascending order and subscribes the quote of each call and put.
    /// </summary>
    private void SetQuote(string exchange, string cmdID, string month)
    {
      // Clears the old rows and unsubscribes the old quotes before the new month is built.
      RemoveQuote();
      Intelligence.MARKET_EXCHANGE marketExchange = ixsaFen.CommodityFunction.GetMarketExchange(exchange);
      // A series' month is the start of its expiry date (yyyyMMdd).
      var series = PublicVar.iQ.quoteCom.GetProductList(marketExchange, Intelligence.MARKET_FLAG.OPTION, Intelligence.FOREIGN_SESSION.Both, 24, cmdID)
        .Where(s => s.ExpiredDate.StartsWith(month) && (s.CP == 'C' || s.CP == 'P')).ToList();
      // Distinct keeps a strike that has both a call and a put to one row, so StrikeRows.Add never
      // meets a duplicate key.
      foreach (decimal strike in series.Select(s => s.StrikePrice).Distinct().OrderBy(s => s))
      {
        int row = dgvOption.Rows.Add();
        dgvOption[colStrikePrice.Index, row].Value = strike;
        StrikeRows.Add(strike, row);
      }
      foreach (PI40003 s in series)
      {
        string symbol = PublicVar.tct.tfcom.GenForeignFullComID(marketExchange, Intelligence.MARKET_FLAG.OPTION, cmdID, month, "", s.CP.ToString(), s.StrikePrice.ToString());
        BasicQuote bq = PublicVar.QM.GetQuote(symbol, exchange);
        // Skips contracts with no quote and quotes already mapped, so no quote gets a second
        // handler.
        if (bq == null || QuoteCells.ContainsKey(bq))
          continue;
        QuoteCells.Add(bq, new KeyValuePair<decimal, bool>(s.StrikePrice, s.CP == 'C'));
        // Fills the cells from the data already held before updates start arriving.
        ShowQuote(bq, EventType.BasicDataArrivedEvent);
        bq.onQuoteEvent += new BasicQuote.QuoteEventHandle(bq_onQuoteEvent);
      }
    }

    private void RemoveQuote()
    {
      foreach (BasicQuote bq in QuoteCells.Keys)
      {
        // A new delegate with the same target and method compares equal, so this removes the
        // handler added in SetQuote.
        bq.onQuoteEvent -= new BasicQuote.QuoteEventHandle(bq_onQuoteEvent);
      }
      QuoteCells.Clear();
      StrikeRows.Clear();
      dgvOption.Rows.Clear();
    }

    /// <summary>
    /// Writes a contract's quote into its strike's row on the call or the put side.
    /// </summary>
    private void ShowQuote(BasicQuote quote, EventType type)
    {
      KeyValuePair<decimal, bool> cell;
      int row;
      // Updates for a quote or strike that is no longer mapped, for example after a rebuild, are
      // dropped.
      if (!QuoteCells.TryGetValue(quote, out cell) || !StrikeRows.TryGetValue(cell.Key, out row))
        return;
      frmQuoteBoardOption.ShowChainQuote(dgvOption, row, cell.Value, quote, type);
    }

    /// <summary>
    /// Only fill, best-price and basic-data events redraw, and only while the form is not disposed.
    /// </summary>
    void bq_onQuoteEvent(EventType type, BasicQuote quote)
    {
      switch (type)
      {
        case EventType.MatchEvent:
        case EventType.BestPriceEvent:
        case EventType.BasicDataArrivedEvent:
          if (!IsDisposed)
            ShowQuote(quote, type);
          break;
      }
    }

    private void dgvOption_SelectionChanged(object sender, EventArgs e)
    {
      // Clears every selection so no cell stays highlighted over the live prices.
      dgvOption.ClearSelection();
    }

    private void frmForeignOptionBoard_FormClosing(object sender, FormClosingEventArgs e)
    {
      try
      {
        // Unsubscribes so the quotes stop calling into the closed form.
        RemoveQuote();
      }
      catch (Exception _ex)
      {
        PublicVar.FillExceptionLog(this.Name, "frmForeignOptionBoard_FormClosing", _ex);
      }
    }
  }
}
