namespace ZalnoDor
{
    partial class frmTradeBox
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

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TableLayoutPanel tlpLeft;
        private System.Windows.Forms.TableLayoutPanel tlpInfo;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label labMarketQty;
        private System.Windows.Forms.Label labelMarketQty;
        private System.Windows.Forms.Label lab_OpenGL;
        private System.Windows.Forms.Label lab_AvgPriceTxt;
        private System.Windows.Forms.Label lab_OpenGLTxt;
        private System.Windows.Forms.Label lab_AvgPrice;
        private System.Windows.Forms.TableLayoutPanel tlpQtyHotKey;
        private System.Windows.Forms.Button btn_QtyHotKey3;
        private System.Windows.Forms.Button btn_QtyHotKey2;
        private System.Windows.Forms.Button btn_QtyHotKey1;
        private System.Windows.Forms.Button btn_QtyHotKey5;
        private System.Windows.Forms.Button btn_QtyHotKey4;
        private System.Windows.Forms.Button btn_QtyHotKey6;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.NumericUpDown nudCloseFactor;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label labServerTime;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Button btnMarketSell;
        private System.Windows.Forms.NumericUpDown udPrice;
        private System.Windows.Forms.Panel panelSell;
        private System.Windows.Forms.Button btnSell;
        private System.Windows.Forms.Panel panelBuy;
        private System.Windows.Forms.Button btnBuy;
        private System.Windows.Forms.Button btnMarketBuy;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Button btnHideRight;
        private System.Windows.Forms.Button btnDelBuy;
        private System.Windows.Forms.Button btnHideUp;
        private System.Windows.Forms.Button btnDelAll;
        private System.Windows.Forms.Button btnDelSell;
        private System.Windows.Forms.Button btnTopMost;
        private System.Windows.Forms.TableLayoutPanel tlpTop;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label labTool;
        private System.Windows.Forms.ComboBox cboAccounts;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.CheckBox chkShowHotComm;
        private System.Windows.Forms.NumericUpDown upQty;
        private System.Windows.Forms.LinkLabel llSelectComID;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.LinkLabel llMITCom;
        private System.Windows.Forms.NumericUpDown numMITShift;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cbMITKind;
        private System.Windows.Forms.LinkLabel llSelectSpread;
        private System.Windows.Forms.CheckBox chkSpread;
        private System.Windows.Forms.CheckBox chkChangePrice;
        private System.Windows.Forms.CheckBox chkMITT;
        private System.Windows.Forms.CheckBox chkTractMatchPrice;
        private System.Windows.Forms.Label labNetOI;
        private System.Windows.Forms.TableLayoutPanel tlb_GridAndBtn;
        private System.Windows.Forms.Button btnMarketBuy2;
        private System.Windows.Forms.Button btnMarketSell2;
        private ixsaFen.LanverelDataGridView dgvTradeBox;
        private System.Windows.Forms.TableLayoutPanel tlpIndex;
        private System.Windows.Forms.Label lblIndex;
        private System.Windows.Forms.Label lblCom1;
        private System.Windows.Forms.Label lblIndexPrice;
        private System.Windows.Forms.Label lblCom2;
        private System.Windows.Forms.Label label_FutUpDownPts;
        private System.Windows.Forms.Label lblFutUpDownPts;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox UchkProtectedcmd;
        private System.Windows.Forms.CheckBox UchkDayTrade;
        private System.Windows.Forms.ComboBox UcbPositionEffect;
        private System.Windows.Forms.TableLayoutPanel tlpRight;
        private System.Windows.Forms.GroupBox gb_NetOffsetGL;
        private System.Windows.Forms.Label lab_OffsetGL;
        private System.Windows.Forms.Label lab_TotalOffsetGL;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel KeyBordPanel;
        private System.Windows.Forms.Button btn_Qty1;
        private System.Windows.Forms.Button btn_Qty12;
        private System.Windows.Forms.Button btn_Qty11;
        private System.Windows.Forms.Button btnSetup;
        private System.Windows.Forms.Button btn_Qty10;
        private System.Windows.Forms.Button btn_Qty9;
        private System.Windows.Forms.Button btn_Qty8;
        private System.Windows.Forms.Button btn_Qty7;
        private System.Windows.Forms.Button btn_Qty6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btn_Qty5;
        private System.Windows.Forms.Button btn_Qty2;
        private System.Windows.Forms.Button btn_Qty4;
        private System.Windows.Forms.Button btn_Qty3;
        private System.Windows.Forms.GroupBox gb_OrderType;
        private System.Windows.Forms.ComboBox cbPositionEffect;
        private System.Windows.Forms.CheckBox cb_DTrade;
        private System.Windows.Forms.GroupBox gb_OrderCondition;
        private ZalnoDor.LanverelRadioButton rb_FOK;
        private ZalnoDor.LanverelRadioButton rb_IOC;
        private ZalnoDor.LanverelRadioButton rb_ROD;
        private System.Windows.Forms.CheckBox chkProtectedCmd;
        private System.Windows.Forms.GroupBox gbGroupTrade;
        private System.Windows.Forms.TableLayoutPanel tlpGroupTrade;
        private System.Windows.Forms.CheckBox checkGroupTrade;
        private System.Windows.Forms.Button btnGroupTradeSetting;
        private System.Windows.Forms.Button btnEsc;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label btnComm1;
        private System.Windows.Forms.Button btnSelComm1;
        private System.Windows.Forms.Button btnSelComm2;
        private System.Windows.Forms.Button btnSelComm3;
        private System.Windows.Forms.Label btnComm2;
        private System.Windows.Forms.Label btnComm3;
    }
}
