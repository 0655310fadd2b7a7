/*
 * Builds and shows the product pickers of a commodity selection form. Foreign option products are
 * read from tfcom into dtForeignOptionProductBase. Each domestic tab filters the shared
 * dtProductBase by ComType and ContractType into a five-column grid of product names. Clicking a
 * name loads that product's contracts into the tab's table in dtProductDetail, shown either as a
 * futures list or as a strike-by-month option board. Clicking a contract resolves a CommodityBase,
 * hands it to a delegate and closes the form. Grids and per-tab tables are built on first use and
 * reused, and the last pick is kept in ps so a reopened list reselects it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using TradeCom;
using System.Collections;
using System.Data;
using Intelligence;
using System.Diagnostics;

namespace ixsaFen
{
    /// <summary>
    /// frmCommodity
    /// </summary>
    public partial class frmCommodity : Form
    {
        #region === 取得商品清單及明細 ===

        /// <summary>
        /// 取得國外選擇權商品基本檔(BaseAPI02400)
        /// </summary>
        /// <param name="list1801">交易所代碼與商品代碼清單(以逗號分隔)</param>
        private void GetForeignOptionProductBase(List<string> list1801)
        {
            // Columns are added unconditionally, so the table is expected to have none yet; on a
            // second call the first Add throws and the outer catch logs it without reading any
            // products.
            try
            {
                dtForeignOptionProductBase.Columns.Add("Exchange", System.Type.GetType("System.String"));
                dtForeignOptionProductBase.Columns.Add("DDSCExchange", System.Type.GetType("System.String"));
                dtForeignOptionProductBase.Columns.Add("ComName", System.Type.GetType("System.String"));
                dtForeignOptionProductBase.Columns.Add("DDSCComID", System.Type.GetType("System.String"));
                dtForeignOptionProductBase.Columns.Add("ComType", System.Type.GetType("System.String"));
                dtForeignOptionProductBase.Columns.Add("ComCName", System.Type.GetType("System.String"));
                dtForeignOptionProductBase.Columns.Add("ContractType", System.Type.GetType("System.String"));
                dtForeignOptionProductBase.Columns.Add("Quote", System.Type.GetType("System.Boolean"));
                dtForeignOptionProductBase.Columns.Add("Index", System.Type.GetType("System.Int16"));
                // The key is the pair of exchange and product code, so a repeated pair in list1801
                // makes Rows.Add throw; the per-item catch logs it and the row added first is
                // kept.
                dtForeignOptionProductBase.PrimaryKey = new DataColumn[] { dtForeignOptionProductBase.Columns["Exchange"], dtForeignOptionProductBase.Columns["ComName"] };

                DataRow dr = null;
                Package.PT01805 productbase = null;
                string Exchange = "";
                string ComName = "";
                string DDSCExchange = "";
                string DDSCComId = "";
                // Display order per exchange: each of the first five entries of DDSCExchangeList
                // maps to its product codes in listing order, and a code's position in that list
                // becomes the row's Index.
                Hashtable DDSCOrder = new Hashtable();
                DDSCOrder.Add(Variables.DDSCExchangeList[0], new ArrayList() { "STW", "SIN", "SSG", "SJB", "SSI", "SCN" });
                DDSCOrder.Add(Variables.DDSCExchangeList[1], new ArrayList() { "HSI", "MHI", "HHI", "MCH" });
                DDSCOrder.Add(Variables.DDSCExchangeList[2], new ArrayList() { "ND", "NK", "NQ", "ES", "SP", "MGC", "HG", "SI", "PA", "GC", "PL", "NE", "CD", "E7", "BP", "SF", "AD", "EC", "JY", "M6E", "RP", "RY", "ED", "CL", "HO", "RB", "QM", "NG", "FC", "LH", "LC" });
                DDSCOrder.Add(Variables.DDSCExchangeList[3], new ArrayList() { "C", "W", "S", "ZB", "ZN", "YM" });
                DDSCOrder.Add(Variables.DDSCExchangeList[4], new ArrayList() { "OTX", "OTX1", "OTX2", "OTX4", "OTX5" });
                for (int i = 0; i < list1801.Count; i++)
                {
                    try
                    {
                        // Each entry is "exchange,product"; an entry without a comma throws on
                        // args[1] and is skipped by the per-item catch.
                        string[] args = list1801[i].ToString().Split(',');
                        Exchange = args[0];
                        ComName = args[1];
                        //Bug#0000508: 台股期權商品只有新台幣計價的商品才顯示於報報價面板.
                        if (!Variables.ShowForeignCommodity && (!ComName.StartsWith("OTX")))
                            continue;
                        // Unless foreign commodities are shown, only names beginning with OTX
                        // reach this lookup. A null result means no base record, and the entry is
                        // dropped without logging.
                        productbase = tfcom.GetProductBase(Intelligence.MARKET_KIND.MK_FOREIGN, Exchange, ComName, Intelligence.MARKET_FLAG.MF_NORMAL);
                        if (productbase != null)
                        {
                            DDSCExchange = productbase.DDSCExchange;
                            DDSCComId = productbase.DDSCComID;
                            // Products whose mapped exchange is not in DDSCExchangeList are left
                            // out before the named exclusions below.
                            if (!Variables.DDSCExchangeList.Contains(DDSCExchange))
                                continue;

                            //前面package分派商品後名稱的交易所名稱為CBOT，商品代碼為YG與YI(新舊10Y商品)，而前面設定DDSCExchangeList不會抓到，所以這裡再排除
                            if (DDSCExchange == "CBOT" && (DDSCComId == "YG" || DDSCComId == "YI"))
                                continue;

                            //排除歐洲交易所dax25日電子盤
                            if(DDSCExchange == "EUREX" && DDSCComId == "FSTX")
                                continue;
                            dr = dtForeignOptionProductBase.NewRow();
                            dr["Exchange"] = Exchange;
                            dr["DDSCExchange"] = DDSCExchange;
                            dr["ComName"] = ComName;
                            dr["DDSCComID"] = DDSCComId;
                            // Underscores in the Chinese name become spaces for display.
                            dr["ComCName"] = productbase.ComCName.Replace('_', ' ');
                            dr["ComType"] = productbase.ComType;
                            dr["ContractType"] = productbase.ContractType;
                            // 50 is the fallback position and sorts after every listed code, since
                            // the longest list has 31 entries, so unlisted products follow the
                            // listed ones. For example, a product with DDSCComID MHI under the
                            // exchange whose list is HSI, MHI, HHI, MCH gets Index 1.
                            dr["Index"] = 50;
                            //Bug#0001246: 商品清單需依照所附排序
                            if (DDSCExchange == "COMEX" || DDSCExchange == "NYMEX")
                            {
                                // COMEX and NYMEX products are ranked by the list stored under the
                                // key CME rather than under their own exchange name.
                                if(((ArrayList)DDSCOrder["CME"]).Contains(DDSCComId))
                                    dr["Index"] = ((ArrayList)DDSCOrder["CME"]).IndexOf(DDSCComId);
                            }
                            else
                            {
                                if(((ArrayList)DDSCOrder[DDSCExchange]).Contains(DDSCComId))
                                    dr["Index"] = ((ArrayList)DDSCOrder[DDSCExchange]).IndexOf(DDSCComId);
                            }
                            dtForeignOptionProductBase.Rows.Add(dr);
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failing entry is logged with its stack trace and the loop moves on to
                        // the next one.
                        Function.FillDebugLog("frmCommodity.GetForeignOptionProductBase:" + ex.Message + ex.StackTrace);
                    }
                }
                
            }
            catch (Exception ex)
            {
                Function.FillDebugLog("frmCommodity.GetForeignOptionProductBase1:" + ex.Message);
            }
        }


        /// <summary>
        /// 取得商品明細(BaseAPI02402)
        /// </summary>
        /// <param name="ComName">商品代碼</param>
        /// <param name="isMulti">是否為複式商品</param>
        private void GetFutProductDetail(string ComName, bool isMulti)
        {
            try
            {
                // Each tab owns its own detail table, indexed by tab number, so switching tabs
                // does not disturb another tab's contracts.
                int TableIndex = tabComm.SelectedIndex;

                // Built once per tab with Symbol as the key; later calls keep the columns and only
                // drop the rows.
                if (dtProductDetail[TableIndex] == null)
                {
                    dtProductDetail[TableIndex] = new DataTable();
                    dtProductDetail[TableIndex].Columns.Add("Symbol", System.Type.GetType("System.String"));  //商品ID	[英文碼]
                    dtProductDetail[TableIndex].Columns.Add("ComYM1", System.Type.GetType("System.String"));  //合約年月	[英文碼]
                    dtProductDetail[TableIndex].Columns.Add("ComYM2", System.Type.GetType("System.String"));  //合約年月	[英文碼]
                    dtProductDetail[TableIndex].Columns.Add("ComNameDisplay", System.Type.GetType("System.String"));  //商品顯示代碼	[英文碼]
                    dtProductDetail[TableIndex].PrimaryKey = new DataColumn[] { dtProductDetail[TableIndex].Columns["Symbol"] };
                }
                else
                {
                    dtProductDetail[TableIndex].Clear();
                }

                List<Package.PT01802> ComIdList = new List<Package.PT01802>();
                // All contracts of the product are fetched, both single and multi-leg; the loop
                // keeps only those matching isMulti.
                ComIdList = tfcom.GetProcuctDetailList(ComName);

                DataRow dr = null;
                Package.PT01802 productdetail = null;
                for (int i = 0; i < ComIdList.Count; i++)
                {
                    productdetail = ComIdList[i];
                    // Each ComId is resolved into a CommodityBase to read isMulti, Symbol, the
                    // year-months and the display name.
                    CommodityBase cb = new CommodityBase(tfcom, productdetail.ComId);
                    // isMulti comes from the tab through IsMulti[TableIndex], so a spread tab
                    // lists only combined contracts and a plain tab only single ones.
                    if (isMulti == cb.isMulti)
                    {
                        // Contracts whose Symbol is already in the table are skipped, which keeps
                        // the key unique and keeps the first occurrence.
                        if (!dtProductDetail[TableIndex].Rows.Contains(cb.Symbol))
                        {
                            dr = dtProductDetail[TableIndex].NewRow();
                            dr["Symbol"] = cb.Symbol;
                            dr["ComYM1"] = cb.ComYM1;
                            dr["ComYM2"] = cb.ComYM2;
                            dr["ComNameDisplay"] = cb.ComNameDisplay;
                            dtProductDetail[TableIndex].Rows.Add(dr);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Function.FillDebugLog("frmCommodity.GetProductBase:" + ex.Message + ex.StackTrace);
            }
        }
        /// <summary>
        /// Chooses which products of dtProductBase the selected tab lists and hands that filter to
        /// the grid builder; tab 7 instead builds two name lists for the option strategy manager.
        /// </summary>
        private void SetProductBaseView()
        {
            try
            {

                // The default filter takes both codes from the per-tab arrays ComType and
                // ContractType; the tabs below replace the contract type with a set of codes.
                string filter = "ComType='" + ComType[tabComm.SelectedIndex] + "' and ContractType='" + ContractType[tabComm.SelectedIndex] + "'";
                if (tabComm.SelectedIndex == 1 || tabComm.SelectedIndex == 3)
                {
                    //Bug#0001153: 查價面版 -> 期貨頁次讀不到現貨商品 且 複合選擇權頁次只要讀取期貨和期貨現貨
                    filter = "ComType='" + ComType[tabComm.SelectedIndex] + "' and (ContractType= '1' or ContractType= '4' or ContractType= '6' or ContractType= '7' or ContractType= '8')";
                }
                else if (tabComm.SelectedIndex == 2)
                {
                    // Tab 2 lists contract types 1 and 7 only.
                    filter = "ComType='" + ComType[tabComm.SelectedIndex] + "' and (ContractType= '1' or ContractType= '7')";
                }
                else if (tabComm.SelectedIndex == 4 || tabComm.SelectedIndex == 5 || tabComm.SelectedIndex == 6)
                {
                    // Tabs 4 to 6 list contract types 2 and 3.
                    filter = "ComType='" + ComType[tabComm.SelectedIndex] + "' and (ContractType= '2' or ContractType= '3')";
                }

                //開始報價--當海期時將商品清單另外顯示
                if (tabComm.SelectedIndex == 7)
                {
                    filter = "ComType='" + ComType[tabComm.SelectedIndex] + "' and (ContractType= '1' or ContractType= '7')";
                    // Sorted by Index, so names follow the order set when the product base was
                    // built.
                    DataRow[] drProdBase = dtProductBase.Select(filter, "Index");
                    // Cleared first so that a revisit does not stack a second copy of the names.
                    ListComId1.Clear();
                    for (int i = 0; i < drProdBase.Length; i++)
                    {
                        string comname = drProdBase[i]["ComName"].ToString();
                        string comcname = drProdBase[i]["ComCName"].ToString();
                        // listIndex1 fixes preferred positions by product code. A code found at
                        // position p is inserted at p when the list already holds at least p
                        // names; otherwise, or when the code is not found, the name is appended.
                        // With three names collected, a code at position 1 goes second, while one
                        // at position 5 goes last.
                        int index = listIndex1.IndexOf(comname);

                        if (index < 0 || index > ListComId1.Count)
                        {
                            // The list holds display names (ComCName), not product codes.
                            ListComId1.Add(comcname);// 將要印出的PL1交易的商品ID加進list中。
                        }
                        else
                        {
                            ListComId1.Insert(index, comcname);// 將要印出的PL1交易的商品ID加進list中。
                        }
                    }

                    // The second list takes contract types 2 and 3 of the same ComType, in Index
                    // order, with no preferred positions.
                    string filter2 = "ComType='" + ComType[tabComm.SelectedIndex] + "' and (ContractType= '2' or ContractType= '3')";
                    DataRow[] drProdBase2 = dtProductBase.Select(filter2, "Index");
                    // ListComId2 is cleared here, like ListComId1, so repeated visits to tab 7
                    // rebuild it.
                    ListComId2.Clear();
                    for (int i = 0; i < drProdBase2.Length; i++)
                    {
                        ListComId2.Add(drProdBase2[i]["ComCName"].ToString());// 將要印出的PL1交易的商品ID加進list中。
                    }

                    // A new manager is created on each visit from both lists; gv7 and gv8 then
                    // take their columns from its lists 1 and 2.
                    _OptionManager = new clsOptionManager(tfcom,ListComId1, ListComId2);
                    
                    rbPrice.Checked = true;
                    SetGridCol(ref gv7, _OptionManager.GetComList(1), false);
                    SetGridCol(ref gv8, _OptionManager.GetComList(2), false);
                }
                //下單明細
                else
                {
                    // Tabs 1 to 6 map to grids gv0 to gv5.
                    DataGridView dgv = GetBaseDataGridView(tabComm.SelectedIndex);
                    SetProductBaseView(ref dgv, filter);
                }
            }
            catch (Exception ex)
            {
                Function.FillDebugLog("frmCommodity.SetProductBaseView(1):" + ex.Message);
            }
        }
        /// <summary>
        /// Fills a product grid once. It uses five equal columns with one product name per cell in
        /// row-major order, and it reselects the product remembered in ps and loads that product's
        /// contracts.
        /// </summary>
        private void SetProductBaseView(ref DataGridView dgv, string filter)
        {
            try
            {
                // A grid that already has columns was filled on an earlier visit, so it is left as
                // is, selection included; each grid's product list is therefore read only once.
                if(dgv.Columns.Count > 0)
                    return;

                dgv.Font = FutListfont;
                dgv.RowTemplate.Height = FutGridRowHeight;
                // This uses integer division: a 510-pixel grid gives (510 - 10) / 5 = 100 pixels
                // per column.
                int w = Convert.ToInt32((dgv.Width - 10) / 5);
                
                for (int i = 0; i < 5; i++)
                {
                    // Columns are fixed width and unsortable, so the row-major order of names
                    // stays as filled.
                    dgv.Columns.Add("column" + i.ToString(), "column" + i.ToString());
                    dgv.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                    dgv.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    dgv.Columns[i].Width= w;
                    dgv.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                }

                DataRow[] drProdBase = dtProductBase.Select(filter, "Index");
                // Tab 4, the stock futures tab, is grouped by stock kind instead of laid out flat.
                if (tabComm.SelectedIndex == 4)
                {
                    SetSSFProductBaseView(ref dgv, filter);
                }
                else
                {
                    // Adds enough rows for every product: 12 products give ceiling(12 / 5) = 3
                    // rows, the last holding two names and three empty cells.
                    int rowCount = (int)Math.Ceiling(drProdBase.Length / (decimal)5);
                    if (rowCount > 0)
                        dgv.Rows.Add(rowCount);
                    int Rownum = 0;
                    int ColNum = 0;
                    // OldRowNum and OldColNum keep the matched cell. After the loop, the selection
                    // is cleared unless that cell is the first one, so a remembered product
                    // elsewhere, or no match, leaves no highlight even though its contracts were
                    // loaded.
                    int OldRowNum = -1;
                    int OldColNum = -1;
                    for (int i = 0; i < drProdBase.Length; i++)
                    {
                        // Wraps to the next row after the fifth column, so product i lands at
                        // column i % 5, row i / 5.
                        if (ColNum >= 5) { Rownum++; ColNum = 0; }
                        dgv[ColNum, Rownum].Value = drProdBase[i]["ComCName"].ToString();

                        //Bug#0000768: 確認關閉時,選取的資料是否存在LastCommdotyName裡.
                        if (tabComm.SelectedIndex == ps.LastCommodityKind && drProdBase[i]["ComName"].ToString() == ps.LastCommodityName)
                        {
                            // The product picked last time on this tab is highlighted and its
                            // contract list is loaded right away, so reopening the form shows the
                            // previous choice.
                            OldRowNum = Rownum;
                            OldColNum = ColNum;
                            dgv[ColNum, Rownum].Selected = true;
                            // This call also writes the product back into ps and fires the
                            // commodity callback.
                            GetProductDetail(ref dgv, Rownum, ColNum);
                        }
                        ColNum++;
                    }
                    //Bug#0000771: 只有上次挑選到倒一列第一筆開啟時會反白.
                    if (OldRowNum < 0 || OldRowNum != 0 || OldColNum != 0)
                    {
                        //Bug#0000775: clear當初自訂的選取.
                        dgv.ClearSelection();
                    }
                }
            }
            catch (Exception ex)
            {
                Function.FillDebugLog("frmCommodity.SetProductBaseView(2):" + ex.Message);
            }
        }

        /// <summary>
        /// Builds the stock futures grid as groups: a light-yellow title row for each stock kind,
        /// followed by that kind's products five to a row.
        /// </summary>
        private void SetSSFProductBaseView(ref DataGridView dgv, string filter)
        {
            try
            {
                #region //Bug#0000757: 個股期商品清單還原
                {
                    int Rownum = 0;
                    List<string> list = new List<string>();
                    // Kinds come from tfcom; a null list leaves the grid with columns but no rows.
                    list = tfcom.GetProListAllKind();
                    if (list != null)
                    {
                        for (int i = 0; i < list.Count; i++)
                        {
                            // Rows.Add returns the new row's index, which is passed on so the
                            // group is built below its title.
                            Rownum = dgv.Rows.Add();
                            dgv[0, Rownum].Value = "<< " + list[i].Trim() + " >>";
                            dgv.Rows[Rownum].DefaultCellStyle.BackColor = Color.LightYellow;
                            GetStockFutureByKind(ref dgv, Rownum, list[i], filter);
                        }
                    }
                    list = null;
                    // Clears the default selection on the first title cell. With no rows this
                    // index throws, and the catch below logs it.
                    dgv[0, 0].Selected = false;
                }
                #endregion
            }
            catch (Exception ex)
            {
                Function.FillDebugLog("frmCommodity.SetSSFProductBaseView(3):" + ex.Message);
            }
        }

        /// <summary>
        /// Appends one kind's stock futures under its title row, five names per row, and reselects
        /// the product remembered in ps.
        /// </summary>
        private void GetStockFutureByKind(ref DataGridView dgv, int rowID, string kind, string filter)
        {
            try
            {
                List<Package.PIProList> list = new List<Package.PIProList>();
                // The query field depends on the UI language: English uses the code field, and
                // other languages use the name field.
                if (Variables.UI_Language == "en-US")
                {
                    list = tfcom.GetProListByStockKind(ProListQueryField.pq_left_stkingcode, kind);
                }
                else
                {
                    list = tfcom.GetProListByStockKind(ProListQueryField.pq_left_stkingname, kind);
                }
                
                // ColNum carries across stocks, so products of consecutive stocks share rows; each
                // kind starts again at column 0 on a fresh row.
                int ColNum = 0;
                int OldColNum = -1;
                int OldRowNum = -1;
                if (list != null)
                {
                    for (int i = 0; i < list.Count; i++)
                    {
                        // Matches every product whose code starts with the stock code; for
                        // example, stock code 1234 picks any ComName beginning with 1234.
                        string fltStr = filter + " and ComName like '" + list[i].StockCode + "%'";
                        DataRow[] drProdBase = dtProductBase.Select(fltStr);
                        if (drProdBase.Length > 0)
                        {
                            foreach (DataRow dr in drProdBase)
                            {
                                // A row is added only when a new line of five starts, so rowID
                                // moves from the title row to product rows; 7 products fill one
                                // full row and a second row with two names.
                                if (ColNum == 0)
                                    rowID = dgv.Rows.Add();
                                dgv[ColNum, rowID].Value = dr["ComCName"].ToString();
                                // If several cells match the remembered product, the last one is
                                // the one kept.
                                if (tabComm.SelectedIndex == ps.LastCommodityKind && dr["ComName"].ToString() == ps.LastCommodityName)
                                {
                                    dgv[ColNum, rowID].Selected = true;
                                    OldColNum = ColNum;
                                    OldRowNum = rowID;
                                }

                                ColNum++;

                                if (ColNum == 5)
                                    ColNum = 0;
                            }
                        }
                    }
                }
                // The remembered product's contracts are loaded only when MultiStock is empty;
                // otherwise MultiStock is written into tbStockNo instead.
                if (OldRowNum >= 0)
                {
                    if (MultiStock == "")
                    {
                        GetProductDetail(ref dgv, OldRowNum, OldColNum);
                    }
                    else
                    {
                        tbStockNo.Text = MultiStock;
                    }
                }
                list = null;
            }
            catch (Exception ex)
            {
                Function.FillDebugLog("frmCommodity.SetProductBaseView(3):" + ex.Message);
            }
        }

        /// <summary>
        /// 取得國內頁次的商品清單Grid
        /// </summary>
        /// <param name="tabIndex">tabComm頁次</param>
        private DataGridView GetBaseDataGridView(int tabIndex)
        {
            // Page 0 (near months) has no product list and page 7 (strategies) has its own grids,
            // so the product list of page n is gv(n-1).
            switch (tabIndex)
            {
                case 1: return gv0;
                case 2: return gv1;
                case 3: return gv2;
                case 4: return gv3;
                case 5: return gv4;
                case 6: return gv5;
                // Any index outside 1 to 6 yields null.
                default: return null;
            }
        }

        /// <summary>
        /// 取得點選商品的合約明細,顯示於同頁次的合約清單
        /// </summary>
        private void GetProductDetail(ref DataGridView dgv, int row, int col)
        {
            try
            {
                // Header clicks give -1 for the row or column, and empty cells give null; both
                // leave the current detail untouched.
                if (row < 0 || col < 0 || dgv[col, row].Value == null)
                    return;
                // A cell holds ComCName, which starts with the three-character product code. The
                // "<< kind >>" rows of the stock futures list are titles, not products.
                string ComCName = dgv[col, row].Value.ToString();
                if (ComCName.StartsWith("<<") || ComCName.Length < 3)
                    return;
                // Only the first three characters are used as the product code, whatever the
                // length of the display name.
                string ComName = ComCName.Substring(0, 3);
                int TableIndex = tabComm.SelectedIndex;
                // Detail grids by tab: tab 0 uses gv6List_F and tab n uses gv(n-1)List; a tab
                // index of 7 or above is outside the array and ends in the catch.
                DataGridView dgvDetail = new DataGridView[] { gv6List_F, gv0List, gv1List, gv2List, gv3List, gv4List, gv5List }[TableIndex];

                // The selection and ps are updated, and the callback is notified, before contracts
                // load, so the stored choice stands even if loading fails.
                SelectedRow = row;
                SelectedCol = col;
                ps.LastCommodityKind = TableIndex;
                ps.LastCommodityName = ComName;
                if (Variables.commodityCallBack != null)
                    Variables.commodityCallBack(ps);

                // ComType of the tab decides the layout: 'F' gives a one-column contract list, and
                // anything else gives the option board.
                if (ComType[TableIndex] == 'F')
                {
                    GetFutProductDetail(ComName, IsMulti[TableIndex]);
                    dgvDetail.RowTemplate.Height = FutGridRowHeight;
                    dgvDetail.Font = FutListfont;
                    // Binding builds columns from the table; the key and month columns are hidden
                    // but stay bound, so the click handler can read Symbol.
                    dgvDetail.DataSource = new DataView(dtProductDetail[TableIndex]);
                    dgvDetail.Columns["Symbol"].Visible = false;
                    dgvDetail.Columns["ComYM1"].Visible = false;
                    dgvDetail.Columns["ComYM2"].Visible = false;
                    // The one visible column fills the grid less a 10-pixel margin.
                    dgvDetail.Columns["ComNameDisplay"].Width = dgvDetail.Width - 10;
                    dgvDetail.Columns["ComNameDisplay"].HeaderText = Variables.UI_Language == "en-US" ? "Contract Name" : "商品名稱";
                }
                else
                {
                    // One row a strike: calls left of the strike column, puts right of it. Only the
                    // month and week columns that hold contracts are shown.
                    ArrayList ComDetailHead = GetOptProductDetail(ComName);
                    // An empty list means no contract filled any month column, so the grid is
                    // unbound and left blank.
                    if (ComDetailHead.Count == 0)
                    {
                        dgvDetail.DataSource = null;
                        return;
                    }
                    dgvDetail.RowTemplate.Height = OptGridRowHeight;
                    dgvDetail.Font = OptListfont;
                    // Sorted by strike in ascending order, so lower strikes appear at the top.
                    dgvDetail.DataSource = new DataView(dtProductDetail[TableIndex], "", "StrikePrice", DataViewRowState.CurrentRows);
                    dgvDetail.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    // Leaves 70 pixels for the 60-pixel strike column and the edge; for example,
                    // 770 pixels and 14 shown columns give 50 pixels each.
                    int width = Convert.ToInt32((dgvDetail.Width - 70) / ComDetailHead.Count);
                    // The strike column's position separates calls on the left from puts on the
                    // right.
                    int StrikeIndex = dgvDetail.Columns["StrikePrice"].Index;
                    foreach (DataGridViewColumn column in dgvDetail.Columns)
                    {
                        column.SortMode = DataGridViewColumnSortMode.NotSortable;
                        column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        if (column.Index == StrikeIndex)
                        {
                            // The strike header names the product; DetailList_CellMouseClick reads it.
                            column.HeaderText = ComName;
                            column.Width = 60;
                            column.DefaultCellStyle.BackColor = Color.LightYellow;
                        }
                        else if (ComDetailHead.Contains(column.Name))
                        {
                            column.Visible = true;
                            column.HeaderText = dtProductDetail[TableIndex].Columns[column.Name].Caption;
                            column.Width = width;
                            // Columns left of the strike (calls) take the bid color, and those
                            // right of it (puts) take the ask color.
                            column.DefaultCellStyle.BackColor = column.Index < StrikeIndex ? ps.BidQtyBackColor : ps.AskQtyBackColor;
                        }
                        else
                        {
                            column.Visible = false;
                        }
                        // Selection colors equal the cell colors, so a selected cell does not
                        // change its look.
                        column.DefaultCellStyle.SelectionBackColor = column.DefaultCellStyle.BackColor;
                        column.DefaultCellStyle.SelectionForeColor = Color.Black;
                    }
                    // When not all strikes fit, the middle strikes are scrolled into view.
                    int firstRow = dgvDetail.RowCount / 2 - dgvDetail.DisplayedRowCount(false) / 2;
                    if (dgvDetail.RowCount > dgvDetail.DisplayedRowCount(true) && firstRow > 0)
                        dgvDetail.FirstDisplayedScrollingRowIndex = firstRow;
                }
            }
            catch (Exception ex)
            {
                Function.FillDebugLog("frmCommodity.GetProductDetail:" + ex.Message);
            }
        }

        /// <summary>
        /// 取得商品的近月(單式)合約
        /// </summary>
        private CommodityBase GetFirstMonthCommodity(string ComName)
        {
            // Stays null when the product has no single contract; callers check for that.
            CommodityBase first = null;
            // Lists every contract of the product, single and multi-leg; only single ones take
            // part in the comparison.
            List<Package.PT01802> ComIdList = tfcom.GetProcuctDetailList(ComName);
            for (int i = 0; i < ComIdList.Count; i++)
            {
                CommodityBase cb = new CommodityBase(tfcom, ComIdList[i].ComId);
                // ComYM1 is yyyyMM, so the smallest text is the nearest month.
                if (!cb.isMulti && (first == null || String.Compare(cb.ComYM1, first.ComYM1) < 0))
                    first = cb;
            }
            // For ComYM1 values 202409 and 202406, the 202406 contract is returned; with equal
            // months, the first one listed is kept because the comparison is strict.
            return first;
        }

        /// <summary>
        /// 取得近月合約的月份(以台指期TXF為準)
        /// </summary>
        private string GetFirstContractMonth()
        {
            // The near month of TXF stands for the whole domestic option board here.
            CommodityBase cb = GetFirstMonthCommodity("TXF");
            // Without a usable TXF contract, today's month is used without padding, so June gives
            // "6".
            if (cb == null || cb.ComYM1.Length < 6)
                return DateTime.Today.Month.ToString();
            // Characters 4 and 5 of yyyyMM are the month, so "202406" gives "06";
            // GetOptProductDetail parses the result as a number, so padding does not matter there.
            return cb.ComYM1.Substring(4, 2);
        }

        /// <summary>
        /// 近月期貨: 每項期貨商品的近月合約,每列ListColumns個
        /// </summary>
        private void SetGv6List()
        {
            try
            {
                // Built once, like the product lists of the other pages.
                if (dtFirstMonthProduct != null)
                    return;
                // Two columns: Symbol for the click handler and ComNameDisplay for the cell text.
                dtFirstMonthProduct = new DataTable();
                dtFirstMonthProduct.Columns.Add("Symbol", System.Type.GetType("System.String"));
                dtFirstMonthProduct.Columns.Add("ComNameDisplay", System.Type.GetType("System.String"));
                // The futures of page 1 (期貨), in the same order.
                string filter = "ComType='F' and (ContractType= '1' or ContractType= '4' or ContractType= '6' or ContractType= '7' or ContractType= '8')";
                // Uses the same filter and Index order as the tab 1 list, so the near-month grid
                // follows that order.
                DataRow[] drProdBase = dtProductBase.Select(filter, "Index");
                for (int i = 0; i < drProdBase.Length; i++)
                {
                    // Products without a single contract are skipped and no cell is left for them,
                    // so table row i stays aligned with cell i.
                    CommodityBase cb = GetFirstMonthCommodity(drProdBase[i]["ComName"].ToString());
                    if (cb != null)
                        dtFirstMonthProduct.Rows.Add(cb.Symbol, cb.ComNameDisplay);
                }
                // Cells fill left to right, ListColumns a row; DetailList_CellMouseClick maps a
                // cell back to its row of dtFirstMonthProduct the same way.
                int rowCount = (int)Math.Ceiling(dtFirstMonthProduct.Rows.Count / (decimal)ListColumns);
                if (rowCount > 0)
                    gv6List_F.Rows.Add(rowCount);
                for (int i = 0; i < dtFirstMonthProduct.Rows.Count; i++)
                {
                    // Item i goes to column i % ListColumns, row i / ListColumns; with ListColumns
                    // 5, item 7 lands at column 2, row 1.
                    gv6List_F[i % ListColumns, i / ListColumns].Value = dtFirstMonthProduct.Rows[i]["ComNameDisplay"].ToString();
                }
                // Removes the default selection of the first cell.
                gv6List_F.ClearSelection();
            }
            catch (Exception ex)
            {
                Function.FillDebugLog("frmCommodity.SetGv6List:" + ex.Message);
            }
        }


        #endregion

        #region === Events ===

        /// <summary>
        /// Saves settings after the form closes.
        /// </summary>
        private void frmCommodity_FormClosed(object sender, FormClosedEventArgs e)
        {
            SaveSetting();
        }
        private void tabComm_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Tab 0 builds the near-month grid; every other tab goes through SetProductBaseView.
            // Its grid builder returns early once a grid is filled, while tab 7 rebuilds its lists
            // on each visit.
            if(tabComm.SelectedIndex == 0)
            {
                SetGv6List();
            }
            else
            {
                SetProductBaseView();
            }
            // Stock tabs put the cursor in their stock number box so a code can be typed at once.
            if (tabComm.SelectedIndex == 4)
                tbStockNo.Focus();
            else if (tabComm.SelectedIndex == 5)
                txtStockNo_gv4.Focus();
            else if (tabComm.SelectedIndex == 6)
                txtStockNo_gv5.Focus();
        }
        /// <summary>
        /// Handles clicks in the product grids; GetProductDetail ignores headers, empty cells and
        /// title rows.
        /// </summary>
        private void ProductBase_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                DataGridView dgv = (DataGridView)sender;
                GetProductDetail(ref dgv, e.RowIndex, e.ColumnIndex);
            }
            catch(Exception ex)
            {
                Function.FillDebugLog("frmCommodity.ProductBase_CellContentClick:" + ex.Message);
            }
        }
        /// <summary>
        /// 點選國內合約: 回呼商品代碼(或CommodityBase)後關閉視窗。期貨清單讀Symbol欄;選擇權表
        /// 由點選的欄決定月份(週別)及買賣權,由列決定履約價。
        /// </summary>
        private void DetailList_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // Header clicks carry -1 and are ignored, as are empty cells, including the blank
                // tail of a last row.
                if ((e.RowIndex < 0) || (e.ColumnIndex < 0))
                    return;
                DataGridView dgvTmp = (DataGridView)sender;
                if (dgvTmp[e.ColumnIndex, e.RowIndex].Value == null || dgvTmp[e.ColumnIndex, e.RowIndex].Value == System.DBNull.Value)
                    return;

                string fullComID = "";
                // The near-month grid is not bound, so its cell is mapped back to
                // dtFirstMonthProduct by the same row-major order used to fill it: with
                // ListColumns 5, row 1, column 2 is table row 7.
                if (dgvTmp == gv6List_F)
                {
                    fullComID = dtFirstMonthProduct.Rows[e.RowIndex * ListColumns + e.ColumnIndex]["Symbol"].ToString();
                }
                else if (ComType[tabComm.SelectedIndex] == 'F')
                {
                    // Futures lists read the hidden Symbol column of the clicked row, whichever
                    // column was clicked.
                    fullComID = dgvTmp["Symbol", e.RowIndex].Value.ToString();
                }
                else
                {
                    // The strike column itself holds no contract.
                    if (dgvTmp.Columns[e.ColumnIndex].Name == "StrikePrice")
                        return;
                    // Columns are named month code + "M", or month code + "W" + week digit; the
                    // month code also tells a call (A-L) from a put (M-X).
                    string colName = dgvTmp.Columns[e.ColumnIndex].DataPropertyName;
                    char cMonthCode = colName[0];
                    char cCP = Function.CallPutDecode(cMonthCode);
                    bool weekly = colName[1] == 'W';
                    // The product code comes from the strike header set in GetProductDetail.
                    string comName = dgvTmp.Columns["StrikePrice"].HeaderText;
                    // A weekly series trades under its own code, e.g. TX1 for week 1 of TXO.
                    if (weekly)
                        comName = comName.Substring(0, 2) + colName[2];
                    // The year comes from Function.GetComYear, and the month number is padded to
                    // two digits, so 6 gives "06".
                    string comYM = Function.GetComYear(cMonthCode.ToString(), weekly) + Function.GetMonthNumber(cCP, cMonthCode).ToString("00");
                    double dStrike = Convert.ToDouble(dgvTmp["StrikePrice", e.RowIndex].Value);
                    // Resolves the contract on TIMEX from code, year-month, call or put and
                    // strike, and takes its Symbol.
                    fullComID = CommodityFunction.GetCommodityBase(tfcom, "TIMEX", comName, comYM, cCP, dStrike).Symbol;
                }

                // Every branch ends here, where the symbol is resolved again into a full
                // CommodityBase.
                CommodityBase cBase = CommodityFunction.GetCommodityBase(tfcom, "TIMEX", fullComID);
                // CommodityDelegate, which takes only the symbol, wins when both delegates are
                // set; the form closes even when neither is set.
                if (CommodityDelegate != null)
                {
                    CommodityDelegate(cBase.Symbol);
                }
                else if (CommodityInfoDelegate != null)
                {
                    CommodityInfoDelegate(cBase);
                }
                this.Close();
            }
            catch (Exception ex)
            {
                // On any failure the form stays open and the error is logged.
                Function.FillDebugLog("frmCommodity.DetailList_CellMouseClick:" + ex.Message);
            }
        }
        /// <summary>
        /// Fills the tab's detail table as an option board, with one row per strike and one column
        /// per month or weekly series. It returns the names of the columns that received contracts,
        /// and GetProductDetail shows only those.
        /// </summary>
        private ArrayList GetOptProductDetail(string ComName)
        {
            ArrayList ComMonth = new ArrayList();

            // Set when a cached board was copied in, which skips the rebuild below.
            bool DataOK = false;
            int TableIndex = tabComm.SelectedIndex;
            //特殊處理futureDOL_Option 每次都要處理
            if(ComName == "TXO" && Variables.dtTXO != null && tabComm.SelectedIndex == 2)
            {
                // On tab 2, the cached board of these eight products is copied into the tab and
                // replaces whatever table the tab held, so later Clear calls on the tab do not
                // touch the cache.
                dtProductDetail[TableIndex] = Variables.dtTXO.Copy();
                DataOK = true;
            }
            if (ComName == "GTO" && Variables.dtGTO != null && tabComm.SelectedIndex == 2)
            {
                dtProductDetail[TableIndex] = Variables.dtGTO.Copy();
                DataOK = true;
            }
            if (ComName == "TEO" && Variables.dtTEO != null && tabComm.SelectedIndex == 2)
            {
                dtProductDetail[TableIndex] = Variables.dtTEO.Copy();
                DataOK = true;
            }
            if (ComName == "TFO" && Variables.dtTFO != null && tabComm.SelectedIndex == 2)
            {
                dtProductDetail[TableIndex] = Variables.dtTFO.Copy();
                DataOK = true;
            }
            if (ComName == "TGO" && Variables.dtTGO != null && tabComm.SelectedIndex == 2)
            {
                dtProductDetail[TableIndex] = Variables.dtTGO.Copy();
                DataOK = true;
            }
            if (ComName == "XIO" && Variables.dtXIO != null && tabComm.SelectedIndex == 2)
            {
                dtProductDetail[TableIndex] = Variables.dtXIO.Copy();
                DataOK = true;
            }
            if (ComName == "RHO" && Variables.dtRHO != null && tabComm.SelectedIndex == 2)
            {
                dtProductDetail[TableIndex] = Variables.dtRHO.Copy();
                DataOK = true;
            }
            if (ComName == "RTO" && Variables.dtRTO != null && tabComm.SelectedIndex == 2)
            {
                dtProductDetail[TableIndex] = Variables.dtRTO.Copy();
                DataOK = true;
            }

            try
            {
                if (DataOK)
                {
                    // The column list returned with a cached board is the one stored in OptionAL;
                    // without an entry the list is empty and the grid is left blank.
                    if (Variables.OptionAL.ContainsKey(ComName))
                    {
                        ComMonth = Variables.OptionAL[ComName]; //Has Data(OK)
                    }
                    return ComMonth;
                }

                // The near month is 1 to 12; tempF is the month before it, with January wrapping
                // to 12.
                int iMonth = System.Convert.ToInt32(GetFirstContractMonth());
                int tempF = iMonth == 1 ? 12 : iMonth - 1;
                // The layout is built only on the tab's first call, from the near month at that
                // moment; later calls keep it and only clear the rows.
                if (dtProductDetail[TableIndex] == null)
                {
                    dtProductDetail[TableIndex] = new DataTable();
                    // String comparisons on this table's data are case-sensitive.
                    dtProductDetail[TableIndex].CaseSensitive = true;
                    // Call month codes: by the captions below, index 0 is January and index 11 is
                    // December.
                    ArrayList ComMonthList = Function.GetMonthCodeList('C');
                    char Month = ' ';
                    // Call side, moving left away from the strike: for iMonth 6 this adds 05, 04,
                    // 03, 02, 01. The near month is skipped here because it is placed next to the
                    // strike.
                    for (int i = tempF - 1; i >= 0; i--)
                    {
                        if (i != iMonth - 1)
                        {
                            Month = (char)ComMonthList[i];
                            dtProductDetail[TableIndex].Columns.Add(Month + "M", System.Type.GetType("System.String"));
                            dtProductDetail[TableIndex].Columns[Month + "M"].Caption = ((int)(i + 1)).ToString("00");
                        }
                    }


                    // Then the later months from December down: for iMonth 6, that is 12, 11, 10,
                    // 09, 08, 07. For January the first loop already covered 12 to 02, so this
                    // part is skipped.
                    if (tempF != 12)
                    {
                        for (int i = 11; i > iMonth - 1; i--)
                        {
                            Month = (char)ComMonthList[i];
                            dtProductDetail[TableIndex].Columns.Add(Month + "M", System.Type.GetType("System.String"));
                            dtProductDetail[TableIndex].Columns[Month + "M"].Caption = ((int)(i + 1)).ToString("00");
                        }
                    }

                    // The near month and its weekly series W1, W2, W4 and W5 sit just left of the
                    // strike.
                    Month = (char)ComMonthList[iMonth - 1];
                    dtProductDetail[TableIndex].Columns.Add(Month + "M", System.Type.GetType("System.String"));
                    dtProductDetail[TableIndex].Columns[Month + "M"].Caption = iMonth.ToString("00");
                    dtProductDetail[TableIndex].Columns.Add(Month + "W1", System.Type.GetType("System.String"));
                    dtProductDetail[TableIndex].Columns[Month + "W1"].Caption = iMonth.ToString("00") + "W1";
                    dtProductDetail[TableIndex].Columns.Add(Month + "W2", System.Type.GetType("System.String"));
                    dtProductDetail[TableIndex].Columns[Month + "W2"].Caption = iMonth.ToString("00") + "W2";
                    dtProductDetail[TableIndex].Columns.Add(Month + "W4", System.Type.GetType("System.String"));
                    dtProductDetail[TableIndex].Columns[Month + "W4"].Caption = iMonth.ToString("00") + "W4";
                    dtProductDetail[TableIndex].Columns.Add(Month + "W5", System.Type.GetType("System.String"));
                    dtProductDetail[TableIndex].Columns[Month + "W5"].Caption = iMonth.ToString("00") + "W5";

                    // Weeks 4 and 5 of the previous month use the letter just before the
                    // near-month code and are captioned with that month, for example 05W4 and 05W5
                    // for June; January uses December's code instead.
                    if (iMonth != 1)
                    {
                        dtProductDetail[TableIndex].Columns.Add(((char)(Month - 1)) + "W4", System.Type.GetType("System.String"));
                        dtProductDetail[TableIndex].Columns[((char)(Month - 1)) + "W4"].Caption = ((int)(iMonth - 1)).ToString("00") + "W4";
                        dtProductDetail[TableIndex].Columns.Add(((char)(Month - 1)) + "W5", System.Type.GetType("System.String"));
                        dtProductDetail[TableIndex].Columns[((char)(Month - 1)) + "W5"].Caption = ((int)(iMonth - 1)).ToString("00") + "W5";
                    }
                    else
                    {
                        Month = (char)ComMonthList[11];
                        dtProductDetail[TableIndex].Columns.Add(Month + "W4", System.Type.GetType("System.String"));
                        dtProductDetail[TableIndex].Columns[Month + "W4"].Caption = "12W4";
                        dtProductDetail[TableIndex].Columns.Add(Month + "W5", System.Type.GetType("System.String"));
                        dtProductDetail[TableIndex].Columns[Month + "W5"].Caption = "12W5";
                    }


                    //Bug#0000518
                    dtProductDetail[TableIndex].Columns.Add("StrikePrice", System.Type.GetType("System.Double"));

                    //加入Put的月份和周數放到第一欄
                    ComMonthList = Function.GetMonthCodeList('P');
                    // The put side mirrors the call side outward from the strike: previous-month
                    // weeks, near-month weeks and month, then later months, then earlier ones.
                    Month = (char)ComMonthList[iMonth - 1];
                    if (iMonth != 1)
                    {
                        dtProductDetail[TableIndex].Columns.Add(((char)(Month - 1)) + "W5", System.Type.GetType("System.String"));
                        dtProductDetail[TableIndex].Columns[((char)(Month - 1)) + "W5"].Caption = ((int)(iMonth - 1)).ToString("00") + "W5";
                        dtProductDetail[TableIndex].Columns.Add(((char)(Month - 1)) + "W4", System.Type.GetType("System.String"));
                        dtProductDetail[TableIndex].Columns[((char)(Month - 1)) + "W4"].Caption = ((int)(iMonth - 1)).ToString("00") + "W4";
                    }
                    else
                    {
                        dtProductDetail[TableIndex].Columns.Add(ComMonthList[11].ToString() + "W5", System.Type.GetType("System.String"));
                        dtProductDetail[TableIndex].Columns[ComMonthList[11].ToString() + "W5"].Caption = "12W5";
                        dtProductDetail[TableIndex].Columns.Add(ComMonthList[11].ToString() + "W4", System.Type.GetType("System.String"));
                        dtProductDetail[TableIndex].Columns[ComMonthList[11].ToString() + "W4"].Caption = "12W4";
                    }
                    {
                        dtProductDetail[TableIndex].Columns.Add(((char)(Month)) + "W5", System.Type.GetType("System.String"));
                        dtProductDetail[TableIndex].Columns[((char)(Month)) + "W5"].Caption = ((int)(iMonth)).ToString("00") + "W5";
                        dtProductDetail[TableIndex].Columns.Add(((char)(Month)) + "W4", System.Type.GetType("System.String"));
                        dtProductDetail[TableIndex].Columns[((char)(Month)) + "W4"].Caption = ((int)(iMonth)).ToString("00") + "W4";
                        dtProductDetail[TableIndex].Columns.Add(((char)(Month)) + "W2", System.Type.GetType("System.String"));
                        dtProductDetail[TableIndex].Columns[((char)(Month)) + "W2"].Caption = ((int)(iMonth)).ToString("00") + "W2";
                        dtProductDetail[TableIndex].Columns.Add(((char)(Month)) + "W1", System.Type.GetType("System.String"));
                        dtProductDetail[TableIndex].Columns[((char)(Month)) + "W1"].Caption = ((int)(iMonth)).ToString("00") + "W1";
                        dtProductDetail[TableIndex].Columns.Add(((char)(Month)) + "M", System.Type.GetType("System.String"));
                        dtProductDetail[TableIndex].Columns[((char)(Month)) + "M"].Caption = ((int)(iMonth)).ToString("00");
                    }
                    // For iMonth 6 this adds 07 to 12, and the next loop adds 01 to 05; with
                    // iMonth 1 it adds 02 to 12 and the next loop is skipped. Each side ends with
                    // 18 columns, 37 in all with the strike.
                    for (int iLoop2 = iMonth; iLoop2 < 12; iLoop2++)
                    {
                        Month = (char)ComMonthList[iLoop2];

                        dtProductDetail[TableIndex].Columns.Add(Month + "M", System.Type.GetType("System.String"));
                        dtProductDetail[TableIndex].Columns[Month + "M"].Caption = ((int)(iLoop2 + 1)).ToString("00");
                    }
                    if (iMonth != 1)
                    {
                        for (int i = 0; i < tempF; i++)
                        {
                            Month = (char)ComMonthList[i];
                            dtProductDetail[TableIndex].Columns.Add(Month + "M", System.Type.GetType("System.String"));
                            dtProductDetail[TableIndex].Columns[Month + "M"].Caption = (i + 1).ToString("00");
                        }
                    }
                    // The strike is the key, so Rows.Find in the fill loop puts all contracts of
                    // one strike onto one row.
                    dtProductDetail[TableIndex].PrimaryKey = new DataColumn[] { dtProductDetail[TableIndex].Columns["StrikePrice"] };
                }
                else
                {
                    dtProductDetail[TableIndex].Clear();
                }

                List<string> ComIdList = new List<string>();
                ComIdList.Add(ComName);
                // For TXO the weekly products are added: option base rows of contract type 1 whose
                // code begins with TX, other than TXO itself, in Index order.
                if (ComName == "TXO")
                {
                    //加入周選擇權
                    string fltStr = "ComType = 'O' and ContractType = '1'";
                    DataRow[] dr = dtProductBase.Select(fltStr, "Index");
                    if (dr != null)
                    {
                        for (int i = 0; i < dr.Length; i++)
                        {
                            if (dr[i]["ComName"].ToString() == "TXO")
                                continue;
                            if (dr[i]["ComName"].ToString().StartsWith("TX"))
                                ComIdList.Add(dr[i]["ComName"].ToString());
                        }
                    }
                }
                List<Package.PT01802> CPTemp = new List<Package.PT01802>();
                for (int i = 0; i < ComIdList.Count; i++)
                {
                    CPTemp = tfcom.GetProcuctDetailList(ComIdList[i]);
                    DataRow drTemp = null;
                    Package.PT01802 product = null;
                    for (int j = 0; j < CPTemp.Count; j++)
                    {
                        product = CPTemp[j];
                        // Each contract is resolved on TIMEX to read its strike, its call or put
                        // side and its symbol.
                        CommodityBase cb = new CommodityBase(tfcom, "TIMEX",product.ComId);

                        //Bug#0000518:DataRow新增[StrikePrice]值
                        drTemp = dtProductDetail[TableIndex].Rows.Find(cb.ComStrikePrice);
                        // A new strike gets a new row; later contracts at the same strike fill
                        // other cells of that row.
                        if (drTemp == null)
                        {
                            drTemp = dtProductDetail[TableIndex].NewRow();
                            drTemp["StrikePrice"] = cb.ComStrikePrice;
                            dtProductDetail[TableIndex].Rows.Add(drTemp);
                        }
                        char ComM = cb.Symbol[cb.Symbol.Length - 2];    //月份碼由後面數來
                        char OW = cb.Symbol[2];                // O: V: A: B:
                        // Month number from the month code and the call or put side; for example,
                        // 6 for a June contract.
                        int iTemp = Function.GetMonthNumber(cb.ComCP, ComM);
                        string strColName = "";
                        // A third symbol character of 'O' or 'A' marks a monthly contract, stored
                        // as the bare month number, such as "6", in column code + M.
                        if (OW == 'O' || OW == 'A')
                        {
                            try
                            {
                                drTemp[ComM + "M"] = iTemp.ToString();
                                strColName = ComM + "M";
                            }
                            catch(Exception ex1)
                            {
                                Function.FillDebugLog("frmCommodity.GetOptProductDetail:" + ex1.Message + " " + ex1.StackTrace.ToString());
                            }
                        }
                        else if (OW == '1' || OW == '2' || OW == '4' || OW == '5')
                        {
                            try
                            {
                                // Weekly contracts store month and week, such as "6W2", in column
                                // code + W + digit. A column missing from the layout throws here
                                // and is logged, leaving that contract off the board.
                                drTemp[ComM + "W" + OW] = iTemp + "W" + OW;
                                strColName = ComM + "W" + OW;
                            }
                            catch (Exception ex1)
                            {
                                Function.FillDebugLog("frmCommodity.GetOptProductDetail:" + ex1.Message + " " + ex1.StackTrace.ToString());
                            }
                        }
                        else
                            Function.FillMsgLog(cb.Symbol + "資料不存在");

                        // Each filled column name is listed once, in the order it is first met.
                        if (!ComMonth.Contains(strColName))
                            ComMonth.Add(strColName);
                    }
                }
            }
            catch(Exception ex)
            {
                Function.FillDebugLog("frmCommodity.GetOptProductDetail:" + ex.Message + " " + ex.StackTrace.ToString());
            }

            // Tab 2 saves a copy of the built board for these eight products, so the next pick
            // reuses it; the copy is made even after a logged failure.
            if (ComName == "TXO" && tabComm.SelectedIndex == 2)
            {
                Variables.dtTXO = new DataTable();
                Variables.dtTXO = dtProductDetail[TableIndex].Copy();
            }
            if (ComName == "GTO" && tabComm.SelectedIndex == 2)
            {
                Variables.dtGTO = new DataTable();
                Variables.dtGTO = dtProductDetail[TableIndex].Copy();
            }
            if (ComName == "TEO" && tabComm.SelectedIndex == 2)
            {
                Variables.dtTEO = new DataTable();
                Variables.dtTEO = dtProductDetail[TableIndex].Copy();
            }
            if (ComName == "TFO" && tabComm.SelectedIndex == 2)
            {
                Variables.dtTFO = new DataTable();
                Variables.dtTFO = dtProductDetail[TableIndex].Copy();
            }
            if (ComName == "TGO" && tabComm.SelectedIndex == 2)
            {
                Variables.dtTGO = new DataTable();
                Variables.dtTGO = dtProductDetail[TableIndex].Copy();
            }
            if (ComName == "XIO" && tabComm.SelectedIndex == 2)
            {
                Variables.dtXIO = new DataTable();
                Variables.dtXIO = dtProductDetail[TableIndex].Copy();
            }
            if (ComName == "RHO" && tabComm.SelectedIndex == 2)
            {
                Variables.dtRHO = new DataTable();
                Variables.dtRHO = dtProductDetail[TableIndex].Copy();
            }
            if (ComName == "RTO" && tabComm.SelectedIndex == 2)
            {
                Variables.dtRTO = new DataTable();
                Variables.dtRTO = dtProductDetail[TableIndex].Copy();
            }

            // OptionAL keeps the first list stored for each product, and this code never replaces
            // it; the stored list is the same object returned here.
            if (!Variables.OptionAL.ContainsKey(ComName))
            {
                ArrayList temp = new ArrayList();
                temp = ComMonth;
                Variables.OptionAL.Add(ComName, temp);
            }
            return ComMonth;
        }
        #endregion
    }
}
