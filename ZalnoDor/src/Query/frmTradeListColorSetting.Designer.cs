namespace ZalnoDor.Query
{
    partial class frmTradeListColorSetting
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
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.labBid = new System.Windows.Forms.Label();
            this.labAsk = new System.Windows.Forms.Label();
            this.labWorking = new System.Windows.Forms.Label();
            this.labBidWorking = new System.Windows.Forms.Label();
            this.btnForeBidWorking = new System.Windows.Forms.Button();
            this.btnBackBidWorking = new System.Windows.Forms.Button();
            this.labAskWorking = new System.Windows.Forms.Label();
            this.btnForeAskWorking = new System.Windows.Forms.Button();
            this.btnBackAskWorking = new System.Windows.Forms.Button();
            this.labFail = new System.Windows.Forms.Label();
            this.labBidFail = new System.Windows.Forms.Label();
            this.btnForeBidFail = new System.Windows.Forms.Button();
            this.btnBackBidFail = new System.Windows.Forms.Button();
            this.labAskFail = new System.Windows.Forms.Label();
            this.btnForeAskFail = new System.Windows.Forms.Button();
            this.btnBackAskFail = new System.Windows.Forms.Button();
            this.labAllMatch = new System.Windows.Forms.Label();
            this.labBidAllMatch = new System.Windows.Forms.Label();
            this.btnForeBidAllMatch = new System.Windows.Forms.Button();
            this.btnBackBidAllMatch = new System.Windows.Forms.Button();
            this.labAskAllMatch = new System.Windows.Forms.Label();
            this.btnForeAskAllMatch = new System.Windows.Forms.Button();
            this.btnBackAskAllMatch = new System.Windows.Forms.Button();
            this.labAllDelete = new System.Windows.Forms.Label();
            this.labBidAllDelete = new System.Windows.Forms.Label();
            this.btnForeBidAllDelete = new System.Windows.Forms.Button();
            this.btnBackBidAllDelete = new System.Windows.Forms.Button();
            this.labAskAllDelete = new System.Windows.Forms.Label();
            this.btnForeAskAllDelete = new System.Windows.Forms.Button();
            this.btnBackAskAllDelete = new System.Windows.Forms.Button();
            this.chkDefaultColor = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labBid
            // 
            this.labBid.AutoSize = true;
            this.labBid.Location = new System.Drawing.Point(110, 14);
            this.labBid.Name = "labBid";
            this.labBid.Size = new System.Drawing.Size(17, 12);
            this.labBid.TabIndex = 0;
            this.labBid.Text = "買";
            // 
            // labAsk
            // 
            this.labAsk.AutoSize = true;
            this.labAsk.Location = new System.Drawing.Point(290, 14);
            this.labAsk.Name = "labAsk";
            this.labAsk.Size = new System.Drawing.Size(17, 12);
            this.labAsk.TabIndex = 1;
            this.labAsk.Text = "賣";
            // 
            // labWorking
            // 
            this.labWorking.AutoSize = true;
            this.labWorking.Location = new System.Drawing.Point(12, 41);
            this.labWorking.Name = "labWorking";
            this.labWorking.Size = new System.Drawing.Size(53, 12);
            this.labWorking.TabIndex = 2;
            this.labWorking.Text = "委託中";
            // 
            // labBidWorking
            // 
            this.labBidWorking.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labBidWorking.Location = new System.Drawing.Point(80, 36);
            this.labBidWorking.Name = "labBidWorking";
            this.labBidWorking.Size = new System.Drawing.Size(80, 23);
            this.labBidWorking.TabIndex = 3;
            this.labBidWorking.Text = "買 委託中";
            this.labBidWorking.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnForeBidWorking
            // 
            this.btnForeBidWorking.Location = new System.Drawing.Point(164, 36);
            this.btnForeBidWorking.Name = "btnForeBidWorking";
            this.btnForeBidWorking.Size = new System.Drawing.Size(40, 23);
            this.btnForeBidWorking.TabIndex = 4;
            this.btnForeBidWorking.Text = "文字";
            this.btnForeBidWorking.UseVisualStyleBackColor = true;
            this.btnForeBidWorking.Click += new System.EventHandler(this.btnColor_Click);
            // 
            // btnBackBidWorking
            // 
            this.btnBackBidWorking.Location = new System.Drawing.Point(207, 36);
            this.btnBackBidWorking.Name = "btnBackBidWorking";
            this.btnBackBidWorking.Size = new System.Drawing.Size(40, 23);
            this.btnBackBidWorking.TabIndex = 5;
            this.btnBackBidWorking.Text = "底色";
            this.btnBackBidWorking.UseVisualStyleBackColor = true;
            this.btnBackBidWorking.Click += new System.EventHandler(this.btnColor_Click);
            // 
            // labAskWorking
            // 
            this.labAskWorking.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labAskWorking.Location = new System.Drawing.Point(260, 36);
            this.labAskWorking.Name = "labAskWorking";
            this.labAskWorking.Size = new System.Drawing.Size(80, 23);
            this.labAskWorking.TabIndex = 6;
            this.labAskWorking.Text = "賣 委託中";
            this.labAskWorking.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnForeAskWorking
            // 
            this.btnForeAskWorking.Location = new System.Drawing.Point(344, 36);
            this.btnForeAskWorking.Name = "btnForeAskWorking";
            this.btnForeAskWorking.Size = new System.Drawing.Size(40, 23);
            this.btnForeAskWorking.TabIndex = 7;
            this.btnForeAskWorking.Text = "文字";
            this.btnForeAskWorking.UseVisualStyleBackColor = true;
            this.btnForeAskWorking.Click += new System.EventHandler(this.btnColor_Click);
            // 
            // btnBackAskWorking
            // 
            this.btnBackAskWorking.Location = new System.Drawing.Point(387, 36);
            this.btnBackAskWorking.Name = "btnBackAskWorking";
            this.btnBackAskWorking.Size = new System.Drawing.Size(40, 23);
            this.btnBackAskWorking.TabIndex = 8;
            this.btnBackAskWorking.Text = "底色";
            this.btnBackAskWorking.UseVisualStyleBackColor = true;
            this.btnBackAskWorking.Click += new System.EventHandler(this.btnColor_Click);
            // 
            // labFail
            // 
            this.labFail.AutoSize = true;
            this.labFail.Location = new System.Drawing.Point(12, 69);
            this.labFail.Name = "labFail";
            this.labFail.Size = new System.Drawing.Size(53, 12);
            this.labFail.TabIndex = 9;
            this.labFail.Text = "未回報";
            // 
            // labBidFail
            // 
            this.labBidFail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labBidFail.Location = new System.Drawing.Point(80, 64);
            this.labBidFail.Name = "labBidFail";
            this.labBidFail.Size = new System.Drawing.Size(80, 23);
            this.labBidFail.TabIndex = 10;
            this.labBidFail.Text = "買 未回報";
            this.labBidFail.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnForeBidFail
            // 
            this.btnForeBidFail.Location = new System.Drawing.Point(164, 64);
            this.btnForeBidFail.Name = "btnForeBidFail";
            this.btnForeBidFail.Size = new System.Drawing.Size(40, 23);
            this.btnForeBidFail.TabIndex = 11;
            this.btnForeBidFail.Text = "文字";
            this.btnForeBidFail.UseVisualStyleBackColor = true;
            this.btnForeBidFail.Click += new System.EventHandler(this.btnColor_Click);
            // 
            // btnBackBidFail
            // 
            this.btnBackBidFail.Location = new System.Drawing.Point(207, 64);
            this.btnBackBidFail.Name = "btnBackBidFail";
            this.btnBackBidFail.Size = new System.Drawing.Size(40, 23);
            this.btnBackBidFail.TabIndex = 12;
            this.btnBackBidFail.Text = "底色";
            this.btnBackBidFail.UseVisualStyleBackColor = true;
            this.btnBackBidFail.Click += new System.EventHandler(this.btnColor_Click);
            // 
            // labAskFail
            // 
            this.labAskFail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labAskFail.Location = new System.Drawing.Point(260, 64);
            this.labAskFail.Name = "labAskFail";
            this.labAskFail.Size = new System.Drawing.Size(80, 23);
            this.labAskFail.TabIndex = 13;
            this.labAskFail.Text = "賣 未回報";
            this.labAskFail.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnForeAskFail
            // 
            this.btnForeAskFail.Location = new System.Drawing.Point(344, 64);
            this.btnForeAskFail.Name = "btnForeAskFail";
            this.btnForeAskFail.Size = new System.Drawing.Size(40, 23);
            this.btnForeAskFail.TabIndex = 14;
            this.btnForeAskFail.Text = "文字";
            this.btnForeAskFail.UseVisualStyleBackColor = true;
            this.btnForeAskFail.Click += new System.EventHandler(this.btnColor_Click);
            // 
            // btnBackAskFail
            // 
            this.btnBackAskFail.Location = new System.Drawing.Point(387, 64);
            this.btnBackAskFail.Name = "btnBackAskFail";
            this.btnBackAskFail.Size = new System.Drawing.Size(40, 23);
            this.btnBackAskFail.TabIndex = 15;
            this.btnBackAskFail.Text = "底色";
            this.btnBackAskFail.UseVisualStyleBackColor = true;
            this.btnBackAskFail.Click += new System.EventHandler(this.btnColor_Click);
            // 
            // labAllMatch
            // 
            this.labAllMatch.AutoSize = true;
            this.labAllMatch.Location = new System.Drawing.Point(12, 97);
            this.labAllMatch.Name = "labAllMatch";
            this.labAllMatch.Size = new System.Drawing.Size(53, 12);
            this.labAllMatch.TabIndex = 16;
            this.labAllMatch.Text = "完全成交";
            // 
            // labBidAllMatch
            // 
            this.labBidAllMatch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labBidAllMatch.Location = new System.Drawing.Point(80, 92);
            this.labBidAllMatch.Name = "labBidAllMatch";
            this.labBidAllMatch.Size = new System.Drawing.Size(80, 23);
            this.labBidAllMatch.TabIndex = 17;
            this.labBidAllMatch.Text = "買 完全成交";
            this.labBidAllMatch.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnForeBidAllMatch
            // 
            this.btnForeBidAllMatch.Location = new System.Drawing.Point(164, 92);
            this.btnForeBidAllMatch.Name = "btnForeBidAllMatch";
            this.btnForeBidAllMatch.Size = new System.Drawing.Size(40, 23);
            this.btnForeBidAllMatch.TabIndex = 18;
            this.btnForeBidAllMatch.Text = "文字";
            this.btnForeBidAllMatch.UseVisualStyleBackColor = true;
            this.btnForeBidAllMatch.Click += new System.EventHandler(this.btnColor_Click);
            // 
            // btnBackBidAllMatch
            // 
            this.btnBackBidAllMatch.Location = new System.Drawing.Point(207, 92);
            this.btnBackBidAllMatch.Name = "btnBackBidAllMatch";
            this.btnBackBidAllMatch.Size = new System.Drawing.Size(40, 23);
            this.btnBackBidAllMatch.TabIndex = 19;
            this.btnBackBidAllMatch.Text = "底色";
            this.btnBackBidAllMatch.UseVisualStyleBackColor = true;
            this.btnBackBidAllMatch.Click += new System.EventHandler(this.btnColor_Click);
            // 
            // labAskAllMatch
            // 
            this.labAskAllMatch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labAskAllMatch.Location = new System.Drawing.Point(260, 92);
            this.labAskAllMatch.Name = "labAskAllMatch";
            this.labAskAllMatch.Size = new System.Drawing.Size(80, 23);
            this.labAskAllMatch.TabIndex = 20;
            this.labAskAllMatch.Text = "賣 完全成交";
            this.labAskAllMatch.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnForeAskAllMatch
            // 
            this.btnForeAskAllMatch.Location = new System.Drawing.Point(344, 92);
            this.btnForeAskAllMatch.Name = "btnForeAskAllMatch";
            this.btnForeAskAllMatch.Size = new System.Drawing.Size(40, 23);
            this.btnForeAskAllMatch.TabIndex = 21;
            this.btnForeAskAllMatch.Text = "文字";
            this.btnForeAskAllMatch.UseVisualStyleBackColor = true;
            this.btnForeAskAllMatch.Click += new System.EventHandler(this.btnColor_Click);
            // 
            // btnBackAskAllMatch
            // 
            this.btnBackAskAllMatch.Location = new System.Drawing.Point(387, 92);
            this.btnBackAskAllMatch.Name = "btnBackAskAllMatch";
            this.btnBackAskAllMatch.Size = new System.Drawing.Size(40, 23);
            this.btnBackAskAllMatch.TabIndex = 22;
            this.btnBackAskAllMatch.Text = "底色";
            this.btnBackAskAllMatch.UseVisualStyleBackColor = true;
            this.btnBackAskAllMatch.Click += new System.EventHandler(this.btnColor_Click);
            // 
            // labAllDelete
            // 
            this.labAllDelete.AutoSize = true;
            this.labAllDelete.Location = new System.Drawing.Point(12, 125);
            this.labAllDelete.Name = "labAllDelete";
            this.labAllDelete.Size = new System.Drawing.Size(53, 12);
            this.labAllDelete.TabIndex = 23;
            this.labAllDelete.Text = "完全刪單";
            // 
            // labBidAllDelete
            // 
            this.labBidAllDelete.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labBidAllDelete.Location = new System.Drawing.Point(80, 120);
            this.labBidAllDelete.Name = "labBidAllDelete";
            this.labBidAllDelete.Size = new System.Drawing.Size(80, 23);
            this.labBidAllDelete.TabIndex = 24;
            this.labBidAllDelete.Text = "買 完全刪單";
            this.labBidAllDelete.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnForeBidAllDelete
            // 
            this.btnForeBidAllDelete.Location = new System.Drawing.Point(164, 120);
            this.btnForeBidAllDelete.Name = "btnForeBidAllDelete";
            this.btnForeBidAllDelete.Size = new System.Drawing.Size(40, 23);
            this.btnForeBidAllDelete.TabIndex = 25;
            this.btnForeBidAllDelete.Text = "文字";
            this.btnForeBidAllDelete.UseVisualStyleBackColor = true;
            this.btnForeBidAllDelete.Click += new System.EventHandler(this.btnColor_Click);
            // 
            // btnBackBidAllDelete
            // 
            this.btnBackBidAllDelete.Location = new System.Drawing.Point(207, 120);
            this.btnBackBidAllDelete.Name = "btnBackBidAllDelete";
            this.btnBackBidAllDelete.Size = new System.Drawing.Size(40, 23);
            this.btnBackBidAllDelete.TabIndex = 26;
            this.btnBackBidAllDelete.Text = "底色";
            this.btnBackBidAllDelete.UseVisualStyleBackColor = true;
            this.btnBackBidAllDelete.Click += new System.EventHandler(this.btnColor_Click);
            // 
            // labAskAllDelete
            // 
            this.labAskAllDelete.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labAskAllDelete.Location = new System.Drawing.Point(260, 120);
            this.labAskAllDelete.Name = "labAskAllDelete";
            this.labAskAllDelete.Size = new System.Drawing.Size(80, 23);
            this.labAskAllDelete.TabIndex = 27;
            this.labAskAllDelete.Text = "賣 完全刪單";
            this.labAskAllDelete.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnForeAskAllDelete
            // 
            this.btnForeAskAllDelete.Location = new System.Drawing.Point(344, 120);
            this.btnForeAskAllDelete.Name = "btnForeAskAllDelete";
            this.btnForeAskAllDelete.Size = new System.Drawing.Size(40, 23);
            this.btnForeAskAllDelete.TabIndex = 28;
            this.btnForeAskAllDelete.Text = "文字";
            this.btnForeAskAllDelete.UseVisualStyleBackColor = true;
            this.btnForeAskAllDelete.Click += new System.EventHandler(this.btnColor_Click);
            // 
            // btnBackAskAllDelete
            // 
            this.btnBackAskAllDelete.Location = new System.Drawing.Point(387, 120);
            this.btnBackAskAllDelete.Name = "btnBackAskAllDelete";
            this.btnBackAskAllDelete.Size = new System.Drawing.Size(40, 23);
            this.btnBackAskAllDelete.TabIndex = 29;
            this.btnBackAskAllDelete.Text = "底色";
            this.btnBackAskAllDelete.UseVisualStyleBackColor = true;
            this.btnBackAskAllDelete.Click += new System.EventHandler(this.btnColor_Click);
            // 
            // chkDefaultColor
            // 
            this.chkDefaultColor.AutoSize = true;
            this.chkDefaultColor.Location = new System.Drawing.Point(12, 158);
            this.chkDefaultColor.Name = "chkDefaultColor";
            this.chkDefaultColor.Size = new System.Drawing.Size(96, 16);
            this.chkDefaultColor.TabIndex = 30;
            this.chkDefaultColor.Text = "使用預設顏色";
            this.chkDefaultColor.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(300, 154);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(60, 23);
            this.btnOK.TabIndex = 31;
            this.btnOK.Text = "確定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(366, 154);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(60, 23);
            this.btnCancel.TabIndex = 32;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // frmTradeListColorSetting
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(440, 188);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.chkDefaultColor);
            this.Controls.Add(this.btnBackAskAllDelete);
            this.Controls.Add(this.btnForeAskAllDelete);
            this.Controls.Add(this.labAskAllDelete);
            this.Controls.Add(this.btnBackBidAllDelete);
            this.Controls.Add(this.btnForeBidAllDelete);
            this.Controls.Add(this.labBidAllDelete);
            this.Controls.Add(this.labAllDelete);
            this.Controls.Add(this.btnBackAskAllMatch);
            this.Controls.Add(this.btnForeAskAllMatch);
            this.Controls.Add(this.labAskAllMatch);
            this.Controls.Add(this.btnBackBidAllMatch);
            this.Controls.Add(this.btnForeBidAllMatch);
            this.Controls.Add(this.labBidAllMatch);
            this.Controls.Add(this.labAllMatch);
            this.Controls.Add(this.btnBackAskFail);
            this.Controls.Add(this.btnForeAskFail);
            this.Controls.Add(this.labAskFail);
            this.Controls.Add(this.btnBackBidFail);
            this.Controls.Add(this.btnForeBidFail);
            this.Controls.Add(this.labBidFail);
            this.Controls.Add(this.labFail);
            this.Controls.Add(this.btnBackAskWorking);
            this.Controls.Add(this.btnForeAskWorking);
            this.Controls.Add(this.labAskWorking);
            this.Controls.Add(this.btnBackBidWorking);
            this.Controls.Add(this.btnForeBidWorking);
            this.Controls.Add(this.labBidWorking);
            this.Controls.Add(this.labWorking);
            this.Controls.Add(this.labAsk);
            this.Controls.Add(this.labBid);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTradeListColorSetting";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "委託回報顏色設定";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labBid;
        private System.Windows.Forms.Label labAsk;
        private System.Windows.Forms.Label labWorking;
        private System.Windows.Forms.Label labBidWorking;
        private System.Windows.Forms.Button btnForeBidWorking;
        private System.Windows.Forms.Button btnBackBidWorking;
        private System.Windows.Forms.Label labAskWorking;
        private System.Windows.Forms.Button btnForeAskWorking;
        private System.Windows.Forms.Button btnBackAskWorking;
        private System.Windows.Forms.Label labFail;
        private System.Windows.Forms.Label labBidFail;
        private System.Windows.Forms.Button btnForeBidFail;
        private System.Windows.Forms.Button btnBackBidFail;
        private System.Windows.Forms.Label labAskFail;
        private System.Windows.Forms.Button btnForeAskFail;
        private System.Windows.Forms.Button btnBackAskFail;
        private System.Windows.Forms.Label labAllMatch;
        private System.Windows.Forms.Label labBidAllMatch;
        private System.Windows.Forms.Button btnForeBidAllMatch;
        private System.Windows.Forms.Button btnBackBidAllMatch;
        private System.Windows.Forms.Label labAskAllMatch;
        private System.Windows.Forms.Button btnForeAskAllMatch;
        private System.Windows.Forms.Button btnBackAskAllMatch;
        private System.Windows.Forms.Label labAllDelete;
        private System.Windows.Forms.Label labBidAllDelete;
        private System.Windows.Forms.Button btnForeBidAllDelete;
        private System.Windows.Forms.Button btnBackBidAllDelete;
        private System.Windows.Forms.Label labAskAllDelete;
        private System.Windows.Forms.Button btnForeAskAllDelete;
        private System.Windows.Forms.Button btnBackAskAllDelete;
        private System.Windows.Forms.CheckBox chkDefaultColor;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
