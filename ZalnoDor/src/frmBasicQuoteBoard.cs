/*
 * Shows a two-pane quote board: the left grid lists commodity codes of one kind, and the right
 * grid lists live quotes for the contracts of the selected code. The constructor picks a commodity
 * type and a contract type from CmdKind, fills DT_Cmd through GetCmdIDs, builds the empty quote
 * and product tables, and loads the first code. Loading a code runs initProductTable(type,
 * bDualMonth) to collect contract rows, then SetQuote to copy each contract's quote into DT_Quotes
 * and subscribe to its updates. bq_onQuoteEvent then edits the matching DT_Quotes rows in place.
 * BqLists records every subscription so that a reload or Dispose can remove it.
 */
namespace ZalnoDor
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using ixsaFen;
    using Package;

    public class frmBasicQuoteBoard : System.Windows.Forms.Form
    {
        /// <summary>
        /// Numeric kind set by the constructor: 1 futures, 2 options, 3 stock futures, 4 stock
        /// options, 5 futures spread and 6 stock futures spread; it stays 0 if CmdID matches no
        /// case.
        /// </summary>
        public int CommodityKind;
        /// <summary>
        /// True only for the two spread kinds. It decides whether only two-month contracts (ComYM2
        /// set) or only single-month contracts are listed, and whether the YM2 column is shown.
        /// </summary>
        private bool bDualMonth;
        private IContainer components;
        private System.Windows.Forms.DataGridView dgvQuoteBoard;
        private System.Windows.Forms.DataGridView dgvCmd;
        private System.Windows.Forms.SplitContainer splitContainer1;
        /// <summary>
        /// Board variants accepted by the constructor. Each maps to a commodity type letter ('F' or
        /// 'O') and a contract type ('1' or '2') for GetCmdIDs, and the spread kinds reuse the
        /// futures pairs.
        /// </summary>
        public enum CmdKind
        {
            Futures = 0,
            Options = 1,
            StkFutures = 2,
            StkOptions = 3,
            FuturesSpread = 4,
            StkFuturesSpread = 5,
        }

        /// <summary>
        /// Rows bound to dgvQuoteBoard, one per listed contract; CmdID is the key bq_onQuoteEvent
        /// uses to find the row to update.
        /// </summary>
        private DataTable DT_Quotes = new DataTable();
        /// <summary>
        /// Contract rows for the selected commodity code, rebuilt on every selection; SetQuote
        /// reads them to build DT_Quotes.
        /// </summary>
        private DataTable DT_Products = new DataTable();
        /// <summary>
        /// For each commodity code, the distinct numeric ComYM1 values seen so far, in ascending
        /// order; reloads add to it but never clear it.
        /// </summary>
        private Dictionary<string, List<int>> CmdMonthList = new Dictionary<string, List<int>>();
        /// <summary>
        /// Commodity codes and trimmed names bound to dgvCmd; column 0 (cmd) is what clicks and the
        /// constructor read.
        /// </summary>
        private DataTable DT_Cmd = new DataTable();
        /// <summary>
        /// Every quote this form is subscribed to. It must be emptied, with matching unsubscribes,
        /// before SetQuote subscribes again; otherwise a quote would call the handler twice per
        /// event.
        /// </summary>
        private List<BasicQuote> BqLists = new List<BasicQuote>();        

        public frmBasicQuoteBoard(CmdKind CmdID)
        {
            InitializeComponent();
            dgvCmd.DefaultCellStyle.Font = new Font("Ariel", 11);
            dgvQuoteBoard.DefaultCellStyle.Font = new Font("Ariel", 11);
            try
            {
                // The spread kinds load the same commodity codes as their single-month
                // counterparts; only bDualMonth differs, and that changes which contracts are
                // listed later.
                switch (CmdID)
                {
                    case CmdKind.Futures:
                        GetCmdIDs('F', '1');
                        bDualMonth = false;
                        CommodityKind = 1;
                        this.Text = Variables.UI_Language == "en-US" ? "Futures Market Data Disclose" : "期貨行情揭示";
                        break;
                    case CmdKind.FuturesSpread:
                        GetCmdIDs('F', '1');
                        bDualMonth = true;
                        CommodityKind = 5;
                        this.Text = Variables.UI_Language == "en-US" ? "Futures Spread Market Data Disclose" : "期貨價差行情揭示";
                        break;
                    case CmdKind.Options:
                        GetCmdIDs('O', '1');
                        bDualMonth = false;
                        CommodityKind = 2;
                        this.Text = Variables.UI_Language == "en-US" ? "Option Market Data Disclose" : "選擇權行情揭示";
                        break;
                    case CmdKind.StkFutures:
                        GetCmdIDs('F', '2');
                        bDualMonth = false;
                        CommodityKind = 3;
                        this.Text =Variables.UI_Language == "en-US" ? "Single Stock Futures Market Data Disclose" : "個股期貨行情揭示";
                        break;
                    case CmdKind.StkFuturesSpread:
                        GetCmdIDs('F', '2');
                        bDualMonth = true;
                        CommodityKind = 6;
                        this.Text = Variables.UI_Language == "en-US" ? "Single Stock Futures Spread Market Data Disclose" : "個股期貨價差行情揭示";
                        break;
                    case CmdKind.StkOptions:
                        GetCmdIDs('O', '2');
                        bDualMonth = false;
                        CommodityKind = 4;
                        this.Text = Variables.UI_Language == "en-US" ? "Single Stock Option Market Data Disclose" : "個股選擇權行情揭示";
                        break;
                }
                // Order matters: DT_Quotes and DT_Products need their columns before
                // initProductTable(cmd, ...) and SetQuote add rows, and the grid has a YM2 column
                // only after initQuoteTable binds the table.
                initQuoteTable();                
                initProductTable();
                if (dgvCmd.Rows.Count > 0)
                {
                    // Cell 0 is the cmd column, so the board opens on the first listed code.
                    string cmd = dgvCmd.Rows[0].Cells[0].Value.ToString();
                    initProductTable(cmd, bDualMonth);
                    SetQuote();
                }

                if (!bDualMonth)
                {
                    dgvQuoteBoard.Columns["YM2"].Visible = false;
                }
                // "#096a83" parses as red 9, green 106, blue 131 with alpha 255.
                dgvQuoteBoard.GridColor = HexColor("#096a83");
                dgvCmd.GridColor = HexColor("#096a83");
            }
            catch (Exception ex)
            {
                // The form still opens; whatever was filled before the exception stays, and the
                // message goes only to the debug log.
                PublicVar.FillDebugLog("[Exception] frmBasicQuoteBoard.Init : " + ex.Message);
            }
        }
        /// <summary>
        /// 設定視窗位置
        /// </summary>
        /// <param name="left"></param>
        /// <param name="top"></param>
        /// <param name="width"></param>
        /// <param name="hight"></param>
        public void SetPosition(int left,int top ,int width,int hight)
        {
            // Left and top below 10 are raised to 10, while a width or height below 200 keeps the
            // current size. For example, SetPosition(0, 50, 150, 600) gives Left 10, Top 50, the
            // current Width and Height 600.
            try
            {
                if (left < 10)
                {
                    left = 10;
                }
                if (top < 10)
                {
                    top = 10;
                }
                if (width < 200)
                {
                    width = this.Width;
                }
                if (hight < 200)
                {
                    hight = this.Height;
                }
                this.Left = left;
                this.Top = top;
                this.Width = width;
                this.Height = hight;
                // Leaves any minimized or maximized state so the window shows as a normal window.
                WindowState = FormWindowState.Normal;
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog("[Exception] frmBasicQuoteBoard.SetPosition : " + ex.Message);
            }
        }
        /// <summary>
        /// 取得商品ID清單
        /// </summary>
        /// <param name="ComType"></param>
        /// <param name="ContractType"></param>
        private void GetCmdIDs(char ComType, char ContractType)
        {
            try
            {
                // initCmdGrid adds DT_Cmd's columns, so GetCmdIDs can run only once per form; a
                // second call would throw on the duplicate column names.
                initCmdGrid();
                List<string> CmdList = new List<string>();
                CmdList = PublicVar.tct.tfcom.GetProcuctBaseList();                
                foreach (var kv in CmdList)
                {
                    // The commodity code is the first three characters of each entry.
                    string Cmd = kv.Substring(0, 3);
                    PT01801 ptProduct = PublicVar.tct.tfcom.GetProductBase(Cmd);
                    // Products that are not found come back null and are skipped, as are products
                    // whose type letters differ from the requested pair.
                    if (ptProduct != null)
                    {
                        if (ptProduct.ComType == ComType && ptProduct.ContractType == ContractType)
                        {

                            DataRow dr = DT_Cmd.NewRow();
                            dr["cmd"] = Cmd;
                            // A name that starts with its own code loses the code and one
                            // following '-'. With code ABC, both "ABC-Index" and "ABCIndex" become
                            // "Index"; other names are kept whole.
                            if (ptProduct.ComCName.StartsWith(Cmd))
                            {
                                if (ptProduct.ComCName.Substring(3, 1) == "-")
                                {
                                    dr["cname"] = ptProduct.ComCName.Substring(4);
                                }
                                else
                                {
                                    dr["cname"] = ptProduct.ComCName.Substring(3);
                                }

                            }
                            else
                            {
                                dr["cname"] = ptProduct.ComCName;
                            }

                            DT_Cmd.Rows.Add(dr);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog("[Exception] frmBasicQuoteBoard.GetCmdIDs : " + ex.Message);
            }
        }
        /// <summary>
        /// 初始化table
        /// </summary>
        private void initQuoteTable()
        {
            // All columns are typed string, so the numbers assigned later are stored as text.
            // Captions follow Variables.UI_Language and become the grid headers below.
            DataColumn dyProduct = new DataColumn("Product", typeof(string));
            dyProduct.Caption = Variables.UI_Language == "en-US" ? "Product" : "商品別";
            DataColumn dyMonth1 = new DataColumn("YM1", typeof(string));
            dyMonth1.Caption =Variables.UI_Language == "en-US" ? "Month" : "年月";
            DataColumn dyMonth2 = new DataColumn("YM2", typeof(string));
            dyMonth2.Caption = Variables.UI_Language == "en-US" ? "Month" : "年月";

            DataColumn dbBuy = new DataColumn("Buy", typeof(string));
            dbBuy.Caption = Variables.UI_Language == "en-US" ? "Bid Price" : "買價";
            DataColumn dbSell = new DataColumn("Sell", typeof(string));
            dbSell.Caption = Variables.UI_Language == "en-US" ? "Ask Price" : "賣價";
            DataColumn dbRiseLimit = new DataColumn("RiseLimit", typeof(string));
            dbRiseLimit.Caption = Variables.UI_Language == "en-US" ? "Rise Price" : "漲停價";
            DataColumn dbFallLimit = new DataColumn("FallLimit", typeof(string));
            dbFallLimit.Caption =Variables.UI_Language == "en-US" ? "Fall Price" : "跌停價";
            DataColumn dbPrice = new DataColumn("Price", typeof(string));
            dbPrice.Caption = Variables.UI_Language == "en-US" ? "Filled Price" : "成交價";
            DataColumn dcUpDown = new DataColumn("UpDownPts", typeof(string));
            dcUpDown.Caption = Variables.UI_Language == "en-US" ? "Up/Down" : "漲跌";
            DataColumn dcQty = new DataColumn("Qty", typeof(string));
            dcQty.Caption = Variables.UI_Language == "en-US" ? "Volume" : "現量";
            DataColumn dcCumQty = new DataColumn("CumQty", typeof(string));
            dcCumQty.Caption = Variables.UI_Language == "en-US" ? "Total Volume" : "總量";
            DataColumn dcBQty = new DataColumn("BuyQty", typeof(string));
            dcBQty.Caption = Variables.UI_Language == "en-US" ? "Bid Volume" : "買量";
            DataColumn dcSQty = new DataColumn("SellQty", typeof(string));
            dcSQty.Caption = Variables.UI_Language == "en-US" ? "Ask Volume" : "賣量";
            DataColumn dcCmd = new DataColumn("CmdID", typeof(string));
            dcCmd.Caption = Variables.UI_Language == "en-US" ? "Symbol" : "商品碼";

            DT_Quotes.Columns.Add(dyProduct);
            DT_Quotes.Columns.Add(dyMonth1);
            DT_Quotes.Columns.Add(dyMonth2);
            DT_Quotes.Columns.Add(dbBuy);
            DT_Quotes.Columns.Add(dbSell);
            DT_Quotes.Columns.Add(dbRiseLimit);
            DT_Quotes.Columns.Add(dbFallLimit);
            DT_Quotes.Columns.Add(dbPrice);
            DT_Quotes.Columns.Add(dcUpDown);
            DT_Quotes.Columns.Add(dcQty);
            DT_Quotes.Columns.Add(dcCumQty);
            DT_Quotes.Columns.Add(dcBQty);
            DT_Quotes.Columns.Add(dcSQty);
            DT_Quotes.Columns.Add(dcCmd);
            dgvQuoteBoard.DataSource = DT_Quotes;
            // The grid auto-generates one column per DataTable column in the same order, so index
            // i pairs each header with its caption; without this loop the headers would show the
            // raw column names.
            for (int i = 0; i < dgvQuoteBoard.Columns.Count; i++)
            {
                dgvQuoteBoard.Columns[i].HeaderText = DT_Quotes.Columns[i].Caption;
            }
        }
        /// <summary>
        /// 初始化CmdGrid
        /// </summary>
        private void initCmdGrid()
        {
            // The binding must come after the columns are added, so that dgvCmd.Columns[0] exists
            // to be sized.
            DataColumn dyCmd = new DataColumn("cmd", typeof(string));
            DataColumn dyCName = new DataColumn("cname", typeof(string));
            DT_Cmd.Columns.Add(dyCmd);
            DT_Cmd.Columns.Add(dyCName);

            dgvCmd.DataSource = DT_Cmd;
            dgvCmd.Columns[0].Width = 60;
        }
        /// <summary>
        /// 初始化商品table
        /// </summary>
        private void initProductTable()
        {
            // Defines the schema only; the overload that takes a commodity code fills the rows,
            // and month2 stays empty for single-month rows.
            DataColumn dyType = new DataColumn("type", typeof(string));
            DataColumn dyMonth1 = new DataColumn("month1", typeof(string));
            DataColumn dyMonth2 = new DataColumn("month2", typeof(string));
            DataColumn dyCmd = new DataColumn("cmd", typeof(string));
            DataColumn dyProduct = new DataColumn("Product", typeof(string));
            DataColumn dyRiseLimit = new DataColumn("RiseLimit", typeof(string));
            DataColumn dyFallLimit = new DataColumn("FallLimit", typeof(string));
            DT_Products.Columns.Add(dyType);
            DT_Products.Columns.Add(dyMonth1);
            DT_Products.Columns.Add(dyMonth2);
            DT_Products.Columns.Add(dyCmd);
            DT_Products.Columns.Add(dyProduct);
            DT_Products.Columns.Add(dyRiseLimit);
            DT_Products.Columns.Add(dyFallLimit);
        }
        /// <summary>
        /// 取得商品月份及商品行情
        /// </summary>
        /// <param name="type"></param>
        /// <param name="bDualMonth"></param>
        private void initProductTable(string type, bool bDualMonth)
        {
            // Each reload first unsubscribes from the previous contracts' quotes, so they stop
            // writing into DT_Quotes, and then forgets them; SetQuote subscribes to the new set.
            DT_Products.Rows.Clear();
            if (BqLists.Count > 0)
            {
                foreach (BasicQuote bq in BqLists)
                {
                    bq.onQuoteEvent -= bq_onQuoteEvent;
                }
            }
            BqLists.Clear();
            // An empty code stops after the clearing, which leaves DT_Products empty; DT_Quotes is
            // cleared only when SetQuote runs.
            if (string.IsNullOrEmpty(type))
            {
                return;
            }
            // Lists the contracts of the commodity code; each ComId is resolved to its
            // CommodityBase for months, name and limit prices.
            List<PT01802> ComList = PublicVar.tct.tfcom.GetProcuctDetailList(type);
            
            foreach (PT01802 cmdList in ComList)
            {
                CommodityBase cmdBase = CommodityFunction.GetCommodityBase(PublicVar.tct.tfcom, cmdList.ComId);

                // Two-month contracts are kept only for spread boards, and single-month contracts
                // only for the others, so each board shows one kind.
                if (bDualMonth)
                {
                    if (!string.IsNullOrEmpty(cmdBase.ComYM2))
                    {
                        DataRow dr = DT_Products.NewRow();
                        dr["type"] = type;
                        dr["month1"] = cmdBase.ComYM1;
                        dr["month2"] = cmdBase.ComYM2;
                        dr["cmd"] = cmdList.ComId;
                        dr["Product"] = cmdBase.ComCname;
                        dr["RiseLimit"] = cmdBase.RisePrice;
                        dr["FallLimit"] = cmdBase.FallPrice;
                        DT_Products.Rows.Add(dr);
                    }
                }
                else
                {
                    if (string.IsNullOrEmpty(cmdBase.ComYM2))
                    {
                        DataRow dr = DT_Products.NewRow();
                        dr["type"] = type;
                        dr["month1"] = cmdBase.ComYM1;
                        dr["cmd"] = cmdList.ComId;
                        dr["Product"] = cmdBase.ComCname;
                        dr["RiseLimit"] = cmdBase.RisePrice;
                        dr["FallLimit"] = cmdBase.FallPrice;
                        DT_Products.Rows.Add(dr);
                    }
                }
                int TempInt;
                // TryParse leaves 0 when ComYM1 is empty or not an integer, and the next check
                // then keeps it out of the month list.
                int.TryParse(cmdBase.ComYM1, out TempInt);
                if (TempInt > 0)
                {
                    // For a known code, a new month is added and the list is re-sorted so it stays
                    // ascending; for example, [3, 9] plus 6 gives [3, 6, 9], and duplicates are
                    // ignored. A new code starts a one-element list.
                    if (CmdMonthList.ContainsKey(type))
                    {
                        if (!CmdMonthList[type].Contains(TempInt))
                        {
                            CmdMonthList[type].Add(TempInt);
                            CmdMonthList[type].Sort();
                        }
                    }
                    else
                    {
                        List<int> aa = new List<int>();
                        aa.Add(TempInt);
                        CmdMonthList.Add(type, aa);
                    }
                }
            }
        }
        private void SetQuote()
        {
            string filter = "";
            // An empty filter selects every product row in table order.
            DataRow[] drRows = DT_Products.Select(filter);
            DT_Quotes.Rows.Clear();
            foreach (DataRow dr in drRows)
            {
                // One quote object per contract, looked up by contract id with the fixed exchange
                // name "TIMEX".
                BasicQuote bq = PublicVar.QM.GetQuote(dr["cmd"].ToString(), "TIMEX");
                DataRow newrow = DT_Quotes.NewRow(); 
                newrow["Product"] = dr["Product"];
                // "Month1" and "Month2" reach the lower-case month1 and month2 columns because
                // DataTable column lookup by name falls back to a case-insensitive match.
                newrow["YM1"] = dr["Month1"];
                newrow["YM2"] = dr["Month2"];
                // Index 0 of the price arrays is read as the top level; UpDownPts stays empty
                // until the first match event.
                newrow["Buy"] = bq.BidPrice[0];
                newrow["Sell"] = bq.AskPrice[0];
                newrow["RiseLimit"] = dr["RiseLimit"];
                newrow["FallLimit"] = dr["FallLimit"];
                newrow["Price"] = bq.LastPrice;
                newrow["Qty"] = bq.LastQty;
                newrow["CumQty"] = bq.TotalQty;
                newrow["BuyQty"] = bq.BidTotalQty;
                newrow["SellQty"] = bq.AskTotalQty;
                newrow["CmdID"] = dr["cmd"];
                DT_Quotes.Rows.Add(newrow);

                // The subscription comes after the row exists, so an update can find the row by
                // CmdID; BqLists records the quote for later unsubscription.
                bq.onQuoteEvent += bq_onQuoteEvent;
                BqLists.Add(bq);
            }
        }

        /// <summary>
        /// Match events refresh last price, last and total volume and the up/down text; best-price
        /// events refresh the top bid and ask and their total quantities. Any other event type is
        /// ignored.
        /// </summary>
        void bq_onQuoteEvent(EventType type, BasicQuote quote)
        {
            switch (type)
            {
                case EventType.MatchEvent:
                    // Single quotes in the symbol are doubled because the Select filter is a
                    // string literal in DataTable expression syntax.
                    DataRow[] DtQs = DT_Quotes.Select("CmdID = '" + quote.CB.Symbol.Replace("'", "''") + "'");
                    foreach (DataRow DtQ in DtQs)
                    {
                        DtQ["Price"] = quote.LastPrice;
                        DtQ["Qty"] = quote.LastQty;
                        DtQ["CumQty"] = quote.TotalQty;
                        // The sign picks the arrow, and the magnitude keeps at most two decimals:
                        // 12.5 gives "▲ 12.5", 1.256 gives "▲ 1.26", -3 gives "▼ 3" and 0 gives "
                        // - ". dgvQuoteBoard_Paint colours the cell by this prefix.
                        if (quote.UpDownPts > 0)
                        {
                            DtQ["UpDownPts"] = "▲ " + quote.UpDownPts.ToString("0.##");
                        }
                        else if (quote.UpDownPts < 0)
                            DtQ["UpDownPts"] = "▼ " + Math.Abs(quote.UpDownPts).ToString("0.##");
                        else
                            DtQ["UpDownPts"] = " - ";
                    }
                    break;
                case EventType.BestPriceEvent:
                    DataRow[] DtQs1 = DT_Quotes.Select("CmdID = '" + quote.CB.Symbol.Replace("'", "''") + "'");
                    foreach (DataRow DtQ in DtQs1)
                    {
                        DtQ["Buy"] = quote.BidPrice[0];
                        DtQ["BuyQty"] = quote.BidTotalQty;
                        DtQ["Sell"] = quote.AskPrice[0];
                        DtQ["SellQty"] = quote.AskTotalQty;
                    }
                    break;
                default:
                    break;
            }
        }

        private void dgvCmd_CellContentClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            try
            {
                // RowIndex -1 is the column header row, which holds no commodity code.
                if (e.RowIndex < 0)
                {
                    return;
                }
                // Rebuilds the product list and the quotes for the clicked code; this handler is
                // wired to both CellClick and CellContentClick.
                string type = dgvCmd.Rows[e.RowIndex].Cells[0].Value.ToString();
                initProductTable(type,bDualMonth);
                SetQuote();
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog("QuoteBoard_CellContentClick:" + ex.Message);
            }
        }

        private void ResizeCellWidth()
        {
            try
            {
                // dgvCmd[0, 0] is column 0, row 0, so the width fits the first code's text; an
                // empty grid throws here, and the exception is logged.
                dgvCmd.Columns[0].Width = CharWidth(dgvCmd[0, 0].Value.ToString(), dgvCmd.Font);
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog("QuoteBoard_ResizeCellWidth:" + ex.Message);
            }
        }

        /// <summary>
        /// 計算欄位的寬度(單位:pixel)
        /// </summary>
        /// <param name="str"></param>
        /// <param name="font"></param>
        /// <returns></returns>
        public static int CharWidth(string str, Font font)
        {
            // Measures with the Graphics of a temporary control, truncates the width and adds 5
            // pixels of padding, so a measured 42.7 becomes 42 + 5 = 47.
            string testString = str;
            Control c = new Control();
            Graphics g = c.CreateGraphics();
            SizeF textSize = g.MeasureString(testString, font);
            g.Dispose();
            int TextWidth = (int)textSize.Width;
            return TextWidth + 5;
        }

        private void dgvQuoteBoard_Paint(object sender, PaintEventArgs e)
        {
            // Runs on every repaint and walks every cell of the bound table, recognizing columns
            // by their Chinese caption text. The rise-limit column is red, the fall-limit column
            // green and up/down cells follow their arrow, while other columns paint even rows (0,
            // 2, 4, ...) turquoise.
            DataGridView dView = (DataGridView)sender;
            DataTable dt = (DataTable)dView.DataSource;
            for (int i = 0; i <= dt.Rows.Count - 1; i++)
            {
                for (int j = 0; j <= dt.Columns.Count - 1; j++)
                {
                    if (dt.Columns[j].Caption == "漲停價")
                    {                       
                        dgvQuoteBoard.Columns[j].DefaultCellStyle.ForeColor = Color.Red;                        
                    }
                    else if (dt.Columns[j].Caption == "跌停價")
                    {                       
                        dgvQuoteBoard.Columns[j].DefaultCellStyle.ForeColor = Color.Green;                        
                    }
                    else if (dt.Columns[j].Caption == "漲跌")
                    {
                        if (dt.Rows[i][j].ToString().StartsWith("▲"))
                        {
                            dgvQuoteBoard[j, i].Style.ForeColor = Color.Red;
                        }
                        else if(dt.Rows[i][j].ToString().StartsWith("▼"))
                        {
                            dgvQuoteBoard[j, i].Style.ForeColor = Color.Green;                      
                        }
                        else
                        {
                            // Flat or empty values go back to black, so a cell that turned red or
                            // green resets when the change returns to zero.
                            dgvQuoteBoard[j, i].Style.ForeColor = Color.Black;
                        }
                    }
                    else
                    {
                        if (i % 2 == 0)
                        {
                            dgvQuoteBoard.Rows[i].DefaultCellStyle.BackColor = Color.Turquoise;                            
                        }
                        
                    }
                }
            }            
        }
        private Color HexColor(string hex)
        {
            // The "#" is optional. Eight digits are read as AARRGGBB; otherwise the first six are
            // read as RRGGBB with alpha 255.
            hex = hex.Replace("#", "");
            byte a = 255;
            byte r = 255;
            byte g = 255;
            byte b = 255;
            int start = 0;
            //handle ARGB strings (8 characters long)
            if (hex.Length == 8)
            {
                a = Byte.Parse(hex.Substring(0, 2), System.Globalization.NumberStyles.HexNumber);
                start = 2;
            }
            //convert RGB characters to bytes
            r = Byte.Parse(hex.Substring(start, 2), System.Globalization.NumberStyles.HexNumber);
            g = Byte.Parse(hex.Substring(start + 2, 2), System.Globalization.NumberStyles.HexNumber);
            b = Byte.Parse(hex.Substring(start + 4, 2), System.Globalization.NumberStyles.HexNumber);
            return Color.FromArgb(a, r, g, b);
        }
        private void dgvCmd_Paint(object sender, PaintEventArgs e)
        {
            DataGridView dView = (DataGridView)sender;
            DataTable dt = (DataTable)dView.DataSource;
            // Re-applies turquoise to even rows on every repaint; the inner loop repeats the same
            // row setting once per column.
            for (int i = 0; i <= dt.Rows.Count - 1; i++)
            {
                for (int j = 0; j <= dt.Columns.Count - 1; j++)
                {
                    if (i % 2 == 0)
                    {
                        dgvCmd.Rows[i].DefaultCellStyle.BackColor = Color.Turquoise;
                    }
                }
            }
        }

        private void frmBasicQuoteBoard_Load(object sender, EventArgs e)
        {
            // Mono rebinds the grid when the form is first shown, which brings back the column
            // names as headers and shows YM2 again; both are set once more as the constructor did.
            for (int i = 0; i < dgvQuoteBoard.Columns.Count; i++)
            {
                // Index i pairs grid and table columns, relying on the grid keeping the
                // DataTable's column order.
                dgvQuoteBoard.Columns[i].HeaderText = DT_Quotes.Columns[i].Caption;
            }
            // The Contains check avoids an exception if the grid has not generated a YM2 column.
            if (!bDualMonth && dgvQuoteBoard.Columns.Contains("YM2"))
            {
                dgvQuoteBoard.Columns["YM2"].Visible = false;
            }
        }

        private void dgvQuoteBoard_SelectionChanged(object sender, EventArgs e)
        {
            // Clearing the selection whenever it changes keeps any cell from staying highlighted,
            // so the paint colours remain visible.
            dgvQuoteBoard.ClearSelection();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Unsubscribes from every quote before the form goes away, so no quote keeps a handler
            // that writes into this form's tables.
            if (disposing)
            {
                foreach (BasicQuote bq in BqLists)
                {
                    bq.onQuoteEvent -= bq_onQuoteEvent;
                }
                BqLists.Clear();
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBasicQuoteBoard));
            this.dgvQuoteBoard = new System.Windows.Forms.DataGridView();
            this.dgvCmd = new System.Windows.Forms.DataGridView();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            ((System.ComponentModel.ISupportInitialize)(this.dgvQuoteBoard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCmd)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvQuoteBoard
            // 
            this.dgvQuoteBoard.AllowUserToAddRows = false;
            this.dgvQuoteBoard.AllowUserToDeleteRows = false;
            this.dgvQuoteBoard.AllowUserToResizeRows = false;
            this.dgvQuoteBoard.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvQuoteBoard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvQuoteBoard.Location = new System.Drawing.Point(0, 0);
            this.dgvQuoteBoard.MultiSelect = false;
            this.dgvQuoteBoard.Name = "dgvQuoteBoard";
            this.dgvQuoteBoard.ReadOnly = true;
            this.dgvQuoteBoard.RowHeadersVisible = false;
            this.dgvQuoteBoard.RowTemplate.Height = 24;
            this.dgvQuoteBoard.Size = new System.Drawing.Size(747, 416);
            this.dgvQuoteBoard.TabIndex = 0;
            this.dgvQuoteBoard.SelectionChanged += new System.EventHandler(this.dgvQuoteBoard_SelectionChanged);
            this.dgvQuoteBoard.Paint += new System.Windows.Forms.PaintEventHandler(this.dgvQuoteBoard_Paint);
            // 
            // dgvCmd
            // 
            this.dgvCmd.AllowUserToAddRows = false;
            this.dgvCmd.AllowUserToDeleteRows = false;
            this.dgvCmd.AllowUserToResizeColumns = false;
            this.dgvCmd.AllowUserToResizeRows = false;
            this.dgvCmd.BackgroundColor = System.Drawing.Color.DimGray;
            this.dgvCmd.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCmd.ColumnHeadersVisible = false;
            this.dgvCmd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvCmd.Location = new System.Drawing.Point(0, 0);
            this.dgvCmd.MultiSelect = false;
            this.dgvCmd.Name = "dgvCmd";
            this.dgvCmd.ReadOnly = true;
            this.dgvCmd.RowHeadersVisible = false;
            this.dgvCmd.RowTemplate.Height = 24;
            this.dgvCmd.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvCmd.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvCmd.Size = new System.Drawing.Size(155, 416);
            this.dgvCmd.TabIndex = 0;
            this.dgvCmd.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvCmd_CellContentClick);
            this.dgvCmd.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvCmd_CellContentClick);
            this.dgvCmd.Paint += new System.Windows.Forms.PaintEventHandler(this.dgvCmd_Paint);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.dgvCmd);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.dgvQuoteBoard);
            this.splitContainer1.Size = new System.Drawing.Size(906, 416);
            this.splitContainer1.SplitterDistance = 155;
            this.splitContainer1.TabIndex = 2;
            // 
            // frmBasicQuoteBoard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(906, 416);
            this.Controls.Add(this.splitContainer1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmBasicQuoteBoard";
            this.Text = "frmBasicQuoteBoard";
            this.Load += new System.EventHandler(this.frmBasicQuoteBoard_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvQuoteBoard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCmd)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
