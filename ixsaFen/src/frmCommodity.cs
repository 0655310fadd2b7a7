/*
 * Lets the user choose a trading product from tabbed grids and builds the tables behind them. A
 * constructor stores the tfcom product source, one selection callback and the PersonalSetting
 * object. frmCommodity_Load then restores the window layout from an XML file, sets the foreign
 * grids' visibility, selects the remembered area tab and calls tabArea_SelectedIndexChanged so the
 * tab's content appears at once. GetProductBase and GetForeignProductBase turn name lists into
 * keyed DataTables held in fields, each row carrying an Index that orders it. SaveSetting writes
 * the layout back to the file LoadSetting reads.
 */
#region using

using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Intelligence;
using Package;

#region for 不應直接用共用庫

using Smart;
#endregion
#endregion

namespace ixsaFen
{
    /// <summary>
    /// 下單界面中「選單」的畫面
    /// </summary>
    public partial class frmCommodity : Form
    {
        private const int ListColumns = 5;

        int SelectedRow;
        int SelectedCol;
        private System.Data.DataTable dtFirstMonthProduct;
        private Function.SpreadKind _SpreadKind;
        private clsOptionManager _OptionManager;
        private clsOption _Opt;
        Smart.TaiFexCom tfcom;
        /// <summary>
        /// Field initializers run before any constructor body, so every form starts with the shared
        /// Function._quotecom connection; only the constructor taking a QuoteCom replaces it.
        /// </summary>
        private Intelligence.QuoteCom quoteCom = Function._quotecom;
        /// <summary>
        /// The first two constructors set CommodityDelegate and the third sets
        /// CommodityInfoDelegate, leaving the other null, so code that reports a selection has to
        /// work with whichever one is set.
        /// </summary>
        SelectCommodityDelegate CommodityDelegate;
        SelectCommodityInfoDelegate CommodityInfoDelegate;
        PersonalSetting ps;
        /// <summary>
        /// Filled by GetProductBase with one row per domestic product, keyed on the three-letter
        /// ComName.
        /// </summary>
        private System.Data.DataTable dtProductBase = new System.Data.DataTable();
        /// <summary>
        /// Filled by GetForeignProductBase; its key pairs Exchange with ComName, so one product
        /// name can appear under several exchanges.
        /// </summary>
        private System.Data.DataTable dtForeignProductBase = new System.Data.DataTable();
        private System.Data.DataTable dtForeignOptionProductBase = new System.Data.DataTable();
        /// <summary>
        /// Backing tables for the three stock-name combo boxes; frmCommodity_Load gives each a
        /// Display and a StockNo column and binds it to its own box, so the boxes never share rows.
        /// </summary>
        private System.Data.DataTable dt_StockName = new System.Data.DataTable();
        private System.Data.DataTable dt_StockName_gv4 = new System.Data.DataTable();
        private System.Data.DataTable dt_StockName_gv5 = new System.Data.DataTable();
        /// <summary>
        /// These arrays hold 7, 15 and 5 slots; as reference-type arrays they start with every slot
        /// null, so each table has to be created before its slot is read.
        /// </summary>
        private System.Data.DataTable[] dtProductDetail = new System.Data.DataTable[7];
        private System.Data.DataTable[] dtForeignProductDetail = new System.Data.DataTable[15];
        private System.Data.DataTable[] dtForeignOptionProductDetail = new System.Data.DataTable[5];
        Color BidQtyBackColor = Color.LightPink;
        Color AskQtyBackColor = Color.LightGreen;
        private List<string> ListComId1 = new List<string>();
        private List<string> ListComId2 = new List<string>();
        private List<string> listIndex1 = new List<string> { "TXO", "TX1", "TX2", "TX3", "TX4", "TX5" };
        
        /// <summary>
        /// ComType, ContractType and IsMulti are parallel arrays of eight entries each, matching
        /// the eight DataViewInit flags, so one index picks one entry from every array. The 'F' and
        /// 'O' letters are the same ComType codes that GetForeignProductBase switches on.
        /// </summary>
        private char[] ComType = new char[] { 'F', 'F', 'O', 'F', 'F', 'F', 'O', 'O' };
        private char[] ContractType = new char[] { '1', '1', '1', '1', '2', '2', '2', '1' };
        private bool[] IsMulti = new bool[] { false, false, false, true, false, true, false, false };
        /// <summary>
        /// A new bool array starts all false, so each of the eight slots begins unset.
        /// </summary>
        private bool[] DataViewInit = new bool[8];
        Font FutListfont = new Font("Arial", 10, FontStyle.Regular);
        Font OptListfont = new Font("Arial", 9, FontStyle.Regular);
        int FutGridRowHeight = 30;
        int OptGridRowHeight = 18;
        String Leg1Comid = "";
        string MultiStock = "";
        private bool _ShowMulti = true;

