namespace ZalnoDor.QuoteBoard
{
  partial class frmForeignFuturesBoard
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

    private void InitializeComponent()
    {
      this.cbCmdID = new System.Windows.Forms.ComboBox();
      this.label2 = new System.Windows.Forms.Label();
      this.cbExchange = new System.Windows.Forms.ComboBox();
      this.label1 = new System.Windows.Forms.Label();
      this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
      this.panel_OrderBox = new System.Windows.Forms.Panel();
      this.checkBox1 = new System.Windows.Forms.CheckBox();
      this.button5 = new System.Windows.Forms.Button();
      this.button1 = new System.Windows.Forms.Button();
      this.panel_FiveQuote = new System.Windows.Forms.Panel();
      this.panel_QuoteBoard = new System.Windows.Forms.Panel();
      this.panel_Setting = new System.Windows.Forms.Panel();
      this.tabSetting = new System.Windows.Forms.TabControl();
      this.tabSetting_Product = new System.Windows.Forms.TabPage();
      this.listSelected = new System.Windows.Forms.ListBox();
      this.listAll = new System.Windows.Forms.ListBox();
      this.btnRemove = new System.Windows.Forms.Button();
      this.btnAdd = new System.Windows.Forms.Button();
      this.tabSetting_Grid = new System.Windows.Forms.TabPage();
      this.btnSettingVisible = new System.Windows.Forms.Button();
      this.tableLayoutPanel.SuspendLayout();
      this.panel_OrderBox.SuspendLayout();
      this.panel_Setting.SuspendLayout();
      this.tabSetting.SuspendLayout();
      this.tabSetting_Product.SuspendLayout();
      this.SuspendLayout();
      // 
      // cbCmdID
      // 
      this.cbCmdID.FormattingEnabled = true;
      this.cbCmdID.Location = new System.Drawing.Point(53, 32);
      this.cbCmdID.Name = "cbCmdID";
      this.cbCmdID.Size = new System.Drawing.Size(198, 20);
      this.cbCmdID.TabIndex = 3;
      this.cbCmdID.SelectedIndexChanged += new System.EventHandler(this.cbCmdID_SelectedIndexChanged);
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(18, 35);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(29, 12);
      this.label2.TabIndex = 2;
      this.label2.Text = "商品";
      // 
      // cbExchange
      // 
      this.cbExchange.FormattingEnabled = true;
      this.cbExchange.Location = new System.Drawing.Point(53, 6);
      this.cbExchange.Name = "cbExchange";
      this.cbExchange.Size = new System.Drawing.Size(198, 20);
      this.cbExchange.TabIndex = 1;
      this.cbExchange.SelectedIndexChanged += new System.EventHandler(this.cbExchange_SelectedIndexChanged);
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(6, 9);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(41, 12);
      this.label1.TabIndex = 0;
      this.label1.Text = "交易所";
      // 
      // tableLayoutPanel
      // 
      this.tableLayoutPanel.ColumnCount = 2;
      this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 290F));
      this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel.Controls.Add(this.panel_OrderBox, 1, 1);
      this.tableLayoutPanel.Controls.Add(this.panel_FiveQuote, 0, 1);
      this.tableLayoutPanel.Controls.Add(this.panel_QuoteBoard, 0, 0);
      this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tableLayoutPanel.Location = new System.Drawing.Point(290, 0);
      this.tableLayoutPanel.Name = "tableLayoutPanel";
      this.tableLayoutPanel.RowCount = 2;
      this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 170F));
      this.tableLayoutPanel.Size = new System.Drawing.Size(908, 445);
      this.tableLayoutPanel.TabIndex = 1;
      // 
      // panel_OrderBox
      // 
      this.panel_OrderBox.Controls.Add(this.checkBox1);
      this.panel_OrderBox.Controls.Add(this.button5);
      this.panel_OrderBox.Controls.Add(this.button1);
      this.panel_OrderBox.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panel_OrderBox.Location = new System.Drawing.Point(293, 278);
      this.panel_OrderBox.Name = "panel_OrderBox";
      this.panel_OrderBox.Size = new System.Drawing.Size(612, 164);
      this.panel_OrderBox.TabIndex = 0;
      // 
      // checkBox1
      // 
      this.checkBox1.AutoSize = true;
      this.checkBox1.Location = new System.Drawing.Point(123, 49);
      this.checkBox1.Name = "checkBox1";
      this.checkBox1.Size = new System.Drawing.Size(84, 16);
      this.checkBox1.TabIndex = 2;
      this.checkBox1.Text = "送單後清除";
      this.checkBox1.UseVisualStyleBackColor = true;
      // 
      // button5
      // 
      this.button5.Location = new System.Drawing.Point(42, 45);
      this.button5.Name = "button5";
      this.button5.Size = new System.Drawing.Size(75, 23);
      this.button5.TabIndex = 1;
      this.button5.Text = "button5";
      this.button5.UseVisualStyleBackColor = true;
      // 
      // button1
      // 
      this.button1.Dock = System.Windows.Forms.DockStyle.Top;
      this.button1.Location = new System.Drawing.Point(0, 0);
      this.button1.Name = "button1";
      this.button1.Size = new System.Drawing.Size(612, 23);
      this.button1.TabIndex = 0;
      this.button1.Text = "下單匣與五檔隱藏";
      this.button1.UseVisualStyleBackColor = true;
      // 
      // panel_FiveQuote
      // 
      this.panel_FiveQuote.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panel_FiveQuote.Location = new System.Drawing.Point(3, 278);
      this.panel_FiveQuote.Name = "panel_FiveQuote";
      this.panel_FiveQuote.Size = new System.Drawing.Size(284, 164);
      this.panel_FiveQuote.TabIndex = 2;
      // 
      // panel_QuoteBoard
      // 
      this.tableLayoutPanel.SetColumnSpan(this.panel_QuoteBoard, 2);
      this.panel_QuoteBoard.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panel_QuoteBoard.Location = new System.Drawing.Point(3, 3);
      this.panel_QuoteBoard.Name = "panel_QuoteBoard";
      this.panel_QuoteBoard.Size = new System.Drawing.Size(902, 269);
      this.panel_QuoteBoard.TabIndex = 3;
      // 
      // panel_Setting
      // 
      this.panel_Setting.Controls.Add(this.tabSetting);
      this.panel_Setting.Controls.Add(this.btnSettingVisible);
      this.panel_Setting.Dock = System.Windows.Forms.DockStyle.Left;
      this.panel_Setting.Location = new System.Drawing.Point(0, 0);
      this.panel_Setting.Name = "panel_Setting";
      this.panel_Setting.Size = new System.Drawing.Size(290, 445);
      this.panel_Setting.TabIndex = 1;
      // 
      // tabSetting
      // 
      this.tabSetting.Controls.Add(this.tabSetting_Product);
      this.tabSetting.Controls.Add(this.tabSetting_Grid);
      this.tabSetting.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tabSetting.Location = new System.Drawing.Point(0, 0);
      this.tabSetting.Name = "tabSetting";
      this.tabSetting.SelectedIndex = 0;
      this.tabSetting.Size = new System.Drawing.Size(267, 445);
      this.tabSetting.TabIndex = 0;
      // 
      // tabSetting_Product
      // 
      this.tabSetting_Product.Controls.Add(this.listSelected);
      this.tabSetting_Product.Controls.Add(this.listAll);
      this.tabSetting_Product.Controls.Add(this.label1);
      this.tabSetting_Product.Controls.Add(this.label2);
      this.tabSetting_Product.Controls.Add(this.btnRemove);
      this.tabSetting_Product.Controls.Add(this.cbCmdID);
      this.tabSetting_Product.Controls.Add(this.btnAdd);
      this.tabSetting_Product.Controls.Add(this.cbExchange);
      this.tabSetting_Product.Location = new System.Drawing.Point(4, 22);
      this.tabSetting_Product.Name = "tabSetting_Product";
      this.tabSetting_Product.Padding = new System.Windows.Forms.Padding(3);
      this.tabSetting_Product.Size = new System.Drawing.Size(259, 419);
      this.tabSetting_Product.TabIndex = 0;
      this.tabSetting_Product.Text = "商品設定";
      this.tabSetting_Product.UseVisualStyleBackColor = true;
      // 
      // listSelected
      // 
      this.listSelected.FormattingEnabled = true;
      this.listSelected.ItemHeight = 12;
      this.listSelected.Location = new System.Drawing.Point(5, 242);
      this.listSelected.Name = "listSelected";
      this.listSelected.Size = new System.Drawing.Size(244, 172);
      this.listSelected.TabIndex = 12;
      this.listSelected.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listSelected_MouseDoubleClick);
      // 
      // listAll
      // 
      this.listAll.FormattingEnabled = true;
      this.listAll.ItemHeight = 12;
      this.listAll.Location = new System.Drawing.Point(5, 60);
      this.listAll.Name = "listAll";
      this.listAll.Size = new System.Drawing.Size(244, 148);
      this.listAll.TabIndex = 11;
      this.listAll.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listAll_MouseDoubleClick);
      // 
      // btnRemove
      // 
      this.btnRemove.Location = new System.Drawing.Point(138, 213);
      this.btnRemove.Name = "btnRemove";
      this.btnRemove.Size = new System.Drawing.Size(51, 23);
      this.btnRemove.TabIndex = 9;
      this.btnRemove.Text = "移除";
      this.btnRemove.UseVisualStyleBackColor = true;
      this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
      // 
      // btnAdd
      // 
      this.btnAdd.Location = new System.Drawing.Point(53, 213);
      this.btnAdd.Name = "btnAdd";
      this.btnAdd.Size = new System.Drawing.Size(51, 23);
      this.btnAdd.TabIndex = 8;
      this.btnAdd.Text = "增加";
      this.btnAdd.UseVisualStyleBackColor = true;
      this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
      // 
      // tabSetting_Grid
      // 
      this.tabSetting_Grid.Location = new System.Drawing.Point(4, 22);
      this.tabSetting_Grid.Name = "tabSetting_Grid";
      this.tabSetting_Grid.Padding = new System.Windows.Forms.Padding(3);
      this.tabSetting_Grid.Size = new System.Drawing.Size(259, 419);
      this.tabSetting_Grid.TabIndex = 1;
      this.tabSetting_Grid.Text = "欄位設定";
      this.tabSetting_Grid.UseVisualStyleBackColor = true;
      // 
      // btnSettingVisible
      // 
      this.btnSettingVisible.Dock = System.Windows.Forms.DockStyle.Right;
      this.btnSettingVisible.Location = new System.Drawing.Point(267, 0);
      this.btnSettingVisible.Name = "btnSettingVisible";
      this.btnSettingVisible.Size = new System.Drawing.Size(23, 445);
      this.btnSettingVisible.TabIndex = 6;
      this.btnSettingVisible.Text = "設定頁隱藏";
      this.btnSettingVisible.UseVisualStyleBackColor = true;
      this.btnSettingVisible.Click += new System.EventHandler(this.btnSettingVisible_Click);
      // 
      // frmForeignFuturesBoard
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(1198, 445);
      this.Controls.Add(this.tableLayoutPanel);
      this.Controls.Add(this.panel_Setting);
      this.Name = "frmForeignFuturesBoard";
      this.Text = "國外期貨報價揭示";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmForeignFuturesBoard_FormClosing);
      this.tableLayoutPanel.ResumeLayout(false);
      this.panel_OrderBox.ResumeLayout(false);
      this.panel_OrderBox.PerformLayout();
      this.panel_Setting.ResumeLayout(false);
      this.tabSetting.ResumeLayout(false);
      this.tabSetting_Product.ResumeLayout(false);
      this.tabSetting_Product.PerformLayout();
      this.ResumeLayout(false);

    }

    private System.Windows.Forms.ComboBox cbCmdID;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.ComboBox cbExchange;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
    private System.Windows.Forms.Panel panel_OrderBox;
    private System.Windows.Forms.Button button1;
    private System.Windows.Forms.Panel panel_Setting;
    private System.Windows.Forms.Button btnAdd;
    private System.Windows.Forms.Button btnSettingVisible;
    private System.Windows.Forms.Panel panel_FiveQuote;
    private System.Windows.Forms.CheckBox checkBox1;
    private System.Windows.Forms.Button button5;
    private System.Windows.Forms.Button btnRemove;
    private System.Windows.Forms.Panel panel_QuoteBoard;
    private System.Windows.Forms.TabControl tabSetting;
    private System.Windows.Forms.TabPage tabSetting_Product;
    private System.Windows.Forms.TabPage tabSetting_Grid;
    private System.Windows.Forms.ListBox listSelected;
    private System.Windows.Forms.ListBox listAll;
    private ZalnoDor.Controls.FiveQuoteGrid fiveQuote;
    private ZalnoDor.Controls.QuoteBoardGrid QuoteBoard;
  }
}
