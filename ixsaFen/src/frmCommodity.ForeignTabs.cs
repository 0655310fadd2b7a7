/*
 * Handles the foreign futures and options tabs of the commodity form. It also runs stock-number
 * searches on gv3, gv4 and gv5, and paints title rows on gv3. Switching the area tab loads a
 * product base table the first time it is needed, restores the remembered tab and calls that tab's
 * handler. The handler fills a five-column product grid, once per grid, from a filtered row set
 * sorted by Index. Clicking a cell maps row*5+col back into the same filtered set, saves the
 * choice in ps, reports it through Variables.commodityCallBack and loads the matching detail grid.
 * For options, the detail grid is bound to a strike table built from series records, with call
 * columns left of the strike column and put columns right of it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using System.Diagnostics;

using Package;
using Smart;
using Intelligence;

namespace ixsaFen
{
    public partial class frmCommodity : Form
    {
        /// <summary>
        /// Owner-draws gv3 rows whose first cell starts with "&lt;&lt;" as one light-yellow title
        /// band, and leaves other cells to the grid. An exception in one cell is swallowed, and
        /// painting carries on with the next cell.
        /// </summary>
        private void gv3_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // if用來跳過處理某些儲存格，如果還要針對某些儲存格做特殊處理，可以修改if的條件式
            try
            {
                // Header rows (RowIndex -1) and the row-header column (ColumnIndex -1) are left to
                // the grid's own painting.
                if (e.RowIndex < 0 || e.RowIndex > gv3.Rows.Count || e.ColumnIndex == -1) return;
                // Cells from column 1 on in a title row are marked handled without drawing
                // anything, so the grid does not paint over the band that column 0 stretches
                // across them.
                if (e.ColumnIndex > 0 && gv3[0, e.RowIndex].Value.ToString().StartsWith("<<"))
                {
                    e.Handled = true;
                }
                if (e.ColumnIndex == 0 && e.Value.ToString().StartsWith("<<"))
                {
                    Rectangle rect;
                    Pen pen;
                    SizeF size;
                    Rectangle titleCell = e.CellBounds;
                    // The band starts at the title cell and is five cell widths wide, which covers
                    // all five columns when they share one width; an 80-pixel cell gives a
                    // 400-pixel band.
                    rect = new Rectangle(titleCell.Left, e.CellBounds.Top, e.CellBounds.Width * 5, e.CellBounds.Height);
                    e.Graphics.FillRectangle(Brushes.LightYellow, rect);

                    //底線和右線
                    pen = new Pen(gv3.GridColor, 1);
                    pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                    // Both grid lines are drawn one pixel inside the band (Y + Height - 1 for the
                    // bottom, X + Width - 1 for the right), so they fall on the band's own last
                    // row and column of pixels.
                    e.Graphics.DrawLine(pen, rect.X, rect.Y + rect.Height - 1, rect.X + rect.Width, rect.Y + rect.Height - 1); //bottom line
                    e.Graphics.DrawLine(pen, rect.X + rect.Width - 1, rect.Y, rect.X + rect.Width - 1, rect.Y + rect.Height);  //right line

                    size = e.Graphics.MeasureString(e.Value.ToString().Substring(4), gv3.Font);
                    // The text is centred vertically and starts at the band's left edge; with a
                    // 22-pixel row and 14-pixel text it is drawn 4 pixels below the top.
                    e.Graphics.DrawString(e.Value.ToString(), gv3.Font, Brushes.Black, rect.X, rect.Y + (rect.Height - size.Height) / 2);
                    // Marking the title cell handled stops the grid from drawing its own text and
                    // background over the band.
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Appends the detail rows of one commodity name to the current domestic tab's table and
        /// keeps the rows already there. tbStockNo_TextChanged calls it for the second and later
        /// matches, passing the match ordinal as index.
        /// </summary>
        private void AddProductDetail(string ComName, int index)
        {
            try
            {
                // The table slot and the multi flag both come from the tab selected right now, so
                // the rows land in that tab's table.
                int code = tabComm.SelectedIndex;
                bool isMulti = IsMulti[tabComm.SelectedIndex];
                List<PT01802> myResult = new List<PT01802>();
                myResult = tfcom.GetProcuctDetailList(ComName);
                DataRow dr = null;
                PT01802 ps = null;
                for (int i = 0; i < myResult.Count; i++)
                {
                    ps = myResult[i];
                    CommodityBase cb = new CommodityBase(tfcom, ps.ComId);
                    // Rows.Contains searches by the table's primary key, so a symbol already
                    // listed is skipped. Only commodities whose isMulti equals the tab's IsMulti
                    // flag are added.
                    if (dtProductDetail[code].Rows.Contains(cb.Symbol)==false && (isMulti == cb.isMulti))
                    {
                        dr = dtProductDetail[code].NewRow();
                        dr["Symbol"] = cb.Symbol;
                        // ComYM1 is combined with the match ordinal by +; when ComYM1 is a string,
                        // this puts the ordinal digit in front of it.
                        dr["ComYM1"] = index + cb.ComYM1;
                        dr["ComYM2"] = cb.ComYM2;
                        dr["ComNameDisplay"] = cb.ComNameDisplay;
                        dtProductDetail[code].Rows.Add(dr);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are only written to the debug log; rows added before the failure stay in
                // the table.
                Function.FillDebugLog("frmCommodity.AddProductDetail:" + ex.Message);
            }
        }
        

        /// <summary>
        /// Searches gv3 for products returned for a typed stock number and loads their details;
        /// text containing any non-digit character is ignored.
        /// </summary>
        private void tbStockNo_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (tbStockNo.Text.All(char.IsDigit) == true)
                {
                    List<PIProList> pList = new List<PIProList>();
                    pList = tfcom.GetProListByStockKind(ProListQueryField.StockNo, tbStockNo.Text);
                    if (pList != null && pList.Count > 0)
                    {
                        // Each returned StockCode becomes one or more codes to compare with grid
                        // cells; a code longer than two characters is used as it is.
                        List<string> comeCode = new List<string>();
                        for (int i = 0; i < pList.Count; i++)
                        {
                            if (pList[i].StockCode.Length > 2)
                                comeCode.Add(pList[i].StockCode);
                            else
                            {
                                // A two-character code is expanded into three candidates by
                                // appending F, 1 and 2, so "AB" yields "ABF", "AB1" and "AB2". A
                                // code shorter than two characters makes Substring throw, which
                                // ends the search in the empty catch.
                                comeCode.Add(pList[i].StockCode.Substring(0, 2) + "F");
                                comeCode.Add(pList[i].StockCode.Substring(0, 2) + "1");
                                comeCode.Add(pList[i].StockCode.Substring(0, 2) + "2");
                            }                               
                        }
                                             
                        // j counts matches across the whole grid. The first match goes through
                        // GetProductDetail, and each later one is appended with its ordinal.
                        int j = 0;
                        for (int row = 0; row < gv3.RowCount; row++)
                        {
                            // Title rows (first cell starting with "<<", as painted by
                            // gv3_CellPainting) hold no products and are skipped.
                            if (!gv3[0, row].Value.ToString().StartsWith("<<"))
                            {
                                for (int col = 0; col < 5; col++)
                                {
                                    // A null cell ends the scan of its row, so cells after it are
                                    // never examined. Only the first three characters of a cell
                                    // are compared with the codes, and a shorter value throws into
                                    // the catch.
                                    if (gv3[col, row].Value == null)
                                        break;
                                    else if (comeCode.Contains(gv3[col, row].Value.ToString().Substring(0, 3)))
                                    {
                                        if (j == 0)
                                        {
                                            // The first match selects its cell and loads the
                                            // detail view through GetProductDetail; later matches
                                            // are added by AddProductDetail to the current tab's
                                            // table.
                                            gv3[col, row].Selected = true;
                                            GetProductDetail(ref gv3, row, col);
                                        }
                                        else
                                        {
                                            AddProductDetail(gv3[col, row].Value.ToString().Substring(0, 3), j);
                                        }
                                        j++;
                                        // Selecting the box text after a hit lets the next
                                        // keystroke replace the number instead of extending it.
                                        tbStockNo.SelectAll();
                                    }
                                }
                            }                           
                        }
                    }
                    // Afterwards, the first row of gv3List and that row's first cell are selected,
                    // whether or not anything matched.
                    gv3List.Rows[0].Selected = true;
                    gv3List.Rows[0].Cells[0].Selected = true;
                    pList = null;
                    // Six or more characters count as a complete number, so the text is selected
                    // for replacement even when nothing matched.
                    if (tbStockNo.Text.Length >= 6)
                        tbStockNo.SelectAll();
                }
            }
            catch (Exception ex)
            {
            }
        }
 
        /// <summary>
        /// Finds the first cell in gv4 that starts with the first two characters of the first
        /// returned StockCode plus "F", selects it and loads its detail. Only that one match is
        /// used.
        /// </summary>
        private void txtStockNo_gv4_TextChanged(object sender, EventArgs e)
        {
            try
            {
                
                List<PIProList> pList = new List<PIProList>();               
                pList = tfcom.GetProListByStockKind(ProListQueryField.StockNo, txtStockNo_gv4.Text);
                if (pList != null && pList.Count > 0)
                {
                    for (int i = 0; i < gv4.RowCount; i++)
                    {
                        for (int j = 0; j < 5; j++)
                        {
                            // A null cell ends the row; only pList[0] is used, even when more
                            // codes are returned.
                            if (gv4[j, i].Value == null)
                                break;
                            else if (gv4[j, i].Value.ToString().StartsWith(pList[0].StockCode.Substring(0, 2) + "F"))
                            {
                                gv4[j, i].Selected = true;
                                GetProductDetail(ref gv4, i, j);
                                // Returning here skips the length check below, because the text is
                                // already selected.
                                txtStockNo_gv4.SelectAll();
                                return;
                            }
                        }
                    }
                }
                pList = null;
                // When no cell matched, six or more characters select the text for the next entry.
                if (txtStockNo_gv4.Text.Length >= 6)
                    txtStockNo_gv4.SelectAll();
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Same search as for gv4, run on gv5 with the suffix "O", loading the first match only.
        /// </summary>
        private void txtStockNo_gv5_TextChanged(object sender, EventArgs e)
        {
            try
            {

                List<PIProList> pList = new List<PIProList>();
                pList = tfcom.GetProListByStockKind(ProListQueryField.StockNo, txtStockNo_gv5.Text);
                if (pList != null && pList.Count > 0)
                {
                    for (int i = 0; i < gv5.RowCount; i++)
                    {
                        for (int j = 0; j < 5; j++)
                        {
                            if (gv5[j, i].Value == null)
                                break;
                            else if (gv5[j, i].Value.ToString().StartsWith(pList[0].StockCode.Substring(0, 2) + "O"))
                            {
                                gv5[j, i].Selected = true;
                                GetProductDetail(ref gv5, i, j);
                                txtStockNo_gv5.SelectAll();
                                return;
                            }
                        }
                    }
                }
                pList = null;
                if (txtStockNo_gv5.Text.Length >= 6)
                    txtStockNo_gv5.SelectAll();
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Builds the row filter for the selected foreign futures tab and fills that tab's product
        /// grid.
        /// </summary>
        private void tabCommF_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The filter keeps rows whose DDSCExchange equals the tab's entry in
            // Variables.DDSCExchangeList, so the tab order has to follow that list's order.
            string filter = "DDSCExchange='" + Variables.DDSCExchangeList[tabCommF.SelectedIndex].ToString() + "'";
            // Tab 5 filters on the Exchange column with the value NYBOT instead.
            if (tabCommF.SelectedIndex == 5)
                filter = "Exchange = 'NYBOT'";
            // SetForeignProductBaseView returns at once for a grid that already has columns, so
            // each grid is built only on its first visit, and later tab switches keep its contents
            // and selection.
            switch (tabCommF.SelectedIndex)
            {
                case 0:
                    SetForeignProductBaseView(ref gvSGX, filter, dtForeignProductBase, 'F');
                    break;
                case 1:
                    SetForeignProductBaseView(ref gvHKFE, filter, dtForeignProductBase, 'F');
                    break;
                case 2:
                    // Tab 2 also takes COMEX and NYMEX rows. ForeignProductBase_CellMouseDown
                    // builds the same filter, because clicks are mapped by position into this
                    // exact row set.
                    filter += " or DDSCExchange='COMEX' or DDSCExchange='NYMEX'";
                    SetForeignProductBaseView(ref gvCME, filter, dtForeignProductBase, 'F');
                    break;
                case 3:
                    SetForeignProductBaseView(ref gvCBOT, filter, dtForeignProductBase, 'F');
                    break;
                case 4:
                    SetForeignProductBaseView(ref gvEUREX, filter, dtForeignProductBase, 'F');
                    break;
                case 5:
                    SetForeignProductBaseView(ref gvICE, filter, dtForeignProductBase, 'F');
                    break;
                case 6:
                    SetForeignProductBaseView(ref gvICE_EU, filter, dtForeignProductBase, 'F');
                    break;
                case 7:
                    SetForeignProductBaseView(ref gvTOCOM, filter, dtForeignProductBase, 'F');
                    break;
                case 8:
                    SetForeignProductBaseView(ref gvJPX, filter, dtForeignProductBase, 'F');
                    break;
                case 9:
                    SetForeignProductBaseView(ref gvENTX, filter, dtForeignProductBase, 'F');
                    break;
                case 10:
                    SetForeignProductBaseView(ref gvCFE, filter, dtForeignProductBase, 'F');
                    break;
                case 11:
                    SetForeignProductBaseView(ref gvICE_SG, filter, dtForeignProductBase, 'F');
                    break;
                case 12:
                    SetForeignProductBaseView(ref gvKRX, filter, dtForeignProductBase, 'F');
                    break;
                case 13:
                    SetForeignProductBaseView(ref gvTFEX, filter, dtForeignProductBase, 'F');
                    break;
                case 14:
                    SetForeignProductBaseView(ref gvLME, filter, dtForeignProductBase, 'F');
                    break;
            }
        }

        /// <summary>
        /// Options counterpart for tabs 0 to 4, reading dtForeignOptionProductBase and passing 'O'.
        /// It has no NYBOT override, tab 2 again adds COMEX and NYMEX, and any other index leaves
        /// the grids untouched.
        /// </summary>
        private void tabCommO_SelectedIndexChanged(object sender, EventArgs e)
        {
            string filter = "DDSCExchange='" + Variables.DDSCExchangeList[tabCommO.SelectedIndex].ToString() + "'";

            switch (tabCommO.SelectedIndex)
            {                
                case 0:
                    SetForeignProductBaseView(ref gvSGXOPT, filter, dtForeignOptionProductBase, 'O');
                    break;
                case 1:
                    SetForeignProductBaseView(ref gvHKFEOPT, filter, dtForeignOptionProductBase, 'O');
                    break;
                case 2:
                    filter += " or DDSCExchange='COMEX' or DDSCExchange='NYMEX'";
                    SetForeignProductBaseView(ref gvCMEOPT, filter, dtForeignOptionProductBase, 'O');
                    break;
                case 3:
                    SetForeignProductBaseView(ref gvCBOTOPT, filter, dtForeignOptionProductBase, 'O');
                    break;
                case 4:
                    SetForeignProductBaseView(ref gvEUREXOPT, filter, dtForeignOptionProductBase, 'O');
                    break;
            }
        }

        //商品列表
        private void SetForeignProductBaseView(ref DataGridView dgv, string filter, DataTable ProductBase, char FO)
        {
            try
            {
                // Builds a five-column product grid from the rows of ProductBase that match
                // filter, once per grid; a grid that already has columns is left unchanged.
                if (dgv.Columns.Count > 0)
                    return;
                dgv.Font = FutListfont;
                dgv.RowTemplate.Height = FutGridRowHeight;
                // The columns split the grid width minus 10 pixels by integer division; a
                // 410-pixel grid gets five 80-pixel columns.
                int width = Convert.ToInt32((dgv.Width - 10) / 5);
                for (int i = 0; i < 5; i++)
                {
                    dgv.Columns.Add("column" + i.ToString(), "column" + i.ToString());
                    dgv.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                    dgv.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    dgv.Columns[i].Width = width;
                    dgv.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                    // Futures grids get a white selection colour, and option grids keep the
                    // default highlight.
                    if (FO != 'O')
                        dgv.Columns[i].DefaultCellStyle.SelectionBackColor = Color.White;
                }
                //read base
                DataRow[] dr = ProductBase.Select(filter, "Index");
                // The row count is rounded up so every product has a cell; 12 products need 3
                // rows, and the last row has two filled cells and three left null.
                int totalRows = (int)Math.Ceiling((decimal)dr.Length / 5);
                if (totalRows > 0)
                    dgv.Rows.Add(totalRows);
                int row = 0;
                int col = 0;
                int selectedRow = -1;
                int selectedCol = -1;
                // Products fill the grid row by row, so product i sits at row i / 5, column i % 5.
                // This is the inverse of the click's RowIndex * 5 + ColumnIndex.
                for (int i = 0; i < dr.Length; col++, i++)
                {
                    if (col >= 5)
                    {
                        row++;
                        col = 0;
                    }
                    dgv[col, row].Value = dr[i]["ComCName"].ToString();
                    // The cell of the product last chosen in this futures tab
                    // (ps.LastCommodityKind and LastCommodityName) is selected, and its contracts
                    // are loaded into the tab's list grid. The tab is read from
                    // tabCommF.SelectedIndex, not from dgv, so dgv is expected to be the current
                    // tab's grid.
                    if (FO == 'F' && tabCommF.SelectedIndex == ps.LastCommodityKind && dr[i]["ComName"].ToString() == ps.LastCommodityName)
                    {
                        selectedRow = row;
                        selectedCol = col;
                        dgv[col, row].Selected = true;
                        string Exchange = dr[i]["Exchange"].ToString();
                        switch (tabCommF.SelectedIndex)
                        {
                            case 0:
                                GetForeignFutProductDetail(ref gvSGXList, tabCommF.SelectedIndex, Exchange, dr[i]["ComName"].ToString(), dr[i]["ComCName"].ToString());
                                break;
                            case 1:
                                GetForeignFutProductDetail(ref gvHKFEList, tabCommF.SelectedIndex, Exchange, dr[i]["ComName"].ToString(), dr[i]["ComCName"].ToString());
                                break;
                            case 2:
                                GetForeignFutProductDetail(ref gvCMEList, tabCommF.SelectedIndex, Exchange, dr[i]["ComName"].ToString(), dr[i]["ComCName"].ToString());
                                break;
                            case 3:
                                GetForeignFutProductDetail(ref gvCBOTList, tabCommF.SelectedIndex, Exchange, dr[i]["ComName"].ToString(), dr[i]["ComCName"].ToString());
                                break;
                            case 4:
                                GetForeignFutProductDetail(ref gvEUREXList, tabCommF.SelectedIndex, Exchange, dr[i]["ComName"].ToString(), dr[i]["ComCName"].ToString());
                                break;
                            case 5:
                                GetForeignFutProductDetail(ref gvICEList, tabCommF.SelectedIndex, Exchange, dr[i]["ComName"].ToString(), dr[i]["ComCName"].ToString());
                                break;
                            case 6:
                                GetForeignFutProductDetail(ref gvICE_EUList, tabCommF.SelectedIndex, Exchange, dr[i]["ComName"].ToString(), dr[i]["ComCName"].ToString());
                                break;
                            case 7:
                                GetForeignFutProductDetail(ref gvTOCOMList, tabCommF.SelectedIndex, Exchange, dr[i]["ComName"].ToString(), dr[i]["ComCName"].ToString());
                                break;
                            case 8:
                                GetForeignFutProductDetail(ref gvJPXList, tabCommF.SelectedIndex, Exchange, dr[i]["ComName"].ToString(), dr[i]["ComCName"].ToString());
                                break;
                            case 9:
                                GetForeignFutProductDetail(ref gvENTXList, tabCommF.SelectedIndex, Exchange, dr[i]["ComName"].ToString(), dr[i]["ComCName"].ToString());
                                break;
                            case 10:
                                GetForeignFutProductDetail(ref gvCFEList, tabCommF.SelectedIndex, Exchange, dr[i]["ComName"].ToString(), dr[i]["ComCName"].ToString());
                                break;
                            case 11:
                                GetForeignFutProductDetail(ref gvICE_SGList, tabCommF.SelectedIndex, Exchange, dr[i]["ComName"].ToString(), dr[i]["ComCName"].ToString());
                                break;
                            case 12:
                                GetForeignFutProductDetail(ref gvKRXList, tabCommF.SelectedIndex, Exchange, dr[i]["ComName"].ToString(), dr[i]["ComCName"].ToString());
                                break;
                            case 13:
                                GetForeignFutProductDetail(ref gvTFEXList, tabCommF.SelectedIndex, Exchange, dr[i]["ComName"].ToString(), dr[i]["ComCName"].ToString());
                                break;
                            case 14:
                                // For tab 14, the detail is loaded only when
                                // Variables.hsLimitCommodity contains the key Exchange-F-ComName.
                                string strKey = Exchange + "-" + FO.ToString() + "-" + dr[i]["ComName"].ToString();                               
                                if (Variables.hsLimitCommodity.ContainsKey(strKey))
                                    GetForeignFutProductDetail(ref gvLMEList, tabCommF.SelectedIndex, Exchange, dr[i]["ComName"].ToString(), dr[i]["ComCName"].ToString());
                                break;

                        }                       
                    }
                    else if (FO == 'O' && tabCommO.SelectedIndex == ps.LastCommodityKind && dr[i]["ComName"].ToString() == ps.LastCommodityName)
                    {
                        // The options branch does the same for the remembered options product;
                        // tabs 0 and 1 select the cell but load no detail.
                        selectedRow = row;
                        selectedCol = col;
                        dgv[col, row].Selected = true;
                        string Exchange = dr[i]["Exchange"].ToString();
                        switch (tabCommO.SelectedIndex)
                        {
                            case 0:
                                break;
                            case 1:
                                break;
                            case 2:
                                GetForeignOptProductDetail(ref gvCMEOPTlist, tabCommO.SelectedIndex, Exchange, dr[i]["ComName"].ToString(), dr[i]["ComCName"].ToString());
                                break;
                            case 3:
                                GetForeignOptProductDetail(ref gvCBOTOPTlist, tabCommO.SelectedIndex, Exchange, dr[i]["ComName"].ToString(), dr[i]["ComCName"].ToString());
                                break;
                            case 4:
                                GetForeignOptProductDetail(ref gvEUREXOPTlist, tabCommO.SelectedIndex, Exchange, dr[i]["ComName"].ToString(), dr[i]["ComCName"].ToString());
                                break;
                        }                        
                    }
                    
                }
                // Unless the remembered product sits at (0,0), cell (0,0) is deselected, so the
                // only highlighted cell is the remembered one. An empty grid is skipped.
                if (selectedRow < 0 || selectedRow != 0 || selectedCol != 0)
                {
                    if (dgv.RowCount > 0 && dgv.ColumnCount > 0)
                        dgv[0, 0].Selected = false;
                }
            }
            catch (Exception ex)
            {
                // Failures are logged with their stack trace. A grid that already got its columns
                // before the failure counts as built on later visits, because of the early return
                // at the top.
                Function.FillDebugLog("frmCommodity.SetProductBaseView(2):" + ex.Message+ex.StackTrace);
            }
        }

        
        
        /// <summary>
        /// Switches between the tabComm, tabCommF and tabCommO areas (indexes 0, 1 and 2) and shows
        /// the remembered tab of the chosen area.
        /// </summary>
        private void tabArea_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                List<string> commodityNameList = new List<string>();
                // The area choice is saved in ps and reported through commodityCallBack before
                // anything is loaded.
                ps.LastCommodityArea = tabArea.SelectedIndex.ToString();
                if (Variables.commodityCallBack != null)
                    Variables.commodityCallBack(ps);
                if (tabArea.SelectedIndex == 0)
                {                    
                    // A base table without columns has not been loaded yet; it is fetched once
                    // here and reused on later switches.
                    if (dtProductBase.Columns.Count == 0)
                    {
                        commodityNameList = tfcom.GetProcuctBaseList();
                        GetProductBase(commodityNameList);
                    }
                    // ps.LastCommodityKind is one value shared by all three areas, so it is
                    // bounded by this control's tab count; an index beyond it falls back to tab 0.
                    tabComm.SelectedIndex = ps.LastCommodityKind < tabComm.TabCount ? ps.LastCommodityKind : 0;
                    // The handler is called directly because assigning the index a control already
                    // has raises no SelectedIndexChanged, so the grid would otherwise not be
                    // filled.
                    tabComm_SelectedIndexChanged(null, null);
                }
                else if (tabArea.SelectedIndex == 1)
                {                    
                    if (dtForeignProductBase.Columns.Count == 0)
                    {
                        // The futures base comes from MARKET_FLAG.Normal, and the options base
                        // below from MARKET_FLAG.Options, through the same call.
                        commodityNameList = tfcom.GetProcuctBaseList(MARKET_KIND.Futures, MARKET_FLAG.Normal);
                        GetForeignProductBase(commodityNameList);
                    }
                    tabCommF.SelectedIndex = ps.LastCommodityKind < tabCommF.TabCount ? ps.LastCommodityKind : 0;
                    // When the index did change, the handler runs a second time; that run adds
                    // nothing, because SetForeignProductBaseView returns early for a grid that is
                    // already built.
                    tabCommF_SelectedIndexChanged(null, null);
                }
                else if (tabArea.SelectedIndex == 2)
                {
                    if (dtForeignOptionProductBase.Columns.Count == 0)
                    {
                        commodityNameList = tfcom.GetProcuctBaseList(MARKET_KIND.Futures, MARKET_FLAG.Options);                        
                        GetForeignOptionProductBase(commodityNameList);
                    }
                    tabCommO.SelectedIndex = ps.LastCommodityKind < tabCommO.TabCount ? ps.LastCommodityKind : 0;
                    tabCommO_SelectedIndexChanged(null, null);
                }
            }
            catch (Exception ex)
            {
                Function.FillDebugLog("tabArea_SelectedIndexChanged:" + ex.Message);
            }
        }

        /// <summary>
        /// Maps a clicked cell of a foreign futures product grid to its product, records it as the
        /// last choice and loads its contract list.
        /// </summary>
        private void ForeignProductBase_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                DataGridView dgv = (DataGridView)sender;
                // This filter and the Index sort below match tabCommF_SelectedIndexChanged and
                // SetForeignProductBaseView. If they differ, a click resolves to a different
                // product than the one the cell shows.
                string filter = "DDSCExchange='" + Variables.DDSCExchangeList[tabCommF.SelectedIndex].ToString() + "'";
                if (tabCommF.SelectedIndex == 2)
                    filter += " or DDSCExchange='COMEX' or DDSCExchange='NYMEX'";
                if (tabCommF.SelectedIndex == 5)
                    filter = "Exchange = 'NYBOT'";
                DataRow[] dr = dtForeignProductBase.Select(filter, "Index");
                // Cells are numbered row by row in fives, so row 2, column 1 is product 11. An
                // index at or past the row count is one of the empty trailing cells and is
                // ignored.
                int choice = e.RowIndex * 5 + e.ColumnIndex;
                if (choice >= dr.Count()) return;
                string Exchange = dr[choice]["Exchange"].ToString();
                string ComName = dr[choice]["ComName"].ToString();
                string ComType = dr[choice]["ComType"].ToString();
                string ComCName = dr[choice]["ComCName"].ToString();
                // The clicked position is kept in the form fields SelectedRow and SelectedCol.
                SelectedRow = e.RowIndex;
                SelectedCol = e.ColumnIndex;
                // Kind and name are stored before the callback runs, so the listener receives the
                // new choice.
                ps.LastCommodityKind = tabCommF.SelectedIndex;
                ps.LastCommodityName = ComName;
                if (Variables.commodityCallBack != null)
                    Variables.commodityCallBack(ps);
                // Only rows with ComType F load a detail. Tab 14 here loads without the
                // hsLimitCommodity check used when preselecting a product.
                if (ComType == "F")
                {
                    switch (tabCommF.SelectedIndex)
                    {
                        case 0:
                            GetForeignFutProductDetail(ref gvSGXList, tabCommF.SelectedIndex, Exchange, ComName, ComCName);
                            break;
                        case 1:
                            GetForeignFutProductDetail(ref gvHKFEList, tabCommF.SelectedIndex, Exchange, ComName, ComCName);
                            break;
                        case 2:
                            GetForeignFutProductDetail(ref gvCMEList, tabCommF.SelectedIndex, Exchange, ComName, ComCName);
                            break;
                        case 3:
                            GetForeignFutProductDetail(ref gvCBOTList, tabCommF.SelectedIndex, Exchange, ComName, ComCName);
                            break;
                        case 4:
                            GetForeignFutProductDetail(ref gvEUREXList, tabCommF.SelectedIndex, Exchange, ComName, ComCName);
                            break;
                        case 5:
                            GetForeignFutProductDetail(ref gvICEList, tabCommF.SelectedIndex, Exchange, ComName, ComCName);
                            break;
                        case 6:
                            GetForeignFutProductDetail(ref gvICE_EUList, tabCommF.SelectedIndex, Exchange, ComName, ComCName);
                            break;
                        case 7:
                            GetForeignFutProductDetail(ref gvTOCOMList, tabCommF.SelectedIndex, Exchange, ComName, ComCName);
                            break;
                        case 8:
                            GetForeignFutProductDetail(ref gvJPXList, tabCommF.SelectedIndex, Exchange, ComName, ComCName);
                            break;
                        case 9:
                            GetForeignFutProductDetail(ref gvENTXList, tabCommF.SelectedIndex, Exchange, ComName, ComCName);
                            break;
                        case 10:
                            GetForeignFutProductDetail(ref gvCFEList, tabCommF.SelectedIndex, Exchange, ComName, ComCName);
                            break;
                        case 11:
                            GetForeignFutProductDetail(ref gvICE_SGList, tabCommF.SelectedIndex, Exchange, ComName, ComCName);
                            break;
                        case 12:
                            GetForeignFutProductDetail(ref gvKRXList, tabCommF.SelectedIndex, Exchange, ComName, ComCName);
                            break;
                        case 13:
                            GetForeignFutProductDetail(ref gvTFEXList, tabCommF.SelectedIndex, Exchange, ComName, ComCName);
                            break;
                        case 14:
                            GetForeignFutProductDetail(ref gvLMEList, tabCommF.SelectedIndex, Exchange, ComName, ComCName);
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                Function.FillDebugLog("frmCommodity.ForeignProductBase_CellContentClick:" + ex.Message);
            }
        }

        /// <summary>
        /// Option detail grids whose columns have already been styled; a grid in this set is
        /// restyled only when its visible-column set changes.
        /// </summary>
        private HashSet<DataGridView> optDetailInit = new HashSet<DataGridView>();

        /// <summary>
        /// Binds an option detail grid to one product's strike table and styles it. This method
        /// catches no exceptions, so they reach the caller.
        /// </summary>
        private void GetForeignOptProductDetail(ref DataGridView dgvDetail, int TBidx, string exchange, string comName, string comCname)
        {            
            // The strike column's header holds the product currently shown (it is written at the
            // end of this method), so asking again for the same product does nothing.
            if (dgvDetail.RowCount > 0 && dgvDetail.Columns["StrikePrice"].HeaderText==comName)
                return;
            string strExchange = (string)Variables.DDSCExchangeList[TBidx];
            // For exchange CME, the products SO, OG, HXE, LO and ON are queried under NYMEX; every
            // other product keeps the tab's exchange.
            if (strExchange == "CME" && comName == "SO" || strExchange == "CME" && comName == "OG" || strExchange == "CME" && comName == "HXE")
                strExchange = "NYMEX";
            else if (strExchange == "CME" && comName == "LO" || strExchange == "CME" && comName == "ON")
                strExchange = "NYMEX";

            // comYM holds yyyyMM strings, so sorting them as text puts them in date order, and the
            // table builder's column order depends on that order.
            List<string> comYM = quoteCom.GetFProductListOfYM(CommodityFunction.GetMarketExchange(strExchange), MARKET_FLAG.Options, FOREIGN_SESSION.Both, comName);
            comYM.Sort();    
            // The overload stores its table in dtForeignOptionProductDetail at the current options
            // tab index and returns the names of columns that have at least one contract. The
            // DataView below reads that same slot, so it has to come after this call.
            ArrayList ComDetailHead = GetForeignOptProductDetail(CommodityFunction.GetMarketExchange(strExchange), comName, comYM); 
            // With no contracts there are no columns to show, so the grid is unbound and left
            // empty.
            if (ComDetailHead.Count == 0)
            {
                dgvDetail.DataSource = null;
                return;
            }
            // The view sorts rows by ascending strike; a new table is built on each call, so the
            // grid is rebound every time.
            DataView dv = new DataView(dtForeignOptionProductDetail[tabCommO.SelectedIndex],"","StrikePrice",DataViewRowState.CurrentRows);  
            
            dgvDetail.DataSource = dv; 
            
            dgvDetail.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvDetail.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            int commNum = ComDetailHead.Count;
            // Each contract column gets an equal share of the width minus 70 pixels; a 670-pixel
            // grid with six columns gives 100 pixels each.
            int width = Convert.ToInt32((dgvDetail.Width-70)/commNum);
            //check dataview===========================================
             bool ischange = false;
            // ischange becomes true when the grid's column visibility disagrees with the new list:
            // a visible column missing from it, or a hidden column that is in it. The strike
            // column is never compared.
            for (int col = 0; col < dgvDetail.Columns.Count; col++)
            {
                if (dgvDetail.Columns[col].Name == "StrikePrice")
                    continue;
                else if (dgvDetail.Columns[col].Visible)
                {
                    if (ComDetailHead.Contains(dgvDetail.Columns[col].Name))
                        continue;
                    else
                    {
                        ischange = true;
                        break;
                    }
                }
                else
                {
                    if (ComDetailHead.Contains(dgvDetail.Columns[col].Name))
                    {
                        ischange = true;
                        break;
                    }
                }
            }
            //===========================================
            if (optDetailInit.Contains(dgvDetail) == false || ischange)
            {
                // On a grid's first use, or after its column set changed, every column is restyled
                // and shown or hidden according to the list.
                for (int i = 0; i < dgvDetail.Columns.Count; i++)
                {                    
                    dgvDetail.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    dgvDetail.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;

                    if (dgvDetail.Columns[i].Name == "StrikePrice")
                    {
                        dgvDetail.Columns[i].Width = 60;
                        dgvDetail.Columns[i].DefaultCellStyle.BackColor = Color.LightYellow;
                        dgvDetail.Columns[i].DefaultCellStyle.SelectionBackColor = dgvDetail.Columns[i].DefaultCellStyle.BackColor;
                        dgvDetail.Columns[i].DefaultCellStyle.SelectionForeColor = dgvDetail.Columns[i].DefaultCellStyle.ForeColor;                        
                    }
                    else if (ComDetailHead.Contains(dgvDetail.Columns[i].Name) == false)
                    {                       
                        dgvDetail.Columns[i].Visible = false;                        
                    }
                    else
                    {                        
                        dgvDetail.Columns[i].Visible = true;                        
                        // Call columns lie left of the strike column and get ps.BidQtyBackColor;
                        // put columns to its right get ps.AskQtyBackColor.
                        if (i < dgvDetail.Columns.IndexOf(dgvDetail.Columns["StrikePrice"]))
                            dgvDetail.Columns[i].DefaultCellStyle.BackColor = ps.BidQtyBackColor;                            
                        else
                            dgvDetail.Columns[i].DefaultCellStyle.BackColor = ps.AskQtyBackColor;
                        // The header text is the table column's caption, which is the contract's
                        // yyyyMM, read by the same column index from the table.
                        dgvDetail.Columns[i].HeaderText = dtForeignOptionProductDetail[tabCommO.SelectedIndex].Columns[i].Caption;
                        dgvDetail.Columns[i].Width = width;                        
                        // The selection colours equal the normal colours, so a selected cell looks
                        // the same as before.
                        dgvDetail.Columns[i].DefaultCellStyle.SelectionBackColor = dgvDetail.Columns[i].DefaultCellStyle.BackColor;
                        dgvDetail.Columns[i].DefaultCellStyle.SelectionForeColor = Color.Black;                        
                    }
                }
                dgvDetail.Columns["StrikePrice"].Width = 60;
                // After styling, the grid is recorded, so later calls with an unchanged column set
                // skip this block.
                optDetailInit.Add(dgvDetail);
            }

            // Writing the product name into the strike header is what the early-return check at
            // the top compares against.
            dgvDetail.Columns["StrikePrice"].HeaderText = comName;
            dgvDetail.RowTemplate.Height = OptGridRowHeight;
            dgvDetail.Font = OptListfont;
            // When there are more rows than fit in view, the grid scrolls so the middle row sits
            // in the centre; 100 rows with 20 fully shown give a first displayed row of 50 - 10 =
            // 40.
            if (dgvDetail.RowCount > dgvDetail.DisplayedRowCount(true))  
            {
                int idx = Convert.ToInt16(dgvDetail.RowCount / 2);
                int showrow = Convert.ToInt16(dgvDetail.DisplayedRowCount(false) / 2);
                if (idx - showrow > 0)
                    dgvDetail.FirstDisplayedScrollingRowIndex = idx - showrow;
            }
        }

        /// <summary>
        /// 建立國外選擇權的履約價表(dtForeignOptionProductDetail),回傳有合約的欄位名稱
        /// </summary>
        private ArrayList GetForeignOptProductDetail(MARKET_EXCHANGE exchange, string comName, List<string> comYM)
        {
            // Collects the names of columns that received at least one contract, in order of first
            // appearance; the caller shows only these.
            ArrayList ComDetailHead = new ArrayList();
            try
            {
                // A column is named C or P + the year digit + the month code (e.g. C7A, P7M), the
                // form ForeignOptionDetailList_CellMouseClick decodes. Calls run from the far month
                // in to the strike column, puts from the near month out.
                DataTable dt = new DataTable();
                for (int i = comYM.Count - 1; i >= 0; i--)
                    dt.Columns.Add("C" + comYM[i].Substring(3, 1) + Function.GetMonthCode('C', Convert.ToInt32(comYM[i].Substring(4, 2)))).Caption = comYM[i];
                // The strike column is typed Double and becomes the primary key below, so each
                // strike has exactly one row and can be found by its value.
                dt.Columns.Add("StrikePrice", System.Type.GetType("System.Double"));
                for (int i = 0; i < comYM.Count; i++)
                    dt.Columns.Add("P" + comYM[i].Substring(3, 1) + Function.GetMonthCode('P', Convert.ToInt32(comYM[i].Substring(4, 2)))).Caption = comYM[i];
                dt.PrimaryKey = new DataColumn[] { dt.Columns["StrikePrice"] };

                // All option series of the product are fetched for the exchange passed in, which
                // may be the NYMEX mapping made by the caller.
                List<PI40003> series = quoteCom.GetProductList(exchange, MARKET_FLAG.Options, FOREIGN_SESSION.Both, 24, comName);
                for (int i = 0; i < series.Count; i++)
                {
                    // A series record names its product; its month comes from the expiry (yyyyMMdd).
                    string ym = series[i].ExpiredDate.Length >= 6 ? series[i].ExpiredDate.Substring(0, 6) : "";
                    string cp = series[i].CP.ToString();
                    string strike = series[i].StrikePrice.ToString();
                    // Series whose month is not in comYM, or whose CP is neither C nor P, are
                    // skipped, so every column name built below exists in the table.
                    if (!comYM.Contains(ym) || (cp != "C" && cp != "P"))
                        continue;
                    // Strikes are shown times the product's strike factor; the click divides it out
                    // again (GetOptionOriginStrike).
                    double dStrike = Convert.ToDouble(GetOptionMultiplier(exchange, comName, strike));
                    // Rows.Find searches by the primary key, so calls and puts at the same scaled
                    // strike share one row.
                    DataRow row = dt.Rows.Find(dStrike);
                    if (row == null)
                    {
                        row = dt.NewRow();
                        row["StrikePrice"] = dStrike;
                        dt.Rows.Add(row);
                    }
                    // The column name is built the same way as the headers; a put expiring in
                    // 202409 goes to P, then 4, then the month code of 09.
                    string colName = cp + ym.Substring(3, 1) + Function.GetMonthCode(cp[0], Convert.ToInt32(ym.Substring(4, 2)));
                    // The cell holds the two-digit month, which marks that a contract exists at
                    // this strike and month.
                    row[colName] = ym.Substring(4, 2);
                    if (!ComDetailHead.Contains(colName))
                        ComDetailHead.Add(colName);
                }
                // The finished table is stored only after every series has been processed.
                dtForeignOptionProductDetail[tabCommO.SelectedIndex] = dt;
            }
            catch (Exception ex)
            {
                // On failure, the message is logged and the column names gathered so far are still
                // returned.
                Function.FillDebugLog("frmCommodity.GetForeignOptProductDetail:" + ex.Message);
            }
            return ComDetailHead;
        }
    }

    
}
