/*
 * Edits the per-symbol order limits kept in the shared PublicVar.MaxOrderControl_ dictionary,
 * keyed by commodity symbol, with a list of account, trader and quantity entries per key. Adding
 * goes through PublicVar.SetOrderControl and deleting through PublicVar.DelOrderControl. After
 * either, and on load, ShowSetting clears and refills the grid from the dictionary, so the grid
 * only mirrors the stored entries and is never edited in place.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ixsaFen;

namespace ZalnoDor.UserConfig
{
    /// <summary>
    /// 下單設定 (LoginType S): the largest position an account and trader may build in a commodity
    /// (PublicVar.MaxOrderControl_). frmMain saves it with PublicVar.SaveOrderControlSetting when the
    /// dialog closes, and TradeComTrade.TradeNewOrder refuses orders past it.
    /// </summary>
    public partial class frmOrderSetting : Form
    {
        public frmOrderSetting()
        {
            InitializeComponent();
        }

        private void frmOrderSetting_Load(object sender, EventArgs e)
        {
            GlobalFunction.FillAccountToComboBox(cboAccounts);
            ShowSetting();
        }

        private void ShowSetting()
        {
            dgvSetting.Rows.Clear();
            // Enumerating under a lock on the dictionary stops writers that take the same lock
            // from changing it mid-loop.
            lock (PublicVar.MaxOrderControl_)
            {
                foreach (KeyValuePair<string, List<PublicVar.OrderControlSetting>> kv in PublicVar.MaxOrderControl_)
                {
                    foreach (PublicVar.OrderControlSetting setting in kv.Value)
                    {
                        // Values follow the column order colDelete, colCmd, colAccount, colTrader,
                        // colQty. There is one row per entry, so a symbol with two account entries
                        // gives two rows.
                        dgvSetting.Rows.Add(new object[] { "刪除", kv.Key, setting.account, setting.trader, setting.qty });
                    }
                }
            }
        }

        private void llSelectComID_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The picker reports its choice through SelectCommodity. ShowDialog(this) blocks until
            // it closes.
            frmCommodity frmCommodity = new frmCommodity(PublicVar.tct.tfcom, new SelectCommodityDelegate(SelectCommodity), PublicVar.ps, false);
            frmCommodity.ShowDialog(this);
        }

        private void SelectCommodity(string symbol)
        {
            txtComID.Text = symbol;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            labErr.Text = "";
            SmartAccount account = cboAccounts.SelectedItem as SmartAccount;
            if (account == null)
            {
                labErr.Text = "請選擇帳號";
                return;
            }
            // txtComID upper-cases what is typed. Input made only of spaces trims to "" and is
            // rejected below.
            string symbol = txtComID.Text.Trim();
            if (symbol == "")
            {
                labErr.Text = "請選擇商品";
                return;
            }
            // The limit is kept under the symbol TradeNewOrder checks (CommodityBase.Symbol).
            CommodityBase commodity = CommodityFunction.GetCommodityBase(PublicVar.tct.tfcom, symbol);
            // A commodity that is found but not Checked is rejected the same way as an unknown
            // symbol.
            if (commodity == null || !commodity.Checked)
            {
                labErr.Text = "查無此商品:" + symbol;
                return;
            }
            // nudQty allows only whole numbers from 1 to 9999, so the cast is exact; for example 5
            // stays 5.
            PublicVar.SetOrderControl(account.Account, account.Trader, commodity.Symbol, (int)nudQty.Value);
            ShowSetting();
        }

        private void dgvSetting_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // A click on the header row gives RowIndex -1. Clicks in columns other than the button
            // column do nothing.
            if (e.RowIndex < 0 || e.ColumnIndex != colDelete.Index)
            {
                return;
            }
            DataGridViewRow row = dgvSetting.Rows[e.RowIndex];
            // The row is identified by the same account, trader and symbol that SetOrderControl
            // stored. ShowSetting then rebuilds the grid rather than removing the row directly.
            PublicVar.DelOrderControl(Convert.ToString(row.Cells[colAccount.Index].Value), Convert.ToString(row.Cells[colTrader.Index].Value), Convert.ToString(row.Cells[colCmd.Index].Value));
            ShowSetting();
        }
    }
}