        /// <summary>
        /// Enum members number from zero in declaration order, so BID_NO is 0, SUFFIX is 30 and END
        /// is 31, one past the last real member.
        /// </summary>
        enum GR { BID_NO, BID_QTY, BID_PRICE, ASK_PRICE, ASK_QTY, ASK_NO, STK_DETAIL, STK_NAME, STK_NO, STK_HAND, TICK_SIM, TD_VOL, TD_DEAL, TD_BUYER, YD_SETTLE, YD_OI, MAX_PRICE, MIN_PRICE, CONTRACT_MONTH, STKLIST_NO, HIGH_PRICE, LOW_PRICE, STF_STYPECODE, STK_TOKEN, TRADE_TIME, COMID, SPREAD, SPREAD_CODE, YD_SETTLE_DATE, TICK, SUFFIX,END };

        string sSingel = "[單]";
        string sSpread = "[複]";
        string sSingelEN = "";
        string sSpreadEN = "[Spread]";
        /// <summary>
        /// Starts at -1, which is never a valid grid column index.
        /// </summary>
        private int _StrikePriceColIdx = -1;

        #region controls
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TabControl tabComm;
        private System.Windows.Forms.TabPage tab0;
        private System.Windows.Forms.TabPage tab1;
        private System.Windows.Forms.TabPage tab2;
        private System.Windows.Forms.TabPage tab3;
        private System.Windows.Forms.TabPage tab4;
        private System.Windows.Forms.TabPage tab5;
        private System.Windows.Forms.DataGridView gv0;
        private System.Windows.Forms.DataGridView gv0List;
        private System.Windows.Forms.DataGridView gv1;
        private System.Windows.Forms.DataGridView gv2;
        private System.Windows.Forms.DataGridView gv3;
        private System.Windows.Forms.DataGridView gv4;
        private System.Windows.Forms.DataGridView gv5;
        private System.Windows.Forms.DataGridView gv1List;
        private System.Windows.Forms.DataGridView gv2List;
        private System.Windows.Forms.DataGridView gv3List;
        private System.Windows.Forms.DataGridView gv4List;
        private System.Windows.Forms.DataGridView gv5List;
        private System.Windows.Forms.TabPage tab6;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn1;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn2;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn3;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn4;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn6;
        private System.Windows.Forms.DataGridView gv6List_F;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.SplitContainer splitContainer0;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.SplitContainer splitContainer4;
        private System.Windows.Forms.SplitContainer splitContainer5;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbStockNo;
        private System.Windows.Forms.TabControl tabArea;
        private System.Windows.Forms.TabPage tabTimex;
        private System.Windows.Forms.TabPage tabForeign;
        private System.Windows.Forms.TabControl tabCommF;
        private System.Windows.Forms.TabPage tabSGX;
        private System.Windows.Forms.TabPage tabHKFE;
        private System.Windows.Forms.TabPage tabCME;
        private System.Windows.Forms.TabPage tabCBOT;
        private System.Windows.Forms.TabPage tabEUREX;
        private System.Windows.Forms.SplitContainer splitContainerSGX;
        private System.Windows.Forms.DataGridView gvSGX;
        private System.Windows.Forms.DataGridView gvSGXList;
        private System.Windows.Forms.SplitContainer splitContainerHKFE;
        private System.Windows.Forms.DataGridView gvHKFE;
        private System.Windows.Forms.DataGridView gvHKFEList;
        private System.Windows.Forms.SplitContainer splitContainerCME;
        private System.Windows.Forms.DataGridView gvCME;
        private System.Windows.Forms.DataGridView gvCMEList;
        private System.Windows.Forms.SplitContainer splitContainerCBOT;
        private System.Windows.Forms.DataGridView gvCBOT;
        private System.Windows.Forms.DataGridView gvCBOTList;
        private System.Windows.Forms.SplitContainer splitContainerEUREX;
        private System.Windows.Forms.DataGridView gvEUREX;
        private System.Windows.Forms.DataGridView gvEUREXList;
        private System.Windows.Forms.TextBox txtStockNo_gv4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtStockNo_gv5;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TabPage tabForeignOPT;
        private System.Windows.Forms.TabControl tabCommO;
        private System.Windows.Forms.TabPage tabSGXOpt;
        private System.Windows.Forms.TabPage tabHKFEOpt;
        private System.Windows.Forms.TabPage tabCMEOpt;
        private System.Windows.Forms.TabPage tabCBOTOpt;
        private System.Windows.Forms.TabPage tabEUREXOpt;
        private System.Windows.Forms.DataGridView gvCMEOPTlist;
        private System.Windows.Forms.DataGridView gvCMEOPT;
        private System.Windows.Forms.DataGridView dataGridView2;
        private System.Windows.Forms.DataGridView gvSGXOPT;
        private System.Windows.Forms.DataGridView gvHKFEOPTList;
        private System.Windows.Forms.DataGridView gvHKFEOPT;
        private System.Windows.Forms.DataGridView gvCBOTOPTlist;
        private System.Windows.Forms.DataGridView gvCBOTOPT;
        private System.Windows.Forms.DataGridView gvEUREXOPTlist;
        private System.Windows.Forms.DataGridView gvEUREXOPT;
        private System.Windows.Forms.TabPage tabICE;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.DataGridView gvICEList;
        private System.Windows.Forms.DataGridView gvICE;
        private System.Windows.Forms.TabPage tabICEEU;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.DataGridView gvICE_EUList;
        private System.Windows.Forms.DataGridView gvICE_EU;
        private System.Windows.Forms.TabPage tabTOCOM;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.DataGridView gvTOCOMList;
        private System.Windows.Forms.DataGridView gvTOCOM;
        private System.Windows.Forms.TabPage tabJPX;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.DataGridView gvJPXList;
        private System.Windows.Forms.DataGridView gvJPX;
        private System.Windows.Forms.TabPage tabENXT;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.DataGridView gvENTXList;
        private System.Windows.Forms.DataGridView gvENTX;
        private System.Windows.Forms.TableLayoutPanel tlpStkFut;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox chkStkFutListShown;
        private System.Windows.Forms.TabPage tabCFE;
        internal System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.DataGridView gvCFEList;
        private System.Windows.Forms.DataGridView gvCFE;
        private System.Windows.Forms.TabPage tab7;
        private System.Windows.Forms.SplitContainer splitContainer6;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.DataGridView gv7;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.DataGridView gv8;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.DataGridView gv7Feet;
        private System.Windows.Forms.ComboBox cbComid2;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.DataGridView gv7List;
        private System.Windows.Forms.Label lbCom2Note;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lbsymbol;
        private System.Windows.Forms.Label lbBS;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.RadioButton rbStrangles;
        private System.Windows.Forms.RadioButton rbReversals;
        private System.Windows.Forms.RadioButton rbStraddles;
        private System.Windows.Forms.RadioButton rbTime;
        private System.Windows.Forms.RadioButton rbPrice;
        private System.Windows.Forms.TextBox tbBS2;
        private System.Windows.Forms.Label lbStrategyNote;
        private System.Windows.Forms.TextBox tbCP2;
        private System.Windows.Forms.TextBox tbYM2;
        private System.Windows.Forms.TextBox tbStkPrice2;
        private System.Windows.Forms.TextBox tbComid2;
        private System.Windows.Forms.RadioButton rbSell;
        private System.Windows.Forms.RadioButton rbBuy;
        private System.Windows.Forms.TextBox tbCP;
        private System.Windows.Forms.Label lbCom1;
        private System.Windows.Forms.TextBox tbYM;
        private System.Windows.Forms.Label lbCom2;
        private System.Windows.Forms.TextBox tbStkPrice;
        private System.Windows.Forms.TextBox tbComid;
        private System.Windows.Forms.TabPage tabICESG;
        private System.Windows.Forms.SplitContainer splitContainerICESG;
        private System.Windows.Forms.DataGridView gvICE_SG;
        private System.Windows.Forms.DataGridView gvICE_SGList;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.TabPage tabLME;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.DataGridView gvLME;
        private System.Windows.Forms.DataGridView gvLMEList;
        private System.Windows.Forms.TabPage tabKRX;
        private System.Windows.Forms.SplitContainer splitContainerKRX;
        private System.Windows.Forms.DataGridView gvKRX;
        private System.Windows.Forms.DataGridView gvKRXList;
        private System.Windows.Forms.ComboBox cbstockName;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cbstockName_gv4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cbstockName_gv5;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TabPage tabTFEX;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private System.Windows.Forms.DataGridView gvTFEXList;
        private System.Windows.Forms.DataGridView gvTFEX;
        #endregion

