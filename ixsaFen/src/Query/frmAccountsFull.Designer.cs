namespace ixsaFen.Query
{
    partial class frmAccountsFull
    {
        /// <summary>
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">
        /// 如果應該處置受控資源則為 true，否則為 false。
        /// </param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAccountsFull));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.lab_ExProfit = new System.Windows.Forms.Label();
            this.lab_DWAMT = new System.Windows.Forms.Label();
            this.labelDWAMT = new System.Windows.Forms.Label();
            this.lab_PRTLOS = new System.Windows.Forms.Label();
            this.labelPRTLOS = new System.Windows.Forms.Label();
            this.lab_LCTDAB = new System.Windows.Forms.Label();
            this.labelLCTDAB = new System.Windows.Forms.Label();
            this.labelOffset = new System.Windows.Forms.Label();
            this.lab_Offset = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lab_SecuritiesOffset = new System.Windows.Forms.Label();
            this.lab_ORDEXCESS = new System.Windows.Forms.Label();
            this.labelORDEXCESS = new System.Windows.Forms.Label();
            this.labelORDOPREMIUM = new System.Windows.Forms.Label();
            this.lab_ORDOPREMIUM = new System.Windows.Forms.Label();
            this.labelORDAMT = new System.Windows.Forms.Label();
            this.lab_ORDAMT = new System.Windows.Forms.Label();
            this.labelFloatProfit = new System.Windows.Forms.Label();
            this.lab_FloatProfit = new System.Windows.Forms.Label();
            this.labelbalance = new System.Windows.Forms.Label();
            this.lab_balance = new System.Windows.Forms.Label();
            this.labelORIGNFEE = new System.Windows.Forms.Label();
            this.lab_ORIGNFEE = new System.Windows.Forms.Label();
            this.labelCTAXAMT = new System.Windows.Forms.Label();
            this.lab_CTAXAMT = new System.Windows.Forms.Label();
            this.labelOPremium = new System.Windows.Forms.Label();
            this.lab_OPremium = new System.Windows.Forms.Label();
            this.labelIPremium = new System.Windows.Forms.Label();
            this.lab_IPremium = new System.Windows.Forms.Label();
            this.labelMAMT = new System.Windows.Forms.Label();
            this.lab_MAMT = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lab_OSPRTLOS = new System.Windows.Forms.Label();
            this.labelORDMAMT = new System.Windows.Forms.Label();
            this.lab_ORDMAMT = new System.Windows.Forms.Label();
            this.labelORDIAMT = new System.Windows.Forms.Label();
            this.lab_ORDIAMT = new System.Windows.Forms.Label();
            this.labelEXCESS = new System.Windows.Forms.Label();
            this.lab_EXCESS = new System.Windows.Forms.Label();
            this.labelEQUITY = new System.Windows.Forms.Label();
            this.lab_EQUITY = new System.Windows.Forms.Label();
            this.labelIAMT = new System.Windows.Forms.Label();
            this.lab_IAMT = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.lab_CreditAMT = new System.Windows.Forms.Label();
            this.lab_offsetAMT = new System.Windows.Forms.Label();
            this.lab_CLOSEAMT = new System.Windows.Forms.Label();
            this.lab_LASSPRTLOS = new System.Windows.Forms.Label();
            this.lab_Securities = new System.Windows.Forms.Label();
            this.lab_SellVerticalSpread = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.labelReductionAMT = new System.Windows.Forms.Label();
            this.lab_ReductionAMT = new System.Windows.Forms.Label();
            this.lab_DayTradeAMT = new System.Windows.Forms.Label();
            this.labelDayTradeAMT = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lab_RechargeMoney = new System.Windows.Forms.Label();
            this.lab_SMKTVAL = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lab_BMKTVAL = new System.Windows.Forms.Label();
            this.lab_FULLMTRISK = new System.Windows.Forms.Label();
            this.labelFULLMTRISK = new System.Windows.Forms.Label();
            this.labelACMKTVAL = new System.Windows.Forms.Label();
            this.lab_ACMKTVAL = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.lab_Premium = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.lab_ORDAMTNOCN = new System.Windows.Forms.Label();
            this.btnMode = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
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
            this.splitContainer1.Panel1.Controls.Add(this.btnMode);
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            // 
            // splitContainer2
            // 
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.splitContainer2, "splitContainer2");
            this.splitContainer2.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitContainer2_SplitterMoved);
            // 
            // labAreaCode
            // 
            resources.ApplyResources(this.labAreaCode, "labAreaCode");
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
            resources.ApplyResources(this.cboCurrency, "cboCurrency");
            this.cboCurrency.ValueMember = "value";
            this.cboCurrency.SelectedIndexChanged += new System.EventHandler(this.cboCurrency_SelectedIndexChanged);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.label1, 4, 2);
            this.tableLayoutPanel1.Controls.Add(this.lab_ExProfit, 5, 2);
            this.tableLayoutPanel1.Controls.Add(this.lab_DWAMT, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelDWAMT, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lab_PRTLOS, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelPRTLOS, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.lab_LCTDAB, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelLCTDAB, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelOffset, 4, 8);
            this.tableLayoutPanel1.Controls.Add(this.lab_Offset, 5, 8);
            this.tableLayoutPanel1.Controls.Add(this.label5, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.lab_SecuritiesOffset, 1, 8);
            this.tableLayoutPanel1.Controls.Add(this.lab_ORDEXCESS, 7, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelORDEXCESS, 6, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelORDOPREMIUM, 4, 5);
            this.tableLayoutPanel1.Controls.Add(this.lab_ORDOPREMIUM, 5, 5);
            this.tableLayoutPanel1.Controls.Add(this.labelORDAMT, 4, 4);
            this.tableLayoutPanel1.Controls.Add(this.lab_ORDAMT, 5, 4);
            this.tableLayoutPanel1.Controls.Add(this.labelFloatProfit, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.lab_FloatProfit, 5, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelbalance, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.lab_balance, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.labelORIGNFEE, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lab_ORIGNFEE, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelCTAXAMT, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.lab_CTAXAMT, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelOPremium, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.lab_OPremium, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.labelIPremium, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.lab_IPremium, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.labelMAMT, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.lab_MAMT, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.label4, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.lab_OSPRTLOS, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.labelORDMAMT, 2, 6);
            this.tableLayoutPanel1.Controls.Add(this.lab_ORDMAMT, 3, 6);
            this.tableLayoutPanel1.Controls.Add(this.labelORDIAMT, 2, 5);
            this.tableLayoutPanel1.Controls.Add(this.lab_ORDIAMT, 3, 5);
            this.tableLayoutPanel1.Controls.Add(this.labelEXCESS, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.lab_EXCESS, 3, 4);
            this.tableLayoutPanel1.Controls.Add(this.labelEQUITY, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.lab_EQUITY, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelIAMT, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.lab_IAMT, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.label3, 4, 3);
            this.tableLayoutPanel1.Controls.Add(this.label6, 2, 7);
            this.tableLayoutPanel1.Controls.Add(this.label8, 4, 7);
            this.tableLayoutPanel1.Controls.Add(this.label10, 4, 6);
            this.tableLayoutPanel1.Controls.Add(this.label12, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.lab_CreditAMT, 3, 7);
            this.tableLayoutPanel1.Controls.Add(this.lab_offsetAMT, 5, 7);
            this.tableLayoutPanel1.Controls.Add(this.lab_CLOSEAMT, 5, 3);
            this.tableLayoutPanel1.Controls.Add(this.lab_LASSPRTLOS, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.lab_Securities, 5, 6);
            this.tableLayoutPanel1.Controls.Add(this.lab_SellVerticalSpread, 3, 8);
            this.tableLayoutPanel1.Controls.Add(this.label11, 2, 8);
            this.tableLayoutPanel1.Controls.Add(this.labelReductionAMT, 6, 9);
            this.tableLayoutPanel1.Controls.Add(this.lab_ReductionAMT, 7, 9);
            this.tableLayoutPanel1.Controls.Add(this.lab_DayTradeAMT, 7, 8);
            this.tableLayoutPanel1.Controls.Add(this.labelDayTradeAMT, 6, 8);
            this.tableLayoutPanel1.Controls.Add(this.label2, 6, 7);
            this.tableLayoutPanel1.Controls.Add(this.lab_RechargeMoney, 7, 7);
            this.tableLayoutPanel1.Controls.Add(this.lab_SMKTVAL, 7, 6);
            this.tableLayoutPanel1.Controls.Add(this.label9, 6, 6);
            this.tableLayoutPanel1.Controls.Add(this.label7, 6, 5);
            this.tableLayoutPanel1.Controls.Add(this.lab_BMKTVAL, 7, 5);
            this.tableLayoutPanel1.Controls.Add(this.lab_FULLMTRISK, 7, 4);
            this.tableLayoutPanel1.Controls.Add(this.labelFULLMTRISK, 6, 4);
            this.tableLayoutPanel1.Controls.Add(this.labelACMKTVAL, 6, 3);
            this.tableLayoutPanel1.Controls.Add(this.lab_ACMKTVAL, 7, 3);
            this.tableLayoutPanel1.Controls.Add(this.label13, 6, 2);
            this.tableLayoutPanel1.Controls.Add(this.lab_Premium, 7, 2);
            this.tableLayoutPanel1.Controls.Add(this.label14, 6, 1);
            this.tableLayoutPanel1.Controls.Add(this.lab_ORDAMTNOCN, 7, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.Gainsboro;
            this.label1.Name = "label1";
            // 
            // lab_ExProfit
            // 
            resources.ApplyResources(this.lab_ExProfit, "lab_ExProfit");
            this.lab_ExProfit.BackColor = System.Drawing.Color.Gainsboro;
            this.lab_ExProfit.ForeColor = System.Drawing.Color.Blue;
            this.lab_ExProfit.Name = "lab_ExProfit";
            // 
            // lab_DWAMT
            // 
            resources.ApplyResources(this.lab_DWAMT, "lab_DWAMT");
            this.lab_DWAMT.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lab_DWAMT.ForeColor = System.Drawing.Color.Blue;
            this.lab_DWAMT.Name = "lab_DWAMT";
            // 
            // labelDWAMT
            // 
            resources.ApplyResources(this.labelDWAMT, "labelDWAMT");
            this.labelDWAMT.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labelDWAMT.Name = "labelDWAMT";
            // 
            // lab_PRTLOS
            // 
            resources.ApplyResources(this.lab_PRTLOS, "lab_PRTLOS");
            this.lab_PRTLOS.BackColor = System.Drawing.Color.Gainsboro;
            this.lab_PRTLOS.ForeColor = System.Drawing.Color.Blue;
            this.lab_PRTLOS.Name = "lab_PRTLOS";
            // 
            // labelPRTLOS
            // 
            resources.ApplyResources(this.labelPRTLOS, "labelPRTLOS");
            this.labelPRTLOS.BackColor = System.Drawing.Color.Gainsboro;
            this.labelPRTLOS.Name = "labelPRTLOS";
            // 
            // lab_LCTDAB
            // 
            resources.ApplyResources(this.lab_LCTDAB, "lab_LCTDAB");
            this.lab_LCTDAB.BackColor = System.Drawing.Color.Gainsboro;
            this.lab_LCTDAB.ForeColor = System.Drawing.Color.Blue;
            this.lab_LCTDAB.Name = "lab_LCTDAB";
            // 
            // labelLCTDAB
            // 
            resources.ApplyResources(this.labelLCTDAB, "labelLCTDAB");
            this.labelLCTDAB.BackColor = System.Drawing.Color.Gainsboro;
            this.labelLCTDAB.Name = "labelLCTDAB";
            // 
            // labelOffset
            // 
            resources.ApplyResources(this.labelOffset, "labelOffset");
            this.labelOffset.BackColor = System.Drawing.Color.Gainsboro;
            this.labelOffset.Name = "labelOffset";
            // 
            // lab_Offset
            // 
            resources.ApplyResources(this.lab_Offset, "lab_Offset");
            this.lab_Offset.BackColor = System.Drawing.Color.Gainsboro;
            this.lab_Offset.ForeColor = System.Drawing.Color.Blue;
            this.lab_Offset.Name = "lab_Offset";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.BackColor = System.Drawing.Color.Gainsboro;
            this.label5.Name = "label5";
            // 
            // lab_SecuritiesOffset
            // 
            resources.ApplyResources(this.lab_SecuritiesOffset, "lab_SecuritiesOffset");
            this.lab_SecuritiesOffset.BackColor = System.Drawing.Color.Gainsboro;
            this.lab_SecuritiesOffset.ForeColor = System.Drawing.Color.Blue;
            this.lab_SecuritiesOffset.Name = "lab_SecuritiesOffset";
            // 
            // lab_ORDEXCESS
            // 
            resources.ApplyResources(this.lab_ORDEXCESS, "lab_ORDEXCESS");
            this.lab_ORDEXCESS.BackColor = System.Drawing.Color.Gainsboro;
            this.lab_ORDEXCESS.ForeColor = System.Drawing.Color.Blue;
            this.lab_ORDEXCESS.Name = "lab_ORDEXCESS";
            // 
            // labelORDEXCESS
            // 
            resources.ApplyResources(this.labelORDEXCESS, "labelORDEXCESS");
            this.labelORDEXCESS.BackColor = System.Drawing.Color.Gainsboro;
            this.labelORDEXCESS.Name = "labelORDEXCESS";
            // 
            // labelORDOPREMIUM
            // 
            resources.ApplyResources(this.labelORDOPREMIUM, "labelORDOPREMIUM");
            this.labelORDOPREMIUM.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labelORDOPREMIUM.Name = "labelORDOPREMIUM";
            // 
            // lab_ORDOPREMIUM
            // 
            resources.ApplyResources(this.lab_ORDOPREMIUM, "lab_ORDOPREMIUM");
            this.lab_ORDOPREMIUM.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lab_ORDOPREMIUM.ForeColor = System.Drawing.Color.Blue;
            this.lab_ORDOPREMIUM.Name = "lab_ORDOPREMIUM";
            // 
            // labelORDAMT
            // 
            resources.ApplyResources(this.labelORDAMT, "labelORDAMT");
            this.labelORDAMT.BackColor = System.Drawing.Color.Gainsboro;
            this.labelORDAMT.Name = "labelORDAMT";
            // 
            // lab_ORDAMT
            // 
            resources.ApplyResources(this.lab_ORDAMT, "lab_ORDAMT");
            this.lab_ORDAMT.BackColor = System.Drawing.Color.Gainsboro;
            this.lab_ORDAMT.ForeColor = System.Drawing.Color.Blue;
            this.lab_ORDAMT.Name = "lab_ORDAMT";
            // 
            // labelFloatProfit
            // 
            resources.ApplyResources(this.labelFloatProfit, "labelFloatProfit");
            this.labelFloatProfit.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labelFloatProfit.Name = "labelFloatProfit";
            // 
            // lab_FloatProfit
            // 
            resources.ApplyResources(this.lab_FloatProfit, "lab_FloatProfit");
            this.lab_FloatProfit.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lab_FloatProfit.ForeColor = System.Drawing.Color.Blue;
            this.lab_FloatProfit.Name = "lab_FloatProfit";
            // 
            // labelbalance
            // 
            resources.ApplyResources(this.labelbalance, "labelbalance");
            this.labelbalance.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labelbalance.Name = "labelbalance";
            // 
            // lab_balance
            // 
            resources.ApplyResources(this.lab_balance, "lab_balance");
            this.lab_balance.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lab_balance.ForeColor = System.Drawing.Color.Blue;
            this.lab_balance.Name = "lab_balance";
            // 
            // labelORIGNFEE
            // 
            resources.ApplyResources(this.labelORIGNFEE, "labelORIGNFEE");
            this.labelORIGNFEE.BackColor = System.Drawing.Color.Gainsboro;
            this.labelORIGNFEE.Name = "labelORIGNFEE";
            // 
            // lab_ORIGNFEE
            // 
            resources.ApplyResources(this.lab_ORIGNFEE, "lab_ORIGNFEE");
            this.lab_ORIGNFEE.BackColor = System.Drawing.Color.Gainsboro;
            this.lab_ORIGNFEE.ForeColor = System.Drawing.Color.Blue;
            this.lab_ORIGNFEE.Name = "lab_ORIGNFEE";
            // 
            // labelCTAXAMT
            // 
            resources.ApplyResources(this.labelCTAXAMT, "labelCTAXAMT");
            this.labelCTAXAMT.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labelCTAXAMT.Name = "labelCTAXAMT";
            // 
            // lab_CTAXAMT
            // 
            resources.ApplyResources(this.lab_CTAXAMT, "lab_CTAXAMT");
            this.lab_CTAXAMT.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lab_CTAXAMT.ForeColor = System.Drawing.Color.Blue;
            this.lab_CTAXAMT.Name = "lab_CTAXAMT";
            // 
            // labelOPremium
            // 
            resources.ApplyResources(this.labelOPremium, "labelOPremium");
            this.labelOPremium.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labelOPremium.Name = "labelOPremium";
            // 
            // lab_OPremium
            // 
            resources.ApplyResources(this.lab_OPremium, "lab_OPremium");
            this.lab_OPremium.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lab_OPremium.ForeColor = System.Drawing.Color.Blue;
            this.lab_OPremium.Name = "lab_OPremium";
            // 
            // labelIPremium
            // 
            resources.ApplyResources(this.labelIPremium, "labelIPremium");
            this.labelIPremium.BackColor = System.Drawing.Color.Gainsboro;
            this.labelIPremium.Name = "labelIPremium";
            // 
            // lab_IPremium
            // 
            resources.ApplyResources(this.lab_IPremium, "lab_IPremium");
            this.lab_IPremium.BackColor = System.Drawing.Color.Gainsboro;
            this.lab_IPremium.ForeColor = System.Drawing.Color.Blue;
            this.lab_IPremium.Name = "lab_IPremium";
            // 
            // labelMAMT
            // 
            resources.ApplyResources(this.labelMAMT, "labelMAMT");
            this.labelMAMT.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labelMAMT.Name = "labelMAMT";
            // 
            // lab_MAMT
            // 
            resources.ApplyResources(this.lab_MAMT, "lab_MAMT");
            this.lab_MAMT.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lab_MAMT.ForeColor = System.Drawing.Color.Blue;
            this.lab_MAMT.Name = "lab_MAMT";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.BackColor = System.Drawing.Color.Gainsboro;
            this.label4.Name = "label4";
            // 
            // lab_OSPRTLOS
            // 
            resources.ApplyResources(this.lab_OSPRTLOS, "lab_OSPRTLOS");
            this.lab_OSPRTLOS.BackColor = System.Drawing.Color.Gainsboro;
            this.lab_OSPRTLOS.ForeColor = System.Drawing.Color.Blue;
            this.lab_OSPRTLOS.Name = "lab_OSPRTLOS";
            // 
            // labelORDMAMT
            // 
            resources.ApplyResources(this.labelORDMAMT, "labelORDMAMT");
            this.labelORDMAMT.BackColor = System.Drawing.Color.Gainsboro;
            this.labelORDMAMT.Name = "labelORDMAMT";
            // 
            // lab_ORDMAMT
            // 
            resources.ApplyResources(this.lab_ORDMAMT, "lab_ORDMAMT");
            this.lab_ORDMAMT.BackColor = System.Drawing.Color.Gainsboro;
            this.lab_ORDMAMT.ForeColor = System.Drawing.Color.Blue;
            this.lab_ORDMAMT.Name = "lab_ORDMAMT";
            // 
            // labelORDIAMT
            // 
            resources.ApplyResources(this.labelORDIAMT, "labelORDIAMT");
            this.labelORDIAMT.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labelORDIAMT.Name = "labelORDIAMT";
            // 
            // lab_ORDIAMT
            // 
            resources.ApplyResources(this.lab_ORDIAMT, "lab_ORDIAMT");
            this.lab_ORDIAMT.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lab_ORDIAMT.ForeColor = System.Drawing.Color.Blue;
            this.lab_ORDIAMT.Name = "lab_ORDIAMT";
            // 
            // labelEXCESS
            // 
            resources.ApplyResources(this.labelEXCESS, "labelEXCESS");
            this.labelEXCESS.BackColor = System.Drawing.Color.Gainsboro;
            this.labelEXCESS.Name = "labelEXCESS";
            // 
            // lab_EXCESS
            // 
            resources.ApplyResources(this.lab_EXCESS, "lab_EXCESS");
            this.lab_EXCESS.BackColor = System.Drawing.Color.Gainsboro;
            this.lab_EXCESS.ForeColor = System.Drawing.Color.Blue;
            this.lab_EXCESS.Name = "lab_EXCESS";
            // 
            // labelEQUITY
            // 
            resources.ApplyResources(this.labelEQUITY, "labelEQUITY");
            this.labelEQUITY.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labelEQUITY.Name = "labelEQUITY";
            // 
            // lab_EQUITY
            // 
            resources.ApplyResources(this.lab_EQUITY, "lab_EQUITY");
            this.lab_EQUITY.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lab_EQUITY.ForeColor = System.Drawing.Color.Blue;
            this.lab_EQUITY.Name = "lab_EQUITY";
            // 
            // labelIAMT
            // 
            resources.ApplyResources(this.labelIAMT, "labelIAMT");
            this.labelIAMT.BackColor = System.Drawing.Color.Gainsboro;
            this.labelIAMT.Name = "labelIAMT";
            // 
            // lab_IAMT
            // 
            resources.ApplyResources(this.lab_IAMT, "lab_IAMT");
            this.lab_IAMT.BackColor = System.Drawing.Color.Gainsboro;
            this.lab_IAMT.ForeColor = System.Drawing.Color.Blue;
            this.lab_IAMT.Name = "lab_IAMT";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label3.Name = "label3";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label6.Name = "label6";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label8.Name = "label8";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.BackColor = System.Drawing.Color.Gainsboro;
            this.label10.Name = "label10";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.BackColor = System.Drawing.Color.Gainsboro;
            this.label12.Name = "label12";
            // 
            // lab_CreditAMT
            // 
            resources.ApplyResources(this.lab_CreditAMT, "lab_CreditAMT");
            this.lab_CreditAMT.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lab_CreditAMT.ForeColor = System.Drawing.Color.Blue;
            this.lab_CreditAMT.Name = "lab_CreditAMT";
            // 
            // lab_offsetAMT
            // 
            resources.ApplyResources(this.lab_offsetAMT, "lab_offsetAMT");
            this.lab_offsetAMT.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lab_offsetAMT.ForeColor = System.Drawing.Color.Blue;
            this.lab_offsetAMT.Name = "lab_offsetAMT";
            // 
            // lab_CLOSEAMT
            // 
            resources.ApplyResources(this.lab_CLOSEAMT, "lab_CLOSEAMT");
            this.lab_CLOSEAMT.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lab_CLOSEAMT.ForeColor = System.Drawing.Color.Blue;
            this.lab_CLOSEAMT.Name = "lab_CLOSEAMT";
            // 
            // lab_LASSPRTLOS
            // 
            resources.ApplyResources(this.lab_LASSPRTLOS, "lab_LASSPRTLOS");
            this.lab_LASSPRTLOS.BackColor = System.Drawing.Color.Gainsboro;
            this.lab_LASSPRTLOS.ForeColor = System.Drawing.Color.Blue;
            this.lab_LASSPRTLOS.Name = "lab_LASSPRTLOS";
            // 
            // lab_Securities
            // 
            resources.ApplyResources(this.lab_Securities, "lab_Securities");
            this.lab_Securities.BackColor = System.Drawing.Color.Gainsboro;
            this.lab_Securities.ForeColor = System.Drawing.Color.Blue;
            this.lab_Securities.Name = "lab_Securities";
            // 
            // lab_SellVerticalSpread
            // 
            resources.ApplyResources(this.lab_SellVerticalSpread, "lab_SellVerticalSpread");
            this.lab_SellVerticalSpread.BackColor = System.Drawing.Color.Gainsboro;
            this.lab_SellVerticalSpread.ForeColor = System.Drawing.Color.Blue;
            this.lab_SellVerticalSpread.Name = "lab_SellVerticalSpread";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.BackColor = System.Drawing.Color.Gainsboro;
            this.label11.Name = "label11";
            // 
            // labelReductionAMT
            // 
            resources.ApplyResources(this.labelReductionAMT, "labelReductionAMT");
            this.labelReductionAMT.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labelReductionAMT.Name = "labelReductionAMT";
            // 
            // lab_ReductionAMT
            // 
            resources.ApplyResources(this.lab_ReductionAMT, "lab_ReductionAMT");
            this.lab_ReductionAMT.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lab_ReductionAMT.Cursor = System.Windows.Forms.Cursors.Default;
            this.lab_ReductionAMT.ForeColor = System.Drawing.Color.Blue;
            this.lab_ReductionAMT.Name = "lab_ReductionAMT";
            // 
            // lab_DayTradeAMT
            // 
            resources.ApplyResources(this.lab_DayTradeAMT, "lab_DayTradeAMT");
            this.lab_DayTradeAMT.BackColor = System.Drawing.Color.Gainsboro;
            this.lab_DayTradeAMT.ForeColor = System.Drawing.Color.Blue;
            this.lab_DayTradeAMT.Name = "lab_DayTradeAMT";
            // 
            // labelDayTradeAMT
            // 
            resources.ApplyResources(this.labelDayTradeAMT, "labelDayTradeAMT");
            this.labelDayTradeAMT.BackColor = System.Drawing.Color.Gainsboro;
            this.labelDayTradeAMT.Name = "labelDayTradeAMT";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label2.Name = "label2";
            // 
            // lab_RechargeMoney
            // 
            resources.ApplyResources(this.lab_RechargeMoney, "lab_RechargeMoney");
            this.lab_RechargeMoney.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lab_RechargeMoney.ForeColor = System.Drawing.Color.Blue;
            this.lab_RechargeMoney.Name = "lab_RechargeMoney";
            // 
            // lab_SMKTVAL
            // 
            resources.ApplyResources(this.lab_SMKTVAL, "lab_SMKTVAL");
            this.lab_SMKTVAL.BackColor = System.Drawing.Color.Gainsboro;
            this.lab_SMKTVAL.ForeColor = System.Drawing.Color.Blue;
            this.lab_SMKTVAL.Name = "lab_SMKTVAL";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.BackColor = System.Drawing.Color.Gainsboro;
            this.label9.Name = "label9";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label7.Name = "label7";
            // 
            // lab_BMKTVAL
            // 
            resources.ApplyResources(this.lab_BMKTVAL, "lab_BMKTVAL");
            this.lab_BMKTVAL.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lab_BMKTVAL.ForeColor = System.Drawing.Color.Blue;
            this.lab_BMKTVAL.Name = "lab_BMKTVAL";
            // 
            // lab_FULLMTRISK
            // 
            resources.ApplyResources(this.lab_FULLMTRISK, "lab_FULLMTRISK");
            this.lab_FULLMTRISK.BackColor = System.Drawing.Color.Gainsboro;
            this.lab_FULLMTRISK.ForeColor = System.Drawing.Color.Red;
            this.lab_FULLMTRISK.Name = "lab_FULLMTRISK";
            // 
            // labelFULLMTRISK
            // 
            resources.ApplyResources(this.labelFULLMTRISK, "labelFULLMTRISK");
            this.labelFULLMTRISK.BackColor = System.Drawing.Color.Gainsboro;
            this.labelFULLMTRISK.ForeColor = System.Drawing.Color.Red;
            this.labelFULLMTRISK.Name = "labelFULLMTRISK";
            // 
            // labelACMKTVAL
            // 
            resources.ApplyResources(this.labelACMKTVAL, "labelACMKTVAL");
            this.labelACMKTVAL.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labelACMKTVAL.Name = "labelACMKTVAL";
            // 
            // lab_ACMKTVAL
            // 
            resources.ApplyResources(this.lab_ACMKTVAL, "lab_ACMKTVAL");
            this.lab_ACMKTVAL.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lab_ACMKTVAL.ForeColor = System.Drawing.Color.Blue;
            this.lab_ACMKTVAL.Name = "lab_ACMKTVAL";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.BackColor = System.Drawing.Color.Gainsboro;
            this.label13.Name = "label13";
            // 
            // lab_Premium
            // 
            resources.ApplyResources(this.lab_Premium, "lab_Premium");
            this.lab_Premium.BackColor = System.Drawing.Color.Gainsboro;
            this.lab_Premium.ForeColor = System.Drawing.Color.Blue;
            this.lab_Premium.Name = "lab_Premium";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label14.Name = "label14";
            // 
            // lab_ORDAMTNOCN
            // 
            resources.ApplyResources(this.lab_ORDAMTNOCN, "lab_ORDAMTNOCN");
            this.lab_ORDAMTNOCN.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lab_ORDAMTNOCN.ForeColor = System.Drawing.Color.Blue;
            this.lab_ORDAMTNOCN.Name = "lab_ORDAMTNOCN";
            // 
            // btnMode
            // 
            resources.ApplyResources(this.btnMode, "btnMode");
            this.btnMode.Image = global::ixsaFen.Properties.Resources.tbup;
            this.btnMode.Name = "btnMode";
            this.btnMode.UseVisualStyleBackColor = true;
            this.btnMode.Click += new System.EventHandler(this.btnMode_Click);
            // 
            // frmAccountsFull
            // 
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.CadetBlue;
            this.MaximizeBox = false;
            this.Name = "frmAccountsFull";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMargin_FormClosing);
            this.Load += new System.EventHandler(this.frmMargin_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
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
        private System.Windows.Forms.Label lab_Offset;
        private System.Windows.Forms.Label labelOffset;
        private System.Windows.Forms.Label lab_DayTradeAMT;
        private System.Windows.Forms.Label labelDayTradeAMT;
        private System.Windows.Forms.Label lab_EQUITY;
        private System.Windows.Forms.Label labelEQUITY;
        private System.Windows.Forms.Label lab_FloatProfit;
        private System.Windows.Forms.Label labelFloatProfit;
        private System.Windows.Forms.Label labelOPremium;
        private System.Windows.Forms.Label lab_ORDEXCESS;
        private System.Windows.Forms.Label labelORDEXCESS;
        private System.Windows.Forms.Label labelIPremium;
        private System.Windows.Forms.Label lab_EXCESS;
        private System.Windows.Forms.Label labelEXCESS;
        private System.Windows.Forms.Label labelDWAMT;
        private System.Windows.Forms.Label lab_PRTLOS;
        private System.Windows.Forms.Label labelPRTLOS;
        private System.Windows.Forms.Label labelLCTDAB;
        private System.Windows.Forms.Label labelORIGNFEE;
        private System.Windows.Forms.Label labelORDAMT;
        private System.Windows.Forms.Label lab_ORDAMT;
        private System.Windows.Forms.Label labelCTAXAMT;
        private System.Windows.Forms.Label labelORDOPREMIUM;
        private System.Windows.Forms.Label lab_ORDOPREMIUM;
        private System.Windows.Forms.Label labelACMKTVAL;
        private System.Windows.Forms.Label lab_ACMKTVAL;
        private System.Windows.Forms.Label labelIAMT;
        private System.Windows.Forms.Label lab_IAMT;
        private System.Windows.Forms.Label labelMAMT;
        private System.Windows.Forms.Label lab_MAMT;
        private System.Windows.Forms.Label labelFULLMTRISK;
        private System.Windows.Forms.Label lab_FULLMTRISK;
        private System.Windows.Forms.Label labelORDIAMT;
        private System.Windows.Forms.Label lab_ORDIAMT;
        private System.Windows.Forms.Label labelORDMAMT;
        private System.Windows.Forms.Label lab_ORDMAMT;
        private System.Windows.Forms.Label labelReductionAMT;
        private System.Windows.Forms.Label lab_ReductionAMT;
        private System.Windows.Forms.Button btnMode;
        private System.Windows.Forms.Label labelbalance;
        private System.Windows.Forms.Label lab_RechargeMoney;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lab_SMKTVAL;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lab_BMKTVAL;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lab_ExProfit;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label lab_CreditAMT;
        private System.Windows.Forms.Label lab_offsetAMT;
        private System.Windows.Forms.Label lab_CLOSEAMT;
        private System.Windows.Forms.Label lab_LASSPRTLOS;
        private System.Windows.Forms.Label lab_Securities;
        private System.Windows.Forms.Label lab_Premium;
        private System.Windows.Forms.Label lab_SellVerticalSpread;
        private System.Windows.Forms.Label lab_DWAMT;
        private System.Windows.Forms.Label lab_LCTDAB;
        private System.Windows.Forms.Label lab_SecuritiesOffset;
        private System.Windows.Forms.Label lab_balance;
        private System.Windows.Forms.Label lab_ORIGNFEE;
        private System.Windows.Forms.Label lab_CTAXAMT;
        private System.Windows.Forms.Label lab_OPremium;
        private System.Windows.Forms.Label lab_IPremium;
        private System.Windows.Forms.Label lab_OSPRTLOS;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label lab_ORDAMTNOCN;
    }
}
