namespace ZalnoDor
{
    partial class frmSpreadSetting
    {
        /// <summary>
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置 Managed 資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 設計工具產生的程式碼

        /// <summary>
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.nudAddTickNum = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.nudTickGapNum = new System.Windows.Forms.NumericUpDown();
            this.rbBUSD = new System.Windows.Forms.RadioButton();
            this.rbBDSU = new System.Windows.Forms.RadioButton();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudAddTickNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTickGapNum)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "加掛檔數";
            // 
            // nudAddTickNum
            // 
            this.nudAddTickNum.Location = new System.Drawing.Point(84, 12);
            this.nudAddTickNum.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.nudAddTickNum.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudAddTickNum.Name = "nudAddTickNum";
            this.nudAddTickNum.Size = new System.Drawing.Size(60, 22);
            this.nudAddTickNum.TabIndex = 1;
            this.nudAddTickNum.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 46);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "間隔檔數";
            // 
            // nudTickGapNum
            // 
            this.nudTickGapNum.Location = new System.Drawing.Point(84, 42);
            this.nudTickGapNum.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.nudTickGapNum.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudTickGapNum.Name = "nudTickGapNum";
            this.nudTickGapNum.Size = new System.Drawing.Size(60, 22);
            this.nudTickGapNum.TabIndex = 3;
            this.nudTickGapNum.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // rbBUSD
            // 
            this.rbBUSD.AutoSize = true;
            this.rbBUSD.Checked = true;
            this.rbBUSD.Location = new System.Drawing.Point(14, 74);
            this.rbBUSD.Name = "rbBUSD";
            this.rbBUSD.Size = new System.Drawing.Size(71, 16);
            this.rbBUSD.TabIndex = 4;
            this.rbBUSD.TabStop = true;
            this.rbBUSD.Text = "買上賣下";
            this.rbBUSD.UseVisualStyleBackColor = true;
            // 
            // rbBDSU
            // 
            this.rbBDSU.AutoSize = true;
            this.rbBDSU.Location = new System.Drawing.Point(96, 74);
            this.rbBDSU.Name = "rbBDSU";
            this.rbBDSU.Size = new System.Drawing.Size(71, 16);
            this.rbBDSU.TabIndex = 5;
            this.rbBDSU.Text = "買下賣上";
            this.rbBDSU.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(14, 102);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "確定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(96, 102);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // frmSpreadSetting
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(186, 137);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.rbBDSU);
            this.Controls.Add(this.rbBUSD);
            this.Controls.Add(this.nudTickGapNum);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.nudAddTickNum);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSpreadSetting";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "舖單設定";
            ((System.ComponentModel.ISupportInitialize)(this.nudAddTickNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTickGapNum)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown nudAddTickNum;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown nudTickGapNum;
        private System.Windows.Forms.RadioButton rbBUSD;
        private System.Windows.Forms.RadioButton rbBDSU;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
