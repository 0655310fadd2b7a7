/*
 * Shows a live futures quote board. At construction it loads the single-month contracts of seven
 * contract families into an in-memory product table and records each family's sorted contract
 * months. It then fills a grid-bound quote table with one row per contract that matches the family
 * and month filters chosen in two combo boxes. Each combo change clears the quote table and
 * rebuilds it through SetQuote, which subscribes to every shown contract's quote object and keeps
 * it in BqLists so it can be detached on the next rebuild or on dispose. Match and best-price
 * events rewrite the matching row, and the grid's Paint handler colors cells by column caption.
 */
using ixsaFen;
using Package;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
#pragma warning disable 1591

namespace ZalnoDor
{
    public class frmQuoteBoardHorizontal : Form
    {
        /// <summary>
        /// Data source of the grid, with one row per contract on the board. RemoveQuote clears it
        /// and SetQuote refills it while holding a lock on it.
        /// </summary>
        DataTable DT_Quotes = new DataTable("QuoteList");
        /// <summary>
        /// Catalogue of single-month contracts with the columns type, month, cmd, Product,
        /// RiseLimit and FallLimit. SetQuote filters it to choose which contracts appear on the
        /// board.
        /// </summary>
        DataTable DT_Products = new DataTable("ProductList");
        /// <summary>
        /// Filled only by initProductList and read only by GetCmdMonth.
        /// </summary>
        DataTable DT_ProductList = new DataTable();
        /// <summary>
        /// Last column layout received from the column setting form. SetQuote reapplies it after
        /// every rebuild so the layout survives a reload.
        /// </summary>
        private DataTable dtColumnSetting;
        /// <summary>
        /// Passed to frmColumnSetting together with the grid.
        /// </summary>
        protected System.Collections.ArrayList HideColoumn = new System.Collections.ArrayList();

        private List<int> MonthList = new List<int>();
        private Dictionary<string, List<PT01802>> cmdList = new Dictionary<string, List<PT01802>>();
        /// <summary>
        /// Maps each family code to its distinct contract months, parsed as integers and kept in
        /// ascending order; NearMonth reads it. A family appears here only if at least one of its
        /// months parsed to a positive number.
        /// </summary>
        private Dictionary<string, List<int>> CmdMonthList = new Dictionary<string, List<int>>();

        /// <summary>
        /// All applies no month filter, Hot keeps only the nearest month, and Two_Near keeps months
        /// up to the second nearest.
        /// </summary>
        private enum Month_mode { All, Hot, Two_Near };
        /// <summary>
        /// All applies no family filter; every other value selects the rows of DT_Products whose
        /// type column equals the value's name.
        /// </summary>
        private enum Type_mode { All,TXF, MXF,EXF,FXF,T5F,TGF,XIF};

        private Month_mode month_mode;
        private Type_mode type_mode;

        private IContainer components;

        private Panel panel1;
        private DataGridView dgvQuoteBoard;
        private ComboBox cbMonth;
        private Label label2;
        private ComboBox cbCmd;
        private TableLayoutPanel tlpInfo;
        private Button btnColumnSetting;
        private Label label1;
        /// <summary>
        /// Quote objects that currently have bq_onQuoteEvent attached. This list is what allows the
        /// handler to be removed again.
        /// </summary>
        List<BasicQuote> BqLists = new List<BasicQuote>();

        public frmQuoteBoardHorizontal()
        {
            // Must run first: it creates dgvQuoteBoard, which initQuoteTable binds, and it wires
            // the combo handlers that the next lines trigger.
            this.InitializeComponent();
            initQuoteTable();
            initProductTable();
            // Setting the index from -1 to 0 raises SelectedIndexChanged through the handler wired
            // in InitializeComponent. The explicit call below then loads the board with the
            // default modes; cbMonth has no items yet, so month_mode is still All.
            cbCmd.SelectedIndex = 0;
            cbCmd_SelectedIndexChanged(null, null);

            this.cbMonth.Items.Add("全部 ALL");
            this.cbMonth.Items.Add("近月 HOT");
            this.cbMonth.Items.Add("近二月 HOT Two Month");
            cbMonth.SelectedIndex = 0;

            // Rebuilds the board with the chosen family and the month mode just set to All.
            cbMonth_SelectedIndexChanged(null, null);

            this.dgvQuoteBoard.GridColor = Color.Gray;
            this.dgvQuoteBoard.BorderStyle = BorderStyle.Fixed3D;
            this.dgvQuoteBoard.AllowUserToAddRows = false;
            cbCmd.DropDownStyle = ComboBoxStyle.DropDownList;
            cbMonth.DropDownStyle = ComboBoxStyle.DropDownList;
        }

