// Filled by the issue: Quote boards: 期貨行情揭示, 選擇權行情揭示, 價差/個股期貨 boards, 分時表, 十檔報價表, 國外期貨/選擇權, 期權智多星
using System;
using System.Windows.Forms;
using System.Collections;
using ixsaFen;

namespace ZalnoDor
{
    public class frmColumnSetting : Form
    {
        public frmColumnSetting(DataGridView dgv, ColumnSettingDelegate columnSettingCallBack, ArrayList hideColumns)
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frmColumnSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(300, 400);
            this.Name = "frmColumnSetting";
            this.Text = "欄位設定";
            this.ResumeLayout(false);

        }
    }
}
