namespace ZalnoDor
{
    partial class frmSetup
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
            this.gbVoice = new System.Windows.Forms.GroupBox();
            this.chkVoice = new System.Windows.Forms.CheckBox();
            this.txtDealReportVoicePath = new System.Windows.Forms.TextBox();
            this.btnDealReportVoice = new System.Windows.Forms.Button();
            this.chkOrderReportVoice = new System.Windows.Forms.CheckBox();
            this.txtOrderReportVoicePath = new System.Windows.Forms.TextBox();
            this.btnOrderReportVoice = new System.Windows.Forms.Button();
            this.chkDisconnectVoice = new System.Windows.Forms.CheckBox();
            this.txtDisconnectVoicePath = new System.Windows.Forms.TextBox();
            this.btnDisconnectVoice = new System.Windows.Forms.Button();
            this.gbQtyKey = new System.Windows.Forms.GroupBox();
            this.chkKeyFun = new System.Windows.Forms.CheckBox();
            this.chkBSdel = new System.Windows.Forms.CheckBox();
            this.labKey1 = new System.Windows.Forms.Label();
            this.txtKey1 = new System.Windows.Forms.TextBox();
            this.labKey2 = new System.Windows.Forms.Label();
            this.txtKey2 = new System.Windows.Forms.TextBox();
            this.labKey3 = new System.Windows.Forms.Label();
            this.txtKey3 = new System.Windows.Forms.TextBox();
            this.labKey4 = new System.Windows.Forms.Label();
            this.txtKey4 = new System.Windows.Forms.TextBox();
            this.labKey5 = new System.Windows.Forms.Label();
            this.txtKey5 = new System.Windows.Forms.TextBox();
            this.labKey6 = new System.Windows.Forms.Label();
            this.txtKey6 = new System.Windows.Forms.TextBox();
            this.labKey7 = new System.Windows.Forms.Label();
            this.txtKey7 = new System.Windows.Forms.TextBox();
            this.labKey8 = new System.Windows.Forms.Label();
            this.txtKey8 = new System.Windows.Forms.TextBox();
            this.labKey9 = new System.Windows.Forms.Label();
            this.txtKey9 = new System.Windows.Forms.TextBox();
            this.labKey10 = new System.Windows.Forms.Label();
            this.txtKey10 = new System.Windows.Forms.TextBox();
            this.labKey11 = new System.Windows.Forms.Label();
            this.txtKey11 = new System.Windows.Forms.TextBox();
            this.labKey12 = new System.Windows.Forms.Label();
            this.txtKey12 = new System.Windows.Forms.TextBox();
            this.gbConnect = new System.Windows.Forms.GroupBox();
            this.chkAutoReConnect = new System.Windows.Forms.CheckBox();
            this.labAutoReConnectGap = new System.Windows.Forms.Label();
            this.nudAutoReConnectGap = new System.Windows.Forms.NumericUpDown();
            this.gbOrder = new System.Windows.Forms.GroupBox();
            this.chkOffset = new System.Windows.Forms.CheckBox();
            this.nudOffsetTickNum = new System.Windows.Forms.NumericUpDown();
            this.chkQtyMaximum = new System.Windows.Forms.CheckBox();
            this.nudQtyMaximumNum = new System.Windows.Forms.NumericUpDown();
            this.chkComfirmBeforeSendOrder = new System.Windows.Forms.CheckBox();
            this.labMarketOrder = new System.Windows.Forms.Label();
            this.rbNormalMarketOrder = new System.Windows.Forms.RadioButton();
            this.rbTouchMarketOrder = new System.Windows.Forms.RadioButton();
            this.gbTradeBox = new System.Windows.Forms.GroupBox();
            this.chkShowQuantityOfQuoteInTradeBox = new System.Windows.Forms.CheckBox();
            this.chkShowNetOffsetGLInTradeBox = new System.Windows.Forms.CheckBox();
            this.chkShowQuantityHotKeyInTradeBox = new System.Windows.Forms.CheckBox();
            this.chkShowClockInTradeBox = new System.Windows.Forms.CheckBox();
            this.chkShowAveragePrice = new System.Windows.Forms.CheckBox();
            this.chkLanverelQtyCumMode = new System.Windows.Forms.CheckBox();
            this.chkMatchPriceSPMode = new System.Windows.Forms.CheckBox();
            this.chkChangePriceFuntion = new System.Windows.Forms.CheckBox();
            this.chkAutoCancelMIT = new System.Windows.Forms.CheckBox();
            this.chkSaveTradeBoxItems = new System.Windows.Forms.CheckBox();
            this.chkMarketBtnVisible = new System.Windows.Forms.CheckBox();
            this.chkMarketBtnLarge = new System.Windows.Forms.CheckBox();
            this.labPositionDisplayMode = new System.Windows.Forms.Label();
            this.cbPositionDisplayMode = new System.Windows.Forms.ComboBox();
            this.labQuoteDisplayMode = new System.Windows.Forms.Label();
            this.cbQuoteDisplayMode = new System.Windows.Forms.ComboBox();
            this.labErr = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.gbVoice.SuspendLayout();
            this.gbQtyKey.SuspendLayout();
            this.gbConnect.SuspendLayout();
            this.gbOrder.SuspendLayout();
            this.gbTradeBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudAutoReConnectGap)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudOffsetTickNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudQtyMaximumNum)).BeginInit();
            this.SuspendLayout();
            // 
            // gbVoice
            // 
            this.gbVoice.Controls.Add(this.chkVoice);
            this.gbVoice.Controls.Add(this.txtDealReportVoicePath);
            this.gbVoice.Controls.Add(this.btnDealReportVoice);
            this.gbVoice.Controls.Add(this.chkOrderReportVoice);
            this.gbVoice.Controls.Add(this.txtOrderReportVoicePath);
            this.gbVoice.Controls.Add(this.btnOrderReportVoice);
            this.gbVoice.Controls.Add(this.chkDisconnectVoice);
            this.gbVoice.Controls.Add(this.txtDisconnectVoicePath);
            this.gbVoice.Controls.Add(this.btnDisconnectVoice);
            this.gbVoice.Location = new System.Drawing.Point(12, 12);
            this.gbVoice.Name = "gbVoice";
            this.gbVoice.Size = new System.Drawing.Size(576, 104);
            this.gbVoice.TabIndex = 0;
            this.gbVoice.TabStop = false;
            this.gbVoice.Text = "聲音設定";
            // 
            // chkVoice
            // 
            this.chkVoice.AutoSize = true;
            this.chkVoice.Location = new System.Drawing.Point(12, 24);
            this.chkVoice.Name = "chkVoice";
            this.chkVoice.Size = new System.Drawing.Size(100, 16);
            this.chkVoice.TabIndex = 0;
            this.chkVoice.Text = "成交音效";
            this.chkVoice.UseVisualStyleBackColor = true;
            // 
            // txtDealReportVoicePath
            // 
            this.txtDealReportVoicePath.Location = new System.Drawing.Point(130, 22);
            this.txtDealReportVoicePath.Name = "txtDealReportVoicePath";
            this.txtDealReportVoicePath.Size = new System.Drawing.Size(380, 22);
            this.txtDealReportVoicePath.TabIndex = 1;
            // 
            // btnDealReportVoice
            // 
            this.btnDealReportVoice.Location = new System.Drawing.Point(516, 21);
            this.btnDealReportVoice.Name = "btnDealReportVoice";
            this.btnDealReportVoice.Size = new System.Drawing.Size(48, 24);
            this.btnDealReportVoice.TabIndex = 2;
            this.btnDealReportVoice.Text = "...";
            this.btnDealReportVoice.UseVisualStyleBackColor = true;
            this.btnDealReportVoice.Click += new System.EventHandler(this.btnVoicePath_Click);
            // 
            // chkOrderReportVoice
            // 
            this.chkOrderReportVoice.AutoSize = true;
            this.chkOrderReportVoice.Location = new System.Drawing.Point(12, 50);
            this.chkOrderReportVoice.Name = "chkOrderReportVoice";
            this.chkOrderReportVoice.Size = new System.Drawing.Size(100, 16);
            this.chkOrderReportVoice.TabIndex = 3;
            this.chkOrderReportVoice.Text = "委託回報音效";
            this.chkOrderReportVoice.UseVisualStyleBackColor = true;
            // 
            // txtOrderReportVoicePath
            // 
            this.txtOrderReportVoicePath.Location = new System.Drawing.Point(130, 48);
            this.txtOrderReportVoicePath.Name = "txtOrderReportVoicePath";
            this.txtOrderReportVoicePath.Size = new System.Drawing.Size(380, 22);
            this.txtOrderReportVoicePath.TabIndex = 4;
            // 
            // btnOrderReportVoice
            // 
            this.btnOrderReportVoice.Location = new System.Drawing.Point(516, 47);
            this.btnOrderReportVoice.Name = "btnOrderReportVoice";
            this.btnOrderReportVoice.Size = new System.Drawing.Size(48, 24);
            this.btnOrderReportVoice.TabIndex = 5;
            this.btnOrderReportVoice.Text = "...";
            this.btnOrderReportVoice.UseVisualStyleBackColor = true;
            this.btnOrderReportVoice.Click += new System.EventHandler(this.btnVoicePath_Click);
            // 
            // chkDisconnectVoice
            // 
            this.chkDisconnectVoice.AutoSize = true;
            this.chkDisconnectVoice.Location = new System.Drawing.Point(12, 76);
            this.chkDisconnectVoice.Name = "chkDisconnectVoice";
            this.chkDisconnectVoice.Size = new System.Drawing.Size(100, 16);
            this.chkDisconnectVoice.TabIndex = 6;
            this.chkDisconnectVoice.Text = "斷線音效";
            this.chkDisconnectVoice.UseVisualStyleBackColor = true;
            // 
            // txtDisconnectVoicePath
            // 
            this.txtDisconnectVoicePath.Location = new System.Drawing.Point(130, 74);
            this.txtDisconnectVoicePath.Name = "txtDisconnectVoicePath";
            this.txtDisconnectVoicePath.Size = new System.Drawing.Size(380, 22);
            this.txtDisconnectVoicePath.TabIndex = 7;
            // 
            // btnDisconnectVoice
            // 
            this.btnDisconnectVoice.Location = new System.Drawing.Point(516, 73);
            this.btnDisconnectVoice.Name = "btnDisconnectVoice";
            this.btnDisconnectVoice.Size = new System.Drawing.Size(48, 24);
            this.btnDisconnectVoice.TabIndex = 8;
            this.btnDisconnectVoice.Text = "...";
            this.btnDisconnectVoice.UseVisualStyleBackColor = true;
            this.btnDisconnectVoice.Click += new System.EventHandler(this.btnVoicePath_Click);
            // 
            // gbQtyKey
            // 
            this.gbQtyKey.Controls.Add(this.chkKeyFun);
            this.gbQtyKey.Controls.Add(this.chkBSdel);
            this.gbQtyKey.Controls.Add(this.labKey1);
            this.gbQtyKey.Controls.Add(this.txtKey1);
            this.gbQtyKey.Controls.Add(this.labKey2);
            this.gbQtyKey.Controls.Add(this.txtKey2);
            this.gbQtyKey.Controls.Add(this.labKey3);
            this.gbQtyKey.Controls.Add(this.txtKey3);
            this.gbQtyKey.Controls.Add(this.labKey4);
            this.gbQtyKey.Controls.Add(this.txtKey4);
            this.gbQtyKey.Controls.Add(this.labKey5);
            this.gbQtyKey.Controls.Add(this.txtKey5);
            this.gbQtyKey.Controls.Add(this.labKey6);
            this.gbQtyKey.Controls.Add(this.txtKey6);
            this.gbQtyKey.Controls.Add(this.labKey7);
            this.gbQtyKey.Controls.Add(this.txtKey7);
            this.gbQtyKey.Controls.Add(this.labKey8);
            this.gbQtyKey.Controls.Add(this.txtKey8);
            this.gbQtyKey.Controls.Add(this.labKey9);
            this.gbQtyKey.Controls.Add(this.txtKey9);
            this.gbQtyKey.Controls.Add(this.labKey10);
            this.gbQtyKey.Controls.Add(this.txtKey10);
            this.gbQtyKey.Controls.Add(this.labKey11);
            this.gbQtyKey.Controls.Add(this.txtKey11);
            this.gbQtyKey.Controls.Add(this.labKey12);
            this.gbQtyKey.Controls.Add(this.txtKey12);
            this.gbQtyKey.Location = new System.Drawing.Point(12, 122);
            this.gbQtyKey.Name = "gbQtyKey";
            this.gbQtyKey.Size = new System.Drawing.Size(576, 104);
            this.gbQtyKey.TabIndex = 1;
            this.gbQtyKey.TabStop = false;
            this.gbQtyKey.Text = "數量快速鍵";
            // 
            // chkKeyFun
            // 
            this.chkKeyFun.AutoSize = true;
            this.chkKeyFun.Location = new System.Drawing.Point(12, 22);
            this.chkKeyFun.Name = "chkKeyFun";
            this.chkKeyFun.Size = new System.Drawing.Size(120, 16);
            this.chkKeyFun.TabIndex = 0;
            this.chkKeyFun.Text = "啟用數量快速鍵";
            this.chkKeyFun.UseVisualStyleBackColor = true;
            // 
            // chkBSdel
            // 
            this.chkBSdel.AutoSize = true;
            this.chkBSdel.Location = new System.Drawing.Point(200, 22);
            this.chkBSdel.Name = "chkBSdel";
            this.chkBSdel.Size = new System.Drawing.Size(120, 16);
            this.chkBSdel.TabIndex = 1;
            this.chkBSdel.Text = "B/S 鍵刪單";
            this.chkBSdel.UseVisualStyleBackColor = true;
            // 
            // labKey1
            // 
            this.labKey1.Location = new System.Drawing.Point(12, 49);
            this.labKey1.Name = "labKey1";
            this.labKey1.Size = new System.Drawing.Size(24, 16);
            this.labKey1.TabIndex = 2;
            this.labKey1.Text = "1";
            this.labKey1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtKey1
            // 
            this.txtKey1.Location = new System.Drawing.Point(40, 46);
            this.txtKey1.Name = "txtKey1";
            this.txtKey1.Size = new System.Drawing.Size(56, 22);
            this.txtKey1.TabIndex = 3;
            // 
            // labKey2
            // 
            this.labKey2.Location = new System.Drawing.Point(106, 49);
            this.labKey2.Name = "labKey2";
            this.labKey2.Size = new System.Drawing.Size(24, 16);
            this.labKey2.TabIndex = 4;
            this.labKey2.Text = "2";
            this.labKey2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtKey2
            // 
            this.txtKey2.Location = new System.Drawing.Point(134, 46);
            this.txtKey2.Name = "txtKey2";
            this.txtKey2.Size = new System.Drawing.Size(56, 22);
            this.txtKey2.TabIndex = 5;
            // 
            // labKey3
            // 
            this.labKey3.Location = new System.Drawing.Point(200, 49);
            this.labKey3.Name = "labKey3";
            this.labKey3.Size = new System.Drawing.Size(24, 16);
            this.labKey3.TabIndex = 6;
            this.labKey3.Text = "3";
            this.labKey3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtKey3
            // 
            this.txtKey3.Location = new System.Drawing.Point(228, 46);
            this.txtKey3.Name = "txtKey3";
            this.txtKey3.Size = new System.Drawing.Size(56, 22);
            this.txtKey3.TabIndex = 7;
            // 
            // labKey4
            // 
            this.labKey4.Location = new System.Drawing.Point(294, 49);
            this.labKey4.Name = "labKey4";
            this.labKey4.Size = new System.Drawing.Size(24, 16);
            this.labKey4.TabIndex = 8;
            this.labKey4.Text = "4";
            this.labKey4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtKey4
            // 
            this.txtKey4.Location = new System.Drawing.Point(322, 46);
            this.txtKey4.Name = "txtKey4";
            this.txtKey4.Size = new System.Drawing.Size(56, 22);
            this.txtKey4.TabIndex = 9;
            // 
            // labKey5
            // 
            this.labKey5.Location = new System.Drawing.Point(388, 49);
            this.labKey5.Name = "labKey5";
            this.labKey5.Size = new System.Drawing.Size(24, 16);
            this.labKey5.TabIndex = 10;
            this.labKey5.Text = "5";
            this.labKey5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtKey5
            // 
            this.txtKey5.Location = new System.Drawing.Point(416, 46);
            this.txtKey5.Name = "txtKey5";
            this.txtKey5.Size = new System.Drawing.Size(56, 22);
            this.txtKey5.TabIndex = 11;
            // 
            // labKey6
            // 
            this.labKey6.Location = new System.Drawing.Point(482, 49);
            this.labKey6.Name = "labKey6";
            this.labKey6.Size = new System.Drawing.Size(24, 16);
            this.labKey6.TabIndex = 12;
            this.labKey6.Text = "6";
            this.labKey6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtKey6
            // 
            this.txtKey6.Location = new System.Drawing.Point(510, 46);
            this.txtKey6.Name = "txtKey6";
            this.txtKey6.Size = new System.Drawing.Size(56, 22);
            this.txtKey6.TabIndex = 13;
            // 
            // labKey7
            // 
            this.labKey7.Location = new System.Drawing.Point(12, 77);
            this.labKey7.Name = "labKey7";
            this.labKey7.Size = new System.Drawing.Size(24, 16);
            this.labKey7.TabIndex = 14;
            this.labKey7.Text = "7";
            this.labKey7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtKey7
            // 
            this.txtKey7.Location = new System.Drawing.Point(40, 74);
            this.txtKey7.Name = "txtKey7";
            this.txtKey7.Size = new System.Drawing.Size(56, 22);
            this.txtKey7.TabIndex = 15;
            // 
            // labKey8
            // 
            this.labKey8.Location = new System.Drawing.Point(106, 77);
            this.labKey8.Name = "labKey8";
            this.labKey8.Size = new System.Drawing.Size(24, 16);
            this.labKey8.TabIndex = 16;
            this.labKey8.Text = "8";
            this.labKey8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtKey8
            // 
            this.txtKey8.Location = new System.Drawing.Point(134, 74);
            this.txtKey8.Name = "txtKey8";
            this.txtKey8.Size = new System.Drawing.Size(56, 22);
            this.txtKey8.TabIndex = 17;
            // 
            // labKey9
            // 
            this.labKey9.Location = new System.Drawing.Point(200, 77);
            this.labKey9.Name = "labKey9";
            this.labKey9.Size = new System.Drawing.Size(24, 16);
            this.labKey9.TabIndex = 18;
            this.labKey9.Text = "9";
            this.labKey9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtKey9
            // 
            this.txtKey9.Location = new System.Drawing.Point(228, 74);
            this.txtKey9.Name = "txtKey9";
            this.txtKey9.Size = new System.Drawing.Size(56, 22);
            this.txtKey9.TabIndex = 19;
            // 
            // labKey10
            // 
            this.labKey10.Location = new System.Drawing.Point(294, 77);
            this.labKey10.Name = "labKey10";
            this.labKey10.Size = new System.Drawing.Size(24, 16);
            this.labKey10.TabIndex = 20;
            this.labKey10.Text = "10";
            this.labKey10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtKey10
            // 
            this.txtKey10.Location = new System.Drawing.Point(322, 74);
            this.txtKey10.Name = "txtKey10";
            this.txtKey10.Size = new System.Drawing.Size(56, 22);
            this.txtKey10.TabIndex = 21;
            // 
            // labKey11
            // 
            this.labKey11.Location = new System.Drawing.Point(388, 77);
            this.labKey11.Name = "labKey11";
            this.labKey11.Size = new System.Drawing.Size(24, 16);
            this.labKey11.TabIndex = 22;
            this.labKey11.Text = "11";
            this.labKey11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtKey11
            // 
            this.txtKey11.Location = new System.Drawing.Point(416, 74);
            this.txtKey11.Name = "txtKey11";
            this.txtKey11.Size = new System.Drawing.Size(56, 22);
            this.txtKey11.TabIndex = 23;
            // 
            // labKey12
            // 
            this.labKey12.Location = new System.Drawing.Point(482, 77);
            this.labKey12.Name = "labKey12";
            this.labKey12.Size = new System.Drawing.Size(24, 16);
            this.labKey12.TabIndex = 24;
            this.labKey12.Text = "12";
            this.labKey12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtKey12
            // 
            this.txtKey12.Location = new System.Drawing.Point(510, 74);
            this.txtKey12.Name = "txtKey12";
            this.txtKey12.Size = new System.Drawing.Size(56, 22);
            this.txtKey12.TabIndex = 25;
            // 
            // gbConnect
            // 
            this.gbConnect.Controls.Add(this.chkAutoReConnect);
            this.gbConnect.Controls.Add(this.labAutoReConnectGap);
            this.gbConnect.Controls.Add(this.nudAutoReConnectGap);
            this.gbConnect.Location = new System.Drawing.Point(12, 232);
            this.gbConnect.Name = "gbConnect";
            this.gbConnect.Size = new System.Drawing.Size(280, 126);
            this.gbConnect.TabIndex = 2;
            this.gbConnect.TabStop = false;
            this.gbConnect.Text = "連線設定";
            // 
            // chkAutoReConnect
            // 
            this.chkAutoReConnect.AutoSize = true;
            this.chkAutoReConnect.Location = new System.Drawing.Point(12, 24);
            this.chkAutoReConnect.Name = "chkAutoReConnect";
            this.chkAutoReConnect.Size = new System.Drawing.Size(120, 16);
            this.chkAutoReConnect.TabIndex = 0;
            this.chkAutoReConnect.Text = "斷線自動重連";
            this.chkAutoReConnect.UseVisualStyleBackColor = true;
            // 
            // labAutoReConnectGap
            // 
            this.labAutoReConnectGap.AutoSize = true;
            this.labAutoReConnectGap.Location = new System.Drawing.Point(12, 54);
            this.labAutoReConnectGap.Name = "labAutoReConnectGap";
            this.labAutoReConnectGap.Size = new System.Drawing.Size(90, 16);
            this.labAutoReConnectGap.TabIndex = 1;
            this.labAutoReConnectGap.Text = "重連間隔(秒)";
            // 
            // nudAutoReConnectGap
            // 
            this.nudAutoReConnectGap.Location = new System.Drawing.Point(120, 50);
            this.nudAutoReConnectGap.Maximum = new decimal(new int[] {
            600,
            0,
            0,
            0});
            this.nudAutoReConnectGap.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudAutoReConnectGap.Name = "nudAutoReConnectGap";
            this.nudAutoReConnectGap.Size = new System.Drawing.Size(70, 22);
            this.nudAutoReConnectGap.TabIndex = 2;
            this.nudAutoReConnectGap.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // gbOrder
            // 
            this.gbOrder.Controls.Add(this.chkOffset);
            this.gbOrder.Controls.Add(this.nudOffsetTickNum);
            this.gbOrder.Controls.Add(this.chkQtyMaximum);
            this.gbOrder.Controls.Add(this.nudQtyMaximumNum);
            this.gbOrder.Controls.Add(this.chkComfirmBeforeSendOrder);
            this.gbOrder.Controls.Add(this.labMarketOrder);
            this.gbOrder.Controls.Add(this.rbNormalMarketOrder);
            this.gbOrder.Controls.Add(this.rbTouchMarketOrder);
            this.gbOrder.Location = new System.Drawing.Point(300, 232);
            this.gbOrder.Name = "gbOrder";
            this.gbOrder.Size = new System.Drawing.Size(288, 126);
            this.gbOrder.TabIndex = 3;
            this.gbOrder.TabStop = false;
            this.gbOrder.Text = "下單設定";
            // 
            // chkOffset
            // 
            this.chkOffset.AutoSize = true;
            this.chkOffset.Location = new System.Drawing.Point(12, 24);
            this.chkOffset.Name = "chkOffset";
            this.chkOffset.Size = new System.Drawing.Size(120, 16);
            this.chkOffset.TabIndex = 0;
            this.chkOffset.Text = "平倉偏移檔數";
            this.chkOffset.UseVisualStyleBackColor = true;
            // 
            // nudOffsetTickNum
            // 
            this.nudOffsetTickNum.Location = new System.Drawing.Point(160, 20);
            this.nudOffsetTickNum.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.nudOffsetTickNum.Name = "nudOffsetTickNum";
            this.nudOffsetTickNum.Size = new System.Drawing.Size(70, 22);
            this.nudOffsetTickNum.TabIndex = 1;
            this.nudOffsetTickNum.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // chkQtyMaximum
            // 
            this.chkQtyMaximum.AutoSize = true;
            this.chkQtyMaximum.Location = new System.Drawing.Point(12, 50);
            this.chkQtyMaximum.Name = "chkQtyMaximum";
            this.chkQtyMaximum.Size = new System.Drawing.Size(120, 16);
            this.chkQtyMaximum.TabIndex = 2;
            this.chkQtyMaximum.Text = "單筆口數上限";
            this.chkQtyMaximum.UseVisualStyleBackColor = true;
            // 
            // nudQtyMaximumNum
            // 
            this.nudQtyMaximumNum.Location = new System.Drawing.Point(160, 46);
            this.nudQtyMaximumNum.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.nudQtyMaximumNum.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudQtyMaximumNum.Name = "nudQtyMaximumNum";
            this.nudQtyMaximumNum.Size = new System.Drawing.Size(70, 22);
            this.nudQtyMaximumNum.TabIndex = 3;
            this.nudQtyMaximumNum.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // chkComfirmBeforeSendOrder
            // 
            this.chkComfirmBeforeSendOrder.AutoSize = true;
            this.chkComfirmBeforeSendOrder.Location = new System.Drawing.Point(12, 76);
            this.chkComfirmBeforeSendOrder.Name = "chkComfirmBeforeSendOrder";
            this.chkComfirmBeforeSendOrder.Size = new System.Drawing.Size(120, 16);
            this.chkComfirmBeforeSendOrder.TabIndex = 4;
            this.chkComfirmBeforeSendOrder.Text = "下單前確認";
            this.chkComfirmBeforeSendOrder.UseVisualStyleBackColor = true;
            // 
            // labMarketOrder
            // 
            this.labMarketOrder.AutoSize = true;
            this.labMarketOrder.Location = new System.Drawing.Point(12, 101);
            this.labMarketOrder.Name = "labMarketOrder";
            this.labMarketOrder.Size = new System.Drawing.Size(50, 16);
            this.labMarketOrder.TabIndex = 5;
            this.labMarketOrder.Text = "市價單";
            // 
            // rbNormalMarketOrder
            // 
            this.rbNormalMarketOrder.AutoSize = true;
            this.rbNormalMarketOrder.Location = new System.Drawing.Point(70, 99);
            this.rbNormalMarketOrder.Name = "rbNormalMarketOrder";
            this.rbNormalMarketOrder.Size = new System.Drawing.Size(90, 16);
            this.rbNormalMarketOrder.TabIndex = 6;
            this.rbNormalMarketOrder.TabStop = true;
            this.rbNormalMarketOrder.Text = "一般市價";
            this.rbNormalMarketOrder.UseVisualStyleBackColor = true;
            // 
            // rbTouchMarketOrder
            // 
            this.rbTouchMarketOrder.AutoSize = true;
            this.rbTouchMarketOrder.Location = new System.Drawing.Point(170, 99);
            this.rbTouchMarketOrder.Name = "rbTouchMarketOrder";
            this.rbTouchMarketOrder.Size = new System.Drawing.Size(90, 16);
            this.rbTouchMarketOrder.TabIndex = 7;
            this.rbTouchMarketOrder.Text = "觸價市價";
            this.rbTouchMarketOrder.UseVisualStyleBackColor = true;
            // 
            // gbTradeBox
            // 
            this.gbTradeBox.Controls.Add(this.chkShowQuantityOfQuoteInTradeBox);
            this.gbTradeBox.Controls.Add(this.chkShowNetOffsetGLInTradeBox);
            this.gbTradeBox.Controls.Add(this.chkShowQuantityHotKeyInTradeBox);
            this.gbTradeBox.Controls.Add(this.chkShowClockInTradeBox);
            this.gbTradeBox.Controls.Add(this.chkShowAveragePrice);
            this.gbTradeBox.Controls.Add(this.chkLanverelQtyCumMode);
            this.gbTradeBox.Controls.Add(this.chkMatchPriceSPMode);
            this.gbTradeBox.Controls.Add(this.chkChangePriceFuntion);
            this.gbTradeBox.Controls.Add(this.chkAutoCancelMIT);
            this.gbTradeBox.Controls.Add(this.chkSaveTradeBoxItems);
            this.gbTradeBox.Controls.Add(this.chkMarketBtnVisible);
            this.gbTradeBox.Controls.Add(this.chkMarketBtnLarge);
            this.gbTradeBox.Controls.Add(this.labPositionDisplayMode);
            this.gbTradeBox.Controls.Add(this.cbPositionDisplayMode);
            this.gbTradeBox.Controls.Add(this.labQuoteDisplayMode);
            this.gbTradeBox.Controls.Add(this.cbQuoteDisplayMode);
            this.gbTradeBox.Location = new System.Drawing.Point(12, 364);
            this.gbTradeBox.Name = "gbTradeBox";
            this.gbTradeBox.Size = new System.Drawing.Size(576, 150);
            this.gbTradeBox.TabIndex = 4;
            this.gbTradeBox.TabStop = false;
            this.gbTradeBox.Text = "下單匣顯示";
            // 
            // chkShowQuantityOfQuoteInTradeBox
            // 
            this.chkShowQuantityOfQuoteInTradeBox.AutoSize = true;
            this.chkShowQuantityOfQuoteInTradeBox.Location = new System.Drawing.Point(12, 22);
            this.chkShowQuantityOfQuoteInTradeBox.Name = "chkShowQuantityOfQuoteInTradeBox";
            this.chkShowQuantityOfQuoteInTradeBox.Size = new System.Drawing.Size(150, 16);
            this.chkShowQuantityOfQuoteInTradeBox.TabIndex = 0;
            this.chkShowQuantityOfQuoteInTradeBox.Text = "顯示委買賣量";
            this.chkShowQuantityOfQuoteInTradeBox.UseVisualStyleBackColor = true;
            // 
            // chkShowNetOffsetGLInTradeBox
            // 
            this.chkShowNetOffsetGLInTradeBox.AutoSize = true;
            this.chkShowNetOffsetGLInTradeBox.Location = new System.Drawing.Point(200, 22);
            this.chkShowNetOffsetGLInTradeBox.Name = "chkShowNetOffsetGLInTradeBox";
            this.chkShowNetOffsetGLInTradeBox.Size = new System.Drawing.Size(150, 16);
            this.chkShowNetOffsetGLInTradeBox.TabIndex = 1;
            this.chkShowNetOffsetGLInTradeBox.Text = "顯示損益";
            this.chkShowNetOffsetGLInTradeBox.UseVisualStyleBackColor = true;
            // 
            // chkShowQuantityHotKeyInTradeBox
            // 
            this.chkShowQuantityHotKeyInTradeBox.AutoSize = true;
            this.chkShowQuantityHotKeyInTradeBox.Location = new System.Drawing.Point(388, 22);
            this.chkShowQuantityHotKeyInTradeBox.Name = "chkShowQuantityHotKeyInTradeBox";
            this.chkShowQuantityHotKeyInTradeBox.Size = new System.Drawing.Size(150, 16);
            this.chkShowQuantityHotKeyInTradeBox.TabIndex = 2;
            this.chkShowQuantityHotKeyInTradeBox.Text = "顯示數量快速鍵";
            this.chkShowQuantityHotKeyInTradeBox.UseVisualStyleBackColor = true;
            // 
            // chkShowClockInTradeBox
            // 
            this.chkShowClockInTradeBox.AutoSize = true;
            this.chkShowClockInTradeBox.Location = new System.Drawing.Point(12, 46);
            this.chkShowClockInTradeBox.Name = "chkShowClockInTradeBox";
            this.chkShowClockInTradeBox.Size = new System.Drawing.Size(150, 16);
            this.chkShowClockInTradeBox.TabIndex = 3;
            this.chkShowClockInTradeBox.Text = "顯示時鐘";
            this.chkShowClockInTradeBox.UseVisualStyleBackColor = true;
            // 
            // chkShowAveragePrice
            // 
            this.chkShowAveragePrice.AutoSize = true;
            this.chkShowAveragePrice.Location = new System.Drawing.Point(200, 46);
            this.chkShowAveragePrice.Name = "chkShowAveragePrice";
            this.chkShowAveragePrice.Size = new System.Drawing.Size(150, 16);
            this.chkShowAveragePrice.TabIndex = 4;
            this.chkShowAveragePrice.Text = "顯示均價";
            this.chkShowAveragePrice.UseVisualStyleBackColor = true;
            // 
            // chkLanverelQtyCumMode
            // 
            this.chkLanverelQtyCumMode.AutoSize = true;
            this.chkLanverelQtyCumMode.Location = new System.Drawing.Point(388, 46);
            this.chkLanverelQtyCumMode.Name = "chkLanverelQtyCumMode";
            this.chkLanverelQtyCumMode.Size = new System.Drawing.Size(150, 16);
            this.chkLanverelQtyCumMode.TabIndex = 5;
            this.chkLanverelQtyCumMode.Text = "委買賣量累計";
            this.chkLanverelQtyCumMode.UseVisualStyleBackColor = true;
            // 
            // chkMatchPriceSPMode
            // 
            this.chkMatchPriceSPMode.AutoSize = true;
            this.chkMatchPriceSPMode.Location = new System.Drawing.Point(12, 70);
            this.chkMatchPriceSPMode.Name = "chkMatchPriceSPMode";
            this.chkMatchPriceSPMode.Size = new System.Drawing.Size(150, 16);
            this.chkMatchPriceSPMode.TabIndex = 6;
            this.chkMatchPriceSPMode.Text = "成交價順逆勢顏色";
            this.chkMatchPriceSPMode.UseVisualStyleBackColor = true;
            // 
            // chkChangePriceFuntion
            // 
            this.chkChangePriceFuntion.AutoSize = true;
            this.chkChangePriceFuntion.Location = new System.Drawing.Point(200, 70);
            this.chkChangePriceFuntion.Name = "chkChangePriceFuntion";
            this.chkChangePriceFuntion.Size = new System.Drawing.Size(150, 16);
            this.chkChangePriceFuntion.TabIndex = 7;
            this.chkChangePriceFuntion.Text = "預設改價模式";
            this.chkChangePriceFuntion.UseVisualStyleBackColor = true;
            // 
            // chkAutoCancelMIT
            // 
            this.chkAutoCancelMIT.AutoSize = true;
            this.chkAutoCancelMIT.Location = new System.Drawing.Point(388, 70);
            this.chkAutoCancelMIT.Name = "chkAutoCancelMIT";
            this.chkAutoCancelMIT.Size = new System.Drawing.Size(150, 16);
            this.chkAutoCancelMIT.TabIndex = 8;
            this.chkAutoCancelMIT.Text = "平倉後刪除觸價單";
            this.chkAutoCancelMIT.UseVisualStyleBackColor = true;
            // 
            // chkSaveTradeBoxItems
            // 
            this.chkSaveTradeBoxItems.AutoSize = true;
            this.chkSaveTradeBoxItems.Location = new System.Drawing.Point(12, 94);
            this.chkSaveTradeBoxItems.Name = "chkSaveTradeBoxItems";
            this.chkSaveTradeBoxItems.Size = new System.Drawing.Size(150, 16);
            this.chkSaveTradeBoxItems.TabIndex = 9;
            this.chkSaveTradeBoxItems.Text = "保存下單匣設定";
            this.chkSaveTradeBoxItems.UseVisualStyleBackColor = true;
            // 
            // chkMarketBtnVisible
            // 
            this.chkMarketBtnVisible.AutoSize = true;
            this.chkMarketBtnVisible.Location = new System.Drawing.Point(200, 94);
            this.chkMarketBtnVisible.Name = "chkMarketBtnVisible";
            this.chkMarketBtnVisible.Size = new System.Drawing.Size(150, 16);
            this.chkMarketBtnVisible.TabIndex = 10;
            this.chkMarketBtnVisible.Text = "顯示市價按鈕";
            this.chkMarketBtnVisible.UseVisualStyleBackColor = true;
            // 
            // chkMarketBtnLarge
            // 
            this.chkMarketBtnLarge.AutoSize = true;
            this.chkMarketBtnLarge.Location = new System.Drawing.Point(388, 94);
            this.chkMarketBtnLarge.Name = "chkMarketBtnLarge";
            this.chkMarketBtnLarge.Size = new System.Drawing.Size(150, 16);
            this.chkMarketBtnLarge.TabIndex = 11;
            this.chkMarketBtnLarge.Text = "市價按鈕放大";
            this.chkMarketBtnLarge.UseVisualStyleBackColor = true;
            // 
            // labPositionDisplayMode
            // 
            this.labPositionDisplayMode.AutoSize = true;
            this.labPositionDisplayMode.Location = new System.Drawing.Point(12, 123);
            this.labPositionDisplayMode.Name = "labPositionDisplayMode";
            this.labPositionDisplayMode.Size = new System.Drawing.Size(60, 16);
            this.labPositionDisplayMode.TabIndex = 12;
            this.labPositionDisplayMode.Text = "部位顯示";
            // 
            // cbPositionDisplayMode
            // 
            this.cbPositionDisplayMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPositionDisplayMode.FormattingEnabled = true;
            this.cbPositionDisplayMode.Items.AddRange(new object[] {
            "舊版",
            "新版"});
            this.cbPositionDisplayMode.Location = new System.Drawing.Point(80, 119);
            this.cbPositionDisplayMode.Name = "cbPositionDisplayMode";
            this.cbPositionDisplayMode.Size = new System.Drawing.Size(100, 20);
            this.cbPositionDisplayMode.TabIndex = 13;
            // 
            // labQuoteDisplayMode
            // 
            this.labQuoteDisplayMode.AutoSize = true;
            this.labQuoteDisplayMode.Location = new System.Drawing.Point(200, 123);
            this.labQuoteDisplayMode.Name = "labQuoteDisplayMode";
            this.labQuoteDisplayMode.Size = new System.Drawing.Size(60, 16);
            this.labQuoteDisplayMode.TabIndex = 14;
            this.labQuoteDisplayMode.Text = "報價顯示";
            // 
            // cbQuoteDisplayMode
            // 
            this.cbQuoteDisplayMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbQuoteDisplayMode.FormattingEnabled = true;
            this.cbQuoteDisplayMode.Items.AddRange(new object[] {
            "不置中",
            "置中"});
            this.cbQuoteDisplayMode.Location = new System.Drawing.Point(268, 119);
            this.cbQuoteDisplayMode.Name = "cbQuoteDisplayMode";
            this.cbQuoteDisplayMode.Size = new System.Drawing.Size(100, 20);
            this.cbQuoteDisplayMode.TabIndex = 15;
            // 
            // labErr
            // 
            this.labErr.ForeColor = System.Drawing.Color.Red;
            this.labErr.Location = new System.Drawing.Point(12, 526);
            this.labErr.Name = "labErr";
            this.labErr.Size = new System.Drawing.Size(390, 18);
            this.labErr.TabIndex = 5;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(420, 522);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 28);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "確定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(508, 522);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 28);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // frmSetup
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(600, 560);
            this.Controls.Add(this.gbVoice);
            this.Controls.Add(this.gbQtyKey);
            this.Controls.Add(this.gbConnect);
            this.Controls.Add(this.gbOrder);
            this.Controls.Add(this.gbTradeBox);
            this.Controls.Add(this.labErr);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSetup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "系統設定";
            this.Load += new System.EventHandler(this.frmSetup_Load);
            this.gbVoice.ResumeLayout(false);
            this.gbVoice.PerformLayout();
            this.gbQtyKey.ResumeLayout(false);
            this.gbQtyKey.PerformLayout();
            this.gbConnect.ResumeLayout(false);
            this.gbConnect.PerformLayout();
            this.gbOrder.ResumeLayout(false);
            this.gbOrder.PerformLayout();
            this.gbTradeBox.ResumeLayout(false);
            this.gbTradeBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudAutoReConnectGap)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudOffsetTickNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudQtyMaximumNum)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox gbVoice;
        private System.Windows.Forms.CheckBox chkVoice;
        private System.Windows.Forms.TextBox txtDealReportVoicePath;
        private System.Windows.Forms.Button btnDealReportVoice;
        private System.Windows.Forms.CheckBox chkOrderReportVoice;
        private System.Windows.Forms.TextBox txtOrderReportVoicePath;
        private System.Windows.Forms.Button btnOrderReportVoice;
        private System.Windows.Forms.CheckBox chkDisconnectVoice;
        private System.Windows.Forms.TextBox txtDisconnectVoicePath;
        private System.Windows.Forms.Button btnDisconnectVoice;
        private System.Windows.Forms.GroupBox gbQtyKey;
        private System.Windows.Forms.CheckBox chkKeyFun;
        private System.Windows.Forms.CheckBox chkBSdel;
        private System.Windows.Forms.Label labKey1;
        private System.Windows.Forms.TextBox txtKey1;
        private System.Windows.Forms.Label labKey2;
        private System.Windows.Forms.TextBox txtKey2;
        private System.Windows.Forms.Label labKey3;
        private System.Windows.Forms.TextBox txtKey3;
        private System.Windows.Forms.Label labKey4;
        private System.Windows.Forms.TextBox txtKey4;
        private System.Windows.Forms.Label labKey5;
        private System.Windows.Forms.TextBox txtKey5;
        private System.Windows.Forms.Label labKey6;
        private System.Windows.Forms.TextBox txtKey6;
        private System.Windows.Forms.Label labKey7;
        private System.Windows.Forms.TextBox txtKey7;
        private System.Windows.Forms.Label labKey8;
        private System.Windows.Forms.TextBox txtKey8;
        private System.Windows.Forms.Label labKey9;
        private System.Windows.Forms.TextBox txtKey9;
        private System.Windows.Forms.Label labKey10;
        private System.Windows.Forms.TextBox txtKey10;
        private System.Windows.Forms.Label labKey11;
        private System.Windows.Forms.TextBox txtKey11;
        private System.Windows.Forms.Label labKey12;
        private System.Windows.Forms.TextBox txtKey12;
        private System.Windows.Forms.GroupBox gbConnect;
        private System.Windows.Forms.CheckBox chkAutoReConnect;
        private System.Windows.Forms.Label labAutoReConnectGap;
        private System.Windows.Forms.NumericUpDown nudAutoReConnectGap;
        private System.Windows.Forms.GroupBox gbOrder;
        private System.Windows.Forms.CheckBox chkOffset;
        private System.Windows.Forms.NumericUpDown nudOffsetTickNum;
        private System.Windows.Forms.CheckBox chkQtyMaximum;
        private System.Windows.Forms.NumericUpDown nudQtyMaximumNum;
        private System.Windows.Forms.CheckBox chkComfirmBeforeSendOrder;
        private System.Windows.Forms.Label labMarketOrder;
        private System.Windows.Forms.RadioButton rbNormalMarketOrder;
        private System.Windows.Forms.RadioButton rbTouchMarketOrder;
        private System.Windows.Forms.GroupBox gbTradeBox;
        private System.Windows.Forms.CheckBox chkShowQuantityOfQuoteInTradeBox;
        private System.Windows.Forms.CheckBox chkShowNetOffsetGLInTradeBox;
        private System.Windows.Forms.CheckBox chkShowQuantityHotKeyInTradeBox;
        private System.Windows.Forms.CheckBox chkShowClockInTradeBox;
        private System.Windows.Forms.CheckBox chkShowAveragePrice;
        private System.Windows.Forms.CheckBox chkLanverelQtyCumMode;
        private System.Windows.Forms.CheckBox chkMatchPriceSPMode;
        private System.Windows.Forms.CheckBox chkChangePriceFuntion;
        private System.Windows.Forms.CheckBox chkAutoCancelMIT;
        private System.Windows.Forms.CheckBox chkSaveTradeBoxItems;
        private System.Windows.Forms.CheckBox chkMarketBtnVisible;
        private System.Windows.Forms.CheckBox chkMarketBtnLarge;
        private System.Windows.Forms.Label labPositionDisplayMode;
        private System.Windows.Forms.ComboBox cbPositionDisplayMode;
        private System.Windows.Forms.Label labQuoteDisplayMode;
        private System.Windows.Forms.ComboBox cbQuoteDisplayMode;
        private System.Windows.Forms.Label labErr;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
