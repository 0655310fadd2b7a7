// Filled by the issue: 批次下單, 價差下單, 觸時下單 and the basket
using System;
using System.Windows.Forms;

namespace ZalnoDor
{
    public class frmOptionBatchTrade : Form
    {
        internal int FormNo;
        internal ixsaFen.LanverelAccount TAccount = new ixsaFen.LanverelAccount();
        internal string ComName = "";

        public frmOptionBatchTrade(int formNo)
        {
            FormNo = formNo;
            InitializeComponent();
        }

        internal void GetSettingItems(ref string positionEffect, ref string orderCondition, ref string market, ref string comYM, ref string comCP, ref string comStrikePrice)
        {
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frmOptionBatchTrade
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 400);
            this.Name = "frmOptionBatchTrade";
            this.Text = "批次下單";
            this.ResumeLayout(false);

        }
    }
}
