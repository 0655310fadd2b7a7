namespace ZalnoDor.TradeBox
{
    partial class frmOrderConfirm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.labAccount = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.labSymbol = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.labComYM = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.labSide = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.labQty = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.labPrice = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.labPositionEffect = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.labTimeInForce = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "帳號";
            // 
            // labAccount
            // 
            this.labAccount.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labAccount.Location = new System.Drawing.Point(64, 11);
            this.labAccount.Name = "labAccount";
            this.labAccount.Size = new System.Drawing.Size(150, 20);
            this.labAccount.TabIndex = 1;
            this.labAccount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 41);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "商品";
            // 
            // labSymbol
            // 
            this.labSymbol.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labSymbol.Location = new System.Drawing.Point(64, 37);
            this.labSymbol.Name = "labSymbol";
            this.labSymbol.Size = new System.Drawing.Size(150, 20);
            this.labSymbol.TabIndex = 3;
            this.labSymbol.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 67);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "月份";
            // 
            // labComYM
            // 
            this.labComYM.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labComYM.Location = new System.Drawing.Point(64, 63);
            this.labComYM.Name = "labComYM";
            this.labComYM.Size = new System.Drawing.Size(150, 20);
            this.labComYM.TabIndex = 5;
            this.labComYM.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(20, 93);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 12);
            this.label4.TabIndex = 6;
            this.label4.Text = "買賣";
            // 
            // labSide
            // 
            this.labSide.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labSide.Location = new System.Drawing.Point(64, 89);
            this.labSide.Name = "labSide";
            this.labSide.Size = new System.Drawing.Size(150, 20);
            this.labSide.TabIndex = 7;
            this.labSide.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(20, 119);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(29, 12);
            this.label5.TabIndex = 8;
            this.label5.Text = "口數";
            // 
            // labQty
            // 
            this.labQty.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labQty.Location = new System.Drawing.Point(64, 115);
            this.labQty.Name = "labQty";
            this.labQty.Size = new System.Drawing.Size(150, 20);
            this.labQty.TabIndex = 9;
            this.labQty.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(20, 145);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(29, 12);
            this.label6.TabIndex = 10;
            this.label6.Text = "價格";
            // 
            // labPrice
            // 
            this.labPrice.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labPrice.Location = new System.Drawing.Point(64, 141);
            this.labPrice.Name = "labPrice";
            this.labPrice.Size = new System.Drawing.Size(150, 20);
            this.labPrice.TabIndex = 11;
            this.labPrice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(20, 171);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(29, 12);
            this.label7.TabIndex = 12;
            this.label7.Text = "倉別";
            // 
            // labPositionEffect
            // 
            this.labPositionEffect.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labPositionEffect.Location = new System.Drawing.Point(64, 167);
            this.labPositionEffect.Name = "labPositionEffect";
            this.labPositionEffect.Size = new System.Drawing.Size(150, 20);
            this.labPositionEffect.TabIndex = 13;
            this.labPositionEffect.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(20, 197);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(29, 12);
            this.label8.TabIndex = 14;
            this.label8.Text = "條件";
            // 
            // labTimeInForce
            // 
            this.labTimeInForce.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labTimeInForce.Location = new System.Drawing.Point(64, 193);
            this.labTimeInForce.Name = "labTimeInForce";
            this.labTimeInForce.Size = new System.Drawing.Size(150, 20);
            this.labTimeInForce.TabIndex = 15;
            this.labTimeInForce.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(20, 229);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(90, 30);
            this.btnOK.TabIndex = 16;
            this.btnOK.Text = "確定送出";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(124, 229);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 30);
            this.btnCancel.TabIndex = 17;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // frmOrderConfirm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(234, 274);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.labTimeInForce);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.labPositionEffect);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.labPrice);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.labQty);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.labSide);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.labComYM);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.labSymbol);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.labAccount);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmOrderConfirm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "委託確認";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labAccount;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label labSymbol;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label labComYM;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label labSide;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label labQty;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label labPrice;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label labPositionEffect;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label labTimeInForce;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
