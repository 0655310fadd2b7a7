/*
 * Fills a checkbox grid with every account in PublicVar.AccountList, prefilled from the current
 * group-account set, and writes the grid back into that set when 確定 is pressed. Load only reads
 * shared state. btnOK_Click updates membership row by row, then broadcasts once after all rows are
 * done.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using ixsaFen;

namespace ZalnoDor
{
    /// <summary>
    /// 群組下單設定: which signed-in accounts a group trade goes to, and each one's lots per set (a
    /// trade box sends its quantity times that). 確定 stores them in PublicVar's group accounts and
    /// broadcasts GroupAccountChange.
    /// </summary>
    public partial class frmGroupTradeSetting : Form
    {
        public frmGroupTradeSetting()
        {
            InitializeComponent();
        }

        private void frmGroupTradeSetting_Load(object sender, EventArgs e)
        {
            ArrayList keys = new ArrayList(PublicVar.AccountList.Keys);
            // Sorting the keys gives the rows a stable order by account key.
            keys.Sort();
            foreach (string key in keys)
            {
                SmartAccount account = (SmartAccount)PublicVar.AccountList[key];
                int qty = 1;
                bool selected = false;
                // Accounts with no matching group entry show unchecked with qty 1. If several
                // group entries match, the last one's qty wins.
                for (int i = 0; i < PublicVar.GetGroupAccountCount(); i++)
                {
                    PublicVar.GroupAccount ga = PublicVar.GetGroupAccount(i);
                    if (ga.Account == account.FullAccount)
                    {
                        selected = true;
                        qty = ga.Qty;
                    }
                }
                // Values must follow the designer's column order: select, name, qty, hidden full
                // account.
                dgvAccounts.Rows.Add(selected, account.AccountName, qty, account.FullAccount);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Commits a cell still being edited, so its checkbox or qty is read below.
            dgvAccounts.EndEdit();
            foreach (DataGridViewRow row in dgvAccounts.Rows)
            {
                string fullAccount = row.Cells["colFullAccount"].Value.ToString();
                int qty;
                // A row stays in the group only if it is checked and its qty parses to a positive
                // int. A qty of "0" or "abc" removes it.
                if (Convert.ToBoolean(row.Cells["colSelect"].Value) && int.TryParse(Convert.ToString(row.Cells["colQty"].Value), out qty) && qty > 0)
                {
                    PublicVar.AddGroupAccount(fullAccount, qty, fullAccount);
                }
                else
                {
                    PublicVar.RemoveGroupAccount(fullAccount);
                }
            }
            PublicVar.onSystemBoardCastingEvent(PublicVar.BoardCastingKind.GroupAccountChange, "");
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
