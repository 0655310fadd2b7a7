/*
 * A quote board window for overseas futures, where the user picks an exchange, then a product,
 * then contract months, and the chosen contracts appear on a quote grid. The exchange choice
 * refills the product list, and the product choice refills the contract list. Double-clicking a
 * contract, or pressing 增加, adds its quote to the board and to the selected list. Double-clicking
 * a selected entry, or pressing 移除, takes it off both again. Clicking a board row shows that quote
 * in the five-level grid below it.
 */
using ZalnoDor.Controls;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ZalnoDor.QuoteBoard
{
  public partial class frmForeignFuturesBoard : Form
  {
    private List<BasicQuote> QuoteList = new List<BasicQuote>();
    System.Data.DataTable dt_cmdlist = new System.Data.DataTable();
    System.Data.DataTable dt_detail = new System.Data.DataTable();
    System.Data.DataTable dt_exchange = new System.Data.DataTable();
    System.Data.DataTable dt_SelectedProduct = new System.Data.DataTable();

    /// <summary>
    /// Every step runs inside one try, so any exception stops the rest of the setup and is only
    /// logged.
    /// </summary>
    public frmForeignFuturesBoard()
    {
      try
      {
        InitializeComponent();
        cbExchange.DropDownStyle = ComboBoxStyle.DropDownList;
        cbCmdID.DropDownStyle = ComboBoxStyle.DropDownList;

        // Both grids are built here in code and docked into the panels that the designer laid out.
        fiveQuote = new FiveQuoteGrid(null);
        panel_FiveQuote.Controls.Add(fiveQuote);
        fiveQuote.Dock = DockStyle.Fill;
        fiveQuote.onMouseDownEvent += fiveQuote_onMouseDownEvent;

        QuoteBoard = new QuoteBoardGrid();
        panel_QuoteBoard.Controls.Add(QuoteBoard);
        QuoteBoard.Dock = DockStyle.Fill;
        QuoteBoard.onGridMouseDownEvent += QuoteBoard_onGridMouseDownEvent;

        // Each bound table has a shown "Display" column and a value column, which is read back
        // through SelectedValue.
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

        dt_detail.Columns.Add(new System.Data.DataColumn("Display", typeof(String)));
        dt_detail.Columns.Add(new System.Data.DataColumn("Symbol", typeof(String)));
        listAll.DataSource = dt_detail;
        listAll.DisplayMember = "Display";
        listAll.ValueMember = "Symbol";

        dt_SelectedProduct.Columns.Add(new System.Data.DataColumn("Display", typeof(String)));
        // The value column holds the BasicQuote object itself, so a removal can hand it straight
        // to the board.
        dt_SelectedProduct.Columns.Add(new System.Data.DataColumn("Quote", typeof(BasicQuote)));
        listSelected.DataSource = dt_SelectedProduct;
        listSelected.DisplayMember = "Display";
        listSelected.ValueMember = "Quote";

        // This runs last because it fills the tables bound above and sets off the exchange,
        // product and contract cascade.
        InitComboBoxItems();
      }
      catch (Exception _ex)
      {
        PublicVar.FillExceptionLog(this.Name, "Init", _ex);
      }
    }

   
    /// <summary>
    /// A board row click passes its quote on, and a null quote is ignored.
    /// </summary>
    void QuoteBoard_onGridMouseDownEvent(BasicQuote bq)
    {
      try
      {
        if (bq != null)
          fiveQuote.SetQuote(bq);
      }
      catch (Exception _ex)
      {
        PublicVar.FillExceptionLog(this.Name, "QuoteBoard_onGridMouseDownEvent", _ex);
      }
    }
    void fiveQuote_onMouseDownEvent(string symbol, double price, bool isBidSide)
    {
    }
    
    private void InitComboBoxItems()
    {
      try
      {
        // Row order must match the switch cases in cbExchange_SelectedIndexChanged, which go by
        // index and not by the bound value.
        dt_exchange.Rows.Add(new object[] { "新加坡期貨交易所", "SGX" });
        dt_exchange.Rows.Add(new object[] { "香港期貨交易所", "HKEX" });
        dt_exchange.Rows.Add(new object[] { "芝加哥商業交易所", "CME" });
        dt_exchange.Rows.Add(new object[] { "芝加哥期貨交易所", "CME_CBT" });
        dt_exchange.Rows.Add(new object[] { "歐洲期貨交易所", "EURX" });

        cbExchange.SelectedIndex = 0;
        // The direct call loads the product list even if setting the index raised no change event.
        cbExchange_SelectedIndexChanged(null, null);
      }
      catch (Exception _ex)
      {
        PublicVar.FillExceptionLog(this.Name, "InitComboBoxItems", _ex);
      }
    }

    private void cbExchange_SelectedIndexChanged(object sender, EventArgs e)
    {
      try
      {
        String UseExchange = "";
        Intelligence.MARKET_KIND _mk = Intelligence.MARKET_KIND.FUTURE;
        // Indexes 0 to 4 all set FUTURE_OS. Any other index, such as -1, keeps FUTURE and an empty
        // exchange.
        switch (cbExchange.SelectedIndex)
        {
          case 0:
            _mk = Intelligence.MARKET_KIND.FUTURE_OS;
            UseExchange = "SGX"; break;
          case 1:
            _mk = Intelligence.MARKET_KIND.FUTURE_OS;
            UseExchange = "HKEX"; break;
          case 2:
            _mk = Intelligence.MARKET_KIND.FUTURE_OS;
            UseExchange = "CME"; break;
          case 3:
            _mk = Intelligence.MARKET_KIND.FUTURE_OS;
            UseExchange = "CME_CBT"; break;
          case 4:
            _mk = Intelligence.MARKET_KIND.FUTURE_OS;
            UseExchange = "EURX"; break;
        }

        var _ls = PublicVar.tct.tfcom.GetProcuctBaseList(_mk, Intelligence.MARKET_FLAG.NORMAL);
        dt_cmdlist.Clear();
        for (int i = 0; i < _ls.Count; i++)
        {
          if (_mk == Intelligence.MARKET_KIND.FUTURE)
          {
            // For FUTURE, the first three characters of an entry are the product ID and the rest
            // is its display text.
            dt_cmdlist.Rows.Add(new object[] { _ls[i].Substring(3), _ls[i].Substring(0, 3) });
          }
          else
          {
            // Overseas entries are read as "exchange,ID,name". Only three-part entries whose
            // exchange matches are kept, so "X,Y,Z" under exchange X adds a row showing Z with
            // value Y.
            var _r = _ls[i].Split(',');
            if (_r.Count() == 3 && _r[0] == UseExchange)
              dt_cmdlist.Rows.Add(new object[] { _r[2].ToString(), _r[1].ToString() });
          }
        }
        // As with the exchange list, the explicit call makes sure the contract list is rebuilt for
        // the new products.
        cbCmdID.SelectedIndex = 0;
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
        dt_detail.Clear();
        String CmdID = cbCmdID.SelectedValue.ToString();
        String exchange = cbExchange.SelectedValue.ToString();
        var _index = PublicVar.tct.tfcom.GetComYM(Intelligence.MARKET_FLAG.NORMAL, exchange, CmdID);
        // The months are sorted so the contracts are listed in that order.
        _index.Sort();
        for (int i = 0; i < _index.Count; i++)
        {
          // A full contract symbol is built for each month, and months with no quote object are
          // skipped.
          var symbol = PublicVar.tct.tfcom.GenForeignFullComID(ixsaFen.CommodityFunction.GetMarketExchange(exchange), Intelligence.MARKET_FLAG.NORMAL, CmdID, _index[i], "","", "");
          var q = PublicVar.QM.GetQuote(symbol, exchange);
          if (q != null)
          {
            System.Data.DataRow r = dt_detail.NewRow();
            r[0] = q.CB.ComNameDisplay;
            r[1] = symbol;
            dt_detail.Rows.Add(r);
          }
        }
      }
      catch (Exception _ex)
      {
        PublicVar.FillExceptionLog(this.Name, "cbCmdID_SelectedIndexChanged", _ex);
      }
    }

    private void frmForeignFuturesBoard_FormClosing(object sender, FormClosingEventArgs e)
    {
      try
      {
        // Both grids are released when the form closes.
        fiveQuote.Release();
        QuoteBoard.Release();
      }
      catch (Exception _ex)
      {
        PublicVar.FillExceptionLog(this.Name, "frmForeignFuturesBoard_FormClosing", _ex);
      }
    }

    private void btnSettingVisible_Click(object sender, EventArgs e)
    {
      try
      {
        // The button is 23 wide, so a 290-wide panel shrinks to 24 and leaves only the button. At
        // 24 the test fails, and the next click restores 290.
        if (panel_Setting.Width > btnSettingVisible.Width + 1)
        {
          panel_Setting.Width = btnSettingVisible.Width + 1;
        }
        else
        {
          panel_Setting.Width = 290;
        }
      }
      catch (Exception _ex)
      {
        PublicVar.FillExceptionLog(this.Name, "btnSettingVisible_Click", _ex);
      }

    }

    private void listAll_MouseDoubleClick(Object sender, MouseEventArgs e)
    {
      try
      {
        if (listAll.SelectedIndex < 0)
          return;
        
        // The quote is looked up again from the symbol and the current exchange. The row stores
        // that same object so it can be removed later.
        var q = PublicVar.QM.GetQuote(listAll.SelectedValue.ToString(), cbExchange.SelectedValue.ToString());
        QuoteBoard.AddBasicQuote(q);
        dt_SelectedProduct.Rows.Add(new object[] { listAll.Text, q });
      }
      catch (Exception _ex)
      {
        PublicVar.FillExceptionLog(this.Name, "listAll_MouseDoubleClick", _ex);
      }
    }
    private void listSelected_MouseDoubleClick(Object sender, MouseEventArgs e)
    {
      try
      {
        if (listSelected.SelectedIndex < 0)
          return;
        // The quote is read before the row is deleted, because RemoveAt changes the selection.
        QuoteBoard.RemoveBasicQuote((BasicQuote)listSelected.SelectedValue);
        dt_SelectedProduct.Rows.RemoveAt(listSelected.SelectedIndex);
      }
      catch (Exception _ex)
      {
        PublicVar.FillExceptionLog(this.Name, "listSelected_MouseDoubleClick", _ex);
      }
    }
    /// <summary>
    /// Passing null event args is harmless because the handler never reads them.
    /// </summary>
    private void AddSelectProduct()
    {
      // 增加 puts the contract chosen in the list on the board, as a double-click on it does.
      listAll_MouseDoubleClick(btnAdd, null);
    }

    private void RemoveSelectProduct()
    {
      // 移除 takes the chosen board entry off, as a double-click on it does.
      listSelected_MouseDoubleClick(btnRemove, null);
    }

    private void btnAdd_Click(object sender, EventArgs e)
    {
      AddSelectProduct();
    }

    private void btnRemove_Click(object sender, EventArgs e)
    {
      RemoveSelectProduct();
    }

    private void tabQuoteBoard_MouseDown(object sender, MouseEventArgs e)
    {
      
    }
  }
}