        #region ctor
        public frmCommodity(Smart.TaiFexCom taiFexCom, SelectCommodityDelegate selectCommodityDelegate, PersonalSetting personalSetting)
        {
            InitializeComponent();
            this.tfcom = taiFexCom;
            CommodityDelegate = selectCommodityDelegate;
            this.ps = personalSetting;
            // Only this constructor drops a tabArea page. Removing the page at index 2 shifts any
            // later page down one place, so the index-based tab choice in frmCommodity_Load works
            // on the shortened list.
            tabArea.TabPages.Remove(tabArea.TabPages[2]); // 國內選擇權
        }
        /// <summary>
        /// Same setup as the first constructor but keeps every tabArea page; whether the foreign
        /// grids show is decided later in GridVisiableSetting from Variables.ShowForeignCommodity.
        /// </summary>
        public frmCommodity(Smart.TaiFexCom taiFexCom, SelectCommodityDelegate selectCommodityDelegate, PersonalSetting personalSetting, bool showForeignCommodity)
        {
            InitializeComponent();
            this.tfcom = taiFexCom;
            CommodityDelegate = selectCommodityDelegate;
            this.ps = personalSetting;
        }
        /// <summary>
        /// Only this constructor supplies a quote connection and the info-style callback. The other
        /// two use the program's shared one (Function._quotecom) and leave CommodityInfoDelegate unset.
        /// </summary>
        public frmCommodity(Smart.TaiFexCom taiFexCom, SelectCommodityInfoDelegate selectCommodityDelegate, PersonalSetting personalSetting, Intelligence.QuoteCom quotecom, bool showForeignCommodity,bool ShowMulti=true)
        {
            InitializeComponent();
            this.tfcom = taiFexCom;
            CommodityInfoDelegate = selectCommodityDelegate;
            this.ps = personalSetting;
            this.quoteCom = quotecom;
            // _ShowMulti starts true from its field initializer, so only this constructor, given
            // ShowMulti as false, can turn it off.
            this._ShowMulti = ShowMulti;
        }
        #endregion

