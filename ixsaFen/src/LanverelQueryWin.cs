/*
 * Base query window that keeps the account, market, area and currency choices and the data grid
 * dgvData, and saves its layout between sessions. The constructor fills the area and currency
 * lists, with English or Chinese display text. The Accounts, AreaCode and Currency properties read
 * the current selections. ReadWindowSetting and ReadColumnSetting read their values back from
 * ConfigFile, and FormClosing writes them again through Function.SaveDataGridViewConfig_EX.
 * Derived windows must set ConfigFile before calling either read method, because while it stays
 * empty nothing is read or saved.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ixsaFen
{
    /// <summary>
    /// 查詢視窗的基底：帳號、市場、期/選/全、幣別、查詢/字型/欄位/匯出按鈕與資料表格 dgvData。
    /// 關窗時把視窗位置、選擇與欄位設定存入 Variables.pathExport 下的 ConfigFile，開窗時由
    /// ReadWindowSetting / ReadColumnSetting 讀回。
    /// </summary>
    public partial class LanverelQueryWin : Form
    {
        /// <summary>
        /// 填入帳號下拉選單 (cboAccounts) 的函式，由衍生視窗在 Load 時呼叫
        /// </summary>
        protected FillAccountDelegate FillAccountCallBack;
        /// <summary>
        /// 設定檔名 (存於 Variables.pathExport)，空字串則不存
        /// </summary>
        protected string ConfigFile = "";
        /// <summary>
        /// 匯出檔名的開頭
        /// </summary>
        protected string ExportName = "";
        /// <summary>
        /// 字型按鈕選定的表格字型
        /// </summary>
        protected Font SettingFont;
        /// <summary>
        /// 不列入欄位選單、也不匯出的欄位名稱
        /// </summary>
        protected ArrayList HideColoumn = new ArrayList();
        /// <summary>
        /// 已讀回欄位設定 (欄寬不再自動調整)
        /// </summary>
        protected bool isSetting = false;

        public int FormNo;
        /// <summary>
        /// A:全部 F:期貨 O:選擇權
        /// </summary>
        public string Market = "A";
        /// <summary>
        /// QueryStatus and OrderCondition are not interpreted here; they only travel to and from
        /// the config file as its third and fourth stored values.
        /// </summary>
        public string QueryStatus = "";
        public string OrderCondition = "";

        public LanverelQueryWin()
        {
            InitializeComponent();
            // Only the exact text "en-US" selects the English labels; any other language value
            // falls back to Chinese.
            bool english = Variables.UI_Language == "en-US";
            cboAreaCode.Items.AddRange(new object[] {
                new GenericList<string, string>("I", english ? "Domestic" : "國內"),
                new GenericList<string, string>("O", english ? "Overseas" : "國外")});
            // Index 0 is the domestic entry "I", so a new window starts domestic.
            cboAreaCode.SelectedIndex = 0;
            cboCurrency.Items.AddRange(new object[] {
                new GenericList<string, string>("NTD", english ? "NTD" : "台幣"),
                new GenericList<string, string>("USD", english ? "USD" : "美元"),
                new GenericList<string, string>("CNY", english ? "CNY" : "人民幣"),
                new GenericList<string, string>("JPY", english ? "JPY" : "日圓"),
                new GenericList<string, string>("EUR", english ? "EUR" : "歐元"),
                new GenericList<string, string>("GBP", english ? "GBP" : "英鎊"),
                new GenericList<string, string>("HKD", english ? "HKD" : "港幣"),
                new GenericList<string, string>("AUD", english ? "AUD" : "澳幣")});
            // Index 0 is "NTD", so NTD is the default currency.
            cboCurrency.SelectedIndex = 0;
        }

        /// <summary>
        /// 帳號選單目前選的帳號 (未選時各欄為空字串)
        /// </summary>
        public LanverelAccount Accounts
        {
            get
            {
                // Items that are not SmartAccount, and an empty selection, both give an empty
                // LanverelAccount rather than null.
                SmartAccount account = cboAccounts.SelectedItem as SmartAccount;
                if (account == null)
                    return new LanverelAccount();
                return new LanverelAccount(account.Company, account.Account, account.Trader);
            }
        }

        /// <summary>
        /// I:國內 O:國外
        /// </summary>
        public string AreaCode
        {
            // Only index 1 maps to "O"; index 0 and an unselected list (-1) both report "I".
            get { return cboAreaCode.SelectedIndex == 1 ? "O" : "I"; }
        }

        public string Currency
        {
            get
            {
                GenericList<string, string> item = cboCurrency.SelectedItem as GenericList<string, string>;
                // value is the code ("NTD", "USD", and so on), not the shown text.
                return item == null ? "" : item.value;
            }
        }

        protected ArrayList GetAccountList()
        {
            ArrayList list = new ArrayList();
            // Only SmartAccount items are collected, so any other entries in the combo are left
            // out.
            foreach (object item in cboAccounts.Items)
            {
                if (item is SmartAccount)
                    list.Add(item);
            }
            return list;
        }

        /// <summary>
        /// 選取完整帳號 (公司+帳號+交易員) 相同的項目；找不到時不變
        /// </summary>
        public void SetAccounts(string fullAccount)
        {
            // The first item with a matching FullAccount is selected, so a duplicate further down
            // is never chosen.
            for (int i = 0; i < cboAccounts.Items.Count; i++)
            {
                SmartAccount account = cboAccounts.Items[i] as SmartAccount;
                if (account != null && account.FullAccount == fullAccount)
                {
                    cboAccounts.SelectedIndex = i;
                    return;
                }
            }
        }

        public void SetAccounts(int index)
        {
            // An index at or past the item count is ignored and the selection stays as it was.
            if (index < cboAccounts.Items.Count)
                cboAccounts.SelectedIndex = index;
        }

        public void SetMarket(string market)
        {
            Market = market;
        }

        public void SetPosition(int left, int top, int width, int height)
        {
            Function.SetFormLocation(this, left, top, width, height);
        }

        /// <summary>
        /// 讀回 ConfigFile 的視窗位置與帳號、市場、查詢狀態、委託條件、地區；沒有設定檔時傳回 false
        /// </summary>
        protected bool ReadWindowSetting()
        {
            string[] vars = null;
            // The five values are read in the order FormClosing saves them after the bounds:
            // account key, market, query status, order condition and area code.
            Function.ReadWinConfig(ConfigFile, this, ref vars);
            if (vars.Length < 5)
                return false;
            SetAccounts(vars[0]);
            SetMarket(vars[1]);
            QueryStatus = vars[2];
            OrderCondition = vars[3];
            // Any stored value other than "O" restores the domestic entry.
            cboAreaCode.SelectedIndex = vars[4] == "O" ? 1 : 0;
            return true;
        }

        /// <summary>
        /// 讀回 ConfigFile 的欄位順序、寬度、顯示與字型
        /// </summary>
        protected void ReadColumnSetting()
        {
            DataTable dt = Function.ReadDataGridViewConfig(ConfigFile);
            // An empty table means no column layout was stored, so isSetting stays false and
            // widths are left to the window.
            if (dt.Rows.Count == 0)
                return;
            Function.SetDataGridViewConfig(dt, ref dgvData);
            isSetting = true;
        }

        private void LanverelQueryWin_Load(object sender, EventArgs e)
        {
            // This only applies when SettingFont was already set before Load, for example by a
            // derived window.
            if (SettingFont != null)
                ApplySettingFont();
        }

        // The grid takes SettingFont, and its rows (those it has already too) keep room for it: under Mono a line taller
        // than its row is not drawn.
        private void ApplySettingFont()
        {
            dgvData.Font = dgvData.DefaultCellStyle.Font = SettingFont;
            // Each row gets six pixels of room above the font height: a font 18 px high gives a
            // minimum row height of 24.
            dgvData.RowTemplate.MinimumHeight = SettingFont.Height + 6;
            // RowTemplate only affects rows added later, so rows already in the grid are updated
            // here one by one.
            foreach (DataGridViewRow row in dgvData.Rows)
                row.MinimumHeight = dgvData.RowTemplate.MinimumHeight;
        }

        private void LanverelQueryWin_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (ConfigFile == "")
                return;
            // When the window is minimised or maximised, RestoreBounds keeps the normal-size
            // rectangle, so the window reopens at its usual size.
            Rectangle bounds = WindowState == FormWindowState.Normal ? Bounds : RestoreBounds;
            // If no font was ever chosen, the grid's own default font is saved.
            Font font = SettingFont ?? dgvData.DefaultCellStyle.Font;
            // The font size is truncated to an int, so a 10.5 pt font is stored as 10.
            Function.SaveDataGridViewConfig_EX(dgvData, ConfigFile, bounds.Left, bounds.Top, bounds.Width, bounds.Height,
                Accounts.Key, Market, QueryStatus, OrderCondition, AreaCode, "", (int)font.Size, font.Name, font.Style.ToString());
        }

        private void btnAll_Click(object sender, EventArgs e)
        {
            SetMarket("A");
        }

        private void btnFuture_Click(object sender, EventArgs e)
        {
            SetMarket("F");
        }

        private void btnOption_Click(object sender, EventArgs e)
        {
            SetMarket("O");
        }

        private void btnFont_Click(object sender, EventArgs e)
        {
            FontDialog dlg = new FontDialog();
            dlg.Font = SettingFont ?? dgvData.DefaultCellStyle.Font;
            // Any result other than Cancel keeps the new font and applies it immediately.
            if (dlg.ShowDialog() != DialogResult.Cancel)
            {
                SettingFont = dlg.Font;
                ApplySettingFont();
            }
        }

        private void btnColumn_Click(object sender, EventArgs e)
        {
            // The menu opens just below the button's bottom-left corner.
            cmsColumn.Show(btnColumn, 0, btnColumn.Height);
        }

        /// <summary>
        /// 欄位選單：每次開啟時列出表格欄位 (HideColoumn 內的不列出)，勾選的顯示，取消勾選的隱藏
        /// </summary>
        private void cmsColumn_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The menu is rebuilt on every opening so it matches the grid's current columns and
            // their visibility.
            cmsColumn.Items.Clear();
            foreach (DataGridViewColumn column in dgvData.Columns)
            {
                if (HideColoumn.Contains(column.Name))
                    continue;
                ToolStripMenuItem item = new ToolStripMenuItem(column.HeaderText) { Name = column.Name, Checked = column.Visible, CheckOnClick = true };
                // The handler finds the column by the item's Name, which is the column name, not
                // its header text.
                item.CheckedChanged += (s, a) => dgvData.Columns[((ToolStripMenuItem)s).Name].Visible = ((ToolStripMenuItem)s).Checked;
                cmsColumn.Items.Add(item);
            }
        }

        private void btnExcel_Click(object sender, EventArgs e)
        {
            // Columns listed in HideColoumn are left out of the export.
            Function.ExportToExcel(dgvData, ExportName, HideColoumn);
        }
    }
}
