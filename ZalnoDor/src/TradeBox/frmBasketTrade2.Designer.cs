namespace ZalnoDor.TradeBox
{
    partial class frmBasketTrade2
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.tlpForm = new System.Windows.Forms.TableLayoutPanel();
            this.btnSetting = new System.Windows.Forms.Button();
            this.dgvData = new System.Windows.Forms.DataGridView();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cbAccount = new System.Windows.Forms.ComboBox();
            this.btnSendGroupOrder = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.rbBid = new System.Windows.Forms.RadioButton();
            this.rbAsk = new System.Windows.Forms.RadioButton();
            this.label4 = new System.Windows.Forms.Label();
            this.cbGroup = new System.Windows.Forms.ComboBox();
            this.cbPositionEffect = new System.Windows.Forms.ComboBox();
            this.nudFactor = new System.Windows.Forms.NumericUpDown();
            this.tlpForm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudFactor)).BeginInit();
            this.SuspendLayout();
            // 
            // tlpForm
            // 
            this.tlpForm.BackColor = System.Drawing.Color.Pink;
            this.tlpForm.ColumnCount = 7;
            this.tlpForm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tlpForm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16F));
            this.tlpForm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16F));
            this.tlpForm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tlpForm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16F));
            this.tlpForm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16F));
            this.tlpForm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16F));
            this.tlpForm.Controls.Add(this.btnSetting, 6, 0);
            this.tlpForm.Controls.Add(this.dgvData, 0, 2);
            this.tlpForm.Controls.Add(this.label1, 0, 0);
            this.tlpForm.Controls.Add(this.label2, 0, 1);
            this.tlpForm.Controls.Add(this.cbAccount, 1, 0);
            this.tlpForm.Controls.Add(this.btnSendGroupOrder, 2, 1);
            this.tlpForm.Controls.Add(this.label3, 3, 1);
            this.tlpForm.Controls.Add(this.rbBid, 5, 1);
            this.tlpForm.Controls.Add(this.rbAsk, 6, 1);
            this.tlpForm.Controls.Add(this.label4, 3, 0);
            this.tlpForm.Controls.Add(this.cbGroup, 4, 0);
            this.tlpForm.Controls.Add(this.cbPositionEffect, 4, 1);
            this.tlpForm.Controls.Add(this.nudFactor, 1, 1);
            this.tlpForm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpForm.Location = new System.Drawing.Point(0, 0);
            this.tlpForm.Name = "tlpForm";
            this.tlpForm.RowCount = 3;
            this.tlpForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpForm.Size = new System.Drawing.Size(471, 213);
            this.tlpForm.TabIndex = 0;
            // 
            // btnSetting
            // 
            this.btnSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSetting.Location = new System.Drawing.Point(397, 3);
            this.btnSetting.Name = "btnSetting";
            this.btnSetting.Size = new System.Drawing.Size(71, 24);
            this.btnSetting.TabIndex = 12;
            this.btnSetting.Text = "設定";
            this.btnSetting.UseVisualStyleBackColor = true;
            this.btnSetting.Click += new System.EventHandler(this.btnSetting_Click);
            // 
            // dgvData
            // 
            this.dgvData.AllowUserToAddRows = false;
            this.dgvData.AllowUserToDeleteRows = false;
            this.dgvData.AllowUserToResizeColumns = false;
            this.dgvData.AllowUserToResizeRows = false;
            this.dgvData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.tlpForm.SetColumnSpan(this.dgvData, 7);
            this.dgvData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvData.Location = new System.Drawing.Point(3, 63);
            this.dgvData.MultiSelect = false;
            this.dgvData.Name = "dgvData";
            this.dgvData.RowHeadersVisible = false;
            this.dgvData.RowTemplate.Height = 24;
            this.dgvData.Size = new System.Drawing.Size(465, 147);
            this.dgvData.TabIndex = 0;
            this.dgvData.VirtualMode = true;
            this.dgvData.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvData_CellContentClick);
            this.dgvData.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dgvData_CellValueNeeded);
            this.dgvData.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvData_EditingControlShowing);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Location = new System.Drawing.Point(3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 30);
            this.label1.TabIndex = 1;
            this.label1.Text = "帳號";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Location = new System.Drawing.Point(3, 30);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 30);
            this.label2.TabIndex = 2;
            this.label2.Text = "口數";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cbAccount
            // 
            this.tlpForm.SetColumnSpan(this.cbAccount, 2);
            this.cbAccount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbAccount.FormattingEnabled = true;
            this.cbAccount.Location = new System.Drawing.Point(50, 3);
            this.cbAccount.Name = "cbAccount";
            this.cbAccount.Size = new System.Drawing.Size(144, 20);
            this.cbAccount.TabIndex = 3;
            this.cbAccount.SelectedIndexChanged += new System.EventHandler(this.cbAccount_SelectedIndexChanged);
            // 
            // btnSendGroupOrder
            // 
            this.btnSendGroupOrder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSendGroupOrder.Location = new System.Drawing.Point(125, 33);
            this.btnSendGroupOrder.Name = "btnSendGroupOrder";
            this.btnSendGroupOrder.Size = new System.Drawing.Size(69, 24);
            this.btnSendGroupOrder.TabIndex = 5;
            this.btnSendGroupOrder.Text = "下單";
            this.btnSendGroupOrder.UseVisualStyleBackColor = true;
            this.btnSendGroupOrder.Click += new System.EventHandler(this.btnSendGroupOrder_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.Location = new System.Drawing.Point(200, 30);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 30);
            this.label3.TabIndex = 6;
            this.label3.Text = "倉別";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rbBid
            // 
            this.rbBid.AutoSize = true;
            this.rbBid.Checked = true;
            this.rbBid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbBid.Location = new System.Drawing.Point(322, 33);
            this.rbBid.Name = "rbBid";
            this.rbBid.Size = new System.Drawing.Size(69, 24);
            this.rbBid.TabIndex = 8;
            this.rbBid.TabStop = true;
            this.rbBid.Text = "買進";
            this.rbBid.UseVisualStyleBackColor = true;
            this.rbBid.CheckedChanged += new System.EventHandler(this.rbBid_CheckedChanged);
            // 
            // rbAsk
            // 
            this.rbAsk.AutoSize = true;
            this.rbAsk.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbAsk.Location = new System.Drawing.Point(397, 33);
            this.rbAsk.Name = "rbAsk";
            this.rbAsk.Size = new System.Drawing.Size(71, 24);
            this.rbAsk.TabIndex = 9;
            this.rbAsk.Text = "賣出";
            this.rbAsk.UseVisualStyleBackColor = true;
            this.rbAsk.CheckedChanged += new System.EventHandler(this.rbAsk_CheckedChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label4.Location = new System.Drawing.Point(200, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 30);
            this.label4.TabIndex = 10;
            this.label4.Text = "批次";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cbGroup
            // 
            this.tlpForm.SetColumnSpan(this.cbGroup, 2);
            this.cbGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbGroup.FormattingEnabled = true;
            this.cbGroup.Location = new System.Drawing.Point(247, 3);
            this.cbGroup.Name = "cbGroup";
            this.cbGroup.Size = new System.Drawing.Size(144, 20);
            this.cbGroup.TabIndex = 11;
            this.cbGroup.SelectedIndexChanged += new System.EventHandler(this.cbGroup_SelectedIndexChanged);
            // 
            // cbPositionEffect
            // 
            this.cbPositionEffect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbPositionEffect.FormattingEnabled = true;
            this.cbPositionEffect.Location = new System.Drawing.Point(247, 33);
            this.cbPositionEffect.Name = "cbPositionEffect";
            this.cbPositionEffect.Size = new System.Drawing.Size(69, 20);
            this.cbPositionEffect.TabIndex = 13;
            this.cbPositionEffect.SelectedIndexChanged += new System.EventHandler(this.cbPositionEffect_SelectedIndexChanged);
            // 
            // nudFactor
            // 
            this.nudFactor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nudFactor.Location = new System.Drawing.Point(50, 33);
            this.nudFactor.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudFactor.Name = "nudFactor";
            this.nudFactor.Size = new System.Drawing.Size(69, 22);
            this.nudFactor.TabIndex = 14;
            this.nudFactor.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudFactor.ValueChanged += new System.EventHandler(this.nudFactor_ValueChanged);
            // 
            // frmBasketTrade2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(471, 213);
            this.Controls.Add(this.tlpForm);
            this.Name = "frmBasketTrade2";
            this.Text = "批次下單";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmBasketTrade2_FormClosing);
            this.tlpForm.ResumeLayout(false);
            this.tlpForm.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudFactor)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpForm;
        private System.Windows.Forms.DataGridView dgvData;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbAccount;
        private System.Windows.Forms.Button btnSendGroupOrder;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.RadioButton rbBid;
        private System.Windows.Forms.RadioButton rbAsk;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cbGroup;
        private System.Windows.Forms.Button btnSetting;
        private System.Windows.Forms.ComboBox cbPositionEffect;
        private System.Windows.Forms.NumericUpDown nudFactor;
    }
}