        /// <summary>
        /// Restores the layout written by SaveSetting. The columns are declared before ReadXml so
        /// each value comes back with the declared type, and only the first row is used. Any error,
        /// such as a missing file on first run or a size above 32767 that overflows
        /// Convert.ToInt16, ends in the catch, which forces the checkbox on.
        /// </summary>
        private void LoadSetting()
        {
            try
            {
                DataTable dt = new DataTable("Setting");
                dt.Columns.Add("ShowStockFuturesDetail", typeof(bool));
                dt.Columns.Add("MyTop", typeof(string));
                dt.Columns.Add("MyLeft", typeof(string));
                dt.Columns.Add("MyWidth", typeof(string));
                dt.Columns.Add("MyHigh", typeof(string));
                // The file sits in a Logs folder beside the executable, at the same path
                // SaveSetting writes.
                dt.ReadXml(Application.StartupPath + "\\Logs\\frmCommoditySetting.xml");
                if (dt.Rows.Count > 0)
                {
                    chkStkFutListShown.Checked = Convert.ToBoolean(dt.Rows[0]["ShowStockFuturesDetail"]);
                    // Setting Checked to the value it already holds raises no CheckedChanged
                    // event, so the handler is called directly to apply the layout for the loaded
                    // value in every case.
                    chkStkFutListShown_CheckedChanged(null, null);
                    // Each size is parsed with Convert.ToInt16, so a stored value outside -32768
                    // to 32767 throws; properties set before the failing one keep their new
                    // values, e.g. if Width fails, Top has already moved.
                    this.Top = Convert.ToInt16(dt.Rows[0]["MyTop"]);
                    this.Width = Convert.ToInt16(dt.Rows[0]["MyWidth"]);
                    this.Height = Convert.ToInt16(dt.Rows[0]["MyHigh"]);
                    this.Left = Convert.ToInt16(dt.Rows[0]["MyLeft"]);
                }
            }
            catch (Exception)
            {
                // Fallback for an unreadable or missing file: the stock futures detail list is
                // shown, and the window keeps its designer size and position except for any values
                // already applied above.
                chkStkFutListShown.Checked = true; 
            }
        }
        /// <summary>
        /// Writes the same five columns that LoadSetting reads. The file is replaced on each save,
        /// and the Logs folder is created when missing; there is no catch here, so a write error
        /// reaches the caller.
        /// </summary>
        private void SaveSetting()
        {
            // Column names here have to stay identical to those in LoadSetting, since LoadSetting
            // looks each value up by these names.
            DataTable dt = new DataTable("Setting");
            dt.Columns.Add("ShowStockFuturesDetail", typeof(bool));
            dt.Columns.Add("MyTop", typeof(string));
            dt.Columns.Add("MyLeft", typeof(string));
            dt.Columns.Add("MyWidth", typeof(string));
            dt.Columns.Add("MyHigh", typeof(string));
            DataRow Row = dt.NewRow();
            Row["ShowStockFuturesDetail"] = chkStkFutListShown.Checked;
            // Numbers are stored as text and parsed back with Convert.ToInt16 on load.
            Row["MyTop"] = this.Top.ToString();
            Row["MyLeft"] = this.Left.ToString();
            Row["MyWidth"] = this.Width.ToString();
            Row["MyHigh"] = this.Height.ToString();
            dt.Rows.Add(Row);
            System.IO.Directory.CreateDirectory(Application.StartupPath + "\\Logs");
            dt.WriteXml(Application.StartupPath + "\\Logs\\frmCommoditySetting.xml");
        }
        #region frmCommodity_Load
        private void frmCommodity_Load(object sender, EventArgs e)
        {
            try
            {
                // LoadSetting runs first so the saved window size and checkbox state are in place
                // before grids are shown or filled.
                LoadSetting();  
                // GridVisiableSetting removes a tabCommF page when a key is missing, so it is
                // called here once per form load.
                GridVisiableSetting(Variables.ShowForeignCommodity);

                // ps.LastCommodityArea holds the area tab chosen last time as a string; any value
                // other than "1" or "2", including null, selects tab 0.
                if (ps.LastCommodityArea == "2")
                {
                    tabArea.SelectedIndex = 2;
                }
                else if (ps.LastCommodityArea == "1")
                {
                    tabArea.SelectedIndex = 1; // 最近選的類組
                }
                else
                {
                    tabArea.SelectedIndex = 0; // 國內期貨
                }
                if (Variables.UI_Language == "en-US")
                {
                    tabArea.TabPages[0].Text = "Inbound";
                    if (tabArea.TabPages.Count >= 1)
                    {
                        tabArea.TabPages[1].Text = "Outbound";
                    }

                }
                // Called by hand because assigning SelectedIndex its current value, such as 0 on a
                // fresh form, raises no SelectedIndexChanged event.
                tabArea_SelectedIndexChanged(null, null);    // 回呼tfcom初始化選單，為解除初始畫面空白

                dt_StockName.Columns.Add(new DataColumn("Display", typeof(string)));
                dt_StockName.Columns.Add(new DataColumn("StockNo", typeof(string)));

                // Binding with DisplayMember and ValueMember makes each box show the Display text
                // while its SelectedValue returns the StockNo of the chosen row.
                cbstockName.DataSource = dt_StockName;
                cbstockName.DisplayMember = "Display";
                cbstockName.ValueMember = "StockNo";


                dt_StockName_gv4.Columns.Add(new DataColumn("Display", typeof(string)));
                dt_StockName_gv4.Columns.Add(new DataColumn("StockNo", typeof(string)));

                cbstockName_gv4.DataSource = dt_StockName_gv4;
                cbstockName_gv4.DisplayMember = "Display";
                cbstockName_gv4.ValueMember = "StockNo";

                dt_StockName_gv5.Columns.Add(new DataColumn("Display", typeof(string)));
                dt_StockName_gv5.Columns.Add(new DataColumn("StockNo", typeof(string)));

                cbstockName_gv5.DataSource = dt_StockName_gv5;
                cbstockName_gv5.DisplayMember = "Display";
                cbstockName_gv5.ValueMember = "StockNo";
     
            }
            catch (Exception _e)
            {
                // Every failure in the handler is only logged, and the steps after the failing one
                // are skipped; for example, an exception from GridVisiableSetting leaves all three
                // combo boxes unbound.
                Function.FillDebugLog("frmCommodity_Load:" + _e.Message);                
            }
        }
        #endregion
        #region 海外期權，國內海外商品 是否需要在選單上出現
        /// <summary>
        /// Shows or hides each foreign grid pair with one flag. gvEUREX and the SGX, HKFE and EUREX
        /// option grids are not set here and keep their designer visibility; GetForeignProductBase
        /// likewise still loads names starting with FTX when foreign products are off.
        /// </summary>
        private void GridVisiableSetting(bool eVisiable)
        {
            gvSGX.Visible = eVisiable;
            gvSGXList.Visible = eVisiable;
            gvHKFE.Visible = eVisiable;
            gvHKFEList.Visible = eVisiable;
            gvCME.Visible = eVisiable;
            gvCMEList.Visible = eVisiable;
            gvCBOT.Visible = eVisiable;
            gvCBOTList.Visible = eVisiable;

            gvCMEOPT.Visible = eVisiable;
            gvCMEOPTlist.Visible = eVisiable;
            gvCBOTOPT.Visible = eVisiable;
            gvCBOTOPTlist.Visible = eVisiable;

            gvICE.Visible = eVisiable;
            gvICEList.Visible = eVisiable;
            gvICE_EU.Visible = eVisiable;
            gvICE_EUList.Visible = eVisiable;
            gvTOCOM.Visible = eVisiable;
            gvTOCOMList.Visible = eVisiable;
            gvJPX.Visible = eVisiable;
            gvJPXList.Visible = eVisiable;
            gvENTX.Visible = eVisiable;
            gvENTXList.Visible = eVisiable;
            gvCFE.Visible = eVisiable;
            gvCFEList.Visible = eVisiable;

            gvICE_SG.Visible = eVisiable;
            gvICE_SGList.Visible = eVisiable;
            gvLME.Visible =eVisiable;
            gvKRX.Visible = eVisiable;
            gvKRXList.Visible = eVisiable;
            gvTFEX.Visible = eVisiable;
            gvTFEXList.Visible = eVisiable;
            gvLMEList.Visible = eVisiable;
            // Without an "LME" key in Variables.hsLimetExchange the LME grids are hidden whatever
            // eVisiable says, and the tabCommF page at position 14 is removed. Each call removes a
            // page, so a second call would remove a further page if one still sits at that
            // position.
            if (!Variables.hsLimetExchange.ContainsKey("LME"))
            {
                tabCommF.TabPages.RemoveAt(14);
                gvLME.Visible = false; ;
                gvLMEList.Visible = false; 
            }
        }
        #endregion