        /// <summary>
        /// 設定報表位置
        /// </summary>
        /// <param name="left">距左邊的距離</param>
        /// <param name="top">距上面的距離</param>
        /// <param name="width">報表寬度</param>
        /// <param name="hight">報表高度</param>
        public void SetPosition(int left, int top, int width, int hight)
        {
            try
            {
                // Left and top are raised to at least 10. A width or height under 200 keeps the
                // form's current size instead, so a 150 by 300 request leaves the width unchanged
                // and sets the height to 300. Any exception while setting bounds is swallowed.
                if (left < 10) left = 10;
                if (top < 10) top = 10;
                if (width < 200) width = Width;
                if (hight < 200) hight = Height;
                Left = left;
                Top = top;
                Width = width;
                Height = hight;
                WindowState = FormWindowState.Normal;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Every column holds strings, and each caption depends on whether Variables.UI_Language is
        /// "en-US". Column order matters: RemoveQuote and the Load handler copy captions to grid
        /// headers by index, and dgvQuoteBoard_Paint finds columns by these exact caption texts, so
        /// renaming a caption changes the coloring.
        /// </summary>
        private void initQuoteTable()
        {
            DataColumn column;

            column = new DataColumn("Product", typeof(string));
            column.Caption = (Variables.UI_Language == "en-US") ? "Product" : "商品別";
            DT_Quotes.Columns.Add(column);

            column = new DataColumn("YM", typeof(string));
            column.Caption = (Variables.UI_Language == "en-US") ? "Month" : "年月";
            DT_Quotes.Columns.Add(column);

            column = new DataColumn("Buy", typeof(string));
            column.Caption = (Variables.UI_Language == "en-US") ? "Bid Price" : "買價";
            DT_Quotes.Columns.Add(column);

            column = new DataColumn("Sell", typeof(string));
            column.Caption = (Variables.UI_Language == "en-US") ? "Ask Price" : "賣價";
            DT_Quotes.Columns.Add(column);

            column = new DataColumn("RiseLimit", typeof(string));
            column.Caption = (Variables.UI_Language == "en-US") ? "Limit Up Price" : "漲停價";
            DT_Quotes.Columns.Add(column);

            column = new DataColumn("FallLimit", typeof(string));
            column.Caption = (Variables.UI_Language == "en-US") ? "Limit Down Price" : "跌停價";
            DT_Quotes.Columns.Add(column);

            column = new DataColumn("Price", typeof(string));
            column.Caption = (Variables.UI_Language == "en-US") ? "Filled Price" : "成交價";
            DT_Quotes.Columns.Add(column);

            column = new DataColumn("UpDownPts", typeof(string));
            column.Caption = (Variables.UI_Language == "en-US") ? "Up/Down" : "漲跌";
            DT_Quotes.Columns.Add(column);

            column = new DataColumn("Qty", typeof(string));
            column.Caption = (Variables.UI_Language == "en-US") ? "Volume" : "現量";
            DT_Quotes.Columns.Add(column);

            column = new DataColumn("CumQty", typeof(string));
            column.Caption = (Variables.UI_Language == "en-US") ? "Total Volume" : "總量";
            DT_Quotes.Columns.Add(column);

            column = new DataColumn("BuyQty", typeof(string));
            column.Caption = (Variables.UI_Language == "en-US") ? "Bid Volume" : "買量";
            DT_Quotes.Columns.Add(column);

            column = new DataColumn("SellQty", typeof(string));
            column.Caption = (Variables.UI_Language == "en-US") ? "Ask Volume" : "賣量";
            DT_Quotes.Columns.Add(column);

            column = new DataColumn("CmdID", typeof(string));
            column.Caption = (Variables.UI_Language == "en-US") ? "Symbol" : "商品碼";
            DT_Quotes.Columns.Add(column);

            dgvQuoteBoard.DataSource = DT_Quotes;
        }
        /// <summary>
        /// Builds the product table's columns, fills cbCmd, and loads the catalogue of each family.
        /// The combo texts must match the case labels in cbCmd_SelectedIndexChanged character for
        /// character.
        /// </summary>
        private void initProductTable()
        {
            DataColumn columnType;
            DataColumn columnMonth;
            DataColumn columnCommodityID;
            DataColumn columnCmd;
            DataColumn columnS;
            DataColumn columnU;

            columnType = new DataColumn("type", typeof(string));
            columnMonth = new DataColumn("month", typeof(string));
            columnCommodityID = new DataColumn("cmd", typeof(string));
            columnCmd = new DataColumn("Product", typeof(string));
            columnS = new DataColumn("RiseLimit", typeof(string));
            columnU = new DataColumn("FallLimit", typeof(string));
            DT_Products.Columns.Add(columnType);
            DT_Products.Columns.Add(columnMonth);
            DT_Products.Columns.Add(columnCommodityID);
            DT_Products.Columns.Add(columnCmd);
            DT_Products.Columns.Add(columnS);
            DT_Products.Columns.Add(columnU);

            cbCmd.Items.Add("全部 ALL");
            cbCmd.Items.Add("大台期 TXF");
            cbCmd.Items.Add("小台期 MXF");
            cbCmd.Items.Add("電子期 EXF");
            cbCmd.Items.Add("金融期 FXF");
            cbCmd.Items.Add("黃金期 TGF");
            cbCmd.Items.Add("台五十 T5F");
            cbCmd.Items.Add("非金電 XIF");

            initProductTable("TXF");
            initProductTable("MXF");
            initProductTable("EXF");
            initProductTable("FXF");
            initProductTable("TGF");
            initProductTable("T5F");
            initProductTable("XIF");
        }
        /// <summary>
        /// Adds one DT_Products row for each detail entry of the family whose ComYM2 is null or
        /// empty, and skips all other entries.
        /// </summary>
        private void initProductTable(string type)
        {
            List<PT01802> list = PublicVar.tct.tfcom.GetProcuctDetailList(type);

            foreach (PT01802 c in list)
            {
                DataRow row = DT_Products.NewRow();
                CommodityBase cb = CommodityFunction.GetCommodityBase(PublicVar.tct.tfcom, c.ComId);

                if (string.IsNullOrEmpty(cb.ComYM2))
                {
                    row["type"] = type;
                    row["month"] = cb.ComYM1;
                    row["cmd"] = c.ComId;
                    row["Product"] = cb.ComCname;
                    row["RiseLimit"] = cb.RisePrice;
                    row["FallLimit"] = cb.FallPrice;
                    DT_Products.Rows.Add(row);

                    // When ComYM1 fails to parse, TryParse leaves mon at 0. That row stays in
                    // DT_Products but its month is not recorded. A positive month is added once,
                    // and the list is sorted again; adding 202409 and then 202407 gives [202407,
                    // 202409].
                    int mon = 0;

                    int.TryParse(cb.ComYM1, out mon);
                    if (mon > 0)
                    {
                        if (CmdMonthList.ContainsKey(type))
                        {
                            if (!CmdMonthList[type].Contains(mon))
                            {
                                CmdMonthList[type].Add(mon);
                                CmdMonthList[type].Sort();
                            }
                        }
                        else
                        {
                            List<int> month = new List<int>();
                            month.Add(mon);
                            CmdMonthList.Add(type, month);
                        }
                    }                  
                }
            }
        }
        /// <summary>
        /// Each id from GetProcuctBaseList is split at index 3, so every id must be at least three
        /// characters long. Ids whose first three characters have no product base are skipped.
        /// Detail entries are looked up by the base's ComCName, and each one becomes a row carrying
        /// both year-month fields.
        /// </summary>
        private void initProductList()
        {
            DataColumn cmd, cmd_cname, cmd_type, cmd_ContractType, hot, symbol,displayName, ym1, ym2;
            cmd = new DataColumn("Cmd", typeof(string));
            cmd_cname = new DataColumn("Cmd_Cname", typeof(string));
            cmd_type = new DataColumn("Cmd_Type", typeof(string));
            cmd_ContractType = new DataColumn("Cmd_ContractType", typeof(string));
            hot = new DataColumn("Hot", typeof(string));
            symbol = new DataColumn("Symbol", typeof(string));
            displayName = new DataColumn("DisplayName", typeof(string));
            ym1 = new DataColumn("YM1", typeof(string));
            ym2 = new DataColumn("YM2", typeof(string));
            DT_ProductList.Columns.Add(cmd);
            DT_ProductList.Columns.Add(cmd_cname);
            DT_ProductList.Columns.Add(cmd_type);
            DT_ProductList.Columns.Add(cmd_ContractType);
            DT_ProductList.Columns.Add(hot);
            DT_ProductList.Columns.Add(symbol);
            DT_ProductList.Columns.Add(displayName);
            DT_ProductList.Columns.Add(ym1);
            DT_ProductList.Columns.Add(ym2);

            List<String> clist = new List<string>();
            clist = PublicVar.tct.tfcom.GetProcuctBaseList();
            foreach (string cmdid in clist)
            {
                string icmd = cmdid.Substring(0, 3);//iTrader之商品
                string iname = cmdid.Substring(3);//iTrader之商品
                PT01801 productBase = PublicVar.tct.tfcom.GetProductBase(icmd);

                if (productBase != null)
                {
                    string cmdName = productBase.ComCName;
                    string type = productBase.ComType.ToString();
                    string ContractType = productBase.ContractType.ToString();
                    List<PT01802> products = PublicVar.tct.tfcom.GetProcuctDetailList(cmdName);

                    foreach (PT01802 product in products)
                    {
                        CommodityBase cb = new CommodityBase(PublicVar.tct.tfcom, "TIMEX", product.ComId);
                        DataRow row = DT_ProductList.NewRow();
                        row["Cmd"] = icmd;
                        row["Cmd_Cname"] = iname;
                        row["Cmd_Type"] = type;
                        row["Cmd_ContractType"] = ContractType;
                        row["Hot"] = product.Hot;
                        row["Symbol"] = cb.Symbol;
                        row["DisplayName"] = cb.ComNameDisplay;
                        row["YM1"] = cb.ComYM1;
                        row["YM2"] = cb.ComYM2;
                        DT_ProductList.Rows.Add(row);
                    }
                }
            }
        }
        /// <summary>
        /// Refills the given combo with the YM1 values of DT_ProductList rows whose Cmd equals cmd,
        /// whose Cmd_Type is 'F' and whose YM2 is empty, in table order. cmd is placed inside
        /// quotes in the filter text, so it must not contain a single quote.
        /// </summary>
        private void GetCmdMonth(string cmd, ref ComboBox cbMonth)
        {
            DataRow[] rows = DT_ProductList.Select(string.Format("Cmd = '{0}' and Cmd_Type = 'F' and YM2 = ''", cmd));
            cbMonth.Items.Clear();
            if (rows != null)
            {
                foreach (DataRow dr in rows)
                {
                    cbMonth.Items.Add(dr["YM1"].ToString());
                }
            }
        }

        /// <summary>
        /// Callers run RemoveQuote first, because this method only appends rows to DT_Quotes. It
        /// starts by detaching the handler from the previous quote objects so that events for
        /// contracts no longer shown stop updating the table.
        /// </summary>
        private void SetQuote(Type_mode type, Month_mode month)
        {
            if (BqLists.Count > 0)
            {
                foreach (BasicQuote BQ in BqLists)
                {
                    BQ.onQuoteEvent -= new BasicQuote.QuoteEventHandle(bq_onQuoteEvent);
                }
                BqLists.Clear();
            }
            lock (DT_Quotes)
            {
                string select = string.Empty;
                // With All and month mode All, select stays empty and Select returns every
                // catalogue row. Hot and Two_Near take TXF's months for all families.
                if (type == Type_mode.All)
                {
                    // Two_Near uses the nearest listed month when the family has only one. A family
                    // with no listed months matches only rows whose month is empty.
                    if (month == Month_mode.Hot)
                        select = "month = '" + NearMonth("TXF", 0) + "'";
                    else if (month == Month_mode.Two_Near)
                        select = "month <= '" + NearMonth("TXF", 1) + "'";
                }
                else if (type == Type_mode.TXF)
                {
                    // The month filter compares the string column as text, so it orders like
                    // numbers only when all month values have the same number of digits.
                    select = "type = 'TXF'";

                    if (month == Month_mode.Hot)
                        select += " and month = '" + NearMonth("TXF", 0) + "'";
                    else if (month == Month_mode.Two_Near)
                        select += " and month <= '" + NearMonth("TXF", 1) + "'";
                }
                else if (type == Type_mode.MXF)
                {
                    select = "type = 'MXF'";
                    if (month == Month_mode.Hot)
                        select += " and month = '" + NearMonth("MXF", 0) + "'";
                    else if (month == Month_mode.Two_Near)
                        select += " and month <= '" + NearMonth("MXF", 1) + "'";
                }
                else if (type == Type_mode.EXF)
                {
                    select = "type = 'EXF'";
                    if (month == Month_mode.Hot)
                        select += " and month = '" + NearMonth("EXF", 0) + "'";
                    else if (month == Month_mode.Two_Near)
                        select += " and month <= '" + NearMonth("EXF", 1) + "'";
                }
                else if (type == Type_mode.FXF)
                {
                    select = "type = 'FXF'";
                    if (month == Month_mode.Hot)
                        select += " and month = '" + NearMonth("FXF", 0) + "'";
                    else if (month == Month_mode.Two_Near)
                        select += " and month <= '" + NearMonth("FXF", 1) + "'";
                }
                else if (type == Type_mode.T5F)
                {
                    select = "type = 'T5F'";
                    if (month == Month_mode.Hot)
                        select += " and month = '" + NearMonth("T5F", 0) + "'";
                    else if (month == Month_mode.Two_Near)
                        select += " and month <= '" + NearMonth("T5F", 1) + "'";
                }
                else if (type == Type_mode.TGF)
                {
                    select = "type = 'TGF'";
                    if (month == Month_mode.Hot)
                        select += " and month = '" + NearMonth("TGF", 0) + "'";
                    else if (month == Month_mode.Two_Near)
                        select += " and month <= '" + NearMonth("TGF", 1) + "'";
                }
                else if (type == Type_mode.XIF)
                {
                    select = "type = 'XIF'";
                    if (month == Month_mode.Hot)
                        select += " and month = '" + NearMonth("XIF", 0) + "'";
                    else if (month == Month_mode.Two_Near)
                        select += " and month <= '" + NearMonth("XIF", 1) + "'";
                }
                
                // An empty month from NearMonth turns the filter into month = '' or month <= '',
                // which matches only rows with an empty month.
                DataRow[] rows = DT_Products.Select(select);

                foreach (DataRow row in rows)
                {
                    // Fills the row from the quote's current state. Index 0 of BidPrice and
                    // AskPrice is the first price level.
                    BasicQuote bq = PublicVar.QM.GetQuote(row["cmd"].ToString(), "TIMEX");
                    DataRow dr = DT_Quotes.NewRow();
                    dr["Product"] = row["Product"];
                    dr["YM"] = row["Month"];
                    dr["Buy"] = bq.BidPrice[0];
                    dr["Sell"] = bq.AskPrice[0];
                    dr["RiseLimit"] = row["RiseLimit"];
                    dr["FallLimit"] = row["FallLimit"];
                    dr["Price"] = bq.LastPrice;
                    // A reference price of 0, or a last price equal to it, shows " - ". Otherwise
                    // the absolute difference gets a ▲ or ▼ prefix: last 105 against reference 100
                    // gives "▲ 5". Paint colors the cell by that prefix.
                    if (bq.RefPrice == 0 || bq.LastPrice == bq.RefPrice)
                    {
                        dr["UpDownPts"] = " - ";
                    }
                    else if (bq.LastPrice > bq.RefPrice)
                    {
                        dr["UpDownPts"] = "▲ " + (bq.LastPrice - bq.RefPrice).ToString();
                    }
                    else
                        dr["UpDownPts"] = "▼ " + (bq.RefPrice - bq.LastPrice).ToString();
                    dr["Qty"] = bq.LastQty;
                    dr["CumQty"] = bq.TotalQty;
                    dr["BuyQty"] = bq.BidTotalQty;
                    dr["SellQty"] = bq.AskTotalQty;
                    dr["CmdID"] = row["cmd"];

                    DT_Quotes.Rows.Add(dr);
                    // The handler is attached after the row is added, so the first event for this
                    // symbol already finds the row. Keeping bq in BqLists lets the next rebuild
                    // and Dispose detach it.
                    bq.onQuoteEvent += new BasicQuote.QuoteEventHandle(bq_onQuoteEvent);
                    BqLists.Add(bq);
                    ZalnoDor.GlobalFunction.GetQuote(row["cmd"].ToString());
                }
            }
            // Reapplies the column layout, which may hide or reorder the columns that the rebuild
            // regenerated.
            ColumnSettingCallBack(dtColumnSetting);
        }
        /// <summary>
        /// Returns the month at the given position of the family's sorted list, capped at the last
        /// entry. It returns an empty string when the family has no months. For [202407, 202408,
        /// 202409], index 0 gives "202407" and index 1 gives "202408"; for [202407], index 1 also
        /// gives "202407".
        /// </summary>
        private string NearMonth(string type, int index)
        {
            List<int> months;
            if (!CmdMonthList.TryGetValue(type, out months) || months.Count == 0)
                return string.Empty;
            return months[Math.Min(index, months.Count - 1)].ToString();
        }
        /// <summary>
        /// Finds rows whose CmdID equals quote.CB.Symbol, so updates land only if that symbol
        /// equals the ComId stored when the row was built. Event types other than match and best
        /// price are ignored.
        /// </summary>
        private void bq_onQuoteEvent(EventType type, BasicQuote quote)
        {
            switch (type)
            {
                case EventType.MatchEvent:
                    DataRow[] quoteRows = DT_Quotes.Select("CmdID = '" + quote.CB.Symbol + "'");

                    foreach (DataRow dr in quoteRows)
                    {
                        dr["Price"] = quote.LastPrice;
                        dr["Qty"] = quote.LastQty;
                        dr["CumQty"] = quote.TotalQty;
                        // This branch uses the quote's own UpDownPts, formatted with at most two
                        // decimals: 12.5 gives "▲ 12.5" and -3 gives "▼ 3".
                        if (quote.UpDownPts > 0)
                        {
                            dr["UpDownPts"] = "▲ " + quote.UpDownPts.ToString("0.##");
                        }
                        else if (quote.UpDownPts < 0)
                        {
                            dr["UpDownPts"] = "▼ " + Math.Abs(quote.UpDownPts).ToString("0.##");
                        }
                        else
                        {
                            dr["UpDownPts"] = " - ";
                        }
                    }
                        break;
                // Only the best bid and ask prices and the total bid and ask quantities change
                // here; the last price and volumes keep their values.
                case EventType.BestPriceEvent:
                    DataRow[] quotes = DT_Quotes.Select("CmdID = '" + quote.CB.Symbol + "'");
                    foreach (DataRow dr in quotes)
                    {
                        dr["Buy"] = quote.BidPrice[0];
                        dr["BuyQty"] = quote.BidTotalQty;
                        dr["Sell"] = quote.AskPrice[0];
                        dr["SellQty"] = quote.AskTotalQty;
                    }
                    break;
            }
        }
        /// <summary>
        /// Unbinding the grid before clearing the rows and binding it again makes the grid
        /// regenerate its columns. The headers are then reset from the captions by index, which
        /// requires grid column i to be table column i.
        /// </summary>
        private void RemoveQuote()
        {
            dgvQuoteBoard.DataSource = null;
            DT_Quotes.Clear();
            dgvQuoteBoard.DataSource = DT_Quotes;
            for (int i = 0; i < dgvQuoteBoard.Columns.Count; i++)
            {
                this.dgvQuoteBoard.Columns[i].HeaderText = DT_Quotes.Columns[i].Caption;
            }
        }

        private void dgvQuoteBoard_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
        }
        /// <summary>
        /// Runs on every paint and walks every cell. Grid row i and column j are assumed to be
        /// table row i and column j. The limit-up and limit-down columns get red and green text for
        /// the whole column. Each Up/Down cell is colored by its ▲ or ▼ prefix and is black
        /// otherwise. Even-indexed rows (0, 2, 4…) get the background color parsed by HexColor.
        /// </summary>
        private void dgvQuoteBoard_Paint(object sender, PaintEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            DataTable dt = (DataTable)dgv.DataSource;
            dgvQuoteBoard.DefaultCellStyle.Font = new Font("Ariel", 11);
            for (int i = 0; i <= dt.Rows.Count - 1; i++)
            {
                for (int j = 0; j <= dt.Columns.Count - 1; j++)
                {
                    if (dt.Columns[j].Caption == "漲停價" || dt.Columns[j].Caption == "Limit Up Price")
                    {
                        this.dgvQuoteBoard.Columns[j].DefaultCellStyle.ForeColor = Color.Red;
                    }
                    else if (dt.Columns[j].Caption == "跌停價" || dt.Columns[j].Caption == "Limit Down Price")
                    {
                        this.dgvQuoteBoard.Columns[j].DefaultCellStyle.ForeColor = Color.Green;
                    }
                    else if (dt.Columns[j].Caption == "漲跌" || dt.Columns[j].Caption == "Up/Down")
                    {
                        if (dt.Rows[i][j].ToString().StartsWith("▲"))
                        {
                            dgvQuoteBoard[j,i].Style.ForeColor = Color.Red;
                        }
                        else if (dt.Rows[i][j].ToString().StartsWith("▼"))
                        {
                            dgvQuoteBoard[j, i].Style.ForeColor = Color.Green;
                        }
                        else
                        {
                            dgvQuoteBoard[j, i].Style.ForeColor = Color.Black;
                        }
                    }
                    else
                    {
                        if (i % 2 == 0)
                            dgvQuoteBoard.Rows[i].DefaultCellStyle.BackColor = HexColor("#f7f2d7");
                    }
                }
            }
        }

        /// <summary>
        /// Accepts RRGGBB or AARRGGBB, with or without a leading '#'; alpha defaults to 255.
        /// "#80102030" gives a=128, r=16, g=32, b=48. Fewer than six digits makes Substring throw,
        /// and non-hex characters make byte.Parse throw.
        /// </summary>
        private System.Drawing.Color HexColor(string hex)
        {
            hex = hex.Replace("#", "");
            byte a = 255;
            byte r = 255;
            byte g = 255;
            byte b = 255;
            int start = 0;
            if (hex.Length == 8)
            {
                a = byte.Parse(hex.Substring(0, 2), System.Globalization.NumberStyles.HexNumber);
                start = 2;
            }
            r = byte.Parse(hex.Substring(start, 2), System.Globalization.NumberStyles.HexNumber);
            g = byte.Parse(hex.Substring(start + 2, 2), System.Globalization.NumberStyles.HexNumber);
            b = byte.Parse(hex.Substring(start + 4, 2), System.Globalization.NumberStyles.HexNumber);
            return System.Drawing.Color.FromArgb(a, r, g, b);
        }
    
        /// <summary>
        /// Text that matches no case leaves type_mode unchanged. The board is still rebuilt, using
        /// the current month mode.
        /// </summary>
        private void cbCmd_SelectedIndexChanged(object sender, EventArgs e)
        {
            RemoveQuote();
            switch (cbCmd.Text)
            {
                case "全部 ALL":
                    type_mode = Type_mode.All;
                    break;
                case "大台期 TXF":
                    type_mode = Type_mode.TXF;
                    break;
                case "小台期 MXF":
                    type_mode = Type_mode.MXF;
                    break;
                case "電子期 EXF":
                    type_mode = Type_mode.EXF;
                    break;
                case "金融期 FXF":
                    type_mode = Type_mode.FXF;
                    break;
                case "黃金期 TGF":
                    type_mode = Type_mode.TGF;
                    break;
                case "台五十 T5F":
                    type_mode = Type_mode.T5F;
                    break;
                case "非金電 XIF":
                    type_mode = Type_mode.XIF;
                    break;
                default:
                    break;
            }
            SetQuote(type_mode, month_mode);
        }

       
        /// <summary>
        /// Same pattern as the family combo: clear, map the text to a mode, and rebuild with the
        /// current family mode.
        /// </summary>
        private void cbMonth_SelectedIndexChanged(object sender, EventArgs e)
        {
            RemoveQuote();
            switch (cbMonth.Text)
            {
                case "全部 ALL":
                    month_mode = Month_mode.All;
                    break;
                case "近月 HOT":
                    month_mode = Month_mode.Hot;
                    break;
                case "近二月 HOT Two Month":
                    month_mode = Month_mode.Two_Near;
                    break;
                default:
                    break;
            }
            SetQuote(type_mode, month_mode);
        }
        private void btnColumnSetting_Click(object sender, EventArgs e)
        {   
            // Opens the setting form without blocking and owned by this form. The form reports its
            // result through ColumnSettingCallBack.
            var frm = new frmColumnSetting(dgvQuoteBoard, ColumnSettingCallBack, HideColoumn);
            frm.Show(this);
        }
        /// <summary>
        /// Stores the setting so that SetQuote can apply it again after later rebuilds, then
        /// applies it to the grid now.
        /// </summary>
        private void ColumnSettingCallBack(DataTable dtSetting)
        {
            dtColumnSetting = dtSetting;
            Function.ColumnSettingCallBack(dtColumnSetting, ref dgvQuoteBoard);
        }
        /// <summary>
        /// Clears cbCmd and, for every base id whose third character is 'F', adds the raw id as a
        /// combo item and loads the family named by its first three characters. Ids shorter than
        /// three characters make Substring throw.
        /// </summary>
        private void CommodityInit()
        {
            List<String> clist = new List<string>();
            clist = PublicVar.tct.tfcom.GetProcuctBaseList();
            cbCmd.Items.Clear();
            //登入後先將商品資訊取回來
            foreach (string cmdid in clist)
            {
                if (cmdid.Substring(2, 1) == "F")
                {
                    cbCmd.Items.Add(cmdid);
                    initProductTable(cmdid.Substring(0, 3));
                }
            }
        }

        private void dgvQuoteBoard_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
        }

