namespace ZalnoDor
{
    partial class frmSpreadBar
    {
        /// <summary>
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置受控資源則為 true，否則為 false。</param>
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
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器
        /// 修改這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.btnSwitch1 = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.cbQty1 = new System.Windows.Forms.ComboBox();
            this.TB1 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnClear1 = new System.Windows.Forms.Button();
            this.btnSave1 = new System.Windows.Forms.Button();
            this.rb_Buy1 = new System.Windows.Forms.RadioButton();
            this.rb_Sell1 = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.cbQty2 = new System.Windows.Forms.ComboBox();
            this.TB2 = new System.Windows.Forms.TextBox();
            this.btnSwitch2 = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.btnClear2 = new System.Windows.Forms.Button();
            this.btnSave2 = new System.Windows.Forms.Button();
            this.dataGridView2 = new System.Windows.Forms.DataGridView();
            this.rb_Buy2 = new System.Windows.Forms.RadioButton();
            this.rb_Sell2 = new System.Windows.Forms.RadioButton();
            this.label4 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            this.SuspendLayout();
            // 
            // btnSwitch1
            // 
            this.btnSwitch1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSwitch1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.btnSwitch1.Location = new System.Drawing.Point(0, 0);
            this.btnSwitch1.Margin = new System.Windows.Forms.Padding(0);
            this.btnSwitch1.Name = "btnSwitch1";
            this.btnSwitch1.Size = new System.Drawing.Size(111, 23);
            this.btnSwitch1.TabIndex = 0;
            this.btnSwitch1.Text = "啟動";
            this.btnSwitch1.UseVisualStyleBackColor = true;
            this.btnSwitch1.Click += new System.EventHandler(this.btnSwitch1_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.BackgroundColor = System.Drawing.Color.LightBlue;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.ColumnHeadersVisible = false;
            this.dataGridView1.Location = new System.Drawing.Point(0, 112);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dataGridView1.Size = new System.Drawing.Size(111, 263);
            this.dataGridView1.TabIndex = 1;
            this.dataGridView1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dataGridView1_MouseDown);
            this.dataGridView1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dataGridView1_MouseUp);
            this.dataGridView1.Resize += new System.EventHandler(this.dataGridView1_Resize);
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = System.Drawing.Color.Black;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.BackColor = System.Drawing.Color.LightGray;
            this.splitContainer1.Panel1.Controls.Add(this.cbQty1);
            this.splitContainer1.Panel1.Controls.Add(this.TB1);
            this.splitContainer1.Panel1.Controls.Add(this.label1);
            this.splitContainer1.Panel1.Controls.Add(this.btnClear1);
            this.splitContainer1.Panel1.Controls.Add(this.btnSave1);
            this.splitContainer1.Panel1.Controls.Add(this.rb_Buy1);
            this.splitContainer1.Panel1.Controls.Add(this.rb_Sell1);
            this.splitContainer1.Panel1.Controls.Add(this.label2);
            this.splitContainer1.Panel1.Controls.Add(this.btnSwitch1);
            this.splitContainer1.Panel1.Controls.Add(this.dataGridView1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.BackColor = System.Drawing.Color.LightGray;
            this.splitContainer1.Panel2.Controls.Add(this.cbQty2);
            this.splitContainer1.Panel2.Controls.Add(this.TB2);
            this.splitContainer1.Panel2.Controls.Add(this.btnSwitch2);
            this.splitContainer1.Panel2.Controls.Add(this.label3);
            this.splitContainer1.Panel2.Controls.Add(this.btnClear2);
            this.splitContainer1.Panel2.Controls.Add(this.btnSave2);
            this.splitContainer1.Panel2.Controls.Add(this.dataGridView2);
            this.splitContainer1.Panel2.Controls.Add(this.rb_Buy2);
            this.splitContainer1.Panel2.Controls.Add(this.rb_Sell2);
            this.splitContainer1.Panel2.Controls.Add(this.label4);
            this.splitContainer1.Size = new System.Drawing.Size(111, 847);
            this.splitContainer1.SplitterDistance = 423;
            this.splitContainer1.SplitterWidth = 12;
            this.splitContainer1.TabIndex = 2;
            // 
            // cbQty1
            // 
            this.cbQty1.FormattingEnabled = true;
            this.cbQty1.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9"});
            this.cbQty1.Location = new System.Drawing.Point(3, 52);
            this.cbQty1.Name = "cbQty1";
            this.cbQty1.Size = new System.Drawing.Size(39, 24);
            this.cbQty1.TabIndex = 3;
            // 
            // TB1
            // 
            this.TB1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TB1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TB1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TB1.Location = new System.Drawing.Point(3, 23);
            this.TB1.Margin = new System.Windows.Forms.Padding(0);
            this.TB1.MaxLength = 1;
            this.TB1.Name = "TB1";
            this.TB1.Size = new System.Drawing.Size(104, 26);
            this.TB1.TabIndex = 3;
            this.TB1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.TB1.TextChanged += new System.EventHandler(this.TB1_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(2, 93);
            this.label1.Margin = new System.Windows.Forms.Padding(0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(23, 16);
            this.label1.TabIndex = 5;
            this.label1.Text = "買";
            // 
            // btnClear1
            // 
            this.btnClear1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnClear1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClear1.Location = new System.Drawing.Point(0, 400);
            this.btnClear1.Name = "btnClear1";
            this.btnClear1.Size = new System.Drawing.Size(111, 23);
            this.btnClear1.TabIndex = 7;
            this.btnClear1.Text = "清除";
            this.btnClear1.UseVisualStyleBackColor = true;
            this.btnClear1.Click += new System.EventHandler(this.btnClear1_Click);
            // 
            // btnSave1
            // 
            this.btnSave1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.btnSave1.Location = new System.Drawing.Point(0, 374);
            this.btnSave1.Name = "btnSave1";
            this.btnSave1.Size = new System.Drawing.Size(111, 27);
            this.btnSave1.TabIndex = 3;
            this.btnSave1.Text = "儲存";
            this.btnSave1.UseVisualStyleBackColor = true;
            this.btnSave1.Click += new System.EventHandler(this.btnSave1_Click);
            // 
            // rb_Buy1
            // 
            this.rb_Buy1.AutoSize = true;
            this.rb_Buy1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rb_Buy1.Location = new System.Drawing.Point(6, 79);
            this.rb_Buy1.Margin = new System.Windows.Forms.Padding(0);
            this.rb_Buy1.Name = "rb_Buy1";
            this.rb_Buy1.Size = new System.Drawing.Size(14, 13);
            this.rb_Buy1.TabIndex = 3;
            this.rb_Buy1.UseVisualStyleBackColor = true;
            this.rb_Buy1.CheckedChanged += new System.EventHandler(this.rb_Buy1_CheckedChanged);
            // 
            // rb_Sell1
            // 
            this.rb_Sell1.AutoSize = true;
            this.rb_Sell1.Checked = true;
            this.rb_Sell1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rb_Sell1.Location = new System.Drawing.Point(25, 79);
            this.rb_Sell1.Margin = new System.Windows.Forms.Padding(0);
            this.rb_Sell1.Name = "rb_Sell1";
            this.rb_Sell1.Size = new System.Drawing.Size(14, 13);
            this.rb_Sell1.TabIndex = 4;
            this.rb_Sell1.TabStop = true;
            this.rb_Sell1.UseVisualStyleBackColor = true;
            this.rb_Sell1.CheckedChanged += new System.EventHandler(this.rb_Sell1_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(22, 93);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(23, 16);
            this.label2.TabIndex = 6;
            this.label2.Text = "賣";
            // 
            // cbQty2
            // 
            this.cbQty2.FormattingEnabled = true;
            this.cbQty2.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9"});
            this.cbQty2.Location = new System.Drawing.Point(3, 59);
            this.cbQty2.Name = "cbQty2";
            this.cbQty2.Size = new System.Drawing.Size(39, 24);
            this.cbQty2.TabIndex = 15;
            // 
            // TB2
            // 
            this.TB2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TB2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TB2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TB2.Location = new System.Drawing.Point(3, 30);
            this.TB2.Margin = new System.Windows.Forms.Padding(0);
            this.TB2.MaxLength = 1;
            this.TB2.Name = "TB2";
            this.TB2.Size = new System.Drawing.Size(104, 26);
            this.TB2.TabIndex = 14;
            this.TB2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.TB2.TextChanged += new System.EventHandler(this.TB2_TextChanged);
            // 
            // btnSwitch2
            // 
            this.btnSwitch2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSwitch2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSwitch2.Location = new System.Drawing.Point(0, 3);
            this.btnSwitch2.Margin = new System.Windows.Forms.Padding(0);
            this.btnSwitch2.Name = "btnSwitch2";
            this.btnSwitch2.Size = new System.Drawing.Size(111, 23);
            this.btnSwitch2.TabIndex = 1;
            this.btnSwitch2.Text = "啟動";
            this.btnSwitch2.UseVisualStyleBackColor = true;
            this.btnSwitch2.Click += new System.EventHandler(this.btnSwitch2_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(0, 99);
            this.label3.Margin = new System.Windows.Forms.Padding(0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(23, 16);
            this.label3.TabIndex = 9;
            this.label3.Text = "買";
            // 
            // btnClear2
            // 
            this.btnClear2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnClear2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClear2.Location = new System.Drawing.Point(0, 389);
            this.btnClear2.Name = "btnClear2";
            this.btnClear2.Size = new System.Drawing.Size(111, 23);
            this.btnClear2.TabIndex = 13;
            this.btnClear2.Text = "清除";
            this.btnClear2.UseVisualStyleBackColor = true;
            this.btnClear2.Click += new System.EventHandler(this.btnClear2_Click);
            // 
            // btnSave2
            // 
            this.btnSave2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave2.Location = new System.Drawing.Point(0, 367);
            this.btnSave2.Name = "btnSave2";
            this.btnSave2.Size = new System.Drawing.Size(111, 23);
            this.btnSave2.TabIndex = 12;
            this.btnSave2.Text = "儲存";
            this.btnSave2.UseVisualStyleBackColor = true;
            this.btnSave2.Click += new System.EventHandler(this.btnSave2_Click);
            // 
            // dataGridView2
            // 
            this.dataGridView2.AllowUserToAddRows = false;
            this.dataGridView2.AllowUserToDeleteRows = false;
            this.dataGridView2.AllowUserToResizeColumns = false;
            this.dataGridView2.AllowUserToResizeRows = false;
            this.dataGridView2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView2.BackgroundColor = System.Drawing.Color.LightPink;
            this.dataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView2.ColumnHeadersVisible = false;
            this.dataGridView2.Location = new System.Drawing.Point(0, 118);
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.RowHeadersVisible = false;
            this.dataGridView2.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dataGridView2.Size = new System.Drawing.Size(111, 250);
            this.dataGridView2.TabIndex = 11;
            this.dataGridView2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dataGridView2_MouseDown);
            this.dataGridView2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dataGridView2_MouseUp);
            this.dataGridView2.Resize += new System.EventHandler(this.dataGridView2_Resize);
            // 
            // rb_Buy2
            // 
            this.rb_Buy2.AutoSize = true;
            this.rb_Buy2.Checked = true;
            this.rb_Buy2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rb_Buy2.Location = new System.Drawing.Point(5, 86);
            this.rb_Buy2.Margin = new System.Windows.Forms.Padding(0);
            this.rb_Buy2.Name = "rb_Buy2";
            this.rb_Buy2.Size = new System.Drawing.Size(14, 13);
            this.rb_Buy2.TabIndex = 7;
            this.rb_Buy2.TabStop = true;
            this.rb_Buy2.UseVisualStyleBackColor = true;
            this.rb_Buy2.CheckedChanged += new System.EventHandler(this.rb_Buy2_CheckedChanged);
            // 
            // rb_Sell2
            // 
            this.rb_Sell2.AutoSize = true;
            this.rb_Sell2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rb_Sell2.Location = new System.Drawing.Point(25, 86);
            this.rb_Sell2.Margin = new System.Windows.Forms.Padding(0);
            this.rb_Sell2.Name = "rb_Sell2";
            this.rb_Sell2.Size = new System.Drawing.Size(14, 13);
            this.rb_Sell2.TabIndex = 8;
            this.rb_Sell2.UseVisualStyleBackColor = true;
            this.rb_Sell2.CheckedChanged += new System.EventHandler(this.rb_Sell2_CheckedChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(20, 99);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(23, 16);
            this.label4.TabIndex = 10;
            this.label4.Text = "賣";
            // 
            // frmSpreadBar
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(111, 847);
            this.ControlBox = false;
            this.Controls.Add(this.splitContainer1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSpreadBar";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "舖價";
            this.Load += new System.EventHandler(this.frmSpreadBar_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnSwitch1;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.RadioButton rb_Buy1;
        private System.Windows.Forms.RadioButton rb_Sell1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnSwitch2;
        private System.Windows.Forms.RadioButton rb_Buy2;
        private System.Windows.Forms.RadioButton rb_Sell2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DataGridView dataGridView2;
        private System.Windows.Forms.Button btnSave1;
        private System.Windows.Forms.Button btnClear1;
        private System.Windows.Forms.Button btnClear2;
        private System.Windows.Forms.Button btnSave2;
        private System.Windows.Forms.TextBox TB1;
        private System.Windows.Forms.TextBox TB2;
        private System.Windows.Forms.ComboBox cbQty1;
        private System.Windows.Forms.ComboBox cbQty2;
    }
}