        #region 初始化選單商品
        /// <summary>
        /// Builds dtProductBase from list1801. Columns and the key are added on every call, so a
        /// second call throws a duplicate-column error that the catch only logs; the table can be
        /// filled only once per form. One try wraps the whole loop, so a bad entry ends the loop
        /// and later entries get no row.
        /// </summary>
        private void GetProductBase(System.Collections.Generic.List<string> list1801)
        {
            try
            {
	            dtProductBase.Columns.Add("ComName", System.Type.GetType("System.String"));
	            dtProductBase.Columns.Add("ComType", System.Type.GetType("System.String"));
	            dtProductBase.Columns.Add("ComCName", System.Type.GetType("System.String"));
	            dtProductBase.Columns.Add("ContractType", System.Type.GetType("System.String"));
	            dtProductBase.Columns.Add("Index", System.Type.GetType("System.Int16"));
	            // Keying on ComName makes a second entry with the same first three characters
	            // violate the key; Rows.Add then throws and the outer catch stops the whole loop.
	            dtProductBase.PrimaryKey = new DataColumn[] { dtProductBase.Columns["ComName"] };
	            DataRow dr = null;
	
	            PT01801 pt01801 = null;
	            string comName = "";
	            string CNAME = "";
	            for (int i = 0; i < list1801.Count; i++)
	            {
	                CNAME = list1801[i].ToString();
	                // Only the first three characters name the product, while ComCName keeps the
	                // full entry; an entry shorter than three characters makes Substring throw,
	                // which ends the loop.
	                comName = CNAME.Substring(0, 3);
	                // Entries for which tfcom returns no product base are skipped without a row.
	                pt01801 = tfcom.GetProductBase(comName);
	                if (pt01801 != null)
	                {
	                    dr = dtProductBase.NewRow();
	                    dr["ComName"] = comName;
	                    dr["ComCName"] = CNAME;
	                    dr["ComType"] = pt01801.ComType;
	                    dr["ContractType"] = pt01801.ContractType;
	
	                    // 商品功能分類及商品前後次順序
	                    switch (comName.Substring(0, 2))
	                    {
	                        // Index orders rows by the first two letters of the name: TX gives 1,
	                        // EX 2, FX 3, MX 4 and anything else 10, e.g. a name MXF gets 4. The
	                        // int is stored in the Int16 column through the row's conversion.
	                        case "TX":
	                            dr["Index"] = 1;
	                            break;
	                        case "EX":
	                            dr["Index"] = 2;
	                            break;
	                        case "FX":
	                            dr["Index"] = 3;
	                            break;
	                        case "MX":
	                            dr["Index"] = 4;
	                            break;
	                        default:
	                            dr["Index"] = 10;
	                            break;
	                    }
	                    // Index is stored with each row; nothing in this method sorts the table.
	                    dtProductBase.Rows.Add(dr);
	
	                }
	            }
            }
            catch (Exception _e)
            {
                Function.FillDebugLog("frmCommodity.GetProductBase:" + _e.Message + _e.StackTrace);
            }
        }
        /// <summary>
        /// Builds dtForeignProductBase from entries of the form Exchange,ComName. Like
        /// GetProductBase it adds columns on each call and so runs once per form; unlike it, each
        /// entry has its own try, so a bad entry is logged and skipped while the rest are still
        /// processed.
        /// </summary>
        private void GetForeignProductBase(System.Collections.Generic.List<string> list1801)
        {
            try
            {
	            dtForeignProductBase.Columns.Add("Exchange", System.Type.GetType("System.String"));
	            dtForeignProductBase.Columns.Add("DDSCExchange", System.Type.GetType("System.String"));
	            dtForeignProductBase.Columns.Add("ComName", System.Type.GetType("System.String"));
	            dtForeignProductBase.Columns.Add("DDSCComID", System.Type.GetType("System.String"));
	            dtForeignProductBase.Columns.Add("ComType", System.Type.GetType("System.String"));
	            dtForeignProductBase.Columns.Add("ComCName", System.Type.GetType("System.String"));
	            dtForeignProductBase.Columns.Add("ContractType", System.Type.GetType("System.String"));
	            dtForeignProductBase.Columns.Add("Quote", System.Type.GetType("System.Boolean"));
	            dtForeignProductBase.Columns.Add("Index", System.Type.GetType("System.Int16"));
	            // The key pairs Exchange with ComName; a repeated pair makes Rows.Add throw, and
	            // the inner catch drops only that entry.
	            dtForeignProductBase.PrimaryKey = new DataColumn[] { dtForeignProductBase.Columns["Exchange"], dtForeignProductBase.Columns["ComName"] };
	            DataRow dr = null;
	
	            PT01805 pt01805 = null;
	            string Exchange = "";
	            string ComName = "";
	            string DDSCExchange = "";
	            string DDSCComID = "";
	            // Maps an exchange key to its products in display order; a product's position in
	            // its list becomes its Index. Keys come from Variables.DDSCExchangeList by enum
	            // position, while the lookups below use the literal keys "CME", "NYBOT" and
	            // "SIMEX" as well as each row's DDSCExchange, so those list entries have to equal
	            // the literals for the lookups to hit.
	            System.Collections.Hashtable IndexOrderForCME = new System.Collections.Hashtable();
	        
	            IndexOrderForCME.Add(Variables.DDSCExchangeList[(int)e_DDSCExchange.SIMEX],new System.Collections.ArrayList() {
	            "STW",
	            "SIN",
	            "SGP",
	            "SJB",
	            "SSI",
	            "SCN"});
	
	            IndexOrderForCME.Add(Variables.DDSCExchangeList[(int)e_DDSCExchange.HKFE],new System.Collections.ArrayList() { 
	            "HSI",
	            "MHI",
	            "HHI",       
	            "MCH"});   
	
	            IndexOrderForCME.Add(Variables.DDSCExchangeList[(int)e_DDSCExchange.CME],new System.Collections.ArrayList() { 
	            "NKD",
	            "NQ",     
	            "ES",    
	            "SP",     
	            "MGC",    
	            "GC",     
	            "HG",     
	            "PA",     
	            "PL",    
	            "SI",     
	            "AD",     
	            "BP",     
	            "CD",     
	            "E7",     
	            "EC",     
	            "ED",     
	            "JY",     
	            "M6E",   
	            "NE",     
	            "RP",     
	            "RY",     
	            "SF",    
	            "CL",     
	            "QM",     
	            "HO",     
	            "NG",     
	            "RB",     
	            "FC",     
	            "LC",     
	            "LH"});      
	
	            IndexOrderForCME.Add(Variables.DDSCExchangeList[(int)e_DDSCExchange.NYBOT],new System.Collections.ArrayList() { 
	            "US",     
	            "TY",     
	            "FV",     
	            "TU",     
	            "FF",     
	            "BO",     
	            "C",      
	            "DJ",        
	            "O",     
	            "RR",    
	            "S",      
	            "SM",     
	            "W",    
	            "YC",     
	            "YG", 
	            "YI",    
	            "YK",     
	            "YM",     
	            "ZI",     
	            "ZG"})  ;    
	
	            IndexOrderForCME.Add(Variables.DDSCExchangeList[(int)e_DDSCExchange.EUREX],new System.Collections.ArrayList() { 
	            "FTX",    
	            "FGBL",   
	            "FGBM",   
	            "FGBS",   
	            "DAX",    
	            "DJE50",  
	            "FSTX"});  
	
	            IndexOrderForCME.Add(Variables.DDSCExchangeList[(int)e_DDSCExchange.NYCE],new System.Collections.ArrayList() { 
	            "CC",      
	            "CT",      
	            "DX",      
	            "FNG",    
	            "KC",       
	            "MME",     
	            "OJ",     
	            "SB",     
	            "YG", 
	            "YI",    
	            "ZG",      
	            "Zi"});       
	
	            IndexOrderForCME.Add(Variables.DDSCExchangeList[(int)e_DDSCExchange.ICE],new System.Collections.ArrayList() { 
	            "BRNZ",   
	            "FFI",     
	            "FLG",   
	            "LCC",    
	            "LCO",    
	            "LSU"});   
	
	            IndexOrderForCME.Add(Variables.DDSCExchangeList[(int)e_DDSCExchange.TOCOM],new System.Collections.ArrayList() {
	            "JAM", //mOSE
	            "JAS", //mOSE    
	            "JAU", //mOSE"
	            "JCO", //tOCOM"
	            "JCR", //tOCOM"
	            "JGL", //tOCOM"
	            "JKE", //tOCOM"
	            "JPA", //tOCOM"
	            "JPL", //tOCOM"
	            "JPM", //tOCOM"
	            "JRB", //tOCOM"
	            "JRU", //tOCOM"
	            "JSV"});//tOCOM"   
	
	            IndexOrderForCME.Add(Variables.DDSCExchangeList[(int)e_DDSCExchange.JPX],new System.Collections.ArrayList() {
	            "JNI",   
	            "JNM"});
	
	            IndexOrderForCME.Add(Variables.DDSCExchangeList[(int)e_DDSCExchange.OSE],new System.Collections.ArrayList() {
	            "FCE"});
	
	            IndexOrderForCME.Add(Variables.DDSCExchangeList[(int)e_DDSCExchange.CFE],new System.Collections.ArrayList() 
	            {  "VX"});
	            IndexOrderForCME.Add(Variables.DDSCExchangeList[(int)e_DDSCExchange.ICE_EU],new System.Collections.ArrayList() { 
	            "BM",    
	            "TM"});      
	            IndexOrderForCME.Add(Variables.DDSCExchangeList[(int)e_DDSCExchange.ICE_SG],new System.Collections.ArrayList() { 
	            "MKS2"});     
	            IndexOrderForCME.Add(Variables.DDSCExchangeList[(int)e_DDSCExchange.LME],new System.Collections.ArrayList() { 
	            "S50"});          
	            IndexOrderForCME.Add(Variables.DDSCExchangeList[(int)e_DDSCExchange.KRX],new System.Collections.ArrayList() { 
	            "MAA",     
	            "MAL" ,    
	            "MCU" ,    
	            "MNI",     
	            "MPB" ,    
	            "MZN" ,    
	            "MSN"     
	            });     
	
	            for (int i = 0; i < list1801.Count; i++)
	            {
	                try
	                {
	                    // An entry without a comma yields one field, so reading ComSet[1] throws
	                    // and the inner catch skips that entry; text after a second comma is
	                    // ignored.
	                    string[] ComSet = list1801[i].ToString().Split(new char[] { ',' });
	                    Exchange = ComSet[0];
	                    ComName = ComSet[1];
	                    // With foreign products switched off, only names starting with FTX go on
	                    // to the product lookup; every other entry is dropped before tfcom is
	                    // asked.
	                    if (!Variables.ShowForeignCommodity && !ComName.StartsWith("FTX"))
	                    {
	                        continue;
	                    }
	                    pt01805 = tfcom.GetProductBase(Intelligence.MARKET_KIND.INTERNATIONAL, Exchange, ComName, Intelligence.MARKET_FLAG.INTERNAL);
	                    if (pt01805 != null)
	                    {
	                        DDSCExchange = pt01805.DDSCExchange;
	                        DDSCComID = pt01805.DDSCComID;
	                        // The "SGX" code is renamed to "SIMEX" before the list check and
	                        // before it is stored, so both the row and the order lookup see
	                        // "SIMEX".
	                        if (DDSCExchange == "SGX")
	                        {
	                            DDSCExchange = "SIMEX";
	                        }
	                        // Exchanges missing from Variables.DDSCExchangeList never get a row.
	                        if (!Variables.DDSCExchangeList.Contains(DDSCExchange))
	                        {
	                            continue;
	                        }
	                        dr = dtForeignProductBase.NewRow();
	                        dr["Exchange"] = Exchange;
	                        dr["DDSCExchange"] = DDSCExchange;
	                        dr["ComName"] = ComName;
	                        dr["DDSCComID"] = DDSCComID;
	                        dr["ComCName"] = pt01805.ComCName.Replace('_',' ');
	                        dr["ComType"] = pt01805.ComType;
	                        dr["ContractType"] = pt01805.ContractType;
	                        // 50 is the default order for anything not found in a list and exceeds
	                        // every list position, which run 0 to 29 in the longest list. Option
	                        // rows always keep 50.
	                        dr["Index"] = (int)50;
	
	                        switch (pt01805.ComType) // Futures only
	                        {
	                            case 'F':
	                                // Futures from COMEX and NYMEX share the "CME" list: for
	                                // DDSCComID "GC" the list reads NKD, NQ, ES, SP, MGC, GC, so
	                                // Index becomes 5; an ID not in the list keeps 50.
	                                if (DDSCExchange == "COMEX" || DDSCExchange == "NYMEX") //COMEX Comex  NYMEX Nymex 
	                                {
	                                    if (((System.Collections.ArrayList)IndexOrderForCME["CME"]).Contains(DDSCComID))
	                                    {
	                                        dr["Index"] = ((System.Collections.ArrayList)IndexOrderForCME["CME"]).IndexOf(DDSCComID);
	                                    }
	                                }
	                                else if (DDSCExchange == "NYCE" || DDSCExchange == "CSCE" || DDSCExchange == "IPE" || DDSCExchange == "ICE_US" || (DDSCExchange == "CBOT" && DDSCComID == "YG") || (DDSCExchange == "CBOT" && DDSCComID == "YI"))
	                                {
	                                    // These exchange codes, and CBOT rows whose ID is YG or
	                                    // YI, are ordered by the "NYBOT" list.
	                                    if (((System.Collections.ArrayList)IndexOrderForCME["NYBOT"]).Contains(DDSCComID))
	                                    {
	                                        dr["Index"] = ((System.Collections.ArrayList)IndexOrderForCME["NYBOT"]).IndexOf(DDSCComID);
	                                    }
	                                }
	                                else if (DDSCExchange == "SGX" && ((System.Collections.ArrayList)IndexOrderForCME[DDSCExchange]).Contains(DDSCComID))
	                                {
	                                    dr["Index"] = ((System.Collections.ArrayList)IndexOrderForCME["SIMEX"]).IndexOf(DDSCComID);
	                                }
	                                else if (((System.Collections.ArrayList)IndexOrderForCME[DDSCExchange]).Contains(DDSCComID))
	                                {
	                                    // Any other exchange uses its own list, which requires
	                                    // each such futures exchange to have an entry in
	                                    // IndexOrderForCME; otherwise the lookup returns null,
	                                    // Contains throws, and the inner catch drops that product.
	                                    dr["Index"] = ((System.Collections.ArrayList)IndexOrderForCME[DDSCExchange]).IndexOf(DDSCComID);
	                                }
	                                break;
	                            case 'O':
	                                break;
	                        }
	                        
	                        // LME是用static format接QUOTE boardprice读出来是file type价格无法使用
	                        if (DDSCExchange == "LME")
	                        {
	                            // For LME rows the key joins exchange, type letter and name with
	                            // hyphens, e.g. ComType 'F' and ComName "ABC" give "LME-F-ABC";
	                            // the row is added only when that key is in
	                            // Variables.hsLimitCommodity.
	                            string key = DDSCExchange + "-" + pt01805.ComType.ToString() + "-" + ComName;
	                            if (Variables.hsLimitCommodity.ContainsKey(key))
	                            {
	                                dtForeignProductBase.Rows.Add(dr);
	                            }
	                        }
	                        else
	                        {
	                            // Rows from every other exchange are added without that check.
	                            dtForeignProductBase.Rows.Add(dr);
	                        }
	                    }
	                }
	                catch (Exception _e)
	                {
	                    // Logging here keeps one failed entry from stopping the loop; the outer
	                    // catch only sees failures while setting up the columns and order lists.
	                    Function.FillDebugLog("frmCommodity.GetForeignProductBase:" + _e.Message);
	                }
	            }
            }
            catch (Exception _e)
            {
                Function.FillDebugLog("frmCommodity.GetForeignProductBase1:" + _e.Message);
            }
        }
        #endregion
    }
}