        private void frmQuoteBoardHorizontal_Load(object sender, EventArgs e)
        {
            // Mono rebinds the grid when the form is first shown, which sets the headers back to
            // the column names; the captions are copied again as RemoveQuote does.
            for (int i = 0; i < dgvQuoteBoard.Columns.Count; i++)
            {
                this.dgvQuoteBoard.Columns[i].HeaderText = DT_Quotes.Columns[i].Caption;
            }
        }

        /// <summary>
        /// Clears the selection on every change, so no cell ever stays highlighted.
        /// </summary>
        private void dgvQuoteBoard_SelectionChanged(object sender, EventArgs e)
        {
            dgvQuoteBoard.ClearSelection();
        }

        /// <summary>
        /// Each quote object holds a reference to this form through the attached handler. Detaching
        /// all of them stops events from reaching a disposed form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (BasicQuote BQ in BqLists)
                {
                    BQ.onQuoteEvent -= new BasicQuote.QuoteEventHandle(bq_onQuoteEvent);
                }
                BqLists.Clear();
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wires both combo handlers, the button click, the grid's paint and selection handlers,
        /// and the form's Load handler. It also sets grid styles and places the combos and button
        /// in tlpInfo.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZalnoDor.frmQuoteBoardHorizontal));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tlpInfo = new System.Windows.Forms.TableLayoutPanel();
            this.cbMonth = new System.Windows.Forms.ComboBox();
            this.cbCmd = new System.Windows.Forms.ComboBox();
            this.btnColumnSetting = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.dgvQuoteBoard = new System.Windows.Forms.DataGridView();
            this.panel1.SuspendLayout();
            this.tlpInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvQuoteBoard)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.tlpInfo);
            this.panel1.Name = "panel1";
            // 
            // tlpInfo
            // 
            resources.ApplyResources(this.tlpInfo, "tlpInfo");
            this.tlpInfo.Controls.Add(this.cbMonth, 3, 0);
            this.tlpInfo.Controls.Add(this.cbCmd, 1, 0);
            this.tlpInfo.Controls.Add(this.btnColumnSetting, 5, 0);
            this.tlpInfo.Controls.Add(this.label1, 0, 0);
            this.tlpInfo.Controls.Add(this.label2, 2, 0);
            this.tlpInfo.Name = "tlpInfo";
            // 
            // cbMonth
            // 
            resources.ApplyResources(this.cbMonth, "cbMonth");
            this.cbMonth.FormattingEnabled = true;
            this.cbMonth.Name = "cbMonth";
            this.cbMonth.SelectedIndexChanged += new System.EventHandler(this.cbMonth_SelectedIndexChanged);
            // 
            // cbCmd
            // 
            resources.ApplyResources(this.cbCmd, "cbCmd");
            this.cbCmd.FormattingEnabled = true;
            this.cbCmd.Name = "cbCmd";
            this.cbCmd.SelectedIndexChanged += new System.EventHandler(this.cbCmd_SelectedIndexChanged);
            // 
            // btnColumnSetting
            // 
            resources.ApplyResources(this.btnColumnSetting, "btnColumnSetting");
            this.btnColumnSetting.Name = "btnColumnSetting";
            this.btnColumnSetting.UseVisualStyleBackColor = true;
            this.btnColumnSetting.Click += new System.EventHandler(this.btnColumnSetting_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // dgvQuoteBoard
            // 
            resources.ApplyResources(this.dgvQuoteBoard, "dgvQuoteBoard");
            this.dgvQuoteBoard.AllowUserToAddRows = false;
            this.dgvQuoteBoard.AllowUserToDeleteRows = false;
            this.dgvQuoteBoard.AllowUserToResizeRows = false;
            this.dgvQuoteBoard.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvQuoteBoard.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgvQuoteBoard.MultiSelect = false;
            this.dgvQuoteBoard.Name = "dgvQuoteBoard";
            this.dgvQuoteBoard.RowHeadersVisible = false;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgvQuoteBoard.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvQuoteBoard.RowTemplate.Height = 24;
            this.dgvQuoteBoard.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvQuoteBoard.VirtualMode = true;
            this.dgvQuoteBoard.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dgvQuoteBoard_CellValueNeeded);
            this.dgvQuoteBoard.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.dgvQuoteBoard_RowPrePaint);
            this.dgvQuoteBoard.SelectionChanged += new System.EventHandler(this.dgvQuoteBoard_SelectionChanged);
            this.dgvQuoteBoard.Paint += new System.Windows.Forms.PaintEventHandler(this.dgvQuoteBoard_Paint);
            // 
            // frmQuoteBoardHorizontal
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgvQuoteBoard);
            this.Controls.Add(this.panel1);
            this.Name = "frmQuoteBoardHorizontal";
            this.Load += new System.EventHandler(this.frmQuoteBoardHorizontal_Load);
            this.panel1.ResumeLayout(false);
            this.tlpInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvQuoteBoard)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
