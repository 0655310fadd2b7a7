/*
 * Builds the form's control tree, placing order buttons, quantity keys and option boxes in nested
 * table layouts and wiring each control to form handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using System.Windows.Forms;
using ixsaFen;
using TradeCom.CMDHandler;

namespace ZalnoDor
{
    public partial class frmTradeBox : System.Windows.Forms.Form
    {


        /// <summary>
        /// Layout is suspended on every container before properties are applied and resumed only at
        /// the end, so the layout is worked out once.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTradeBox));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tlpLeft = new System.Windows.Forms.TableLayoutPanel();
            this.tlpInfo = new System.Windows.Forms.TableLayoutPanel();
            this.btnClose = new System.Windows.Forms.Button();
            this.labMarketQty = new System.Windows.Forms.Label();
            this.labelMarketQty = new System.Windows.Forms.Label();
            this.lab_OpenGL = new System.Windows.Forms.Label();
            this.lab_AvgPriceTxt = new System.Windows.Forms.Label();
            this.lab_OpenGLTxt = new System.Windows.Forms.Label();
            this.lab_AvgPrice = new System.Windows.Forms.Label();
            this.tlpQtyHotKey = new System.Windows.Forms.TableLayoutPanel();
            this.btn_QtyHotKey3 = new System.Windows.Forms.Button();
            this.btn_QtyHotKey2 = new System.Windows.Forms.Button();
            this.btn_QtyHotKey1 = new System.Windows.Forms.Button();
            this.btn_QtyHotKey5 = new System.Windows.Forms.Button();
            this.btn_QtyHotKey4 = new System.Windows.Forms.Button();
            this.btn_QtyHotKey6 = new System.Windows.Forms.Button();
            this.panel5 = new System.Windows.Forms.Panel();
            this.nudCloseFactor = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.labServerTime = new System.Windows.Forms.Label();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.btnMarketSell = new System.Windows.Forms.Button();
            this.udPrice = new System.Windows.Forms.NumericUpDown();
            this.panelSell = new System.Windows.Forms.Panel();
            this.btnSell = new System.Windows.Forms.Button();
            this.panelBuy = new System.Windows.Forms.Panel();
            this.btnBuy = new System.Windows.Forms.Button();
            this.btnMarketBuy = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnHideRight = new System.Windows.Forms.Button();
            this.btnDelBuy = new System.Windows.Forms.Button();
            this.btnHideUp = new System.Windows.Forms.Button();
            this.btnDelAll = new System.Windows.Forms.Button();
            this.btnDelSell = new System.Windows.Forms.Button();
            this.btnTopMost = new System.Windows.Forms.Button();
            this.tlpTop = new System.Windows.Forms.TableLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.labTool = new System.Windows.Forms.Label();
            this.cboAccounts = new System.Windows.Forms.ComboBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.chkShowHotComm = new System.Windows.Forms.CheckBox();
            this.upQty = new System.Windows.Forms.NumericUpDown();
            this.llSelectComID = new System.Windows.Forms.LinkLabel();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.llMITCom = new System.Windows.Forms.LinkLabel();
            this.numMITShift = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.cbMITKind = new System.Windows.Forms.ComboBox();
            this.llSelectSpread = new System.Windows.Forms.LinkLabel();
            this.chkSpread = new System.Windows.Forms.CheckBox();
            this.chkChangePrice = new System.Windows.Forms.CheckBox();
            this.chkMITT = new System.Windows.Forms.CheckBox();
            this.chkTractMatchPrice = new System.Windows.Forms.CheckBox();
            this.labNetOI = new System.Windows.Forms.Label();
            this.tlb_GridAndBtn = new System.Windows.Forms.TableLayoutPanel();
            this.btnMarketBuy2 = new System.Windows.Forms.Button();
            this.btnMarketSell2 = new System.Windows.Forms.Button();
            this.dgvTradeBox = new ixsaFen.LanverelDataGridView();
            this.tlpIndex = new System.Windows.Forms.TableLayoutPanel();
            this.lblIndex = new System.Windows.Forms.Label();
            this.lblCom1 = new System.Windows.Forms.Label();
            this.lblIndexPrice = new System.Windows.Forms.Label();
            this.lblCom2 = new System.Windows.Forms.Label();
            this.label_FutUpDownPts = new System.Windows.Forms.Label();
            this.lblFutUpDownPts = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.UchkProtectedcmd = new System.Windows.Forms.CheckBox();
            this.UchkDayTrade = new System.Windows.Forms.CheckBox();
            this.UcbPositionEffect = new System.Windows.Forms.ComboBox();
            this.tlpRight = new System.Windows.Forms.TableLayoutPanel();
            this.gb_NetOffsetGL = new System.Windows.Forms.GroupBox();
            this.lab_OffsetGL = new System.Windows.Forms.Label();
            this.lab_TotalOffsetGL = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.KeyBordPanel = new System.Windows.Forms.Panel();
            this.btn_Qty1 = new System.Windows.Forms.Button();
            this.btn_Qty12 = new System.Windows.Forms.Button();
            this.btn_Qty11 = new System.Windows.Forms.Button();
            this.btnSetup = new System.Windows.Forms.Button();
            this.btn_Qty10 = new System.Windows.Forms.Button();
            this.btn_Qty9 = new System.Windows.Forms.Button();
            this.btn_Qty8 = new System.Windows.Forms.Button();
            this.btn_Qty7 = new System.Windows.Forms.Button();
            this.btn_Qty6 = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.btn_Qty5 = new System.Windows.Forms.Button();
            this.btn_Qty2 = new System.Windows.Forms.Button();
            this.btn_Qty4 = new System.Windows.Forms.Button();
            this.btn_Qty3 = new System.Windows.Forms.Button();
            this.gb_OrderType = new System.Windows.Forms.GroupBox();
            this.cbPositionEffect = new System.Windows.Forms.ComboBox();
            this.cb_DTrade = new System.Windows.Forms.CheckBox();
            this.gb_OrderCondition = new System.Windows.Forms.GroupBox();
            this.rb_FOK = new ZalnoDor.LanverelRadioButton();
            this.rb_IOC = new ZalnoDor.LanverelRadioButton();
            this.rb_ROD = new ZalnoDor.LanverelRadioButton();
            this.chkProtectedCmd = new System.Windows.Forms.CheckBox();
            this.gbGroupTrade = new System.Windows.Forms.GroupBox();
            this.tlpGroupTrade = new System.Windows.Forms.TableLayoutPanel();
            this.checkGroupTrade = new System.Windows.Forms.CheckBox();
            this.btnGroupTradeSetting = new System.Windows.Forms.Button();
            this.btnEsc = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.btnComm1 = new System.Windows.Forms.Label();
            this.btnSelComm1 = new System.Windows.Forms.Button();
            this.btnSelComm2 = new System.Windows.Forms.Button();
            this.btnSelComm3 = new System.Windows.Forms.Button();
            this.btnComm2 = new System.Windows.Forms.Label();
            this.btnComm3 = new System.Windows.Forms.Label();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tlpLeft.SuspendLayout();
            this.tlpInfo.SuspendLayout();
            this.tlpQtyHotKey.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudCloseFactor)).BeginInit();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udPrice)).BeginInit();
            this.panelSell.SuspendLayout();
            this.panelBuy.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tlpTop.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.upQty)).BeginInit();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMITShift)).BeginInit();
            this.tlb_GridAndBtn.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTradeBox)).BeginInit();
            this.tlpIndex.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tlpRight.SuspendLayout();
            this.gb_NetOffsetGL.SuspendLayout();
            this.KeyBordPanel.SuspendLayout();
            this.gb_OrderType.SuspendLayout();
            this.gb_OrderCondition.SuspendLayout();
            this.gbGroupTrade.SuspendLayout();
            this.tlpGroupTrade.SuspendLayout();
            this.tlpMain.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.BackColor = System.Drawing.Color.Transparent;
            this.splitContainer1.Panel1.Controls.Add(this.tlpLeft);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.BackColor = System.Drawing.Color.Transparent;
            this.splitContainer1.Panel2.Controls.Add(this.tlpRight);
            this.splitContainer1.TabStop = false;
            // 
            // tlpLeft
            // 
            resources.ApplyResources(this.tlpLeft, "tlpLeft");
            this.tlpLeft.Controls.Add(this.tlpInfo, 0, 2);
            this.tlpLeft.Controls.Add(this.labServerTime, 0, 7);
            this.tlpLeft.Controls.Add(this.tableLayoutPanel3, 0, 4);
            this.tlpLeft.Controls.Add(this.tableLayoutPanel1, 0, 3);
            this.tlpLeft.Controls.Add(this.tlpTop, 0, 0);
            this.tlpLeft.Controls.Add(this.tlb_GridAndBtn, 0, 6);
            this.tlpLeft.Controls.Add(this.tlpIndex, 0, 5);
            this.tlpLeft.Controls.Add(this.panel1, 0, 1);
            this.tlpLeft.Name = "tlpLeft";
            // 
            // tlpInfo
            // 
            resources.ApplyResources(this.tlpInfo, "tlpInfo");
            this.tlpInfo.Controls.Add(this.btnClose, 2, 1);
            this.tlpInfo.Controls.Add(this.labMarketQty, 1, 1);
            this.tlpInfo.Controls.Add(this.labelMarketQty, 0, 1);
            this.tlpInfo.Controls.Add(this.lab_OpenGL, 3, 0);
            this.tlpInfo.Controls.Add(this.lab_AvgPriceTxt, 0, 0);
            this.tlpInfo.Controls.Add(this.lab_OpenGLTxt, 2, 0);
            this.tlpInfo.Controls.Add(this.lab_AvgPrice, 1, 0);
            this.tlpInfo.Controls.Add(this.tlpQtyHotKey, 0, 2);
            this.tlpInfo.Controls.Add(this.panel5, 3, 1);
            this.tlpInfo.Name = "tlpInfo";
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.WhiteSmoke;
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // labMarketQty
            // 
            this.labMarketQty.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.labMarketQty, "labMarketQty");
            this.labMarketQty.Name = "labMarketQty";
            // 
            // labelMarketQty
            // 
            resources.ApplyResources(this.labelMarketQty, "labelMarketQty");
            this.labelMarketQty.Name = "labelMarketQty";
            // 
            // lab_OpenGL
            // 
            resources.ApplyResources(this.lab_OpenGL, "lab_OpenGL");
            this.lab_OpenGL.Name = "lab_OpenGL";
            this.lab_OpenGL.TextChanged += new System.EventHandler(this.lab_OpenGL_TextChanged);
            // 
            // lab_AvgPriceTxt
            // 
            resources.ApplyResources(this.lab_AvgPriceTxt, "lab_AvgPriceTxt");
            this.lab_AvgPriceTxt.Name = "lab_AvgPriceTxt";
            // 
            // lab_OpenGLTxt
            // 
            resources.ApplyResources(this.lab_OpenGLTxt, "lab_OpenGLTxt");
            this.lab_OpenGLTxt.Name = "lab_OpenGLTxt";
            // 
            // lab_AvgPrice
            // 
            resources.ApplyResources(this.lab_AvgPrice, "lab_AvgPrice");
            this.lab_AvgPrice.Name = "lab_AvgPrice";
            this.lab_AvgPrice.TextChanged += new System.EventHandler(this.lab_AvgPrice_TextChanged);
            // 
            // tlpQtyHotKey
            // 
            resources.ApplyResources(this.tlpQtyHotKey, "tlpQtyHotKey");
            this.tlpInfo.SetColumnSpan(this.tlpQtyHotKey, 4);
            this.tlpQtyHotKey.Controls.Add(this.btn_QtyHotKey3, 0, 0);
            this.tlpQtyHotKey.Controls.Add(this.btn_QtyHotKey2, 0, 0);
            this.tlpQtyHotKey.Controls.Add(this.btn_QtyHotKey1, 0, 0);
            this.tlpQtyHotKey.Controls.Add(this.btn_QtyHotKey5, 2, 0);
            this.tlpQtyHotKey.Controls.Add(this.btn_QtyHotKey4, 1, 0);
            this.tlpQtyHotKey.Controls.Add(this.btn_QtyHotKey6, 4, 0);
            this.tlpQtyHotKey.ForeColor = System.Drawing.Color.Black;
            this.tlpQtyHotKey.Name = "tlpQtyHotKey";
            // 
            // btn_QtyHotKey3
            // 
            this.btn_QtyHotKey3.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.btn_QtyHotKey3, "btn_QtyHotKey3");
            this.btn_QtyHotKey3.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btn_QtyHotKey3.Name = "btn_QtyHotKey3";
            this.btn_QtyHotKey3.UseVisualStyleBackColor = false;
            this.btn_QtyHotKey3.Click += new System.EventHandler(this.btn_Qty_Click);
            // 
            // btn_QtyHotKey2
            // 
            this.btn_QtyHotKey2.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.btn_QtyHotKey2, "btn_QtyHotKey2");
            this.btn_QtyHotKey2.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btn_QtyHotKey2.Name = "btn_QtyHotKey2";
            this.btn_QtyHotKey2.UseVisualStyleBackColor = false;
            this.btn_QtyHotKey2.Click += new System.EventHandler(this.btn_Qty_Click);
            // 
            // btn_QtyHotKey1
            // 
            this.btn_QtyHotKey1.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.btn_QtyHotKey1, "btn_QtyHotKey1");
            this.btn_QtyHotKey1.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btn_QtyHotKey1.Name = "btn_QtyHotKey1";
            this.btn_QtyHotKey1.UseVisualStyleBackColor = false;
            this.btn_QtyHotKey1.Click += new System.EventHandler(this.btn_Qty_Click);
            // 
            // btn_QtyHotKey5
            // 
            this.btn_QtyHotKey5.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.btn_QtyHotKey5, "btn_QtyHotKey5");
            this.btn_QtyHotKey5.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btn_QtyHotKey5.Name = "btn_QtyHotKey5";
            this.btn_QtyHotKey5.UseVisualStyleBackColor = false;
            this.btn_QtyHotKey5.Click += new System.EventHandler(this.btn_Qty_Click);
            // 
            // btn_QtyHotKey4
            // 
            this.btn_QtyHotKey4.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.btn_QtyHotKey4, "btn_QtyHotKey4");
            this.btn_QtyHotKey4.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btn_QtyHotKey4.Name = "btn_QtyHotKey4";
            this.btn_QtyHotKey4.UseVisualStyleBackColor = false;
            this.btn_QtyHotKey4.Click += new System.EventHandler(this.btn_Qty_Click);
            // 
            // btn_QtyHotKey6
            // 
            this.btn_QtyHotKey6.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.btn_QtyHotKey6, "btn_QtyHotKey6");
            this.btn_QtyHotKey6.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btn_QtyHotKey6.Name = "btn_QtyHotKey6";
            this.btn_QtyHotKey6.UseVisualStyleBackColor = false;
            this.btn_QtyHotKey6.Click += new System.EventHandler(this.btn_Qty_Click);
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.nudCloseFactor);
            this.panel5.Controls.Add(this.label4);
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.Name = "panel5";
            // 
            // nudCloseFactor
            // 
            resources.ApplyResources(this.nudCloseFactor, "nudCloseFactor");
            this.nudCloseFactor.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nudCloseFactor.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudCloseFactor.Name = "nudCloseFactor";
            this.nudCloseFactor.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudCloseFactor.ValueChanged += new System.EventHandler(this.nudCloseFactor_ValueChanged);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // labServerTime
            // 
            this.labServerTime.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.labServerTime, "labServerTime");
            this.labServerTime.Name = "labServerTime";
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.btnMarketSell, 8, 0);
            this.tableLayoutPanel3.Controls.Add(this.udPrice, 4, 0);
            this.tableLayoutPanel3.Controls.Add(this.panelSell, 6, 0);
            this.tableLayoutPanel3.Controls.Add(this.panelBuy, 2, 0);
            this.tableLayoutPanel3.Controls.Add(this.btnMarketBuy, 0, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // btnMarketSell
            // 
            resources.ApplyResources(this.btnMarketSell, "btnMarketSell");
            this.btnMarketSell.BackColor = System.Drawing.Color.Lime;
            this.btnMarketSell.Name = "btnMarketSell";
            this.btnMarketSell.UseVisualStyleBackColor = false;
            this.btnMarketSell.Click += new System.EventHandler(this.btnMarketSell_Click);
            // 
            // udPrice
            // 
            resources.ApplyResources(this.udPrice, "udPrice");
            this.udPrice.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.udPrice.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.udPrice.Minimum = new decimal(new int[] {
            99999,
            0,
            0,
            -2147483648});
            this.udPrice.Name = "udPrice";
            this.udPrice.ValueChanged += new System.EventHandler(this.udPrice_ValueChanged);
            // 
            // panelSell
            // 
            resources.ApplyResources(this.panelSell, "panelSell");
            this.panelSell.BackColor = System.Drawing.Color.Transparent;
            this.panelSell.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelSell.Controls.Add(this.btnSell);
            this.panelSell.Name = "panelSell";
            // 
            // btnSell
            // 
            this.btnSell.BackColor = System.Drawing.Color.Lime;
            resources.ApplyResources(this.btnSell, "btnSell");
            this.btnSell.Name = "btnSell";
            this.btnSell.UseVisualStyleBackColor = false;
            this.btnSell.Click += new System.EventHandler(this.btnSell_Click);
            // 
            // panelBuy
            // 
            resources.ApplyResources(this.panelBuy, "panelBuy");
            this.panelBuy.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelBuy.Controls.Add(this.btnBuy);
            this.panelBuy.Name = "panelBuy";
            // 
            // btnBuy
            // 
            this.btnBuy.BackColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.btnBuy, "btnBuy");
            this.btnBuy.Name = "btnBuy";
            this.btnBuy.UseVisualStyleBackColor = false;
            this.btnBuy.Click += new System.EventHandler(this.btnBuy_Click);
            // 
            // btnMarketBuy
            // 
            resources.ApplyResources(this.btnMarketBuy, "btnMarketBuy");
            this.btnMarketBuy.BackColor = System.Drawing.Color.Red;
            this.btnMarketBuy.Name = "btnMarketBuy";
            this.btnMarketBuy.UseVisualStyleBackColor = false;
            this.btnMarketBuy.Click += new System.EventHandler(this.btnMarketBuy_Click);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.btnHideRight, 7, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnDelBuy, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnHideUp, 6, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnDelAll, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnDelSell, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnTopMost, 8, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // btnHideRight
            // 
            resources.ApplyResources(this.btnHideRight, "btnHideRight");
            this.btnHideRight.Image = global::ZalnoDor.Properties.Resources.tbleft;
            this.btnHideRight.Name = "btnHideRight";
            this.btnHideRight.UseVisualStyleBackColor = true;
            this.btnHideRight.Click += new System.EventHandler(this.btnHideRight_Click);
            // 
            // btnDelBuy
            // 
            resources.ApplyResources(this.btnDelBuy, "btnDelBuy");
            this.btnDelBuy.Name = "btnDelBuy";
            this.btnDelBuy.UseVisualStyleBackColor = true;
            this.btnDelBuy.Click += new System.EventHandler(this.btnDelBuy_Click);
            // 
            // btnHideUp
            // 
            resources.ApplyResources(this.btnHideUp, "btnHideUp");
            this.btnHideUp.ForeColor = System.Drawing.Color.Black;
            this.btnHideUp.Image = global::ZalnoDor.Properties.Resources.tbup;
            this.btnHideUp.Name = "btnHideUp";
            this.btnHideUp.UseVisualStyleBackColor = true;
            this.btnHideUp.Click += new System.EventHandler(this.btnHideUp_Click);
            // 
            // btnDelAll
            // 
            resources.ApplyResources(this.btnDelAll, "btnDelAll");
            this.btnDelAll.Name = "btnDelAll";
            this.btnDelAll.UseVisualStyleBackColor = true;
            this.btnDelAll.Click += new System.EventHandler(this.btnDelAll_Click);
            // 
            // btnDelSell
            // 
            resources.ApplyResources(this.btnDelSell, "btnDelSell");
            this.btnDelSell.Name = "btnDelSell";
            this.btnDelSell.UseVisualStyleBackColor = true;
            this.btnDelSell.Click += new System.EventHandler(this.btnDelSell_Click);
            // 
            // btnTopMost
            // 
            resources.ApplyResources(this.btnTopMost, "btnTopMost");
            this.btnTopMost.Name = "btnTopMost";
            this.btnTopMost.UseVisualStyleBackColor = true;
            this.btnTopMost.Click += new System.EventHandler(this.btnTopMost_Click);
            // 
            // tlpTop
            // 
            resources.ApplyResources(this.tlpTop, "tlpTop");
            this.tlpTop.Controls.Add(this.panel2, 1, 0);
            this.tlpTop.Controls.Add(this.panel3, 1, 1);
            this.tlpTop.Controls.Add(this.label6, 0, 1);
            this.tlpTop.Controls.Add(this.label7, 0, 0);
            this.tlpTop.Controls.Add(this.panel4, 0, 2);
            this.tlpTop.Controls.Add(this.labNetOI, 2, 0);
            this.tlpTop.Name = "tlpTop";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.labTool);
            this.panel2.Controls.Add(this.cboAccounts);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // labTool
            // 
            resources.ApplyResources(this.labTool, "labTool");
            this.labTool.Name = "labTool";
            // 
            // cboAccounts
            // 
            resources.ApplyResources(this.cboAccounts, "cboAccounts");
            this.cboAccounts.FormattingEnabled = true;
            this.cboAccounts.Name = "cboAccounts";
            this.cboAccounts.SelectedValueChanged += new System.EventHandler(this.cboAccounts_SelectedValueChanged);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.chkShowHotComm);
            this.panel3.Controls.Add(this.upQty);
            this.panel3.Controls.Add(this.llSelectComID);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // chkShowHotComm
            // 
            resources.ApplyResources(this.chkShowHotComm, "chkShowHotComm");
            this.chkShowHotComm.Name = "chkShowHotComm";
            this.chkShowHotComm.UseVisualStyleBackColor = true;
            this.chkShowHotComm.CheckedChanged += new System.EventHandler(this.chkShowHotComm_CheckedChanged);
            // 
            // upQty
            // 
            resources.ApplyResources(this.upQty, "upQty");
            this.upQty.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.upQty.Name = "upQty";
            this.upQty.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.upQty.ValueChanged += new System.EventHandler(this.upQty_ValueChanged);
            this.upQty.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.upQty_KeyPress);
            // 
            // llSelectComID
            // 
            resources.ApplyResources(this.llSelectComID, "llSelectComID");
            this.llSelectComID.Name = "llSelectComID";
            this.llSelectComID.TabStop = true;
            this.llSelectComID.Click += new System.EventHandler(this.llSelectComID_Click);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // panel4
            // 
            this.tlpTop.SetColumnSpan(this.panel4, 3);
            this.panel4.Controls.Add(this.llMITCom);
            this.panel4.Controls.Add(this.numMITShift);
            this.panel4.Controls.Add(this.label3);
            this.panel4.Controls.Add(this.cbMITKind);
            this.panel4.Controls.Add(this.llSelectSpread);
            this.panel4.Controls.Add(this.chkSpread);
            this.panel4.Controls.Add(this.chkChangePrice);
            this.panel4.Controls.Add(this.chkMITT);
            this.panel4.Controls.Add(this.chkTractMatchPrice);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // llMITCom
            // 
            resources.ApplyResources(this.llMITCom, "llMITCom");
            this.llMITCom.Name = "llMITCom";
            this.llMITCom.TabStop = true;
            this.llMITCom.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llMITCom_LinkClicked);
            this.llMITCom.VisibleChanged += new System.EventHandler(this.llMITCom_VisibleChanged);
            // 
            // numMITShift
            // 
            resources.ApplyResources(this.numMITShift, "numMITShift");
            this.numMITShift.Name = "numMITShift";
            this.numMITShift.ValueChanged += new System.EventHandler(this.numMITShift_ValueChanged);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // cbMITKind
            // 
            this.cbMITKind.FormattingEnabled = true;
            resources.ApplyResources(this.cbMITKind, "cbMITKind");
            this.cbMITKind.Name = "cbMITKind";
            this.cbMITKind.SelectedIndexChanged += new System.EventHandler(this.cbMITKind_SelectedIndexChanged);
            // 
            // llSelectSpread
            // 
            resources.ApplyResources(this.llSelectSpread, "llSelectSpread");
            this.llSelectSpread.Name = "llSelectSpread";
            this.llSelectSpread.TabStop = true;
            this.llSelectSpread.Click += new System.EventHandler(this.llSelectSpread_Click);
            // 
            // chkSpread
            // 
            resources.ApplyResources(this.chkSpread, "chkSpread");
            this.chkSpread.Name = "chkSpread";
            this.chkSpread.UseVisualStyleBackColor = true;
            this.chkSpread.CheckedChanged += new System.EventHandler(this.chkSpread_CheckedChanged);
            // 
            // chkChangePrice
            // 
            resources.ApplyResources(this.chkChangePrice, "chkChangePrice");
            this.chkChangePrice.Name = "chkChangePrice";
            this.chkChangePrice.UseVisualStyleBackColor = true;
            this.chkChangePrice.CheckedChanged += new System.EventHandler(this.chkChangePrice_CheckedChanged);
            // 
            // chkMITT
            // 
            resources.ApplyResources(this.chkMITT, "chkMITT");
            this.chkMITT.Name = "chkMITT";
            this.chkMITT.UseVisualStyleBackColor = true;
            this.chkMITT.CheckedChanged += new System.EventHandler(this.chkMITT_CheckedChanged);
            // 
            // chkTractMatchPrice
            // 
            resources.ApplyResources(this.chkTractMatchPrice, "chkTractMatchPrice");
            this.chkTractMatchPrice.Checked = true;
            this.chkTractMatchPrice.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkTractMatchPrice.Name = "chkTractMatchPrice";
            this.chkTractMatchPrice.UseVisualStyleBackColor = true;
            this.chkTractMatchPrice.CheckedChanged += new System.EventHandler(this.chkTractMatchPrice_CheckedChanged);
            // 
            // labNetOI
            // 
            this.labNetOI.BackColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.labNetOI, "labNetOI");
            this.labNetOI.Name = "labNetOI";
            this.tlpTop.SetRowSpan(this.labNetOI, 2);
            this.labNetOI.TextChanged += new System.EventHandler(this.labNetOI_TextChanged);
            this.labNetOI.DoubleClick += new System.EventHandler(this.labNetOI_DoubleClick);
            // 
            // tlb_GridAndBtn
            // 
            resources.ApplyResources(this.tlb_GridAndBtn, "tlb_GridAndBtn");
            this.tlb_GridAndBtn.Controls.Add(this.btnMarketBuy2, 0, 0);
            this.tlb_GridAndBtn.Controls.Add(this.btnMarketSell2, 2, 0);
            this.tlb_GridAndBtn.Controls.Add(this.dgvTradeBox, 1, 0);
            this.tlb_GridAndBtn.Name = "tlb_GridAndBtn";
            // 
            // btnMarketBuy2
            // 
            this.btnMarketBuy2.BackColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.btnMarketBuy2, "btnMarketBuy2");
            this.btnMarketBuy2.Name = "btnMarketBuy2";
            this.btnMarketBuy2.UseVisualStyleBackColor = false;
            this.btnMarketBuy2.Click += new System.EventHandler(this.btnMarketBuy_Click);
            // 
            // btnMarketSell2
            // 
            this.btnMarketSell2.BackColor = System.Drawing.Color.Lime;
            resources.ApplyResources(this.btnMarketSell2, "btnMarketSell2");
            this.btnMarketSell2.Name = "btnMarketSell2";
            this.btnMarketSell2.UseVisualStyleBackColor = false;
            this.btnMarketSell2.Click += new System.EventHandler(this.btnMarketSell_Click);
            // 
            // dgvTradeBox
            // 
            this.dgvTradeBox.AllowUserToAddRows = false;
            this.dgvTradeBox.AllowUserToDeleteRows = false;
            this.dgvTradeBox.AllowUserToResizeColumns = false;
            this.dgvTradeBox.AllowUserToResizeRows = false;
            this.dgvTradeBox.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("MingLiU", 9.75F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvTradeBox.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvTradeBox.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            resources.ApplyResources(this.dgvTradeBox, "dgvTradeBox");
            this.dgvTradeBox.GridColor = System.Drawing.Color.Black;
            this.dgvTradeBox.MultiSelect = false;
            this.dgvTradeBox.Name = "dgvTradeBox";
            this.dgvTradeBox.ReadOnly = true;
            this.dgvTradeBox.RowTemplate.Height = 24;
            this.dgvTradeBox.ShowCellToolTips = false;
            this.dgvTradeBox.VirtualMode = true;
            this.dgvTradeBox.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvTradeBox_CellMouseDown);
            this.dgvTradeBox.CellMouseMove += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvTradeBox_CellMouseMove);
            this.dgvTradeBox.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dgvTradeBox_CellValueNeeded);
            this.dgvTradeBox.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvTradeBox_DataError);
            this.dgvTradeBox.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dgvTradeBox_Scroll);
            this.dgvTradeBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvTradeBox_KeyDown);
            this.dgvTradeBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.dgvTradeBox_KeyUp);
            this.dgvTradeBox.MouseEnter += new System.EventHandler(this.dgvTradeBox_MouseEnter);
            this.dgvTradeBox.MouseLeave += new System.EventHandler(this.dgvTradeBox_MouseLeave);
            this.dgvTradeBox.Resize += new System.EventHandler(this.dgvTradeBox_Resize);
            // 
            // tlpIndex
            // 
            resources.ApplyResources(this.tlpIndex, "tlpIndex");
            this.tlpIndex.Controls.Add(this.lblIndex, 2, 0);
            this.tlpIndex.Controls.Add(this.lblCom1, 0, 0);
            this.tlpIndex.Controls.Add(this.lblIndexPrice, 2, 1);
            this.tlpIndex.Controls.Add(this.lblCom2, 0, 1);
            this.tlpIndex.Controls.Add(this.label_FutUpDownPts, 1, 0);
            this.tlpIndex.Controls.Add(this.lblFutUpDownPts, 1, 1);
            this.tlpIndex.Name = "tlpIndex";
            // 
            // lblIndex
            // 
            resources.ApplyResources(this.lblIndex, "lblIndex");
            this.lblIndex.Name = "lblIndex";
            // 
            // lblCom1
            // 
            resources.ApplyResources(this.lblCom1, "lblCom1");
            this.lblCom1.Name = "lblCom1";
            // 
            // lblIndexPrice
            // 
            resources.ApplyResources(this.lblIndexPrice, "lblIndexPrice");
            this.lblIndexPrice.ForeColor = System.Drawing.Color.Blue;
            this.lblIndexPrice.Name = "lblIndexPrice";
            // 
            // lblCom2
            // 
            resources.ApplyResources(this.lblCom2, "lblCom2");
            this.lblCom2.Name = "lblCom2";
            // 
            // label_FutUpDownPts
            // 
            resources.ApplyResources(this.label_FutUpDownPts, "label_FutUpDownPts");
            this.label_FutUpDownPts.Name = "label_FutUpDownPts";
            // 
            // lblFutUpDownPts
            // 
            resources.ApplyResources(this.lblFutUpDownPts, "lblFutUpDownPts");
            this.lblFutUpDownPts.Name = "lblFutUpDownPts";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.UchkProtectedcmd);
            this.panel1.Controls.Add(this.UchkDayTrade);
            this.panel1.Controls.Add(this.UcbPositionEffect);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // UchkProtectedcmd
            // 
            resources.ApplyResources(this.UchkProtectedcmd, "UchkProtectedcmd");
            this.UchkProtectedcmd.Name = "UchkProtectedcmd";
            this.UchkProtectedcmd.UseVisualStyleBackColor = true;
            this.UchkProtectedcmd.CheckedChanged += new System.EventHandler(this.UchkProtectedcmd_CheckedChanged);
            // 
            // UchkDayTrade
            // 
            resources.ApplyResources(this.UchkDayTrade, "UchkDayTrade");
            this.UchkDayTrade.Name = "UchkDayTrade";
            this.UchkDayTrade.UseVisualStyleBackColor = true;
            this.UchkDayTrade.CheckedChanged += new System.EventHandler(this.UchkDayTrade_Click);
            // 
            // UcbPositionEffect
            // 
            this.UcbPositionEffect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.UcbPositionEffect.FormattingEnabled = true;
            this.UcbPositionEffect.Items.AddRange(new object[] {
            resources.GetString("UcbPositionEffect.Items"),
            resources.GetString("UcbPositionEffect.Items1"),
            resources.GetString("UcbPositionEffect.Items2")});
            resources.ApplyResources(this.UcbPositionEffect, "UcbPositionEffect");
            this.UcbPositionEffect.Name = "UcbPositionEffect";
            this.UcbPositionEffect.SelectedIndexChanged += new System.EventHandler(this.UcbPositionEffect_SelectedIndexChanged);
            // 
            // tlpRight
            // 
            resources.ApplyResources(this.tlpRight, "tlpRight");
            this.tlpRight.Controls.Add(this.gb_NetOffsetGL, 0, 0);
            this.tlpRight.Controls.Add(this.KeyBordPanel, 0, 5);
            this.tlpRight.Controls.Add(this.gb_OrderType, 0, 1);
            this.tlpRight.Controls.Add(this.gb_OrderCondition, 0, 2);
            this.tlpRight.Controls.Add(this.chkProtectedCmd, 0, 4);
            this.tlpRight.Controls.Add(this.gbGroupTrade, 0, 3);
            this.tlpRight.Name = "tlpRight";
            // 
            // gb_NetOffsetGL
            // 
            this.gb_NetOffsetGL.Controls.Add(this.lab_OffsetGL);
            this.gb_NetOffsetGL.Controls.Add(this.lab_TotalOffsetGL);
            this.gb_NetOffsetGL.Controls.Add(this.label1);
            this.gb_NetOffsetGL.Controls.Add(this.label2);
            resources.ApplyResources(this.gb_NetOffsetGL, "gb_NetOffsetGL");
            this.gb_NetOffsetGL.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.gb_NetOffsetGL.Name = "gb_NetOffsetGL";
            this.gb_NetOffsetGL.TabStop = false;
            this.gb_NetOffsetGL.UseCompatibleTextRendering = true;
            // 
            // lab_OffsetGL
            // 
            resources.ApplyResources(this.lab_OffsetGL, "lab_OffsetGL");
            this.lab_OffsetGL.Name = "lab_OffsetGL";
            this.lab_OffsetGL.TextChanged += new System.EventHandler(this.lab_OffsetGL_TextChanged);
            // 
            // lab_TotalOffsetGL
            // 
            resources.ApplyResources(this.lab_TotalOffsetGL, "lab_TotalOffsetGL");
            this.lab_TotalOffsetGL.Name = "lab_TotalOffsetGL";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // KeyBordPanel
            // 
            this.KeyBordPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.KeyBordPanel.Controls.Add(this.btn_Qty1);
            this.KeyBordPanel.Controls.Add(this.btn_Qty12);
            this.KeyBordPanel.Controls.Add(this.btn_Qty11);
            this.KeyBordPanel.Controls.Add(this.btnSetup);
            this.KeyBordPanel.Controls.Add(this.btn_Qty10);
            this.KeyBordPanel.Controls.Add(this.btn_Qty9);
            this.KeyBordPanel.Controls.Add(this.btn_Qty8);
            this.KeyBordPanel.Controls.Add(this.btn_Qty7);
            this.KeyBordPanel.Controls.Add(this.btn_Qty6);
            this.KeyBordPanel.Controls.Add(this.label5);
            this.KeyBordPanel.Controls.Add(this.btn_Qty5);
            this.KeyBordPanel.Controls.Add(this.btn_Qty2);
            this.KeyBordPanel.Controls.Add(this.btn_Qty4);
            this.KeyBordPanel.Controls.Add(this.btn_Qty3);
            resources.ApplyResources(this.KeyBordPanel, "KeyBordPanel");
            this.KeyBordPanel.Name = "KeyBordPanel";
            // 
            // btn_Qty1
            // 
            resources.ApplyResources(this.btn_Qty1, "btn_Qty1");
            this.btn_Qty1.BackColor = System.Drawing.Color.White;
            this.btn_Qty1.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btn_Qty1.Name = "btn_Qty1";
            this.btn_Qty1.UseVisualStyleBackColor = false;
            this.btn_Qty1.Click += new System.EventHandler(this.btn_Qty_Click);
            // 
            // btn_Qty12
            // 
            resources.ApplyResources(this.btn_Qty12, "btn_Qty12");
            this.btn_Qty12.BackColor = System.Drawing.Color.White;
            this.btn_Qty12.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btn_Qty12.Name = "btn_Qty12";
            this.btn_Qty12.UseVisualStyleBackColor = false;
            this.btn_Qty12.Click += new System.EventHandler(this.btn_Qty_Click);
            // 
            // btn_Qty11
            // 
            resources.ApplyResources(this.btn_Qty11, "btn_Qty11");
            this.btn_Qty11.BackColor = System.Drawing.Color.White;
            this.btn_Qty11.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btn_Qty11.Name = "btn_Qty11";
            this.btn_Qty11.UseVisualStyleBackColor = false;
            this.btn_Qty11.Click += new System.EventHandler(this.btn_Qty_Click);
            // 
            // btnSetup
            // 
            resources.ApplyResources(this.btnSetup, "btnSetup");
            this.btnSetup.Name = "btnSetup";
            this.btnSetup.UseVisualStyleBackColor = true;
            this.btnSetup.Click += new System.EventHandler(this.btnSetup_Click);
            // 
            // btn_Qty10
            // 
            resources.ApplyResources(this.btn_Qty10, "btn_Qty10");
            this.btn_Qty10.BackColor = System.Drawing.Color.White;
            this.btn_Qty10.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btn_Qty10.Name = "btn_Qty10";
            this.btn_Qty10.UseVisualStyleBackColor = false;
            this.btn_Qty10.Click += new System.EventHandler(this.btn_Qty_Click);
            // 
            // btn_Qty9
            // 
            resources.ApplyResources(this.btn_Qty9, "btn_Qty9");
            this.btn_Qty9.BackColor = System.Drawing.Color.White;
            this.btn_Qty9.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btn_Qty9.Name = "btn_Qty9";
            this.btn_Qty9.UseVisualStyleBackColor = false;
            this.btn_Qty9.Click += new System.EventHandler(this.btn_Qty_Click);
            // 
            // btn_Qty8
            // 
            resources.ApplyResources(this.btn_Qty8, "btn_Qty8");
            this.btn_Qty8.BackColor = System.Drawing.Color.White;
            this.btn_Qty8.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btn_Qty8.Name = "btn_Qty8";
            this.btn_Qty8.UseVisualStyleBackColor = false;
            this.btn_Qty8.Click += new System.EventHandler(this.btn_Qty_Click);
            // 
            // btn_Qty7
            // 
            resources.ApplyResources(this.btn_Qty7, "btn_Qty7");
            this.btn_Qty7.BackColor = System.Drawing.Color.White;
            this.btn_Qty7.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btn_Qty7.Name = "btn_Qty7";
            this.btn_Qty7.UseVisualStyleBackColor = false;
            this.btn_Qty7.Click += new System.EventHandler(this.btn_Qty_Click);
            // 
            // btn_Qty6
            // 
            resources.ApplyResources(this.btn_Qty6, "btn_Qty6");
            this.btn_Qty6.BackColor = System.Drawing.Color.White;
            this.btn_Qty6.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btn_Qty6.Name = "btn_Qty6";
            this.btn_Qty6.UseVisualStyleBackColor = false;
            this.btn_Qty6.Click += new System.EventHandler(this.btn_Qty_Click);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label5.Name = "label5";
            // 
            // btn_Qty5
            // 
            resources.ApplyResources(this.btn_Qty5, "btn_Qty5");
            this.btn_Qty5.BackColor = System.Drawing.Color.White;
            this.btn_Qty5.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btn_Qty5.Name = "btn_Qty5";
            this.btn_Qty5.UseVisualStyleBackColor = false;
            this.btn_Qty5.Click += new System.EventHandler(this.btn_Qty_Click);
            // 
            // btn_Qty2
            // 
            resources.ApplyResources(this.btn_Qty2, "btn_Qty2");
            this.btn_Qty2.BackColor = System.Drawing.Color.White;
            this.btn_Qty2.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btn_Qty2.Name = "btn_Qty2";
            this.btn_Qty2.UseVisualStyleBackColor = false;
            this.btn_Qty2.Click += new System.EventHandler(this.btn_Qty_Click);
            // 
            // btn_Qty4
            // 
            resources.ApplyResources(this.btn_Qty4, "btn_Qty4");
            this.btn_Qty4.BackColor = System.Drawing.Color.White;
            this.btn_Qty4.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btn_Qty4.Name = "btn_Qty4";
            this.btn_Qty4.UseVisualStyleBackColor = false;
            this.btn_Qty4.Click += new System.EventHandler(this.btn_Qty_Click);
            // 
            // btn_Qty3
            // 
            resources.ApplyResources(this.btn_Qty3, "btn_Qty3");
            this.btn_Qty3.BackColor = System.Drawing.Color.White;
            this.btn_Qty3.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btn_Qty3.Name = "btn_Qty3";
            this.btn_Qty3.UseVisualStyleBackColor = false;
            this.btn_Qty3.Click += new System.EventHandler(this.btn_Qty_Click);
            // 
            // gb_OrderType
            // 
            this.gb_OrderType.Controls.Add(this.cbPositionEffect);
            this.gb_OrderType.Controls.Add(this.cb_DTrade);
            resources.ApplyResources(this.gb_OrderType, "gb_OrderType");
            this.gb_OrderType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.gb_OrderType.Name = "gb_OrderType";
            this.gb_OrderType.TabStop = false;
            this.gb_OrderType.UseCompatibleTextRendering = true;
            // 
            // cbPositionEffect
            // 
            this.cbPositionEffect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPositionEffect.FormattingEnabled = true;
            this.cbPositionEffect.Items.AddRange(new object[] {
            resources.GetString("cbPositionEffect.Items"),
            resources.GetString("cbPositionEffect.Items1"),
            resources.GetString("cbPositionEffect.Items2")});
            resources.ApplyResources(this.cbPositionEffect, "cbPositionEffect");
            this.cbPositionEffect.Name = "cbPositionEffect";
            this.cbPositionEffect.SelectedIndexChanged += new System.EventHandler(this.cbPositionEffect_SelectedIndexChanged);
            // 
            // cb_DTrade
            // 
            resources.ApplyResources(this.cb_DTrade, "cb_DTrade");
            this.cb_DTrade.Name = "cb_DTrade";
            this.cb_DTrade.UseVisualStyleBackColor = true;
            this.cb_DTrade.Click += new System.EventHandler(this.cb_DTrade_Click);
            // 
            // gb_OrderCondition
            // 
            this.gb_OrderCondition.Controls.Add(this.rb_FOK);
            this.gb_OrderCondition.Controls.Add(this.rb_IOC);
            this.gb_OrderCondition.Controls.Add(this.rb_ROD);
            resources.ApplyResources(this.gb_OrderCondition, "gb_OrderCondition");
            this.gb_OrderCondition.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.gb_OrderCondition.Name = "gb_OrderCondition";
            this.gb_OrderCondition.TabStop = false;
            this.gb_OrderCondition.UseCompatibleTextRendering = true;
            // 
            // rb_FOK
            // 
            resources.ApplyResources(this.rb_FOK, "rb_FOK");
            this.rb_FOK.Name = "rb_FOK";
            this.rb_FOK.UseVisualStyleBackColor = true;
            this.rb_FOK.CheckedChanged += new System.EventHandler(this.rb_FOK_CheckedChanged);
            this.rb_FOK.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rb_FOK_KeyDown);
            // 
            // rb_IOC
            // 
            resources.ApplyResources(this.rb_IOC, "rb_IOC");
            this.rb_IOC.Name = "rb_IOC";
            this.rb_IOC.UseVisualStyleBackColor = true;
            this.rb_IOC.CheckedChanged += new System.EventHandler(this.rb_IOC_CheckedChanged);
            this.rb_IOC.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rb_IOC_KeyDown);
            // 
            // rb_ROD
            // 
            resources.ApplyResources(this.rb_ROD, "rb_ROD");
            this.rb_ROD.Checked = true;
            this.rb_ROD.Name = "rb_ROD";
            this.rb_ROD.TabStop = true;
            this.rb_ROD.UseVisualStyleBackColor = true;
            this.rb_ROD.CheckedChanged += new System.EventHandler(this.rb_ROD_CheckedChanged);
            this.rb_ROD.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rb_ROD_KeyDown);
            // 
            // chkProtectedCmd
            // 
            resources.ApplyResources(this.chkProtectedCmd, "chkProtectedCmd");
            this.chkProtectedCmd.Name = "chkProtectedCmd";
            this.chkProtectedCmd.UseVisualStyleBackColor = true;
            this.chkProtectedCmd.CheckedChanged += new System.EventHandler(this.chkProtectedCmd_CheckedChanged);
            // 
            // gbGroupTrade
            // 
            this.gbGroupTrade.Controls.Add(this.tlpGroupTrade);
            resources.ApplyResources(this.gbGroupTrade, "gbGroupTrade");
            this.gbGroupTrade.Name = "gbGroupTrade";
            this.gbGroupTrade.TabStop = false;
            // 
            // tlpGroupTrade
            // 
            resources.ApplyResources(this.tlpGroupTrade, "tlpGroupTrade");
            this.tlpGroupTrade.Controls.Add(this.checkGroupTrade, 0, 0);
            this.tlpGroupTrade.Controls.Add(this.btnGroupTradeSetting, 1, 0);
            this.tlpGroupTrade.Name = "tlpGroupTrade";
            // 
            // checkGroupTrade
            // 
            resources.ApplyResources(this.checkGroupTrade, "checkGroupTrade");
            this.checkGroupTrade.BackColor = System.Drawing.Color.PaleGreen;
            this.checkGroupTrade.Name = "checkGroupTrade";
            this.checkGroupTrade.UseVisualStyleBackColor = false;
            this.checkGroupTrade.CheckedChanged += new System.EventHandler(this.checkGroupTrade_CheckedChanged);
            // 
            // btnGroupTradeSetting
            // 
            resources.ApplyResources(this.btnGroupTradeSetting, "btnGroupTradeSetting");
            this.btnGroupTradeSetting.Name = "btnGroupTradeSetting";
            this.btnGroupTradeSetting.UseVisualStyleBackColor = true;
            this.btnGroupTradeSetting.Click += new System.EventHandler(this.btnGroupTradeSetting_Click);
            // 
            // btnEsc
            // 
            this.btnEsc.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnEsc, "btnEsc");
            this.btnEsc.Name = "btnEsc";
            this.btnEsc.UseVisualStyleBackColor = true;
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // tlpMain
            // 
            resources.ApplyResources(this.tlpMain, "tlpMain");
            this.tlpMain.Controls.Add(this.tableLayoutPanel2, 0, 1);
            this.tlpMain.Controls.Add(this.splitContainer1, 0, 0);
            this.tlpMain.Name = "tlpMain";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.btnComm1, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnSelComm1, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnSelComm2, 4, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnSelComm3, 7, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnComm2, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnComm3, 6, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // btnComm1
            // 
            resources.ApplyResources(this.btnComm1, "btnComm1");
            this.btnComm1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnComm1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.btnComm1.Name = "btnComm1";
            this.btnComm1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnComm1_MouseClick);
            // 
            // btnSelComm1
            // 
            resources.ApplyResources(this.btnSelComm1, "btnSelComm1");
            this.btnSelComm1.Name = "btnSelComm1";
            this.btnSelComm1.UseVisualStyleBackColor = true;
            this.btnSelComm1.Click += new System.EventHandler(this.btnSelComm1_Click);
            // 
            // btnSelComm2
            // 
            resources.ApplyResources(this.btnSelComm2, "btnSelComm2");
            this.btnSelComm2.Name = "btnSelComm2";
            this.btnSelComm2.UseVisualStyleBackColor = true;
            this.btnSelComm2.Click += new System.EventHandler(this.btnSelComm2_Click);
            // 
            // btnSelComm3
            // 
            resources.ApplyResources(this.btnSelComm3, "btnSelComm3");
            this.btnSelComm3.Name = "btnSelComm3";
            this.btnSelComm3.UseVisualStyleBackColor = true;
            this.btnSelComm3.Click += new System.EventHandler(this.btnSelComm3_Click);
            // 
            // btnComm2
            // 
            resources.ApplyResources(this.btnComm2, "btnComm2");
            this.btnComm2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnComm2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.btnComm2.Name = "btnComm2";
            this.btnComm2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnComm2_MouseClick);
            // 
            // btnComm3
            // 
            resources.ApplyResources(this.btnComm3, "btnComm3");
            this.btnComm3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnComm3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.btnComm3.Name = "btnComm3";
            this.btnComm3.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnComm3_MouseClick);
            // 
            // frmTradeBox
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnEsc;
            this.Controls.Add(this.tlpMain);
            this.Controls.Add(this.btnEsc);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTradeBox";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmTradeBox_FormClosing);
            this.Load += new System.EventHandler(this.frmTradeBox_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frmTradeBox_KeyUp);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.tlpLeft.ResumeLayout(false);
            this.tlpInfo.ResumeLayout(false);
            this.tlpQtyHotKey.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudCloseFactor)).EndInit();
            this.tableLayoutPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.udPrice)).EndInit();
            this.panelSell.ResumeLayout(false);
            this.panelBuy.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tlpTop.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.upQty)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMITShift)).EndInit();
            this.tlb_GridAndBtn.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvTradeBox)).EndInit();
            this.tlpIndex.ResumeLayout(false);
            this.tlpIndex.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tlpRight.ResumeLayout(false);
            this.tlpRight.PerformLayout();
            this.gb_NetOffsetGL.ResumeLayout(false);
            this.KeyBordPanel.ResumeLayout(false);
            this.gb_OrderType.ResumeLayout(false);
            this.gb_OrderCondition.ResumeLayout(false);
            this.gb_OrderCondition.PerformLayout();
            this.gbGroupTrade.ResumeLayout(false);
            this.tlpGroupTrade.ResumeLayout(false);
            this.tlpGroupTrade.PerformLayout();
            this.tlpMain.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
