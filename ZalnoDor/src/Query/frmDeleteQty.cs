/*
 * Lets the user cut the unfilled quantity of one order row. The constructor copies the row's
 * identifiers and 未成 quantity and places the window beside the row. 確定 or Enter checks the typed
 * count, passes it with those identifiers to the supplied delegate, and sets DialogResult to OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ixsaFen;

namespace ZalnoDor.Query
{
    /// <summary>
    /// 減量：委託回報一列委託要減少的口數，交給 reduceOrderQuantity (TradeChangeQty) 送出
    /// </summary>
    public partial class frmDeleteQty : Form
    {
        private ReduceOrderQuantityHandle reduceOrderQuantity;
        private string company;
        private string actNo;
        private string trader;
        private string orderNo;
        private string comID;
        private int leaveQty;

        /// <summary>
        /// 開在委託回報該列旁 (top, left 為螢幕座標)
        /// </summary>
        public frmDeleteQty(ReduceOrderQuantityHandle reduceOrderQuantity, DataGridViewRow row, int top, int left)
        {
            InitializeComponent();

            this.reduceOrderQuantity = reduceOrderQuantity;
            company = row.Cells["Company"].Value.ToString();
            actNo = row.Cells["ActNo"].Value.ToString();
            trader = row.Cells["Trader"].Value.ToString();
            orderNo = row.Cells["OrderNo"].Value.ToString();
            comID = row.Cells["ComID"].Value.ToString();
            // leaveQty is the upper bound that btnOK_Click checks the typed quantity against.
            leaveQty = Convert.ToInt32(row.Cells["LeaveQty"].Value);

            labComView.Text = row.Cells["ComView"].Value + " " + row.Cells["BS"].Value;
            labPrice.Text = row.Cells["DisplayPrice"].Value.ToString();
            labLeaveQty.Text = leaveQty.ToString();

            // 不超出螢幕
            Rectangle area = Screen.GetWorkingArea(new Point(left, top));
            // Keeps the whole window inside the working area. For example, if the area's right
            // edge is 1920 and the form is 230 wide, left = 1800 gives x = min(1800, 1690) = 1690.
            this.Location = new Point(Math.Max(area.Left, Math.Min(left, area.Right - this.Width)), Math.Max(area.Top, Math.Min(top, area.Bottom - this.Height)));
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            int qty;
            // Rejects blank, non-numeric, zero and negative input, and returns focus so the user
            // can retype.
            if (!int.TryParse(txtQty.Text.Trim(), out qty) || qty <= 0)
            {
                labMessage.Text = "請輸入減量口數";
                txtQty.Focus();
                return;
            }
            // A quantity equal to leaveQty is allowed.
            if (qty > leaveQty)
            {
                labMessage.Text = "減量口數不可大於未成口數 " + leaveQty;
                txtQty.Focus();
                return;
            }
            PublicVar.FillDebugLog(string.Format("減量 單號 : {0}  商品 : {1}  減量口數 : {2}", orderNo, comID, qty));
            // Reached only after both checks, so the delegate receives 1 to leaveQty.
            reduceOrderQuantity(company, actNo, trader, orderNo, comID, qty);
            this.DialogResult = DialogResult.OK;
        }

        private void txtQty_Enter(object sender, EventArgs e)
        {
            txtQty.SelectAll();
        }

        private void txtQty_KeyDown(object sender, KeyEventArgs e)
        {
            // No AcceptButton is set, so Enter is routed here to run the same validation as 確定.
            if (e.KeyCode == Keys.Return)
                btnOK_Click(sender, e);
        }

        private void frmDeleteQty_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so Escape cancels from any control on the form.
            if (e.KeyCode == Keys.Escape)
                this.DialogResult = DialogResult.Cancel;
        }
    }
}
