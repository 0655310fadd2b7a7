// Filled by the issue: 批次下單, 價差下單, 觸時下單 and the basket
using System;
using System.Windows.Forms;

namespace ZalnoDor
{
    public class frmSpreadTrade : Form
    {
        internal int FormNo;
        internal TradeBoxItem SpreadItem = new TradeBoxItem();

        public frmSpreadTrade(int formNo)
        {
            FormNo = formNo;
            InitializeComponent();
        }

        internal void GetSettingItems(ref string comid, ref string market, ref int ordQty, ref string orderCondition, ref string queryStatus, ref string comStrikePrice, ref bool mit, ref string positionEffect)
        {
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frmSpreadTrade
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 400);
            this.Name = "frmSpreadTrade";
            this.Text = "價差下單";
            this.ResumeLayout(false);

        }
    }
}
