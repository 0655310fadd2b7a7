namespace ZalnoDor
{
    partial class frmSetLanverelUserSetup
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
            this.labFontName = new System.Windows.Forms.Label();
            this.cbFontName = new System.Windows.Forms.ComboBox();
            this.labFontStyle = new System.Windows.Forms.Label();
            this.cbFontStyle = new System.Windows.Forms.ComboBox();
            this.labFontSize = new System.Windows.Forms.Label();
            this.nudFontSize = new System.Windows.Forms.NumericUpDown();
            this.labRowHeight = new System.Windows.Forms.Label();
            this.nudRowHeight = new System.Windows.Forms.NumericUpDown();
            this.labSample = new System.Windows.Forms.Label();
            this.labErr = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudFontSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRowHeight)).BeginInit();
            this.SuspendLayout();
            // 
            // labFontName
            // 
            this.labFontName.AutoSize = true;
            this.labFontName.Location = new System.Drawing.Point(12, 16);
            this.labFontName.Name = "labFontName";
            this.labFontName.Size = new System.Drawing.Size(40, 16);
            this.labFontName.TabIndex = 0;
            this.labFontName.Text = "字型";
            // 
            // cbFontName
            // 
            this.cbFontName.FormattingEnabled = true;
            this.cbFontName.Location = new System.Drawing.Point(80, 12);
            this.cbFontName.Name = "cbFontName";
            this.cbFontName.Size = new System.Drawing.Size(208, 20);
            this.cbFontName.TabIndex = 1;
            this.cbFontName.TextChanged += new System.EventHandler(this.FontSetting_Changed);
            // 
            // labFontStyle
            // 
            this.labFontStyle.AutoSize = true;
            this.labFontStyle.Location = new System.Drawing.Point(12, 46);
            this.labFontStyle.Name = "labFontStyle";
            this.labFontStyle.Size = new System.Drawing.Size(40, 16);
            this.labFontStyle.TabIndex = 2;
            this.labFontStyle.Text = "樣式";
            // 
            // cbFontStyle
            // 
            this.cbFontStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFontStyle.FormattingEnabled = true;
            this.cbFontStyle.Items.AddRange(new object[] {
            "一般",
            "粗體",
            "斜體",
            "粗斜體"});
            this.cbFontStyle.Location = new System.Drawing.Point(80, 42);
            this.cbFontStyle.Name = "cbFontStyle";
            this.cbFontStyle.Size = new System.Drawing.Size(208, 20);
            this.cbFontStyle.TabIndex = 3;
            this.cbFontStyle.SelectedIndexChanged += new System.EventHandler(this.FontSetting_Changed);
            // 
            // labFontSize
            // 
            this.labFontSize.AutoSize = true;
            this.labFontSize.Location = new System.Drawing.Point(12, 76);
            this.labFontSize.Name = "labFontSize";
            this.labFontSize.Size = new System.Drawing.Size(40, 16);
            this.labFontSize.TabIndex = 4;
            this.labFontSize.Text = "大小";
            // 
            // nudFontSize
            // 
            this.nudFontSize.Location = new System.Drawing.Point(80, 72);
            this.nudFontSize.Maximum = new decimal(new int[] {
            36,
            0,
            0,
            0});
            this.nudFontSize.Minimum = new decimal(new int[] {
            6,
            0,
            0,
            0});
            this.nudFontSize.Name = "nudFontSize";
            this.nudFontSize.Size = new System.Drawing.Size(70, 22);
            this.nudFontSize.TabIndex = 5;
            this.nudFontSize.Value = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.nudFontSize.ValueChanged += new System.EventHandler(this.FontSetting_Changed);
            // 
            // labRowHeight
            // 
            this.labRowHeight.AutoSize = true;
            this.labRowHeight.Location = new System.Drawing.Point(12, 106);
            this.labRowHeight.Name = "labRowHeight";
            this.labRowHeight.Size = new System.Drawing.Size(40, 16);
            this.labRowHeight.TabIndex = 6;
            this.labRowHeight.Text = "列高";
            // 
            // nudRowHeight
            // 
            this.nudRowHeight.Location = new System.Drawing.Point(80, 102);
            this.nudRowHeight.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.nudRowHeight.Minimum = new decimal(new int[] {
            14,
            0,
            0,
            0});
            this.nudRowHeight.Name = "nudRowHeight";
            this.nudRowHeight.Size = new System.Drawing.Size(70, 22);
            this.nudRowHeight.TabIndex = 7;
            this.nudRowHeight.Value = new decimal(new int[] {
            18,
            0,
            0,
            0});
            this.nudRowHeight.ValueChanged += new System.EventHandler(this.FontSetting_Changed);
            // 
            // labSample
            // 
            this.labSample.BackColor = System.Drawing.Color.LightYellow;
            this.labSample.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labSample.Location = new System.Drawing.Point(12, 134);
            this.labSample.Name = "labSample";
            this.labSample.Size = new System.Drawing.Size(276, 40);
            this.labSample.TabIndex = 8;
            this.labSample.Text = "17850  ▲25  12";
            this.labSample.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labErr
            // 
            this.labErr.ForeColor = System.Drawing.Color.Red;
            this.labErr.Location = new System.Drawing.Point(12, 180);
            this.labErr.Name = "labErr";
            this.labErr.Size = new System.Drawing.Size(276, 18);
            this.labErr.TabIndex = 9;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(120, 202);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 28);
            this.btnOK.TabIndex = 10;
            this.btnOK.Text = "確定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(208, 202);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 28);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // frmSetLanverelUserSetup
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(300, 240);
            this.Controls.Add(this.labFontName);
            this.Controls.Add(this.cbFontName);
            this.Controls.Add(this.labFontStyle);
            this.Controls.Add(this.cbFontStyle);
            this.Controls.Add(this.labFontSize);
            this.Controls.Add(this.nudFontSize);
            this.Controls.Add(this.labRowHeight);
            this.Controls.Add(this.nudRowHeight);
            this.Controls.Add(this.labSample);
            this.Controls.Add(this.labErr);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSetLanverelUserSetup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "下單匣字體與列高";
            this.Load += new System.EventHandler(this.frmSetLanverelUserSetup_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nudFontSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRowHeight)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labFontName;
        private System.Windows.Forms.ComboBox cbFontName;
        private System.Windows.Forms.Label labFontStyle;
        private System.Windows.Forms.ComboBox cbFontStyle;
        private System.Windows.Forms.Label labFontSize;
        private System.Windows.Forms.NumericUpDown nudFontSize;
        private System.Windows.Forms.Label labRowHeight;
        private System.Windows.Forms.NumericUpDown nudRowHeight;
        private System.Windows.Forms.Label labSample;
        private System.Windows.Forms.Label labErr;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
