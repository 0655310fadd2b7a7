namespace ixsaFen.Query
{
    partial class frmAccounts
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAccounts));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.labPL = new System.Windows.Forms.Label();
            this.labRealPL = new System.Windows.Forms.Label();
            this.labAccountFloatCash = new System.Windows.Forms.Label();
            this.labCanUseMargin = new System.Windows.Forms.Label();
            this.labFee = new System.Windows.Forms.Label();
            this.labTax = new System.Windows.Forms.Label();
            this.labInOut = new System.Windows.Forms.Label();
            this.labRiskValue = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.labNetPL = new System.Windows.Forms.Label();
            this.chkRedPL = new System.Windows.Forms.CheckBox();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.panelMarket.SuspendLayout();
            this.panelAccount.SuspendLayout();
            this.panelCurrency.SuspendLayout();
            this.panelExchangeMarket.SuspendLayout();
            this.panelButton.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cboAccounts
            // 
            this.cboAccounts.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // labCurrency
            // 
            resources.ApplyResources(this.labCurrency, "labCurrency");
            // 
            // btnColumn
            // 
            resources.ApplyResources(this.btnColumn, "btnColumn");
            // 
            // btnExcel
            // 
            resources.ApplyResources(this.btnExcel, "btnExcel");
            // 
            // btnFont
            // 
            resources.ApplyResources(this.btnFont, "btnFont");
            // 
            // btnFuture
            // 
            resources.ApplyResources(this.btnFuture, "btnFuture");
            // 
            // btnAll
            // 
            resources.ApplyResources(this.btnAll, "btnAll");
            // 
            // btnOption
            // 
            resources.ApplyResources(this.btnOption, "btnOption");
            // 
            // btnQuery
            // 
            resources.ApplyResources(this.btnQuery, "btnQuery");
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // splitContainer1
            // 
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.chkRedPL);
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            // 
            // splitContainer2
            // 
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.splitContainer2, "splitContainer2");
            // 
            // labAreaCode
            // 
            resources.ApplyResources(this.labAreaCode, "labAreaCode");
            // 
            // cboAreaCode
            // 
            this.cboAreaCode.DisplayMember = "text";
            this.cboAreaCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAreaCode, "cboAreaCode");
            this.cboAreaCode.ValueMember = "value";
            this.cboAreaCode.SelectedIndexChanged += new System.EventHandler(this.cboExchangeMarket_SelectedIndexChanged);
            // 
            // panelMarket
            // 
            resources.ApplyResources(this.panelMarket, "panelMarket");
            // 
            // panelCurrency
            // 
            resources.ApplyResources(this.panelCurrency, "panelCurrency");
            // 
            // panelButton
            // 
            resources.ApplyResources(this.panelButton, "panelButton");
            // 
            // cboCurrency
            // 
            this.cboCurrency.DisplayMember = "text";
            this.cboCurrency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboCurrency, "cboCurrency");
            this.cboCurrency.ValueMember = "value";
            this.cboCurrency.SelectedIndexChanged += new System.EventHandler(this.cboCurrency_SelectedIndexChanged);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label9, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.label3, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.label4, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.label5, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.label6, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.label7, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.labPL, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.labRealPL, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.labAccountFloatCash, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.labCanUseMargin, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.labFee, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.labTax, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.labInOut, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.labRiskValue, 1, 8);
            this.tableLayoutPanel1.Controls.Add(this.label10, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.labNetPL, 1, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Gainsboro;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.WhiteSmoke;
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Gainsboro;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.WhiteSmoke;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Gainsboro;
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.WhiteSmoke;
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.Gainsboro;
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.WhiteSmoke;
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // labPL
            // 
            resources.ApplyResources(this.labPL, "labPL");
            this.labPL.BackColor = System.Drawing.Color.Gainsboro;
            this.labPL.Name = "labPL";
            // 
            // labRealPL
            // 
            resources.ApplyResources(this.labRealPL, "labRealPL");
            this.labRealPL.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labRealPL.Name = "labRealPL";
            // 
            // labAccountFloatCash
            // 
            resources.ApplyResources(this.labAccountFloatCash, "labAccountFloatCash");
            this.labAccountFloatCash.BackColor = System.Drawing.Color.Gainsboro;
            this.labAccountFloatCash.Name = "labAccountFloatCash";
            // 
            // labCanUseMargin
            // 
            resources.ApplyResources(this.labCanUseMargin, "labCanUseMargin");
            this.labCanUseMargin.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labCanUseMargin.Name = "labCanUseMargin";
            // 
            // labFee
            // 
            resources.ApplyResources(this.labFee, "labFee");
            this.labFee.BackColor = System.Drawing.Color.Gainsboro;
            this.labFee.Name = "labFee";
            // 
            // labTax
            // 
            resources.ApplyResources(this.labTax, "labTax");
            this.labTax.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labTax.Name = "labTax";
            // 
            // labInOut
            // 
            resources.ApplyResources(this.labInOut, "labInOut");
            this.labInOut.BackColor = System.Drawing.Color.Gainsboro;
            this.labInOut.Name = "labInOut";
            // 
            // labRiskValue
            // 
            resources.ApplyResources(this.labRiskValue, "labRiskValue");
            this.labRiskValue.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labRiskValue.Name = "labRiskValue";
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.WhiteSmoke;
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // labNetPL
            // 
            resources.ApplyResources(this.labNetPL, "labNetPL");
            this.labNetPL.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labNetPL.Name = "labNetPL";
            // 
            // chkRedPL
            // 
            resources.ApplyResources(this.chkRedPL, "chkRedPL");
            this.chkRedPL.Name = "chkRedPL";
            this.chkRedPL.UseVisualStyleBackColor = true;
            // 
            // frmAccounts
            // 
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.Wheat;
            this.MaximizeBox = false;
            this.Name = "frmAccounts";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmAccounts_FormClosing);
            this.Load += new System.EventHandler(this.frmAccounts1_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.panelMarket.ResumeLayout(false);
            this.panelAccount.ResumeLayout(false);
            this.panelAccount.PerformLayout();
            this.panelCurrency.ResumeLayout(false);
            this.panelCurrency.PerformLayout();
            this.panelExchangeMarket.ResumeLayout(false);
            this.panelExchangeMarket.PerformLayout();
            this.panelButton.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label labPL;
        private System.Windows.Forms.Label labRealPL;
        private System.Windows.Forms.Label labAccountFloatCash;
        private System.Windows.Forms.Label labCanUseMargin;
        private System.Windows.Forms.Label labFee;
        private System.Windows.Forms.Label labTax;
        private System.Windows.Forms.Label labInOut;
        private System.Windows.Forms.Label labRiskValue;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label labNetPL;
        private System.Windows.Forms.CheckBox chkRedPL;
    }
}
