using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ixsaFen;
using Intelligence;

namespace ZalnoDor.Query
{
    public class frmTradeList : LanverelQueryWin
    {
        private string argAccount;
        private string argQueryStatus;
        private string argMarket;
        private string argAreaCode;
        private DataView dvWorking;
        private System.ComponentModel.IContainer components;
        private GroupBox gp_OrderStatus;
        private RadioButton rdWorking;
        private RadioButton rdMatchAll;
        private RadioButton rdAll;
        private Button btmDelAll;
        private Button btnTopMost;
        private Button btnColorSetting;

        #region 程式起始處區
        public frmTradeList(string fullAccount, string market, string queryStatus, string areaCode)
        {
            InitializeComponent();

            ConfigFile = "TradeList.xml";
            ExportName = Variables.UI_Language == "en-US" ? "WorkingBook" : "委回";

            argAccount = fullAccount;
            argQueryStatus = queryStatus;
            argMarket = market;
            argAreaCode = areaCode;

            this.SettingFont = PublicVar.ps.TradeListFont;

            HideColoumn.Add("Mark");
            HideColoumn.Add("Delete");
            HideColoumn.Add("Reduction");
            HideColoumn.Add("Modify");
            HideColoumn.Add("OrderPrice");
        }

        private void frmTradeForm_Load(object sender, EventArgs e)
        {
            try
            {
                if (Variables.UI_Language == "en-US")
                {
                    cboAreaCode.Location = new Point(50, 6);
                    cboAreaCode.Width = 80;
                }

                GlobalFunction.FillAccountToComboBoxAll(this.cboAccounts);
                this.splitContainer2.Panel2.Hide();

                PublicVar.onTradeListActNoChange += new PublicVar.TradeListActNoChangeHandle(this.PublicVar_onTradeListActNoChange);
                PublicVar.onOMReconeryStart += PublicVar_onOMReconeryStart;
                PublicVar.onOMReconeryStop += PublicVar_onOMReconeryStop;

                dgvData.CellPainting += dgvData_CellPainting;
                dgvData.CellClick += dgvData_CellClick;
                dgvData.RowsAdded += dgvData_RowsAdded;
                PublicVar.frmTradeListCount++;
                // 系統廣播的監聽
                PublicVar.onSystemBoardCasting += PublicVar_onSystemBoardCasting;
                dgvWorkingInit();
                ReadColumnSetting();

                if (argAccount == null)
                {
                    if (ReadWindowSetting())
                        this.SetQueryStatus(this.QueryStatus);
                    else
                    {
                        SetAccounts(0);
                        SetMarket("A");
                        SetQueryStatus("rdWorking");
                    }
                }
                else
                {
                    SetAccounts(argAccount);
                    SetMarket(argMarket);
                    SetQueryStatus(argQueryStatus);
                    if (argAreaCode == "O")
                        cboAreaCode.SelectedIndex = 1;
                }

                SetDataSource();
                dgvData.Columns["OrderPrice"].Visible = false;

            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog(this.Name + ".Load:" + ex.Message);
            }
        }

        private void PublicVar_onSystemBoardCasting(PublicVar.BoardCastingKind kind, string msg)
        {
            switch (kind)
            {
                case PublicVar.BoardCastingKind.NewAccountAdded:
                    this.Invoke((MethodInvoker)(() =>
                    {
                        this.cboAccounts.DataSource = null;
                        this.cboAccounts.Items.Clear();
                        GlobalFunction.FillAccountToComboBox(this.cboAccounts);
                    }));
                    break;
            }
        }

        private void SetQueryStatus(string queryStatus)
        {
            try
            {
                switch (queryStatus)
                {
                    case "rdAll":
                        this.rdAll.Checked = true;
                        this.rdAll_Click(null, null);
                        break;
                    case "rdWorking":
                        this.rdWorking.Checked = true;
                        this.rdWorking_Click(null, null);
                        break;
                    case "rdMatchAll":
                        this.rdMatchAll.Checked = true;
                        this.rdMatchAll_Click(null, null);
                        break;
                    default:
                        this.rdWorking_Click(null, null);
                        break;
                }
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog(this.Name + ".SetQueryStatus:" + ex.Message);
            }
        }

        private void dgvData_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            dgvData.FirstDisplayedScrollingRowIndex = 0;
        }

