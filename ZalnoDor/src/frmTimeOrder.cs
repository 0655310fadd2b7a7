using System;
using System.Data;
using System.Windows.Forms;
using ixsaFen;

namespace ZalnoDor
{
    /// <summary>
    /// 觸時下單: the window of TimeOrder. It adds time-triggered orders (time of today, account,
    /// commodity, side, quantity, price kind 市價 M / 限價檔數 LT / 限價價格 LP, condition, memo),
    /// lists the waiting ones with a delete button, and lists the orders TimeOrder has sent with
    /// their report status. The schedule is TimeOrder's shared one, so it keeps running when the
    /// window closes and shows again when it reopens.
    /// </summary>
    public partial class frmTimeOrder : Form
    {
        internal int FormNo;
        /// <summary>The chosen commodity's symbol; "" when none.</summary>
        internal string ComID = "";

        private TradeBoxItem tradeItem = new TradeBoxItem();
        private TimeOrder timeOrder;

        public frmTimeOrder()
        {
            InitializeComponent();
        }

        public void SetPosition(int left, int top, int width, int hight)
        {
            try
            {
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

        private void frmTimeOrder_Load(object sender, EventArgs e)
        {
            try
            {
                cbOrderType.SelectedIndex = 0;
                cbTIF.SelectedIndex = 1;
                dtpOrderTime.Value = DateTime.Now.AddMinutes(1);
                GlobalFunction.FillAccountToComboBox(cboAccounts);
                cboAccounts_SelectedIndexChanged(null, null);
                timeOrder = new TimeOrder();
                timeOrder.onTimeOrderChange += new TimeOrder.TimeOrderChangeHandle(timeOrder_onTimeOrderChange);
                RefreshGrids();
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog(Name + ".Form_Load:" + ex.Message);
            }
        }

        private void frmTimeOrder_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (timeOrder != null)
            {
                timeOrder.onTimeOrderChange -= new TimeOrder.TimeOrderChangeHandle(timeOrder_onTimeOrderChange);
            }
        }

        /// <summary>Raised on the timer or report thread, inside the schedule's lock: only posts the refresh.</summary>
        private void timeOrder_onTimeOrderChange()
        {
            try
            {
                if (IsHandleCreated && !IsDisposed)
                {
                    BeginInvoke(new MethodInvoker(RefreshGrids));
                }
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog(Name + ".timeOrder_onTimeOrderChange:" + ex.Message);
            }
        }

        private void RefreshGrids()
        {
            try
            {
                lock (TimeOrder.TOD.DT_TimeOrder)
                {
                    dgvTimeOrder.DataSource = timeOrder.GetTable("");
                }
                dgvOrders.DataSource = timeOrder.GetOrders("ComID", "BS", "OrderType", "OrderPrice", "OrderQty", "MatchQty", "LeaveQty", "OrderNo", "Status");
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog(Name + ".RefreshGrids:" + ex.Message);
            }
        }

        private void cboAccounts_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboAccounts.SelectedValue != null && cboAccounts.SelectedValue.ToString().Length > 7)
            {
                tradeItem.TAccount.Parse(cboAccounts.SelectedValue.ToString());
            }
        }

        private void llSelectComID_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            frmCommodity frmC = new frmCommodity(PublicVar.tct.tfcom, new SelectCommodityDelegate(ChangeTradeBoxData0), PublicVar.ps);
            frmC.ShowDialog(this);
        }

        /// <summary>
        /// Sets the commodity (from the picker or the saved layout) and subscribes its quote, so a
        /// LT order finds a last price when its time comes.
        /// </summary>
        internal void ChangeTradeBoxData0(string comID)
        {
            if (comID == "") return;
            if (tradeItem.SetSymbol(comID))
            {
                ComID = tradeItem.Symbol;
                llSelectComID.Text = tradeItem.ComInfo.ComNameDisplay;
                PublicVar.QM.GetQuote(tradeItem.Symbol, tradeItem.ComInfo.DDSCExchange);
            }
            else
            {
                ComID = "";
                llSelectComID.Text = "選取商品";
            }
        }

        /// <summary>市價 goes out IOC by default; the tick count serves 限價(檔數), the price 限價(價格).</summary>
        private void cbOrderType_SelectedIndexChanged(object sender, EventArgs e)
        {
            upTick.Enabled = (cbOrderType.SelectedIndex == 1);
            txtPrice.Enabled = (cbOrderType.SelectedIndex == 2);
            if (cbOrderType.SelectedIndex == 0) cbTIF.SelectedIndex = 1;
        }

        private void upGap_ValueChanged(object sender, EventArgs e)
        {
            if (timeOrder != null) timeOrder.SetTimeGap((int)upGap.Value);
        }

        /// <summary>
        /// 新增: no commodity, a time of today already past, or a 限價(價格) outside the
        /// commodity's limits shows the error and adds nothing.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                if (ComID == "")
                {
                    ShowError("請選擇商品!");
                    return;
                }
                DateTime time = DateTime.Today + dtpOrderTime.Value.TimeOfDay;
                if (time <= DateTime.Now)
                {
                    ShowError("觸發時間已過,請重新設定!");
                    return;
                }
                TimeOrder.OrderType type = (cbOrderType.SelectedIndex == 0) ? TimeOrder.OrderType.Market
                    : (cbOrderType.SelectedIndex == 1) ? TimeOrder.OrderType.LimitTick : TimeOrder.OrderType.LimitPrice;
                decimal price = 0;
                if (type == TimeOrder.OrderType.LimitPrice &&
                    (!decimal.TryParse(txtPrice.Text, out price) || price <= 0 || !tradeItem.ComInfo.CheckLimitPrice((double)price)))
                {
                    ShowError("委託價格設定錯誤,請重新設定!");
                    return;
                }
                labErr.Visible = false;
                timeOrder.AddTimeOrder(tradeItem.Company, tradeItem.Actno, time, ComID,
                    rbBuy.Checked ? TimeOrder.OrderBS.Buy : TimeOrder.OrderBS.Sell, (int)upQty.Value, (int)upTick.Value, price, type,
                    (TimeOrder.TimeForce)cbTIF.SelectedIndex, txtMemo.Text);
                PublicVar.FillDebugLog(Name + ".新增觸時委託: " + time.ToString("HH:mm:ss") + " " + ComID);
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog(Name + ".btnAdd_Click:" + ex.Message);
            }
        }

        /// <summary>The 刪 button removes that waiting order, found by its serial number.</summary>
        private void dgvTimeOrder_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || dgvTimeOrder.Columns[e.ColumnIndex].Name != "colDelete") return;
                int sn = Convert.ToInt32(dgvTimeOrder.Rows[e.RowIndex].Cells["colSn"].Value);
                lock (TimeOrder.TOD.DT_TimeOrder)
                {
                    DataRow[] rows = TimeOrder.TOD.DT_TimeOrder.Select("Sn = " + sn);
                    if (rows.Length > 0)
                    {
                        timeOrder.DelTimeOrder(TimeOrder.TOD.DT_TimeOrder.Rows.IndexOf(rows[0]));
                    }
                }
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog(Name + ".dgvTimeOrder_CellContentClick:" + ex.Message);
            }
        }

        private void btnDelAll_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("刪除全部觸時委託?", "刪除", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                timeOrder.DelTimeOrderAll();
            }
        }

        private void ShowError(string message)
        {
            labErr.Text = message;
            labErr.Visible = true;
        }
    }
}
