// Filled by the issue: 批次下單, 價差下單, 觸時下單 and the basket
using System;
using System.Windows.Forms;

namespace ZalnoDor
{
    public class frmTimeOrder : Form
    {
        internal int FormNo;
        internal string ComID = "";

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

        internal void ChangeTradeBoxData0(string comID)
        {
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frmTimeOrder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 400);
            this.Name = "frmTimeOrder";
            this.Text = "觸時下單";
            this.ResumeLayout(false);

        }
    }
}
