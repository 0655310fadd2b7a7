// Filled by the issue: Trade box variants B, C, D (frmTradeBox_B, frmTradeBox_C, frmTradeBox_D)
using System;
using System.Windows.Forms;

namespace ZalnoDor
{
    public class frmTradeBox_C : Form
    {
        internal int FormNo;
        internal TradeBoxItem TBitem = new TradeBoxItem();

        public frmTradeBox_C(int formNo)
        {
            FormNo = formNo;
            InitializeComponent();
        }

        internal bool MITEnable { get; set; }

        internal void SetData(string company, string account, string symbol, int qty, string timeInForce)
        {
        }

        internal void SetFormStatus()
        {
        }

        internal void ChangeMITData(bool enabled)
        {
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frmTradeBox_C
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(300, 600);
            this.Name = "frmTradeBox_C";
            this.Text = "閃電下單";
            this.ResumeLayout(false);

        }
    }
}
