namespace ZalnoDor
{
    partial class frmTickTable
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
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器
        /// 修改這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTickTable));
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.btnOutColor = new System.Windows.Forms.Button();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.cbDisplayRows = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.btnInColor = new System.Windows.Forms.Button();
			this.btnFontSetting = new System.Windows.Forms.Button();
			this.dgvTickTable = new System.Windows.Forms.DataGridView();
			this.panel1 = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.llComID = new System.Windows.Forms.LinkLabel();
			this.btnSettingArea = new System.Windows.Forms.Button();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvTickTable)).BeginInit();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// splitContainer1
			// 
			resources.ApplyResources(this.splitContainer1, "splitContainer1");
			this.splitContainer1.Name = "splitContainer1";
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.btnOutColor);
			this.splitContainer1.Panel1.Controls.Add(this.label4);
			this.splitContainer1.Panel1.Controls.Add(this.label3);
			this.splitContainer1.Panel1.Controls.Add(this.cbDisplayRows);
			this.splitContainer1.Panel1.Controls.Add(this.label2);
			this.splitContainer1.Panel1.Controls.Add(this.btnInColor);
			this.splitContainer1.Panel1.Controls.Add(this.btnFontSetting);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.dgvTickTable);
			this.splitContainer1.Panel2.Controls.Add(this.panel1);
			this.splitContainer1.Panel2.Controls.Add(this.btnSettingArea);
			// 
			// btnOutColor
			// 
			resources.ApplyResources(this.btnOutColor, "btnOutColor");
			this.btnOutColor.Name = "btnOutColor";
			this.btnOutColor.UseVisualStyleBackColor = true;
			this.btnOutColor.Click += new System.EventHandler(this.btnOutColor_Click);
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// cbDisplayRows
			// 
			this.cbDisplayRows.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbDisplayRows.FormattingEnabled = true;
			this.cbDisplayRows.Items.AddRange(new object[] {
            resources.GetString("cbDisplayRows.Items"),
            resources.GetString("cbDisplayRows.Items1"),
            resources.GetString("cbDisplayRows.Items2"),
            resources.GetString("cbDisplayRows.Items3"),
            resources.GetString("cbDisplayRows.Items4"),
            resources.GetString("cbDisplayRows.Items5"),
            resources.GetString("cbDisplayRows.Items6"),
            resources.GetString("cbDisplayRows.Items7"),
            resources.GetString("cbDisplayRows.Items8"),
            resources.GetString("cbDisplayRows.Items9"),
            resources.GetString("cbDisplayRows.Items10"),
            resources.GetString("cbDisplayRows.Items11"),
            resources.GetString("cbDisplayRows.Items12"),
            resources.GetString("cbDisplayRows.Items13"),
            resources.GetString("cbDisplayRows.Items14"),
            resources.GetString("cbDisplayRows.Items15"),
            resources.GetString("cbDisplayRows.Items16"),
            resources.GetString("cbDisplayRows.Items17"),
            resources.GetString("cbDisplayRows.Items18"),
            resources.GetString("cbDisplayRows.Items19")});
			resources.ApplyResources(this.cbDisplayRows, "cbDisplayRows");
			this.cbDisplayRows.Name = "cbDisplayRows";
			this.cbDisplayRows.SelectedIndexChanged += new System.EventHandler(this.cbDisplayRows_SelectedIndexChanged);
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// btnInColor
			// 
			resources.ApplyResources(this.btnInColor, "btnInColor");
			this.btnInColor.Name = "btnInColor";
			this.btnInColor.UseVisualStyleBackColor = true;
			this.btnInColor.Click += new System.EventHandler(this.btnInColor_Click);
			// 
			// btnFontSetting
			// 
			resources.ApplyResources(this.btnFontSetting, "btnFontSetting");
			this.btnFontSetting.Name = "btnFontSetting";
			this.btnFontSetting.UseVisualStyleBackColor = true;
			this.btnFontSetting.Click += new System.EventHandler(this.btnFontSetting_Click);
			// 
			// dgvTickTable
			// 
			this.dgvTickTable.AllowUserToAddRows = false;
			this.dgvTickTable.AllowUserToDeleteRows = false;
			this.dgvTickTable.AllowUserToResizeRows = false;
			this.dgvTickTable.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dgvTickTable.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.dgvTickTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			resources.ApplyResources(this.dgvTickTable, "dgvTickTable");
			this.dgvTickTable.MultiSelect = false;
			this.dgvTickTable.Name = "dgvTickTable";
			this.dgvTickTable.ReadOnly = true;
			this.dgvTickTable.RowHeadersVisible = false;
			this.dgvTickTable.RowTemplate.Height = 24;
			this.dgvTickTable.SelectionChanged += new System.EventHandler(this.dgvTickTable_SelectionChanged);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.label1);
			this.panel1.Controls.Add(this.llComID);
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// llComID
			// 
			resources.ApplyResources(this.llComID, "llComID");
			this.llComID.Name = "llComID";
			this.llComID.TabStop = true;
			this.llComID.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llComID_LinkClicked);
			// 
			// btnSettingArea
			// 
			resources.ApplyResources(this.btnSettingArea, "btnSettingArea");
			this.btnSettingArea.Name = "btnSettingArea";
			this.btnSettingArea.UseVisualStyleBackColor = true;
			this.btnSettingArea.Click += new System.EventHandler(this.btnSettingArea_Click);
			// 
			// frmTickTable
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.splitContainer1);
			this.Name = "frmTickTable";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmTickTable_FormClosing);
			this.Load += new System.EventHandler(this.frmTickTable_Load);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel1.PerformLayout();
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgvTickTable)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.LinkLabel llComID;
        private System.Windows.Forms.Button btnFontSetting;
        private System.Windows.Forms.Button btnInColor;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Button btnOutColor;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnSettingArea;
        private System.Windows.Forms.ComboBox cbDisplayRows;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DataGridView dgvTickTable;
    }
}
