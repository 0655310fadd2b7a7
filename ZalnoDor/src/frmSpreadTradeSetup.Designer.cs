using System;

namespace ZalnoDor
{
    partial class frmSpreadTradeSetup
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

        #region 組件設計工具產生的程式碼

        /// <summary>
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器
        /// 修改這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.llSelectCom1 = new System.Windows.Forms.LinkLabel();
            this.ud_qty1 = new System.Windows.Forms.NumericUpDown();
            this.tb_standard1 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnOpenPrice1 = new System.Windows.Forms.Button();
            this.btnRefPrice1 = new System.Windows.Forms.Button();
            this.btnQuotePrice1 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.rb_Sell1 = new System.Windows.Forms.RadioButton();
            this.rb_Buy1 = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.chkSpreadOnly = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.llSelectCom2 = new System.Windows.Forms.LinkLabel();
            this.ud_qty2 = new System.Windows.Forms.NumericUpDown();
            this.tb_standard2 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btnOpenPrice2 = new System.Windows.Forms.Button();
            this.btnRefPrice2 = new System.Windows.Forms.Button();
            this.btnQuotePrice2 = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.rb_Sell2 = new System.Windows.Forms.RadioButton();
            this.rb_Buy2 = new System.Windows.Forms.RadioButton();
            this.btnConfirm = new System.Windows.Forms.Button();
            this.labErr = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ud_qty1)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ud_qty2)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.llSelectCom1);
            this.groupBox1.Controls.Add(this.ud_qty1);
            this.groupBox1.Controls.Add(this.tb_standard1);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.btnOpenPrice1);
            this.groupBox1.Controls.Add(this.btnRefPrice1);
            this.groupBox1.Controls.Add(this.btnQuotePrice1);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.rb_Sell1);
            this.groupBox1.Controls.Add(this.rb_Buy1);
            this.groupBox1.Location = new System.Drawing.Point(14, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(399, 101);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "商品一";
            // 
            // llSelectCom1
            // 
            this.llSelectCom1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.llSelectCom1.AutoSize = true;
            this.llSelectCom1.BackColor = System.Drawing.Color.Transparent;
            this.llSelectCom1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.llSelectCom1.Location = new System.Drawing.Point(14, 19);
            this.llSelectCom1.Margin = new System.Windows.Forms.Padding(0);
            this.llSelectCom1.Name = "llSelectCom1";
            this.llSelectCom1.Size = new System.Drawing.Size(56, 16);
            this.llSelectCom1.TabIndex = 12;
            this.llSelectCom1.TabStop = true;
            this.llSelectCom1.Text = "商品一";
            this.llSelectCom1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.llSelectCom1.Click += new System.EventHandler(this.llSelectCom1_Click);
            // 
            // ud_qty1
            // 
            this.ud_qty1.Location = new System.Drawing.Point(334, 56);
            this.ud_qty1.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.ud_qty1.Name = "ud_qty1";
            this.ud_qty1.Size = new System.Drawing.Size(51, 23);
            this.ud_qty1.TabIndex = 8;
            this.ud_qty1.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // tb_standard1
            // 
            this.tb_standard1.Font = new System.Drawing.Font("MingLiU", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.tb_standard1.Location = new System.Drawing.Point(119, 56);
            this.tb_standard1.Name = "tb_standard1";
            this.tb_standard1.Size = new System.Drawing.Size(69, 23);
            this.tb_standard1.TabIndex = 2;
            this.tb_standard1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tb_standard1_KeyUp);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("MingLiU", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label2.Location = new System.Drawing.Point(300, 59);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 13);
            this.label2.TabIndex = 7;
            this.label2.Text = "口數";
            // 
            // btnOpenPrice1
            // 
            this.btnOpenPrice1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOpenPrice1.Font = new System.Drawing.Font("MingLiU", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.btnOpenPrice1.Location = new System.Drawing.Point(253, 56);
            this.btnOpenPrice1.Name = "btnOpenPrice1";
            this.btnOpenPrice1.Size = new System.Drawing.Size(24, 23);
            this.btnOpenPrice1.TabIndex = 6;
            this.btnOpenPrice1.Text = "開";
            this.btnOpenPrice1.UseVisualStyleBackColor = true;
            this.btnOpenPrice1.Click += new System.EventHandler(this.btnOpenPrice1_Click);
            // 
            // btnRefPrice1
            // 
            this.btnRefPrice1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRefPrice1.Font = new System.Drawing.Font("MingLiU", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.btnRefPrice1.Location = new System.Drawing.Point(223, 56);
            this.btnRefPrice1.Name = "btnRefPrice1";
            this.btnRefPrice1.Size = new System.Drawing.Size(24, 23);
            this.btnRefPrice1.TabIndex = 5;
            this.btnRefPrice1.Text = "參";
            this.btnRefPrice1.UseVisualStyleBackColor = true;
            this.btnRefPrice1.Click += new System.EventHandler(this.btnRefPrice1_Click);
            // 
            // btnQuotePrice1
            // 
            this.btnQuotePrice1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnQuotePrice1.Font = new System.Drawing.Font("MingLiU", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.btnQuotePrice1.Location = new System.Drawing.Point(193, 56);
            this.btnQuotePrice1.Name = "btnQuotePrice1";
            this.btnQuotePrice1.Size = new System.Drawing.Size(24, 23);
            this.btnQuotePrice1.TabIndex = 4;
            this.btnQuotePrice1.Text = "成";
            this.btnQuotePrice1.UseVisualStyleBackColor = true;
            this.btnQuotePrice1.Click += new System.EventHandler(this.btnQuotePrice1_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("MingLiU", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label1.Location = new System.Drawing.Point(73, 59);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(49, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "基準值";
            // 
            // rb_Sell1
            // 
            this.rb_Sell1.AutoSize = true;
            this.rb_Sell1.Font = new System.Drawing.Font("MingLiU", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.rb_Sell1.Location = new System.Drawing.Point(17, 69);
            this.rb_Sell1.Name = "rb_Sell1";
            this.rb_Sell1.Size = new System.Drawing.Size(39, 17);
            this.rb_Sell1.TabIndex = 1;
            this.rb_Sell1.Text = "賣";
            this.rb_Sell1.UseVisualStyleBackColor = true;
            // 
            // rb_Buy1
            // 
            this.rb_Buy1.AutoSize = true;
            this.rb_Buy1.Checked = true;
            this.rb_Buy1.Font = new System.Drawing.Font("MingLiU", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.rb_Buy1.Location = new System.Drawing.Point(17, 46);
            this.rb_Buy1.Name = "rb_Buy1";
            this.rb_Buy1.Size = new System.Drawing.Size(39, 17);
            this.rb_Buy1.TabIndex = 0;
            this.rb_Buy1.TabStop = true;
            this.rb_Buy1.Text = "買";
            this.rb_Buy1.UseVisualStyleBackColor = true;
            this.rb_Buy1.CheckedChanged += new System.EventHandler(this.rb_buy1_CheckedChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.chkSpreadOnly);
            this.groupBox3.Location = new System.Drawing.Point(14, 245);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(399, 64);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "設定";
            // 
            // chkSpreadOnly
            // 
            this.chkSpreadOnly.AutoSize = true;
            this.chkSpreadOnly.Location = new System.Drawing.Point(17, 31);
            this.chkSpreadOnly.Name = "chkSpreadOnly";
            this.chkSpreadOnly.Size = new System.Drawing.Size(98, 17);
            this.chkSpreadOnly.TabIndex = 4;
            this.chkSpreadOnly.Text = "只顯示價差列";
            this.chkSpreadOnly.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.llSelectCom2);
            this.groupBox2.Controls.Add(this.ud_qty2);
            this.groupBox2.Controls.Add(this.tb_standard2);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.btnOpenPrice2);
            this.groupBox2.Controls.Add(this.btnRefPrice2);
            this.groupBox2.Controls.Add(this.btnQuotePrice2);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.rb_Sell2);
            this.groupBox2.Controls.Add(this.rb_Buy2);
            this.groupBox2.Location = new System.Drawing.Point(13, 121);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(399, 101);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "商品二";
            // 
            // llSelectCom2
            // 
            this.llSelectCom2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.llSelectCom2.AutoSize = true;
            this.llSelectCom2.BackColor = System.Drawing.Color.Transparent;
            this.llSelectCom2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.llSelectCom2.Location = new System.Drawing.Point(14, 19);
            this.llSelectCom2.Margin = new System.Windows.Forms.Padding(0);
            this.llSelectCom2.Name = "llSelectCom2";
            this.llSelectCom2.Size = new System.Drawing.Size(56, 16);
            this.llSelectCom2.TabIndex = 12;
            this.llSelectCom2.TabStop = true;
            this.llSelectCom2.Text = "商品二";
            this.llSelectCom2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.llSelectCom2.Click += new System.EventHandler(this.llSelectCom2_Click);
            // 
            // ud_qty2
            // 
            this.ud_qty2.Location = new System.Drawing.Point(334, 56);
            this.ud_qty2.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.ud_qty2.Name = "ud_qty2";
            this.ud_qty2.Size = new System.Drawing.Size(51, 23);
            this.ud_qty2.TabIndex = 8;
            this.ud_qty2.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // tb_standard2
            // 
            this.tb_standard2.Font = new System.Drawing.Font("MingLiU", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.tb_standard2.Location = new System.Drawing.Point(119, 56);
            this.tb_standard2.Name = "tb_standard2";
            this.tb_standard2.Size = new System.Drawing.Size(69, 23);
            this.tb_standard2.TabIndex = 2;
            this.tb_standard2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tb_standard2_KeyUp);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("MingLiU", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label3.Location = new System.Drawing.Point(300, 59);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(35, 13);
            this.label3.TabIndex = 7;
            this.label3.Text = "口數";
            // 
            // btnOpenPrice2
            // 
            this.btnOpenPrice2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOpenPrice2.Font = new System.Drawing.Font("MingLiU", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.btnOpenPrice2.Location = new System.Drawing.Point(254, 56);
            this.btnOpenPrice2.Name = "btnOpenPrice2";
            this.btnOpenPrice2.Size = new System.Drawing.Size(24, 23);
            this.btnOpenPrice2.TabIndex = 6;
            this.btnOpenPrice2.Text = "開";
            this.btnOpenPrice2.UseVisualStyleBackColor = true;
            this.btnOpenPrice2.Click += new System.EventHandler(this.btnOpenPrice2_Click);
            // 
            // btnRefPrice2
            // 
            this.btnRefPrice2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRefPrice2.Font = new System.Drawing.Font("MingLiU", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.btnRefPrice2.Location = new System.Drawing.Point(223, 56);
            this.btnRefPrice2.Name = "btnRefPrice2";
            this.btnRefPrice2.Size = new System.Drawing.Size(24, 23);
            this.btnRefPrice2.TabIndex = 5;
            this.btnRefPrice2.Text = "參";
            this.btnRefPrice2.UseVisualStyleBackColor = true;
            this.btnRefPrice2.Click += new System.EventHandler(this.btnRefPrice2_Click);
            // 
            // btnQuotePrice2
            // 
            this.btnQuotePrice2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnQuotePrice2.Font = new System.Drawing.Font("MingLiU", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.btnQuotePrice2.Location = new System.Drawing.Point(193, 56);
            this.btnQuotePrice2.Name = "btnQuotePrice2";
            this.btnQuotePrice2.Size = new System.Drawing.Size(24, 23);
            this.btnQuotePrice2.TabIndex = 4;
            this.btnQuotePrice2.Text = "成";
            this.btnQuotePrice2.UseVisualStyleBackColor = true;
            this.btnQuotePrice2.Click += new System.EventHandler(this.btnQuotePrice2_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("MingLiU", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label4.Location = new System.Drawing.Point(73, 59);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(49, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = "基準值";
            // 
            // rb_Sell2
            // 
            this.rb_Sell2.AutoSize = true;
            this.rb_Sell2.Checked = true;
            this.rb_Sell2.Font = new System.Drawing.Font("MingLiU", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.rb_Sell2.Location = new System.Drawing.Point(17, 69);
            this.rb_Sell2.Name = "rb_Sell2";
            this.rb_Sell2.Size = new System.Drawing.Size(39, 17);
            this.rb_Sell2.TabIndex = 1;
            this.rb_Sell2.TabStop = true;
            this.rb_Sell2.Text = "賣";
            this.rb_Sell2.UseVisualStyleBackColor = true;
            // 
            // rb_Buy2
            // 
            this.rb_Buy2.AutoSize = true;
            this.rb_Buy2.Font = new System.Drawing.Font("MingLiU", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.rb_Buy2.Location = new System.Drawing.Point(17, 46);
            this.rb_Buy2.Name = "rb_Buy2";
            this.rb_Buy2.Size = new System.Drawing.Size(39, 17);
            this.rb_Buy2.TabIndex = 0;
            this.rb_Buy2.Text = "買";
            this.rb_Buy2.UseVisualStyleBackColor = true;
            this.rb_Buy2.CheckedChanged += new System.EventHandler(this.rb_Buy2_CheckedChanged);
            // 
            // btnConfirm
            // 
            this.btnConfirm.Location = new System.Drawing.Point(324, 321);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(88, 23);
            this.btnConfirm.TabIndex = 4;
            this.btnConfirm.Text = "確認設定";
            this.btnConfirm.UseVisualStyleBackColor = true;
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // labErr
            // 
            this.labErr.AutoSize = true;
            this.labErr.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labErr.ForeColor = System.Drawing.Color.Red;
            this.labErr.Location = new System.Drawing.Point(12, 323);
            this.labErr.Name = "labErr";
            this.labErr.Size = new System.Drawing.Size(0, 16);
            this.labErr.TabIndex = 5;
            // 
            // frmSpreadTradeSetup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(425, 372);
            this.Controls.Add(this.labErr);
            this.Controls.Add(this.btnConfirm);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("MingLiU", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSpreadTradeSetup";
            this.Text = "價差單設定";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSpreadTradeSetup_FormClosing);
            this.Load += new System.EventHandler(this.frmSpreadTradeSetup_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ud_qty1)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ud_qty2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rb_Buy1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tb_standard1;
        private System.Windows.Forms.RadioButton rb_Sell1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnOpenPrice1;
        private System.Windows.Forms.Button btnRefPrice1;
        private System.Windows.Forms.Button btnQuotePrice1;
        private System.Windows.Forms.NumericUpDown ud_qty1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckBox chkSpreadOnly;
        private System.Windows.Forms.LinkLabel llSelectCom1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.LinkLabel llSelectCom2;
        private System.Windows.Forms.NumericUpDown ud_qty2;
        private System.Windows.Forms.TextBox tb_standard2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnOpenPrice2;
        private System.Windows.Forms.Button btnRefPrice2;
        private System.Windows.Forms.Button btnQuotePrice2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.RadioButton rb_Sell2;
        private System.Windows.Forms.RadioButton rb_Buy2;
        private System.Windows.Forms.Button btnConfirm;
        private System.Windows.Forms.Label labErr;
    }
}