        private void dgvData_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex > -1)
                {
                    if (this.dgvData.Columns[e.ColumnIndex].Name == "Delete")
                    {
                        if (dgvData.Rows[e.RowIndex].Cells["LeaveQty"].Value == null)
                            return;

                        if (!dgvData.Rows[e.RowIndex].Cells["LeaveQty"].Value.Equals(0))
                        {
                            string company = dgvData.Rows[e.RowIndex].Cells["Company"].Value.ToString();
                            string orderNo = dgvData.Rows[e.RowIndex].Cells["OrderNo"].Value.ToString();
                            string comID = dgvData.Rows[e.RowIndex].Cells["ComID"].Value.ToString();
                            string actNo = dgvData.Rows[e.RowIndex].Cells["ActNo"].Value.ToString();
                            string bs = dgvData.Rows[e.RowIndex].Cells["BS"].Value.ToString();
                            string trader = dgvData.Rows[e.RowIndex].Cells["Trader"].Value.ToString();
                            PublicVar.tct.CancelByOrderNo(company, actNo, trader, orderNo, comID, bs);
                        }
                    }
                    else if (this.dgvData.Columns[e.ColumnIndex].Name == "Reduction")
                    {
                        if (!dgvData.Rows[e.RowIndex].Cells["LeaveQty"].Value.Equals(0))
                        {
                            int top = this.Top + this.splitContainer1.Panel1.Height + this.dgvData.ColumnHeadersHeight + 50;
                            int rowOffset = e.RowIndex - this.dgvData.FirstDisplayedScrollingRowIndex;
                            top += rowOffset * this.dgvData.RowTemplate.Height;
                            frmDeleteQty frm = new frmDeleteQty(PublicVar.tct.TradeChangeQty, dgvData.Rows[e.RowIndex], top,
                               this.Left);
                            frm.ShowDialog(this);
                        }
                    }
                    else if (this.dgvData.Columns[e.ColumnIndex].Name == "Modify")
                    {
                        if (!dgvData.Rows[e.RowIndex].Cells["Modify"].Value.Equals(0))
                        {
                            string comid = dgvData.Rows[e.RowIndex].Cells["ComID"].Value.ToString();
                            string exg = dgvData.Rows[e.RowIndex].Cells["Exchange"].Value.ToString();
                            CommodityBase commod = CommodityFunction.GetCommodityBase(PublicVar.tct.tfcom, exg, comid);
                            if (commod != null)
                            {
                                frmChangePriceDialog frm = new frmChangePriceDialog(this.dgvData.PointToScreen(this.dgvData.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false).Location), comid, exg, commod);
                                if (frm.ShowDialog() == DialogResult.OK)
                                {
                                    OrderObject newOrder;
                                    double price = frm._returnPrice;
                                    DataRow dr = (this.dgvData.Rows[e.RowIndex].DataBoundItem as DataRowView).Row;
                                    string aCompany = dr["Company"].ToString();
                                    string aActno = dr["ActNo"].ToString();
                                    string aTrader = dr["Trader"].ToString();
                                    ushort leaveQty = 0;
                                    ushort.TryParse(dr["LeaveQty"].ToString(), out leaveQty);

                                    newOrder = new OrderObject(ORDER_TYPE.GENERAL_ORDER_PRICE_CHANGE, aCompany, aActno, aTrader);
                                    newOrder.GetOrigOrder(dr);
                                    newOrder.Price = (decimal.Divide(Convert.ToDecimal(price), commod.PriceMultiplier));

                                    if (exg != "TIMEX")
                                    {
                                        newOrder.Qty = leaveQty;
                                    }
                                    if (frm._tif != "R" && price == 0)
                                    {
                                        newOrder.SetTimeInForce(frm._tif);
                                        newOrder.SetPriceFlag("M");
                                    }
                                    newOrder.SentOrder(PublicVar.tct.tfcom, Queue.Synchronized(new Queue()));
                                }
                                frm.Dispose();

                            }

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog(this.Name + ".dgvWorking_CellClick:" + ex.Message);
            }
        }

        private void dgvData_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                if (PublicVar.fn.DefaultColor)
                {
                    if (e.RowIndex >= 0)
                    {
                        if (dgvData.Rows[e.RowIndex].Cells["Status"].Value.ToString() == "未回報")
                        {
                            this.dgvData.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.Navy;
                            this.dgvData.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.White;
                        }
                        else
                        {
                            if (e.RowIndex % 2 != 0)
                                this.dgvData.Rows[e.RowIndex].DefaultCellStyle.BackColor = PublicVar.GridCellBackColorAlternating;
                            else
                                this.dgvData.Rows[e.RowIndex].DefaultCellStyle.BackColor = PublicVar.GridCellBackColor;

                            if (dgvData.Rows[e.RowIndex].Cells["BS"].Value != null)
                            {
                                string bs = dgvData.Rows[e.RowIndex].Cells["BS"].Value.ToString();
                                if (bs.Equals("B"))
                                    e.CellStyle.ForeColor = PublicVar.ForeColorBuy;
                                else if (bs.Equals("S"))
                                    e.CellStyle.ForeColor = PublicVar.ForeColorSell;
                            }
                            else
                                e.CellStyle.ForeColor = Color.Black;
                        }
                    }
                }
                else
                {
                    if (e.RowIndex >= 0)
                    {
                        if (dgvData.Rows[e.RowIndex].Cells["BS"].Value != null)
                        {
                            string bs = dgvData.Rows[e.RowIndex].Cells["BS"].Value.ToString();
                            switch (dgvData.Rows[e.RowIndex].Cells["Status"].Value.ToString())
                            {
                                case "未回報":
                                    if (bs.Equals("B"))
                                    {
                                        this.dgvData.Rows[e.RowIndex].DefaultCellStyle.BackColor = PublicVar.fn.BackColorBidFail;
                                        this.dgvData.Rows[e.RowIndex].DefaultCellStyle.ForeColor = PublicVar.fn.ForeColorBidFail;
                                    }
                                    else if (bs.Equals("S"))
                                    {
                                        this.dgvData.Rows[e.RowIndex].DefaultCellStyle.BackColor = PublicVar.fn.BackColorAskFail;
                                        this.dgvData.Rows[e.RowIndex].DefaultCellStyle.ForeColor = PublicVar.fn.ForeColorAskFail;
                                    }
                                    break;
                                case "委託成功!":
                                case "部分成交":
                                case "部分刪單":
                                    if (bs.Equals("B"))
                                    {
                                        this.dgvData.Rows[e.RowIndex].DefaultCellStyle.BackColor = PublicVar.fn.BackColorBidWorking;
                                        this.dgvData.Rows[e.RowIndex].DefaultCellStyle.ForeColor = PublicVar.fn.ForeColorBidWorking;
                                    }
                                    else if (bs.Equals("S"))
                                    {
                                        this.dgvData.Rows[e.RowIndex].DefaultCellStyle.BackColor = PublicVar.fn.BackColorAskWorking;
                                        this.dgvData.Rows[e.RowIndex].DefaultCellStyle.ForeColor = PublicVar.fn.ForeColorAskWorking;
                                    }
                                    break;
                                case "完全成交":
                                    if (bs.Equals("B"))
                                    {
                                        this.dgvData.Rows[e.RowIndex].DefaultCellStyle.BackColor = PublicVar.fn.BackColorBidAllMatch;
                                        this.dgvData.Rows[e.RowIndex].DefaultCellStyle.ForeColor = PublicVar.fn.ForeColorBidAllMatch;
                                    }
                                    else if (bs.Equals("S"))
                                    {
                                        this.dgvData.Rows[e.RowIndex].DefaultCellStyle.BackColor = PublicVar.fn.BackColorAskAllMatch;
                                        this.dgvData.Rows[e.RowIndex].DefaultCellStyle.ForeColor = PublicVar.fn.ForeColorAskAllMatch;
                                    }
                                    break;
                                case "完全刪單":
                                    if (bs.Equals("B"))
                                    {
                                        this.dgvData.Rows[e.RowIndex].DefaultCellStyle.BackColor = PublicVar.fn.BackColorBidAllDelete;
                                        this.dgvData.Rows[e.RowIndex].DefaultCellStyle.ForeColor = PublicVar.fn.ForeColorBidAllDelete;
                                    }
                                    else if (bs.Equals("S"))
                                    {
                                        this.dgvData.Rows[e.RowIndex].DefaultCellStyle.BackColor = PublicVar.fn.BackColorAskAllDelete;
                                        this.dgvData.Rows[e.RowIndex].DefaultCellStyle.ForeColor = PublicVar.fn.ForeColorAskAllDelete;
                                    }
                                    break;
                            }
                        }
                        else
                        {
                            e.CellStyle.ForeColor = Color.Black;
                            e.CellStyle.BackColor = Color.White;
                        }
                    }
                }
            }
            catch (Exception) { }
        }


        private void dgvWorkingInit()
        {
            try
            {
                this.dgvData.RowTemplate.Height = PublicVar.GridRowHeight;
                this.dgvData.AutoGenerateColumns = false;
                this.dgvData.AlternatingRowsDefaultCellStyle.BackColor = PublicVar.GridCellBackColorAlternating;
                this.dgvData.RowsDefaultCellStyle.BackColor = PublicVar.GridCellBackColor;

                if (Variables.LoginType != 'G')
                {
                    if (Variables.UI_Language == "en-US")
                    {
                        this.AddColumn("Delete", "Cancel", "M", true);
                        this.AddColumn("Reduction", "Reduce", "M", true);
                        this.AddColumn("Modify", "Modify", "M", true);
                    }
                    else
                    {
                        this.AddColumn("Delete", "取消", "M", true);
                        this.AddColumn("Reduction", "減量", "M", true);
                        this.AddColumn("Modify", "改價", "M", true);
                    }
                }

                if (Variables.UI_Language == "en-US")
                {
                    this.AddColumn("Company", "Company", "L", false);
                    this.AddColumn("ActNo", "A/C", "L", false);
                    this.AddColumn("ActName", "Name", "L", false);
                    this.AddColumn("Trader", "Trader", "L", false);
                    this.AddColumn("Exchange", "Exchange", "L", false);
                    this.AddColumn("ComID", "Symbol", "L", false);
                    this.AddColumn("ComView", "Product", "L", false);
                    this.AddColumn("OrderNo", "OrderNo", "M", false);
                    this.AddColumn("BS", "Side", "M", false);
                    this.AddColumn("OrderPrice", "Order Price", "R", false);
                    this.AddColumn("StopPrice", "StopPrice", "R", false);
                    this.AddColumn("DisplayPrice", "Order Price", "R", false);
                    this.AddColumn("MatchPrice", "Filled Price", "R", false);
                    this.AddColumn("OrderQty", "Order Qty", "R", false);
                    this.AddColumn("MatchQty", "Filled Qty", "R", false);
                    this.AddColumn("LeaveQty", "Working Qty", "R", false);
                    this.AddColumn("DeleteQty", "Cancel Qty", "R", false);
                    this.AddColumn("OrderCondition", "R.I.F", "M", false);
                    this.AddColumn("EffectPosit", "D.A.O.C", "M", false);
                    this.AddColumn("Status", "Status", "L", false);
                    this.AddColumn("OrderTimeEx", "Order Time", "L", false);
                    this.AddColumn("ServerTime", "Server Time", "L", false);
                    this.AddColumn("ErrMsg", "Message", "L", false);
                }
                else
                {
                    this.AddColumn("Company", "分公司", "L", false);
                    this.AddColumn("ActNo", "帳號", "L", false);
                    this.AddColumn("ActName", "姓名", "L", false);
                    this.AddColumn("Trader", "交易員", "L", false);
                    this.AddColumn("Exchange", "交易所", "L", false);
                    this.AddColumn("ComID", "商品碼", "L", false);
                    this.AddColumn("ComView", "商品內容", "L", false);
                    this.AddColumn("OrderNo", "委託單號", "M", false);
                    this.AddColumn("BS", "B/S", "M", false);
                    this.AddColumn("OrderPrice", "委託價格", "R", false);
                    this.AddColumn("StopPrice", "停損價格", "R", false);
                    this.AddColumn("DisplayPrice", "委託價格", "R", false);
                    this.AddColumn("MatchPrice", "成交價格", "R", false);
                    this.AddColumn("OrderQty", "委託", "R", false);
                    this.AddColumn("MatchQty", "成交", "R", false);
                    this.AddColumn("LeaveQty", "未成", "R", false);
                    this.AddColumn("DeleteQty", "刪除", "R", false);
                    this.AddColumn("OrderCondition", "R.I.F", "M", false);
                    this.AddColumn("EffectPosit", "D.A.O.C", "M", false);
                    this.AddColumn("Status", "委託狀態", "L", false);
                    this.AddColumn("OrderTimeEx", "委託成功時間", "L", false);
                    this.AddColumn("ServerTime", "委託收單時間", "L", false);
                    this.AddColumn("ErrMsg", "訊息", "L", false);
                }

                this.dgvData.Columns["MatchPrice"].DefaultCellStyle.Format = "#,##0.######";

                this.dgvData.Columns["ComID"].Visible = false;

                for (int i = 0; i < this.dgvData.Columns.Count; i++)
                    this.dgvData.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog("frmTradeList.dgvWorkingInit:" + ex.Message);
            }
        }

        private void AddColumn(string colname, string title, string align, bool frozen)
        {
            try
            {
                this.dgvData.Columns.Add(colname, title);
                this.dgvData.Columns[colname].DataPropertyName = colname;
                if (align == "L")
                    this.dgvData.Columns[colname].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                else if (align == "R")
                    this.dgvData.Columns[colname].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                else
                    this.dgvData.Columns[colname].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.dgvData.Columns[colname].ReadOnly = true;
                this.dgvData.Columns[colname].Frozen = frozen;
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog(this.Name + ".AddColumn(" + colname + "):" + ex.Message);
            }
        }


        private void SetDataSource()
        {
            try
            {
                this.dvWorking = null;
                string rowfilter = GetFilter();
                this.dvWorking = new DataView(PublicVar.dsTrade.Tables[PublicVar.TradeTableList.order.ToString()],
                                                rowfilter, "TradeTimeCli desc, OrderTimeEx desc, Company, ActNo", DataViewRowState.CurrentRows);

                dgvData.DataSource = dvWorking;

                if (!isSetting)
                {
                    this.dgvData.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
                }
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog(this.Name + ".SetDataSource:" + ex.Message);
            }
        }
        private string GetFilter()
        {
            string filter = @" Market<>'X'";
            try
            {
                if (Accounts.Company != "All")
                {
                    if (Variables.LoginType == 'A')
                    {
                        filter += " and ActNo='" + Accounts.Account + "'";
                    }
                    else
                    {
                        filter += " and ActNo='" + Accounts.Account + "' and Trader='" + Accounts.Trader + "'";
                    }
                }

                // 市場別過瀘
                switch (Market) 
                {
                    case "F":                 
                        filter += " and Market='F'";
                        break;
                    case "O":
                        filter += " and Market='O'";
                        break;
                }

                if (this.rdMatchAll.Checked)
                    filter += " and LeaveQty=0 and MatchQty>0";
                else if (this.rdWorking.Checked)
                    filter += " and LeaveQty>0 and SendDelete='N' and status<>'委託失敗' ";


                filter += @" and AreaCode='" + (cboAreaCode.SelectedIndex == 0 ? "I" : "O") + "'";

                if (cboAreaCode.SelectedIndex == 0)
                    dgvData.Columns["StopPrice"].Visible = false;
                else
                    dgvData.Columns["StopPrice"].Visible = true;

            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog(this.Name + ".GetFilter:" + ex.Message);
            }
            return filter;
        }

        private void PublicVar_onTradeListActNoChange(string fullAccount)
        {
            if (PublicVar.frmTradeListCount > 1)
                return;
            this.Invoke((MethodInvoker)(() =>
            {
                try
                {
                    this.SetAccounts(fullAccount);
                }
                catch (Exception ex)
                {
                    PublicVar.FillDebugLog(this.Name + ".PublicVar_onTradeListActNoChange:" + ex.Message);
                }
            }));
        }

        private void PublicVar_onOMReconeryStop(string Company, string ActNo)
        {
            MethodInvoker func = null;
            try
            {
                if (func == null)
                {
                    func = new MethodInvoker((() =>
                    {
                        this.SetDataSource();
                        PublicVar.onTradeListActNoChange += new PublicVar.TradeListActNoChangeHandle(this.PublicVar_onTradeListActNoChange);
                        this.dgvData.Visible = true;
                    }));
                }
                this.Invoke(func);
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog(this.Name + ".PublicVar_onOMReconeryStop:" + ex.Message);
            }
        }

        private void PublicVar_onOMReconeryStart(string Company, string ActNo)
        {
            this.Invoke((MethodInvoker)(() =>
            {
                try
                {
                    PublicVar.onTradeListActNoChange -= new PublicVar.TradeListActNoChangeHandle(this.PublicVar_onTradeListActNoChange);
                    this.dgvData.Visible = false;
                    this.dgvData.DataSource = null;
                }
                catch (Exception ex)
                {
                    PublicVar.FillDebugLog(this.Name + ".PublicVar_onOMReconeryStart:" + ex.Message);
                }
            }));
        }
        #endregion

        #region 操作按鈕區

        #region 刪除全選、刪除指定商品、刪除指定市場的委託單
        //刪除指定帳號的全部委託單
        private void btmDelAll_Click(object sender, EventArgs e)
        {
            if (Accounts.Company == "All")
            {
                foreach (SmartAccount sa in PublicVar.AccountList.Values)
                {
                    PublicVar.tct.CancelByAccount(sa.Company, sa.Account, sa.Trader);
                }
            }
            else
            {
                PublicVar.tct.CancelByAccount(Accounts.Company, Accounts.Account, Accounts.Trader);
            }
        }
        #endregion

        private void rdAll_Click(object sender, EventArgs e)
        {
            if (this.rdAll.Checked)
            {
                this.QueryStatus = "rdAll";
                if (dvWorking != null)
                    dvWorking.RowFilter = this.GetFilter();
            }
        }

        private void rdWorking_Click(object sender, EventArgs e)
        {
            if (this.rdWorking.Checked)
            {
                this.QueryStatus = "rdWorking";
                if (dvWorking != null)
                    dvWorking.RowFilter = this.GetFilter();
            }
        }

        private void rdMatchAll_Click(object sender, EventArgs e)
        {
            if (this.rdMatchAll.Checked)
            {
                this.QueryStatus = "rdMatchAll";
                if (dvWorking != null)
                    dvWorking.RowFilter = this.GetFilter();
            }
        }


        #endregion

        private void frmTradeForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                PublicVar.onTradeListActNoChange -= new PublicVar.TradeListActNoChangeHandle(this.PublicVar_onTradeListActNoChange);
                PublicVar.onOMReconeryStart -= PublicVar_onOMReconeryStart;
                PublicVar.onOMReconeryStop -= PublicVar_onOMReconeryStop;
                PublicVar.onSystemBoardCasting -= PublicVar_onSystemBoardCasting;

                dgvData.CellPainting -= dgvData_CellPainting;
                dgvData.CellClick -= dgvData_CellClick;
                dgvData.RowsAdded -= dgvData_RowsAdded;

                PublicVar.frmTradeListCount--;
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog(this.Name + ".frmTradeForm_FormClosing:" + ex.Message);
            }
        }

        private void btnFont_Click(object sender, EventArgs e)
        {
            PublicVar.ps.TradeListFont = SettingFont;
        }

        private void btnFuture_Click(object sender, EventArgs e)
        {
            if (dvWorking != null)
                dvWorking.RowFilter = this.GetFilter();
        }

        private void btnOption_Click(object sender, EventArgs e)
        {
            if (dvWorking != null)
                dvWorking.RowFilter = this.GetFilter();
        }

        private void btnAll_Click(object sender, EventArgs e)
        {
            if (dvWorking != null)
                dvWorking.RowFilter = this.GetFilter();
        }

        private void cboAccounts_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (dvWorking != null)
                dvWorking.RowFilter = this.GetFilter();
        }

        private void btnTopMost_Click(object sender, EventArgs e)
        {
            SetTopMost();
        }

        public void SetTopMost()
        {
            if (this.TopMost)
            {
                this.btnTopMost.Image = global::ZalnoDor.Properties.Resources.TopMost;
                this.TopMost = false;
            }
            else
            {
                this.btnTopMost.Image = global::ZalnoDor.Properties.Resources.TopDeny;
                this.TopMost = true;
            }
        }

        private void btnColorSetting_Click(object sender, EventArgs e)
        {
            frmTradeListColorSetting frm = new frmTradeListColorSetting();
            if (frm.ShowDialog() != DialogResult.Cancel)
                this.dgvData.Invalidate();
        }

        private void cboAreaCode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (dvWorking != null)
                dvWorking.RowFilter = this.GetFilter();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTradeList));
            this.gp_OrderStatus = new System.Windows.Forms.GroupBox();
            this.rdWorking = new System.Windows.Forms.RadioButton();
            this.rdMatchAll = new System.Windows.Forms.RadioButton();
            this.rdAll = new System.Windows.Forms.RadioButton();
            this.btmDelAll = new System.Windows.Forms.Button();
            this.btnTopMost = new System.Windows.Forms.Button();
            this.btnColorSetting = new System.Windows.Forms.Button();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.panelMarket.SuspendLayout();
            this.panelAccount.SuspendLayout();
            this.panelCurrency.SuspendLayout();
            this.panelExchangeMarket.SuspendLayout();
            this.panelButton.SuspendLayout();
            this.gp_OrderStatus.SuspendLayout();
            this.SuspendLayout();
            // 
            // cboAccounts
            // 
            resources.ApplyResources(this.cboAccounts, "cboAccounts");
            this.cboAccounts.SelectedIndexChanged += new System.EventHandler(this.cboAccounts_SelectedIndexChanged);
            // 
            // labAccounts
            // 
            resources.ApplyResources(this.labAccounts, "labAccounts");
            // 
            // labCurrency
            // 
            resources.ApplyResources(this.labCurrency, "labCurrency");
            // 
            // btnColumn
            // 
            resources.ApplyResources(this.btnColumn, "btnColumn");
            // 
            // btnExcel
            // 
            resources.ApplyResources(this.btnExcel, "btnExcel");
            // 
            // btnFont
            // 
            resources.ApplyResources(this.btnFont, "btnFont");
            this.btnFont.Click += new System.EventHandler(this.btnFont_Click);
            // 
            // btnFuture
            // 
            resources.ApplyResources(this.btnFuture, "btnFuture");
            this.btnFuture.Click += new System.EventHandler(this.btnFuture_Click);
            // 
            // btnAll
            // 
            resources.ApplyResources(this.btnAll, "btnAll");
            this.btnAll.Click += new System.EventHandler(this.btnAll_Click);
            // 
            // btnOption
            // 
            resources.ApplyResources(this.btnOption, "btnOption");
            this.btnOption.Click += new System.EventHandler(this.btnOption_Click);
            // 
            // btnQuery
            // 
            resources.ApplyResources(this.btnQuery, "btnQuery");
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            // 
            // splitContainer1.Panel1
            // 
            resources.ApplyResources(this.splitContainer1.Panel1, "splitContainer1.Panel1");
            this.splitContainer1.Panel1.Controls.Add(this.btmDelAll);
            this.splitContainer1.Panel1.Controls.Add(this.gp_OrderStatus);
            this.splitContainer1.Panel1.Controls.Add(this.btnTopMost);
            // 
            // splitContainer1.Panel2
            // 
            resources.ApplyResources(this.splitContainer1.Panel2, "splitContainer1.Panel2");
            // 
            // splitContainer2
            // 
            resources.ApplyResources(this.splitContainer2, "splitContainer2");
            // 
            // splitContainer2.Panel1
            // 
            resources.ApplyResources(this.splitContainer2.Panel1, "splitContainer2.Panel1");
            // 
            // splitContainer2.Panel2
            // 
            resources.ApplyResources(this.splitContainer2.Panel2, "splitContainer2.Panel2");
            // 
            // labAreaCode
            // 
            resources.ApplyResources(this.labAreaCode, "labAreaCode");
            // 
            // cboAreaCode
            // 
            resources.ApplyResources(this.cboAreaCode, "cboAreaCode");
            this.cboAreaCode.SelectedIndexChanged += new System.EventHandler(this.cboAreaCode_SelectedIndexChanged);
            // 
            // panelMarket
            // 
            resources.ApplyResources(this.panelMarket, "panelMarket");
            // 
            // panelAccount
            // 
            resources.ApplyResources(this.panelAccount, "panelAccount");
            // 
            // panelCurrency
            // 
            resources.ApplyResources(this.panelCurrency, "panelCurrency");
            // 
            // panelExchangeMarket
            // 
            resources.ApplyResources(this.panelExchangeMarket, "panelExchangeMarket");
            // 
            // panelButton
            // 
            resources.ApplyResources(this.panelButton, "panelButton");
            this.panelButton.Controls.Add(this.btnColorSetting);
            this.panelButton.Controls.SetChildIndex(this.btnExcel, 0);
            this.panelButton.Controls.SetChildIndex(this.btnColumn, 0);
            this.panelButton.Controls.SetChildIndex(this.btnColorSetting, 0);
            this.panelButton.Controls.SetChildIndex(this.btnFont, 0);
            this.panelButton.Controls.SetChildIndex(this.btnQuery, 0);
            // 
            // cboCurrency
            // 
            resources.ApplyResources(this.cboCurrency, "cboCurrency");
            // 
            // gp_OrderStatus
            // 
            resources.ApplyResources(this.gp_OrderStatus, "gp_OrderStatus");
            this.gp_OrderStatus.Controls.Add(this.rdWorking);
            this.gp_OrderStatus.Controls.Add(this.rdMatchAll);
            this.gp_OrderStatus.Controls.Add(this.rdAll);
            this.gp_OrderStatus.ForeColor = System.Drawing.Color.Gold;
            this.gp_OrderStatus.Name = "gp_OrderStatus";
            this.gp_OrderStatus.TabStop = false;
            // 
            // rdWorking
            // 
            resources.ApplyResources(this.rdWorking, "rdWorking");
            this.rdWorking.Checked = true;
            this.rdWorking.Name = "rdWorking";
            this.rdWorking.TabStop = true;
            this.rdWorking.UseVisualStyleBackColor = true;
            this.rdWorking.Click += new System.EventHandler(this.rdWorking_Click);
            // 
            // rdMatchAll
            // 
            resources.ApplyResources(this.rdMatchAll, "rdMatchAll");
            this.rdMatchAll.Name = "rdMatchAll";
            this.rdMatchAll.UseVisualStyleBackColor = true;
            this.rdMatchAll.Click += new System.EventHandler(this.rdMatchAll_Click);
            // 
            // rdAll
            // 
            resources.ApplyResources(this.rdAll, "rdAll");
            this.rdAll.Name = "rdAll";
            this.rdAll.UseVisualStyleBackColor = true;
            this.rdAll.Click += new System.EventHandler(this.rdAll_Click);
            // 
            // btmDelAll
            // 
            resources.ApplyResources(this.btmDelAll, "btmDelAll");
            this.btmDelAll.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(129)))), ((int)(((byte)(0)))), ((int)(((byte)(24)))));
            this.btmDelAll.ForeColor = System.Drawing.Color.White;
            this.btmDelAll.Name = "btmDelAll";
            this.btmDelAll.UseVisualStyleBackColor = false;
            this.btmDelAll.Click += new System.EventHandler(this.btmDelAll_Click);
            // 
            // btnTopMost
            // 
            resources.ApplyResources(this.btnTopMost, "btnTopMost");
            this.btnTopMost.Name = "btnTopMost";
            this.btnTopMost.UseVisualStyleBackColor = true;
            this.btnTopMost.Click += new System.EventHandler(this.btnTopMost_Click);
            // 
            // btnColorSetting
            // 
            resources.ApplyResources(this.btnColorSetting, "btnColorSetting");
            this.btnColorSetting.BackColor = System.Drawing.Color.LightGray;
            this.btnColorSetting.Name = "btnColorSetting";
            this.btnColorSetting.UseVisualStyleBackColor = false;
            this.btnColorSetting.Click += new System.EventHandler(this.btnColorSetting_Click);
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.SteelBlue;
            this.Name = "frmTradeList";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmTradeForm_FormClosing);
            this.Load += new System.EventHandler(this.frmTradeForm_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.panelMarket.ResumeLayout(false);
            this.panelAccount.ResumeLayout(false);
            this.panelAccount.PerformLayout();
            this.panelCurrency.ResumeLayout(false);
            this.panelCurrency.PerformLayout();
            this.panelExchangeMarket.ResumeLayout(false);
            this.panelExchangeMarket.PerformLayout();
            this.panelButton.ResumeLayout(false);
            this.gp_OrderStatus.ResumeLayout(false);
            this.gp_OrderStatus.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
